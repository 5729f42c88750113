/*
 * A user control that shows a drop-down of installed font family names and raises a parameterless
 * event when the user picks a different one. The constructor fills the list and selects the first
 * entry before attaching the change handler, so building the control raises no event. The Family
 * setter also detaches that handler around its own change, so only selections made in the combo
 * box reach subscribers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TalsaRia {
    public class FontPickerControl : UserControl {

        public new delegate void FontSelectionChangedHandler ();
        private event FontSelectionChangedHandler FontSelectionChangedEv;
        /// <summary>
        /// These accessors forward subscriptions to the private event, which the combo box handler
        /// invokes.
        /// </summary>
        public event FontSelectionChangedHandler FontSelectionChanged {
            add {
                FontSelectionChangedEv += value;
            }
            remove {
                FontSelectionChangedEv -= value;
            }
        }

        private IContainer components = null;
        private ComboBox m_comboBoxFonts;

        public FontPickerControl () {
            InitializeComponent ();
            foreach (FontFamily family in FontFamily.Families) {
                m_comboBoxFonts.Items.Add (family.Name);
            }
            // With Sorted set, index 0 is the alphabetically first family name.
            m_comboBoxFonts.SelectedIndex = 0;
            m_comboBoxFonts.SelectedIndexChanged += m_comboBoxFonts_SelectedIndexChanged;
        }

        /// <summary>
        /// Relays combo box selection changes to subscribers, skipping the call when none are
        /// attached.
        /// </summary>
        void m_comboBoxFonts_SelectedIndexChanged (object sender, EventArgs e) {
            if (FontSelectionChangedEv != null)
                FontSelectionChangedEv ();
        }

        public string Family {
            // Yields null when nothing is selected.
            get { return (string) m_comboBoxFonts.SelectedItem; }
            set {
                // The finally block reattaches the handler even if the assignment throws, so it is
                // neither lost nor added twice.
                try {
                    // Remove the change event handler so that it wont fire while this change.
                    m_comboBoxFonts.SelectedIndexChanged -= m_comboBoxFonts_SelectedIndexChanged;
                    // SelectedItem is set within try catch if value is not present in the list.
                    m_comboBoxFonts.SelectedItem = value;
                } catch (Exception) {
                }
                finally {
                    // Reinstate SelectedIndexChanged event handler.
                    m_comboBoxFonts.SelectedIndexChanged += m_comboBoxFonts_SelectedIndexChanged;
                }
            }
        }

        protected override void Dispose (bool disposing) {
            if (disposing) {
                if (components != null)
                    components.Dispose ();
            }
            base.Dispose (disposing);
        }

        private void InitializeComponent () {
            this.m_comboBoxFonts = new ComboBox ();
            this.SuspendLayout ();
            // 
            // m_comboBoxFonts
            // 
            this.m_comboBoxFonts.Dock = DockStyle.Fill;
            // DropDownList stops typed text, so the user can only choose a listed name.
            this.m_comboBoxFonts.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxFonts.FormattingEnabled = true;
            this.m_comboBoxFonts.Location = new Point (0, 0);
            this.m_comboBoxFonts.Name = "m_comboBoxFonts";
            this.m_comboBoxFonts.Size = new Size (259, 21);
            this.m_comboBoxFonts.Sorted = true;
            this.m_comboBoxFonts.TabIndex = 0;
            // 
            // FontPickerControl
            // 
            this.AutoScaleDimensions = new SizeF (6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add (this.m_comboBoxFonts);
            this.Name = "FontPickerControl";
            this.Size = new Size (259, 22);
            this.ResumeLayout (false);
        }
    }
}
