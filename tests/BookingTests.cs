using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TaskTrayApplication;
using Xunit;

namespace BrareZo.Tests
{
    /// <summary>
    /// ConfirmAppt's booking and payment, MoveAppt's move, against the kiosk stand-in. Patient
    /// 1006 (record 5006), Dr Sarah Smith (1) at Main Street Clinic (1), a weekday a month ahead.
    /// </summary>
    [Collection("kiosk")]
    public class BookingTests
    {
        /// <summary>
        /// PatientId is the ID the history requests ask for, while RecordNo is what SetBooking puts
        /// in apptPatientId for the booking.
        /// </summary>
        const int PatientId = 1006;
        const int RecordNo = 5006;

        public BookingTests(KioskFixture fixture)
        {
        }

        /// <summary>
        /// Moves forward past a weekend, so the result is never a Saturday or Sunday; for example,
        /// if today plus 30 is a Saturday, the day returned is today plus 32, the Monday.
        /// </summary>
        static DateTime Weekday(int daysAhead)
        {
            DateTime day = DateTime.Today.AddDays(daysAhead);
            while (day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday)
            {
                day = day.AddDays(1);
            }
            return day;
        }

        /// <summary>
        /// Puts a free slot of the type with the doctor on that day in hand, as MakeApptDoc does.
        /// </summary>
        static void SetBooking(int docId, int typeId, DateTime day, int paymentRequired, int paymentFees)
        {
            KioskFixture.Call(cb => KioskInterface.RequestSingleDoctorSchedule(day.ToString("yyyy-MM-dd"), typeId, 1, docId.ToString(), cb));
            Assert.NotEmpty(KioskInterface.ScheduleDataList);
            ScheduleData slot = (ScheduleData)KioskInterface.ScheduleDataList[0];
            KioskInterface.apptPatient = "Ms Emily Chen";
            KioskInterface.apptPatientId = RecordNo;
            KioskInterface.apptDocId = docId;
            KioskInterface.apptLocationId = 1;
            KioskInterface.apptTypeId = typeId;
            KioskInterface.apptDate = day.ToString("yyyy-MM-dd");
            KioskInterface.apptTime = slot.Timeslot;
            KioskInterface.apptSlotLen = int.Parse(slot.Duration);
            KioskInterface.apptNurseId = "0";
            KioskInterface.apptBookId = slot.ApptBook;
            KioskInterface.apptComment = "";
            KioskInterface.payClinicAccNo = "ACC1001";
            // ConfirmStartsThePaymentOfAPaidType passes 1 with fees of 0 and 8000 to cover both
            // sides of the payment step.
            KioskInterface.paymentRequired = paymentRequired;
            KioskInterface.paymentFees = paymentFees;
            KioskInterface.isTelehealth = 0;
            KioskInterface.telehealthFees = 0;
        }

        /// <summary>
        /// Unlike KioskFixture.Wait, this runs Application.DoEvents between checks, so callbacks
        /// and timers on the UI thread keep running while it waits up to 10 seconds. The condition
        /// is checked once more after the loop, so one that turns true at the last moment still
        /// passes.
        /// </summary>
        internal static void Pump(Func<bool> condition)
        {
            DateTime until = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(condition(), "timed out");
        }

