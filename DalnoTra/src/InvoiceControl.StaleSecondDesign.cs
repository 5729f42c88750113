#region Using

using EASendMail;
using FlexCel.Core;
using FlexCel.XlsAdapter;
using System;


using System.Drawing;
using System.Net.Mail;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using TaskPanelLibrary;

using Outlook = Microsoft.Office.Interop.Outlook;

#endregion

namespace DalnoTra
{
    public partial class InvoiceControl : UserControl
    {

        #region Variables - other

        public delegate void UpdatedHandler();

        #endregion


        private void btnDeleteItem_Click(object sender, EventArgs e)
        {
            // Delete the current item
            ItemsControl.DeleteCurrentItem();
        }

        private void btnAddItemAfter_Click(object sender, EventArgs e)
        {
            // Add a new item after the currently selected one
            ItemsControl.AddItem();
        }

        private void btnAddItemBefore_Click(object sender, EventArgs e)
        {
            // Add a new item before the currently selected one
            ItemsControl.AddItemBefore();
        }

        private void CountrySelectionControl_SizeChanged(object sender, EventArgs e)
        {
            // When the height of the tax category changes, resize the various sub-controls of the invoice control as necessary.
            if (mintTaxRowHeight != CountrySelectionControl.Height)
            {
                // The difference carries the tax row's growth to the controls beneath it. For
                // example, a height change from 40 to 55 gives 15, so the tax description and tax
                // lines grow by 15 and the tax label and totals move down by 15. A shrink gives a
                // negative difference and moves them up.
                int mintDiff = CountrySelectionControl.Height - mintTaxRowHeight;
                // Store the new height before applying the difference, so the next resize is
                // measured from this height and is not applied twice.
                mintTaxRowHeight = CountrySelectionControl.Height;

                lblTaxDescription.Height += mintDiff;
                lblTax.Location = new Point(lblTax.Location.X, lblTax.Location.Y + mintDiff);
                ctlTaxesLines.Height += mintDiff;
                ctlTotalLines.Location = new Point(ctlTotalLines.Location.X, ctlTotalLines.Location.Y + mintDiff);
            }
        }

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not from the finalizer.
            if (disposing && (RequiredComponents != null))
            {
                RequiredComponents.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        // Traps keydowns on the control, including keystrokes that are normally intercepted by menu shortcurts
        private void InterceptTabKeys_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab and Shift-Tab
            if ((e.Control))
            {
                if (!e.Shift && e.KeyCode == Keys.Tab)
                {
                    // Ctrl+Tab is taken over only when EnteringLastTab() is true. It then wraps to
                    // the first tab, and other cases keep the default handling.
                    if (EnteringLastTab())
                    {
                        ctlFileNavigation.SelectedIndex = 0;
                        // Mark the key handled and suppressed so the default Ctrl+Tab handling
                        // does not move the selection again after the wrap.
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                }
                else if (e.Shift && e.KeyCode == Keys.Tab)
                {
                    // Ctrl+Shift+Tab on the first tab wraps round to the last tab. On any other
                    // tab the default handling steps back.
                    if (ctlFileNavigation.SelectedIndex == 0)
                    {
                        ctlFileNavigation.SelectedIndex = ctlFileNavigation.TabCount - 1;
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                }
            }
        }

        // Tell the items control to use the same currency symbol that's being used in taxes and totals
        private void CurrencyPositionsChanged(object sender, CControlData.CurrencyPositionsChangedEventArgs e)
        {
            ItemsControl.CurrencySymbol = mcurrCurrSym;
        }

        #region Delivery Address control events

        private void DeliveryCountryIndexChanged(object sender, EventArgs e)
        {
            // When the delivery country is changed, check to see if the state data grid needs to be updated
            CountryChanged(ctlDeliveryState);
        }

        private void chkUseInvoiceAddress_CheckedChanged(object sender, EventArgs e)
        {
            // Update the invoice data record to indicate whether the delivery address section should be printed on the invoice document
            InvoiceData.UseDeliveryAddress = !chkUseInvoiceAddress.Checked;
        }

        #endregion

        #region Control overrides

        public void ParentTabPage(TabPage parent)
        {
            parentTabPage = parent;

            parentTabPage.Text = PelviMex.ApplicationName;
        }

        #endregion

    }
}
