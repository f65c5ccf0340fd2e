/*
 * Builds a fixed text table once, when the form is created: contacts and multipliers per band from
 * the log and the multiplier lists, then totals and the claimed score, shown in a monospaced
 * label.
 */
using System.Text;
using System.Windows.Forms;

namespace ZalleDor
{
    // View > Statistics: contacts and multipliers on each band and the claimed score
    // (CWT: a point a contact, each call once a multiplier)
    public class frmStatistics : Form
    {
        public frmStatistics()
        {
            int contacts = 0, multipliers = 0;
            var text = new StringBuilder("Band   Contacts   Multipliers\r\n");
            foreach (string band in MainWorker.Bands)
            {
                int bandContacts = QSOList.CountOnBand(band);
                // GetList creates an empty list for a band not yet worked, so such bands show 0.
                int bandMultipliers = OtherMultiplierLists.GetList(band).Count;
                contacts += bandContacts;
                multipliers += bandMultipliers;
                // The band is left-aligned in 6 characters and the two counts are right-aligned in
                // 9 and 14, which lines up in Courier New.
                text.AppendFormat("{0,-6}{1,9}{2,14}\r\n", band, bandContacts, bandMultipliers);
            }
            // For example, 50 contacts with 2 deducted and 30 multipliers give 48 QSO points and a
            // claimed score of 1440.
            int points = contacts - MainWorker.DeductedPoints;
            text.AppendFormat("{0,-6}{1,9}{2,14}\r\n\r\n", "Total", contacts, multipliers);
            text.AppendFormat("QSO points:    {0}\r\nMultipliers:   {1}\r\nClaimed score: {2}", points, multipliers, points * multipliers);

            Text = "Statistics";
            ClientSize = new System.Drawing.Size(320, 220);
            Controls.Add(new Label { Name = "lblStatistics", Text = text.ToString(), Dock = DockStyle.Fill, Font = new System.Drawing.Font("Courier New", 10) });
        }
    }
}
