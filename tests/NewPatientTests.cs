/*
 * Drives the NewPatient form as a user would, by setting its private text boxes through
 * reflection. It calls CreatePatient, whose return value is the refusal text, "" when the form is
 * accepted. A surname or mobile search against the fixture server then shows whether the patient
 * exists. OPVCheck is tested against small throwaway HTTP listeners that WebServiceURL is pointed
 * at, and the fixture's URL is restored afterwards.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TaskTrayApplication;
using Xunit;

namespace BrareZo.Tests
{
    [Collection("kiosk")]
    public class NewPatientTests
    {
        public NewPatientTests(KioskFixture fixture)
        {
            // CallerInformation shows the form once the locations have loaded.
            KioskFixture.Call(cb => KioskInterface.RequestLocations(cb));
        }

        /// <summary>
        /// Medicare line, month and year are fixed to 1, 12 and 2030. That is why a created patient
        /// reads back with expiry 2030-12-31, the last day of that month.
        /// </summary>
        static NewPatient Open(string name, string surname, string dob, string mobile, string medicare)
        {
            NewPatient form = new NewPatient();
            form.Show();
            Set(form, "tbName", name);
            Set(form, "tbSurname", surname);
            Set(form, "tbDOB", dob);
            Set(form, "tbMobile", mobile);
            Set(form, "tbMediCareNo", medicare);
            Set(form, "tbMediCareLine", "1");
            Set(form, "tbMediCareMonth", "12");
            Set(form, "tbMediCareYear", "2030");
            return form;
        }

        /// <summary>
        /// Reflection finds the field by its declared name, so renaming a control in the form makes
        /// GetField return null and this line throw.
        /// </summary>
        static void Set(NewPatient form, string field, string text)
        {
            ((Control)typeof(NewPatient).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text = text;
        }

        static bool Found(string surname)
        {
            // Surnames are unique across these tests, so any match means the patient was created.
            KioskFixture.Call(cb => KioskInterface.RequestSearchPatient(cb, surname, "SN"));
            return KioskInterface.PatientDataList.Count > 0;
        }

        [Fact]
        public void CreatedPatientIsFoundByMobile()
        {
            NewPatient form = Open("Ava", "Quill", "05/03/1992", "0499111222", "2950123481");
            string refusal = null;
            // The refusal is captured inside the callback lambda, so it is the value CreatePatient
            // returned for this call.
            KioskFixture.Call(cb => refusal = form.CreatePatient(cb));
            form.Close();
            Assert.Equal("", refusal);
            Assert.True(KioskInterface.patientCreated);

            // The list is emptied first so that the wait below can only pass on the mobile
            // search's own reply.
            lock (KioskInterface.PatientDataList)
            {
                KioskInterface.PatientDataList.Clear();
            }
            KioskInterface.RequestPatientOnMobile("0499111222");
            KioskFixture.Wait(() => KioskInterface.PatientDataList.Count > 0);
            PatientData patient = (PatientData)KioskInterface.PatientDataList[0];
            Assert.Equal("Quill", patient.Surname);
            // The date of birth is entered as 05/03/1992, day first, and stored as 1992-03-05.
            Assert.Equal("1992-03-05", patient.DOB);
            Assert.Equal("2950123481", patient.MedicareNo);
            Assert.Equal("2030-12-31", patient.MedicareExp);
        }

        [Fact]
        public void FailedMedicareCheckCreatesNothing()
        {
            NewPatient form = Open("Ben", "Quarry", "01/01/1985", "0499333444", "2950123471");
            bool sent = false;
            // This callback only records whether it ran. A refused form must return before sending
            // anything, so sent stays false.
            string refusal = form.CreatePatient(delegate { sent = true; });
            form.Close();
            Assert.Contains("check digit", refusal);
            Assert.False(Found("Quarry"));
            Assert.False(sent);
        }

        /// <summary>
        /// Points the web services at a port that answers each request with body, or, with null,
        /// takes the connection and never answers.
        /// </summary>
        static TcpListener Serve(string body)
        {
            // Port 0 lets the system choose a free port, which is then read from LocalEndpoint for
            // the URL.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            if (body != null)
            {
                // With a body, only one connection is accepted and answered.
                listener.BeginAcceptTcpClient(delegate (IAsyncResult result)
                {
                    using (TcpClient client = listener.EndAcceptTcpClient(result))
                    {
                        NetworkStream stream = client.GetStream();
                        // The request is read but not parsed; any request gets the same reply.
                        stream.Read(new byte[4096], 0, 4096);
                        // Content-Length is the body's character count, which equals its byte
                        // count under ASCII.
                        byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: " + body.Length + "\r\n\r\n" + body);
                        stream.Write(reply, 0, reply.Length);
                    }
                }, null);
            }
            // This changes the shared setting, so every caller restores the fixture's URL
            // afterwards.
            TaskTrayApplication.Properties.Settings.Default.WebServiceURL = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            return listener;
        }

        [Fact]
        public void ACheckPassesOnlyOnItsOwnReplyOfCodeZero()
        {
            string fixtureUrl = TaskTrayApplication.Properties.Settings.Default.WebServiceURL;
            OPVCheck check = new OPVCheck();
            check.name = "Emily";
            check.surname = "Chen";
            check.DOB = "1995-07-30";
            check.medicare = "6123450181";
            try
            {
                // This reply is well-formed HTTP but not a reply of code zero, so the check fails.
                TcpListener server = Serve("Checked\nnone");
                Assert.False(check.ExecuteCheck());
                server.Stop();

                // A quick pass, then a check with no reply: it waits its own five seconds.
                TaskTrayApplication.Properties.Settings.Default.WebServiceURL = fixtureUrl;
                Assert.True(check.ExecuteCheck());
                Thread.Sleep(2000);
                // With no accept, the connection is taken into the listener's backlog and never
                // answered, so the check can only end by timing out.
                server = Serve(null);
                DateTime start = DateTime.Now;
                Assert.False(check.ExecuteCheck());
                // More than four seconds must pass, showing the check waited out its own time
                // limit before failing.
                Assert.True(DateTime.Now - start > TimeSpan.FromSeconds(4));
                server.Stop();
                // The check's private worker thread is read and waited on, so that it does not
                // outlive the test.
                Thread worker = (Thread)typeof(OPVCheck).GetField("opvThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(check);
                BookingTests.Pump(() => !worker.IsAlive);
            }
            finally
            {
                TaskTrayApplication.Properties.Settings.Default.WebServiceURL = fixtureUrl;
            }
        }

        [Fact]
        public void MissingDateOfBirthIsRefused()
        {
            // The date of birth and the Medicare number are left blank, and the form refuses to
            // create the patient.
            NewPatient form = Open("Cal", "Quimby", "", "0499555666", "");
            string refusal = form.CreatePatient(delegate { });
            form.Close();
            Assert.NotEqual("", refusal);
            Assert.False(Found("Quimby"));
        }
    }
}
