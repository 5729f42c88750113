using System.Windows.Forms;

namespace DalnoTra
{
    partial class AllTemplateOptionsControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private PictureBox pictureBox8;
        private C1.Win.C1SuperTooltip.C1SuperTooltip c1SuperTooltip1;
        private GroupBox groupBoxAddress;
        private RadioButton radioButtonCompanyName;
        private RadioButton radioButtonBothNames;
        private PictureBox pictureBox6;
        private RadioButton radioButtonContactName;
        private Label label1;
        private ComboBox comboBoxPageNumbers;
        private CheckBox checkBoxPaidWatermark;
        private NumericUpDown numericUpDownInterRowSpacing;
        private Label label2;
        private PictureBox pictureBox1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)

        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> InitializeComponent. </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof (AllTemplateOptionsControl));
            pictureBox8 = new PictureBox();
            groupBoxAddress = new GroupBox();
            radioButtonCompanyName = new RadioButton();
            radioButtonBothNames = new RadioButton();
            pictureBox6 = new PictureBox();
            radioButtonContactName = new RadioButton();
            label1 = new Label();
            comboBoxPageNumbers = new ComboBox();
            c1SuperTooltip1 =
                new C1.Win.C1SuperTooltip.C1SuperTooltip(components);
            checkBoxPaidWatermark = new CheckBox();
            numericUpDownInterRowSpacing = new NumericUpDown();
            label2 = new Label();
            pictureBox1 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize) (pictureBox8)).BeginInit();
            groupBoxAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (numericUpDownInterRowSpacing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (pictureBox1)).BeginInit();
            SuspendLayout();
            // 
            // pictureBox8
            // 
            pictureBox8.BackColor = System.Drawing.Color.Transparent;
            pictureBox8.Image =
                global::DalnoTra.Properties.Resources.info_16;
            pictureBox8.Location = new System.Drawing.Point(295, 25);
            pictureBox8.Name = "pictureBox8";
            pictureBox8.Size = new System.Drawing.Size(21, 22);
            pictureBox8.SizeMode =
                PictureBoxSizeMode.CenterImage;
            pictureBox8.TabIndex = 125;
            pictureBox8.TabStop = false;
            c1SuperTooltip1.SetToolTip(
                pictureBox8,
                resources.GetString("pictureBox8.ToolTip"));
            // 
            // groupBoxAddress
            // 
            groupBoxAddress.BackColor = System.Drawing.Color.Transparent;
            groupBoxAddress.Controls.Add(radioButtonCompanyName);
            groupBoxAddress.Controls.Add(radioButtonBothNames);
            groupBoxAddress.Controls.Add(pictureBox6);
            groupBoxAddress.Controls.Add(radioButtonContactName);
            groupBoxAddress.Location = new System.Drawing.Point(6, 53);
            groupBoxAddress.Name = "groupBoxAddress";
            groupBoxAddress.Size = new System.Drawing.Size(372, 44);
            groupBoxAddress.TabIndex = 123;
            groupBoxAddress.TabStop = false;
            groupBoxAddress.Text = "Name/ Address Options";
            // 
            // radioButtonCompanyName
            // 
            radioButtonCompanyName.AutoSize = true;
            radioButtonCompanyName.Font =
                new System.Drawing.Font(
                    "Tahoma",
                    8.25F,
                    System.Drawing.FontStyle.Bold,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte) (0)));
            radioButtonCompanyName.Location = new System.Drawing.Point(12, 16);
            radioButtonCompanyName.Name = "radioButtonCompanyName";
            radioButtonCompanyName.Size = new System.Drawing.Size(115, 17);
            radioButtonCompanyName.TabIndex = 112;
            radioButtonCompanyName.TabStop = true;
            radioButtonCompanyName.Text = "Customer Name";
            radioButtonCompanyName.UseVisualStyleBackColor = true;
            radioButtonCompanyName.CheckedChanged +=
                new System.EventHandler(OnCompanyNameRadioButtonChanged);
            // 
            // radioButtonBothNames
            // 
            radioButtonBothNames.AutoSize = true;
            radioButtonBothNames.Font =
                new System.Drawing.Font(
                    "Tahoma",
                    8.25F,
                    System.Drawing.FontStyle.Bold,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte) (0)));
            radioButtonBothNames.Location = new System.Drawing.Point(258, 16);
            radioButtonBothNames.Name = "radioButtonBothNames";
            radioButtonBothNames.Size = new System.Drawing.Size(51, 17);
            radioButtonBothNames.TabIndex = 114;
            radioButtonBothNames.TabStop = true;
            radioButtonBothNames.Text = "Both";
            radioButtonBothNames.UseVisualStyleBackColor = true;
            radioButtonBothNames.CheckedChanged +=
                new System.EventHandler(OnBothNamesRadioButtonChanged);
            // 
            // pictureBox6
            // 
            pictureBox6.Image =
                global::DalnoTra.Properties.Resources.info_16;
            pictureBox6.Location = new System.Drawing.Point(315, 16);
            pictureBox6.Name = "pictureBox6";
            pictureBox6.Size = new System.Drawing.Size(21, 22);
            pictureBox6.SizeMode =
                PictureBoxSizeMode.CenterImage;
            pictureBox6.TabIndex = 111;
            pictureBox6.TabStop = false;
            c1SuperTooltip1.SetToolTip(
                pictureBox6,
                resources.GetString("pictureBox6.ToolTip"));
            // 
            // radioButtonContactName
            // 
            radioButtonContactName.AutoSize = true;
            radioButtonContactName.Font =
                new System.Drawing.Font(
                    "Tahoma",
                    8.25F,
                    System.Drawing.FontStyle.Bold,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte) (0)));
            radioButtonContactName.Location = new System.Drawing.Point(133, 16);
            radioButtonContactName.Name = "radioButtonContactName";
            radioButtonContactName.Size = new System.Drawing.Size(104, 17);
            radioButtonContactName.TabIndex = 113;
            radioButtonContactName.TabStop = true;
            radioButtonContactName.Text = "Contact Name";
            radioButtonContactName.UseVisualStyleBackColor = true;
            radioButtonContactName.CheckedChanged +=
                new System.EventHandler(OnContactNameRadioButtonChanged);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Font =
                new System.Drawing.Font(
                    "Tahoma",
                    8.25F,
                    System.Drawing.FontStyle.Bold,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte) (0)));
            label1.Location = new System.Drawing.Point(3, 29);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(124, 13);
            label1.TabIndex = 122;
            label1.Text = "Show Page Numbers:";
            // 
            // comboBoxPageNumbers
            // 
            comboBoxPageNumbers.DropDownStyle =
                ComboBoxStyle.DropDownList;
            comboBoxPageNumbers.FormattingEnabled = true;
            comboBoxPageNumbers.Items.AddRange(
                new object[] {"Always", "Only if More than 1 Page"});
            comboBoxPageNumbers.Location = new System.Drawing.Point(133, 26);
            comboBoxPageNumbers.Name = "comboBoxPageNumbers";
            comboBoxPageNumbers.Size = new System.Drawing.Size(156, 21);
            comboBoxPageNumbers.TabIndex = 121;
            comboBoxPageNumbers.SelectedIndexChanged +=
                new System.EventHandler(OnPageNumbersSelectedIndexChanged);
            // 
            // c1SuperTooltip1
            // 
            c1SuperTooltip1.AutoPopDelay = 10000;
            c1SuperTooltip1.Font = new System.Drawing.Font("Tahoma", 8F);
            c1SuperTooltip1.IsBalloon = true;
            // 
            // checkBoxPaidWatermark
            // 
            checkBoxPaidWatermark.AutoSize = true;
            checkBoxPaidWatermark.BackColor = System.Drawing.Color.Transparent;
            checkBoxPaidWatermark.Font =
                new System.Drawing.Font(
                    "Tahoma",
                    8.25F,
                    System.Drawing.FontStyle.Bold,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte) (0)));
            checkBoxPaidWatermark.Location = new System.Drawing.Point(3, 3);
            checkBoxPaidWatermark.Name = "checkBoxPaidWatermark";
            checkBoxPaidWatermark.Size = new System.Drawing.Size(215, 17);
            checkBoxPaidWatermark.TabIndex = 118;
            checkBoxPaidWatermark.Text = "Show PAID watermark on Invoice";
            checkBoxPaidWatermark.UseVisualStyleBackColor = false;
            checkBoxPaidWatermark.CheckedChanged +=
                new System.EventHandler(OnShowPaidChanged);
            // 
            // numericUpDownInterRowSpacing
            // 
            numericUpDownInterRowSpacing.Font =
                new System.Drawing.Font(
                    "Tahoma",
                    8.25F,
                    System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte) (0)));
            numericUpDownInterRowSpacing.Increment = new decimal(new int[] {10, 0, 0, 0});
            numericUpDownInterRowSpacing.Location =
                new System.Drawing.Point(133, 111);
            numericUpDownInterRowSpacing.Minimum =
                new decimal(new int[] {10, 0, 0, 0});
            numericUpDownInterRowSpacing.Name = "numericUpDownInterRowSpacing";
            numericUpDownInterRowSpacing.Size = new System.Drawing.Size(120, 21);
            numericUpDownInterRowSpacing.TabIndex = 126;
            numericUpDownInterRowSpacing.Value = new decimal(new int[] {10, 0, 0, 0});
            numericUpDownInterRowSpacing.ValueChanged +=
                new System.EventHandler(OnSpacingValueChanged);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.Font =
                new System.Drawing.Font(
                    "Tahoma",
                    8.25F,
                    System.Drawing.FontStyle.Bold,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte) (0)));
            label2.Location = new System.Drawing.Point(16, 114);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(111, 13);
            label2.TabIndex = 127;
            label2.Text = "Item Spacing (%):";
            // 
            // pictureBox1
            // 
            pictureBox1.BackColor = System.Drawing.Color.Transparent;
            pictureBox1.Image =
                global::DalnoTra.Properties.Resources.info_16;
            pictureBox1.Location = new System.Drawing.Point(268, 111);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(21, 22);
            pictureBox1.SizeMode =
                PictureBoxSizeMode.CenterImage;
            pictureBox1.TabIndex = 128;
            pictureBox1.TabStop = false;
            c1SuperTooltip1.SetToolTip(
                pictureBox1,
                resources.GetString("pictureBox1.ToolTip"));
            // 
            // AllTemplateOptionsControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(pictureBox1);
            Controls.Add(label2);
            Controls.Add(numericUpDownInterRowSpacing);
            Controls.Add(pictureBox8);
            Controls.Add(groupBoxAddress);
            Controls.Add(label1);
            Controls.Add(comboBoxPageNumbers);
            Controls.Add(checkBoxPaidWatermark);
            Name = "AllTemplateOptionsControl";
            Size = new System.Drawing.Size(380, 171);
            ((System.ComponentModel.ISupportInitialize) (pictureBox8)).EndInit();
            groupBoxAddress.ResumeLayout(false);
            groupBoxAddress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (numericUpDownInterRowSpacing)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (pictureBox1)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
