/*
 * A dialog that asks whether to add a customer whose name was not found, with optional title,
 * first and last name fields. The constructor fills the title list from the "Titles" list values
 * and shows the given company name. Buttons set DialogResult, so the caller reads the name
 * properties and Title after OK. On OK, edited titles are saved back first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalnoTra
{
  public class QuickNewCustomerForm : Form
  {
    private IContainer components;
    private Button buttonCancel;
    private Button buttonOK;
    private TaskPanelLibrary.RoundPanel roundPanel2;
    private GroupBox groupBox2;
    private TextBox textBoxFirstName;
    private C1.Win.C1SuperTooltip.C1SuperTooltip c1SuperTooltip1;
    private PictureBox pictureBox1;
    private Label label16;
    private Label label3;
    private Label labelCustomerName;
    private Label label1;
    private Label label5;
    private C1.Win.C1SuperTooltip.C1SuperLabel c1SuperLabel3;
    private Label label6;
    private TextBox textBoxLastName;
    private Label label4;
    private ListValuesControl listValuesTitle;
    /// <summary>
    /// Kept so the OK handler can save the title list through the same data access.
    /// </summary>
    private CDataAccess DataAccess_;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(QuickNewCustomerForm));
      buttonCancel = new Button();
      buttonOK = new Button();
      roundPanel2 = new TaskPanelLibrary.RoundPanel();
      c1SuperLabel3 = new C1.Win.C1SuperTooltip.C1SuperLabel();
      label16 = new Label();
      groupBox2 = new GroupBox();
      label6 = new Label();
      textBoxLastName = new TextBox();
      label4 = new Label();
      label5 = new Label();
      label3 = new Label();
      labelCustomerName = new Label();
      label1 = new Label();
      textBoxFirstName = new TextBox();
      pictureBox1 = new PictureBox();
      c1SuperTooltip1 = new C1.Win.C1SuperTooltip.C1SuperTooltip(components);
      listValuesTitle = new ListValuesControl();
      roundPanel2.SuspendLayout();
      groupBox2.SuspendLayout();
      ((ISupportInitialize)pictureBox1).BeginInit();
      SuspendLayout();
      // 
      // buttonCancel
      // 
      buttonCancel.DialogResult = DialogResult.Cancel;
      buttonCancel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      buttonCancel.Image = (Image)resources.GetObject("buttonCancel.Image");
      buttonCancel.ImageAlign = ContentAlignment.MiddleLeft;
      buttonCancel.ImeMode = ImeMode.NoControl;
      buttonCancel.Location = new Point(355, 249);
      buttonCancel.Name = "buttonCancel";
      buttonCancel.Size = new Size(82, 28);
      buttonCancel.TabIndex = 1;
      buttonCancel.Text = "Cancel";
      buttonCancel.UseVisualStyleBackColor = true;
      // 
      // buttonOK
      // 
      buttonOK.DialogResult = DialogResult.OK;
      buttonOK.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      buttonOK.Image = (Image)resources.GetObject("buttonOK.Image");
      buttonOK.ImageAlign = ContentAlignment.MiddleLeft;
      buttonOK.ImeMode = ImeMode.NoControl;
      buttonOK.Location = new Point(443, 249);
      buttonOK.Name = "buttonOK";
      buttonOK.Size = new Size(82, 28);
      buttonOK.TabIndex = 0;
      buttonOK.Text = "OK";
      buttonOK.UseVisualStyleBackColor = true;
      buttonOK.Click += new EventHandler(buttonOK_Click);
      // 
      // roundPanel2
      // 
      roundPanel2.BackColor = Color.Transparent;
      roundPanel2.BorderColor = Color.FromArgb(141, 178, 227);
      roundPanel2.BorderWidth = 1;
      roundPanel2.Controls.Add(c1SuperLabel3);
      roundPanel2.Controls.Add(label16);
      roundPanel2.FillColor = Color.White;
      roundPanel2.Location = new Point(12, 12);
      roundPanel2.Name = "roundPanel2";
      roundPanel2.Radius = 3;
      roundPanel2.RoundBottom = true;
      roundPanel2.Shadow = false;
      roundPanel2.ShadowColor = Color.Black;
      roundPanel2.ShadowWidth = 10;
      roundPanel2.Size = new Size(512, 62);
      roundPanel2.TabIndex = 101;
      // 
      // c1SuperLabel3
      // 
      c1SuperLabel3.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      c1SuperLabel3.Location = new Point(126, 35);
      c1SuperLabel3.Name = "c1SuperLabel3";
      c1SuperLabel3.Size = new Size(261, 22);
      c1SuperLabel3.TabIndex = 95;
      c1SuperLabel3.Text = "Press <strong>OK</strong> to add a new customer, <strong>Cancel</strong> to abort.";
      // 
      // label16
      // 
      label16.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
      label16.ForeColor = Color.Black;
      label16.ImeMode = ImeMode.NoControl;
      label16.Location = new Point(3, 9);
      label16.Name = "label16";
      label16.Size = new Size(506, 23);
      label16.TabIndex = 94;
      label16.Text = "A customer with this name is not yet defined.  Do you want to add a new customer? ";
      label16.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // groupBox2
      // 
      groupBox2.Controls.Add(listValuesTitle);
      groupBox2.Controls.Add(label6);
      groupBox2.Controls.Add(textBoxLastName);
      groupBox2.Controls.Add(label4);
      groupBox2.Controls.Add(label5);
      groupBox2.Controls.Add(label3);
      groupBox2.Controls.Add(labelCustomerName);
      groupBox2.Controls.Add(label1);
      groupBox2.Controls.Add(textBoxFirstName);
      groupBox2.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
      groupBox2.Location = new Point(12, 80);
      groupBox2.Name = "groupBox2";
      groupBox2.Size = new Size(512, 163);
      groupBox2.TabIndex = 57;
      groupBox2.TabStop = false;
      groupBox2.Text = "Enter Further Optional Details";
      // 
      // label6
      // 
      label6.AutoSize = true;
      label6.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
      label6.Location = new Point(17, 136);
      label6.Name = "label6";
      label6.Size = new Size(69, 13);
      label6.TabIndex = 122;
      label6.Text = "Last Name:";
      // 
      // textBoxLastName
      // 
      textBoxLastName.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      textBoxLastName.Location = new Point(126, 133);
      textBoxLastName.MaxLength = 75;
      textBoxLastName.Name = "textBoxLastName";
      textBoxLastName.Size = new Size(201, 21);
      textBoxLastName.TabIndex = 2;
      // 
      // label4
      // 
      label4.AutoSize = true;
      label4.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
      label4.Location = new Point(17, 82);
      label4.Name = "label4";
      label4.Size = new Size(35, 13);
      label4.TabIndex = 120;
      label4.Text = "Title:";
      // 
      // label5
      // 
      label5.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      label5.ForeColor = Color.Black;
      label5.ImeMode = ImeMode.NoControl;
      label5.Location = new Point(18, 17);
      label5.Name = "label5";
      label5.Size = new Size(476, 33);
      label5.TabIndex = 117;
      label5.Text = "Enter the customer's contact name below and it will be included in the Address field on printed invoices, quotes and statements.";
      // 
      // label3
      // 
      label3.AutoSize = true;
      label3.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
      label3.Location = new Point(17, 109);
      label3.Name = "label3";
      label3.Size = new Size(70, 13);
      label3.TabIndex = 116;
      label3.Text = "First Name:";
      // 
      // labelCustomerName
      // 
      labelCustomerName.AutoSize = true;
      labelCustomerName.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      labelCustomerName.Location = new Point(123, 50);
      labelCustomerName.Name = "labelCustomerName";
      labelCustomerName.Size = new Size(139, 13);
      labelCustomerName.TabIndex = 115;
      labelCustomerName.Text = "Customer/ Company Name:";
      // 
      // label1
      // 
      label1.AutoSize = true;
      label1.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
      label1.Location = new Point(18, 50);
      label1.Name = "label1";
      label1.Size = new Size(100, 13);
      label1.TabIndex = 114;
      label1.Text = "Customer Name:";
      // 
      // textBoxFirstName
      // 
      textBoxFirstName.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      textBoxFirstName.Location = new Point(126, 106);
      textBoxFirstName.MaxLength = 50;
      textBoxFirstName.Name = "textBoxFirstName";
      textBoxFirstName.Size = new Size(201, 21);
      textBoxFirstName.TabIndex = 1;
      // 
      // pictureBox1
      // 
      pictureBox1.Image = DalnoTra.Properties.Resources.info_16;
      pictureBox1.Location = new Point(16, 249);
      pictureBox1.Name = "pictureBox1";
      pictureBox1.Size = new Size(21, 22);
      pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
      pictureBox1.TabIndex = 113;
      pictureBox1.TabStop = false;
      c1SuperTooltip1.SetToolTip(pictureBox1, resources.GetString("pictureBox1.ToolTip"));
      // 
      // c1SuperTooltip1
      // 
      c1SuperTooltip1.AutoPopDelay = 10000;
      c1SuperTooltip1.Font = new Font("Tahoma", 8f);
      c1SuperTooltip1.Images.Add(new C1.Win.C1SuperTooltip.ImageEntry("info_16.png", (Image)resources.GetObject("c1SuperTooltip1.Images")));
      c1SuperTooltip1.IsBalloon = true;
      // 
      // listValuesTitle
      // 
      listValuesTitle.Location = new Point(126, 78);
      listValuesTitle.Margin = new Padding(0);
      listValuesTitle.Name = "listValuesTitle";
      listValuesTitle.Size = new Size(101, 21);
      listValuesTitle.TabIndex = 0;
      // 
      // QuickNewCustomerForm
      // 
      AcceptButton = buttonOK;
      AutoScaleDimensions = new SizeF(6f, 13f);
      AutoScaleMode = AutoScaleMode.Font;
      BackColor = SystemColors.ControlLight;
      CancelButton = buttonCancel;
      ClientSize = new Size(535, 285);
      Controls.Add(groupBox2);
      Controls.Add(roundPanel2);
      Controls.Add(buttonCancel);
      Controls.Add(pictureBox1);
      Controls.Add(buttonOK);
      Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "QuickNewCustomerForm";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterScreen;
      Text = "Define New Customer?";
      roundPanel2.ResumeLayout(false);
      groupBox2.ResumeLayout(false);
      groupBox2.PerformLayout();
      ((ISupportInitialize)pictureBox1).EndInit();
      ResumeLayout(false);
    }

    public string FirstName
    {
      // Trimmed, so a blank or all-space box gives an empty string.
      get { return textBoxFirstName.Text.Trim(); }
    }

    public string LastName
    {
      get { return textBoxLastName.Text.Trim(); }
    }

    public string Title
    {
      get { return listValuesTitle.Value; }
    }

    public QuickNewCustomerForm(CDataAccess DataAccess, string CompanyName)
    {
      InitializeComponent();

      DataAccess_ = DataAccess;
      listValuesTitle.SetItems((new CListValues(DataAccess, "ListValues", "Titles")).Values, "");
      labelCustomerName.Text = CompanyName;
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
      // A null result skips the save, leaving the stored titles unchanged.
      List<string> NewValues = listValuesTitle.ValuesHaveBeenUpdated();
      if (NewValues != null)
      {
        (new CListValues(DataAccess_, "ListValues", "Titles")).SetValues(NewValues);
      }
    }
  }
}
