/*
 * Builds a sales-by-month spreadsheet report through the supplied writer. It writes the page
 * header and footer, a title block and the report filter, then adds every invoice to a
 * CMonthyTotalTracker grouped by year and month. It then writes one row for each month that has
 * data and a totals row after each year. If the company is VAT registered, rows have year, month,
 * subtotal, tax and a total formula; otherwise they have year, month and total. A single running
 * RowNumber is passed through every writer call, and per-year cell collections record the number
 * cells that each totals row sums.
 */
using System;
using System.Collections.Generic;
using SliQUtilities;


namespace DalnoTra
{
    
    /// <summary>
    /// All the work happens in the constructor, so creating an instance writes the report; the
    /// class keeps no fields.
    /// </summary>
    public class CInvoiceSalesMonthExcel
    {

        // -------------------------------------------------------------------------------------------
        public CInvoiceSalesMonthExcel(
            CDataAccess DataAccess, 
            CInvoiceReportFilter ReportFilter, 
            CInvoiceReportData ReportData,
            CExcelReportWriter Writer)
        {
            // Running row cursor shared by the title, header and data sections; each section moves
            // it on before the next one writes.
            int RowNumber = 0;
            
            // These three collections record the coordinates of the current year's month cells so
            // the yearly totals row can build SUM-style formulas from them.
            CExcelCells TotalsSubTotalCells;
            CExcelCells TotalsTotalCells;
            CExcelCells TotalsIncVatCells;

            int ColNumber = 0;
            // TotalCell and SubTotalCell keep the coordinates just written on the current row so
            // the next column's formula can refer to them.
            CExcelCells.CCell TotalCell;
            CExcelCells.CCell SubTotalCell;

            CMonthyTotalTracker MonthyTotalTracker;
            CInvoiceData InvoiceData;
            // data[Year] = [Month], Subtotal, Total
            SortedDictionary<int, CMonthyTotalTracker.T_TOTALS[]> Totals;

            Writer.SetHeader(DataAccess.CompanyData.Name);
            Writer.SetFooter();

            { // Write title

                // The title block takes rows 1 and 2; adding 2 afterwards leaves row 3 blank and
                // starts the filter at row 4.
                RowNumber = 1;

                Writer.WriteCell(
                    RowNumber,
                    2,
                    Properties.Resources.DATE,
                    Writer.HeaderFieldTitleStyle
                    );

                Writer.WriteCell(
                    RowNumber,
                    3,
                    DateTime.Today.ToShortDateString(),
                    Writer.HeaderFieldValueStyle
                    );

                RowNumber = RowNumber + 1;

                Writer.WriteCell(
                    RowNumber,
                    2,
                    Properties.Resources.TITLE,
                    Writer.HeaderFieldTitleStyle
                    );

                Writer.WriteCell(
                    RowNumber,
                    3,
                    Properties.Resources.SALES_BY_MONTH_REPORT + " " +
                        Properties.Resources.FOR + " " +
                        DataAccess.CompanyData.Name,
                    Writer.HeaderFieldValueStyle
                    );

                RowNumber = RowNumber + 2;

                // WriteReportFilter gets the current row and returns a row number, and the code
                // moves on one more row before the column headers.
                RowNumber = Writer.WriteReportFilter(RowNumber, 2, ReportFilter, true);
                RowNumber = RowNumber + 1;

            } // Write title

            // Created here for the first year and replaced after each year's totals row, so each
            // year's sums cover only that year's rows.
            TotalsSubTotalCells = new CExcelCells();
            TotalsTotalCells = new CExcelCells();
            TotalsIncVatCells = new CExcelCells();

            { // Prepare data for monthly totals per year

                MonthyTotalTracker = new CMonthyTotalTracker();

                foreach (var temp2 in ReportData)
                {
                    InvoiceData = temp2;

                    // Each invoice's Total and TotalIncVAT are passed in under its own year and
                    // month, so several invoices in one month share one entry in the tracker.
                    MonthyTotalTracker.SetTotals(
                        InvoiceData.Date.Year,
                        InvoiceData.Date.Month,
                        InvoiceData.Total,
                        InvoiceData.TotalIncVAT
                        );

                }

                // Because this is a SortedDictionary keyed by year, the loops below write years in
                // ascending order whatever order the invoices came in.
                Totals = MonthyTotalTracker.MonthlyTotals;

            }; // data structure to track totals generation


            // VAT-registered companies get separate subtotal and tax columns; other companies get
            // a single total column in the else branch.
            if (DataAccess.CompanyData.VATRegistered)
            { // Now Report on monthly sales

                // write column headers

                Writer.WriteCell(
                    RowNumber,
                    2,
                    Properties.Resources.REPORT_YEAR_TITLE,
                    Writer.ColTitleStyle
                    );
                Writer.WriteCell(
                    RowNumber,
                    3,
                    Properties.Resources.REPORT_MONTH_TITLE,
                    Writer.ColTitleStyle
                    );
                Writer.WriteCell(
                    RowNumber,
                    4,
                    Properties.Resources.REPORT_SUBTOTAL_TITLE,
                    Writer.ColTitleStyle
                    );
                // The tax column heading comes from the control data's TaxName rather than a fixed
                // resource string.
                Writer.WriteCell(
                    RowNumber,
                    5,
                    DataAccess.ControlData.TaxName,
                    Writer.ColTitleStyle
                    );
                Writer.WriteCell(
                    RowNumber,
                    6,
                    Properties.Resources.REPORT_TOTAL_TITLE,
                    Writer.ColTitleStyle
                    );

                RowNumber = RowNumber + 1;
                
                foreach (var temp3 in Totals.Keys)
                { // write per month

                    int Year = temp3;

                    CMonthyTotalTracker.T_TOTALS[] data;
                    // [year][month] -> subtotal, total

                    data = Totals[Year];

                    // The month comes only from the position in the year's array, with element 0
                    // as January, so Month must advance for every element, set or not. For
                    // example, if only the third element is Set, Month is 3 when it is written and
                    // the row shows March.
                    int Month = 1;
                    foreach (var temp4 in data)
                    {
                        CMonthyTotalTracker.T_TOTALS currentTotal;

                        currentTotal = temp4;
                        // Months with no recorded totals produce no row, so a year's rows can have
                        // gaps.
                        if (currentTotal.Set)
                        {
                            DateTime PrintDate;

                            ColNumber = 2;
                            Writer.WriteCell(
                                RowNumber,
                                ColNumber,
                                Year.ToString()
                                );
                            ColNumber = ColNumber + 1;

                            // Day 1 is used only to build a valid date; the "MMMM" format prints
                            // the full month name in the current culture.
                            PrintDate = new DateTime(Year, Month, 1);

                            Writer.WriteCell(
                                RowNumber,
                                ColNumber,
                                PrintDate.ToString("MMMM")
                                );
                            ColNumber = ColNumber + 1;

                            Writer.WriteNumberCell(
                                RowNumber,
                                ColNumber,
                                currentTotal.SubTotal
                                );
                            // SubTotalCell is captured before ColNumber moves on, so it points at
                            // the subtotal cell just written.
                            SubTotalCell = new CExcelCells.CCell(RowNumber, ColNumber);
                            TotalsSubTotalCells.AddCell(RowNumber, ColNumber);
                            ColNumber = ColNumber + 1;

                            // The tax column is the difference of the two stored amounts; for
                            // example, Total 120 and SubTotal 100 writes 20.
                            Writer.WriteNumberCell(
                                RowNumber,
                                ColNumber,
                                currentTotal.Total - currentTotal.SubTotal
                                );
                            TotalCell = new CExcelCells.CCell(RowNumber, ColNumber);
                            TotalsTotalCells.AddCell(RowNumber, ColNumber);
                            ColNumber = ColNumber + 1;

                            // The last column is a live formula adding the tax and subtotal cells
                            // rather than a stored number, so in the example it shows 20 + 100 =
                            // 120 and follows any edit to either cell.
                            Writer.WriteCellFormula(
                                RowNumber,
                                ColNumber,
                                "=" + TotalCell.ExcelCell + "+" + SubTotalCell.ExcelCell,
                                Writer.NumberStyle
                                );
                            TotalsIncVatCells.AddCell(RowNumber, ColNumber);

                            RowNumber = RowNumber + 1;
                        }
                        Month = Month + 1;
                    }

                    { // Write totals for the year

                        // The whole totals row from column 2 to column 6 gets the total style,
                        // including the year and month cells, which stay empty.
                        Writer.SetCellStyle(
                            RowNumber,
                            2,
                            6,
                            Writer.TotalStyle
                            );

                        // SummedCellsRange turns the collected cells into the formula text after
                        // "=", so this cell sums only the subtotal cells added for this year.
                        Writer.WriteCellFormula(
                            RowNumber,
                            4,
                            "=" + TotalsSubTotalCells.SummedCellsRange,
                            Writer.TotalStyle
                            );

                        Writer.WriteCellFormula(
                            RowNumber,
                            5,
                            "=" + TotalsTotalCells.SummedCellsRange,
                            Writer.TotalStyle
                            );

                        Writer.WriteCellFormula(
                            RowNumber,
                            6,
                            "=" + TotalsIncVatCells.SummedCellsRange,
                            Writer.TotalStyle
                            );

                        // Fresh collections are needed here; without them the next year's totals
                        // would also include this year's cells.
                        TotalsSubTotalCells = new CExcelCells();
                        TotalsTotalCells = new CExcelCells();
                        TotalsIncVatCells = new CExcelCells();

                        // Adding two rows leaves one blank row between a year's totals and the
                        // next year's first month.
                        RowNumber = RowNumber + 2;

                    } // Write totals for the year

                } // write per month

            } // Now Report on monthly sales
            else
            { // Now Report on monthly sales without tax

                // The no-tax layout has three columns only, with the total in column 4 where the
                // VAT layout puts the subtotal.
                Writer.WriteCell(
                    RowNumber,
                    2,
                    Properties.Resources.REPORT_YEAR_TITLE,
                    Writer.ColTitleStyle
                    );
                Writer.WriteCell(
                    RowNumber,
                    3,
                    Properties.Resources.REPORT_MONTH_TITLE,
                    Writer.ColTitleStyle
                    );
                Writer.WriteCell(
                    RowNumber,
                    4,
                    Properties.Resources.REPORT_TOTAL_TITLE,
                    Writer.ColTitleStyle
                    );

                RowNumber = RowNumber + 1;

                foreach (var temp5 in Totals.Keys)
                { // write per month

                    int Year = temp5;

                    CMonthyTotalTracker.T_TOTALS[] data;

                    data = Totals[Year];

                    int Month = 1;
                    foreach (var temp6 in data)
                    {
                        CMonthyTotalTracker.T_TOTALS currentTotal;

                        currentTotal = temp6;
                        if (currentTotal.Set)
                        {
                            DateTime PrintDate;

                            ColNumber = 2;
                            Writer.WriteCell(
                                RowNumber,
                                ColNumber,
                                Year.ToString()
                                );
                            ColNumber = ColNumber + 1;

                            PrintDate = new DateTime(Year, Month, 1);

                            Writer.WriteCell(
                                RowNumber,
                                ColNumber,
                                PrintDate.ToString("MMMM")
                                );
                            ColNumber = ColNumber + 1;

                            // Only Total is written here; SubTotal is not used in this layout.
                            Writer.WriteNumberCell(
                                RowNumber,
                                ColNumber,
                                currentTotal.Total
                                );
                            // Only TotalsIncVatCells is filled in this branch; the subtotal and
                            // tax collections stay empty.
                            TotalsIncVatCells.AddCell(RowNumber, ColNumber);

                            RowNumber = RowNumber + 1;
                        }
                        Month = Month + 1;
                    }

                    { // Write totals for the year

                        // The style call covers only column 3; the total in column 4 gets
                        // TotalStyle through WriteCellFormula below.
                        Writer.SetCellStyle(
                            RowNumber,
                            3,
                            3,
                            Writer.TotalStyle
                            );

                        Writer.WriteCellFormula(
                            RowNumber,
                            4,
                            "=" + TotalsIncVatCells.SummedCellsRange,
                            Writer.TotalStyle
                            );

                        // Reset for the same reason as the VAT branch, so each year's total sums
                        // only its own rows.
                        TotalsIncVatCells = new CExcelCells();

                        RowNumber = RowNumber + 2;

                    } // Write totals for the year

                } // write per month

            } // Now Report on monthly sales without tax

            // The finished report is left in the writer; the constructor hands back nothing else.
            return;
            
        } // CInvoiceSalesMonthExcel(CDataAccess, CInvoiceReportFilter, CInvoiceReportData, CExcelReportWriter)

    }
}
