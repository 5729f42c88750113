/*
 * A modal dialog that asks for the name of a new custom template copied from an existing one. The
 * constructor suggests a lower-case name by moving the source template's form name through copy
 * iterations until no file with that name and the source extension exists in the custom template
 * folder. When OK is clicked, the handler rejects a blank name or one that matches a name returned
 * by the template file storage. Otherwise it sets DialogResult to OK. Callers then read
 * TemplateFileName for the full lower-case path, or TemplateFormName for the bare name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1SuperTooltip;
using TalsaRia;
using SliQUtilities;
using DalnoTra.Properties;
using TaskPanelLibrary;
using MessageBox = System.Windows.Forms.MessageBox;

namespace DalnoTra
{
    public class FormTemplateSetName : Form
    {
        // Template file storage
        private readonly CTemplateFiles templateFiles;

        // Custom template folder
        private readonly string customTemplateFolder = "";

        // Template file name
        private readonly string formTemplateName = "";

        // Form names of the existing templates, loaded on first use
        private List<string> templateFormNames;

        private IContainer components;
        private Button buttonCancel;
        private Button buttonOK;
        private RoundPanel roundPanel2;
        private Label label1;
        private C1SuperTooltip c1SuperTooltip1;
        private PictureBox pictureBox2;
        private TextBox textBoxTemplateName;

        public FormTemplateSetName(string CustomTemplateFolder, CTemplateFiles TemplateFiles, string TemplateFileName)
        {
            /*
            * Saves the custom template folder, the template files, and the template file name. Takes the form name of
            * the template file and, if it is not empty, moves it on to the next copy iteration. As long as a file with
            * that name and the template's extension exists in the custom template folder, the next copy iteration is
            * taken. The resulting name is shown in lower case in the textbox as the suggested name.
            */

            InitializeComponent();

            customTemplateFolder = CustomTemplateFolder;

            templateFiles = TemplateFiles;

            formTemplateName = TemplateFileName;

            string newFormName = CTemplateFiles.FormName( TemplateFileName );

            // An empty form name skips this first iteration step.
            if ( newFormName != "" )
            {
                newFormName = CFileUtilities.NextCopiedFileIteration( newFormName );
            }

            // New path + filename iterations
            string pathCustomTemplate = Path.Combine( customTemplateFolder, Path.ChangeExtension( newFormName, Path.GetExtension( TemplateFileName ) ) );

            // This checks the disk, whereas IsTemplateFormNameUnique checks the names reported by
            // the template storage.
            while ( CFileUtilities.FileExists( pathCustomTemplate ) )
            {
                newFormName = CFileUtilities.NextCopiedFileIteration( newFormName );

                pathCustomTemplate = Path.Combine( customTemplateFolder, Path.ChangeExtension( newFormName, Path.GetExtension( TemplateFileName ) ) );
            }

            textBoxTemplateName.Text = newFormName.ToLower();
        }

        /// <summary>
        /// Yields "" for a blank or whitespace-only textbox. For example, typing "My Template" with
        /// a source "Base.TPL" gives the custom folder combined with "my template.tpl", all in
        /// lower case.
        /// </summary>
        public string TemplateFileName
        {
            get
            {
                string custTemplate = TemplateFormName;

                if ( custTemplate != "" )
                {
                    // Give the name the extension of the original template and keep only the file name
                    custTemplate = Path.ChangeExtension( custTemplate, Path.GetExtension( formTemplateName ) );

                    // Drops any directory part typed into the textbox, so the file always lands in
                    // the custom template folder.
                    custTemplate = Path.GetFileName( custTemplate );

                    // ToLower applies to the whole path, folder included.
                    custTemplate = Path.Combine( customTemplateFolder, custTemplate ).ToLower();
                }

                return custTemplate;
            }
        }

        /// <summary>
        /// Read afresh from the textbox each time, and trimmed and lower-cased so that comparisons
        /// ignore case and surrounding spaces.
        /// </summary>
        public string TemplateFormName => textBoxTemplateName.Text.Trim().ToLower();

        // Checks for any conflict with a template with the same name
        private bool IsTemplateFormNameUnique( string templateFormName )
        {
            if ( templateFormNames == null )
            {
                templateFormNames = templateFiles.TemplateFormNames( formTemplateName, formTemplateName );
            }

            foreach ( string tempName in templateFormNames )
            {
                // Stored names are lowered here, and the argument is already lower-case, so the
                // match ignores case.
                if ( tempName.ToLower().Equals( templateFormName ) )
                {
                    return false;
                }
            }
            return true;
        }

        // Accepts a new template name if valid; otherwise continues the dialog
        private void ButtonClick( object sender, EventArgs e )
        {
            // The blank check comes first, so the name list is never loaded for an empty entry.
            if ( TemplateFormName == "" )
            {
                MessageBox.Show( Resources.PLEASE_SPECIFY_A_TEMPLATE_NAME, Application.ProductName, MessageBoxButtons.OK );

                return;
            }
            if ( !IsTemplateFormNameUnique( TemplateFormName ) )
            {
                MessageBox.Show( Resources.TEMPLATE_NAME_ALREADY_USED, Application.ProductName, MessageBoxButtons.OK );

                return;
            }
            // buttonOK has no DialogResult of its own, so only this line closes the dialog with
            // OK; the earlier returns keep it open.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The designer container owns the tooltip component, which is released here.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();

            var resources = new ComponentResourceManager( typeof( FormTemplateSetName ) );

            buttonCancel = new Button();
            buttonOK = new Button();
            roundPanel2 = new RoundPanel();
            label1 = new Label();
            textBoxTemplateName = new TextBox();
            c1SuperTooltip1 = new C1SuperTooltip( components );
            pictureBox2 = new PictureBox();
            roundPanel2.SuspendLayout();
            ( (ISupportInitialize)pictureBox2 ).BeginInit();
            SuspendLayout();

            // buttonCancel
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Font = new Font( "Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0 );
            buttonCancel.Image = (Image)resources.GetObject( "buttonCancel.Image" );
            buttonCancel.ImageAlign = ContentAlignment.MiddleLeft;
            buttonCancel.ImeMode = ImeMode.NoControl;
            buttonCancel.Location = new Point( 262, 112 );
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size( 82, 28 );
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "Cancel";
            buttonCancel.UseVisualStyleBackColor = true;

            // buttonOK
            buttonOK.Font = new Font( "Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0 );
            buttonOK.Image = (Image)resources.GetObject( "buttonOK.Image" );
            buttonOK.ImageAlign = ContentAlignment.MiddleLeft;
            buttonOK.ImeMode = ImeMode.NoControl;
            buttonOK.Location = new Point( 174, 112 );
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size( 82, 28 );
            buttonOK.TabIndex = 2;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new EventHandler( ButtonClick );

            // roundPanel2
            roundPanel2.BackColor = Color.Transparent;
            roundPanel2.BorderColor = Color.FromArgb( 141, 178, 227 );
            roundPanel2.BorderWidth = 1;
            roundPanel2.Controls.Add( label1 );
            roundPanel2.Controls.Add( textBoxTemplateName );
            roundPanel2.FillColor = Color.White;
            roundPanel2.Location = new Point( 12, 12 );
            roundPanel2.Name = "roundPanel2";
            roundPanel2.Radius = 3;
            roundPanel2.RoundBottom = true;
            roundPanel2.Shadow = false;
            roundPanel2.ShadowColor = Color.Black;
            roundPanel2.ShadowWidth = 10;
            roundPanel2.Size = new Size( 332, 95 );
            roundPanel2.TabIndex = 0;

            // label1
            label1.AutoSize = true;
            label1.Location = new Point( 19, 16 );
            label1.Name = "label1";
            label1.Size = new Size( 299, 26 );
            label1.TabIndex = 59;
            label1.Text = "Either accept SliQ\'s suggestion for the new template name or\r\nenter a new name below, e.g. My Template.";

            // textBoxTemplateName
            textBoxTemplateName.Font = new Font( "Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0 );
            textBoxTemplateName.Location = new Point( 22, 52 );
            textBoxTemplateName.Margin = new Padding( 0 );
            textBoxTemplateName.Name = "textBoxTemplateName";
            textBoxTemplateName.Size = new Size( 286, 21 );
            textBoxTemplateName.TabIndex = 0;

            // c1SuperTooltip1
            c1SuperTooltip1.AutoPopDelay = 10000;
            c1SuperTooltip1.Font = new Font( "Tahoma", 8F );
            c1SuperTooltip1.IsBalloon = true;

            // pictureBox2
            pictureBox2.Image = Resources.info_16;
            pictureBox2.Location = new Point( 12, 113 );
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size( 21, 22 );
            pictureBox2.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBox2.TabIndex = 114;
            pictureBox2.TabStop = false;
            c1SuperTooltip1.SetToolTip( pictureBox2, resources.GetString( "pictureBox2.ToolTip" ) );

            // FormTemplateSetName
            AcceptButton = buttonOK;
            AutoScaleDimensions = new SizeF( 6F, 13F );
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ControlLight;
            CancelButton = buttonCancel;
            ClientSize = new Size( 359, 152 );
            Controls.Add( pictureBox2 );
            Controls.Add( roundPanel2 );
            Controls.Add( buttonCancel );
            Controls.Add( buttonOK );
            Font = new Font( "Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0 );
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormTemplateSetName";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Enter a New Name for the Template";
            roundPanel2.ResumeLayout( false );
            roundPanel2.PerformLayout();
            ( (ISupportInitialize)pictureBox2 ).EndInit();
            ResumeLayout( false );
        }

        #endregion
    }
}
