namespace DalnoTra
{
    partial class TemplateOptionsControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private C1.Win.C1SuperTooltip.C1SuperTooltip c1SuperTooltip1;
        private System.Windows.Forms.CheckBox checkBoxProductInvoice;
        private System.Windows.Forms.PictureBox pictureBoxInvoiceOptionsHelp;
        private System.Windows.Forms.Button buttonMoreOptions;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateOptionsControl));
            this.checkBoxProductInvoice = new System.Windows.Forms.CheckBox();
            this.pictureBoxInvoiceOptionsHelp = new System.Windows.Forms.PictureBox();
            this.c1SuperTooltip1 = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
            this.buttonMoreOptions = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInvoiceOptionsHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxProductInvoice
            // 
            this.checkBoxProductInvoice.AutoSize = true;
            this.checkBoxProductInvoice.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxProductInvoice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxProductInvoice.Location = new System.Drawing.Point(27, 11);
            this.checkBoxProductInvoice.Name = "checkBoxProductInvoice";
            this.checkBoxProductInvoice.Size = new System.Drawing.Size(214, 17);
            this.checkBoxProductInvoice.TabIndex = 119;
            this.checkBoxProductInvoice.Text = "Show Quantity and Each  columns";
            this.checkBoxProductInvoice.UseVisualStyleBackColor = false;
            this.checkBoxProductInvoice.CheckedChanged += new System.EventHandler(this.checkBoxProductInvoice_CheckedChanged);
            // 
            // pictureBoxInvoiceOptionsHelp
            // 
            this.pictureBoxInvoiceOptionsHelp.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxInvoiceOptionsHelp.Image = global::DalnoTra.Properties.Resources.info_16;
            this.pictureBoxInvoiceOptionsHelp.Location = new System.Drawing.Point(0, 7);
            this.pictureBoxInvoiceOptionsHelp.Name = "pictureBoxInvoiceOptionsHelp";
            this.pictureBoxInvoiceOptionsHelp.Size = new System.Drawing.Size(21, 22);
            this.pictureBoxInvoiceOptionsHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxInvoiceOptionsHelp.TabIndex = 120;
            this.pictureBoxInvoiceOptionsHelp.TabStop = false;
            this.c1SuperTooltip1.SetToolTip(this.pictureBoxInvoiceOptionsHelp, resources.GetString("pictureBoxInvoiceOptionsHelp.ToolTip"));
            // 
            // c1SuperTooltip1
            // 
            this.c1SuperTooltip1.AutoPopDelay = 10000;
            this.c1SuperTooltip1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.c1SuperTooltip1.IsBalloon = true;
            // 
            // buttonMoreOptions
            // 
            this.buttonMoreOptions.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonMoreOptions.Location = new System.Drawing.Point(262, 7);
            this.buttonMoreOptions.Name = "buttonMoreOptions";
            this.buttonMoreOptions.Size = new System.Drawing.Size(113, 28);
            this.buttonMoreOptions.TabIndex = 124;
            this.buttonMoreOptions.Text = "More Options ...";
            this.buttonMoreOptions.UseVisualStyleBackColor = true;
            this.buttonMoreOptions.Click += new System.EventHandler(this.buttonMoreOptions_Click);
            // 
            // TemplateOptionsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.checkBoxProductInvoice);
            this.Controls.Add(this.pictureBoxInvoiceOptionsHelp);
            this.Controls.Add(this.buttonMoreOptions);
            this.Name = "TemplateOptionsControl";
            this.Size = new System.Drawing.Size(382, 45);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInvoiceOptionsHelp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
