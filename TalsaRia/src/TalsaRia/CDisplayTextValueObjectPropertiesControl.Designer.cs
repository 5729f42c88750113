namespace TalsaRia
{
    partial class CDisplayTextValueObjectPropertiesControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CDisplayTextValueObjectPropertiesControl));
            this.ComboBoxSelectedTextValue = new System.Windows.Forms.ComboBox();
            this.PictureBoxValueInfo = new System.Windows.Forms.PictureBox();
            this.LabelLabel = new System.Windows.Forms.Label();
            this.LabelRotation = new System.Windows.Forms.Label();
            this.PictureBoxLabelInfo = new System.Windows.Forms.PictureBox();
            this.TextBoxLabel = new System.Windows.Forms.TextBox();
            this.PictureBoxBorderInfo = new System.Windows.Forms.PictureBox();
            this.BorderPropertiesControl = new BorderPropertiesControl();
            this.SuperTooltip = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
            this.TextPropertiesControl = new TextPropertiesControl();
            this.RotationPropertiesControl = new RotationPropertiesControl();
            this.TabControlProperties = new FlatTabControl();
            this.TabPageValue = new System.Windows.Forms.TabPage();
            this.TabPageBorder = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxValueInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxLabelInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxBorderInfo)).BeginInit();
            this.TabControlProperties.SuspendLayout();
            this.TabPageValue.SuspendLayout();
            this.TabPageBorder.SuspendLayout();
            this.SuspendLayout();
            // 
            // ComboBoxSelectedTextValue
            // 
            this.ComboBoxSelectedTextValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxSelectedTextValue.Font = new System.Drawing.Font("ControlFont", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ComboBoxSelectedTextValue.Location = new System.Drawing.Point(3, 31);
            this.ComboBoxSelectedTextValue.Name = "ComboBoxSelectedTextValue";
            this.ComboBoxSelectedTextValue.Size = new System.Drawing.Size(234, 21);
            this.ComboBoxSelectedTextValue.Sorted = true;
            this.ComboBoxSelectedTextValue.TabIndex = 0;
            // 
            // PictureBoxValueInfo
            // 
            this.PictureBoxValueInfo.Image = global::TalsaRia.Properties.Resources.info_16;
            this.PictureBoxValueInfo.Location = new System.Drawing.Point(3, 3);
            this.PictureBoxValueInfo.Name = "PictureBoxValueInfo";
            this.PictureBoxValueInfo.Size = new System.Drawing.Size(21, 22);
            this.PictureBoxValueInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PictureBoxValueInfo.TabIndex = 109;
            this.PictureBoxValueInfo.TabStop = false;
            this.SuperTooltip.SetToolTip(this.PictureBoxValueInfo, resources.GetString("PictureBoxValueInfo.ToolTip"));
            // 
            // LabelLabel
            // 
            this.LabelLabel.AutoSize = true;
            this.LabelLabel.Font = new System.Drawing.Font("ContentFont", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelLabel.Location = new System.Drawing.Point(1, 68);
            this.LabelLabel.Name = "LabelLabel";
            this.LabelLabel.Size = new System.Drawing.Size(126, 13);
            this.LabelLabel.TabIndex = 110;
            this.LabelLabel.Text = "Label";
            // 
            // LabelRotation
            // 
            this.LabelRotation.AutoSize = true;
            this.LabelRotation.Font = new System.Drawing.Font("ContentFont", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelRotation.Location = new System.Drawing.Point(6, 258);
            this.LabelRotation.Name = "LabelRotation";
            this.LabelRotation.Size = new System.Drawing.Size(104, 13);
            this.LabelRotation.TabIndex = 45;
            this.LabelRotation.Text = "Rotation";
            // 
            // PictureBoxLabelInfo
            // 
            this.PictureBoxLabelInfo.Image = global::TalsaRia.Properties.Resources.info_16;
            this.PictureBoxLabelInfo.Location = new System.Drawing.Point(215, 59);
            this.PictureBoxLabelInfo.Name = "PictureBoxLabelInfo";
            this.PictureBoxLabelInfo.Size = new System.Drawing.Size(21, 22);
            this.PictureBoxLabelInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PictureBoxLabelInfo.TabIndex = 112;
            this.PictureBoxLabelInfo.TabStop = false;
            this.SuperTooltip.SetToolTip(this.PictureBoxLabelInfo, resources.GetString("PictureBoxLabelInfo.ToolTip"));
            // 
            // TextBoxLabel
            // 
            this.TextBoxLabel.Font = new System.Drawing.Font("ContentFont", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBoxLabel.Location = new System.Drawing.Point(3, 84);
            this.TextBoxLabel.Multiline = true;
            this.TextBoxLabel.Name = "TextBoxLabel";
            this.TextBoxLabel.Size = new System.Drawing.Size(233, 43);
            this.TextBoxLabel.TabIndex = 0;
            this.TextBoxLabel.TextChanged += new System.EventHandler(this.TextBoxLabel_TextChanged);
            // 
            // PictureBoxBorderInfo
            // 
            this.PictureBoxBorderInfo.Image = global::TalsaRia.Properties.Resources.info_16;
            this.PictureBoxBorderInfo.Location = new System.Drawing.Point(6, 6);
            this.PictureBoxBorderInfo.Name = "PictureBoxBorderInfo";
            this.PictureBoxBorderInfo.Size = new System.Drawing.Size(21, 22);
            this.PictureBoxBorderInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PictureBoxBorderInfo.TabIndex = 110;
            this.PictureBoxBorderInfo.TabStop = false;
            this.SuperTooltip.SetToolTip(this.PictureBoxBorderInfo, resources.GetString("PictureBoxBorderInfo.ToolTip"));
            // 
            // BorderPropertiesControl
            // 
            this.BorderPropertiesControl.BackColor = System.Drawing.Color.Transparent;
            this.BorderPropertiesControl.Font = new System.Drawing.Font("ContentFont", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BorderPropertiesControl.Location = new System.Drawing.Point(6, 34);
            this.BorderPropertiesControl.Name = "BorderPropertiesControl";
            this.BorderPropertiesControl.Size = new System.Drawing.Size(244, 210);
            this.BorderPropertiesControl.TabIndex = 0;
            this.BorderPropertiesControl.PropertiesWillChange += new BorderPropertiesControl.PropertiesChangedHandler(this.BorderPropertiesWillChange);
            this.BorderPropertiesControl.PropertiesChanged += new BorderPropertiesControl.PropertiesChangedHandler(this.ValuePropertiesChanged);
            // 
            // SuperTooltip
            // 
            this.SuperTooltip.AutoPopDelay = 10000;
            this.SuperTooltip.Font = new System.Drawing.Font("ControlFont", 8F);
            this.SuperTooltip.IsBalloon = true;
            // 
            // TextPropertiesControl
            // 
            this.TextPropertiesControl.BackColor = System.Drawing.Color.Transparent;
            this.TextPropertiesControl.Font = new System.Drawing.Font("ContentFont", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextPropertiesControl.Location = new System.Drawing.Point(3, 133);
            this.TextPropertiesControl.Name = "TextPropertiesControl";
            this.TextPropertiesControl.Size = new System.Drawing.Size(250, 110);
            this.TextPropertiesControl.TabIndex = 44;
            this.TextPropertiesControl.PropertiesWillChange += new TextPropertiesControl.PropertiesChangedHandler(this.TextPropertiesWillChange);
            this.TextPropertiesControl.PropertiesChanged += new TextPropertiesControl.PropertiesChangedHandler(this.ValuePropertiesChanged);
            // 
            // RotationPropertiesControl
            // 
            this.RotationPropertiesControl.BackColor = System.Drawing.Color.Transparent;
            this.RotationPropertiesControl.Location = new System.Drawing.Point(9, 274);
            this.RotationPropertiesControl.Name = "RotationPropertiesControl";
            this.RotationPropertiesControl.Size = new System.Drawing.Size(233, 24);
            this.RotationPropertiesControl.TabIndex = 0;
            this.RotationPropertiesControl.PropertiesWillChange += new RotationPropertiesControl.PropertiesChangedHandler(this.TextPropertiesWillChange);
            this.RotationPropertiesControl.PropertiesChanged += new RotationPropertiesControl.PropertiesChangedHandler(this.ValuePropertiesChanged);
            // 
            // TabControlProperties
            // 
            this.TabControlProperties.Controls.Add(this.TabPageValue);
            this.TabControlProperties.Controls.Add(this.TabPageBorder);
            this.TabControlProperties.Location = new System.Drawing.Point(3, 3);
            this.TabControlProperties.myBackColor = System.Drawing.SystemColors.ControlLight;
            this.TabControlProperties.Name = "TabControlProperties";
            this.TabControlProperties.SelectedIndex = 0;
            this.TabControlProperties.Size = new System.Drawing.Size(279, 338);
            this.TabControlProperties.TabIndex = 125;
            // 
            // TabPageValue
            // 
            this.TabPageValue.BackColor = System.Drawing.SystemColors.ControlLight;
            this.TabPageValue.Controls.Add(this.TextBoxLabel);
            this.TabPageValue.Controls.Add(this.PictureBoxValueInfo);
            this.TabPageValue.Controls.Add(this.RotationPropertiesControl);
            this.TabPageValue.Controls.Add(this.ComboBoxSelectedTextValue);
            this.TabPageValue.Controls.Add(this.TextPropertiesControl);
            this.TabPageValue.Controls.Add(this.LabelLabel);
            this.TabPageValue.Controls.Add(this.PictureBoxLabelInfo);
            this.TabPageValue.Controls.Add(this.LabelRotation);
            this.TabPageValue.Location = new System.Drawing.Point(4, 25);
            this.TabPageValue.Name = "TabPageValue";
            this.TabPageValue.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageValue.Size = new System.Drawing.Size(271, 309);
            this.TabPageValue.TabIndex = 0;
            this.TabPageValue.Text = "Value";
            // 
            // TabPageBorder
            // 
            this.TabPageBorder.BackColor = System.Drawing.SystemColors.ControlLight;
            this.TabPageBorder.Controls.Add(this.PictureBoxBorderInfo);
            this.TabPageBorder.Controls.Add(this.BorderPropertiesControl);
            this.TabPageBorder.Location = new System.Drawing.Point(4, 25);
            this.TabPageBorder.Name = "TabPageBorder";
            this.TabPageBorder.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageBorder.Size = new System.Drawing.Size(271, 309);
            this.TabPageBorder.TabIndex = 1;
            this.TabPageBorder.Text = "Border";
            // 
            // CDisplayTextValueObjectPropertiesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Controls.Add(this.TabControlProperties);
            this.Font = new System.Drawing.Font("ControlFont", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CDisplayTextValueObjectPropertiesControl";
            this.Size = new System.Drawing.Size(289, 350);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxValueInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxLabelInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxBorderInfo)).EndInit();
            this.TabControlProperties.ResumeLayout(false);
            this.TabPageValue.ResumeLayout(false);
            this.TabPageValue.PerformLayout();
            this.TabPageBorder.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private TextPropertiesControl TextPropertiesControl;
        private BorderPropertiesControl BorderPropertiesControl;
        private System.Windows.Forms.ComboBox ComboBoxSelectedTextValue;
        private RotationPropertiesControl RotationPropertiesControl;
        private System.Windows.Forms.Label LabelRotation;
        private C1.Win.C1SuperTooltip.C1SuperTooltip SuperTooltip;
        private System.Windows.Forms.PictureBox PictureBoxValueInfo;
        private System.Windows.Forms.PictureBox PictureBoxBorderInfo;
        private System.Windows.Forms.PictureBox PictureBoxLabelInfo;
        private System.Windows.Forms.TextBox TextBoxLabel;
        private System.Windows.Forms.Label LabelLabel;
        private FlatTabControl TabControlProperties;
        private System.Windows.Forms.TabPage TabPageValue;
        private System.Windows.Forms.TabPage TabPageBorder;
    }
}
