/*
 * Draws one bar per band in OnPaint from counts taken when the form is created, and scales the
 * bars to the largest count.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalleDor
{
    // View > Graph: a bar for the contacts on each band
    public class frmGraph : Form
    {
        /// <summary>
        /// The counts are taken once, so contacts logged while the form is open do not appear.
        /// </summary>
        public readonly int[] Counts = MainWorker.Bands.Select(QSOList.CountOnBand).ToArray();

        public frmGraph()
        {
            Text = "Graph";
            ClientSize = new Size(500, 320);
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The floor of 1 avoids a division by zero when the log is empty.
            int most = System.Math.Max(1, Counts.Max());
            int width = ClientSize.Width / Counts.Length;
            int height = ClientSize.Height - 50;
            for (int i = 0; i < Counts.Length; i++)
            {
                // For example, at 500 by 320 the bar area is 270 pixels tall, so a band with 5
                // contacts when the most is 10 gets a 135-pixel bar.
                int bar = Counts[i] * height / most;
                e.Graphics.FillRectangle(Brushes.SteelBlue, i * width + 10, 20 + height - bar, width - 20, bar);
                e.Graphics.DrawString(Counts[i].ToString(), Font, Brushes.Black, i * width + 10, 5 + height - bar);
                e.Graphics.DrawString(MainWorker.Bands[i] + " m", Font, Brushes.Black, i * width + 10, height + 25);
            }
        }
    }
}
