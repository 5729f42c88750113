namespace TalsaRia
{
    partial class CDisplayColumnsObjectPropertiesControl
    {
        private System.ComponentModel.IContainer components = null;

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
            this.text_groupBox = new System.Windows.Forms.GroupBox();
            this.border_groupBox = new System.Windows.Forms.GroupBox();
            this.valuename_groupBox = new System.Windows.Forms.GroupBox();
            this.valuename_comboBox = new System.Windows.Forms.ComboBox();
            this.field_controls = new TextPropertiesControl();
            this.border_controls = new BorderPropertiesControl();
            this.text_groupBox.SuspendLayout();
            this.border_groupBox.SuspendLayout();
            this.valuename_groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // text_groupBox
            // 
            this.text_groupBox.Controls.Add(this.field_controls);
            this.text_groupBox.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.text_groupBox.Location = new System.Drawing.Point(3, 62);
            this.text_groupBox.Name = "text_groupBox";
            this.text_groupBox.Size = new System.Drawing.Size(257, 108);
            this.text_groupBox.TabIndex = 49;
            this.text_groupBox.TabStop = false;
            this.text_groupBox.Text = "";
            // 
            // border_groupBox
            // 
            this.border_groupBox.Controls.Add(this.border_controls);
            this.border_groupBox.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.border_groupBox.Location = new System.Drawing.Point(3, 176);
            this.border_groupBox.Name = "border_groupBox";
            this.border_groupBox.Size = new System.Drawing.Size(257, 204);
            this.border_groupBox.TabIndex = 50;
            this.border_groupBox.TabStop = false;
            this.border_groupBox.Text = "";
            // 
            // valuename_groupBox
            // 
            this.valuename_groupBox.Controls.Add(this.valuename_comboBox);
            this.valuename_groupBox.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valuename_groupBox.Location = new System.Drawing.Point(5, 3);
            this.valuename_groupBox.Name = "valuename_groupBox";
            this.valuename_groupBox.Size = new System.Drawing.Size(257, 53);
            this.valuename_groupBox.TabIndex = 52;
            this.valuename_groupBox.TabStop = false;
            this.valuename_groupBox.Text = "";
            // 
            // valuename_comboBox
            // 
            this.valuename_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.valuename_comboBox.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valuename_comboBox.FormattingEnabled = true;
            this.valuename_comboBox.Location = new System.Drawing.Point(6, 19);
            this.valuename_comboBox.Name = "valuename_comboBox";
            this.valuename_comboBox.Size = new System.Drawing.Size(231, 21);
            this.valuename_comboBox.Sorted = true;
            this.valuename_comboBox.TabIndex = 0;
            // 
            // field_controls
            // 
            this.field_controls.BackColor = System.Drawing.Color.Transparent;
            this.field_controls.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.field_controls.Location = new System.Drawing.Point(7, 19);
            this.field_controls.Name = "field_controls";
            this.field_controls.Size = new System.Drawing.Size(244, 84);
            this.field_controls.TabIndex = 44;
            this.field_controls.PropertiesWillChange += new TextPropertiesControl.PropertiesChangedHandler(this.PropertiesWillChange);
            this.field_controls.PropertiesChanged += new TextPropertiesControl.PropertiesChangedHandler(this.PropertiesChanged);
            // 
            // border_controls
            // 
            this.border_controls.BackColor = System.Drawing.Color.Transparent;
            this.border_controls.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.border_controls.Location = new System.Drawing.Point(7, 19);
            this.border_controls.Name = "border_controls";
            this.border_controls.Size = new System.Drawing.Size(244, 182);
            this.border_controls.TabIndex = 0;
            this.border_controls.PropertiesWillChange += new BorderPropertiesControl.PropertiesChangedHandler(this.border_controls_PropertiesWillChange);
            this.border_controls.PropertiesChanged += new BorderPropertiesControl.PropertiesChangedHandler(this.PropertiesChanged);
            // 
            // CDisplayColumnsObjectPropertiesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.valuename_groupBox);
            this.Controls.Add(this.text_groupBox);
            this.Controls.Add(this.border_groupBox);
            this.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CDisplayColumnsObjectPropertiesControl";
            this.Size = new System.Drawing.Size(268, 387);
            this.text_groupBox.ResumeLayout(false);
            this.border_groupBox.ResumeLayout(false);
            this.valuename_groupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private TextPropertiesControl field_controls;
        private BorderPropertiesControl border_controls;
        private System.Windows.Forms.GroupBox text_groupBox;
        private System.Windows.Forms.GroupBox border_groupBox;
        private System.Windows.Forms.GroupBox valuename_groupBox;
        private System.Windows.Forms.ComboBox valuename_comboBox;
    }
}
