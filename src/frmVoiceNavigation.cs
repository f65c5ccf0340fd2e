/*
 * Offers three radio buttons that set Variables.VoiceNavigationEnabled to 0, 1 or 2. A change
 * takes effect as soon as a button is checked, so there is no OK button.
 */
using System;
using System.Windows.Forms;

namespace ZalleDor
{
    // Settings > Voice Navigation: Off, the call box only, or every box
    public class frmVoiceNavigation : Form
    {
        public frmVoiceNavigation()
        {
            Text = "Voice Navigation";
            ClientSize = new System.Drawing.Size(420, 160);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            string[] choices = { "Off", "Call box only", "Every box" };
            for (int level = 0; level < choices.Length; level++)
            {
                // The level is kept in Tag as a boxed int, and the handler unboxes it.
                var option = new RadioButton { Name = "optLevel" + level, Text = choices[level], Tag = level, Left = 10, Top = 10 + level * 25, Width = 200 };
                // The current level is checked before the handler is attached, so this first
                // selection does not fire it.
                option.Checked = Variables.VoiceNavigationEnabled == level;
                option.CheckedChanged += new EventHandler(Option_CheckedChanged);
                Controls.Add(option);
            }
            Controls.Add(new Label
            {
                Text = "Call.wav and \"<box name>.wav\" (for example SpcNum.wav) are played from:\r\n" + MainWorker.userPathShared,
                Left = 10, Top = 90, Width = 400, Height = 60
            });
        }

        private void Option_CheckedChanged(object sender, EventArgs e)
        {
            var option = (RadioButton)sender;
            // CheckedChanged fires for both the button being cleared and the one being checked, so
            // only the checked one writes the level.
            if (option.Checked)
            {
                Variables.VoiceNavigationEnabled = (int)option.Tag;
            }
        }
    }
}
