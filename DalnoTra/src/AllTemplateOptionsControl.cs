/*
 * Connects a template-options object to a small WinForms panel. LoadTemplateOptions stores a
 * data-access object and an options object, then copies the options into a watermark checkbox,
 * three name radio buttons, a page-number combo box and a spacing spinner. Each change handler
 * writes the user's choice back and raises DataUpdated so the host can refresh. The handlers are
 * detached during loading so the values set by code do not flow back into the model. Handlers
 * dereference the stored fields, so they rely on LoadTemplateOptions having run first.
 */
#region Using directives

using System;
using System.Windows.Forms;

using TalsaRia;

using PelviMexUtilities;

#endregion

namespace DalnoTra
{
    #region class AllTemplateOptionsControl

    /// <summary> class AllTemplateOptionsControl. </summary>
    public partial class AllTemplateOptionsControl : UserControl
    {
        /// <summary>
        /// Only the page-number handler uses this, reading CompanyData from it.
        /// </summary>
        private CDataAccess mDataAccess;
        /// <summary>
        /// Holds the reference passed to LoadTemplateOptions; the handlers change this object
        /// directly rather than a copy.
        /// </summary>
        private CDBTemplateOptions mTemplateOptions;
        private static void PrepareControl(Control Control) { }

        #region DataUpdated

        /// <summary>
        /// Raised with no arguments after every model change handled here; if nothing is
        /// subscribed, the raise is skipped.
        /// </summary>
        public delegate void DataUpdatedHandler();

        /// <summary> DataUpdated. </summary>
        public event DataUpdatedHandler DataUpdated;

        #endregion

        #region Constructor

        /// <summary> Constructor. </summary>
        public AllTemplateOptionsControl()
        {
            PrepareControl(this);
            InitializeComponent();
        }

        #endregion

        #region LoadTemplateOptions

        /// <summary> LoadTemplateOptions. </summary>
        /// <param name="DataAccess"> DataAccess. </param>
        /// <param name="TemplateOptions"> TemplateOptions. </param>
        public void LoadTemplateOptions(CDataAccess DataAccess,
                                        CDBTemplateOptions TemplateOptions)
        {
            mDataAccess = DataAccess;
            mTemplateOptions = TemplateOptions;

            // Hook the event after setting the foolowing controls so
            //  we dont accidentally overwrite whats already there
            radioButtonCompanyName.CheckedChanged -=
                OnCompanyNameRadioButtonChanged;

            comboBoxPageNumbers.SelectedIndexChanged -=
                OnPageNumbersSelectedIndexChanged;

            radioButtonContactName.CheckedChanged -=
                OnContactNameRadioButtonChanged;

            radioButtonBothNames.CheckedChanged -=
                OnBothNamesRadioButtonChanged;

            numericUpDownInterRowSpacing.ValueChanged -= OnSpacingValueChanged;

            checkBoxPaidWatermark.CheckedChanged -= OnShowPaidChanged;

            // Load the Paid Watermark box
            checkBoxPaidWatermark.Checked = mTemplateOptions.ShowPaidWatermark;

            // Load the Name Options
            CTemplateOptions.T_ADDRESS_NAME_OPTIONS item;
            item = mTemplateOptions.AddressNameOption;
            switch (item)
            {
                // Any value other than CONTACT_NAME or BOTH, including COMPANY_NAME, falls back to
                // the company radio button.
                default:
                    radioButtonCompanyName.Checked = true;

                    break;

                case CTemplateOptions.T_ADDRESS_NAME_OPTIONS.CONTACT_NAME:
                    radioButtonContactName.Checked = true;

                    break;

                case CTemplateOptions.T_ADDRESS_NAME_OPTIONS.BOTH:
                    radioButtonBothNames.Checked = true;

                    break;
            }
            // The designer lists "Always" at index 0 and "Only if More than 1 Page" at index 1, so
            // true selects 0 and false selects 1.
            comboBoxPageNumbers.SelectedIndex =
                mTemplateOptions.AlwaysShowPageNumbers ? 0 : 1;
            // The ranges are checked before the factor reaches the spinner, whose Value setter
            // throws when given a number outside its Minimum of 10 and its Maximum.
            mTemplateOptions.EnsureRangesValid();
            numericUpDownInterRowSpacing.Value =
                mTemplateOptions.InterRowFactor;

            // InitializeComponent already subscribed each handler, and the earlier -= removed that
            // subscription, so these += lines leave exactly one per event even after repeated
            // loads.
            radioButtonCompanyName.CheckedChanged +=
                OnCompanyNameRadioButtonChanged;

            comboBoxPageNumbers.SelectedIndexChanged +=
                OnPageNumbersSelectedIndexChanged;

            radioButtonContactName.CheckedChanged +=
                OnContactNameRadioButtonChanged;

            radioButtonBothNames.CheckedChanged +=
                OnBothNamesRadioButtonChanged;

            numericUpDownInterRowSpacing.ValueChanged +=
                OnSpacingValueChanged;

            checkBoxPaidWatermark.CheckedChanged +=
                OnShowPaidChanged;
        }

