/*
 * Builds a modal prompt dialog in code and returns both the button that closed it and, through the
 * ref parameter, the text that was entered.
 */
using System.Windows.Forms;

namespace ZalleDor
{
    public static class InputBox
    {
        // A small modal dialog prefilled with data: OK gives back the text, Cancel gives back ""
        public static DialogResult Display(string title, string prompt, ref string data)
        {
            using (var form = new Form())
            {
                var lblPrompt = new Label { Text = prompt, Left = 10, Top = 10, Width = 360, Height = 40 };
                var txtData = new TextBox { Text = data, Left = 10, Top = 55, Width = 360 };
                // Setting DialogResult on each button makes a click close the modal form with that
                // result, so neither button needs a Click handler.
                var btnOK = new Button { Text = "OK", Left = 214, Top = 90, DialogResult = DialogResult.OK };
                var btnCancel = new Button { Text = "Cancel", Left = 295, Top = 90, DialogResult = DialogResult.Cancel };
                form.Text = title;
                form.ClientSize = new System.Drawing.Size(380, 125);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.Controls.AddRange(new Control[] { lblPrompt, txtData, btnOK, btnCancel });
                // These let Enter press OK and Esc press Cancel. Closing with the title bar also
                // returns Cancel.
                form.AcceptButton = btnOK;
                form.CancelButton = btnCancel;

                DialogResult result = form.ShowDialog();
                // The text box is read after ShowDialog returns but before the using block
                // disposes the form.
                data = result == DialogResult.OK ? txtData.Text : "";
                return result;
            }
        }
    }
}
