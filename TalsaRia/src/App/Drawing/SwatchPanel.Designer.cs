using App.Drawing;
namespace App.Drawing
{
    public sealed partial class SwatchPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ColorProperty colorBox1;
        private System.Windows.Forms.Label labelColor1;
        private System.Windows.Forms.NumericUpDown numberOfColors;
        private System.Windows.Forms.Label labelNumberOfColors;
        private System.Windows.Forms.GroupBox groupColors;
        private ColorProperty colorBox6;
        private System.Windows.Forms.Label labelColor6;
        private ColorProperty colorBox5;
        private System.Windows.Forms.Label labelColor5;
        private ColorProperty colorBox4;
        private System.Windows.Forms.Label labelColor4;
        private ColorProperty colorBox3;
        private System.Windows.Forms.Label labelColor3;
        private ColorProperty colorBox2;
        private System.Windows.Forms.Label labelColor2;
        private void InitializeComponent()
        {
            this.colorBox1 = new ColorProperty();
            this.labelColor1 = new System.Windows.Forms.Label();
            this.numberOfColors = new System.Windows.Forms.NumericUpDown();
            this.labelNumberOfColors = new System.Windows.Forms.Label();
            this.groupColors = new System.Windows.Forms.GroupBox();
            this.colorBox2 = new ColorProperty();
            this.labelColor2 = new System.Windows.Forms.Label();
            this.colorBox3 = new ColorProperty();
            this.labelColor3 = new System.Windows.Forms.Label();
            this.colorBox4 = new ColorProperty();
            this.labelColor4 = new System.Windows.Forms.Label();
            this.colorBox5 = new ColorProperty();
            this.labelColor5 = new System.Windows.Forms.Label();
            this.colorBox6 = new ColorProperty();
            this.labelColor6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfColors)).BeginInit();
            this.groupColors.SuspendLayout();
            this.SuspendLayout();
            // 
            // colorBox1
            // 
            this.colorBox1.BackColor = System.Drawing.SystemColors.Window;
            this.colorBox1.SetImage(null);
            this.colorBox1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.colorBox1.Location = new System.Drawing.Point(33, 45);
            this.colorBox1.Name = "cho1";
            this.colorBox1.SetReadOnly(false);
            this.colorBox1.Size = new System.Drawing.Size(139, 20);
            this.colorBox1.TabIndex = 19;
            this.colorBox1.Text = "White";
            this.colorBox1.Value(System.Drawing.Color.White);
            // 
            // labelColor1
            // 
            this.labelColor1.AutoSize = true;
            this.labelColor1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelColor1.Location = new System.Drawing.Point(10, 45);
            this.labelColor1.Name = "labelColor1";
            this.labelColor1.Size = new System.Drawing.Size(17, 13);
            this.labelColor1.TabIndex = 18;
            this.labelColor1.Text = "c1";
            // 
            // numberOfColors
            // 
            this.numberOfColors.Location = new System.Drawing.Point(121, 19);
            this.numberOfColors.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numberOfColors.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numberOfColors.Name = "numberOfColors";
            this.numberOfColors.ReadOnly = true;
            this.numberOfColors.Size = new System.Drawing.Size(51, 20);
            this.numberOfColors.TabIndex = 17;
            this.numberOfColors.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            // 
            // labelNumberOfColors
            // 
            this.labelNumberOfColors.AutoSize = true;
            this.labelNumberOfColors.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNumberOfColors.Location = new System.Drawing.Point(9, 23);
            this.labelNumberOfColors.Name = "labelNumberOfColors";
            this.labelNumberOfColors.Size = new System.Drawing.Size(89, 13);
            this.labelNumberOfColors.TabIndex = 16;
            this.labelNumberOfColors.Text = "Number of colors:";
            // 
            // groupColors
            // 
            this.groupColors.Controls.Add(this.colorBox6);
            this.groupColors.Controls.Add(this.labelColor6);
            this.groupColors.Controls.Add(this.numberOfColors);
            this.groupColors.Controls.Add(this.colorBox5);
            this.groupColors.Controls.Add(this.labelNumberOfColors);
            this.groupColors.Controls.Add(this.labelColor5);
            this.groupColors.Controls.Add(this.colorBox4);
            this.groupColors.Controls.Add(this.labelColor4);
            this.groupColors.Controls.Add(this.colorBox3);
            this.groupColors.Controls.Add(this.labelColor3);
            this.groupColors.Controls.Add(this.colorBox2);
            this.groupColors.Controls.Add(this.labelColor2);
            this.groupColors.Controls.Add(this.colorBox1);
            this.groupColors.Controls.Add(this.labelColor1);
            this.groupColors.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupColors.Location = new System.Drawing.Point(3, 0);
            this.groupColors.Name = "groupColors";
            this.groupColors.Size = new System.Drawing.Size(183, 204);
            this.groupColors.TabIndex = 53;
            this.groupColors.TabStop = false;
            this.groupColors.Text = "Colors";
            // 
            // colorBox2
            // 
            this.colorBox2.BackColor = System.Drawing.SystemColors.Window;
            this.colorBox2.SetImage(null);
            this.colorBox2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.colorBox2.Location = new System.Drawing.Point(33, 71);
            this.colorBox2.Name = "colorBox2";
            this.colorBox2.SetReadOnly(false);
            this.colorBox2.Size = new System.Drawing.Size(139, 20);
            this.colorBox2.TabIndex = 21;
            this.colorBox2.Text = "White";
            this.colorBox2.Value(System.Drawing.Color.White);
            // 
            // labelColor2
            // 
            this.labelColor2.AutoSize = true;
            this.labelColor2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelColor2.Location = new System.Drawing.Point(10, 71);
            this.labelColor2.Name = "labelColor2";
            this.labelColor2.Size = new System.Drawing.Size(17, 13);
            this.labelColor2.TabIndex = 20;
            this.labelColor2.Text = "c2";
            // 
            // colorBox3
            // 
            this.colorBox3.BackColor = System.Drawing.SystemColors.Window;
            this.colorBox3.SetImage(null);
            this.colorBox3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.colorBox3.Location = new System.Drawing.Point(33, 97);
            this.colorBox3.Name = "colorBox3";
            this.colorBox3.SetReadOnly(false);
            this.colorBox3.Size = new System.Drawing.Size(139, 20);
            this.colorBox3.TabIndex = 21;
            this.colorBox3.Text = "White";
            this.colorBox3.Value(System.Drawing.Color.White);
            // 
            // labelColor3
            // 
            this.labelColor3.AutoSize = true;
            this.labelColor3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelColor3.Location = new System.Drawing.Point(10, 97);
            this.labelColor3.Name = "labelColor3";
            this.labelColor3.Size = new System.Drawing.Size(17, 13);
            this.labelColor3.TabIndex = 20;
            this.labelColor3.Text = "c3";
            // 
            // colorBox4
            // 
            this.colorBox4.BackColor = System.Drawing.SystemColors.Window;
            this.colorBox4.SetImage(null);
            this.colorBox4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.colorBox4.Location = new System.Drawing.Point(33, 123);
            this.colorBox4.Name = "colorBox4";
            this.colorBox4.SetReadOnly(false);
            this.colorBox4.Size = new System.Drawing.Size(139, 20);
            this.colorBox4.TabIndex = 23;
            this.colorBox4.Text = "White";
            this.colorBox4.Value(System.Drawing.Color.White);
            // 
            // labelColor4
            // 
            this.labelColor4.AutoSize = true;
            this.labelColor4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelColor4.Location = new System.Drawing.Point(10, 123);
            this.labelColor4.Name = "labelColor4";
            this.labelColor4.Size = new System.Drawing.Size(17, 13);
            this.labelColor4.TabIndex = 22;
            this.labelColor4.Text = "c4";
            // 
            // colorBox5
            // 
            this.colorBox5.BackColor = System.Drawing.SystemColors.Window;
            this.colorBox5.SetImage(null);
            this.colorBox5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.colorBox5.Location = new System.Drawing.Point(33, 149);
            this.colorBox5.Name = "colorBox5";
            this.colorBox5.SetReadOnly(false);
            this.colorBox5.Size = new System.Drawing.Size(139, 20);
            this.colorBox5.TabIndex = 25;
            this.colorBox5.Text = "White";
            this.colorBox5.Value(System.Drawing.Color.White);
            // 
            // labelColor5
            // 
            this.labelColor5.AutoSize = true;
            this.labelColor5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelColor5.Location = new System.Drawing.Point(10, 149);
            this.labelColor5.Name = "labelColor5";
            this.labelColor5.Size = new System.Drawing.Size(17, 13);
            this.labelColor5.TabIndex = 24;
            this.labelColor5.Text = "c5";
            // 
            // colorBox6
            // 
            this.colorBox6.BackColor = System.Drawing.SystemColors.Window;
            this.colorBox6.SetImage(null);
            this.colorBox6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.colorBox6.Location = new System.Drawing.Point(33, 175);
            this.colorBox6.Name = "colorBox6";
            this.colorBox6.SetReadOnly(false);
            this.colorBox6.Size = new System.Drawing.Size(139, 20);
            this.colorBox6.TabIndex = 27;
            this.colorBox6.Text = "White";
            this.colorBox6.Value(System.Drawing.Color.White);
            // 
            // labelColor6
            // 
            this.labelColor6.AutoSize = true;
            this.labelColor6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelColor6.Location = new System.Drawing.Point(10, 175);
            this.labelColor6.Name = "labelColor6";
            this.labelColor6.Size = new System.Drawing.Size(17, 13);
            this.labelColor6.TabIndex = 26;
            this.labelColor6.Text = "c6";
            // 
            // SwatchPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.groupColors);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SwatchPanel";
            this.Size = new System.Drawing.Size(192, 209);
            ((System.ComponentModel.ISupportInitialize)(this.numberOfColors)).EndInit();
            this.groupColors.ResumeLayout(false);
            this.groupColors.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
