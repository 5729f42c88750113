using System;
using System.Windows.Forms;

namespace DalnoTra
{
	/// <summary>
	/// The developer's test dialog of the invoice page (shown only where c:\directories.cs exists)
	/// and the dues chaser: a description, a date and a Run button; BeforeTest and AfterTest
	/// surround the run, TestComplete or TestFailed report it.
	/// </summary>
	public class FormTestData : Form
	{
		public delegate void TestHandler();
		public event TestHandler BeforeTest, AfterTest, TestComplete, TestFailed;
		public Label lblDescription = new Label { Dock = DockStyle.Top, Height = 40 };
		private DateTimePicker dtpTestDate = new DateTimePicker { Dock = DockStyle.Top, Format = DateTimePickerFormat.Short };
		private CDataAccess mDataAccess;

		public FormTestData()
		{
			Button Run = new Button { Text = "Run", Dock = DockStyle.Bottom };
			Run.Click += (s, e) => RunTest();
			Controls.AddRange(new Control[] { dtpTestDate, lblDescription, Run });
			ClientSize = new System.Drawing.Size(320, 110);
		}

		public FormTestData(CDataAccess DataAccess) : this()
		{
			mDataAccess = DataAccess;
		}

		public DateTime TestDate { get { return dtpTestDate.Value; } set { dtpTestDate.Value = value; } }

		public void ReNewDataAccess()
		{
			if (mDataAccess != null)
				mDataAccess.ReopenDBConnection();
		}

		private void RunTest()
		{
			BeforeTest?.Invoke();
			try
			{
				ReNewDataAccess();
				TestComplete?.Invoke();
			}
			catch (Exception)
			{
				TestFailed?.Invoke();
			}
			AfterTest?.Invoke();
		}
	}
}
