/*
 * Shows a fixed table of band privileges as text in a monospaced label; the form does no other
 * work.
 */
using System.Windows.Forms;

namespace ZalleDor
{
    // View > Frequency Privileges: the US amateur privileges on the contest bands (FCC Part 97)
    public class frmFrequencyPrivileges : Form
    {
        /// <summary>
        /// The columns are lined up with spaces, so they only align in a fixed-width font. Lines
        /// break on \r\n.
        /// </summary>
        private const string Privileges =
            "US amateur privileges (FCC Part 97), in MHz.  CW is permitted throughout every segment.\r\n\r\n" +
            "160 m  Extra, General: 1.800 - 2.000 CW, phone, data\r\n" +
            "       Technician: none\r\n\r\n" +
            "80 m   Extra: 3.500 - 3.600 CW, data; 3.600 - 4.000 phone\r\n" +
            "       General: 3.525 - 3.600 CW, data; 3.800 - 4.000 phone\r\n" +
            "       Technician: 3.525 - 3.600 CW only\r\n\r\n" +
            "40 m   Extra: 7.000 - 7.125 CW, data; 7.125 - 7.300 phone\r\n" +
            "       General: 7.025 - 7.125 CW, data; 7.175 - 7.300 phone\r\n" +
            "       Technician: 7.025 - 7.125 CW only\r\n\r\n" +
            "20 m   Extra: 14.000 - 14.150 CW, data; 14.150 - 14.350 phone\r\n" +
            "       General: 14.025 - 14.150 CW, data; 14.225 - 14.350 phone\r\n" +
            "       Technician: none\r\n\r\n" +
            "15 m   Extra: 21.000 - 21.200 CW, data; 21.200 - 21.450 phone\r\n" +
            "       General: 21.025 - 21.200 CW, data; 21.275 - 21.450 phone\r\n" +
            "       Technician: 21.025 - 21.200 CW only\r\n\r\n" +
            "10 m   Extra, General: 28.000 - 28.300 CW, data; 28.300 - 29.700 phone\r\n" +
            "       Technician: 28.000 - 28.300 CW, data; 28.300 - 28.500 phone (SSB)";

        public frmFrequencyPrivileges()
        {
            Text = "Frequency Privileges";
            ClientSize = new System.Drawing.Size(560, 420);
            // A docked Label has no scroll bars, so text beyond the 560 by 420 client area would
            // be cut off. Courier New keeps the padded columns aligned.
            Controls.Add(new Label { Text = Privileges, Dock = DockStyle.Fill, Font = new System.Drawing.Font("Courier New", 9) });
        }
    }
}
