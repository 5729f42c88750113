using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DalnoTra
{
	/// <summary>
	/// Makes a new company: the company's name and details, then where to save the company file.
	/// Finish creates the file from the default database (CDataAccess.CreateDefaultDBAccessObject)
	/// with the details entered, and hands it back in DataAccess.
	/// </summary>
	public class FormCompanyWizard : Form
	{
		private readonly string m_Folder;
		private readonly CCompanyControl m_Details = new CCompanyControl();
		private readonly Panel m_FilePage = new Panel();
		private readonly TextBox m_FileName = new TextBox();
		private readonly Button m_Back = new Button();
		private readonly Button m_Next = new Button();
		private CDataAccess m_DataAccess;

		public FormCompanyWizard(string AppDataFolder, string TempFolder)
		{
			m_Folder = AppDataFolder;
			Text = Application.ProductName;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			MaximizeBox = MinimizeBox = false;
			ClientSize = new Size(390, 420);

			m_Details.Bounds = new Rectangle(8, 8, 374, 371);
			m_Details.ReadOnly = false;
			CCompanyData Company = new CCompanyData();
			Company.Default();
			m_Details.LoadData(Company);

			m_FilePage.Bounds = m_Details.Bounds;
			m_FilePage.Visible = false;
			Button Browse = new Button { Text = "Browse...", Location = new Point(290, 30) };
			Browse.Click += Browse_Click;
			m_FileName.Bounds = new Rectangle(9, 31, 275, 21);
			m_FilePage.Controls.Add(new Label { Text = "Save the company file as:", Location = new Point(6, 8), AutoSize = true });
			m_FilePage.Controls.Add(m_FileName);
			m_FilePage.Controls.Add(Browse);

			m_Back.Text = "< Back";
			m_Back.Location = new Point(130, 388);
			m_Back.Enabled = false;
			m_Back.Click += delegate { ShowFilePage(false); };
			m_Next.Text = "Next >";
			m_Next.Location = new Point(210, 388);
			m_Next.Click += Next_Click;
			Button Cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(300, 388) };
			Controls.AddRange(new Control[] { m_Details, m_FilePage, m_Back, m_Next, Cancel });
			AcceptButton = m_Next;
			CancelButton = Cancel;
		}

		/// <summary>The new company file, null until Finish made it.</summary>
		public CDataAccess DataAccess
		{
			get { return m_DataAccess; }
		}

		private void ShowFilePage(bool Show)
		{
			m_Details.Visible = !Show;
			m_FilePage.Visible = Show;
			m_Back.Enabled = Show;
			m_Next.Text = Show ? "Finish" : "Next >";
		}

		private void Browse_Click(object sender, EventArgs e)
		{
			SaveFileDialog Dialog = new SaveFileDialog { Title = Properties.Resources.CHOOSE_DATABASE_FILE_TO_SAVE, Filter = Properties.Resources.DATABASE_FILTER, DefaultExt = CDataAccess.DatabaseFileExtension, OverwritePrompt = false, InitialDirectory = Path.GetDirectoryName(m_FileName.Text), FileName = Path.GetFileName(m_FileName.Text) };
			if (Dialog.ShowDialog(this) == DialogResult.OK)
				m_FileName.Text = Dialog.FileName;
		}

		private void Next_Click(object sender, EventArgs e)
		{
			if (!m_FilePage.Visible)
			{
				if (!m_Details.FieldsOk())
					return;
				// The file is named after the company until the user chooses another name.
				if (m_FileName.Text == "")
				{
					string BaseName = Path.GetFileNameWithoutExtension(CDataAccess.GetFileNameForCompany(m_Folder, m_Details.CompanyData.Name));
					m_FileName.Text = Path.Combine(m_Folder, CDataAccess.UniqueFileName(m_Folder, BaseName) + CDataAccess.DatabaseFileExtension);
				}
				ShowFilePage(true);
				return;
			}
			m_DataAccess = File.Exists(m_FileName.Text) ? null : CDataAccess.CreateDefaultDBAccessObject(Path.GetDirectoryName(m_FileName.Text), Path.GetFileNameWithoutExtension(m_FileName.Text));
			if (m_DataAccess == null)
			{
				MessageBox.Show(this, Properties.Resources.DATABASE_FAILED_TO_COPY_TO + " " + m_FileName.Text, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			CCompanyData Entered = m_Details.CompanyData;
			CCompanyData Company = m_DataAccess.CompanyData;
			Company.Name = Entered.Name;
			Company.Address = Entered.Address;
			Company.PhoneNumber = Entered.PhoneNumber;
			Company.FaxNumber = Entered.FaxNumber;
			Company.EmailAddress = Entered.EmailAddress;
			Company.VATNumber = Entered.VATNumber;
			Company.Website = Entered.Website;
			DialogResult = DialogResult.OK;
		}
	}
}
