using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace DalnoTra
{
    /// <summary>
    /// The About box: the program's title, version, copyright, company and description, read from
    /// the assembly's attributes.
    /// </summary>
    public class AboutBoxDalnoTra : Form
    {
        private Label labelProductName;
        private Label labelVersion;
        private Label labelCopyright;
        private Label labelCompanyName;
        private TextBox textBoxDescription;
        private Button okButton;

        public AboutBoxDalnoTra()
        {
            InitializeComponent();
            Text = String.Format("About {0}", AssemblyTitle);
            labelProductName.Text = AssemblyProduct;
            labelVersion.Text = String.Format("Version {0}", AssemblyVersion);
            labelCopyright.Text = AssemblyCopyright;
            labelCompanyName.Text = AssemblyCompany;
            textBoxDescription.Text = AssemblyDescription;
        }

        private static T Attribute<T>() where T : System.Attribute
        {
            object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(T), false);
            return attributes.Length == 0 ? null : (T)attributes[0];
        }

        /// <summary>The title attribute, or the file name of the assembly when it has none.</summary>
        public static string AssemblyTitle
        {
            get
            {
                AssemblyTitleAttribute title = Attribute<AssemblyTitleAttribute>();
                if (title != null && title.Title != "")
                    return title.Title;
                return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public static string AssemblyVersion => Assembly.GetExecutingAssembly().GetName().Version.ToString();
        public static string AssemblyDescription => Attribute<AssemblyDescriptionAttribute>()?.Description ?? "";
        public static string AssemblyProduct => Attribute<AssemblyProductAttribute>()?.Product ?? "";
        public static string AssemblyCopyright => Attribute<AssemblyCopyrightAttribute>()?.Copyright ?? "";
        public static string AssemblyCompany => Attribute<AssemblyCompanyAttribute>()?.Company ?? "";

        private void InitializeComponent()
        {
            this.labelProductName = new Label();
            this.labelVersion = new Label();
            this.labelCopyright = new Label();
            this.labelCompanyName = new Label();
            this.textBoxDescription = new TextBox();
            this.okButton = new Button();
            this.SuspendLayout();
            this.labelProductName.Location = new Point(12, 12);
            this.labelProductName.Size = new Size(350, 17);
            this.labelProductName.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.labelVersion.Location = new Point(12, 34);
            this.labelVersion.Size = new Size(350, 17);
            this.labelCopyright.Location = new Point(12, 56);
            this.labelCopyright.Size = new Size(350, 17);
            this.labelCompanyName.Location = new Point(12, 78);
            this.labelCompanyName.Size = new Size(350, 17);
            this.textBoxDescription.Location = new Point(12, 102);
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.ReadOnly = true;
            this.textBoxDescription.ScrollBars = ScrollBars.Vertical;
            this.textBoxDescription.Size = new Size(350, 100);
            this.textBoxDescription.TabStop = false;
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(287, 212);
            this.okButton.Size = new Size(75, 23);
            this.okButton.Text = "&OK";
            this.AcceptButton = this.okButton;
            this.CancelButton = this.okButton;
            this.ClientSize = new Size(374, 247);
            this.Controls.AddRange(new Control[] { this.labelProductName, this.labelVersion, this.labelCopyright, this.labelCompanyName, this.textBoxDescription, this.okButton });
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBoxDalnoTra";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
