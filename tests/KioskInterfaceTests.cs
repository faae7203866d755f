/*
 * Exercises KioskInterface against the fixture's kiosk server over its TCP connection. Most
 * requests go through KioskFixture.Call with a callback, and the test then reads the static lists
 * and flags that the reply filled. Requests that take no callback are followed by
 * KioskFixture.Wait, which polls a counter or field. KioskInterface state and the fixture are
 * shared across the "kiosk" collection, so the tests capture counters first and wait on a rise
 * from them rather than on absolute values.
 */
using System;
using System.Collections;
using System.IO;
using System.Net.Sockets;
using System.Text;
using TaskTrayApplication;
using Xunit;

namespace BrareZo.Tests
{
    /// <summary>
    /// Each job of KioskInterface against the kiosk stand-in.
    /// </summary>
    [Collection("kiosk")]
    public class KioskInterfaceTests
    {
        /// <summary>
        /// Shared with the other classes in the "kiosk" collection, so its counters and lists carry
        /// over between tests.
        /// </summary>
        private KioskFixture kiosk;

        public KioskInterfaceTests(KioskFixture kiosk)
        {
            this.kiosk = kiosk;
        }

        /// <summary>
        /// Opens a separate TCP connection to the fixture server and sends one ringExtnsn line with
        /// the number and extension. It returns the server's one-line reply, which the first test
        /// expects to be "ringExtnsn(1)".
        /// </summary>
        private string Ring(string number, string extension)
        {
            using (TcpClient client = new TcpClient("127.0.0.1", kiosk.Server.Port))
            {
                NetworkStream stream = client.GetStream();
                // The request is framed as the kiosk frames it: tag, bracketed fields separated by
                // '|', then CRLF.
                byte[] request = Encoding.ASCII.GetBytes("ringExtnsn(" + number + "|" + extension + "|0)\r\n");
                stream.Write(request, 0, request.Length);
                // ReadLine blocks until the server answers, so the caller gets the acknowledgement
                // before the connection is disposed.
                return new StreamReader(stream).ReadLine();
            }
        }

        /// <summary>
        /// Joins the patients' IDs with single spaces so a whole list can be compared in one
        /// assertion. For example, IDs 1001 and 1002 give "1001 1002", and an empty list gives "".
        /// </summary>
        private static string Ids(ArrayList patients)
        {
            string ids = "";
            foreach (PatientData patient in patients)
            {
                ids += patient.ID + " ";
            }
            return ids.Trim();
        }

        [Fact]
        public void An_incoming_call_fills_the_lists_and_shows_the_caller()
        {
            // An extension must be registered before a ring for it is handled; registration fills
            // TerminalID.
            KioskFixture.Call(cb => KioskInterface.RegisterExtension(cb, "301"));
            Assert.NotEqual("", KioskInterface.TerminalID);

            // Both counters are read before ringing because earlier tests in the collection may
            // already have raised them.
            int shown = kiosk.CallerDataShown;
            int calls = KioskInterface.CallList.Count;
            Assert.Equal("ringExtnsn(1)", Ring("0412345678", "301"));
            // The caller data arrives on its own after the ring's reply, so the test waits for the
            // display count to go up by one.
            KioskFixture.Wait(() => kiosk.CallerDataShown == shown + 1);

            // Each ring adds one entry to CallList, whether or not a patient matches.
            Assert.Equal(calls + 1, KioskInterface.CallList.Count);
            Assert.Equal("1001 1002", Ids(kiosk.PatientList));
            Assert.Equal(Ids(kiosk.PatientList), Ids(KioskInterface.PatientDataList));
            Assert.Equal("0412345678", KioskInterface.szCallerPhoneNo);

            // A number no patient has shows the call list instead.
            int listShown = kiosk.CallListShown;
            Ring("0499000111", "301");
            KioskFixture.Wait(() => kiosk.CallListShown == listShown + 1);
            Assert.Empty(kiosk.PatientList);

            // The first ring's entry sits at index calls, the list's length before it. Reloading
            // it brings back both of that caller's patients after the second ring emptied the
            // list.
            KioskInterface.loadPatient(calls);
            Assert.Equal("1001 1002", Ids(kiosk.PatientList));
            Assert.Equal("1001 1002", Ids(KioskInterface.PatientDataList));
        }

