/*
 * Shows a fixed dialog where the user can turn on a customer-specific template for each of five
 * document types: invoice, quote, credit note, delivery note and statement. The constructor
 * receives the current template names, loads each selector control with its name, and checks a
 * type's box only when its name is not empty. Each box's CheckedChanged handler then enables or
 * disables the matching selector. After the dialog closes, the caller reads the five read-only
 * properties, which report a selection only for checked types. The statement selector uses the
 * second value server, and the other four share the invoice one.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using TalsaRia;
using C1.Win.C1SuperTooltip;

namespace DalnoTra
{
    /// <summary>
    /// Summary description for FormCustomerSpecificTemplates.
    /// </summary>
    public class FormCustomerSpecificTemplates : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button buttonOK;
        private System.ComponentModel.IContainer components;
        private C1.Win.C1SuperTooltip.C1SuperTooltip c1SuperTooltip1;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.CheckBox checkBoxInvoice;
        private TaskPanelLibrary.RoundPanel roundPanel2;
        private System.Windows.Forms.Label labelEntityName;
        private System.Windows.Forms.Label labelEntityType;
        private TaskPanelLibrary.RoundPanel roundPanel1;
        private SingleTemplateSelectorControl singleTemplateSelectorInvoice;
        private System.Windows.Forms.Label label1;
        private SingleTemplateSelectorControl singleTemplateSelectorStatement;
        private System.Windows.Forms.CheckBox checkBoxStatement;
        private SingleTemplateSelectorControl singleTemplateSelectorDeliveryNote;
        private System.Windows.Forms.CheckBox checkBoxDeliveryNote;
        private SingleTemplateSelectorControl singleTemplateSelectorCreditNote;
        private System.Windows.Forms.CheckBox checkBoxCreditNote;
        private SingleTemplateSelectorControl singleTemplateSelectorQuote;
        private System.Windows.Forms.CheckBox checkBoxQuote;
        /// <summary>
        /// Data access object passed unchanged to every selector's SetTemplateSelection call.
        /// </summary>
        private CDataAccess pDataAccess;
        /// <summary>
        /// The five template-name fields hold the names the caller passed in. They only seed the
        /// selectors and the initial box states; the properties read the live controls instead.
        /// </summary>
        private string pInvoiceTemplateName;
        private string pQuoteTemplateName;
        private string pCreditNoteTemplateName;
        private string pDeliveryNoteTemplateName;
        private string pStatementTemplateName;
        /// <summary>
        /// Receives the constructor's StatementValueServer argument and is used only by the
        /// statement selector.
        /// </summary>
        private CValueServer pGlobalServer;
        /// <summary>
        /// Shared by the invoice, quote, credit note and delivery note selectors.
        /// </summary>
        private CValueServer pInvoiceValueServer;
        /// <summary>
        /// Copied into labelEntityName so the dialog shows which entity the templates apply to.
        /// </summary>
        private string pEntityName;
        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer-owned components are released only on an explicit Dispose, not when a
            // finalizer calls this with false.
            if ( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }                
            }
            // The base Form is released in both cases, whatever the value of disposing.
            base.Dispose( disposing );
        }
        #endregion
        #region Methods
        // Initialize and use the designer
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCustomerSpecificTemplates));
            this.buttonOK = new System.Windows.Forms.Button();
            this.c1SuperTooltip1 = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.checkBoxInvoice = new System.Windows.Forms.CheckBox();
            this.roundPanel2 = new TaskPanelLibrary.RoundPanel();
            this.labelEntityName = new System.Windows.Forms.Label();
            this.labelEntityType = new System.Windows.Forms.Label();
            this.roundPanel1 = new TaskPanelLibrary.RoundPanel();
            this.singleTemplateSelectorInvoice = new DalnoTra.SingleTemplateSelectorControl();
            this.label1 = new System.Windows.Forms.Label();
            this.singleTemplateSelectorStatement = new DalnoTra.SingleTemplateSelectorControl();
            this.checkBoxStatement = new System.Windows.Forms.CheckBox();
            this.singleTemplateSelectorDeliveryNote = new DalnoTra.SingleTemplateSelectorControl();
            this.checkBoxDeliveryNote = new System.Windows.Forms.CheckBox();
            this.singleTemplateSelectorCreditNote = new DalnoTra.SingleTemplateSelectorControl();
            this.checkBoxCreditNote = new System.Windows.Forms.CheckBox();
            this.singleTemplateSelectorQuote = new DalnoTra.SingleTemplateSelectorControl();
            this.checkBoxQuote = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.roundPanel2.SuspendLayout();
            this.roundPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOK.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK.Image")));
            this.buttonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonOK.Location = new System.Drawing.Point(346, 306);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(82, 28);
            this.buttonOK.TabIndex = 87;
            this.buttonOK.Text = "Close";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // c1SuperTooltip1
            // 
            this.c1SuperTooltip1.AutoPopDelay = 10000;
            this.c1SuperTooltip1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.c1SuperTooltip1.Images.Add(new C1.Win.C1SuperTooltip.ImageEntry("info_16.png", ((System.Drawing.Image)(resources.GetObject("c1SuperTooltip1.Images")))));
            this.c1SuperTooltip1.IsBalloon = true;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::DalnoTra.Properties.Resources.info_16;
            this.pictureBox4.Location = new System.Drawing.Point(374, 15);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(24, 22);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox4.TabIndex = 112;
            this.pictureBox4.TabStop = false;
            this.c1SuperTooltip1.SetToolTip(this.pictureBox4, resources.GetString("pictureBox4.ToolTip"));
            // 
            // checkBoxInvoice
            // 
            this.checkBoxInvoice.AutoSize = true;
            this.checkBoxInvoice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxInvoice.Location = new System.Drawing.Point(16, 41);
            this.checkBoxInvoice.Name = "checkBoxInvoice";
            this.checkBoxInvoice.Size = new System.Drawing.Size(68, 17);
            this.checkBoxInvoice.TabIndex = 105;
            this.checkBoxInvoice.Text = "Invoice";
            this.checkBoxInvoice.UseVisualStyleBackColor = true;
            // 
            // roundPanel2
            // 
            this.roundPanel2.BackColor = System.Drawing.Color.Transparent;
            this.roundPanel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(178)))), ((int)(((byte)(227)))));
            this.roundPanel2.BorderWidth = 1;
            this.roundPanel2.Controls.Add(this.labelEntityName);
            this.roundPanel2.Controls.Add(this.labelEntityType);
            this.roundPanel2.FillColor = System.Drawing.Color.White;
            this.roundPanel2.Location = new System.Drawing.Point(12, 12);
            this.roundPanel2.Name = "roundPanel2";
            this.roundPanel2.Radius = 3;
            this.roundPanel2.RoundBottom = true;
            this.roundPanel2.Shadow = false;
            this.roundPanel2.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel2.ShadowWidth = 10;
            this.roundPanel2.Size = new System.Drawing.Size(416, 72);
            this.roundPanel2.TabIndex = 115;
            // 
            // labelEntityName
            // 
            this.labelEntityName.BackColor = System.Drawing.Color.Transparent;
            this.labelEntityName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEntityName.Location = new System.Drawing.Point(16, 32);
            this.labelEntityName.Name = "labelEntityName";
            this.labelEntityName.Size = new System.Drawing.Size(382, 28);
            this.labelEntityName.TabIndex = 1;
            this.labelEntityName.Text = "Customer:";
            // 
            // labelEntityType
            // 
            this.labelEntityType.AutoSize = true;
            this.labelEntityType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEntityType.Location = new System.Drawing.Point(13, 14);
            this.labelEntityType.Name = "labelEntityType";
            this.labelEntityType.Size = new System.Drawing.Size(86, 13);
            this.labelEntityType.TabIndex = 0;
            this.labelEntityType.Text = "For Customer:";
            // 
            // roundPanel1
            // 
            this.roundPanel1.BackColor = System.Drawing.Color.Transparent;
            this.roundPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(178)))), ((int)(((byte)(227)))));
            this.roundPanel1.BorderWidth = 1;
            this.roundPanel1.Controls.Add(this.singleTemplateSelectorDeliveryNote);
            this.roundPanel1.Controls.Add(this.checkBoxDeliveryNote);
            this.roundPanel1.Controls.Add(this.label1);
            this.roundPanel1.Controls.Add(this.singleTemplateSelectorStatement);
            this.roundPanel1.Controls.Add(this.pictureBox4);
            this.roundPanel1.Controls.Add(this.checkBoxStatement);
            this.roundPanel1.Controls.Add(this.singleTemplateSelectorCreditNote);
            this.roundPanel1.Controls.Add(this.checkBoxCreditNote);
            this.roundPanel1.Controls.Add(this.singleTemplateSelectorQuote);
            this.roundPanel1.Controls.Add(this.checkBoxQuote);
            this.roundPanel1.Controls.Add(this.singleTemplateSelectorInvoice);
            this.roundPanel1.Controls.Add(this.checkBoxInvoice);
            this.roundPanel1.FillColor = System.Drawing.Color.White;
            this.roundPanel1.Location = new System.Drawing.Point(12, 90);
            this.roundPanel1.Name = "roundPanel1";
            this.roundPanel1.Radius = 3;
            this.roundPanel1.RoundBottom = true;
            this.roundPanel1.Shadow = false;
            this.roundPanel1.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel1.ShadowWidth = 10;
            this.roundPanel1.Size = new System.Drawing.Size(416, 210);
            this.roundPanel1.TabIndex = 116;
            // 
            // singleTemplateSelectorInvoice
            // 
            this.singleTemplateSelectorInvoice.BackColor = System.Drawing.Color.Transparent;
            this.singleTemplateSelectorInvoice.Location = new System.Drawing.Point(141, 41);
            this.singleTemplateSelectorInvoice.Name = "singleTemplateSelectorInvoice";
            this.singleTemplateSelectorInvoice.Size = new System.Drawing.Size(257, 26);
            this.singleTemplateSelectorInvoice.TabIndex = 113;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(13, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(156, 13);
            this.label1.TabIndex = 120;
            this.label1.Text = "Enable Specific Templates:";
            // 
            // singleTemplateSelectorStatement
            // 
            this.singleTemplateSelectorStatement.BackColor = System.Drawing.Color.Transparent;
            this.singleTemplateSelectorStatement.Location = new System.Drawing.Point(141, 137);
            this.singleTemplateSelectorStatement.Name = "singleTemplateSelectorStatement";
            this.singleTemplateSelectorStatement.Size = new System.Drawing.Size(257, 26);
            this.singleTemplateSelectorStatement.TabIndex = 119;
            // 
            // checkBoxStatement
            // 
            this.checkBoxStatement.AutoSize = true;
            this.checkBoxStatement.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxStatement.Location = new System.Drawing.Point(16, 137);
            this.checkBoxStatement.Name = "checkBoxStatement";
            this.checkBoxStatement.Size = new System.Drawing.Size(87, 17);
            this.checkBoxStatement.TabIndex = 118;
            this.checkBoxStatement.Text = "Statement";
            this.checkBoxStatement.UseVisualStyleBackColor = true;
            // 
            // singleTemplateSelectorDeliveryNote
            // 
            this.singleTemplateSelectorDeliveryNote.BackColor = System.Drawing.Color.Transparent;
            this.singleTemplateSelectorDeliveryNote.Location = new System.Drawing.Point(141, 169);
            this.singleTemplateSelectorDeliveryNote.Name = "singleTemplateSelectorDeliveryNote";
            this.singleTemplateSelectorDeliveryNote.Size = new System.Drawing.Size(257, 26);
            this.singleTemplateSelectorDeliveryNote.TabIndex = 122;
            // 
            // checkBoxDeliveryNote
            // 
            this.checkBoxDeliveryNote.AutoSize = true;
            this.checkBoxDeliveryNote.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxDeliveryNote.Location = new System.Drawing.Point(16, 169);
            this.checkBoxDeliveryNote.Name = "checkBoxDeliveryNote";
            this.checkBoxDeliveryNote.Size = new System.Drawing.Size(102, 17);
            this.checkBoxDeliveryNote.TabIndex = 121;
            this.checkBoxDeliveryNote.Text = "Delivery Note";
            this.checkBoxDeliveryNote.UseVisualStyleBackColor = true;
            // 
            // singleTemplateSelectorCreditNote
            // 
            this.singleTemplateSelectorCreditNote.BackColor = System.Drawing.Color.Transparent;
            this.singleTemplateSelectorCreditNote.Location = new System.Drawing.Point(141, 105);
            this.singleTemplateSelectorCreditNote.Name = "singleTemplateSelectorCreditNote";
            this.singleTemplateSelectorCreditNote.Size = new System.Drawing.Size(257, 26);
            this.singleTemplateSelectorCreditNote.TabIndex = 117;
            // 
            // checkBoxCreditNote
            // 
            this.checkBoxCreditNote.AutoSize = true;
            this.checkBoxCreditNote.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxCreditNote.Location = new System.Drawing.Point(16, 105);
            this.checkBoxCreditNote.Name = "checkBoxCreditNote";
            this.checkBoxCreditNote.Size = new System.Drawing.Size(89, 17);
            this.checkBoxCreditNote.TabIndex = 116;
            this.checkBoxCreditNote.Text = "Credit Note";
            this.checkBoxCreditNote.UseVisualStyleBackColor = true;
            // 
            // singleTemplateSelectorQuote
            // 
            this.singleTemplateSelectorQuote.BackColor = System.Drawing.Color.Transparent;
            this.singleTemplateSelectorQuote.Location = new System.Drawing.Point(141, 73);
            this.singleTemplateSelectorQuote.Name = "singleTemplateSelectorQuote";
            this.singleTemplateSelectorQuote.Size = new System.Drawing.Size(257, 26);
            this.singleTemplateSelectorQuote.TabIndex = 115;
            // 
            // checkBoxQuote
            // 
            this.checkBoxQuote.AutoSize = true;
            this.checkBoxQuote.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxQuote.Location = new System.Drawing.Point(16, 73);
            this.checkBoxQuote.Name = "checkBoxQuote";
            this.checkBoxQuote.Size = new System.Drawing.Size(60, 17);
            this.checkBoxQuote.TabIndex = 114;
            this.checkBoxQuote.Text = "Quote";
            this.checkBoxQuote.UseVisualStyleBackColor = true;
            // 
            // FormCustomerSpecificTemplates
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(441, 340);
            this.Controls.Add(this.roundPanel1);
            this.Controls.Add(this.roundPanel2);
            this.Controls.Add(this.buttonOK);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCustomerSpecificTemplates";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Manage Customer-Specific Templates";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.roundPanel2.ResumeLayout(false);
            this.roundPanel2.PerformLayout();
            this.roundPanel1.ResumeLayout(false);
            this.roundPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        #region Constructor
        // Constructor - Set the private variables, call InitializeComponent() to position the form
        // objects and then configure our manual edits
        public FormCustomerSpecificTemplates(CValueServer InvoiceValueServer, CValueServer StatementValueServer, CDataAccess DataAccess, string InvoiceTemplateName, string QuoteTemplateName ,string CreditNoteTemplateName, string DeliveryNoteTemplateName, string StatementTemplateName, string EntityName)
        {
            // These defaults are overwritten with the arguments after InitializeComponent, so the
            // fields are never left unassigned before the controls exist.
            this.pInvoiceTemplateName = "";
            this.pQuoteTemplateName = "";
            this.pCreditNoteTemplateName = "";
            this.pDeliveryNoteTemplateName = "";
            this.pStatementTemplateName = "";
            // The controls must be created here, before any labelEntityName or selector access
            // below, or those calls would hit null references.
            this.InitializeComponent();
            this.pDataAccess = DataAccess;
            this.pEntityName = EntityName;					    //Set the private copy of the entity name
            this.pInvoiceTemplateName = InvoiceTemplateName;
            this.pQuoteTemplateName = QuoteTemplateName;
            this.pCreditNoteTemplateName = CreditNoteTemplateName;
            this.pDeliveryNoteTemplateName = DeliveryNoteTemplateName;
            this.pStatementTemplateName = StatementTemplateName;
            this.pInvoiceValueServer = InvoiceValueServer;
            this.pGlobalServer = StatementValueServer;
            this.labelEntityName.Text = this.pEntityName;				//Display the entity name to the user
            // The selector is loaded even when the name is empty, so turning the box on later
            // still has a list to choose from.
            this.singleTemplateSelectorInvoice.SetTemplateSelection(this.pInvoiceValueServer, this.pDataAccess, this.pInvoiceTemplateName, CTemplateEditInfo.T_ITEM_TYPE.TEMPLATE_INVOICE);
            // Only an exact empty string counts as "no specific template". For example, "" leaves
            // the box clear and the selector disabled, while any other name checks the box and
            // enables the selector.
            if (this.pInvoiceTemplateName != "")
            {
                this.checkBoxInvoice.Checked = true;
                this.singleTemplateSelectorInvoice.Enabled = true;
            }
            else
            {
                this.checkBoxInvoice.Checked = false;
                this.singleTemplateSelectorInvoice.Enabled = false;
            }
            this.singleTemplateSelectorQuote.SetTemplateSelection(this.pInvoiceValueServer, this.pDataAccess, this.pQuoteTemplateName, CTemplateEditInfo.T_ITEM_TYPE.TEMPLATE_QUOTE);
            if (this.pQuoteTemplateName != "")
            {
                this.checkBoxQuote.Checked = true;
                this.singleTemplateSelectorQuote.Enabled = true;
            }
            else
            {
                this.checkBoxQuote.Checked = false;
                this.singleTemplateSelectorQuote.Enabled = false;
            }
            this.singleTemplateSelectorCreditNote.SetTemplateSelection(this.pInvoiceValueServer, this.pDataAccess, this.pCreditNoteTemplateName, CTemplateEditInfo.T_ITEM_TYPE.TEMPLATE_CREDIT_NOTE);
            if (this.pCreditNoteTemplateName != "")
            {
                this.checkBoxCreditNote.Checked = true;
                this.singleTemplateSelectorCreditNote.Enabled = true;
            }
            else
            {
                this.checkBoxCreditNote.Checked = false;
                this.singleTemplateSelectorCreditNote.Enabled = false;
            }
            this.singleTemplateSelectorDeliveryNote.SetTemplateSelection(this.pInvoiceValueServer, this.pDataAccess, this.pDeliveryNoteTemplateName, CTemplateEditInfo.T_ITEM_TYPE.TEMPLATE_DELIVERY_NOTE);
            if (this.pDeliveryNoteTemplateName != "")
            {
                this.checkBoxDeliveryNote.Checked = true;
                this.singleTemplateSelectorDeliveryNote.Enabled = true;
            }
            else
            {
                this.checkBoxDeliveryNote.Checked = false;
                this.singleTemplateSelectorDeliveryNote.Enabled = false;
            }
            // Unlike the four selectors above, the statement selector is given pGlobalServer,
            // which holds the StatementValueServer argument.
            this.singleTemplateSelectorStatement.SetTemplateSelection(this.pGlobalServer, this.pDataAccess, this.pStatementTemplateName, CTemplateEditInfo.T_ITEM_TYPE.TEMPLATE_STATEMENT);
            if (this.pStatementTemplateName != "")
            {
                this.checkBoxStatement.Checked = true;
                this.singleTemplateSelectorStatement.Enabled = true;
            }
            else
            {
                this.checkBoxStatement.Checked = false;
                this.singleTemplateSelectorStatement.Enabled = false;
            }
            // Handlers are attached only after the initial states are set, so the Checked
            // assignments above do not raise them. That is why each branch sets Enabled itself.
            this.checkBoxInvoice.CheckedChanged += new System.EventHandler(this.checkBoxInvoice_CheckedChanged);
            this.checkBoxQuote.CheckedChanged += new System.EventHandler(this.checkBoxQuote_CheckedChanged);
            this.checkBoxDeliveryNote.CheckedChanged += new System.EventHandler(this.checkBoxDeliveryNote_CheckedChanged);
            this.checkBoxCreditNote.CheckedChanged += new System.EventHandler(this.checkBoxCreditNote_CheckedChanged);
            this.checkBoxStatement.CheckedChanged += new System.EventHandler(this.checkBoxStatement_CheckedChanged);
        }


        #endregion
        #region Event Handlers

        /// <summary>
        /// The button is also the form's AcceptButton, so pressing Enter closes the dialog with OK.
        /// Closing through the title bar does not pass through here.
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        // Enable the template selector if the related checked box changes
        private void checkBoxDeliveryNote_CheckedChanged(object sender, System.EventArgs e)
        {
            // The selector's enabled state follows the box both ways, so unchecking greys it out
            // and rechecking makes it editable again.
            this.singleTemplateSelectorDeliveryNote.Enabled = this.checkBoxDeliveryNote.Checked;
        }

        private void checkBoxStatement_CheckedChanged(object sender, System.EventArgs e)
        {
            this.singleTemplateSelectorStatement.Enabled = this.checkBoxStatement.Checked;
        }

        private void checkBoxInvoice_CheckedChanged(object sender, System.EventArgs e)
        {
            this.singleTemplateSelectorInvoice.Enabled = this.checkBoxInvoice.Checked;
        }

        private void checkBoxQuote_CheckedChanged(object sender, System.EventArgs e)
        {
            this.singleTemplateSelectorQuote.Enabled = this.checkBoxQuote.Checked;
        }

        private void checkBoxCreditNote_CheckedChanged(object sender, System.EventArgs e)
        {
            this.singleTemplateSelectorCreditNote.Enabled = this.checkBoxCreditNote.Checked;
        }

        #endregion
        #region Properties
        /// <summary>
        /// Returns the invoice selector's current selection only while its box is checked.
        /// Otherwise it returns "" even if a template is still chosen in the disabled selector, so
        /// "" tells the caller the type is turned off.
        /// </summary>
        public string InvoiceTemplateFileName
        {
            get
            {
                if (this.checkBoxInvoice.Checked == true)
                    return (string)this.singleTemplateSelectorInvoice.TemplateSelection;
                else
                    return "";
            }
        }

        /// <summary>
        /// Same rule as the invoice property: the selection while checkBoxQuote is ticked,
        /// otherwise "".
        /// </summary>
        public string QuoteTemplateFileName
        {
            get
            {
                if (this.checkBoxQuote.Checked == true)
                    return (string)this.singleTemplateSelectorQuote.TemplateSelection;
                else
                    return "";
            }
        }

        /// <summary>
        /// Same rule as the invoice property, gated by checkBoxCreditNote.
        /// </summary>
        public string CreditNoteTemplateFileName
        {
            get
            {
                if (this.checkBoxCreditNote.Checked == true)
                    return (string)this.singleTemplateSelectorCreditNote.TemplateSelection;
                else
                    return "";
            }
        }

        /// <summary>
        /// Same rule as the invoice property, gated by checkBoxDeliveryNote.
        /// </summary>
        public string DeliveryNoteTemplateFileName
        {
            get
            {
                if (this.checkBoxDeliveryNote.Checked == true)
                    return (string)this.singleTemplateSelectorDeliveryNote.TemplateSelection;
                else
                    return "";
            }
        }

        /// <summary>
        /// Same rule as the invoice property, gated by checkBoxStatement. The selection here was
        /// loaded through the statement value server rather than the invoice one.
        /// </summary>
        public string StatementTemplateFileName
        {
            get
            {
                if (this.checkBoxStatement.Checked == true)
                    return (string)this.singleTemplateSelectorStatement.TemplateSelection;
                else
                    return "";
            }
        }

        #endregion
    }
}
