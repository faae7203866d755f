using System.Collections;
using System.Windows.Forms;
using TaskTrayApplication;
using Xunit;

namespace BrareZo.Tests
{
    /// <summary>
    /// The caller window filled as TaskTray fills it, from the patients a lookup leaves in
    /// PatientList, and the appointment history it opens.
    /// </summary>
    [Collection("kiosk")]
    public class CallerWindowTests
    {
        private KioskFixture kiosk;

        public CallerWindowTests(KioskFixture kiosk)
        {
            this.kiosk = kiosk;
        }

        private void LookUp(string mobile)
        {
            // Either callback counts, so the wait does not depend on which of the two the reply
            // for this number triggers.
            int shown = kiosk.CallerDataShown + kiosk.CallListShown;
            KioskInterface.RequestPatientOnMobile(mobile);
            KioskFixture.Wait(() => kiosk.CallerDataShown + kiosk.CallListShown == shown + 1);
        }

        private static string Field(CallerInformation form, string field)
        {
            // The named field is a user control, and the shown value is the text of its inner
            // lblData label.
            return BookingTests.Control<lblDormeTorControl.UserControl>(form, field).lblData.Text;
        }

        [Fact]
        public void An_unknown_number_shows_empty_fields_and_the_next_call_its_patient()
        {
            CallerInformation form = new CallerInformation();
            LookUp("0499999999");
            // The same form is reused, so the second Populate must overwrite what the unknown
            // number left.
            form.Populate(kiosk.PatientList);
            Assert.Equal("", Field(form, "ucName"));
            Assert.Equal("0499999999", BookingTests.Control<TextBox>(form, "tbIncommingNumber").Text);

            LookUp("0412345678");
            form.Populate(kiosk.PatientList);
            Assert.Equal("Mrs Jane Smith", Field(form, "ucName"));
            form.Dispose();
        }

        [Fact]
        public void A_call_transcript_is_linked_to_the_patient_the_desk_confirms()
        {
            CallerInformation form = new CallerInformation();
            LookUp("0412345678");
            ArrayList patients = new ArrayList(kiosk.PatientList);
            ((PatientData)patients[0]).CallUUID = "call-confirmed";
            Timer picker = new Timer();
            picker.Interval = 100;
            picker.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open is PopupMessage)
                    {
                        PopupMessageTests.Find<ListBox>(open, "lbNames").SelectedIndex = 1;
                        BookingTests.Click(open, "bOK_Click");
                        break;
                    }
                }
            };
            picker.Start();
            form.Populate(patients);
            picker.Stop();
            KioskFixture.Wait(() => kiosk.Server.State.Transcripts.ContainsKey(1002));
            Assert.Contains("call-confirmed", kiosk.Server.State.Transcripts[1002]);
            form.Dispose();
        }

        [Fact]
        public void A_patient_without_a_record_number_is_booked_for_no_one()
        {
            CallerInformation form = new CallerInformation();
            LookUp("0412345678");
            ArrayList patients = new ArrayList(kiosk.PatientList);
            // The added entry is the third in the list, so PopulateFields(2) selects it. Its empty
            // field between the Medicare number and the title leaves apptPatientId at 0, instead
            // of the 5001 Populate set for the first patient.
            patients.Add(new PatientData("1009|2123456701||Ms|Ann|Lee|F|1990-01-01|1 Main St||0400000000"));
            form.Populate(patients);
            Assert.Equal(5001, KioskInterface.apptPatientId);
            form.PopulateFields(2);
            Assert.Equal(0, KioskInterface.apptPatientId);
            form.Dispose();
        }

        [Fact]
        public void A_Medicare_card_entered_after_a_name_search_is_looked_up()
        {
            LoadPatient form = new LoadPatient();
            KioskFixture.Call(cb => KioskInterface.RequestSearchPatient(cb, "smith", "SN"));
            form._DelPopulateSearchPtList();
            int shown = kiosk.CallerDataShown;
            // No button is pressed: filling the three Medicare boxes after the name search is what
            // starts the lookup, seen through CallerDataShown.
            BookingTests.Control<TextBox>(form, "tbMediCareMonth").Text = "05";
            BookingTests.Control<TextBox>(form, "tbMediCareNo").Text = "6123450181";
            BookingTests.Control<TextBox>(form, "tbMediCareYear").Text = "2030";
            KioskFixture.Wait(() => kiosk.CallerDataShown == shown + 1);
            Assert.Equal("Chen", ((PatientData)kiosk.PatientList[0]).Surname);
            form.Dispose();
        }

        [Fact]
        public void Each_patient_shows_their_own_Medicare_expiry_unless_it_was_searched_for()
        {
            CallerInformation form = new CallerInformation();
            LookUp("0412345678");
            form.Populate(new ArrayList(kiosk.PatientList));
            form.PopulateFields(1);
            Assert.Equal("3951234121 11/2028", Field(form, "ucMediCare"));
            // The barcode string is compared whole, as the form builds it from the patient on
            // record.
            Assert.Equal(";610072=395123412=1=301128?", BookingTests.Control<string>(form, "szMedicareBarcode"));

            // The desk searched John's card with a newer expiry than the one on record.
            int listShown = kiosk.CallListShown;
            // The searched expiry is a static value and stays set after this test. It changes what
            // patient 1 shows, while patient 0 keeps the expiry on record.
            KioskInterface.searchMediExp = "2031-01-31";
            KioskInterface.RequestPatientOnMediCare("3951234121");
            KioskFixture.Wait(() => kiosk.CallListShown == listShown + 1);
            form.PopulateFields(1);
            Assert.Equal("3951234121 01/2031", Field(form, "ucMediCare"));
            form.PopulateFields(0);
            Assert.Equal("2123456161 06/2029", Field(form, "ucMediCare"));
            form.Dispose();
        }

        [Fact]
        public void After_a_reload_the_history_buttons_show_only_on_a_future_current_row()
        {
            KioskInterface.currentPatientData = new PatientData();
            KioskInterface.currentPatientData.ID = "1004";
            ApptUtil form = new ApptUtil();
            form.Show();
            DataGridView grid = BookingTests.Control<DataGridView>(form, "dgApptHistory");
            Button confirm = BookingTests.Control<Button>(form, "bConfirmAppt");
            BookingTests.Pump(() => grid.Rows.Count > 1);

            grid.CurrentCell = grid.Rows[0].Cells[0];
            // Selecting the first row shows the confirm button; the reload then must leave it
            // hidden unless the current row is still a Future one (column 5).
            BookingTests.Pump(() => confirm.Visible);

            form._PopulateTable();
            Assert.True(!confirm.Visible || (grid.CurrentCell != null && grid.CurrentRow.Cells[5].Value.ToString() == "Future"));
            form.Dispose();
        }
    }
}
