/*
 * Shows a drop-down list of template files with an Edit button beside it, and tracks which
 * template is currently selected. SetTemplateSelection has to be called first: it stores the value
 * server, the data access object, the starting selection and the item type, then fills the list
 * from the template manager's categorised file lists. Each refill runs with the selection handler
 * detached, so filling the list from code does not trigger a user-selection round. Picking an
 * entry, or saving in the template editor, updates the stored selection, rebuilds the list and
 * raises SelectedTemplateChanged. TemplateSelection exposes only the file-name part of the stored
 * selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using PelviMexUtilities;
using TalsaRia;
using MessageBox = System.Windows.Forms.MessageBox;


namespace DalnoTra
{
    public class SingleTemplateSelectorControl : UserControl
    {
        public delegate void SelectedTemplateChangedHandler();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox comboBoxTemplateName;
        private System.Windows.Forms.Button buttonEditInvoice;
        private TalsaRia.CValueServer vs;
        private CDataAccess mDataAccess;
        private CTemplateEditInfo.T_ITEM_TYPE mItemType;
        /// <summary>
        /// Holds the current template path or name. It is lower-cased when it comes from
        /// SetTemplateSelection or the combo, but stored as returned when it comes from the editor.
        /// </summary>
        private string mTemplateSelection;
        /// <summary>
        /// Holds whatever list FillFileSelection last received, including null.
        /// </summary>
        private List<string> _FileNames = new List<string>();

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components")]
        protected override void Dispose(bool disposing)
        {
            if (true == disposing)
            {
                if (null != components)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.comboBoxTemplateName = new System.Windows.Forms.ComboBox();
            this.buttonEditInvoice = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // comboBoxTemplateName
            // 
            this.comboBoxTemplateName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxTemplateName.DropDownWidth = 200;
            this.comboBoxTemplateName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTemplateName.FormattingEnabled = true;
            this.comboBoxTemplateName.Location = new System.Drawing.Point(0, 1);
            this.comboBoxTemplateName.MaxDropDownItems = 20;
            this.comboBoxTemplateName.Name = "comboBoxTemplateName";
            this.comboBoxTemplateName.Size = new System.Drawing.Size(178, 21);
            this.comboBoxTemplateName.Sorted = true;
            this.comboBoxTemplateName.TabIndex = 3;
            this.comboBoxTemplateName.SelectedIndexChanged += new System.EventHandler(this.comboBoxTemplateName_SelectedIndexChanged);
            // 
            // buttonEditInvoice
            // 
            this.buttonEditInvoice.Location = new System.Drawing.Point(184, 1);
            this.buttonEditInvoice.Name = "buttonEditInvoice";
            this.buttonEditInvoice.Size = new System.Drawing.Size(46, 23);
            this.buttonEditInvoice.TabIndex = 110;
            this.buttonEditInvoice.Text = "Edit...";
            this.buttonEditInvoice.UseVisualStyleBackColor = true;
            this.buttonEditInvoice.Click += new System.EventHandler(this.buttonEditInvoice_Click);
            // 
            // SingleTemplateSelectorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.buttonEditInvoice);
            this.Controls.Add(this.comboBoxTemplateName);
            this.Name = "SingleTemplateSelectorControl";
            this.Size = new System.Drawing.Size(240, 24);
            this.ResumeLayout(false);
        }

        public event SelectedTemplateChangedHandler SelectedTemplateChanged;

        /// <summary>
        /// Strips any directory from the stored selection, so "c:\data\inv1.xml" is returned as
        /// "inv1.xml".
        /// </summary>
        public string TemplateSelection
        {
            get
            {
                return System.IO.Path.GetFileName(mTemplateSelection);
            }
        }

        /// <summary>
        /// The event is invoked only when at least one handler is attached.
        /// </summary>
        private void RaiseSelectedTemplateChanged()
        {
            if (null != SelectedTemplateChanged)
            {
                SelectedTemplateChanged();
            }
        }

        public SingleTemplateSelectorControl()
        {
            mTemplateSelection = "";
            _FileNames = new List<string>();
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the combo from FileNames and re-selects the entry whose file name matches the
        /// stored selection, ignoring case. When nothing matches, it falls back to the first entry,
        /// and the chosen entry's FileName becomes the new stored selection. When FileNames is
        /// null, the combo is left empty and the stored selection is not changed.
        /// </summary>
        private void FillFileSelection(ComboBox ComboBox, List<string> FileNames, bool sort)
        {
            this._FileNames = FileNames;

            ComboBox.Items.Clear();

            if (null != FileNames)
            {
                CFormName ProposedItem = null;

                foreach (string InvoiceName in FileNames)
                {
                    // This result is used only as a filter: a name for which it yields an empty
                    // string is left out of the list.
                    string TempPath = CTemplateFiles.FormNameWithRemittanceIfNeeded(InvoiceName).ToLower();
                    if (null != TempPath && TempPath != "")
                    {
                        CFormName NewItem = new CFormName(InvoiceName);
                        ComboBox.Items.Add(NewItem);

                        // Only file names are compared, so a stored "c:\a\inv.xml" matches the
                        // list entry "d:\b\INV.xml".
                        if (null != TempPath && Path.GetFileName(mTemplateSelection).ToLower().Equals(Path.GetFileName(InvoiceName).ToLower()))
                        {
                            ProposedItem = NewItem;
                        }
                    }
                }

                if ((null == ProposedItem) == true)
                {
                    // Because the combo is Sorted, index 0 is the first entry in sort order, not
                    // the first name in FileNames.
                    if ((ComboBox.Items.Count > 0) == true)
                    {
                        ComboBox.SelectedIndex = 0;
                        ProposedItem = (CFormName)ComboBox.Items[0];
                    }
                }
                else
                {
                    ComboBox.SelectedItem = ProposedItem;
                }

                if (null != ProposedItem)
                {
                    mTemplateSelection = ProposedItem.FileName;
                }
            }
        }

        private void FillTemplateSelection(bool sort)
        {
            List<string> InvoiceFileNames;
            List<string> CreditFileNames;
            List<string> RemittanceFileNames;
            List<string> QuoteFileNames;
            List<string> Delivery_notes_FileNames;

            this.comboBoxTemplateName.Items.Clear();

            // All five category lists are fetched on every fill, and the item type decides which
            // one is shown.
            mDataAccess.TemplateManager.CategorisedFiles(out InvoiceFileNames, out CreditFileNames, out RemittanceFileNames, out QuoteFileNames, out Delivery_notes_FileNames);

            switch (mItemType)
            {
                case CTemplateEditInfo.T_ITEM_TYPE.TEMPLATE_INVOICE:
                    {
                        FillFileSelection(this.comboBoxTemplateName, InvoiceFileNames, sort);
                    }
                    break;

                // Invoices with a remittance use the same invoice list as plain invoices.
                case CTemplateEditInfo.T_ITEM_TYPE.TEMPLATE_INVOICE_WITH_REMITTANCE:
                    {
                        FillFileSelection(this.comboBoxTemplateName, InvoiceFileNames, sort);
                    }
                    break;

                case CTemplateEditInfo.T_ITEM_TYPE.TEMPLATE_CREDIT_NOTE:
                    {
                        FillFileSelection(this.comboBoxTemplateName, CreditFileNames, sort);
                    }
                    break;

                case CTemplateEditInfo.T_ITEM_TYPE.TEMPLATE_QUOTE:
                    {
                        FillFileSelection(this.comboBoxTemplateName, QuoteFileNames, sort);
                    }
                    break;

                case CTemplateEditInfo.T_ITEM_TYPE.TEMPLATE_DELIVERY_NOTE:
                    {
                        FillFileSelection(this.comboBoxTemplateName, RemittanceFileNames, sort);
                    }
                    break;

                default:
                    {
                        FillFileSelection(this.comboBoxTemplateName, Delivery_notes_FileNames, sort);
                    }
                    break;
            }
        }

        /// <summary>
        /// Detaching the handler stops Items.Clear and the SelectedIndex assignment inside the fill
        /// from calling comboBoxTemplateName_SelectedIndexChanged. Without this, each fill would
        /// start another fill and raise the event again.
        /// </summary>
        private void FillCorrectControlMode(bool sort)
        {
            DisableTemplateSelectionEvent();
            FillTemplateSelection(sort);
            EnableTemplateSelectionEvent();
        }

        private void DisableTemplateSelectionEvent()
        {
            this.comboBoxTemplateName.SelectedIndexChanged -= new System.EventHandler(this.comboBoxTemplateName_SelectedIndexChanged);
        }

        private void EnableTemplateSelectionEvent()
        {
            this.comboBoxTemplateName.SelectedIndexChanged += new System.EventHandler(this.comboBoxTemplateName_SelectedIndexChanged);
        }

        /// <summary>
        /// TemplateSelection must not be null, because Trim is called on it. The data access object
        /// stored here is used by every later fill and by the Edit button.
        /// </summary>
        public void SetTemplateSelection(CValueServer ValueServer, CDataAccess DataAccess, string TemplateSelection, CTemplateEditInfo.T_ITEM_TYPE ItemType)
        {
            vs = ValueServer;
            mDataAccess = DataAccess;
            mTemplateSelection = TemplateSelection.Trim().ToLower();
            mItemType = ItemType;

            FillCorrectControlMode(false);
        }

        /// <summary>
        /// The fill that follows re-selects the same entry, since it matches on file name, and only
        /// then are listeners notified.
        /// </summary>
        private void comboBoxTemplateName_SelectedIndexChanged(object sender, EventArgs e)
        {
            object SelectedObject = this.comboBoxTemplateName.SelectedItem;
            if (null != SelectedObject)
            {
                mTemplateSelection = (SelectedObject as CFormName).FileName.ToLower();
                FillCorrectControlMode(true);
                RaiseSelectedTemplateChanged();
            }
        }

        /// <summary>
        /// Makes sure a custom copy of the template exists, opens the editor on that copy, and on
        /// OK switches the selection to the name the editor returns.
        /// </summary>
        private void buttonEditInvoice_Click(object sender, EventArgs e)
        {
            if (true == CDataAccess.TemplateEditor)
            {
                string NewFileName;
                string TemplateFileName = mTemplateSelection;
                bool CreatedNew = false;
                string OriginalFileName = mTemplateSelection;

                // The call can replace TemplateFileName with the path of a newly made custom copy
                // and report that through CreatedNew. A false result aborts the edit.
                if (false == mDataAccess.TemplateManager.EnsureTemplateIsCustom(ref TemplateFileName, out CreatedNew))
                {
                    return;
                }

                if (CreatedNew)
                {
                    mDataAccess.TemplateManager.ReloadTemplateFiles();
                }

                // When the call switched to a different file, the editor is asked to delete that
                // file if the user cancels.
                bool DeleteFileIfCancelled = !OriginalFileName.Equals(TemplateFileName);

                DialogResult DialogResult = FormTemplateEditor.EditTemplate(vs, mDataAccess, TemplateFileName,
                                                                            mDataAccess.DataPath, mDataAccess.Logo(),
                                                                            mDataAccess.TemplateManager.TemplateFiles,
                                                                            out NewFileName, DeleteFileIfCancelled);

                // The file list is reloaded whatever the dialog result, so the manager reflects
                // any saved, renamed or deleted file.
                mDataAccess.TemplateManager.ReloadTemplateFiles();

                if (DialogResult == DialogResult.OK)
                {
                    mTemplateSelection = NewFileName;

                    FillCorrectControlMode(false);

                    if (null != SelectedTemplateChanged)
                    {
                        SelectedTemplateChanged();
                    }
                }
                else if (CreatedNew)
                {
                    // When the user cancels, a custom copy created for this edit is also deleted
                    // here.
                    CFileUtilities.DeleteFile(TemplateFileName);
                }
            }
            else
            {
                // When template editing is not enabled, the button only shows an information
                // message.
                MessageBox.Show(DalnoTra.Properties.Resources.TEMPLATES_CAN_ONLY_BE_EDITED_IN_PLUS, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
