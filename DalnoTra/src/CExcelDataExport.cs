using System.Windows.Forms;

namespace DalnoTra
{
    public class CExcelDataExport
    {
        //**************************************************************************
        public enum T_DATA
        {
            CUSTOMER_DATA,
            PRODUCT_DATA
        };

        //**************************************************************************
        public static bool ExportData(CDataAccess DataAccess, T_DATA DataType)
        {
            SaveFileDialog SaveFileDialog;

            CExcelReportWriter ExcelWriter;


            if (true)
            {
                SaveFileDialog = new SaveFileDialog();

                SaveFileDialog.CheckPathExists = true;
                SaveFileDialog.DefaultExt = Properties.Resources.XLS_EXTENSION;
                SaveFileDialog.FileName = "";
                SaveFileDialog.Title = Properties.Resources.ENTER_NAME_OF_XLS_TO_SAVE;
                SaveFileDialog.OverwritePrompt = true;
                SaveFileDialog.Filter = Properties.Resources.XLS_FILTER;

                // Cancelling the dialog falls through and returns false, with no message shown.
                if (SaveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    ExcelWriter = new CExcelReportWriter();

                    // The workbook must exist before either exporter writes into it.
                    ExcelWriter.NewWorkBook();

                    // Each exporter fills the writer from inside its constructor, so the instance
                    // itself is not kept; an unlisted data type saves an empty workbook.
                    switch (DataType)
                    {
                        case T_DATA.CUSTOMER_DATA:
                            new CCustomerDataExport1Excel(DataAccess, ExcelWriter);
                            break;

                        case T_DATA.PRODUCT_DATA:
                            new CProductDataExport1Excel(DataAccess, ExcelWriter);
                            break;
                    }

                    // Only a Success status counts as exported; any other status shows a warning
                    // and returns false.
                    if (ExcelWriter.Save(SaveFileDialog.FileName) == CExcelWrapper.T_STATUS.Success)
                    {
                        return (true);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(
                            Properties.Resources.FAILED_TO_SAVE_EXCEL_FILE,
                            Application.ProductName,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                    }
                }
            }

            return (false);
        }
    }
}
