/*
 * Declares an empty user control whose only setup is a component container and font-based scaling;
 * Dispose releases that container only when disposing.
 */
using System.Windows.Forms;

namespace App.Drawing
{
    public sealed class SettingsPanel : UserControl
    {
        private System.ComponentModel.IContainer components;

        public SettingsPanel()
        {
            this.InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