        internal static void Click(Form form, string handler)
        {
            // A misspelt handler name makes GetMethod return null and the call throw; the sender
            // passed is null.
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Closes each popup as it appears, until the timer is stopped.
        /// </summary>
        internal static System.Windows.Forms.Timer ClosePopups()
        {
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();
            closer.Interval = 100;
            closer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open is PopupMessage)
                    {
                        open.Close();
                        break;
                    }
                }
            };
            closer.Start();
            return closer;
        }

        internal static T Control<T>(Form form, string name)
        {
            // GetField returns null for a wrong name, and the cast throws if the field is not of
            // type T.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Opens ConfirmAppt on the booking in hand, presses Confirm and waits for its result.
        /// </summary>
        static DialogResult Confirm()
        {
            ConfirmAppt form = new ConfirmAppt();
            form.Show();
            Click(form, "bConfirm_Click");
            // DialogResult stays None until the confirm work finishes, so Pump keeps the message
            // loop running until the form sets it.
            Pump(() => form.DialogResult != DialogResult.None);
            DialogResult result = form.DialogResult;
            form.Dispose();
            return result;
        }

        static Appointment Listed(int apptId, bool validateBilling)
        {
            // The two reloads go to different requests; the payment test reads paymentStatus from
            // the billing-validating one.
            if (validateBilling)
            {
                KioskFixture.Call(cb => KioskInterface.RequestAllPtnApptsValidateBilling(cb, PatientId));
            }
            else
            {
                KioskFixture.Call(cb => KioskInterface.RequestAllPtnAppts(cb, PatientId));
            }
            foreach (Appointment appt in KioskInterface.PatientApptHistory)
            {
                // IDs are compared as strings, and null is returned when the appointment is not in
                // the reloaded history.
                if (appt.ID == apptId.ToString())
                {
                    return appt;
                }
            }
            return null;
        }

        [Fact]
        public void ConfirmBooksASlotOnceAndRefusesItAfter()
        {
            SetBooking(1, 1, Weekday(30), 0, 0);

            Assert.Equal(DialogResult.OK, Confirm());
            Assert.True(KioskInterface.apptBooked);
            Appointment booked = Listed(KioskInterface.apptBookedId, false);
            Assert.NotNull(booked);
            Assert.Equal(KioskInterface.apptDate + " " + KioskInterface.apptTime, booked.Date.ToString("yyyy-MM-dd HH:mm"));

            // The same slot is confirmed again after the first booking took it. Abort with
            // apptNoVaccine false tells this refusal apart from the out-of-stock case in the next
            // test.
            Assert.Equal(DialogResult.Abort, Confirm());
            Assert.False(KioskInterface.apptBooked);
            Assert.False(KioskInterface.apptNoVaccine);
        }

        [Fact]
        public void ConfirmAbortsWhenTheVaccineIsOutOfStock()
        {
            // Shingles Vaccination with Nurse Emma; Shingrix has none in stock.
            SetBooking(4, 9, Weekday(31), 0, 0);

            Assert.Equal(DialogResult.Abort, Confirm());
            Assert.False(KioskInterface.apptBooked);
            Assert.True(KioskInterface.apptNoVaccine);
        }

        [Fact]
        public void ConfirmStartsThePaymentOfAPaidType()
        {
            // logInitiatePayment names the kiosk from the first location.
            KioskFixture.Call(cb => KioskInterface.RequestLocations(cb));

            // Skin Check with a fee of nothing: the gateway stores no session, nothing is logged.
            SetBooking(1, 3, Weekday(32), 1, 0);
            // The fee of 0 gives OK but no "Init" in the status, and the 8000 booking on the same
            // day takes the first slot of a schedule fetched again after that first booking.
            Assert.Equal(DialogResult.OK, Confirm());
            Assert.DoesNotContain("Init", Listed(KioskInterface.apptBookedId, true).paymentStatus);

            // With its fee the checkout is opened and logged as initiated for the appointment.
            SetBooking(1, 3, Weekday(32), 1, 8000);
            Assert.Equal(DialogResult.OK, Confirm());
            Assert.Contains("Init", Listed(KioskInterface.apptBookedId, true).paymentStatus);
        }

        [Fact]
        public void TheFirstAvailableDateIsTheEarliestDayOfTheCalendar()
        {
            // Without locations or a patient the form asks the kiosk nothing of its own.
            System.Collections.ArrayList locations = KioskInterface.LocationDataList;
            // Both are nulled only while the form is constructed; LocationDataList is restored at
            // once, while currentPatientData is left null.
            KioskInterface.LocationDataList = null;
            KioskInterface.currentPatientData = null;
            MakeApptDoc form = new MakeApptDoc();
            KioskInterface.LocationDataList = locations;
            // If populateCalendar shows a PopupMessage modally, the timer ticks inside that
            // dialog's message loop and closes it, so the call returns.
            System.Windows.Forms.Timer closer = ClosePopups();
            // The days are given out of order, so the earliest one, Weekday(2), must be found
            // rather than the first one: it is expected in the label, as the selected date, and
            // among the three bolded dates.
            KioskInterface.AvaliableDayList = new DateTime[] { Weekday(9), Weekday(2), Weekday(5) };
            form.GetType().GetMethod("populateCalendar", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
            closer.Stop();
            Assert.Equal(Weekday(2).ToString("dd-MM-yyyy"), Control<Label>(form, "lFirstOpenInfo").Text);
            Assert.Equal(Weekday(2), Control<MonthCalendar>(form, "mcDate").SelectionStart);
            Assert.Equal(3, Control<MonthCalendar>(form, "mcDate").BoldedDates.Length);
            form.Dispose();
        }

        [Fact]
        public void ThePortalSessionPageIsReadAndAFailedEmailUpdateIsNoSuccess()
        {
            KioskFixture.Call(cb => KioskInterface.RequestLocations(cb));
            PaymentTyro.createWebRequest(new Dictionary<string, string>() { { "Amount", "80" } }, "test");
            Assert.Equal("Tyro checkout is not available in the stand-in", PaymentTyro.paymentSessionStoredError);

            string fixtureUrl = TaskTrayApplication.Properties.Settings.Default.WebServiceURL;
            try
            {
                TaskTrayApplication.Properties.Settings.Default.WebServiceURL = "http://127.0.0.1:" + KioskFixture.FreePort();
                PaymentTyro.updatePatientEmailAdd("", "emily@example.com");
                PaymentBambora.updatePatientEmailAdd("", "emily@example.com");
            }
            finally
            {
                TaskTrayApplication.Properties.Settings.Default.WebServiceURL = fixtureUrl;
            }
            Assert.False(PaymentTyro.emailupdatesuccess);
            Assert.False(PaymentBambora.emailupdatesuccess);
        }

        [Fact]
        public void MoveApptMovesToAFreeSlotAndReloadsWhenItIsTaken()
        {
            DateTime from = Weekday(33);
            DateTime to = Weekday(36);
            SetBooking(1, 1, from, 0, 0);
            // The appointment to move is booked directly through KioskInterface, without
            // ConfirmAppt.
            KioskFixture.Call(cb => KioskInterface.RequestBookAppt(cb));
            Assert.True(KioskInterface.apptBooked);
            int apptId = KioskInterface.apptBookedId;

            // Popups the move opens are closed as they appear.
            System.Windows.Forms.Timer closer = ClosePopups();

            MoveAppt form = new MoveAppt(Listed(apptId, false));
            form.Show();
            MonthCalendar mcDate = Control<MonthCalendar>(form, "mcDate");
            ListBox lbSlots = Control<ListBox>(form, "lbSlots");
            // Setting the date makes the form load that day's slots; more than one must be listed
            // so that a different first slot remains after one is taken.
            mcDate.SetDate(to);
            Pump(() => lbSlots.Items.Count > 1);
            string first = (string)lbSlots.Items[0];

            // Someone else takes the first slot before Move: not moved, the list is reloaded.
            SetBooking(1, 1, to, 0, 0);
            KioskFixture.Call(cb => KioskInterface.RequestBookAppt(cb));
            lbSlots.SelectedIndex = 0;
            Click(form, "bMove_Click");
            // Success here means the form reloaded its slot list, since the first entry is no
            // longer the taken one.
            Pump(() => lbSlots.Items.Count > 0 && (string)lbSlots.Items[0] != first);
            Assert.False(KioskInterface.apptMoved);
            Assert.Equal(DialogResult.None, form.DialogResult);

            // The reload refreshed ScheduleDataList, so its first slot gives the time the second
            // Move should land on.
            string newTime = ((ScheduleData)KioskInterface.ScheduleDataList[0]).Timeslot;
            lbSlots.SelectedIndex = 0;
            Click(form, "bMove_Click");
            Pump(() => form.DialogResult == DialogResult.OK);
            closer.Stop();
            form.Dispose();

            Assert.True(KioskInterface.apptMoved);
            Assert.Equal(to.ToString("yyyy-MM-dd") + " " + newTime, Listed(apptId, false).Date.ToString("yyyy-MM-dd HH:mm"));
        }

        [Fact]
        public void WebServiceUrlRedirectsOnlyWhenSet()
        {
            string fixtureUrl = TaskTrayApplication.Properties.Settings.Default.WebServiceURL;
            try
            {
                // With the setting empty, the URL is returned unchanged. With it set, scheme, host
                // and port come from the setting and the path is kept, as the second assertion
                // shows.
                TaskTrayApplication.Properties.Settings.Default.WebServiceURL = "";
                Assert.Equal("https://demo.bambora.co.nz/access/index.aspx", KioskInterface.WebServiceUrl("https://demo.bambora.co.nz/access/index.aspx"));

                TaskTrayApplication.Properties.Settings.Default.WebServiceURL = "http://127.0.0.1:9131/";
                Assert.Equal("http://127.0.0.1:9131/access/index.aspx", KioskInterface.WebServiceUrl("https://demo.bambora.co.nz/access/index.aspx"));
            }
            finally
            {
                TaskTrayApplication.Properties.Settings.Default.WebServiceURL = fixtureUrl;
            }
        }
    }
}
