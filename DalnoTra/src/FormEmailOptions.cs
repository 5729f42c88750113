/*
 * Shows a dialog for choosing how emails are sent: the default email program, Outlook or SMTP. It
 * also edits the SMTP server, port, sender address and login held in the company data. The
 * constructor builds the controls and copies the company data into them, and the OK handler copies
 * the values back and passes the object to dataAccess.Save. Both reach the data through the
 * dataAccess field and leave it untouched when that field or its CompanyData is null. The SMTP
 * fields are enabled only while the SMTP radio button is checked.
 */
namespace DalnoTra
{
    using C1.Win.C1SuperTooltip;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FormEmailOptions : Form
    {
        /// <summary>
        /// Set once by the constructor and read again in buttonOK_Click; it stays null if the
        /// constructor returns early.
        /// </summary>
        private CDataAccess dataAccess;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its DialogResult is OK, so the form closes with OK after the Click handler runs. Because
        /// the title bar has no control box, this button is the visible way to leave the dialog.
        /// </summary>
        private Button buttonOK;
        private Label labelErrorMessage;
        private RadioButton radioButtonSimpleMapi;
        private RadioButton radioButtonSMTP;
        private Label label1;
        private C1SuperTooltip c1SuperTooltip1;
        private PictureBox pictureBox4;
        private PictureBox pictureBox1;
        private TextBox textBoxSMTPServer;
        private Label label4;
        private TextBox textBoxFromEmailAddress;
        private Label label3;
        private Label label2;
        private PictureBox pictureBox2;
        private CNumericTextBoxWithDecimalPlaces textBoxSMTPPort;
        private PictureBox pictureBox3;
        private FlatTabControl flatTabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private PictureBox pictureBox5;
        private Label label5;
        private TextBox textBoxUserName;
        private Label label6;
        private TextBox textBoxPassword;
        private PictureBox pictureBox6;
        /// <summary>
        /// Only the SMTP button has a CheckedChanged handler. Choosing this option disables the
        /// fields through that SMTP handler, because checking one button here unchecks the SMTP
        /// button.
        /// </summary>
        private RadioButton radioButtonUseOutlook;
        private Label label7;

        private static void gjb(Form Form) { }

        public FormEmailOptions(CDataAccess DataAccess)
        {
            // When this check fails, the constructor stops before InitializeComponent, so no
            // controls are built and dataAccess stays null.
            if (!t.bl.ysr(800))
            {
                return;
            }
            u.bt.yvq();
            gjb(this);
            this.InitializeComponent();
            this.dataAccess = DataAccess;
            // Without data access or company data the form keeps its designer defaults, such as
            // port 25, and OK saves nothing.
            if (this.dataAccess == null || this.dataAccess.CompanyData == null)
            {
                return;
            }
            CCompanyData companyData = (CCompanyData) this.dataAccess.CompanyData;
            // Without the template editor, SMTP is cleared before the radio buttons are chosen, so
            // it is never preselected and OK later saves it as off.
            if (!CDataAccess.TemplateEditor)
            {
                companyData.UseSMTP = false;
            }
            // SMTP wins over Outlook, which wins over the default program, so exactly one radio
            // button is checked.
            if (companyData.UseSMTP)
            {
                this.radioButtonSMTP.Checked = true;
            }
            else if (companyData.UseOutlook)
            {
                this.radioButtonUseOutlook.Checked = true;
            }
            else
            {
                this.radioButtonSimpleMapi.Checked = true;
            }
            this.textBoxFromEmailAddress.Text = companyData.SMTPFromEmailAddress;
            // The stored int is widened to decimal for the numeric box; OK later narrows it back
            // with a cast.
            this.textBoxSMTPPort.ValueAsNumber = (decimal) companyData.SMTPPort;
            this.textBoxSMTPServer.Text = companyData.SMTPServer;
            this.textBoxUserName.Text = companyData.SMTPUserName;
            this.textBoxPassword.Text = companyData.SMTPPassword;
            // An unchecked SMTP button raises no CheckedChanged here, so the fields' enabled state
            // must be set directly.
            this.textBoxSMTPServer.Enabled = this.radioButtonSMTP.Checked;
            this.textBoxSMTPPort.Enabled = this.radioButtonSMTP.Checked;
            this.textBoxFromEmailAddress.Enabled = this.radioButtonSMTP.Checked;
            this.textBoxPassword.Enabled = this.radioButtonSMTP.Checked;
            this.textBoxUserName.Enabled = this.radioButtonSMTP.Checked;
            if (!CDataAccess.TemplateEditor)
            {
                // Because the button is also disabled, the user cannot reselect SMTP, so only the
                // other two options can be chosen.
                this.radioButtonSMTP.Enabled = false;
            }
        }

        /// <summary>
        /// This fires on both checking and unchecking, so moving to another option also disables
        /// the fields.
        /// </summary>
        private void radioButtonSMTP_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxSMTPServer.Enabled = this.radioButtonSMTP.Checked;
            this.textBoxSMTPPort.Enabled = this.radioButtonSMTP.Checked;
            this.textBoxFromEmailAddress.Enabled = this.radioButtonSMTP.Checked;
            this.textBoxPassword.Enabled = this.radioButtonSMTP.Checked;
            this.textBoxUserName.Enabled = this.radioButtonSMTP.Checked;
        }

