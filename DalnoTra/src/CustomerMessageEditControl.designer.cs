namespace DalnoTra
{
    partial class CustomerMessageEditControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        private System.Windows.Forms.PictureBox pictureBoxPickMessageHelp;

        private System.Windows.Forms.TextBox textBoxCustomerMessage;

        private C1.Win.C1SuperTooltip.C1SuperTooltip c1SuperTooltip1;
        private System.Windows.Forms.ComboBox comboBoxPickMessage;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerMessageEditControl));
            this.pictureBoxPickMessageHelp = new System.Windows.Forms.PictureBox();
            this.textBoxCustomerMessage = new System.Windows.Forms.TextBox();
            this.c1SuperTooltip1 = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
            this.comboBoxPickMessage = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPickMessageHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxPickMessageHelp
            // 
            this.pictureBoxPickMessageHelp.Image = global::DalnoTra.Properties.Resources.info_16;
            this.pictureBoxPickMessageHelp.Location = new System.Drawing.Point(341, 3);
            this.pictureBoxPickMessageHelp.Name = "pictureBox6";
            this.pictureBoxPickMessageHelp.Size = new System.Drawing.Size(21, 22);
            this.pictureBoxPickMessageHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxPickMessageHelp.TabIndex = 113;
            this.pictureBoxPickMessageHelp.TabStop = false;
            this.c1SuperTooltip1.SetToolTip(this.pictureBoxPickMessageHelp, resources.GetString("pictureBox6.ToolTip"));
            // 
            // textBoxCustomerMessage
            // 
            this.textBoxCustomerMessage.AcceptsReturn = true;
            this.textBoxCustomerMessage.BackColor = System.Drawing.Color.White;
            this.textBoxCustomerMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxCustomerMessage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCustomerMessage.Location = new System.Drawing.Point(3, 33);
            this.textBoxCustomerMessage.Multiline = true;
            this.textBoxCustomerMessage.Name = "textBoxCustomerMessage";
            this.textBoxCustomerMessage.Size = new System.Drawing.Size(332, 79);
            this.textBoxCustomerMessage.TabIndex = 112;
            this.textBoxCustomerMessage.Text = "Enter a message for the customer here.";
            this.textBoxCustomerMessage.TextChanged += new System.EventHandler(this.TypingDone);
            // 
            // c1SuperTooltip1
            // 
            this.c1SuperTooltip1.AutoPopDelay = 6000;
            this.c1SuperTooltip1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.c1SuperTooltip1.Images.Add(new C1.Win.C1SuperTooltip.ImageEntry("help.ico", ((System.Drawing.Image)(resources.GetObject("c1SuperTooltip1.Images")))));
            this.c1SuperTooltip1.IsBalloon = true;
            this.c1SuperTooltip1.RoundedCorners = true;
            // 
            // comboBoxPickMessage
            // 
            this.comboBoxPickMessage.DropDownHeight = 250;
            this.comboBoxPickMessage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPickMessage.DropDownWidth = 400;
            this.comboBoxPickMessage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxPickMessage.FormattingEnabled = true;
            this.comboBoxPickMessage.IntegralHeight = false;
            this.comboBoxPickMessage.Location = new System.Drawing.Point(3, 3);
            this.comboBoxPickMessage.Name = "comboBoxPickMessage";
            this.comboBoxPickMessage.Size = new System.Drawing.Size(332, 21);
            this.comboBoxPickMessage.TabIndex = 114;
            this.comboBoxPickMessage.SelectedIndexChanged += new System.EventHandler(this.UserPickedPage);
            // 
            // CustomerMessageEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.comboBoxPickMessage);
            this.Controls.Add(this.pictureBoxPickMessageHelp);
            this.Controls.Add(this.textBoxCustomerMessage);
            this.Name = "CustomerMessageEditControl";
            this.Size = new System.Drawing.Size(367, 118);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPickMessageHelp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