        [Fact]
        public void Patients_are_found_by_name_DOB_mobile_and_Medicare()
        {
            // Search type "SN" searches by surname and "DB" by date of birth. Each reply replaces
            // PatientDataList.
            KioskFixture.Call(cb => KioskInterface.RequestSearchPatient(cb, "smith<<comma>> jo", "SN"));
            Assert.Equal("1002", Ids(KioskInterface.PatientDataList));
            KioskFixture.Call(cb => KioskInterface.RequestSearchPatient(cb, "12/04/1980", "DB"));
            Assert.Equal("1001", Ids(KioskInterface.PatientDataList));

            int shown = kiosk.CallerDataShown;
            // Mobile and Medicare lookups take no callback and report through the caller display,
            // so the test waits on CallerDataShown.
            KioskInterface.RequestPatientOnMobile("0412345678");
            KioskFixture.Wait(() => kiosk.CallerDataShown == shown + 1);
            Assert.Equal("1001 1002", Ids(kiosk.PatientList));

            // The patient picked in the search grid is shown alone.
            KioskInterface.selectedPatientIdx = 1;
            // Only the patient at selectedPatientIdx is kept in both lists, and the index is then
            // reset to 0, because the single remaining patient sits there.
            KioskInterface.DisplayPatientData();
            KioskFixture.Wait(() => kiosk.CallerDataShown == shown + 2);
            Assert.Equal("1002", Ids(kiosk.PatientList));
            Assert.Equal("1002", Ids(KioskInterface.PatientDataList));
            Assert.Equal(0, KioskInterface.selectedPatientIdx);

            // The Medicare lookup reads the expiry from searchMediExp, so it is set before the
            // request.
            KioskInterface.searchMediExp = "2029-06-30";
            KioskInterface.RequestPatientOnMediCare("2123456161");
            KioskFixture.Wait(() => kiosk.CallerDataShown == shown + 3);
            Assert.Equal("1001", Ids(KioskInterface.PatientDataList));
        }

        [Fact]
        public void The_booking_lists_come_from_the_kiosk()
        {
            KioskFixture.Call(cb => KioskInterface.RequestLocations(cb));
            Assert.True(KioskInterface.commsOK);
            // tranType holds the tag of the last reply handled.
            Assert.Equal("getLocatio", KioskInterface.tranType);
            Assert.Equal(3, KioskInterface.LocationDataList.Count);

            KioskFixture.Call(cb => KioskInterface.RequestDoctors(cb, "Main Street Clinic"));
            // A doctor's appointment types are kept as a string of bracketed IDs. "[3]" matches
            // the type with ID 3 read on the next line, whose fee of 8000 is in cents.
            Assert.Contains(KioskInterface.DoctorDataList.ToArray(), d => ((DoctorData)d).DoctorName == "Dr Sarah Smith" && ((DoctorData)d).AppointmentTypes.Contains("[3]"));
            KioskFixture.Call(cb => KioskInterface.RequestApptTypes(cb, "Main Street Clinic"));
            Assert.Contains(KioskInterface.ApptTypeDataList.ToArray(), t => ((ApptTypeData)t).ID == 3 && ((ApptTypeData)t).paymentFees == 8000);

            KioskFixture.Call(cb => KioskInterface.RequestDoctorCalendar(1, DateTime.Today.ToString("yyyy-MM-dd"), 1, cb));
            // Here the first available day is asserted to be no earlier than today.
            DateTime day = KioskInterface.AvaliableDayList[0];
            Assert.True(day >= DateTime.Today);
            KioskFixture.Call(cb => KioskInterface.RequestSingleDoctorSchedule(day.ToString("yyyy-MM-dd"), 1, 1, "1", cb));
            ScheduleData slot = (ScheduleData)KioskInterface.ScheduleDataList[0];
            Assert.Matches("^[0-2][0-9]:[0-5][0-9]$", slot.Timeslot);
            // A slot lists its doctors as bracketed "[id-...]" entries, so "[1-" shows doctor 1 is
            // offered in it.
            Assert.Contains("[1-", slot.DoctorIDList);

            // Recalls are requested for currentPatientData.ID, so the patient is set first.
            KioskInterface.currentPatientData = new PatientData();
            KioskInterface.currentPatientData.ID = "1004";
            KioskFixture.Call(cb => KioskInterface.RequestRecalls(cb));
            Assert.Equal(2, KioskInterface.RecallList.Count);

            KioskInterface.RequestApptPopupMessage(2, 2, 3);
            // The popup request has no callback, so the test polls until both message strings have
            // been filled.
            KioskFixture.Wait(() => KioskInterface.PopupAppointmentMessage != "" && KioskInterface.PopupDoctorMessage != "");
        }

