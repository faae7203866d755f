/*
 * Opens VaccineUtil for a patient ID and reserves a vaccine by invoking the form's private Reserve
 * handler through reflection. Replies come back through Invoke, so a local Pump loop runs the
 * message queue until the reloaded grid shows the result. A timer closes the result popups
 * meanwhile. The grid's columns are read by index: 0 name, 1 and 2 stock details, 3 the reserved
 * mark, 4 the reservation value.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TaskTrayApplication;
using Xunit;

namespace BrareZo.Tests
{
    [Collection("kiosk")]
    public class VaccineUtilTests
    {
        public VaccineUtilTests(KioskFixture fixture)
        {
        }

        static VaccineUtil Open(string patientId)
        {
            // The form loads the list for currentPatientData's ID, so it is set before
            // construction.
            KioskInterface.currentPatientData = new PatientData();
            KioskInterface.currentPatientData.ID = patientId;
            VaccineUtil form = new VaccineUtil();
            form.Show();
            Pump(() => Grid(form).Rows.Count > 0);
            return form;
        }

        static DataGridView Grid(VaccineUtil form)
        {
            return (DataGridView)typeof(VaccineUtil).GetField("dgVaccines", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static DataGridViewRow Row(VaccineUtil form, string vaccine)
        {
            // Returns the first row whose name starts with the given text, or null if there is
            // none, for example while the grid reloads.
            foreach (DataGridViewRow row in Grid(form).Rows)
            {
                if (row.Cells[0].Value.ToString().StartsWith(vaccine))
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>
        /// Runs the form's callbacks, which come back through Invoke, until condition holds.
        /// </summary>
        static void Pump(Func<bool> condition)
        {
            DateTime until = DateTime.Now.AddSeconds(5);
            while (!condition() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(condition(), "timed out");
        }

        /// <summary>
        /// Picks the vaccine's row and presses Reserve; the result message is closed as soon as it
        /// shows, then the reloaded list must show the reservation.
        /// </summary>
        static DataGridViewRow Reserve(VaccineUtil form, string vaccine)
        {
            Grid(form).CurrentCell = Row(form, vaccine).Cells[0];
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();
            closer.Interval = 100;
            closer.Tick += delegate
            {
                // OpenForms is copied first because closing a form removes it from that collection
                // during the loop.
                foreach (Form open in new System.Collections.ArrayList(Application.OpenForms))
                {
                    if (open is PopupMessage)
                    {
                        open.Close();
                    }
                }
            };
            closer.Start();
            typeof(VaccineUtil).GetMethod("bReserve_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            // The grid is rebuilt after reserving, so rows are looked up again rather than kept.
            Pump(() => Row(form, vaccine) != null && Row(form, vaccine).Cells[3].Value.ToString() == "Yes");
            closer.Stop();
            return Row(form, vaccine);
        }

        [Fact]
        public void VaccineIsListedAndReserved()
        {
            VaccineUtil form = Open("1006");
            // A single space in column 3 marks a vaccine that is not yet reserved.
            Assert.Equal(" ", Row(form, "Influenza").Cells[3].Value);

            Reserve(form, "Influenza");
            form.Close();
            Assert.True(KioskInterface.vaccineReserved);
        }

        [Fact]
        public void OutOfStockVaccineIsReservedAgainstItsArrival()
        {
            VaccineUtil form = Open("1007");
            DataGridViewRow row = Reserve(form, "Shingles");
            // Shingles has zero stock, yet it can still be reserved; the reservation in column 4
            // carries the same value as column 2.
            Assert.Equal("0", row.Cells[1].Value);
            Assert.NotEqual(" ", row.Cells[2].Value);
            Assert.Equal(row.Cells[2].Value, row.Cells[4].Value);
            form.Close();
        }
    }
}
