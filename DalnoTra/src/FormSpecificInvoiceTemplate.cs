/*
 * A modal dialog that switches entity-specific invoice and delivery note templates on or off. The
 * constructor loads each stored template name into its selector and uses whether the name is empty
 * to set the matching check box and the selector's enabled state. Only after that does it attach
 * the CheckedChanged handlers, which from then on keep each selector enabled exactly while its box
 * is checked. The caller reads the result through the two filename properties once the dialog
 * closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TalsaRia;
using C1.Win.C1SuperTooltip;

namespace DalnoTra
{
    // Form to enable setting of specific entity templates for Invoices/Delivery Notes
    public partial class FormSpecificInvoiceTemplate : System.Windows.Forms.Form
    {
        // Values of input parameters.
        CDataAccess dataAccess = null;
        /// <summary>
        /// Used only in the constructor to set up the selectors; the values the caller reads back
        /// come from the properties below, not from these fields.
        /// </summary>
        string invoiceTemplateName = null;
        string deliveryNoteTemplateName = null;
        string entityName = null;

        // Template Filenames are read only. Access via the below properties
        public string InvoiceTemplateFileName
        { get { return checkBoxInvoice.Checked ? (string)singleTemplateSelectorInvoice.TemplateSelection : ""; } }
        /// <summary>
        /// The selector may still hold a template while its box is unchecked, so the box decides
        /// the result: for a stored name with the box later unchecked, this returns "" and not that
        /// name.
        /// </summary>
        public string DeliveryNoteTemplateFileName
        { get { return checkBoxDeliveryNote.Checked ? (string)singleTemplateSelectorDeliveryNote.TemplateSelection : ""; } }

        
        // Constructor.
        public FormSpecificInvoiceTemplate(CValueServer InvoiceValueServer, CValueServer DeliveryNoteValueServer,
            CDataAccess DataAccess, string InvoiceTemplateName, string DeliveryNoteTemplateName, string EntityName)
        {
            // These are overwritten below from the arguments; the names stay "" only if
            // construction fails before then.
            invoiceTemplateName = "";
            deliveryNoteTemplateName = "";

            // Initialize the form.
            InitializeFormStyle(this);
            // InitializeComponent must run before any control is touched, since it creates every
            // control used below.
            InitializeComponent();

            // Initialize the class' attributes.
            dataAccess = DataAccess;
            // Used only to fill the entity label.
            entityName = EntityName;
            invoiceTemplateName = InvoiceTemplateName;
            deliveryNoteTemplateName = DeliveryNoteTemplateName;

            // Populate that form's entity display
            labelEntityName.Text = entityName;

            // The selector is loaded before the check box decides its state, so a disabled
            // selector still shows the stored template and re-checking the box restores it.
            singleTemplateSelectorInvoice.SetTemplateSelection(InvoiceValueServer, dataAccess, invoiceTemplateName, CTemplateEditInfo.T_ITEM_TYPE.TEMPLATE_INVOICE);
            // An empty name means no specific template for this entity: the box starts unchecked
            // and the selector disabled.
            if (invoiceTemplateName == "")
            {
                checkBoxInvoice.Checked = false;
                singleTemplateSelectorInvoice.Enabled = false;
            }
            else
            {
                checkBoxInvoice.Checked = true;
                singleTemplateSelectorInvoice.Enabled = true;
            }
            // The handler is attached only after the initial Checked value is set, so that
            // assignment does not raise CheckedChanged; the Enabled state is set explicitly just
            // above instead.
            checkBoxInvoice.CheckedChanged += new EventHandler(checkBoxInvoice_CheckedChanged);

            // Loaded the same way as the invoice selector, but with the delivery note item type,
            // so each selector offers only its own kind of template.
            singleTemplateSelectorDeliveryNote.SetTemplateSelection(DeliveryNoteValueServer, dataAccess, deliveryNoteTemplateName, CTemplateEditInfo.T_ITEM_TYPE.TEMPLATE_DELIVERY_NOTE);
            // Only the exact empty string counts as no template; a null name fails this test and
            // takes the checked branch.
            if (deliveryNoteTemplateName == "")
            {
                checkBoxDeliveryNote.Checked = false;
                singleTemplateSelectorDeliveryNote.Enabled = false;
            }
            else
            {
                checkBoxDeliveryNote.Checked = true;
                singleTemplateSelectorDeliveryNote.Enabled = true;
            }
            // Same ordering as for the invoice: subscribe after the initial state is applied.
            checkBoxDeliveryNote.CheckedChanged += new EventHandler(checkBoxDeliveryNote_CheckedChanged);
        }

        #region Form events

        // Event: Check changed for the delivery note checkbox.
        private void checkBoxDeliveryNote_CheckedChanged(object sender, EventArgs e) { singleTemplateSelectorDeliveryNote.Enabled = checkBoxDeliveryNote.Checked; }

        // Event: Check changed for the invoice checkbox.
        private void checkBoxInvoice_CheckedChanged(object sender, EventArgs e) { singleTemplateSelectorInvoice.Enabled = checkBoxInvoice.Checked; }

        // The dialog look the program's forms share: Tahoma 8.25 on the light control colour.
        private static void InitializeFormStyle(Form form)
        {
            form.Font = new Font("Tahoma", 8.25F);
            form.BackColor = SystemColors.ControlLight;
        }

        // Event: the OK button has been pressed
        private void buttonOK_Click(object sender, EventArgs e) { this.DialogResult = DialogResult.OK; }

        #endregion

        #region Boilerplate
        // This method is automatically added by the VS form editor to clean up forms.
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the tooltip is registered in it and is
            // released with it.
            if (disposing)
                if (components != null)
                    components.Dispose();
            // For Windows Forms, the base call also disposes the child controls added to Controls,
            // such as the selectors and panels.
            base.Dispose(disposing);
        }


        // This method is automatically added by the VS form editor to initialize the display controls.
        private SingleTemplateSelectorControl singleTemplateSelectorDeliveryNote;
        /// <summary>
        /// Its text reads "Close", but clicking it sets DialogResult.OK, and it is the
        /// AcceptButton, so Enter does the same.
        /// </summary>
        private Button buttonOK;
        private System.Windows.Forms.CheckBox checkBoxInvoice;

        /// <summary>
        /// Created with the components container, so it is released by Dispose through that
        /// container.
        /// </summary>
        private C1SuperTooltip c1SuperTooltip1;
        private System.Windows.Forms.PictureBox pictureBox4;
        private TaskPanelLibrary.RoundPanel roundPanel2;
        private System.Windows.Forms.Label labelEntityName;
        private System.Windows.Forms.Label labelEntityType;
        private TaskPanelLibrary.RoundPanel roundPanel1;
        private System.Windows.Forms.Label label1;
        private SingleTemplateSelectorControl singleTemplateSelectorInvoice;
        private System.Windows.Forms.CheckBox checkBoxDeliveryNote;

        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// Builds every control and places them in two bordered panels. The top panel shows the
        /// entity, and the lower one holds a check box and selector pair for each document type,
        /// with an info icon whose balloon tooltip text comes from resources. Layout is suspended
        /// on the panels and the form while properties are set, then resumed so that the auto-sized
        /// labels and check boxes are measured once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSpecificInvoiceTemplate));
            buttonOK = new System.Windows.Forms.Button();
            checkBoxDeliveryNote = new System.Windows.Forms.CheckBox();
            singleTemplateSelectorInvoice = new SingleTemplateSelectorControl();
            label1 = new System.Windows.Forms.Label();
            checkBoxInvoice = new System.Windows.Forms.CheckBox();
            roundPanel1 = new TaskPanelLibrary.RoundPanel();
            singleTemplateSelectorDeliveryNote = new SingleTemplateSelectorControl();
            pictureBox4 = new System.Windows.Forms.PictureBox();
            c1SuperTooltip1 = new C1SuperTooltip(components);
            roundPanel2 = new TaskPanelLibrary.RoundPanel();
            labelEntityType = new System.Windows.Forms.Label();
            labelEntityName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(pictureBox4)).BeginInit();
            roundPanel2.SuspendLayout();
            roundPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            buttonOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            buttonOK.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK.Image")));
            buttonOK.ImageAlign = ContentAlignment.MiddleLeft;
            buttonOK.ImeMode = ImeMode.NoControl;
            buttonOK.Location = new System.Drawing.Point(376, 192);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(82, 28);
            buttonOK.TabIndex = 87;
            buttonOK.Text = "Close";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            // 
            // checkBoxDeliveryNote
            // 
            checkBoxDeliveryNote.AutoSize = true;
            checkBoxDeliveryNote.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            checkBoxDeliveryNote.Location = new System.Drawing.Point(15, 61);
            checkBoxDeliveryNote.Name = "checkBoxDeliveryNote";
            checkBoxDeliveryNote.Size = new System.Drawing.Size(102, 17);
            checkBoxDeliveryNote.TabIndex = 132;
            checkBoxDeliveryNote.Text = "Delivery Note";
            checkBoxDeliveryNote.UseVisualStyleBackColor = true;
            // 
            // singleTemplateSelectorInvoice
            // 
            singleTemplateSelectorInvoice.BackColor = System.Drawing.Color.Transparent;
            singleTemplateSelectorInvoice.Location = new System.Drawing.Point(140, 29);
            singleTemplateSelectorInvoice.Name = "singleTemplateSelectorInvoice";
            singleTemplateSelectorInvoice.Size = new System.Drawing.Size(257, 26);
            singleTemplateSelectorInvoice.TabIndex = 124;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            label1.Location = new System.Drawing.Point(13, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(156, 13);
            label1.TabIndex = 131;
            label1.Text = "Enable Specific Templates:";
            // 
            // checkBoxInvoice
            // 
            checkBoxInvoice.AutoSize = true;
            checkBoxInvoice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            checkBoxInvoice.Location = new System.Drawing.Point(15, 29);
            checkBoxInvoice.Name = "checkBoxInvoice";
            checkBoxInvoice.Size = new System.Drawing.Size(68, 17);
            checkBoxInvoice.TabIndex = 123;
            checkBoxInvoice.Text = "Invoice";
            checkBoxInvoice.UseVisualStyleBackColor = true;
            // 
            // roundPanel1
            // 
            roundPanel1.BackColor = System.Drawing.Color.Transparent;
            roundPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(178)))), ((int)(((byte)(227)))));
            roundPanel1.BorderWidth = 1;
            roundPanel1.Controls.Add(singleTemplateSelectorDeliveryNote);
            roundPanel1.Controls.Add(checkBoxDeliveryNote);
            roundPanel1.Controls.Add(label1);
            roundPanel1.Controls.Add(singleTemplateSelectorInvoice);
            roundPanel1.Controls.Add(checkBoxInvoice);
            roundPanel1.Controls.Add(pictureBox4);
            roundPanel1.FillColor = System.Drawing.Color.White;
            roundPanel1.Location = new System.Drawing.Point(12, 90);
            roundPanel1.Name = "roundPanel1";
            roundPanel1.Radius = 3;
            roundPanel1.RoundBottom = true;
            roundPanel1.Shadow = false;
            roundPanel1.ShadowColor = System.Drawing.Color.Black;
            roundPanel1.ShadowWidth = 10;
            roundPanel1.Size = new System.Drawing.Size(446, 96);
            roundPanel1.TabIndex = 116;
            // 
            // singleTemplateSelectorDeliveryNote
            // 
            singleTemplateSelectorDeliveryNote.BackColor = System.Drawing.Color.Transparent;
            singleTemplateSelectorDeliveryNote.Location = new System.Drawing.Point(140, 61);
            singleTemplateSelectorDeliveryNote.Name = "singleTemplateSelectorDeliveryNote";
            singleTemplateSelectorDeliveryNote.Size = new System.Drawing.Size(257, 26);
            singleTemplateSelectorDeliveryNote.TabIndex = 133;
            // 
            // pictureBox4
            // 
            pictureBox4.Image = Properties.Resources.info_16;
            pictureBox4.Location = new System.Drawing.Point(406, 9);
            pictureBox4.Name = "pictureBox4";
            pictureBox4.Size = new System.Drawing.Size(24, 22);
            pictureBox4.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBox4.TabIndex = 112;
            pictureBox4.TabStop = false;
            c1SuperTooltip1.SetToolTip(pictureBox4, resources.GetString("pictureBox4.ToolTip"));
            // 
            // c1SuperTooltip1
            // 
            c1SuperTooltip1.AutoPopDelay = 10000;
            c1SuperTooltip1.Font = new System.Drawing.Font("Tahoma", 8F);
            c1SuperTooltip1.Images.Add(new C1.Win.C1SuperTooltip.ImageEntry("info_16.png", ((System.Drawing.Image)(resources.GetObject("c1SuperTooltip1.Images")))));
            c1SuperTooltip1.IsBalloon = true;
            // 
            // roundPanel2
            // 
            roundPanel2.BackColor = System.Drawing.Color.Transparent;
            roundPanel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(178)))), ((int)(((byte)(227)))));
            roundPanel2.BorderWidth = 1;
            roundPanel2.Controls.Add(labelEntityName);
            roundPanel2.Controls.Add(labelEntityType);
            roundPanel2.FillColor = System.Drawing.Color.White;
            roundPanel2.Location = new System.Drawing.Point(12, 12);
            roundPanel2.Name = "roundPanel2";
            roundPanel2.Radius = 3;
            roundPanel2.RoundBottom = true;
            roundPanel2.Shadow = false;
            roundPanel2.ShadowColor = System.Drawing.Color.Black;
            roundPanel2.ShadowWidth = 10;
            roundPanel2.Size = new System.Drawing.Size(446, 72);
            roundPanel2.TabIndex = 115;
            // 
            // labelEntityType
            // 
            labelEntityType.AutoSize = true;
            labelEntityType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            labelEntityType.Location = new System.Drawing.Point(13, 14);
            labelEntityType.Name = "labelEntityType";
            labelEntityType.Size = new System.Drawing.Size(73, 13);
            labelEntityType.TabIndex = 0;
            labelEntityType.Text = "For Invoice:";
            // 
            // labelEntityName
            // 
            labelEntityName.BackColor = System.Drawing.Color.Transparent;
            labelEntityName.BorderStyle = BorderStyle.FixedSingle;
            labelEntityName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            labelEntityName.Location = new System.Drawing.Point(16, 32);
            labelEntityName.Name = "labelEntityName";
            labelEntityName.Size = new System.Drawing.Size(414, 28);
            labelEntityName.TabIndex = 1;
            labelEntityName.Text = "Customer:";
            // 
            // FormSpecificInvoiceTemplate
            // 
            this.AcceptButton = buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(467, 225);
            this.Controls.Add(roundPanel1);
            this.Controls.Add(roundPanel2);
            this.Controls.Add(buttonOK);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSpecificInvoiceTemplate";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Manage Templates (Invoice & Delivery Note)";
            ((System.ComponentModel.ISupportInitialize)(pictureBox4)).EndInit();
            roundPanel2.ResumeLayout(false);
            roundPanel2.PerformLayout();
            roundPanel1.ResumeLayout(false);
            roundPanel1.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion
    }
}
