/*
 * A registration dialog built in code. Register checks that both boxes are filled, then asks
 * RegistrationCheck.IsValidPassword. Only an accepted pair sets Variables.userPasswordStatus to
 * "12.0" and closes the form with OK. Any other outcome leaves the status unchanged and shows a
 * message.
 */
using System;
using System.Windows.Forms;

namespace ZalleDor
{
    // Help > Register: the call and the password are checked by the registration check;
    // only an accepted password registers this copy
    public class frmSplash : Form
    {
        /// <summary>
        /// Upper casing means the call passed to the check is always upper-case.
        /// </summary>
        private TextBox txtCall = new TextBox { Name = "txtCall", Left = 100, Top = 10, Width = 200, CharacterCasing = CharacterCasing.Upper };
        /// <summary>
        /// The password characters are masked as they are typed.
        /// </summary>
        private TextBox txtPassword = new TextBox { Name = "txtPassword", Left = 100, Top = 40, Width = 200, UseSystemPasswordChar = true };
        private Label lblMessage = new Label { Name = "lblMessage", Left = 10, Top = 105, Width = 300, Height = 40 };

        public frmSplash()
        {
            var btnRegister = new Button { Name = "btnRegister", Text = "Register", Left = 140, Top = 70 };
            var btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Left = 225, Top = 70, DialogResult = DialogResult.Cancel };
            btnRegister.Click += new EventHandler(btnRegister_Click);
            Text = "Register";
            ClientSize = new System.Drawing.Size(320, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Controls.AddRange(new Control[] { new Label { Text = "Call", Left = 10, Top = 13, Width = 85 }, txtCall,
                new Label { Text = "Password", Left = 10, Top = 43, Width = 85 }, txtPassword, btnRegister, btnCancel, lblMessage });
            // Enter runs Register and Esc cancels.
            AcceptButton = btnRegister;
            CancelButton = btnCancel;
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // Empty input is rejected before the registration check is called.
            if (txtCall.TextLength == 0 || txtPassword.TextLength == 0)
            {
                lblMessage.Text = "Please enter both your call sign and your password.";
            }
            else if (RegistrationCheck.IsValidPassword(txtCall.Text, txtPassword.Text))
            {
                Variables.userPasswordStatus = "12.0";
                // Setting DialogResult on a modal form closes it, and the caller sees OK.
                DialogResult = DialogResult.OK;
            }
            else
            {
                // The form stays open so the user can try again.
                lblMessage.Text = "This password is not valid for " + txtCall.Text + ".";
            }
        }
    }
}
