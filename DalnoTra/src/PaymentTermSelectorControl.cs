/*
 * Shows a drop-down list of payment terms and reports the user's choice. SetItems fills the list
 * from DataAccess.PaymentTerms, skipping duplicates by Equals, and selects a given term, adding it
 * if it is missing. A flag stops that programmatic refill from raising PaymentTermSelected, so
 * only later selection changes raise it, passing the selected item. Value reads the current
 * selection. Setting ReadOnly tints the box and moves focus away from it whenever it is entered.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DalnoTra
{
    public class PaymentTermSelectorControl : UserControl
    {
        public delegate void PaymentTermSelectedHandler(CPaymentTerm PaymentTerm);
        public event PaymentTermSelectedHandler PaymentTermSelected;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cboPaymentTerm;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// True only while SetItems runs, so clearing and reselecting the list does not raise
        /// PaymentTermSelected.
        /// </summary>
        private bool bSuppressIndexChangeEvent = false;

        /// <summary>
        /// Set only through ReadOnly and read by OnEnter.
        /// </summary>
        private bool bSelectParentContainerOnFocus = false;

        public PaymentTermSelectorControl()
        {
            InitializeComponent();
        }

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
            this.cboPaymentTerm = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cboPaymentTerm
            // 
            this.cboPaymentTerm.BackColor = System.Drawing.SystemColors.Window;
            this.cboPaymentTerm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboPaymentTerm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPaymentTerm.FormattingEnabled = true;
            this.cboPaymentTerm.Location = new System.Drawing.Point(0, 0);
            this.cboPaymentTerm.Margin = new System.Windows.Forms.Padding(0);
            this.cboPaymentTerm.Name = "comboBox";
            this.cboPaymentTerm.Size = new System.Drawing.Size(259, 21);
            this.cboPaymentTerm.TabIndex = 0;
            this.cboPaymentTerm.Enter += new System.EventHandler(this.OnEnter);
            this.cboPaymentTerm.SelectedIndexChanged += new System.EventHandler(this.SelectPaymentType);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(212, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "label1";
            // 
            // PaymentTermSelectorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboPaymentTerm);
            this.Name = "PaymentTermSelectorControl";
            this.Size = new System.Drawing.Size(259, 21);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public void SetItems(CDataAccess DataAccess, CPaymentTerm PaymentTerm)
        {
            CPaymentTerms PaymentTerms;
            int iIndex;
            int i;
            bool bFound;

            bSuppressIndexChangeEvent = true;
            PaymentTerms = DataAccess.PaymentTerms;
            cboPaymentTerm.Items.Clear();

            // Each stored term is compared with everything already added, so only the first of
            // equal terms appears; stored terms A, B, A give the list A, B.
            for (i = 0; i < PaymentTerms.Count; i++)
            {
                bFound = false;
                foreach (CPaymentTerm Item in cboPaymentTerm.Items)
                {
                    if (((CPaymentTerm)PaymentTerms[i]).Equals(Item))
                    {
                        bFound = true;
                        break;
                    }
                }
                if (!bFound)
                {
                    cboPaymentTerm.Items.Add(PaymentTerms[i]);
                }
            }

            if (PaymentTerm != null)
            {
                // When nothing matches, iIndex ends equal to Items.Count; with 2 items and no
                // match it is 2, so the term is appended and selected at index 2.
                iIndex = 0;
                foreach (CPaymentTerm Item in cboPaymentTerm.Items)
                {
                    if (PaymentTerm.Equals(Item))
                    {
                        break;
                    }
                    iIndex++;
                }
                if (iIndex >= cboPaymentTerm.Items.Count)
                {
                    cboPaymentTerm.Items.Add(PaymentTerm);
                    iIndex = cboPaymentTerm.Items.Count - 1;
                }
            }
            else
            {
                // With no term given, the first stored item, if any, is selected.
                iIndex = cboPaymentTerm.Items.Count > 0 ? 0 : -1;
            }

            // An index of -1 leaves nothing selected when the list is empty.
            cboPaymentTerm.SelectedIndex = iIndex;
            bSuppressIndexChangeEvent = false;
        }

        public CPaymentTerm Value
        {
            get
            {
                // An empty list yields a new default term rather than a cast of a missing
                // selection.
                if (cboPaymentTerm.Items.Count == 0)
                {

                    return new CPaymentTerm();
                }
                else
                {

                    return (CPaymentTerm)cboPaymentTerm.SelectedItem;
                }
            }
        }

        private void SelectPaymentType(object sender, System.EventArgs e)
        {
            if (bSuppressIndexChangeEvent)
            {
                return;
            }
            if (PaymentTermSelected != null)
            {
                PaymentTermSelected((CPaymentTerm)cboPaymentTerm.SelectedItem);
            }
        }

        private void OnEnter(object sender, System.EventArgs e)
        {
            if (bSelectParentContainerOnFocus)
            {
                // Focus passes to the label as soon as the box is entered, so a read-only box
                // cannot keep focus.
                label1.Focus();
            }
        }

        public bool ReadOnly
        {
            set
            {
                bSelectParentContainerOnFocus = value;
                if (value)
                {
                    cboPaymentTerm.BackColor = Color.WhiteSmoke;
                }
                else
                {
                    cboPaymentTerm.BackColor = Color.White;
                }
            }
        }
	}
}
