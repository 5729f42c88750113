/*
 * Collects the invoice form's field values and saves them, and reports edits to whoever subscribes
 * to RaiseUpdated. SaveData validates first, then copies each control's value into Data, stores
 * any edited sales-person or ship-via lists, and saves Data as a quote or an invoice. The
 * InvoiceData getter, OkToClose and callers outside this file all go through SaveData. Nearly all
 * edit handlers attached by addHandlers end in GeneralChange. Customer selection fills the address
 * boxes and keeps fCustomerData, which SaveData later hands to HandleAddressUpdates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DalnoTra
{
    public partial class InvoiceControl : UserControl
    {
        /// <summary>
        /// Returns true only after validation passes and the save call has run; the UI values
        /// overwrite Data field by field.
        /// </summary>
        public bool SaveData()
        {
            List<string> sv;
            CListValues sl, ml;

            // When validation fails, nothing is copied into Data and nothing is saved.
            if (FieldValuesOk())
            {
                Data.InvoiceID = textBoxInvoiceNumber.Text.Trim();
                // Tax is charged only when CompanyData is set; otherwise it is off.
                if (CompanyData != null)
                {
                    Data.ChargeTax = CompanyData.ChargeTax;
                }
                else
                {
                    Data.ChargeTax = false;
                }
                Data.InvoiceDate = DateTimePickerInvoiceDate.Value;
                Data.RefOrder = textBoxCustomField2.Text.Trim();
                Data.CustomField1 = textBoxCustomField1.Text.Trim();
                // The current customer and both address boxes are passed together, so this must
                // run while fCustomerData still matches the customer shown.
                HandleAddressUpdates(DataAccess, fCustomerData, Data, textBoxBillTo, textBoxShipTo);
                Data.PaymentTerm = PaymentTermSelectorControl.Value;
                // A null list means the user made no edits to the sales-person choices; a non-null
                // list is written back under the "ListValues"/"SalesPeople" keys before the chosen
                // value is read.
                sv = ListValuesControlSalesPerson.ValuesHaveBeenUpdated();
                if (sv != null)
                {
                    sl = new CListValues(DataAccess, "ListValues", "SalesPeople");
                    sl.SetValues(sv);
                }
                Data.SalesPerson = ListValuesControlSalesPerson.Value;
                // Same pattern as the sales-person list, stored under the "ShipVia" key.
                sv = ListValuesControlShipVia.ValuesHaveBeenUpdated();
                if (sv != null)
                {
                    ml = new CListValues(DataAccess, "ListValues", "ShipVia");
                    ml.SetValues(sv);
                }
                Data.ShipVia = ListValuesControlShipVia.Value;
                Data.ShipDate = DateTimePickerShipDateShipping.Value;
                // Clearing first replaces the item list instead of appending, so saving twice does
                // not duplicate items.
                Data.Items.Clear(); Data.Items.AddRange(InvoiceItemsControl.Items);
                Data.CustomerMessage = CustomerMessageEditControl.Message;
                // Runs after the message text has been copied into Data.
                CustomerMessageEditControl.AddToStandardIfChosen();
                Data.Notes = textBoxMemo.Text;
                // IsQuote picks which of the two save calls stores the record.
                if (Data.IsQuote) Data.SaveQuote(DataAccess); else Data.SaveInvoice(DataAccess);
            }
            else
            {
                return false;
            }

            return true;
        }

        public string InvoiceID
        {
            get
            {
                return textBoxInvoiceNumber.Text.Trim();
            }
        }

        /// <summary>
        /// Reading this property triggers a save attempt; Data is returned whatever SaveData
        /// reports, so after failed validation it still holds its earlier values.
        /// </summary>
        public CInvoiceData InvoiceData
        {
            get
            {
                SaveData();
                return Data;
            }
        }

        /// <summary>
        /// Must stay in step with removeHandlers: each subscription here has an unsubscription
        /// there. Calling this twice without removeHandlers in between attaches each handler twice,
        /// and GeneralChange then runs twice per edit.
        /// </summary>
        private void addHandlers()
        {
            CustomerNameControl.NullChoice += Admin_NullChoice;
            CustomerNameControl.CustomerSelected += Admin_CustomerSelected;
            textBoxInvoiceNumber.TextChanged += Admin_ValueChanged;
            DateTimePickerInvoiceDate.ValueChanged += Admin_ValueChanged;
            PaymentTermSelectorControl.PaymentTermSelected += Admin_PaymentTermSelected;
            textBoxBillTo.TextChanged += Admin_AddressTextChanged;
            CustomerMessageEditControl.MessageUpdated += Admin_CustomerMessageUpdated;
            textBoxShipTo.TextChanged += Admin_ShipToTextChanged;
            textBoxCustomField1.TextChanged += Admin_ReferenceTextChanged;
            textBoxCustomField2.TextChanged += Admin_PONumberTextChanged;
            textBoxMemo.TextChanged += Admin_MemoTextChanged;
            CheckBoxPrintShipTo.CheckedChanged += Admin_ShipToCheckedChanged;
            InvoiceItemsControl.ValuesChanged += Admin_ItemsChanged;
            DateTimePickerShipDateShipping.ValueChanged += Admin_ValueChanged;
            ListValuesControlShipVia.ValueChanged += Admin_ValueChanged;
            ListValuesControlSalesPerson.ValueChanged += Admin_ValueChanged;
        }

        private void Admin_MemoTextChanged(object sender, EventArgs e)
        {
            GeneralChange();
        }

        private void Admin_AddressTextChanged(object sender, EventArgs e)
        {
            GeneralChange();
        }

        private void Admin_PaymentTermSelected(CPaymentTerm PaymentTerm)
        {
            GeneralChange();
        }

        private void Admin_ValueChanged(object sender, EventArgs e)
        {
            GeneralChange();
        }

        /// <summary>
        /// Detaches exactly the handlers addHandlers attached, so controls can be filled in code
        /// without raising RaiseUpdated.
        /// </summary>
        private void removeHandlers()
        {
            CustomerNameControl.NullChoice -= Admin_NullChoice;
            CustomerNameControl.CustomerSelected -= Admin_CustomerSelected;
            textBoxInvoiceNumber.TextChanged -= Admin_ValueChanged;
            DateTimePickerInvoiceDate.ValueChanged -= Admin_ValueChanged;
            PaymentTermSelectorControl.PaymentTermSelected -= Admin_PaymentTermSelected;
            textBoxBillTo.TextChanged -= Admin_AddressTextChanged;
            textBoxShipTo.TextChanged -= Admin_ShipToTextChanged;
            CustomerMessageEditControl.MessageUpdated -= Admin_CustomerMessageUpdated;
            textBoxCustomField1.TextChanged -= Admin_ReferenceTextChanged;
            textBoxCustomField2.TextChanged -= Admin_PONumberTextChanged;
            textBoxMemo.TextChanged -= Admin_MemoTextChanged;
            CheckBoxPrintShipTo.CheckedChanged -= Admin_ShipToCheckedChanged;
            InvoiceItemsControl.ValuesChanged -= Admin_ItemsChanged;
            DateTimePickerShipDateShipping.ValueChanged -= Admin_ValueChanged;
            ListValuesControlShipVia.ValueChanged -= Admin_ValueChanged;
            ListValuesControlSalesPerson.ValueChanged -= Admin_ValueChanged;
        }

        private void Admin_CustomerMessageUpdated(object Sender)
        {
            GeneralChange();
        }

        private void Admin_ItemsChanged(object Sender)
        {
            GeneralChange();
        }

        private void Admin_PONumberTextChanged(object sender, EventArgs e)
        {
            GeneralChange();
        }

        private void Admin_ReferenceTextChanged(object sender, EventArgs e)
        {
            GeneralChange();
        }

        /// <summary>
        /// Lays out the totals block. With tax, the four value labels return to the positions held
        /// in TotalValueLocation to SecondTotalLabelLocation. Without tax, the subtotal and tax rows are hidden and the remaining
        /// labels move up into their slots.
        /// </summary>
        private void Admin_TotalsChanged(object Sender)
        {
            decimal subTotal, tax, total;
            Point location;
            string format;

            subTotal = 0.0m;
            tax = 0.0m;
            total = 0.0m;
            // The three totals start at zero and are filled through the ref parameters.
            InvoiceItemsControl.Totals(ref subTotal, ref tax, ref total);
            if (DataAccess.CompanyData.VATRegistered)
            {
                labelTotalValue.Location = TotalValueLocation;
                labelTotal.Location = TotalLabelLocation;
                labelSecondTotalValue.Location = SecondTotalValueLocation;
                labelSecondTotal.Location = SecondTotalLabelLocation;
                labelSubTotalValue.Visible = true;
                labelSubTotal.Visible = true;
                labelTaxValue.Visible = true;
                labelTax.Visible = true;
            }
            else
            {
                labelSubTotalValue.Visible = false;
                labelSubTotal.Visible = false;
                labelTaxValue.Visible = false;
                labelTax.Visible = false;
                // Point is a struct, so assigning location to a label copies it, and the same
                // variable can be reused for the second label below.
                location = new Point();
                labelTotalValue.Location = labelSubTotalValue.Location;
                // Right-aligns the wider label with the hidden one. For example, labelSubTotal at X 300 and
                // width 80 with labelTotal width 100 gives X 280, so both right edges sit at 380.
                location.X = labelSubTotal.Location.X - (labelTotal.Width - labelSubTotal.Width);
                location.Y = labelSubTotal.Location.Y;
                labelTotal.Location = location;
                labelSecondTotalValue.Location = labelTaxValue.Location;
                // Same right-alignment as for labelTotal: with labelTax at X 300, width 60, and
                // labelSecondTotal width 90, X becomes 270, so both right edges sit at 360.
                location.X = labelTax.Location.X - (labelSecondTotal.Width - labelTax.Width);
                location.Y = labelTax.Location.Y;
                labelSecondTotal.Location = location;
            }
            // The currency symbol is placed before a number with two decimals and group
            // separators; with symbol "$" and 1234.5 the text is "$1,234.50" under a culture that
            // uses commas.
            format = DataAccess.CurrencySymbol + "{0:N2}";
            labelSubTotalValue.Text = string.Format(format, subTotal);
            labelTotalValue.Text = string.Format(format, total);
            labelTaxValue.Text = string.Format(format, tax);
            labelSecondTotalValue.Text = string.Format(format, total * uyc);
        }

        /// <summary>
        /// This raises RaiseUpdated only when something is subscribed to it.
        /// </summary>
        private void GeneralChange()
        {
            if (RaiseUpdated != null)
            {
                RaiseUpdated();
            }
        }

        private void Admin_CustomerSelected(CCustomerData CustomerData)
        {
            textBoxBillTo.Text = CustomerData.Address;
            // Setting textBoxShipTo.Text raises Admin_ShipToTextChanged if the text differs. The branch
            // below then sets the final state of CheckBoxPrintShipTo.
            textBoxShipTo.Text = CustomerData.DeliveryAddress;
            textBoxBillTo.Refresh();
            PaymentTermSelectorControl.SetItems(DataAccess, CustomerData.PaymentTerm);
            fCustomerData = CustomerData;
            // fCustomerData is set just above, so each case here reflects the customer just
            // selected.
            if (fCustomerData == null)
            {
                CheckBoxPrintShipTo.Enabled = false;
                CheckBoxPrintShipTo.Checked = false;
            }
            else if (fCustomerData.DeliveryAddress.Trim() == "")
            {
                CheckBoxPrintShipTo.Enabled = false;
                CheckBoxPrintShipTo.Checked = false;
            }
            else
            {
                // Only Checked is set here; Enabled keeps the value left by
                // Admin_ShipToTextChanged when the ship-to text was assigned.
                CheckBoxPrintShipTo.Checked = true;
            }
            GeneralChange();
        }

        /// <summary>
        /// Forgets the selected customer, so a later SaveData passes null to HandleAddressUpdates;
        /// the ship-to box and checkbox are left as they were.
        /// </summary>
        private void Admin_NullChoice()
        {
            textBoxBillTo.Text = "";
            textBoxBillTo.Refresh();
            fCustomerData = null;
        }

        /// <summary>
        /// Closing is allowed only when SaveData succeeds, so a form that fails validation stays
        /// open.
        /// </summary>
        public bool OkToClose(bool Shutdown)
        {
            if (SaveData())
            {
                return true;
            }
            return false;
        }

        private void Admin_ShipToCheckedChanged(object sender, EventArgs e)
        {
            // Data.PrintShipTo follows the checkbox right away, not only at save time.
            Data.PrintShipTo = CheckBoxPrintShipTo.Checked;
            GeneralChange();
        }

        /// <summary>
        /// Any non-blank ship-to text re-enables and checks the box, overriding an earlier manual
        /// uncheck. Blank or whitespace-only text disables and unchecks it. CheckedChanged fires
        /// only when the value really changes, so Admin_ShipToCheckedChanged may then raise
        /// GeneralChange a second time.
        /// </summary>
        private void Admin_ShipToTextChanged(object sender, EventArgs e)
        {
            if (textBoxShipTo.Text.Trim() == "")
            {
                CheckBoxPrintShipTo.Enabled = false;
                CheckBoxPrintShipTo.Checked = false;
            }
            else
            {
                CheckBoxPrintShipTo.Enabled = true;
                CheckBoxPrintShipTo.Checked = true;
            }
            GeneralChange();
        }

        public void DeleteCurrentItem()
        {
            InvoiceItemsControl.DeleteCurrentItem();
        }

        public void AddItem()
        {
            InvoiceItemsControl.AddItem();
        }

        public void AddItemBefore()
        {
            InvoiceItemsControl.AddItemBefore();
        }

        private void resizeInvoiceItemList(object sender, EventArgs e)
        {
            // Stretches the items list to the control's bottom with a 5-pixel margin; with Height
            // 400 and Top 120 the list becomes 275 high.
            InvoiceItemsControl.Height = Height - 5 - InvoiceItemsControl.Top;
        }

        /// <summary>
        /// Follows the usual designer pattern: managed components are disposed only when called
        /// with disposing true, then the base class releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
