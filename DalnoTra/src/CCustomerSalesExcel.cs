using System;
using System.Collections.Generic;
using DalnoTra.Properties;

namespace DalnoTra
{
	public class CCustomerSalesExcel
	{

		/// <summary>
		/// The whole sheet is written inside the constructor. Row is a running cursor: each block
		/// writes at Row and then moves it on, so the blocks must run in this order. The VAT
		/// setting picks between two column layouts.
		/// </summary>
		public CCustomerSalesExcel(CDataAccess DataAccess, CInvoiceReportFilter ReportFilter, CCustomerReportData ReportData, CExcelReportWriter Writer)
		{
			int Row;

			Writer.SetHeader(DataAccess.CompanyData.Name);
			Writer.SetFooter();

			// Output starts at row 1 and column 2. Column 1 stays empty throughout the sheet.
			Row = 1;

			Writer.WriteCell(Row, 2, Resources.DATE, Writer.HeaderFieldTitleStyle);
			Writer.WriteCell(Row, 3, DateTime.Today.ToShortDateString());
			Row++;

			Writer.WriteCell(Row, 2, Resources.TITLE, Writer.HeaderFieldTitleStyle);
			Writer.WriteCell(Row, 3, Resources.SALES_BY_CUSTOMER_REPORT + " " + Resources.FOR + " " + DataAccess.CompanyData.Name);
			// Adding two instead of one leaves a blank row between the title and the filter block.
			Row += 2;

			// WriteReportFilter returns the row it stopped at. Reassigning Row keeps everything
			// after it below the filter block, however many rows the filter takes.
			Row = Writer.WriteReportFilter(Row, 2, ReportFilter, true);
			Row++;

			// A VAT-registered company gets six columns (2–7) with subtotal, tax and total.
			// Otherwise there are four columns (2–5) ending in a single total.
			if (DataAccess.CompanyData.VATRegistered)
			{
				// Invoice Type Title
				Writer.WriteCell(Row, 2, Resources.REPORT_ITEM_TYPE_TITLE, Writer.ColTitleStyle);

				// Invoice Num Title
				Writer.WriteCell(Row, 3, Resources.REPORT_NUM_TITLE, Writer.ColTitleStyle);

				// Invoice Date Title
				Writer.WriteCell(Row, 4, Resources.REPORT_DATE_TITLE, Writer.ColTitleStyle);

				// Invoice Sub Total Title
				Writer.WriteCell(Row, 5, Resources.REPORT_SUBTOTAL_TITLE, Writer.ColTitleStyle);

				// Invoice Tax Title
				Writer.WriteCell(Row, 6, DataAccess.ControlData.TaxName, Writer.ColTitleStyle);

				// Invoice Total Title
				Writer.WriteCell(Row, 7, Resources.REPORT_TOTAL_TITLE, Writer.ColTitleStyle);
				Row++;

				int Col = 2;

				// as we work our we'll create summed cells for the customer items
				foreach (string CustomerName in ReportData.Keys)
				{
					// These lists record the address of each subtotal, tax and total cell for one
					// customer. They are recreated per customer, so the sum row covers only that
					// customer's invoices.
					CExcelCells tempItemCells = new CExcelCells();
					CExcelCells Totals = new CExcelCells();
					CExcelCells AllTotals = new CExcelCells();

					Writer.WriteCell(Row, 2, CustomerName, Writer.CustomerNameTitleStyle);
					Row++;

					List<CInvoiceData> CustomerInvoices;

					// The key comes from ReportData.Keys, so this lookup finds that customer's
					// invoice list.
					ReportData.TryGetValue(CustomerName, out CustomerInvoices);

					foreach (CInvoiceData Invoice in CustomerInvoices)
					{
						// Col is reset for each invoice, so every row starts again at column 2.
						Col = 2;

						// Invoice Type
						if (Invoice.IsCreditNote)
							Writer.WriteCell(Row, Col, Resources.REPORT_CREDIT_NOTE_TYPE);
						else
							Writer.WriteCell(Row, Col, Resources.REPORT_INVOICE_TYPE);
						Col++;

						// Invoice ID
						Writer.WriteCell(Row, Col, Invoice.InvoiceID);
						Col++;

						// Invoice Date
						Writer.WriteDateCell(Row, Col, Invoice.Date);
						Col++;

						decimal Sub = Invoice.Total;

						// Tax is derived as the difference between the two totals. For example,
						// Total 100 and TotalIncVAT 120 give Tax 20.
						decimal Tax = Invoice.TotalIncVAT - Sub;

						// Sub Amount
						Writer.WriteNumberCell(Row, Col, Sub);
						CExcelCells.CCell SubCell = new CExcelCells.CCell(Row, Col);
						tempItemCells.AddCell(Row, Col);
						Col++;

						// Tax Amount
						Writer.WriteNumberCell(Row, Col, Tax);
						CExcelCells.CCell TaxCell = new CExcelCells.CCell(Row, Col);
						Totals.AddCell(Row, Col);
						Col++;

						// Total Amount
						Writer.WriteCellFormula(Row, Col, "=" + TaxCell.ExcelCell + "+" + SubCell.ExcelCell, Writer.NumberStyle);
						AllTotals.AddCell(Row, Col);
						Col++;

						Row++;
					}

					// Summed Totals for this Customer
					Writer.SetCellStyle(Row, 2, 4, Writer.TotalStyle);
					// Each sum formula covers the cells collected for this customer in the
					// matching column.
					Writer.WriteCellFormula(Row, 5, "=" + tempItemCells.SummedCellsRange, Writer.TotalStyle);
					Writer.WriteCellFormula(Row, 6, "=" + Totals.SummedCellsRange, Writer.TotalStyle);
					Writer.WriteCellFormula(Row, 7, "=" + AllTotals.SummedCellsRange, Writer.TotalStyle);
					Row++;
					// The second increment leaves a blank row before the next customer's name.
					Row++;
				}
			}
			else
			{
				// Invoice Type Title
				Writer.WriteCell(Row, 2, Resources.REPORT_ITEM_TYPE_TITLE, Writer.ColTitleStyle);

				// Invoice Num Title
				Writer.WriteCell(Row, 3, Resources.REPORT_NUM_TITLE, Writer.ColTitleStyle);

				// Invoice Date Title
				Writer.WriteCell(Row, 4, Resources.REPORT_DATE_TITLE, Writer.ColTitleStyle);

				// Invoice Total Title
				Writer.WriteCell(Row, 5, Resources.REPORT_TOTAL_TITLE, Writer.ColTitleStyle);
				Row++;

				int Col = 2;

				// as we work our we'll create summed cells for the customer items
				foreach (string CustomerName in ReportData.Keys)
				{
					CExcelCells AllTotals = new CExcelCells();

					Writer.WriteCell(Row, 2, CustomerName, Writer.CustomerNameTitleStyle);
					Row++;

					List<CInvoiceData> CustomerInvoices;

					ReportData.TryGetValue(CustomerName, out CustomerInvoices);

					foreach (CInvoiceData Invoice in CustomerInvoices)
					{
						Col = 2;

						// Invoice Type
						if (Invoice.IsCreditNote)
							Writer.WriteCell(Row, Col, Resources.REPORT_CREDIT_NOTE_TYPE);
						else
							Writer.WriteCell(Row, Col, Resources.REPORT_INVOICE_TYPE);
						Col++;

						// Invoice ID
						Writer.WriteCell(Row, Col, Invoice.InvoiceID);
						Col++;

						// Invoice Date
						Writer.WriteDateCell(Row, Col, Invoice.Date);
						Col++;

						// Total Amount
						Writer.WriteNumberCell(Row, Col, Invoice.TotalIncVAT);
						AllTotals.AddCell(Row, Col);
						Col++;

						Row++;
					}

					// Summed Totals for this Customer
					Writer.SetCellStyle(Row, 2, 4, Writer.TotalStyle);
					Writer.WriteCellFormula(Row, 5, "=" + AllTotals.SummedCellsRange, Writer.TotalStyle);
					Row++;
					Row++;
				}
			}
		}
	}
}
