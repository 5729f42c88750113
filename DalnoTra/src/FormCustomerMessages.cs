/*
 * A modal ribbon dialog for editing the standard customer messages held by a CDataAccess.
 * EditMessages stores the data access and shows the dialog. The Shown handler then loads the list
 * into the embedded manager control. Closing runs FormClosing, which saves through that control,
 * and after the dialog returns, messages with empty text are deleted through the data access and
 * dropped from the list. The Add and Delete buttons forward to the control, and the control's
 * status event decides whether Delete is enabled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1Ribbon;

namespace DalnoTra
{
	public partial class FormCustomerMessages : C1RibbonForm
	{
		/// <summary>
		/// Assigned only by EditMessages, before ShowDialog, so it is null if the form is shown
		/// another way.
		/// </summary>
		private CDataAccess dataAccess;
		private static void PrepareForm(Form Form) { }
		private IContainer components;
		private C1Ribbon ribbon;
		private RibbonApplicationMenu ribbonApplicationMenu;
		private RibbonConfigToolBar ribbonConfigToolBar;
		private RibbonQat ribbonQat;
		private RibbonTab ribbonTab;
		private RibbonButton ribbonButtonSave;
		private RibbonGroup ribbonGroupMessages;
		private RibbonToggleGroup ribbonToggleGroup;
		private RibbonToolBar ribbonToolBar;
		private RibbonToggleGroup ribbonToggleGroupListingOptions;
		private RibbonMenu ribbonMenuGrouping;
		private RibbonToggleGroup ribbonToggleGroupGrouping;
		private RibbonToggleButton ribbonToggleButtonMonth;
		private RibbonToggleButton ribbonToggleButtonCustomer;
		private RibbonButton ribbonButtonAdd;
		private RibbonButton ribbonButtonDelete;
		private CustomerMessageManagerControl customerMessageManagerControl;
		private RibbonGroup ribbonGroupHelp;
		private RibbonButton ribbonButtonHelp;

		public FormCustomerMessages()
		{
			PrepareForm(this);
			this.InitializeComponent();
			// Hides the quick access toolbar at runtime, in addition to the designer disabling it.
			this.ribbon.Qat.Visible = false;
			this.customerMessageManagerControl.MessageListStatus += new CustomerMessageManagerControl.MessageListStatusHandler(this.customerMessageManagerControl_MessageListStatus);
		}

		/// <summary>
		/// Wired in the constructor, so Delete tracks every status report the control raises while
		/// the dialog is open.
		/// </summary>
		private void customerMessageManagerControl_MessageListStatus(bool isValid, int count)
		{
			// Delete is usable only when the list is valid and has at least one message.
			this.ribbonButtonDelete.Enabled = isValid && count != 0;
		}

		/// <summary>
		/// The result is OK when closed through Save; the changes are saved on close regardless of
		/// the result.
		/// </summary>
		public DialogResult EditMessages(CDataAccess DataAccess)
		{
			this.dataAccess = DataAccess;
			this.Shown += new EventHandler(this.EditMessages_Shown);
			DialogResult result = this.ShowDialog();
			// Runs after ShowDialog returns, so FormClosing has already saved; empty messages are
			// removed whatever the dialog result, from the company file as well as from the list.
			for (int i = 0; i < this.dataAccess.CustomerMessageList.NumberOfMessages; i++)
				if (this.dataAccess.CustomerMessageList.MessageAtIndex(i).Message == "")
					this.dataAccess.Delete(this.dataAccess.CustomerMessageList.MessageAtIndex(i));
			this.dataAccess.CustomerMessageList.RemoveEmptyMessages();
			// Detaching keeps repeated EditMessages calls on this instance from stacking Shown
			// handlers and loading the list more than once.
			this.Shown -= new EventHandler(this.EditMessages_Shown);
			return result;
		}

		private void EditMessages_Shown(object sender, EventArgs e)
		{
			// Loaded on Shown, after EditMessages has set dataAccess.
			this.customerMessageManagerControl.LoadData(this.dataAccess);
		}

		private bool SaveMessages()
		{
			this.customerMessageManagerControl.SaveData(true);
			// Always true, so the Save button always ends with OK.
			return true;
		}

		private void ribbonButtonSave_Click(object sender, EventArgs e)
		{
			if (!this.SaveMessages())
				return;
			// Setting DialogResult closes the modal dialog, which raises FormClosing.
			this.DialogResult = DialogResult.OK;
		}

		private void FormCustomerMessages_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Every close path saves here, including the Save button, so SaveData runs twice on
			// that path.
			this.SaveMessages();
		}

		private void ribbonButtonAdd_Click(object sender, EventArgs e)
		{
			this.customerMessageManagerControl.AddMessage();
		}

		private void ribbonButtonDelete_Click(object sender, EventArgs e)
		{
			this.customerMessageManagerControl.DeleteMessage();
		}

		private void ribbonButtonHelp_Click(object sender, EventArgs e)
		{
			CHelpInvoker.InvokeHelp(CHelpInvoker.T_HELP_SOURCE.MANAGING_CUSTOMER_MESSAGES);
		}

		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so the null-conditional call is
			// skipped.
			if (disposing)
				this.components?.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds a Messages group (Save, Add, Delete and a hidden Grouping menu) and a General
		/// group with Help, with the manager control filling the space below the ribbon.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FormCustomerMessages));
			this.ribbon = new C1Ribbon();
			this.ribbonApplicationMenu = new RibbonApplicationMenu();
			this.ribbonConfigToolBar = new RibbonConfigToolBar();
			this.ribbonQat = new RibbonQat();
			this.ribbonTab = new RibbonTab();
			this.ribbonGroupMessages = new RibbonGroup();
			this.ribbonToggleGroup = new RibbonToggleGroup();
			this.ribbonToolBar = new RibbonToolBar();
			this.ribbonToggleGroupListingOptions = new RibbonToggleGroup();
			this.ribbonMenuGrouping = new RibbonMenu();
			this.ribbonToggleGroupGrouping = new RibbonToggleGroup();
			this.ribbonToggleButtonMonth = new RibbonToggleButton();
			this.ribbonToggleButtonCustomer = new RibbonToggleButton();
			this.ribbonButtonSave = new RibbonButton();
			this.ribbonButtonAdd = new RibbonButton();
			this.ribbonButtonDelete = new RibbonButton();
			this.customerMessageManagerControl = new CustomerMessageManagerControl();
			this.ribbonGroupHelp = new RibbonGroup();
			this.ribbonButtonHelp = new RibbonButton();
			((ISupportInitialize)this.ribbon).BeginInit();
			this.SuspendLayout();
			this.ribbon.ApplicationMenuHolder = this.ribbonApplicationMenu;
			this.ribbon.ConfigToolBarHolder = this.ribbonConfigToolBar;
			this.ribbon.Name = "ribbonEdit";
			this.ribbon.QatHolder = this.ribbonQat;
			this.ribbon.Tabs.Add(this.ribbonTab);
			this.ribbonApplicationMenu.Enabled = false;
			this.ribbonApplicationMenu.ID = "ribbonApplicationMenu1";
			this.ribbonConfigToolBar.ID = "ribbonConfigToolBar1";
			this.ribbonQat.Enabled = false;
			this.ribbonQat.ID = "ribbonQat1";
			this.ribbonTab.Groups.Add(this.ribbonGroupMessages);
			this.ribbonTab.Groups.Add(this.ribbonGroupHelp);
			this.ribbonTab.ID = "ribbonTabEditInvoice";
			this.ribbonTab.Image = Properties.Resources.invoice_16_hot;
			this.ribbonTab.Text = "Manage Customer Messages";
			this.ribbonTab.ToolTip = "Add, edit and delete standard customer messages";
			this.ribbonGroupMessages.ID = "ribbonGroupCustomerMessages";
			this.ribbonGroupMessages.Items.Add(this.ribbonToggleGroup);
			this.ribbonGroupMessages.Items.Add(this.ribbonToolBar);
			this.ribbonGroupMessages.Items.Add(this.ribbonToggleGroupListingOptions);
			this.ribbonGroupMessages.Items.Add(this.ribbonMenuGrouping);
			this.ribbonGroupMessages.Items.Add(this.ribbonButtonSave);
			this.ribbonGroupMessages.Items.Add(this.ribbonButtonAdd);
			this.ribbonGroupMessages.Items.Add(this.ribbonButtonDelete);
			this.ribbonGroupMessages.Text = "Messages";
			this.ribbonToggleGroup.ID = "ribbonToggleGroup221";
			this.ribbonToolBar.ID = "ribbonToolBar121";
			this.ribbonToggleGroupListingOptions.ID = "ribbonToggleGroupExistingInvoicesListingOptions21";
			this.ribbonMenuGrouping.ID = "ribbonMenuInvoiceGroup21";
			this.ribbonMenuGrouping.Items.Add(this.ribbonToggleGroupGrouping);
			this.ribbonMenuGrouping.SmallImage = (Image)componentResourceManager.GetObject("ribbonMenuInvoiceGroup21.SmallImage");
			this.ribbonMenuGrouping.Text = "Grouping";
			this.ribbonMenuGrouping.Visible = false;
			this.ribbonToggleGroupGrouping.ID = "ribbonToggleGroupInvoiceGroup21";
			this.ribbonToggleGroupGrouping.Items.Add(this.ribbonToggleButtonMonth);
			this.ribbonToggleGroupGrouping.Items.Add(this.ribbonToggleButtonCustomer);
			this.ribbonToggleButtonMonth.ID = "ribbonToggleButtonInvoiceMonth21";
			this.ribbonToggleButtonMonth.Text = "Group by Month";
			this.ribbonToggleButtonCustomer.ID = "ribbonToggleButtonInvoiceCustomer21";
			this.ribbonToggleButtonCustomer.Text = "Group by Customer";
			this.ribbonButtonSave.ID = "ribbonButtonSave";
			this.ribbonButtonSave.LargeImage = (Image)componentResourceManager.GetObject("ribbonButtonSave.LargeImage");
			this.ribbonButtonSave.SmallImage = (Image)componentResourceManager.GetObject("ribbonButtonSave.SmallImage");
			this.ribbonButtonSave.Text = "Close && Save";
			this.ribbonButtonSave.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonSave.ToolTip = "Close and save changes";
			this.ribbonButtonSave.Click += new EventHandler(this.ribbonButtonSave_Click);
			this.ribbonButtonAdd.ID = "ribbonButtonAddItem";
			this.ribbonButtonAdd.LargeImage = Properties.Resources.attach_add_24_hot;
			this.ribbonButtonAdd.SmallImage = Properties.Resources.attach_add_24_hot;
			this.ribbonButtonAdd.Text = "Add";
			this.ribbonButtonAdd.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonAdd.ToolTip = "Add a new Customer Message";
			this.ribbonButtonAdd.Click += new EventHandler(this.ribbonButtonAdd_Click);
			this.ribbonButtonDelete.ID = "ribbonButtonDeleteItem";
			this.ribbonButtonDelete.LargeImage = Properties.Resources.attach_remove_24_hot;
			this.ribbonButtonDelete.SmallImage = Properties.Resources.attach_remove_24_hot;
			this.ribbonButtonDelete.Text = "Delete";
			this.ribbonButtonDelete.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonDelete.ToolTip = "Delete Current Customer Message";
			this.ribbonButtonDelete.Click += new EventHandler(this.ribbonButtonDelete_Click);
			this.customerMessageManagerControl.BackColor = Color.FromArgb(136, 170, 215);
			this.customerMessageManagerControl.Dock = DockStyle.Fill;
			this.customerMessageManagerControl.Location = new Point(0, 143);
			this.customerMessageManagerControl.Name = "customerMessageManagerControl";
			this.customerMessageManagerControl.Size = new Size(743, 350);
			this.customerMessageManagerControl.TabIndex = 112;
			this.ribbonGroupHelp.ID = "ribbonGroupHelp";
			this.ribbonGroupHelp.Items.Add(this.ribbonButtonHelp);
			this.ribbonGroupHelp.Text = "General";
			this.ribbonButtonHelp.ID = "ribbonButtonHelpHelp";
			this.ribbonButtonHelp.LargeImage = (Image)componentResourceManager.GetObject("ribbonButtonHelpHelp.LargeImage");
			this.ribbonButtonHelp.SmallImage = (Image)componentResourceManager.GetObject("ribbonButtonHelpHelp.SmallImage");
			this.ribbonButtonHelp.Text = "Help";
			this.ribbonButtonHelp.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
			this.ribbonButtonHelp.ToolTip = "Display help for Invoices & Payments";
			this.ribbonButtonHelp.Click += new EventHandler(this.ribbonButtonHelp_Click);
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.ClientSize = new Size(743, 493);
			this.ControlBox = false;
			this.Controls.Add(this.customerMessageManagerControl);
			this.Controls.Add(this.ribbon);
			this.DoubleBuffered = true;
			this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			this.MinimizeBox = false;
			this.Name = "FormCustomerMessages";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Standard Customer Messages";
			this.FormClosing += new FormClosingEventHandler(this.FormCustomerMessages_FormClosing);
			((ISupportInitialize)this.ribbon).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
