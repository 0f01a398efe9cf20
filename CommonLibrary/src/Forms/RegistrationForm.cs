using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonLibrary.Forms
{
    /// <summary>
    /// Takes a pasted registration key; RSA.Check decides, and the user is told either way. The
    /// dialog closes with OK only on success.
    /// </summary>
    public class RegistrationForm : Form
    {
        private TextBox txtKey = new TextBox();

        public RegistrationForm()
        {
            Text = Language.Translate("Enter Registration Key");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 260);

            Label lblKey = new Label();
            lblKey.Text = Language.Translate("Paste the registration key here:");
            lblKey.SetBounds(10, 10, 440, 18);

            txtKey.Multiline = true;
            txtKey.ScrollBars = ScrollBars.Vertical;
            txtKey.SetBounds(10, 30, 440, 186);

            Button btnOk = new Button();
            btnOk.Text = Language.Translate("OK");
            btnOk.SetBounds(260, 226, 90, 24);
            // btnOk has no DialogResult, so the dialog stays open after an invalid key.
            btnOk.Click += new EventHandler(btnOk_Click);
            Button btnCancel = new Button();
            btnCancel.Text = Language.Translate("Cancel");
            btnCancel.SetBounds(360, 226, 90, 24);
            btnCancel.DialogResult = DialogResult.Cancel;
            // Esc and Cancel close without checking anything.
            CancelButton = btnCancel;

            Controls.AddRange(new Control[] { lblKey, txtKey, btnOk, btnCancel });
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The text goes in as typed or pasted, line breaks and spaces included.
            if (RSA.Check(txtKey.Text))
            {
                MessageBox.Show(this, Language.Translate("Thank you for registering!"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Only here does the dialog close with OK.
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(this, Language.Translate("The registration key is not valid."), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