        #endregion

        #region EVENT HANDLERS

        /// <summary> OnPageNumbersSelectedIndexChanged. </summary>
        private void OnPageNumbersSelectedIndexChanged(object sender,
                                                       EventArgs e)
        {
            CCompanyData profile = mDataAccess.CompanyData;

            // Index 0 ("Always") stores true and index 1 stores false; the value goes to the
            // company data rather than to mTemplateOptions.
            profile.AlwaysShowPageNumbers = comboBoxPageNumbers.SelectedIndex == 0;

            // Update the Form
            if (DataUpdated != null) DataUpdated();
        }

        /// <summary>
        /// CheckedChanged fires on both the button losing the check and the one gaining it; the
        /// Checked test ignores the loss. For example, switching from Contact to Both fires Contact
        /// (unchecked, ignored) and then Both (checked, stores BOTH).
        /// </summary>
        private void OnCompanyNameRadioButtonChanged(object sender, EventArgs e)
        {
            // Update the model
            if (radioButtonCompanyName.Checked)
            {
                mTemplateOptions.AddressNameOption =
                    CTemplateOptions.T_ADDRESS_NAME_OPTIONS.COMPANY_NAME;

                // Reset the preview
                if (DataUpdated != null) DataUpdated();
            }
        }

        private void OnContactNameRadioButtonChanged(object sender, EventArgs e)
        {
            // Update the model
            if (radioButtonContactName.Checked)
            {
                mTemplateOptions.AddressNameOption =
                    CTemplateOptions.T_ADDRESS_NAME_OPTIONS.CONTACT_NAME;

                // Reset the preview
                if (DataUpdated != null) DataUpdated();
            }
        }

        private void OnBothNamesRadioButtonChanged(object sender, EventArgs e)
        {
            // Update the model
            if (radioButtonBothNames.Checked)
            {
                mTemplateOptions.AddressNameOption =
                    CTemplateOptions.T_ADDRESS_NAME_OPTIONS.BOTH;

                // Reset the preview
                if (DataUpdated != null) DataUpdated();
            }
        }

        /// <summary>
        /// The spinner steps by 10 and shows whole numbers, so the Int32 cast drops no visible
        /// fraction; the range check runs after storing and before the preview refresh.
        /// </summary>
        private void OnSpacingValueChanged(object sender, EventArgs e)
        {
            // Update the model
            mTemplateOptions.InterRowFactor =
                (Int32)numericUpDownInterRowSpacing.Value;
            mTemplateOptions.EnsureRangesValid();

            // Reset the preview
            if (DataUpdated != null) DataUpdated();
        }

        /// <summary>
        /// The checkbox state is copied straight across, so unchecking stores false.
        /// </summary>
        private void OnShowPaidChanged(object sender, EventArgs e)
        {
            // Update the model
            mTemplateOptions.ShowPaidWatermark = checkBoxPaidWatermark.Checked;

            // Reset the preview
            if (DataUpdated != null) DataUpdated();
        }

        #endregion
    }

    #endregion
}
