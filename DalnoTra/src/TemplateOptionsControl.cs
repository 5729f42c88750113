using System;
using System.Windows.Forms;
using TalsaRia;

namespace DalnoTra
{
    /// <summary>
    /// Provides the functionality for template options within the context of the application.
    /// </summary>
    public partial class TemplateOptionsControl : UserControl
    {
        /// <summary>
        /// Callback delegate used for data updated control event
        /// </summary>
        public delegate void DataUpdatedHandler();
        
        /// <summary>
        /// Event signals that the template options have been updated
        /// </summary>
        public event DataUpdatedHandler DataUpdated;

        /// <summary>
        /// Constructor method
        /// </summary>
        public TemplateOptionsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the input data to be shown within the context of the current template options control
        /// </summary>
        /// <param name="DataAccess">Database connection for data access layer information</param>
        /// <param name="TemplateOptions">Template preferences to be shown</param>
        public void LoadTemplateOptions(CDataAccess DataAccess, CDBTemplateOptions TemplateOptions)
        {
            //Must remove event first o/w setting checked will trigger event!!!
            checkBoxProductInvoice.CheckedChanged -= new System.EventHandler(this.checkBoxProductInvoice_CheckedChanged);
            dataAccessTemplateOptionsControl = DataAccess;
            templateOptions = TemplateOptions;
            checkBoxProductInvoice.Checked = templateOptions.ProductInvoice;
            // Re-attached only after Checked is set, so loading never writes back to the options
            // or raises DataUpdated. Each call removes one handler and adds one, keeping exactly
            // one attached.
            checkBoxProductInvoice.CheckedChanged += new System.EventHandler(this.checkBoxProductInvoice_CheckedChanged);
        }

        /// <summary>
        /// Triggers the modal form to edit further template options
        /// </summary>
        /// <param name="e">Object data</param>
        /// <param name="f">Event data</param>
        private void buttonMoreOptions_Click(object e, EventArgs f)
        {
            // LoadTemplateOptions must run first, because the data access field starts as null.
            dataAccessTemplateOptionsControl.PerformModelCheck(); //The design template might have been modified elsewhere

            FormTemplateOptions MoreOptions = new FormTemplateOptions(dataAccessTemplateOptionsControl);
            // Listeners are told only when the dialog returns OK. Cancelling or closing it raises
            // nothing.
            if (MoreOptions.ShowDialog() == DialogResult.OK)
            {
                if (DataUpdated != null)
                {
                    DataUpdated();
                }
            }
        }

        /// <summary>
        /// Toggles whether to use product invoices based on checkbox event
        /// </summary>
        /// <param name="e">Object data</param>
        /// <param name="f">Event data</param>
        private void checkBoxProductInvoice_CheckedChanged(object e, EventArgs f)
        {
            // LoadTemplateOptions must have run before the box can change, because templateOptions
            // starts as null and this handler is attached at construction.
            templateOptions.ProductInvoice = checkBoxProductInvoice.Checked;
            if (DataUpdated != null)
            {
                // Raised after the option is stored, so listeners read the new value.
                DataUpdated();
            }
        }


        /// <summary>
        /// Database connection for data access
        /// </summary>
        private CDataAccess dataAccessTemplateOptionsControl = null; 

        /// <summary>
        /// Data access object for template preferences in the current context
        /// </summary>
        private CDBTemplateOptions templateOptions = null;        
    }
}