        /// <summary>
        /// This button is both AcceptButton and CancelButton, so Enter and Escape also run this
        /// save.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // When this call yields true, the handler returns at once and nothing is written to
            // the company data.
            if (t.bl.ysr(804))
            {
                return;
            }
            if (this.dataAccess == null || this.dataAccess.CompanyData == null)
            {
                return;
            }
            CCompanyData companyData = (CCompanyData) this.dataAccess.CompanyData;
            // The default program has no flag of its own; it is stored as both flags false.
            companyData.UseSMTP = this.radioButtonSMTP.Checked;
            companyData.UseOutlook = this.radioButtonUseOutlook.Checked;
            // SMTP details are saved even when SMTP is not chosen, so they survive switching
            // options.
            companyData.SMTPFromEmailAddress = this.textBoxFromEmailAddress.Text.Trim();
            // The port box has 0 decimal places and a range of 1 to 9999, so the cast loses
            // nothing.
            companyData.SMTPPort = (int) this.textBoxSMTPPort.ValueAsNumber;
            companyData.SMTPServer = this.textBoxSMTPServer.Text.Trim();
            companyData.SMTPPassword = this.textBoxPassword.Text.Trim();
            companyData.SMTPUserName = this.textBoxUserName.Text.Trim();
            // Runs only after both checks pass, and it writes every field in one call, including
            // the unchanged SMTP details.
            this.dataAccess.Save(companyData);
        }

        /// <summary>
        /// The tooltip component was created with the components container, so disposing that
        /// container also disposes the tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls. The three radio buttons all sit directly on the form,
        /// which makes them one mutually exclusive group. The SMTP fields are split over two tab
        /// pages: server, port and sender on the first, username and password on the second. The
        /// port box starts at 25 and accepts only whole numbers from 1 to 9999.
        /// </summary>
        private void InitializeComponent()
        {
            if (!t.bl.ysr(808))
            {
                return;
            }
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEmailOptions));
            this.buttonOK = new Button();
            this.labelErrorMessage = new Label();
            this.radioButtonSimpleMapi = new RadioButton();
            this.radioButtonSMTP = new RadioButton();
            this.label1 = new Label();
            this.c1SuperTooltip1 = new C1SuperTooltip(this.components);
            this.pictureBox4 = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.pictureBox5 = new PictureBox();
            this.pictureBox6 = new PictureBox();
            this.flatTabControl1 = new FlatTabControl();
            this.tabPage1 = new TabPage();
            this.label2 = new Label();
            this.textBoxSMTPPort = new CNumericTextBoxWithDecimalPlaces();
            this.textBoxSMTPServer = new TextBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.textBoxFromEmailAddress = new TextBox();
            this.tabPage2 = new TabPage();
            this.label5 = new Label();
            this.textBoxUserName = new TextBox();
            this.label6 = new Label();
            this.textBoxPassword = new TextBox();
            this.radioButtonUseOutlook = new RadioButton();
            this.label7 = new Label();
            ((System.ComponentModel.ISupportInitialize) this.pictureBox4).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.pictureBox2).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.pictureBox3).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.pictureBox5).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.pictureBox6).BeginInit();
            this.flatTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.buttonOK.Image = (Image) resources.GetObject("buttonOK.Image");
            this.buttonOK.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonOK.ImeMode = ImeMode.NoControl;
            this.buttonOK.Location = new Point(151, 389);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(80, 28);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "Close";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // labelErrorMessage
            // 
            this.labelErrorMessage.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelErrorMessage.Location = new Point(35, 36);
            this.labelErrorMessage.Margin = new Padding(3);
            this.labelErrorMessage.Name = "labelErrorMessage";
            this.labelErrorMessage.Size = new Size(312, 33);
            this.labelErrorMessage.TabIndex = 60;
            this.labelErrorMessage.Text = "Send emails using your default MAPI-aware email client, e.g. Outlook Express or Windows Mail.";
            // 
            // radioButtonSimpleMapi
            // 
            this.radioButtonSimpleMapi.AutoSize = true;
            this.radioButtonSimpleMapi.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.radioButtonSimpleMapi.Location = new Point(15, 13);
            this.radioButtonSimpleMapi.Name = "radioButtonSimpleMapi";
            this.radioButtonSimpleMapi.Size = new Size(237, 17);
            this.radioButtonSimpleMapi.TabIndex = 61;
            this.radioButtonSimpleMapi.TabStop = true;
            this.radioButtonSimpleMapi.Text = "Send using the Default Email Program";
            this.radioButtonSimpleMapi.UseVisualStyleBackColor = true;
            // 
            // radioButtonSMTP
            // 
            this.radioButtonSMTP.AutoSize = true;
            this.radioButtonSMTP.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.radioButtonSMTP.Location = new Point(15, 126);
            this.radioButtonSMTP.Name = "radioButtonSMTP";
            this.radioButtonSMTP.Size = new Size(120, 17);
            this.radioButtonSMTP.TabIndex = 62;
            this.radioButtonSMTP.TabStop = true;
            this.radioButtonSMTP.Text = "Send using SMTP";
            this.radioButtonSMTP.UseVisualStyleBackColor = true;
            this.radioButtonSMTP.CheckedChanged += new EventHandler(this.radioButtonSMTP_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(35, 149);
            this.label1.Margin = new Padding(3);
            this.label1.Name = "label1";
            this.label1.Size = new Size(312, 63);
            this.label1.TabIndex = 63;
            this.label1.Text = "Send emails directly from PelviMex Invoicing, bypassing your email program.\r\n\r\nIf this option is selected bulk emailing of items is supported.";
            // 
            // c1SuperTooltip1
            // 
            this.c1SuperTooltip1.AutoPopDelay = 10000;
            this.c1SuperTooltip1.Font = new Font("Tahoma", 8f);
            this.c1SuperTooltip1.Images.Add(new ImageEntry("info_16.png", (Image) resources.GetObject("c1SuperTooltip1.Images")));
            this.c1SuperTooltip1.IsBalloon = true;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = DalnoTra.Properties.Resources.info_16;
            this.pictureBox4.Location = new Point(344, 8);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(21, 22);
            this.pictureBox4.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox4.TabIndex = 114;
            this.pictureBox4.TabStop = false;
            this.c1SuperTooltip1.SetToolTip(this.pictureBox4, resources.GetString("pictureBox4.ToolTip"));
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = DalnoTra.Properties.Resources.info_16;
            this.pictureBox1.Location = new Point(344, 126);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(21, 22);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 115;
            this.pictureBox1.TabStop = false;
            this.c1SuperTooltip1.SetToolTip(this.pictureBox1, resources.GetString("pictureBox1.ToolTip"));
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = DalnoTra.Properties.Resources.info_16;
            this.pictureBox2.Location = new Point(344, 218);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(21, 22);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 122;
            this.pictureBox2.TabStop = false;
            this.c1SuperTooltip1.SetToolTip(this.pictureBox2, resources.GetString("pictureBox2.ToolTip"));
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = DalnoTra.Properties.Resources.info_16;
            this.pictureBox3.Location = new Point(272, 18);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(21, 22);
            this.pictureBox3.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox3.TabIndex = 124;
            this.pictureBox3.TabStop = false;
            this.c1SuperTooltip1.SetToolTip(this.pictureBox3, resources.GetString("pictureBox3.ToolTip"));
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = DalnoTra.Properties.Resources.info_16;
            this.pictureBox5.Location = new Point(277, 19);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new Size(21, 22);
            this.pictureBox5.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox5.TabIndex = 129;
            this.pictureBox5.TabStop = false;
            this.c1SuperTooltip1.SetToolTip(this.pictureBox5, resources.GetString("pictureBox5.ToolTip"));
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = DalnoTra.Properties.Resources.info_16;
            this.pictureBox6.Location = new Point(344, 70);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new Size(21, 22);
            this.pictureBox6.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox6.TabIndex = 126;
            this.pictureBox6.TabStop = false;
            this.c1SuperTooltip1.SetToolTip(this.pictureBox6, resources.GetString("pictureBox6.ToolTip"));
            // 
            // flatTabControl1
            // 
            this.flatTabControl1.Controls.Add(this.tabPage1);
            this.flatTabControl1.Controls.Add(this.tabPage2);
            this.flatTabControl1.Location = new Point(15, 218);
            this.flatTabControl1.myBackColor = SystemColors.Control;
            this.flatTabControl1.Name = "flatTabControl1";
            this.flatTabControl1.SelectedIndex = 0;
            this.flatTabControl1.Size = new Size(317, 165);
            this.flatTabControl1.TabIndex = 123;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.pictureBox3);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.textBoxSMTPPort);
            this.tabPage1.Controls.Add(this.textBoxSMTPServer);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.textBoxFromEmailAddress);
            this.tabPage1.Location = new Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(309, 136);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "SMTP Details";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(6, 3);
            this.label2.Name = "label2";
            this.label2.Size = new Size(131, 13);
            this.label2.TabIndex = 117;
            this.label2.Text = "SMTP Server Address:";
            // 
            // textBoxSMTPPort
            // 
            this.textBoxSMTPPort.AllowPercentages = false;
            this.textBoxSMTPPort.DecimalPlaces = 0;
            this.textBoxSMTPPort.DefaultValue = new decimal(new int[] { 25, 0, 0, 0 });
            this.textBoxSMTPPort.DesiredMinDPs = 0;
            this.textBoxSMTPPort.InnerBorderStyle = BorderStyle.Fixed3D;
            this.textBoxSMTPPort.Location = new Point(9, 59);
            this.textBoxSMTPPort.Margin = new Padding(0);
            this.textBoxSMTPPort.MaxValue = 9999d;
            this.textBoxSMTPPort.MinValue = 1d;
            this.textBoxSMTPPort.Name = "textBoxSMTPPort";
            this.textBoxSMTPPort.ReadOnly = false;
            this.textBoxSMTPPort.Signed = false;
            this.textBoxSMTPPort.Size = new Size(118, 21);
            this.textBoxSMTPPort.TabIndex = 1;
            this.textBoxSMTPPort.TextAlign = HorizontalAlignment.Left;
            this.textBoxSMTPPort.TheBorderStyle = BorderStyle.Fixed3D;
            this.textBoxSMTPPort.Value = "25";
            this.textBoxSMTPPort.ValueAsNumber = new decimal(new int[] { 25, 0, 0, 0 });
            // 
            // textBoxSMTPServer
            // 
            this.textBoxSMTPServer.Location = new Point(9, 19);
            this.textBoxSMTPServer.MaxLength = 100;
            this.textBoxSMTPServer.Name = "textBoxSMTPServer";
            this.textBoxSMTPServer.Size = new Size(257, 21);
            this.textBoxSMTPServer.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label4.Location = new Point(6, 83);
            this.label4.Name = "label4";
            this.label4.Size = new Size(121, 13);
            this.label4.TabIndex = 121;
            this.label4.Text = "From Email Address:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label3.Location = new Point(6, 43);
            this.label3.Name = "label3";
            this.label3.Size = new Size(68, 13);
            this.label3.TabIndex = 119;
            this.label3.Text = "SMTP Port:";
            // 
            // textBoxFromEmailAddress
            // 
            this.textBoxFromEmailAddress.Location = new Point(9, 99);
            this.textBoxFromEmailAddress.MaxLength = 200;
            this.textBoxFromEmailAddress.Name = "textBoxFromEmailAddress";
            this.textBoxFromEmailAddress.Size = new Size(257, 21);
            this.textBoxFromEmailAddress.TabIndex = 2;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.pictureBox5);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.textBoxUserName);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.textBoxPassword);
            this.tabPage2.Location = new Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(309, 136);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "SMTP Authorisation";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label5.Location = new Point(6, 4);
            this.label5.Name = "label5";
            this.label5.Size = new Size(143, 13);
            this.label5.TabIndex = 126;
            this.label5.Text = "SMTP Server Username:";
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.Location = new Point(9, 20);
            this.textBoxUserName.MaxLength = 50;
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.Size = new Size(257, 21);
            this.textBoxUserName.TabIndex = 125;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label6.Location = new Point(6, 44);
            this.label6.Name = "label6";
            this.label6.Size = new Size(139, 13);
            this.label6.TabIndex = 128;
            this.label6.Text = "SMTP Server Password:";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new Point(9, 60);
            this.textBoxPassword.MaxLength = 50;
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new Size(257, 21);
            this.textBoxPassword.TabIndex = 127;
            // 
            // radioButtonUseOutlook
            // 
            this.radioButtonUseOutlook.AutoSize = true;
            this.radioButtonUseOutlook.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.radioButtonUseOutlook.Location = new Point(15, 75);
            this.radioButtonUseOutlook.Name = "radioButtonUseOutlook";
            this.radioButtonUseOutlook.Size = new Size(189, 17);
            this.radioButtonUseOutlook.TabIndex = 125;
            this.radioButtonUseOutlook.TabStop = true;
            this.radioButtonUseOutlook.Text = "Send using Microsoft Outlook";
            this.radioButtonUseOutlook.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label7.Location = new Point(35, 98);
            this.label7.Margin = new Padding(3);
            this.label7.Name = "label7";
            this.label7.Size = new Size(312, 20);
            this.label7.TabIndex = 124;
            this.label7.Text = "Send emails using Microsoft Outlook.";
            // 
            // FormEmailOptions
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlLight;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new Size(377, 427);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox6);
            this.Controls.Add(this.radioButtonUseOutlook);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.flatTabControl1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.radioButtonSMTP);
            this.Controls.Add(this.radioButtonSimpleMapi);
            this.Controls.Add(this.labelErrorMessage);
            this.Controls.Add(this.buttonOK);
            this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEmailOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Email Options";
            ((System.ComponentModel.ISupportInitialize) this.pictureBox4).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.pictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.pictureBox2).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.pictureBox3).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.pictureBox5).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.pictureBox6).EndInit();
            this.flatTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
