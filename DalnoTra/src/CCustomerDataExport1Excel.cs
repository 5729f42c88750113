#region CCustomerDataExport1Excel
	/***********************************************************************************************************
	Purpose:		This class uses the Excel wrapper class CExcelReportWriter to write a customer data 
					export to an Excel worksheet.

	Usage:			This class is used when you need to generate a customer data export report Excel file.
	************************************************************************************************************/

	using System;
	using ElneZo;
	using TalsaRia;
	using SliQUtilities;

namespace DalnoTra
{
	/// <summary>
	/// Writes a customer export to a worksheet through the writer, all from the constructor: a
	/// heading row first, then one row per customer starting at row 2. Before writing any rows it
	/// scans every customer twice to find the most lines in any address and in any delivery
	/// address. Each address then fills a fixed block of columns that wide, so the columns after it
	/// line up on every row. The delivery address and website headings are written after the loop,
	/// once their columns are known.
	/// </summary>
	public class CCustomerDataExport1Excel
	{
		//******************************
		//	The Class Constructor
		//******************************
		public CCustomerDataExport1Excel(CDataAccess DataAccess, CExcelReportWriter Writer)
		{
			int RowNumber, ColNumber, DeliveryAddressColumn, MaxAddressLines, MaxDeliveryAddressLines;

			Writer.SetHeader(DataAccess.CompanyData.Name + " " + Properties.Resources.EXCEL_CUSTOMER_ADDRESS_EXPORT);
			Writer.SetFooter();

			//*****************************
			//	Column Headers
			//*****************************
			Writer.WriteCell(1, 1, Properties.Resources.EXCEL_COMPANY_NAME);
			Writer.WriteCell(1, 2, Properties.Resources.EXCEL_TITLE);
			Writer.WriteCell(1, 3, Properties.Resources.EXCEL_FIRST_NAME);
			Writer.WriteCell(1, 4, Properties.Resources.EXCEL_LAST_NAME);
			Writer.WriteCell(1, 5, Properties.Resources.EXCEL_PHONE_NUMBER);
			Writer.WriteCell(1, 6, Properties.Resources.EXCEL_EMAIL_ADDRESS);
			Writer.WriteCell(1, 7, Properties.Resources.EXCEL_FAX_NUMBER);
			Writer.WriteCell(1, 8, Properties.Resources.EXCEL_ADDRESS);

			RowNumber = 2;
			ColNumber = 1;
			// Both counts are at least 1, so each address block takes at least one column even
			// when there are no customers or every address is empty.
			MaxAddressLines = GetMaxNumberOfAddressLines(DataAccess);
			MaxDeliveryAddressLines = GetMaxNumberOfDeliveryAddressLines(DataAccess);
			// This value is used for the delivery address heading when there are no customers.
			// Otherwise it is overwritten with the same position inside the loop.
			DeliveryAddressColumn = 8 + MaxAddressLines;

			//*****************************
			//	Customer Data
			//*****************************
			for (int Index = 0; Index < DataAccess.CustomerDataList.NumberOfCustomers; Index++)
			{
				CCustomerData CustomerData = DataAccess.CustomerDataList.CustomerAtIndex(Index);

				ColNumber = 1;
				Writer.WriteCell(RowNumber, ColNumber, CustomerData.CompanyName);
				ColNumber++;
				Writer.WriteCell(RowNumber, ColNumber, CustomerData.Title);
				ColNumber++;
				Writer.WriteCell(RowNumber, ColNumber, CustomerData.FirstName);
				ColNumber++;
				Writer.WriteCell(RowNumber, ColNumber, CustomerData.LastName);
				ColNumber++;
				Writer.WriteCell(RowNumber, ColNumber, CustomerData.PhoneNumber);
				ColNumber++;
				Writer.WriteCell(RowNumber, ColNumber, CustomerData.EmailAddress);
				ColNumber++;
				Writer.WriteCell(RowNumber, ColNumber, CustomerData.FaxNumber);
				ColNumber++;

				// Example: with MaxAddressLines 3 and ColNumber 8, a two-line address fills
				// columns 8 and 9, and 11 is returned. The delivery address therefore starts at
				// column 11 on every row.
				ColNumber = WriteLines(MaxAddressLines, RowNumber, ColNumber, Writer, CustomerData.Address);
				DeliveryAddressColumn = ColNumber;
				ColNumber = WriteLines(MaxDeliveryAddressLines, RowNumber, ColNumber, Writer, CustomerData.DeliveryAddress);

				// The website goes in the first column after the delivery address block, which is
				// the same column on every row.
				Writer.WriteCell(RowNumber, ColNumber, CustomerData.Website);
				RowNumber++;
			}

			// These headings can only be placed after the line counts are known, so they are
			// written here rather than with the other headings.
			Writer.WriteCell(1, DeliveryAddressColumn, Properties.Resources.EXCEL_DELIVERY_ADDRESS);
			ColNumber = DeliveryAddressColumn + MaxDeliveryAddressLines;
			Writer.WriteCell(1, ColNumber, Properties.Resources.EXCEL_WEBSITE);

			// Only the first eight columns are auto-sized, each with a factor of 1.05. Any extra
			// address columns and the website column keep their default width.
			Writer.AutoSizeColumn(1, 1.05f);
			Writer.AutoSizeColumn(2, 1.05f);
			Writer.AutoSizeColumn(3, 1.05f);
			Writer.AutoSizeColumn(4, 1.05f);
			Writer.AutoSizeColumn(5, 1.05f);
			Writer.AutoSizeColumn(6, 1.05f);
			Writer.AutoSizeColumn(7, 1.05f);
			Writer.AutoSizeColumn(8, 1.05f);
		}

