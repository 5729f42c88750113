/*
 * Edits a VAT rate through one numeric text box, set up in the designer for three decimal places
 * between 0 and 100, and hands it out as a CVATRate. Changes in the box are passed on through
 * ValueUpdated with no arguments, so listeners read VATRate back themselves.
 */
using System;
using System.Windows.Forms;


namespace DalnoTra {
    public partial class VATRateControl : UserControl {

        public delegate void ValueUpdatedHandler(); 
        public event ValueUpdatedHandler ValueUpdated;

        public VATRateControl() {
            InitializeComponent();
        }

        public CVATRate VATRate {
            set {
                // A null rate is ignored and leaves the box as it was.
                if (value != null) {
                    textBoxVATRate.ValueAsNumber = value.VATRateValue;
                }
            }

            get {
                // Each read returns a new CVATRate holding the box's current value.
                CVATRate TheVATRate = new CVATRate();
                // A rate outside the box's range (0 to 100) is brought inside it.
                textBoxVATRate.ClipAmount();
                TheVATRate.VATRateValue = textBoxVATRate.ValueAsNumber;
                return TheVATRate;
            }
        }

        /// <summary>
        /// Wired to the box's ValueChanged event in InitializeComponent.
        /// </summary>
        private void NumericUpDown_ValueChanged(Object _Sender) {
            if (ValueUpdated != null) {
                ValueUpdated();
            }
        }

        private void numericUpDown_ValueChanged(object sender, EventArgs e) {
            if (ValueUpdated != null) {
                ValueUpdated();
            }
        }

		protected override void Dispose (bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose ();
				}
			}
			base.Dispose (disposing);
		}

    }

}
