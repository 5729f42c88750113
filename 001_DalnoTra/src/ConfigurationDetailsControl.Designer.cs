namespace DalnoTra
{
    public partial class ConfigurationDetailsControl : System.Windows.Forms.UserControl, IDetailsControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private CCompanyControl companyControl;
        private InvoicePreviewControl invoicePreviewControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ImageList imageList;
        private PaymentTermsControl paymentTermsControl;
        private VATRatesControl vatRatesControl;
        private System.Windows.Forms.TabPage tabPage2;
        private SimpleDataListView simpleDataListView;
        private FlatTabControl flatTabControl1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private MultiLineTextEditControl multiLineTextEditControl;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.RadioButton radioButton6;
        private QuickTemplateSelectorControl quickTemplateSelectorControl;
        private TaskPanelLibrary.TitledPanel2 titledPanel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private C1.Win.C1SuperTooltip.C1SuperTooltip superTooltip;
        private TaskPanelLibrary.TitledPanel2 titledPanel2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private TaskPanelLibrary.TitledPanel2 titledPanel3;
        private System.Windows.Forms.PictureBox pictureBox3;
        private TaskPanelLibrary.TitledPanel2 titledPanel4;
        private System.Windows.Forms.PictureBox pictureBox4;
        private TaskPanelLibrary.TitledPanel2 titledPanel5;
        private System.Windows.Forms.PictureBox pictureBox5;
        private TaskPanelLibrary.TitledPanel2 titledPanel6;
        private CurrencyControl currencyControl;
        private System.Windows.Forms.PictureBox pictureBox6;
        private TaskPanelLibrary.TitledPanel2 titledPanel7;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private TemplateOptionsControl templateOptionsControl;
        private TaskPanelLibrary.TitledPanel2 titledPanel8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private AllTemplateOptionsControl allTemplateOptionsControl;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.Button button3;
        private FlatTabControl flatTabControl2;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.Button button5;
        private TaskPanelLibrary.TitledPanel2 titledPanel9;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.RadioButton radioButton7;
        private System.Windows.Forms.PictureBox pictureBox13;
        private System.Windows.Forms.Button button6;
        private ConfigurationDetailsControl.VerifyCompanyFileHandler verifyCompanyFileHandler;
        private ConfigurationDetailsControl.PrintPreviewClickedHandler printPreviewClickedHandler;
        private ConfigurationDetailsControl.SelectionChangedHandler selectionChangedHandler;
        private ConfigurationDetailsControl.UndoEnabledHandler undoEnabledHandler;
        private CCustomerStatus customerStatus;
        private CDataAccess dataAccess;
        private CInvoiceData invoiceData1;
        private CInvoiceData invoiceData2;
        private CInvoiceData invoiceData3;
        private string selectedKey;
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
