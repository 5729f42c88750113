/*
 * A drop-down of VAT rates wrapped as a user control. SetItems fills the list from the data access
 * object, selecting a given rate or the company default and appending that rate if the list lacks
 * it. A flag held during filling keeps the selection callback from firing. Later selection changes
 * raise VATRateSelected, and the list's key presses are re-raised through a KeyDown event that
 * hides the inherited one. When read-only, entering the list passes focus to the label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace DalnoTra
{
    public partial class VATRateSelectorControl : UserControl
    {
        public delegate void VATRateSelectedHandler(CVATRate VATRate);

        public delegate void KeyDownHandler(object sender, KeyEventArgs e);

        public event VATRateSelectedHandler VATRateSelected = null;

        /// <summary>
        /// Hides UserControl.KeyDown; OnComboBoxVATRateKeyDown raises it with this control, not the
        /// combo box, as sender.
        /// </summary>
        public new event KeyDownHandler KeyDown = null;

        /// <summary>
        /// True only while SetItems rebuilds the list, so the selection events it causes do not
        /// reach VATRateSelected.
        /// </summary>
        private bool mblnSettingItems = false;

        private bool mblnReadOnly = false;

        public VATRateSelectorControl()
        {
            InitializeComponent();
            this.comboBoxVATRate.DropDownHeight = 200;
            this.comboBoxVATRate.DropDownWidth = 300;
         }

        public void SetItems(CDataAccess DataAccess, CVATRate VATRate)
        {
            int i = 0;
            int intSelectedIndex = -1;

            this.mblnSettingItems = true;
            CVATRates rdaVATRates = DataAccess.VATRates;

            // The default rate is used only when no rate was passed and the company is
            // VAT-registered.
            if (VATRate == null && DataAccess != null && DataAccess.CompanyData != null &&
                DataAccess.CompanyData.VATRegistered)
            {
                VATRate = DataAccess.VATRates.DefaultVATRate(DataAccess);
            }

            this.comboBoxVATRate.Items.Clear();

            for (i = 0; i < rdaVATRates.Count; i++)
            {
                this.comboBoxVATRate.Items.Add(rdaVATRates[i]);
                if (rdaVATRates[i].Equals(VATRate))
                {
                    intSelectedIndex = i;
                }
            }

            // Reached with a null rate when the company is not VAT-registered.
            if (VATRate == null)
            {
                // With no rate given and no default applied, the first entry, if any, is selected.
                intSelectedIndex = this.comboBoxVATRate.Items.Count > 0 ? 0 : -1;
            }
            else if (intSelectedIndex == -1)
            {
                // A rate missing from the list is appended and selected; with three listed rates
                // it gets index 3.
                this.comboBoxVATRate.Items.Add(VATRate);
                intSelectedIndex = this.comboBoxVATRate.Items.Count - 1;
            }

            this.comboBoxVATRate.SelectedIndex = intSelectedIndex;
            this.mblnSettingItems = false;
        }

        public CVATRate Value
        {
            get
            {
                // Returns a fresh object holding only the selected item's VATRateValue, or a new
                // default CVATRate when nothing is selected.
                CVATRate VATRate = new CVATRate();

                if (this.comboBoxVATRate.SelectedItem is CVATRate && this.comboBoxVATRate.Items.Count != 0)
                {
                    VATRate = new CVATRate();
                    VATRate.VATRateValue = ((CVATRate)this.comboBoxVATRate.SelectedItem).VATRateValue;
                }
                return VATRate;
            }
            set
            {
                // Null is ignored and the current selection is kept.
                if (value == null)
                {
                    return;
                }

                if (!(this.comboBoxVATRate.Items.Contains(value)))
                {
                    this.comboBoxVATRate.Items.Add(value);
                }
                // Unlike SetItems, this runs with the flag clear, so VATRateSelected is raised.
                this.comboBoxVATRate.SelectedItem = value;
            }
        }

        private void OnComboBoxVATRateSelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.mblnSettingItems)
            {
                return;
            }

            if (this.VATRateSelected != null)
            {
                this.VATRateSelected((CVATRate)this.comboBoxVATRate.SelectedItem);                
            }
        }

        public bool ReadOnly
        {
            set
            {
                // Write-only; only the back colour and the Enter handler read it.
                this.mblnReadOnly = value;
                if (this.mblnReadOnly == true)
                {
                    this.comboBoxVATRate.BackColor = System.Drawing.Color.WhiteSmoke;
                } else {
                    this.comboBoxVATRate.BackColor = System.Drawing.Color.White;
                }
            }
        }

        private void OnComboBoxVATRateEnter(object sender, EventArgs e)
        {
            if (this.mblnReadOnly)
            {
                this.labelVATRateSelector.Focus();
            }
        }

        private void OnVATRateSelectorControlSizeChanged(object sender, EventArgs e)
        {
            if (this.Height != this.comboBoxVATRate.Height)
            {
                // Pins the control to the combo box's height whatever size a container sets.
                this.Height = this.comboBoxVATRate.Height;
            }
        }

        private void OnComboBoxVATRateKeyDown(object sender, KeyEventArgs e)
        {
            if (this.KeyDown != null)
            {
                this.KeyDown(this, e);
            }
        }

        private void OnComboBoxVATRatePreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (this.KeyDown != null)
            {
                // Marking Tab as an input key lets it reach the KeyDown handler instead of just
                // moving focus, but only when someone subscribes.
                if (e.KeyData == Keys.Tab)
                {
                    e.IsInputKey = true;
                }
            }
        }
    }
}
