using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalnoTra
{
    /// <summary>
    /// Edits the e-mail template of each document kind: copy lists, subject, body and an extra
    /// attachment. A field picked from the list goes into the text box last used, as its token.
    /// OK saves every kind as the first entry of its table; Cancel keeps what was saved.
    /// </summary>
    public class FormEmailTemplates : Form
    {
        private static readonly string[] sTables = { "InvoiceEmailTemplate", "QuoteEmailTemplate", "CreditNoteEmailTemplate", "StatementEmailTemplate" };

        private CDataAccess oDataAccess;
        private CSliQEmailTemplate[] oTemplates;
        private EmailFields[] oFields;
        private int iShown = -1;
        private TextBox oLastTextBox;

        private ComboBox comboBoxKind;
        private Label labelCC;
        private TextBox textBoxCC;
        private Label labelBCC;
        private TextBox textBoxBCC;
        private Label labelSubject;
        private TextBox textBoxSubject;
        private Label labelBody;
        private TextBox textBoxBody;
        private Label labelAttachment;
        private TextBox textBoxAttachment;
        private Button buttonBrowse;
        private Label labelFields;
        private ListBox listBoxFields;
        private Button buttonOK;
        private Button buttonCancel;

        public FormEmailTemplates(CDataAccess DataAccess)
        {
            CSliQEmailTemplate[] Defaults = { CSliQEmailTemplate.DefaultInvoiceTemplate(), CSliQEmailTemplate.DefaultQuoteTemplate(), CSliQEmailTemplate.DefaultCreditNoteTemplate(), CSliQEmailTemplate.DefaultStatementTemplate() };

            InitializeComponent();
            oDataAccess = DataAccess;
            oFields = new EmailFields[] { CSliQEmailTemplate.InvoiceTemplateFields(), CSliQEmailTemplate.QuoteTemplateFields(), CSliQEmailTemplate.CreditNoteTemplateFields(), CSliQEmailTemplate.StatementTemplateFields() };
            oTemplates = new CSliQEmailTemplate[sTables.Length];
            for (int i = 0; i < sTables.Length; i++)
            {
                oTemplates[i] = new CSliQEmailTemplate(Defaults[i], sTables[i]);
                oTemplates[i].LoadData(DataAccess);
            }
            oLastTextBox = textBoxBody;
            comboBoxKind.SelectedIndex = 0;
        }

        /// <summary>
        /// Keeps the edits of the kind shown in its template.
        /// </summary>
        private void KeepEdits()
        {
            if (iShown < 0)
                return;
            oTemplates[iShown].SetCC(textBoxCC.Text);
            oTemplates[iShown].SetBCC(textBoxBCC.Text);
            oTemplates[iShown].SetSubject(textBoxSubject.Text);
            oTemplates[iShown].SetBody(textBoxBody.Text);
            oTemplates[iShown].SetAttachment(textBoxAttachment.Text.Trim());
        }

        private void comboBoxKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            KeepEdits();
            iShown = comboBoxKind.SelectedIndex;
            textBoxCC.Text = oTemplates[iShown].GetCC();
            textBoxBCC.Text = oTemplates[iShown].GetBCC();
            textBoxSubject.Text = oTemplates[iShown].GetSubject();
            textBoxBody.Text = oTemplates[iShown].GetBody();
            textBoxAttachment.Text = oTemplates[iShown].GetAttachment();
            listBoxFields.Items.Clear();
            foreach (string Label in oFields[iShown].Keys)
                listBoxFields.Items.Add(Label);
        }

        private void textBox_Enter(object sender, EventArgs e)
        {
            oLastTextBox = (TextBox)sender;
        }

        private void listBoxFields_DoubleClick(object sender, EventArgs e)
        {
            if (listBoxFields.SelectedItem == null)
                return;
            oLastTextBox.SelectedText = oFields[iShown][(string)listBoxFields.SelectedItem];
            oLastTextBox.Focus();
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog Dialog = new OpenFileDialog())
            {
                if (Dialog.ShowDialog(this) == DialogResult.OK)
                    textBoxAttachment.Text = Dialog.FileName;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            KeepEdits();
            foreach (CSliQEmailTemplate Template in oTemplates)
                Template.SaveData(oDataAccess);
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.comboBoxKind = new ComboBox();
            this.labelCC = new Label();
            this.textBoxCC = new TextBox();
            this.labelBCC = new Label();
            this.textBoxBCC = new TextBox();
            this.labelSubject = new Label();
            this.textBoxSubject = new TextBox();
            this.labelBody = new Label();
            this.textBoxBody = new TextBox();
            this.labelAttachment = new Label();
            this.textBoxAttachment = new TextBox();
            this.buttonBrowse = new Button();
            this.labelFields = new Label();
            this.listBoxFields = new ListBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            //
            // comboBoxKind
            //
            this.comboBoxKind.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxKind.Items.AddRange(new object[] { "Invoice", "Quote", "Credit Note", "Statement" });
            this.comboBoxKind.Location = new Point(12, 12);
            this.comboBoxKind.Name = "comboBoxKind";
            this.comboBoxKind.Size = new Size(200, 21);
            this.comboBoxKind.SelectedIndexChanged += new EventHandler(this.comboBoxKind_SelectedIndexChanged);
            //
            // labelCC, textBoxCC
            //
            this.labelCC.Location = new Point(12, 45);
            this.labelCC.Size = new Size(70, 16);
            this.labelCC.Text = "CC:";
            this.textBoxCC.Location = new Point(88, 42);
            this.textBoxCC.Name = "textBoxCC";
            this.textBoxCC.Size = new Size(360, 21);
            this.textBoxCC.Enter += new EventHandler(this.textBox_Enter);
            //
            // labelBCC, textBoxBCC
            //
            this.labelBCC.Location = new Point(12, 72);
            this.labelBCC.Size = new Size(70, 16);
            this.labelBCC.Text = "BCC:";
            this.textBoxBCC.Location = new Point(88, 69);
            this.textBoxBCC.Name = "textBoxBCC";
            this.textBoxBCC.Size = new Size(360, 21);
            this.textBoxBCC.Enter += new EventHandler(this.textBox_Enter);
            //
            // labelSubject, textBoxSubject
            //
            this.labelSubject.Location = new Point(12, 99);
            this.labelSubject.Size = new Size(70, 16);
            this.labelSubject.Text = "Subject:";
            this.textBoxSubject.Location = new Point(88, 96);
            this.textBoxSubject.Name = "textBoxSubject";
            this.textBoxSubject.Size = new Size(360, 21);
            this.textBoxSubject.Enter += new EventHandler(this.textBox_Enter);
            //
            // labelBody, textBoxBody
            //
            this.labelBody.Location = new Point(12, 126);
            this.labelBody.Size = new Size(70, 16);
            this.labelBody.Text = "Body:";
            this.textBoxBody.AcceptsReturn = true;
            this.textBoxBody.Location = new Point(88, 123);
            this.textBoxBody.Multiline = true;
            this.textBoxBody.Name = "textBoxBody";
            this.textBoxBody.ScrollBars = ScrollBars.Vertical;
            this.textBoxBody.Size = new Size(360, 220);
            this.textBoxBody.Enter += new EventHandler(this.textBox_Enter);
            //
            // labelAttachment, textBoxAttachment, buttonBrowse
            //
            this.labelAttachment.Location = new Point(12, 355);
            this.labelAttachment.Size = new Size(70, 16);
            this.labelAttachment.Text = "Attachment:";
            this.textBoxAttachment.Location = new Point(88, 352);
            this.textBoxAttachment.Name = "textBoxAttachment";
            this.textBoxAttachment.Size = new Size(326, 21);
            this.buttonBrowse.Location = new Point(420, 351);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new Size(28, 23);
            this.buttonBrowse.Text = "...";
            this.buttonBrowse.Click += new EventHandler(this.buttonBrowse_Click);
            //
            // labelFields, listBoxFields
            //
            this.labelFields.Location = new Point(460, 45);
            this.labelFields.Size = new Size(180, 16);
            this.labelFields.Text = "Fields (double-click to insert):";
            this.listBoxFields.Location = new Point(460, 66);
            this.listBoxFields.Name = "listBoxFields";
            this.listBoxFields.Size = new Size(180, 277);
            this.listBoxFields.DoubleClick += new EventHandler(this.listBoxFields_DoubleClick);
            //
            // buttonOK, buttonCancel
            //
            this.buttonOK.Location = new Point(470, 386);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(82, 28);
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(558, 386);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(82, 28);
            this.buttonCancel.Text = "Cancel";
            //
            // FormEmailTemplates
            //
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(652, 426);
            this.Controls.AddRange(new Control[] { this.comboBoxKind, this.labelCC, this.textBoxCC, this.labelBCC, this.textBoxBCC, this.labelSubject, this.textBoxSubject,
                this.labelBody, this.textBoxBody, this.labelAttachment, this.textBoxAttachment, this.buttonBrowse, this.labelFields, this.listBoxFields, this.buttonOK, this.buttonCancel });
            this.Font = new Font("Tahoma", 8.25f);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEmailTemplates";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Email Templates";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
