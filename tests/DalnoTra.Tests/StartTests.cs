using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Ribbon;
using DalnoTra;
using Xunit;

namespace DalnoTra.Tests
{
	public class StartTests
	{
		static IEnumerable<Control> Descendants(Control Parent)
		{
			foreach (Control child in Parent.Controls)
			{
				yield return child;
				foreach (Control grandChild in Descendants(child))
					yield return grandChild;
			}
		}

		[Fact]
		public void TheStartOpensTheLastCompanyOnTheCustomersPage()
		{
			CDataAccess company = CDataAccess.CreateDefaultDBAccessObject(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()), "Start");
			// A company is valid with a name (the wizard asks for it); a nameless one is refused.
			company.CompanyData.Name = "Start Ltd";
			company.Save(company.CompanyData);
			string file = company.FileName;
			company.DisposeOfConnection();
			RibbonApplicationMenu menu = new RibbonApplicationMenu();
			new CMRUManager(menu, Path.Combine(CProcedures.GetSliQRuntimeDatabaseFolder(), "recentfiles.xml"), 10).AddFileName(menu, file);
			// The program's folder is the test runner's, which has no templates: the standard ones
			// are given as the user's own copies.
			string custom = CProcedures.FindPath(CProcedures.GetSliQRuntimeDatabaseFolder(), "TransferedFromPrevious\\SliQBackup");
			Directory.CreateDirectory(custom);
			foreach (string template in Directory.GetFiles(Path.Combine(Path.GetDirectoryName(typeof(StartTests).Assembly.Location), "Templates")))
				File.Copy(template, Path.Combine(custom, Path.GetFileName(template)), true);

			// The evaluation notice of the unregistered copy is answered as a user would (Evaluate);
			// any other dialog is closed, so a start gone wrong fails instead of waiting.
			Timer answer = new Timer { Interval = 100 };
			answer.Tick += delegate
			{
				foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
					if (open is FormEvaluation)
						open.AcceptButton.PerformClick();
					else if (open.Modal)
						open.Close();
			};
			answer.Start();
			DalnoTraForm form = new DalnoTraForm();
			try
			{
				form.Show();
				Application.DoEvents();
				Control customers = Descendants(form).OfType<CustomerDetailsControl>().Single();
				Assert.True(customers.Visible && customers.Parent != null);
				Assert.Contains(Path.GetFileName(file), form.Text);
			}
			finally
			{
				answer.Dispose();
				form.Dispose();
			}
		}
	}
}
