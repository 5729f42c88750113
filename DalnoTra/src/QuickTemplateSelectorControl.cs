/*
 * A WinForms control that stacks five SingleTemplateSelectorControl rows (invoice, quote, credit
 * note, delivery note, statement) and keeps one shared CTemplateSelection in step with what the
 * user picks. The parent must call SetTemplateSelection before anything else: it stores the value
 * servers, data access object and selection object, shows one of two help icons, then refreshes
 * the rows. A refresh unhooks the child change events, pushes each current file name into its
 * child and hooks the events again. When a child reports a new pick, its handler copies the
 * child's TemplateSelection into the matching property of the shared selection, calls RefreshForms
 * and raises SelectedTemplateChanged with the document kind.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TalsaRia;

namespace DalnoTra
{
    public class QuickTemplateSelectorControl : UserControl
    {

        //		Fields

        #region Fields
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelInvoiceTemplate;
        private System.Windows.Forms.Label labelQuoteTemplate;
        private System.Windows.Forms.Label labelCreditNoteTemplate;
        private System.Windows.Forms.Label labelStatementTemplate;
        private C1.Win.C1SuperTooltip.C1SuperTooltip c1SuperTooltip;
        private System.Windows.Forms.PictureBox pictureBoxTemplateHelp;
        private SingleTemplateSelectorControl singleTemplateSelectorCreditNote;
        private SingleTemplateSelectorControl singleTemplateSelectorStatement;
        private SingleTemplateSelectorControl singleTemplateSelectorQuote;
        private SingleTemplateSelectorControl singleTemplateSelectorInvoice;
        private System.Windows.Forms.PictureBox pictureBoxTemplateHelpNoEditor;
        private SingleTemplateSelectorControl singleTemplateSelectorDeliveryNote;
        private System.Windows.Forms.Label labelDeliveryNoteTemplate;

        /// <summary>
        /// These fields stay null until SetTemplateSelection runs, and
        /// UpdateTemplateSelectionProperties dereferences s_DataAccess and s_TemplateSelection, so
        /// no refresh can happen before that call.
        /// </summary>
        private CDataAccess s_DataAccess;
        private CTemplateSelection s_TemplateSelection;
        /// <summary>
        /// Each value server is passed unchanged to its child selector; this control never reads it
        /// itself.
        /// </summary>
        private CValueServer s_elcInvoiceTemplate;
        private CValueServer s_elcQuoteTemplate;
        private CValueServer s_elcCreditNoteTemplate;
        private CValueServer s_elcDeliveryNoteTemplate;
        private CValueServer s_elcStatementTemplate;
        #endregion

        //		Construction

        #region Construction
        public QuickTemplateSelectorControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The components container owns the tooltip, which was created with it, so disposing the
        /// container releases it; the child controls in Controls are released by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuickTemplateSelectorControl));
            this.labelInvoiceTemplate = new System.Windows.Forms.Label();
            this.labelQuoteTemplate = new System.Windows.Forms.Label();
            this.labelCreditNoteTemplate = new System.Windows.Forms.Label();
            this.labelStatementTemplate = new System.Windows.Forms.Label();
            this.c1SuperTooltip = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
            this.pictureBoxTemplateHelp = new System.Windows.Forms.PictureBox();
            this.pictureBoxTemplateHelpNoEditor = new System.Windows.Forms.PictureBox();
            this.singleTemplateSelectorInvoice = new SingleTemplateSelectorControl();
            this.singleTemplateSelectorQuote = new SingleTemplateSelectorControl();
            this.singleTemplateSelectorStatement = new SingleTemplateSelectorControl();
            this.singleTemplateSelectorCreditNote = new SingleTemplateSelectorControl();
            this.singleTemplateSelectorDeliveryNote = new SingleTemplateSelectorControl();
            this.labelDeliveryNoteTemplate = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTemplateHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTemplateHelpNoEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // labelInvoiceTemplate
            // 
            this.labelInvoiceTemplate.AutoSize = true;
            this.labelInvoiceTemplate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInvoiceTemplate.Location = new System.Drawing.Point(-1, 0);
            this.labelInvoiceTemplate.Name = "label1";
            this.labelInvoiceTemplate.Size = new System.Drawing.Size(52, 13);
            this.labelInvoiceTemplate.TabIndex = 4;
            this.labelInvoiceTemplate.Text = "Invoice:";
            // 
            // labelQuoteTemplate
            // 
            this.labelQuoteTemplate.AutoSize = true;
            this.labelQuoteTemplate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelQuoteTemplate.Location = new System.Drawing.Point(-1, 42);
            this.labelQuoteTemplate.Name = "labelQuoteTemplate";
            this.labelQuoteTemplate.Size = new System.Drawing.Size(44, 13);
            this.labelQuoteTemplate.TabIndex = 6;
            this.labelQuoteTemplate.Text = "Quote:";
            // 
            // labelCreditNoteTemplate
            // 
            this.labelCreditNoteTemplate.AutoSize = true;
            this.labelCreditNoteTemplate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCreditNoteTemplate.Location = new System.Drawing.Point(-1, 84);
            this.labelCreditNoteTemplate.Name = "labelCreditNoteTemplate";
            this.labelCreditNoteTemplate.Size = new System.Drawing.Size(73, 13);
            this.labelCreditNoteTemplate.TabIndex = 8;
            this.labelCreditNoteTemplate.Text = "Credit Note:";
            // 
            // labelStatementTemplate
            // 
            this.labelStatementTemplate.AutoSize = true;
            this.labelStatementTemplate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStatementTemplate.Location = new System.Drawing.Point(-1, 126);
            this.labelStatementTemplate.Name = "labelStatementTemplate";
            this.labelStatementTemplate.Size = new System.Drawing.Size(71, 13);
            this.labelStatementTemplate.TabIndex = 10;
            this.labelStatementTemplate.Text = "Statement:";
            // 
            // c1SuperTooltip
            // 
            this.c1SuperTooltip.AutoPopDelay = 10000;
            this.c1SuperTooltip.Font = new System.Drawing.Font("Tahoma", 8F);
            this.c1SuperTooltip.IsBalloon = true;
            // 
            // pictureBoxTemplateHelp
            // 
            this.pictureBoxTemplateHelp.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxTemplateHelp.Image = global::DalnoTra.Properties.Resources.info_16;
            this.pictureBoxTemplateHelp.Location = new System.Drawing.Point(298, 0);
            this.pictureBoxTemplateHelp.Name = "pictureBoxTemplateHelp";
            this.pictureBoxTemplateHelp.Size = new System.Drawing.Size(21, 22);
            this.pictureBoxTemplateHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxTemplateHelp.TabIndex = 114;
            this.pictureBoxTemplateHelp.TabStop = false;
            this.c1SuperTooltip.SetToolTip(this.pictureBoxTemplateHelp, resources.GetString("pictureBoxTemplateHelp.ToolTip"));
            // 
            // pictureBoxTemplateHelpNoEditor
            // 
            this.pictureBoxTemplateHelpNoEditor.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxTemplateHelpNoEditor.Image = global::DalnoTra.Properties.Resources.info_16;
            this.pictureBoxTemplateHelpNoEditor.Location = new System.Drawing.Point(314, 0);
            this.pictureBoxTemplateHelpNoEditor.Name = "pictureBoxTemplateHelpNoEditor";
            this.pictureBoxTemplateHelpNoEditor.Size = new System.Drawing.Size(21, 22);
            this.pictureBoxTemplateHelpNoEditor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxTemplateHelpNoEditor.TabIndex = 119;
            this.pictureBoxTemplateHelpNoEditor.TabStop = false;
            this.c1SuperTooltip.SetToolTip(this.pictureBoxTemplateHelpNoEditor, resources.GetString("pictureBoxTemplateHelpNoEditor.ToolTip"));
            // 
            // singleTemplateSelectorInvoice
            // 
            this.singleTemplateSelectorInvoice.BackColor = System.Drawing.Color.Transparent;
            this.singleTemplateSelectorInvoice.Location = new System.Drawing.Point(1, 16);
            this.singleTemplateSelectorInvoice.Name = "singleTemplateSelectorInvoice";
            this.singleTemplateSelectorInvoice.Size = new System.Drawing.Size(280, 23);
            this.singleTemplateSelectorInvoice.TabIndex = 118;
            // 
            // singleTemplateSelectorQuote
            // 
            this.singleTemplateSelectorQuote.BackColor = System.Drawing.Color.Transparent;
            this.singleTemplateSelectorQuote.Location = new System.Drawing.Point(2, 58);
            this.singleTemplateSelectorQuote.Name = "singleTemplateSelectorQuote";
            this.singleTemplateSelectorQuote.Size = new System.Drawing.Size(343, 23);
            this.singleTemplateSelectorQuote.TabIndex = 117;
            // 
            // singleTemplateSelectorStatement
            // 
            this.singleTemplateSelectorStatement.BackColor = System.Drawing.Color.Transparent;
            this.singleTemplateSelectorStatement.Location = new System.Drawing.Point(2, 142);
            this.singleTemplateSelectorStatement.Name = "singleTemplateSelectorStatement";
            this.singleTemplateSelectorStatement.Size = new System.Drawing.Size(343, 23);
            this.singleTemplateSelectorStatement.TabIndex = 116;
            // 
            // singleTemplateSelectorCreditNote
            // 
            this.singleTemplateSelectorCreditNote.BackColor = System.Drawing.Color.Transparent;
            this.singleTemplateSelectorCreditNote.Location = new System.Drawing.Point(2, 100);
            this.singleTemplateSelectorCreditNote.Name = "singleTemplateSelectorCreditNote";
            this.singleTemplateSelectorCreditNote.Size = new System.Drawing.Size(343, 23);
            this.singleTemplateSelectorCreditNote.TabIndex = 115;
            // 
            // singleTemplateSelectorDeliveryNote
            // 
            this.singleTemplateSelectorDeliveryNote.BackColor = System.Drawing.Color.Transparent;
            this.singleTemplateSelectorDeliveryNote.Location = new System.Drawing.Point(3, 186);
            this.singleTemplateSelectorDeliveryNote.Name = "singleTemplateSelectorDeliveryNote";
            this.singleTemplateSelectorDeliveryNote.Size = new System.Drawing.Size(343, 23);
            this.singleTemplateSelectorDeliveryNote.TabIndex = 121;
            // 
            // labelDeliveryNoteTemplate
            // 
            this.labelDeliveryNoteTemplate.AutoSize = true;
            this.labelDeliveryNoteTemplate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDeliveryNoteTemplate.Location = new System.Drawing.Point(0, 170);
            this.labelDeliveryNoteTemplate.Name = "labelDeliveryNoteTemplate";
            this.labelDeliveryNoteTemplate.Size = new System.Drawing.Size(83, 13);
            this.labelDeliveryNoteTemplate.TabIndex = 120;
            this.labelDeliveryNoteTemplate.Text = "DeliveryNote:";
            // 
            // QuickTemplateSelectorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.singleTemplateSelectorDeliveryNote);
            this.Controls.Add(this.labelDeliveryNoteTemplate);
            this.Controls.Add(this.pictureBoxTemplateHelpNoEditor);
            this.Controls.Add(this.singleTemplateSelectorInvoice);
            this.Controls.Add(this.singleTemplateSelectorQuote);
            this.Controls.Add(this.singleTemplateSelectorStatement);
            this.Controls.Add(this.singleTemplateSelectorCreditNote);
            this.Controls.Add(this.pictureBoxTemplateHelp);
            this.Controls.Add(this.labelStatementTemplate);
            this.Controls.Add(this.labelCreditNoteTemplate);
            this.Controls.Add(this.labelQuoteTemplate);
            this.Controls.Add(this.labelInvoiceTemplate);
            this.Name = "QuickTemplateSelectorControl";
            this.Size = new System.Drawing.Size(377, 236);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTemplateHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTemplateHelpNoEditor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        //		Events

        #region Events
        public event SelectedTemplateChangedHandler SelectedTemplateChanged;
        /// <summary>
        /// The argument is this class's own T_ITEM_TYPE, not the CTemplateEditInfo.T_ITEM_TYPE
        /// given to the children, so subscribers learn the document kind without depending on the
        /// editor type.
        /// </summary>
        public delegate void SelectedTemplateChangedHandler(QuickTemplateSelectorControl.T_ITEM_TYPE ItemType);
        #endregion

        //		Methods

        #region Methods

        // Called from parent to configure the control.
        public void SetTemplateSelection(CValueServer InvoiceValueServer, CValueServer QuoteValueServer, CValueServer CreditNoteValueServer, CValueServer DeliveryNoteValueServer, CValueServer StatementValueServer, CDataAccess DataAccess, CTemplateSelection TemplateSelection)
        {

            s_DataAccess = DataAccess;

            s_elcInvoiceTemplate = InvoiceValueServer;
            s_elcQuoteTemplate = QuoteValueServer;
            s_elcCreditNoteTemplate = CreditNoteValueServer;
            s_elcDeliveryNoteTemplate = DeliveryNoteValueServer;
            s_elcStatementTemplate = StatementValueServer;

            s_TemplateSelection = TemplateSelection;

            // Both help icons occupy the top right corner with different tooltip texts, and this
            // branch leaves exactly one of them visible according to the static TemplateEditor
            // flag.
            if (CDataAccess.TemplateEditor == true)
            {
                this.pictureBoxTemplateHelp.Visible = true;
                this.pictureBoxTemplateHelpNoEditor.Visible = false;
            }
            else
            {
                this.pictureBoxTemplateHelpNoEditor.Visible = true;
                this.pictureBoxTemplateHelp.Visible = false;
            }
            // Because configuration ends with a full refresh, calling SetTemplateSelection again
            // with new objects rebinds every row.
            RefreshTemplateSelection();
        }

        private void RefreshTemplateSelection()
        {
            // Unhooking first means that if a child raises its change event while its value is
            // being set, none of this control's handlers write that value back or fire the event;
            // it also keeps repeated refreshes from subscribing a handler twice.
            RemoveTemplateTracking();
            UpdateTemplateSelectionProperties();
            SetTemplateTracking();
        }

        private void UpdateTemplateSelectionProperties()
        {
            List<string> strClientDocuments, strProducts, strSystem, strLogo, strLetterhead;
            s_DataAccess.TemplateManager.CategorisedFiles(out strProducts, out strClientDocuments, out strSystem, out strLogo, out strLetterhead);

            // The invoice row reads and later writes TemplateFileName, while every other row uses
            // a property named after its own document kind; a child's row and its handler must use
            // the same property.
            singleTemplateSelectorInvoice.SetTemplateSelection(s_elcInvoiceTemplate, s_DataAccess, s_TemplateSelection.TemplateFileName, CTemplateEditInfo.T_ITEM_TYPE.TEMPLATE_INVOICE);
            singleTemplateSelectorQuote.SetTemplateSelection(s_elcQuoteTemplate, s_DataAccess, s_TemplateSelection.QuoteTemplateFileName, CTemplateEditInfo.T_ITEM_TYPE.TEMPLATE_QUOTE);
            singleTemplateSelectorCreditNote.SetTemplateSelection(s_elcCreditNoteTemplate, s_DataAccess, s_TemplateSelection.CreditNoteTemplateFileName, CTemplateEditInfo.T_ITEM_TYPE.TEMPLATE_CREDIT_NOTE);
            singleTemplateSelectorDeliveryNote.SetTemplateSelection(s_elcDeliveryNoteTemplate, s_DataAccess, s_TemplateSelection.DeliveryNoteTemplateFileName, CTemplateEditInfo.T_ITEM_TYPE.TEMPLATE_DELIVERY_NOTE);
            singleTemplateSelectorStatement.SetTemplateSelection(s_elcStatementTemplate, s_DataAccess, s_TemplateSelection.StatementTemplateFileName, CTemplateEditInfo.T_ITEM_TYPE.TEMPLATE_STATEMENT);
        }

        /// <summary>
        /// Removing a handler that was never added does nothing in C#, so the first refresh can run
        /// this before any subscription exists.
        /// </summary>
        private void RemoveTemplateTracking()
        {
            this.singleTemplateSelectorDeliveryNote.SelectedTemplateChanged -= new SingleTemplateSelectorControl.SelectedTemplateChangedHandler(singleTemplateSelectorDeliveryNote_SelectedTemplateChanged);
            this.singleTemplateSelectorStatement.SelectedTemplateChanged -= new SingleTemplateSelectorControl.SelectedTemplateChangedHandler(singleTemplateSelectorStatement_SelectedTemplateChanged);
            this.singleTemplateSelectorInvoice.SelectedTemplateChanged -= new SingleTemplateSelectorControl.SelectedTemplateChangedHandler(singleTemplateSelectorInvoice_SelectedTemplateChanged);
            this.singleTemplateSelectorCreditNote.SelectedTemplateChanged -= new SingleTemplateSelectorControl.SelectedTemplateChangedHandler(singleTemplateSelectorCreditNote_SelectedTemplateChanged);
            this.singleTemplateSelectorQuote.SelectedTemplateChanged -= new SingleTemplateSelectorControl.SelectedTemplateChangedHandler(singleTemplateSelectorQuote_SelectedTemplateChanged);
        }

        /// <summary>
        /// Called only after the children hold their current values, so from here on every change
        /// comes from the user.
        /// </summary>
        private void SetTemplateTracking()
        {
            this.singleTemplateSelectorDeliveryNote.SelectedTemplateChanged += new SingleTemplateSelectorControl.SelectedTemplateChangedHandler(singleTemplateSelectorDeliveryNote_SelectedTemplateChanged);
            this.singleTemplateSelectorStatement.SelectedTemplateChanged += new SingleTemplateSelectorControl.SelectedTemplateChangedHandler(singleTemplateSelectorStatement_SelectedTemplateChanged);
            this.singleTemplateSelectorInvoice.SelectedTemplateChanged +=new SingleTemplateSelectorControl.SelectedTemplateChangedHandler(singleTemplateSelectorInvoice_SelectedTemplateChanged);
            this.singleTemplateSelectorCreditNote.SelectedTemplateChanged +=new SingleTemplateSelectorControl.SelectedTemplateChangedHandler(singleTemplateSelectorCreditNote_SelectedTemplateChanged);
            this.singleTemplateSelectorQuote.SelectedTemplateChanged +=new SingleTemplateSelectorControl.SelectedTemplateChangedHandler(singleTemplateSelectorQuote_SelectedTemplateChanged);
        }

        /// <summary>
        /// Each handler follows the same order: store the child's new file name on the shared
        /// selection, then fire, so RefreshForms and subscribers already see the updated name.
        /// </summary>
        private void singleTemplateSelectorQuote_SelectedTemplateChanged()
        {
            s_TemplateSelection.QuoteTemplateFileName = singleTemplateSelectorQuote.TemplateSelection;
            FireTemplateEvent(s_TemplateSelection, T_ITEM_TYPE.QUOTE);
        }

        /// <summary>
        /// Example: picking a different invoice template sets s_TemplateSelection.TemplateFileName
        /// to the child's TemplateSelection, then raises SelectedTemplateChanged with INVOICE.
        /// </summary>
        private void singleTemplateSelectorInvoice_SelectedTemplateChanged()
        {
            s_TemplateSelection.TemplateFileName = singleTemplateSelectorInvoice.TemplateSelection;
            FireTemplateEvent(s_TemplateSelection, T_ITEM_TYPE.INVOICE);
        }

        private void singleTemplateSelectorCreditNote_SelectedTemplateChanged()
        {
            s_TemplateSelection.CreditNoteTemplateFileName = singleTemplateSelectorCreditNote.TemplateSelection;
            FireTemplateEvent(s_TemplateSelection, T_ITEM_TYPE.CREDIT_NOTE);
        }

        private void singleTemplateSelectorDeliveryNote_SelectedTemplateChanged()
        {
            s_TemplateSelection.DeliveryNoteTemplateFileName = singleTemplateSelectorDeliveryNote.TemplateSelection;
            FireTemplateEvent(s_TemplateSelection, T_ITEM_TYPE.DELIVERY_NOTE);
        }

        private void singleTemplateSelectorStatement_SelectedTemplateChanged()
        {
            s_TemplateSelection.StatementTemplateFileName = singleTemplateSelectorStatement.TemplateSelection;
            FireTemplateEvent(s_TemplateSelection, T_ITEM_TYPE.STATEMENT);
        }

        #endregion


        //		Private Internal Subs


        #region Private Internal Subs
        private void FireTemplateEvent(CTemplateSelection TemplateSelection, T_ITEM_TYPE ItemType)
        {
            // The handlers dereference s_TemplateSelection before calling here, so this check only
            // guards direct calls with a null argument.
            if (TemplateSelection != null)
            {
                // RefreshForms runs before subscribers are notified, so a listener that reads the
                // forms sees them already refreshed.
                TemplateSelection.RefreshForms();
                // The event delegate is null when nothing has subscribed, so it is tested before
                // it is invoked.
                if (SelectedTemplateChanged != null)
                    SelectedTemplateChanged(ItemType);
            }
        }

        #endregion

        //		Public Enums

        #region Public Enums
        public enum T_ITEM_TYPE
        {
            /// <summary>
            /// The members take the default values 0 to 4 in this order, so reordering them changes
            /// the numbers any stored or compared value depends on.
            /// </summary>
            INVOICE,
            QUOTE,
            CREDIT_NOTE,
            DELIVERY_NOTE,
            STATEMENT
        }

        #endregion
    }
}
