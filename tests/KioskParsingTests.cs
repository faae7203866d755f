/*
 * Checks the pure parsing helpers with no server involved. TakeMessage cuts one complete reply off
 * a receive buffer, and Records splits that reply into its records. The record classes read fixed
 * field positions from a '|'-separated string, and the assertions trace each field from input to
 * property.
 */
using System;
using System.Text;
using TaskTrayApplication;
using Xunit;

namespace BrareZo.Tests
{
    /// <summary>
    /// The framing of the kiosk's replies and the record rules the forms rest on.
    /// </summary>
    public class KioskParsingTests
    {
        [Fact]
        public void A_message_ends_at_the_first_line_ending_with_a_bracket()
        {
            // The buffer holds one two-line reply followed by the start of the next. "Main (East)"
            // has a bracket in the middle of a line, and only a line ending with ')' closes a
            // message.
            StringBuilder pending = new StringBuilder("getLocatio(1|Main (East)|A1|K9,\r\n2|North|A2|K9)\r\nconfrmAp");

            string message = KioskInterface.TakeMessage(pending);

            Assert.Equal("getLocatio(1|Main (East)|A1|K9,\r\n2|North|A2|K9)", message);
            // Whatever follows the message stays in the buffer for the next receive to complete.
            Assert.Equal("confrmAp", pending.ToString());
            // "confrmAp" has no closing bracket yet, so TakeMessage gives null and leaves it in
            // place.
            Assert.Null(KioskInterface.TakeMessage(pending));

            // Records drops the tag and the brackets and splits on the record breaks, here giving
            // two location records.
            string[] records = KioskInterface.Records(message);
            Assert.Equal(2, records.Length);
            Assert.Equal("Main (East)", new LocationData(records[0]).Name);
            Assert.Equal("K9", new LocationData(records[1]).kioskSrNo);
            // An empty bracket pair yields no records at all, not one empty record.
            Assert.Empty(KioskInterface.Records("getLocatio()"));
        }

        [Fact]
        public void Records_keep_the_field_orders_their_classes_parse()
        {
            // Field order matters here. The escaped sequences in the phone field come back as the
            // brackets the assertion shows. The concession field "1" maps to "Pension:", and the
            // <<BREAK>>-separated expiry 2027-06-30 is reformatted to 30-06-2027.
            PatientData patient = new PatientData("7|2123456701|5007|Mr|John|Smith|Male|1980-07-04|1 Main St|\\x2803\\x29 9555 1234|0412345678|Dr Jones|1|Notes|Remind|2027-06-30|1|1<<BREAK>>123456789A<<BREAK>>2027-06-30|j@x.au|Johnny|he/him|Man|2026-01-02|uuid-1");
            Assert.Equal("(03) 9555 1234", patient.HomePhone);
            Assert.Equal("Pension:", patient.ConcessionType);
            Assert.Equal("30-06-2027", patient.ConcessionExp);
            Assert.Equal("j@x.au", patient.Email);
            Assert.Equal("uuid-1", patient.CallUUID);

            // The text before the first '-' is the time, and the trailing ')' of the doctor list
            // is dropped.
            ScheduleData slot = new ScheduleData("09:00-15-1|[12-7][15-0])");
            Assert.Equal("09:00", slot.Timeslot);
            Assert.Equal("[12-7][15-0]", slot.DoctorIDList);

            // "05-03-2030 02:30 PM" is read day first in 12-hour time, so it gives 5 March 2030 at
            // 14:30. The status "Future - booked" is cut to "Future".
            Appointment appt = new Appointment("9|Dr Jones|Main|05-03-2030 02:30 PM|Standard|Future - booked|Payment Initiated");
            Assert.Equal(new DateTime(2030, 3, 5, 14, 30, 0), appt.Date);
            Assert.Equal("Future", appt.Status);

            // The due date 2024-05-17 becomes 17-05-2024, and the doctor name, which is the last
            // field, loses the closing bracket.
            Assert.Equal("17-05-2024", new RecallData("3|2024-05-17|Skin check|Main|Dr Jones)").sDueDate);
            Assert.Equal("Dr Jones", new RecallData("3|2024-05-17|Skin check|Main|Dr Jones)").sDoctorName);
            // Fees are held in cents: 45.5 becomes 4550, 19.99 becomes 1999, and 4.35 becomes 435.
            Assert.Equal(4550, new ApptTypeData("4|Paid|15|0|0|1|45.5|0|0|0|0").paymentFees);
            ApptTypeData cents = new ApptTypeData("5|Telehealth|15|0|0|1|19.99|1|0|4.35|0");
            Assert.Equal(1999, cents.paymentFees);
            Assert.Equal(435, cents.telehealthFees);
        }
    }
}
