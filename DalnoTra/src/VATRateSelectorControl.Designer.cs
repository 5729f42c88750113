namespace DalnoTra
{
    partial class VATRateSelectorControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxVATRate = new System.Windows.Forms.ComboBox();
            this.labelVATRateSelector = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // comboBoxVATRate
            // 
            this.comboBoxVATRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxVATRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVATRate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.comboBoxVATRate.FormattingEnabled = true;
            this.comboBoxVATRate.Location = new System.Drawing.Point(0, 0);
            this.comboBoxVATRate.Margin = new System.Windows.Forms.Padding(0);
            this.comboBoxVATRate.Name = "comboBox";
            this.comboBoxVATRate.Size = new System.Drawing.Size(230, 21);
            this.comboBoxVATRate.TabIndex = 0;
            this.comboBoxVATRate.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxVATRateSelectedIndexChanged);
            this.comboBoxVATRate.Enter += new System.EventHandler(this.OnComboBoxVATRateEnter);
            this.comboBoxVATRate.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.OnComboBoxVATRatePreviewKeyDown);
            this.comboBoxVATRate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnComboBoxVATRateKeyDown);
            // 
            // labelVATRateSelector
            // 
            this.labelVATRateSelector.AutoSize = true;
            this.labelVATRateSelector.Location = new System.Drawing.Point(3, 47);
            this.labelVATRateSelector.Name = "label1";
            this.labelVATRateSelector.Size = new System.Drawing.Size(35, 13);
            this.labelVATRateSelector.TabIndex = 1;
            this.labelVATRateSelector.Text = "label1";
            // 
            // VATRateSelectorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelVATRateSelector);
            this.Controls.Add(this.comboBoxVATRate);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "VATRateSelectorControl";
            this.Size = new System.Drawing.Size(230, 25);
            this.SizeChanged += new System.EventHandler(this.OnVATRateSelectorControlSizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBoxVATRate;
        private System.Windows.Forms.Label labelVATRateSelector;
    }
}
