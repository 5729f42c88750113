/*
 * Hosts drawing done by others: the control paints nothing itself but passes each Paint call on to
 * whatever handlers are attached to PaintEvent. Scrolling and Clear both invalidate it, so those
 * handlers are asked to draw again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalnoTra {
    public class ReportPaintControl : UserControl {
        private System.ComponentModel.IContainer components;

        public delegate void PaintHandler(Object sender, PaintEventArgs e);
        public event PaintHandler PaintEvent;

        public ReportPaintControl() {
            InitializeComponent();

            this.AutoScroll = false;
            this.HScroll = false;
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.DoubleBuffered = true;
            this.Name = "ReportPaintControl";
            this.Size = new System.Drawing.Size(576, 429);
            this.Scroll += new ScrollEventHandler(this.OnScroll);
            this.Paint += new PaintEventHandler(this.OnPaint);
            this.ResumeLayout(false);
        }

        private void OnPaint(object sender, PaintEventArgs e) {
            if (PaintEvent != null) {
                // With no handler attached, the control shows only its white background.
                PaintEvent(sender, e);
            }
        }

        private void OnScroll(object sender, ScrollEventArgs e) {
            // Invalidating makes the PaintEvent handlers redraw the whole area after each scroll
            // step.
            Invalidate();
        }

        /// <summary>Back to the top, to be painted anew.</summary>
        public void Clear() {
            AutoScrollPosition = Point.Empty;
            Invalidate();
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

    }    
}
