using System.Reflection;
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

        static void Set(NewPatient form, string field, string text)
        {
            ((Control)typeof(NewPatient).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text = text;
        }

        static bool Found(string surname)
        {
            KioskFixture.Call(cb => KioskInterface.RequestSearchPatient(cb, surname, "SN"));
            return KioskInterface.PatientDataList.Count > 0;
        }

        [Fact]
        public void CreatedPatientIsFoundByMobile()
        {
            NewPatient form = Open("Ava", "Quill", "05/03/1992", "0499111222", "2950123481");
            string refusal = null;
            KioskFixture.Call(cb => refusal = form.CreatePatient(cb));
            form.Close();
            Assert.Equal("", refusal);
            Assert.True(KioskInterface.patientCreated);

            lock (KioskInterface.PatientDataList)
            {
                KioskInterface.PatientDataList.Clear();
            }
            KioskInterface.RequestPatientOnMobile("0499111222");
            KioskFixture.Wait(() => KioskInterface.PatientDataList.Count > 0);
            PatientData patient = (PatientData)KioskInterface.PatientDataList[0];
            Assert.Equal("Quill", patient.Surname);
            Assert.Equal("1992-03-05", patient.DOB);
            Assert.Equal("2950123481", patient.MedicareNo);
            Assert.Equal("2030-12-31", patient.MedicareExp);
        }

        [Fact]
        public void FailedMedicareCheckCreatesNothing()
        {
            NewPatient form = Open("Ben", "Quarry", "01/01/1985", "0499333444", "2950123471");
            bool sent = false;
            string refusal = form.CreatePatient(delegate { sent = true; });
            form.Close();
            Assert.Contains("check digit", refusal);
            Assert.False(Found("Quarry"));
            Assert.False(sent);
        }

        [Fact]
        public void MissingDateOfBirthIsRefused()
        {
            NewPatient form = Open("Cal", "Quimby", "", "0499555666", "");
            string refusal = form.CreatePatient(delegate { });
            form.Close();
            Assert.NotEqual("", refusal);
            Assert.False(Found("Quimby"));
        }
    }
}
