using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalnoTra
{
    /// <summary>
    /// Tells the user why a bulk e-mail stopped.
    /// </summary>
    public class FormBulkEmailError : Form
    {
        private Label labelErrorMessage;
        private Button buttonOK;

        public FormBulkEmailError(string ErrorMessage)
        {
            InitializeComponent();
            labelErrorMessage.Text = ErrorMessage;
        }

        private void InitializeComponent()
        {
            this.labelErrorMessage = new Label();
            this.buttonOK = new Button();
            this.SuspendLayout();
            //
            // labelErrorMessage
            //
            this.labelErrorMessage.Location = new Point(12, 12);
            this.labelErrorMessage.Name = "labelErrorMessage";
            this.labelErrorMessage.Size = new Size(410, 80);
            //
            // buttonOK
            //
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(176, 100);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(82, 28);
            this.buttonOK.Text = "OK";
            //
            // FormBulkEmailError
            //
            this.AcceptButton = this.buttonOK;
            this.ClientSize = new Size(434, 140);
            this.Controls.Add(this.labelErrorMessage);
            this.Controls.Add(this.buttonOK);
            this.Font = new Font("Tahoma", 8.25f);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBulkEmailError";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Properties.Resources.EMAIL_SEND_ERROR;
            this.ResumeLayout(false);
        }
    }
}
