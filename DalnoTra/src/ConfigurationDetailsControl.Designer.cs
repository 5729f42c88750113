namespace DalnoTra
{
    public partial class ConfigurationDetailsControl : System.Windows.Forms.UserControl, IDetailsControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ConfigurationDetailsControl.VerifyCompanyFileHandler verifyCompanyFileHandler;
        private ConfigurationDetailsControl.PrintPreviewClickedHandler printPreviewClickedHandler;
        private ConfigurationDetailsControl.UndoEnabledHandler undoEnabledHandler;
        private CCustomerStatus customerStatus;
        private CDataAccess dataAccess;
        private CInvoiceData invoiceData1;
        private CInvoiceData invoiceData2;
        private CInvoiceData invoiceData3;
        private string dataPath;
        private ConfigurationDetailsControl.BusinessDetailsUpdatedHandler businessDetailsUpdatedHandler;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
