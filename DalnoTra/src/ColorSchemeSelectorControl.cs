/*
 * Shows a set of color swatches inside a flow panel that fills the control, and lets the user pick
 * one. SetColorSchemes rebuilds the swatches from a color list and marks an initial one selected.
 * Clicking a swatch marks it alone as selected and raises SelectedIndexChanged with its position
 * in the panel. The panel's child order is what ties each swatch to its list index.
 */
namespace DalnoTra {
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Collections.Generic;
    using System.ComponentModel;

    public class ColorSchemeSelectorControl : UserControl {
        public delegate void SelectedIndexChangedHandler(int SelectedIndex);

        /// <summary>
        /// Backing delegate for SelectedIndexChanged; it is null while nobody is subscribed, which
        /// the click handler checks before invoking it.
        /// </summary>
        private SelectedIndexChangedHandler SelectedIndexChangedEvent;

        public event SelectedIndexChangedHandler SelectedIndexChanged {
            // Synchronized locks on the control instance, so concurrent add and remove calls
            // cannot interleave their combine steps.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                SelectedIndexChangedEvent = (SelectedIndexChangedHandler)System.Delegate.Combine(SelectedIndexChangedEvent, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                SelectedIndexChangedEvent = (SelectedIndexChangedHandler)System.Delegate.Remove(SelectedIndexChangedEvent, value);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddColor(System.Drawing.Color TheColor) {
            ColorDisplayControl TheCdc = default(ColorDisplayControl);

            TheCdc = new ColorDisplayControl();
            TheCdc.TheColor = TheColor;
            // One shared handler serves every swatch and finds the clicked one by comparing the
            // sender with each panel child.
            TheCdc.Click += ColorDisplayControl_Click;
            flowLayoutPanel.Controls.Add(TheCdc);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ClearSelected() {
            bool DoneSearching = true;

            while (DoneSearching) {
                DoneSearching = false;
                // The scan stops after each removal and the outer loop starts a fresh one, so no
                // enumeration continues over a collection it has just changed. It ends when a full
                // pass finds no swatch.
                foreach (Control TheControl in flowLayoutPanel.Controls) {
                    if (((TheControl is ColorDisplayControl))) {
                        ((ColorDisplayControl)(TheControl)).Click -= ColorDisplayControl_Click;
                        flowLayoutPanel.Controls.Remove(TheControl);
                        DoneSearching = true;
                        break;
                    }
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ColorDisplayControl_Click(object sender, System.EventArgs e) {
            ColorDisplayControl clickedCdc = sender as ColorDisplayControl;
            // Position counter that follows the panel's child order, which is the order
            // SetColorSchemes added the colors in.
            int index = 0;

            foreach (Control control in flowLayoutPanel.Controls) {
                // Direct cast: every panel child must be a ColorDisplayControl, as SetColorSchemes
                // leaves it, or this throws InvalidCastException.
                var TheCdc = (ColorDisplayControl)(control);

                if ((TheCdc == clickedCdc)) {
                    // Clicking the third of four swatches selects it, clears the other three and
                    // reports index 2.
                    TheCdc.Selected = true;
                    // call the event handler function defined by the user of this control
                    if ((SelectedIndexChangedEvent != null)) {
                        SelectedIndexChangedEvent(index);
                    }

                } else {
                    TheCdc.Selected = false;
                }

                index += 1;
            }
        }

        /// <summary>
        /// Sets this control up to contain a list of color schemes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetColorSchemes(List<System.Drawing.Color> Colors, int SelectedIndex) {
            // Layout is suspended while swatches are replaced, so the panel arranges them once at
            // ResumeLayout.
            flowLayoutPanel.SuspendLayout();
            flowLayoutPanel.Controls.Clear();
            foreach (Color nextColor in Colors) {
                AddColor(nextColor);
            }

            // try to keep the selected color scheme selected
            if ((SelectedIndex >= flowLayoutPanel.Controls.Count)) {
                // An index past the end falls back to the first swatch, or to -1 when the list is
                // empty. With three colors and SelectedIndex 5, the first swatch becomes selected.
                if ((flowLayoutPanel.Controls.Count > 0)) {
                    SelectedIndex = 0;
                } else {
                    SelectedIndex = -1;
                }
            }

            // No SelectedIndexChanged event is raised here; only a click reports a selection to
            // subscribers.
            if ((SelectedIndex != -1)) {
                var TheCdc = (flowLayoutPanel.Controls[SelectedIndex] as ColorDisplayControl);
                TheCdc.Selected = true;
            }

            flowLayoutPanel.ResumeLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ColorSchemeSelectorControl() {
            this.InitializeComponent();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing) {
            if ((disposing && (components != null))) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        // Component overrides dispose to clean up the component list.

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Holds the swatches; it is created and docked to fill the control in InitializeComponent.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanel;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent() {
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            //
            //flowLayoutPanel
            //
            this.flowLayoutPanel.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(150, 150);
            this.flowLayoutPanel.TabIndex = 0;
            //
            //ColorSchemeSelectorControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel);
            this.DoubleBuffered = true;
            this.Name = "ColorSchemeSelectorControl";
            this.ResumeLayout(false);
            
        }
    }
}