        [Fact]
        public void Appointments_list_future_first_and_are_confirmed_and_cancelled()
        {
            KioskFixture.Call(cb => KioskInterface.RequestAllPtnAppts(cb, 1002));
            // The history lists future appointments first: entry 0 is the future appointment 2004,
            // and the next entry is not future.
            Assert.Equal("2004", ((Appointment)KioskInterface.PatientApptHistory[0]).ID);
            Assert.Equal("Future", ((Appointment)KioskInterface.PatientApptHistory[0]).Status);
            Assert.NotEqual("Future", ((Appointment)KioskInterface.PatientApptHistory[1]).Status);

            KioskFixture.Call(cb => KioskInterface.RequestConfirmAppt(cb, 2004));
            Assert.Equal("confrmAppt", KioskInterface.tranType);
            Assert.True(KioskInterface.apptConfirmed);
            KioskFixture.Call(cb => KioskInterface.RequestCancelAppt(cb, 2004));
            Assert.Equal("cancelAppt", KioskInterface.tranType);
            Assert.True(KioskInterface.apptCancelled);
            // A second cancel of the same appointment leaves apptCancelled false.
            KioskFixture.Call(cb => KioskInterface.RequestCancelAppt(cb, 2004));
            Assert.False(KioskInterface.apptCancelled);

            // Cancel-all takes the appointment booked together with it.
            KioskFixture.Call(cb => KioskInterface.RequestCancelAllAppt(cb, 2002));
            Assert.True(KioskInterface.apptCancelled);
            // After cancel-all, patient 1001's billing-validated history holds no future
            // appointment.
            KioskFixture.Call(cb => KioskInterface.RequestAllPtnApptsValidateBilling(cb, 1001));
            foreach (Appointment appt in KioskInterface.PatientApptHistory)
            {
                Assert.NotEqual("Future", appt.Status);
            }

            // Billing is cancelled only while a payment is pre-authorised.
            kiosk.Server.State.SetPaymentPreAuthorised(2008);
            KioskFixture.Call(cb => KioskInterface.RequestCancelBilling(cb, 2008, 1004));
            Assert.Equal("cancelBill", KioskInterface.tranType);
            Assert.True(KioskInterface.apptBillingCancelled);
            KioskFixture.Call(cb => KioskInterface.RequestCancelBilling(cb, 2008, 1004));
            Assert.False(KioskInterface.apptBillingCancelled);
        }

        [Fact]
        public void SMS_templates_history_and_consent_go_through_the_kiosk()
        {
            KioskFixture.Call(cb => KioskInterface.RequestSMSTemplate(cb));
            // SMSTemplates is keyed by template name, and the text keeps placeholders such as
            // <PtFirstName> unfilled.
            Assert.Contains("<PtFirstName>", KioskInterface.SMSTemplates["Appointment Reminder"]);

            // sendSingleSMS and sendSMSConfirmation take no callback; the later message request
            // shows that both were stored.
            KioskInterface.sendSingleSMS("0456789012", "Line one\nline two", 1006);
            // sendSMSConfirmation builds its text from currentPatientData and the appt* fields, so
            // they are set before the call.
            KioskInterface.currentPatientData = new PatientData();
            KioskInterface.currentPatientData.ID = "1006";
            KioskInterface.apptMobile = "0456789012";
            KioskInterface.apptPatient = "Ms Emily Chen";
            KioskInterface.apptDoctor = "Dr Sarah Smith";
            KioskInterface.thRoomName = "";
            KioskInterface.sendSMSConfirmation();
            KioskFixture.Call(cb => KioskInterface.RequestPatientMsgs(cb, 1006));
            // Messages come back newest first, so the confirmation sent last is at index 0 and the
            // single SMS is at index 1, with the text in field 2.
            string[] newest = (string[])KioskInterface.PatientMsgs[0];
            string[] before = (string[])KioskInterface.PatientMsgs[1];
            Assert.StartsWith("Appointment confirmed for Ms Emily Chen with Dr Sarah Smith", newest[2]);
            // The line break in the sent text is kept in the stored message.
            Assert.Equal("Line one\nline two", before[2]);
            Assert.Equal("0000-00-00", before[4]);

            // The request bytes are sent as built, and the six numeric fields after the date are
            // the values read back below, in the same order.
            byte[] request = Encoding.ASCII.GetBytes("setPtCnsnt(0456789012|1006|Ms Emily Chen|30-07-1995|2|0|1|1|0|1|CallerID)\r\n");
            KioskFixture.Call(cb => KioskInterface.SetPatientSMSConsent(cb, request));
            Assert.True(KioskInterface.PatientConesntUpdateResults);
            KioskFixture.Call(cb => KioskInterface.RequestPatientSMSConsent(cb, 1006, "0456789012"));
            Assert.Equal(new int[] { 2, 0, 1, 1, 0, 1 }, KioskInterface.PatientSMSConsent);
        }

        [Fact]
        public void A_request_that_cannot_be_sent_still_calls_back_with_comms_failed()
        {
            // With no socket, the request cannot be sent, yet the callback must still run with
            // commsOK false.
            Socket connected = KioskInterface.sender;
            KioskInterface.sender = null;
            try
            {
                KioskFixture.Call(cb => KioskInterface.RequestLocations(cb));
                Assert.False(KioskInterface.commsOK);
            }
            finally
            {
                // The connection is put back so that later tests in the collection still reach the
                // server.
                KioskInterface.sender = connected;
            }
        }
    }
}
