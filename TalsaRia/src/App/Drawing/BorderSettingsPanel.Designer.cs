#pragma warning disable
namespace App.Drawing {
    public sealed class BorderSettingsPanel : System.Windows.Forms.UserControl {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.NumericUpDown borderSpacingInput;
        private System.Windows.Forms.Label spacingLabel;
        private System.Windows.Forms.CheckBox borderAllCheckBox;
        private ItemTree borderStyleEditor;
        private ColorProperty borderColorButton;
        private System.Windows.Forms.Label roundedLabel;
        private System.Windows.Forms.ComboBox tableRadiusComboBox;
        private System.Windows.Forms.CheckBox autoYCheckBox;
        private System.Windows.Forms.CheckBox doubleLineCheckBox;
        private BorderSidesSetting borderSides = new BorderSidesSetting(null);
        private ToolStrip lineSetting = new ToolStrip(null);
        private SectionContainer sections = new SectionContainer(null);
        private ShadowEffect spacingSetting = new ShadowEffect(null);
        private BorderOptionsSetting borderOptions = new BorderOptionsSetting(null);
        private Indicator roundBorder = new Indicator(null);
        private StatusBar statusBar = new StatusBar(null);
        public BorderSettingsPanel() {
            InitializeComponent();
        }
        public event ChangeHandler Changed;
        public event ChangeHandler PreviewChanged;
        private void DetachHandlers() {
            autoYCheckBox.CheckedChanged -= new System.EventHandler(autoYCheckBox_CheckedChanged);
            borderAllCheckBox.CheckedChanged -= new System.EventHandler(borderAllCheckBox_CheckedChanged);
            doubleLineCheckBox.CheckedChanged -= new System.EventHandler(doubleLineCheckBox_CheckedChanged);
            borderStyleEditor.Changed -= new ItemTree.ItemHandler(OnEditorChanged);
            borderStyleEditor.PreviewChanged -= new ItemTree.ItemHandler(OnEditorPreviewChanged);
            borderSpacingInput.ValueChanged -= new System.EventHandler(borderSpacingInput_ValueChanged);
            borderColorButton.ValueChanged -= new System.EventHandler(borderColorButton_ValueChanged);
            tableRadiusComboBox.SelectedIndexChanged -= new System.EventHandler(tableRadiusComboBox_SelectedIndexChanged);
        }
        private void AttachHandlers() {
            autoYCheckBox.CheckedChanged += new System.EventHandler(autoYCheckBox_CheckedChanged);
            borderAllCheckBox.CheckedChanged += new System.EventHandler(borderAllCheckBox_CheckedChanged);
            doubleLineCheckBox.CheckedChanged += new System.EventHandler(doubleLineCheckBox_CheckedChanged);
            borderStyleEditor.Changed += new ItemTree.ItemHandler(OnEditorChanged);
            borderStyleEditor.PreviewChanged += new ItemTree.ItemHandler(OnEditorPreviewChanged);
            borderSpacingInput.ValueChanged += new System.EventHandler(borderSpacingInput_ValueChanged);
            borderColorButton.ValueChanged += new System.EventHandler(borderColorButton_ValueChanged);
            tableRadiusComboBox.SelectedIndexChanged += new System.EventHandler(tableRadiusComboBox_SelectedIndexChanged);
        }
        private void OnEditorPreviewChanged() {
            RaisePreviewChanged();
        }
        private void autoYCheckBox_CheckedChanged(object sender, System.EventArgs e) {
            RaisePreviewChanged();
            borderOptions.IsAutomatic = autoYCheckBox.Checked;
            borderColorButton.Value = borderOptions.Color;
            if (autoYCheckBox.Checked) {
                borderColorButton.Enabled = false;
            } else {
                borderColorButton.Enabled = true;
            }
            RaiseChanged();
        }
        private void tableRadiusComboBox_SelectedIndexChanged(object sender, System.EventArgs e) {
            RaisePreviewChanged();
            switch (tableRadiusComboBox.SelectedIndex) {
            case 1:
                roundBorder.RoundBorder = Indicator.T_ROUND_BORDER.TopOnly;
                break;
            case 2:
                roundBorder.RoundBorder = Indicator.T_ROUND_BORDER.BottomOnly;
                break;
            case 3:
                roundBorder.RoundBorder = Indicator.T_ROUND_BORDER.LeftOnly;
                break;
            case 4:
                roundBorder.RoundBorder = Indicator.T_ROUND_BORDER.RightOnly;
                break;
            default:
                roundBorder.RoundBorder = Indicator.T_ROUND_BORDER.All;
                break;
            }
            RaiseChanged();
        }
        private void borderColorButton_ValueChanged(object sender, System.EventArgs e) {
            if (borderOptions.Color != borderColorButton.Value) {
                RaisePreviewChanged();
                borderOptions.Color = borderColorButton.Value;
                RaiseChanged();
            }
        }
        private void borderSpacingInput_ValueChanged(object sender, System.EventArgs e) {
            float spacing = (float)borderSpacingInput.Value;
            if (spacing != spacingSetting.Spacing) {
                RaisePreviewChanged();
                spacingSetting.Spacing = spacing;
                RaiseChanged();
            }
        }
        private void OnEditorChanged() {
            RaiseChanged();
        }
        private void RaiseChanged() {
            if (Changed != null) {
                Changed.Invoke();
            }
        }
        private void RaisePreviewChanged() {
            if (PreviewChanged != null) {
                PreviewChanged.Invoke();
            }
        }
        private void borderAllCheckBox_CheckedChanged(object sender, System.EventArgs e) {
            RaisePreviewChanged();
            if (borderAllCheckBox.Checked) {
                borderStyleEditor.Enabled = true;
                borderSpacingInput.Enabled = true;
                doubleLineCheckBox.Enabled = true;
                borderSides.Sides = JustificationTypes.T_BORDER_SIDES.All;
                tableRadiusComboBox.Enabled = true;
            } else {
                borderSides.Sides = JustificationTypes.T_BORDER_SIDES.None;
                borderStyleEditor.Enabled = false;
                borderSpacingInput.Enabled = false;
                doubleLineCheckBox.Enabled = false;
                tableRadiusComboBox.Enabled = false;
            }
            RaiseChanged();
        }
        private void doubleLineCheckBox_CheckedChanged(object sender, System.EventArgs e) {
            RaisePreviewChanged();
            if (doubleLineCheckBox.Checked) {
                lineSetting.LineSetting = JustificationTypes.T_TOP_BOTTOM_SETTING.TopBottom;
            } else {
                lineSetting.LineSetting = JustificationTypes.T_TOP_BOTTOM_SETTING.All;
            }
            RaiseChanged();
        }
        private void LoadSettings() {
            DetachHandlers();
            borderStyleEditor.BindSettings(sections.Header, sections.Footer, sections.Sidebar, sections.Body, sections.Overlay, false);
            try {
                borderSpacingInput.Value = (decimal)spacingSetting.Spacing;
            } catch (System.Exception) {
                borderSpacingInput.Value = borderSpacingInput.Minimum;
            }
            borderAllCheckBox.Checked = borderSides.Sides == JustificationTypes.T_BORDER_SIDES.All;
            if (borderAllCheckBox.Checked) {
                borderStyleEditor.Enabled = true;
                borderSpacingInput.Enabled = true;
                doubleLineCheckBox.Enabled = true;
                tableRadiusComboBox.Enabled = true;
            } else {
                borderStyleEditor.Enabled = false;
                borderSpacingInput.Enabled = false;
                doubleLineCheckBox.Enabled = false;
                tableRadiusComboBox.Enabled = false;
            }
            doubleLineCheckBox.Checked = lineSetting.LineSetting == JustificationTypes.T_TOP_BOTTOM_SETTING.TopBottom;
            borderColorButton.Value = borderOptions.Color;
            autoYCheckBox.Checked = borderOptions.IsAutomatic;
            if (autoYCheckBox.Checked) {
                borderColorButton.Enabled = false;
            } else {
                borderColorButton.Enabled = true;
            }
            switch (roundBorder.RoundBorder) {
            case Indicator.T_ROUND_BORDER.TopOnly:
                tableRadiusComboBox.SelectedIndex = 1;
                break;
            case Indicator.T_ROUND_BORDER.BottomOnly:
                tableRadiusComboBox.SelectedIndex = 2;
                break;
            case Indicator.T_ROUND_BORDER.LeftOnly:
                tableRadiusComboBox.SelectedIndex = 3;
                break;
            case Indicator.T_ROUND_BORDER.RightOnly:
                tableRadiusComboBox.SelectedIndex = 4;
                break;
            default:
                tableRadiusComboBox.SelectedIndex = 0;
                break;
            }
            AttachHandlers();
        }
        public void BindSettings(BorderSidesSetting sides, ToolStrip lines, SectionContainer sectionContainer, ShadowEffect spacing, BorderOptionsSetting options, Indicator round) {
            borderSides = sides;
            sections = sectionContainer;
            spacingSetting = spacing;
            borderOptions = options;
            roundBorder = round;
            lineSetting = lines;
            LoadSettings();
        }
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            borderSpacingInput = new System.Windows.Forms.NumericUpDown();
            spacingLabel = new System.Windows.Forms.Label();
            borderAllCheckBox = new System.Windows.Forms.CheckBox();
            roundedLabel = new System.Windows.Forms.Label();
            tableRadiusComboBox = new System.Windows.Forms.ComboBox();
            autoYCheckBox = new System.Windows.Forms.CheckBox();
            doubleLineCheckBox = new System.Windows.Forms.CheckBox();
            borderColorButton = new ColorProperty();
            borderStyleEditor = new ItemTree();
            ((System.ComponentModel.ISupportInitialize)(borderSpacingInput)).BeginInit();
            this.SuspendLayout();
            borderSpacingInput.Location = new System.Drawing.Point(3, 94);
            borderSpacingInput.Name = "borderSpacingInput";
            borderSpacingInput.ReadOnly = true;
            borderSpacingInput.Size = new System.Drawing.Size(42, 21);
            borderSpacingInput.TabIndex = 6;
            borderSpacingInput.Value = new decimal(new int[] { 6, 0, 0, 0 });
            spacingLabel.AutoSize = true;
            spacingLabel.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            spacingLabel.Location = new System.Drawing.Point(0, 78);
            spacingLabel.Name = "label51";
            spacingLabel.Size = new System.Drawing.Size(43, 13);
            spacingLabel.TabIndex = 7;
            spacingLabel.Text = "Spacing";
            borderAllCheckBox.AutoSize = true;
            borderAllCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            borderAllCheckBox.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            borderAllCheckBox.Location = new System.Drawing.Point(3, 3);
            borderAllCheckBox.Name = "borderAllCheckBox";
            borderAllCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            borderAllCheckBox.Size = new System.Drawing.Size(94, 17);
            borderAllCheckBox.TabIndex = 12;
            borderAllCheckBox.Text = "Full Border";
            borderAllCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            borderAllCheckBox.UseVisualStyleBackColor = true;
            roundedLabel.AutoSize = true;
            roundedLabel.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            roundedLabel.Location = new System.Drawing.Point(0, 124);
            roundedLabel.Name = "label44";
            roundedLabel.Size = new System.Drawing.Size(49, 13);
            roundedLabel.TabIndex = 14;
            roundedLabel.Text = "Rounded";
            tableRadiusComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            tableRadiusComboBox.FormattingEnabled = true;
            tableRadiusComboBox.Items.AddRange(new object[] {
                "All",
                "Top only",
                "Bottom only",
                "Left only",
                "Right only"});
            tableRadiusComboBox.Location = new System.Drawing.Point(51, 94);
            tableRadiusComboBox.Name = "tableRadiusComboBox";
            tableRadiusComboBox.Size = new System.Drawing.Size(73, 21);
            tableRadiusComboBox.TabIndex = 16;
            autoYCheckBox.AutoSize = true;
            autoYCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            autoYCheckBox.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            autoYCheckBox.Location = new System.Drawing.Point(3, 140);
            autoYCheckBox.Name = "auto_yCheckBox";
            autoYCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            autoYCheckBox.Size = new System.Drawing.Size(161, 17);
            autoYCheckBox.TabIndex = 21;
            autoYCheckBox.Text = "Auto Calculate Y Position";
            autoYCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            autoYCheckBox.UseVisualStyleBackColor = true;
            doubleLineCheckBox.AutoSize = true;
            doubleLineCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            doubleLineCheckBox.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            doubleLineCheckBox.Location = new System.Drawing.Point(103, 3);
            doubleLineCheckBox.Name = "double_lineCheckBox";
            doubleLineCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            doubleLineCheckBox.Size = new System.Drawing.Size(114, 17);
            doubleLineCheckBox.TabIndex = 22;
            doubleLineCheckBox.Text = "Double Lines";
            doubleLineCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            doubleLineCheckBox.UseVisualStyleBackColor = true;
            borderColorButton.BackColor = System.Drawing.SystemColors.Window;
            borderColorButton.CustomColors = null;
            borderColorButton.ForeColor = System.Drawing.SystemColors.WindowText;
            borderColorButton.Location = new System.Drawing.Point(3, 163);
            borderColorButton.Name = "borderColorButton";
            borderColorButton.AllowEmpty = false;
            borderColorButton.Size = new System.Drawing.Size(131, 21);
            borderColorButton.TabIndex = 15;
            borderColorButton.Text = "~~recolor";
            borderColorButton.Value = System.Drawing.Color.White;
            borderStyleEditor.BackColor = System.Drawing.Color.Transparent;
            borderStyleEditor.Location = new System.Drawing.Point(0, 26);
            borderStyleEditor.Name = "borderStyleEditor";
            borderStyleEditor.Size = new System.Drawing.Size(211, 49);
            borderStyleEditor.TabIndex = 13;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(doubleLineCheckBox);
            this.Controls.Add(autoYCheckBox);
            this.Controls.Add(tableRadiusComboBox);
            this.Controls.Add(borderColorButton);
            this.Controls.Add(roundedLabel);
            this.Controls.Add(borderStyleEditor);
            this.Controls.Add(borderAllCheckBox);
            this.Controls.Add(spacingLabel);
            this.Controls.Add(borderSpacingInput);
            this.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TemplateControls";
            this.Size = new System.Drawing.Size(216, 190);
            ((System.ComponentModel.ISupportInitialize)(borderSpacingInput)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        public delegate void ChangeHandler();
    }
}
