/*
 * Provides a one-tab settings panel for a vertical line on a display. SetDisplayObject binds a
 * vertical-line display object and loads its border line style (dash, color, thickness and both
 * end caps) into the embedded LinePropertiesControl. Edits in that control raise a before event
 * and an after event. The after event calls the display object's PropertiesChanged, reloads the
 * panel if that returns true, and then notifies the registered listener.
 */
using TalsaRia.Properties;

namespace TalsaRia {
        public class CDisplayVerticalLineObjectPropertiesControl : System.Windows.Forms.UserControl, InterfaceDisplayObjectProperties {
        private System.ComponentModel.IContainer components;
        private LinePropertiesControl linePropertiesControl;
        private C1.Win.C1SuperTooltip.C1SuperTooltip superTooltip;
        private System.Windows.Forms.PictureBox infoPictureBox;
        private FlatTabControl flatTabControl;
        private System.Windows.Forms.TabPage lineStyleTabPage;
        private CVerticalLine verticalLine;
        private CDisplayVerticalLineObject displayObject;
        private InterfaceDisplayObjectPropertiesUpdated propertiesUpdated;
        public CDisplayVerticalLineObjectPropertiesControl() {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Subscribes both handlers to the line panel's events, which is the only route by which
        /// edits reach this control; the info icon's tooltip text is read from the form's
        /// resources.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CDisplayVerticalLineObjectPropertiesControl));
            this.superTooltip = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
            this.flatTabControl = new FlatTabControl();
            this.lineStyleTabPage = new System.Windows.Forms.TabPage();
            this.linePropertiesControl = new LinePropertiesControl();
            this.infoPictureBox = new System.Windows.Forms.PictureBox();
            this.flatTabControl.SuspendLayout();
            this.lineStyleTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infoPictureBox)).BeginInit();
            this.SuspendLayout();
            this.superTooltip.AutoPopDelay = 10000;
            this.superTooltip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.superTooltip.IsBalloon = true;
            this.flatTabControl.Controls.Add(this.lineStyleTabPage);
            this.flatTabControl.Location = new System.Drawing.Point(3, 3);
            this.flatTabControl.myBackColor = System.Drawing.SystemColors.ControlLight;
            this.flatTabControl.Name = "flatTabControl1";
            this.flatTabControl.SelectedIndex = 0;
            this.flatTabControl.Size = new System.Drawing.Size(279, 215);
            this.flatTabControl.TabIndex = 126;
            this.lineStyleTabPage.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lineStyleTabPage.Controls.Add(this.linePropertiesControl);
            this.lineStyleTabPage.Controls.Add(this.infoPictureBox);
            this.lineStyleTabPage.Location = new System.Drawing.Point(4, 25);
            this.lineStyleTabPage.Name = "tabPage1";
            this.lineStyleTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.lineStyleTabPage.Size = new System.Drawing.Size(271, 186);
            this.lineStyleTabPage.TabIndex = 0;
            this.lineStyleTabPage.Text = "Line Style";
            this.linePropertiesControl.BackColor = System.Drawing.Color.Transparent;
            this.linePropertiesControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.linePropertiesControl.Location = new System.Drawing.Point(6, 34);
            this.linePropertiesControl.Name = "LinePropertiesControl1";
            this.linePropertiesControl.Size = new System.Drawing.Size(244, 135);
            this.linePropertiesControl.TabIndex = 0;
            this.linePropertiesControl.PropertiesWillChange += new LinePropertiesControl.PropertiesChangedHandler(this.OnLinePropertiesWillChange);
            this.linePropertiesControl.PropertiesChanged += new LinePropertiesControl.PropertiesChangedHandler(this.OnLinePropertiesChanged);
            this.infoPictureBox.Image = ((System.Drawing.Image)(Resources.info_16));
            this.infoPictureBox.Location = new System.Drawing.Point(6, 6);
            this.infoPictureBox.Name = "pictureBox1";
            this.infoPictureBox.Size = new System.Drawing.Size(21, 22);
            this.infoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.infoPictureBox.TabIndex = 111;
            this.infoPictureBox.TabStop = false;
            this.superTooltip.SetToolTip(this.infoPictureBox, resources.GetString("pictureBox1.ToolTip"));
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flatTabControl);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Name = "CDisplayVerticalLineObjectPropertiesControl";
            this.Size = new System.Drawing.Size(289, 224);
            this.flatTabControl.ResumeLayout(false);
            this.lineStyleTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.infoPictureBox)).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Any other object, including null, fails the is check, so the method returns false
        /// without touching the panel.
        /// </summary>
        public bool SetDisplayObject(CDisplayObject DisplayObject) {
                        if (DisplayObject is CDisplayVerticalLineObject) {
                displayObject = DisplayObject as CDisplayVerticalLineObject;
                verticalLine = displayObject.FormObject as CVerticalLine;
                // The panel's fields are overwritten from the line here, so the tab always
                // reflects the line's current values and no edit from a previous object carries
                // over.
                linePropertiesControl.SetProperties(verticalLine.Region.BorderStyle.LineStyle.DashStyle, verticalLine.Region.BorderStyle.LineStyle.LineColor, verticalLine.Region.BorderStyle.LineStyle.LineThickness, verticalLine.Region.BorderStyle.LineStyle.StartCap, verticalLine.Region.BorderStyle.LineStyle.EndCap, true);
                return true;
            }
            // The display object is left unchanged, so OnLinePropertiesChanged still reaches the
            // earlier display object after a rejected call.
            verticalLine = null;
            return false;
        }
        /// <summary>
        /// Only one listener is held, so a later call replaces the earlier one rather than adding
        /// to it.
        /// </summary>
        public void AddPropertiesUpdated(InterfaceDisplayObjectPropertiesUpdated PropertiesUpdatedInterface) {
            propertiesUpdated = PropertiesUpdatedInterface;
        }
                /// <summary>
                /// Requires a prior successful SetDisplayObject, since displayObject and
                /// verticalLine are read here without null checks.
                /// </summary>
                private void OnLinePropertiesChanged() {
            // Refresh the panel only when the display object reports a change, since it may have
            // altered or rejected the edit.
            if (displayObject.PropertiesChanged()) {
                linePropertiesControl.SetProperties(verticalLine.Region.BorderStyle.LineStyle.DashStyle, verticalLine.Region.BorderStyle.LineStyle.LineColor, verticalLine.Region.BorderStyle.LineStyle.LineThickness, verticalLine.Region.BorderStyle.LineStyle.StartCap, verticalLine.Region.BorderStyle.LineStyle.EndCap, true);
            }
            // The listener is told after the line and panel are updated, so it sees the final
            // values.
            if (propertiesUpdated != null) {
                propertiesUpdated.PropertiesChanged();
            }
        }
                /// <summary>
                /// Fires before the edit is applied, letting the listener record the prior state.
                /// </summary>
                private void OnLinePropertiesWillChange() {
            // With no listener registered, the before event is simply dropped.
            if (propertiesUpdated != null) {
                propertiesUpdated.PropertiesWillChange();
            }
        }
    }
}