		//***************************************************
		//	Calculate the maximum number of Address lines
		//***************************************************
		static private int GetMaxNumberOfAddressLines(CDataAccess DataAccess)
		{
			// Starting at 1 keeps the result at one or more. A null result from SplitIntoLines
			// adds nothing to the count.
			int MaxLineCount = 1;
			for (int Index = 0; Index < DataAccess.CustomerDataList.NumberOfCustomers; Index++)
			{
				CCustomerData CustomerData = DataAccess.CustomerDataList.CustomerAtIndex(Index);
				string[] Lines = CSplitIntoLines.SplitIntoLines(CustomerData.Address);
				if (Lines != null)
				{
					if (Lines.Length > MaxLineCount)
						MaxLineCount = Lines.Length;
				}
			}
			return MaxLineCount;
		}

		//**********************************************************
		//	Calculate the maximum number of Delivery Address lines
		//**********************************************************
		static private int GetMaxNumberOfDeliveryAddressLines(CDataAccess DataAccess)
		{
			// Works the same way as the address count, but over each customer's DeliveryAddress.
			int MaxLineCount = 1;
			for (int Index = 0; Index < DataAccess.CustomerDataList.NumberOfCustomers; Index++)
			{
				CCustomerData CustomerData = DataAccess.CustomerDataList.CustomerAtIndex(Index);
				string[] Lines = CSplitIntoLines.SplitIntoLines(CustomerData.DeliveryAddress);
				if (Lines != null)
				{
					if (Lines.Length > MaxLineCount)
						MaxLineCount = Lines.Length;
				}
			}
			return MaxLineCount;
		}

		//*****************************************************************
		//	Write each line of the text to its own column of the worksheet
		//*****************************************************************
		static private int WriteLines(int NumberOfColumns, int RowNumber, int ColNumber,
									  CExcelReportWriter Writer, string Text)
		{
			string[] Lines = CSplitIntoLines.SplitIntoLines(Text);
			// When the text splits to null, no cells are written, but the column position still
			// moves past the whole block.
			if (Lines != null)
			{
				int Column = ColNumber;
				foreach (string Line in Lines)
				{
					Writer.WriteCell(RowNumber, Column, Line);
					Column++;
				}
			}

			// The return value is based on the block width, not on the number of lines written.
			// Example: ColNumber 8 and NumberOfColumns 3 return 11 whether one, two or three lines
			// were written.
			return ColNumber + NumberOfColumns;
		}
	}
}
#endregion
