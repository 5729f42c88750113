using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace DalnoTra
{
	/// <summary>
	/// The statements wizard: the statement date, open items or a date range, all customers or
	/// only those owing, then the statements of those customers previewed, printed or e-mailed.
	/// The choices are kept in the CStatementWizardData for the next run.
	/// </summary>
	public class FormStatementWizard : Form
	{
		private CDataAccess mDataAccess;
		private CStatementWizardData mData;
		private PrintDocument mDocument;
		private PrintPreviewDialog mPreviewDialog;
		private PrintDialog mPrintDialog;
		private DateTimePicker mStatementDate = new DateTimePicker();
		private DateTimePicker mStartDate = new DateTimePicker();
		private DateTimePicker mEndDate = new DateTimePicker();
		private RadioButton mOpenItems = new RadioButton { Text = "Open items" };
		private RadioButton mDateRange = new RadioButton { Text = "All items from" };
		private CheckBox mOwingOnly = new CheckBox { Text = "Only customers who owe money", Checked = true };

		public FormStatementWizard(CDataAccess DataAccess, CStatementWizardData Data, PrintDocument Document, PrintPreviewDialog PreviewDialog, PrintDialog PrintDialog)
		{
			mDataAccess = DataAccess;
			mData = Data;
			mDocument = Document;
			mPreviewDialog = PreviewDialog;
			mPrintDialog = PrintDialog;

			Text = "Statements Wizard";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = MinimizeBox = false;
			ClientSize = new Size(430, 190);
			Controls.Add(new Label { Text = Properties.Resources.STATEMENT_DATE, Location = new Point(12, 15), AutoSize = true });
			mStatementDate.Format = mStartDate.Format = mEndDate.Format = DateTimePickerFormat.Short;
			mStatementDate.Bounds = new Rectangle(130, 12, 140, 22);
			mOpenItems.Bounds = new Rectangle(12, 45, 110, 22);
			mDateRange.Bounds = new Rectangle(12, 75, 110, 22);
			mStartDate.Bounds = new Rectangle(130, 75, 130, 22);
			Controls.Add(new Label { Text = "to", Location = new Point(268, 78), AutoSize = true });
			mEndDate.Bounds = new Rectangle(290, 75, 130, 22);
			mOwingOnly.Bounds = new Rectangle(12, 108, 300, 22);
			Controls.AddRange(new Control[] { mStatementDate, mOpenItems, mDateRange, mStartDate, mEndDate, mOwingOnly });
			AddButton("Preview", 12, delegate { Output(true, false); });
			AddButton("Print", 112, delegate { Output(false, false); });
			AddButton("Email", 212, delegate { Output(false, true); });
			Button close = AddButton("Close", 338, delegate { Close(); });
			CancelButton = close;

			mStatementDate.Value = mData.StatementDate;
			mStartDate.Value = mData.StartDate;
			mEndDate.Value = mData.EndDate;
			mOpenItems.Checked = mData.OpenItems;
			mDateRange.Checked = !mData.OpenItems;
		}

		private Button AddButton(string Text, int X, EventHandler Click)
		{
			Button button = new Button { Text = Text, Bounds = new Rectangle(X, 150, 80, 28) };
			button.Click += Click;
			Controls.Add(button);
			return button;
		}

		private void Output(bool Preview, bool Email)
		{
			mData.StatementDate = mStatementDate.Value.Date;
			mData.StartDate = mStartDate.Value.Date;
			mData.EndDate = mEndDate.Value.Date;
			mData.OpenItems = mOpenItems.Checked;

			CCustomerStatementData Data = new CCustomerStatementData(mDataAccess, mOwingOnly.Checked ? CCustomerStatementData.T_OWED_FILTER.CUSTOMERS_OWING : CCustomerStatementData.T_OWED_FILTER.ALL_CUSTOMERS);
			if (Data.Count == 0)
			{
				MessageBox.Show(this, Properties.Resources.NO_CUSTOMER_STATEMENTS_TO_PRINT, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			List<CCustomerStatement> Statements = new List<CCustomerStatement>();
			List<CCustomerStatementDateRange> RangeStatements = new List<CCustomerStatementDateRange>();
			foreach (CCustomerStatus Status in Data.Values)
			{
				if (mData.OpenItems)
					Statements.Add(new CCustomerStatement(Status, mData.StatementDate));
				else
					RangeStatements.Add(new CCustomerStatementDateRange(Status, mData.StatementDate, mData.StartDate, mData.EndDate));
			}

			if (Email)
			{
				if (mData.OpenItems)
					FormBulkEmail.EmailStatements(Statements, mDataAccess, Path.GetTempPath());
				else
					FormBulkEmail.EmailStatements(RangeStatements, mDataAccess, Path.GetTempPath());
				return;
			}

			using (CStatementPrinter Printer = new CStatementPrinter(mDocument))
			{
				if (mData.OpenItems)
					Printer.Prepare(mDataAccess, Statements);
				else
					Printer.Prepare(mDataAccess, RangeStatements);

				if (Preview)
					mPreviewDialog.ShowDialog(this);
				else if (mPrintDialog.ShowDialog(this) == DialogResult.OK)
					mDocument.Print();
			}
		}
	}
}
