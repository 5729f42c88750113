using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace DalnoTra {
    partial class VATRateControl {

        private System.ComponentModel.IContainer components;

        private CNumericTextBoxWithDecimalPlaces textBoxVATRate;

        private System.Windows.Forms.Label labelVATRate;

        private void InitializeComponent () {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VATRateControl));
            this.textBoxVATRate = new DalnoTra.CNumericTextBoxWithDecimalPlaces();
            this.labelVATRate = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBoxVATRate
            // 
            resources.ApplyResources(this.textBoxVATRate, "textBoxVATRate");
            this.textBoxVATRate.AllowPercentages = false;
            this.textBoxVATRate.DecimalPlaces = 3;
            this.textBoxVATRate.DefaultValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxVATRate.DesiredMinDPs = -1;
            this.textBoxVATRate.InnerBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBoxVATRate.MaxValue = 100D;
            this.textBoxVATRate.MinValue = 0D;
            this.textBoxVATRate.Name = "textBoxVATRate";
            this.textBoxVATRate.ReadOnly = false;
            this.textBoxVATRate.Signed = false;
            this.textBoxVATRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.textBoxVATRate.TheBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBoxVATRate.Value = "0.000";
            this.textBoxVATRate.ValueAsNumber = new decimal(new int[] {
            0,
            0,
            0,
            196608});
            this.textBoxVATRate.ValueChanged += new DalnoTra.CNumericTextBoxWithDecimalPlaces.ValueChangedEventHandler(this.NumericUpDown_ValueChanged);
            // 
            // labelVATRate
            // 
            resources.ApplyResources(this.labelVATRate, "labelVATRate");
            this.labelVATRate.Name = "labelVATRate";
            // 
            // VATRateControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelVATRate);
            this.Controls.Add(this.textBoxVATRate);
            this.Name = "VATRateControl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
