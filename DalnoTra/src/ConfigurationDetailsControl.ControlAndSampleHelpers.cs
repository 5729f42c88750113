/*
 * Static adapters that take the objects they act on typed as object, cast each to its concrete
 * control, panel, invoice, customer or data-access type, and then set one property, attach or
 * detach one handler, call one member or read one value. They are grouped by purpose: styling
 * titled panels, configuring standard controls, driving the invoice preview, finishing layout,
 * filling a sample invoice with customer, item and payment data, and reading configuration values
 * back. The class declares no fields here, so these helpers keep no state between calls. Passing
 * an object of the wrong type raises InvalidCastException at the cast. Passing null where a member
 * is then used raises NullReferenceException.
 */
namespace DalnoTra
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.IO;

    using TaskPanelLibrary;

    using FlexCel.Pdf;

    using VistaDB.DDA;

    using TalsaRia;


    /// <summary>
    /// Summary description for ConfigurationDetailsControl.
    /// </summary>
    public partial class ConfigurationDetailsControl : System.Windows.Forms.UserControl
    {
        #region Titled panel helpers
        /// <summary>
        /// The TitledPanel2 cast runs before the assignment, so an object of any other type throws
        /// InvalidCastException and no property on it is touched.
        /// </summary>
        internal static void SetGradientScale(object panel, float scale)
        {
            ((TitledPanel2)panel).GradientScale = scale;
        }

        /// <summary>
        /// A null icon passes the Image cast and is assigned as null, but a non-null object that is
        /// not an Image throws InvalidCastException.
        /// </summary>
        internal static void SetPanelIcon(object panel, object icon)
        {
            ((TitledPanel2)panel).Icon = (Image)icon;
        }

        /// <summary>
        /// Casts to Control rather than TitledPanel2, so this helper works for any control because
        /// Padding is declared on Control.
        /// </summary>
        internal static void SetPadding(object control, Padding padding)
        {
            ((Control)control).Padding = padding;
        }

        internal static void SetRadius(object panel, int radius)
        {
            ((TitledPanel2)panel).Radius = radius;
        }

        internal static void SetRoundBottom(object panel, bool round)
        {
            ((TitledPanel2)panel).RoundBottom = round;
        }

        internal static void SetRoundTop(object panel, bool round)
        {
            ((TitledPanel2)panel).RoundTop = round;
        }

        internal static void SetShowTitle(object panel, bool show)
        {
            ((TitledPanel2)panel).ShowTitle = show;
        }

        /// <summary>
        /// The string cast lets null through unchanged, while any non-string object throws before
        /// the title is set.
        /// </summary>
        internal static void SetTitle(object panel, object title)
        {
            ((TitledPanel2)panel).Title = (string)title;
        }

        internal static void SetTitleFillVertical(object panel, bool fill)
        {
            ((TitledPanel2)panel).TitleFillVertical = fill;
        }

        /// <summary>
        /// Same cast rule as the other setters: null reaches TitleFont as null, and a non-Font
        /// object throws.
        /// </summary>
        internal static void SetTitleFont(object panel, object font)
        {
            ((TitledPanel2)panel).TitleFont = (Font)font;
        }

        internal static void SetTitleFromColor(object panel, Color color)
        {
            ((TitledPanel2)panel).TitleFromColor = color;
        }

        internal static void SetTitleHeightRatio(object panel, double ratio)
        {
            ((TitledPanel2)panel).TitleHeightRatio = ratio;
        }

        internal static void SetTitleImage(object panel, object image)
        {
            ((TitledPanel2)panel).TitleImage = (Image)image;
        }

        /// <summary>
        /// Returns the named Color.Black. A Color built with the same ARGB values still compares
        /// unequal to it with == because Color equality also compares the name.
        /// </summary>
        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        internal static void SetTitleTextColor(object panel, Color color)
        {
            ((TitledPanel2)panel).TitleTextColor = color;
        }

        internal static void SetTitleToColor(object panel, Color color)
        {
            ((TitledPanel2)panel).TitleToColor = color;
        }

        internal static void SetTopPadding(object panel, int padding)
        {
            ((TitledPanel2)panel).TopPadding = padding;
        }
        #endregion

        #region Control helpers
        internal static void SetAutoSize(object control, bool autoSize)
        {
            ((Control)control).AutoSize = autoSize;
        }

        /// <summary>
        /// ButtonBase covers Button, CheckBox and RadioButton, so any of them can be passed here.
        /// </summary>
        internal static void SetUseVisualStyleBackColor(object button, bool use)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = use;
        }

        /// <summary>
        /// TextBoxBase rejects a negative MaxLength with ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetMaxLength(object textBox, int length)
        {
            ((TextBoxBase)textBox).MaxLength = length;
        }

        /// <summary>
        /// Accepts any ScrollableControl, which includes Panel, UserControl and Form.
        /// </summary>
        internal static void SetAutoScroll(object control, bool autoScroll)
        {
            ((ScrollableControl)control).AutoScroll = autoScroll;
        }

        internal static void SetCompanyControlReadOnly(object control, bool value)
        {
            ((CCompanyControl)control).ReadOnly = value;
        }

        /// <summary>
        /// The handler must already be a CCompanyControl.DataChangedHandler. A delegate of another
        /// type with the same signature still fails the cast, because delegate types are not
        /// interchangeable.
        /// </summary>
        internal static void AddCompanyDataChangedHandler(object control, object handler)
        {
            ((CCompanyControl)control).DataChanged += (CCompanyControl.DataChangedHandler)handler;
        }

        /// <summary>
        /// Casts to UserControl, so only UserControl subclasses can be passed, not plain panels or
        /// other controls.
        /// </summary>
        internal static void SetBorderStyle(object control, BorderStyle style)
        {
            ((UserControl)control).BorderStyle = style;
        }

        internal static void SetMaxLines(object control, int value)
        {
            ((MultiLineTextEditControl)control).MaxLines = value;
        }

        internal static void SetSelectionStart(object control, int value)
        {
            ((MultiLineTextEditControl)control).SelectionStart = value;
        }

        /// <summary>
        /// The handler is a CancelEventHandler, and setting Cancel on its event args keeps focus in
        /// the control while validation fails.
        /// </summary>
        internal static void AddValidatingHandler(object control, object handler)
        {
            ((Control)control).Validating += (CancelEventHandler)handler;
        }

        internal static void SetSplitContainerDock(object container, DockStyle dock)
        {
            ((SplitContainer)container).Dock = dock;
        }

        /// <summary>
        /// The panel named here keeps its size when the container is resized, and the other panel
        /// takes up the change.
        /// </summary>
        internal static void SetFixedPanel(object container, FixedPanel panel)
        {
            ((SplitContainer)container).FixedPanel = panel;
        }

        internal static void SetIsSplitterFixed(object container, bool isFixed)
        {
            ((SplitContainer)container).IsSplitterFixed = isFixed;
        }

        /// <summary>
        /// SplitContainer rejects a distance that breaks its panel minimum sizes at its current
        /// size, so the container's size and dock should be settled before this call.
        /// </summary>
        internal static void SetSplitterDistance(object container, int distance)
        {
            ((SplitContainer)container).SplitterDistance = distance;
        }

        /// <summary>
        /// Uses the same EventHandler cast as AddClickHandler, so a handler meant for one of these
        /// events can be reused for the other.
        /// </summary>
        internal static void AddCheckedChangedHandler(object radioButton, object handler)
        {
            ((RadioButton)radioButton).CheckedChanged += (EventHandler)handler;
        }

        /// <summary>
        /// With AutoCheck on, setting Checked to true clears the sibling radio buttons in the same
        /// parent. CheckedChanged fires for every button whose value actually changes.
        /// </summary>
        internal static void SetChecked(object radioButton, bool isChecked)
        {
            ((RadioButton)radioButton).Checked = isChecked;
        }

        internal static void SetRadioTabStop(object radioButton, bool tabStop)
        {
            ((RadioButton)radioButton).TabStop = tabStop;
        }

        /// <summary>
        /// The image comes back as object, and SetButtonImage casts it back to Image before
        /// assigning it.
        /// </summary>
        internal static object GetPrinterImage()
        {
            return DalnoTra.Properties.Resources.printer_16_hot;
        }

        internal static void SetButtonImage(object button, object image)
        {
            ((ButtonBase)button).Image = (Image)image;
        }

        internal static void SetImageAlign(object button, ContentAlignment alignment)
        {
            ((ButtonBase)button).ImageAlign = alignment;
        }

        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static void SetVisible(object control, bool visible)
        {
            ((Control)control).Visible = visible;
        }
        #endregion

        #region Preview helpers
        /// <summary>
        /// The preview helpers all cast to InvoicePreviewControl. GetPreviewItemType,
        /// GetPreviewAsStatement and GetPreviewInvoice read three of these values back.
        /// </summary>
        internal static void SetPreviewAsStatement(object preview, bool value)
        {
            ((InvoicePreviewControl)preview).AsStatement = value;
        }

        internal static void SetPreviewInterRowSpacingFactor(object preview, float value)
        {
            ((InvoicePreviewControl)preview).InterRowSpacingFactor = value;
        }

        /// <summary>
        /// A null invoice passes the CInvoiceData cast, and any other type throws before the
        /// preview changes.
        /// </summary>
        internal static void SetPreviewInvoice(object preview, object invoice)
        {
            ((InvoicePreviewControl)preview).Invoice = (CInvoiceData)invoice;
        }

        internal static void SetPreviewItemType(object preview, CInvoiceValueServer.T_ITEM_TYPE value)
        {
            ((InvoicePreviewControl)preview).ItemType = value;
        }

        internal static void SetPreviewStatement(object preview, object statement)
        {
            ((InvoicePreviewControl)preview).Statement = (CCustomerStatement)statement;
        }
        #endregion

        #region Layout helpers
        /// <summary>
        /// As with the other event helpers, the handler must be a
        /// PaymentTermsControl.UndoEnabledHandler, not merely a delegate with a matching signature.
        /// </summary>
        internal static void AddPaymentTermsUndoEnabledHandler(object control, object handler)
        {
            ((PaymentTermsControl)control).UndoEnabled += (PaymentTermsControl.UndoEnabledHandler)handler;
        }

        /// <summary>
        /// On a modal form, clicking a button whose DialogResult is not None sets the form's
        /// DialogResult, which closes the form.
        /// </summary>
        internal static void SetDialogResult(object button, DialogResult result)
        {
            ((Button)button).DialogResult = result;
        }

        internal static object GetWizardImage()
        {
            return DalnoTra.Properties.Resources.wizard_24_hot;
        }

        internal static void SetButtonImeMode(object button, ImeMode mode)
        {
            ((ButtonBase)button).ImeMode = mode;
        }

        /// <summary>
        /// This handler type is VATRatesControl.UndoEnabledHandler, which differs from
        /// PaymentTermsControl.UndoEnabledHandler even if their signatures match, so the two are
        /// not interchangeable.
        /// </summary>
        internal static void AddVATRatesUndoEnabledHandler(object control, object handler)
        {
            ((VATRatesControl)control).UndoEnabled += (VATRatesControl.UndoEnabledHandler)handler;
        }

        internal static object GetEmailListImage()
        {
            return DalnoTra.Properties.Resources.email_list_16_hot;
        }

        internal static object GetFileImage()
        {
            return DalnoTra.Properties.Resources.file_24_hot;
        }

        /// <summary>
        /// Auto scaling divides the current dimensions by these stored ones. For example, stored
        /// (6, 13) with a current font measuring (7, 15) scales by about (1.17, 1.15).
        /// </summary>
        internal static void SetAutoScaleDimensions(object control, SizeF dimensions)
        {
            ((ContainerControl)control).AutoScaleDimensions = dimensions;
        }

        internal static void SetAutoScaleMode(object control, AutoScaleMode mode)
        {
            ((ContainerControl)control).AutoScaleMode = mode;
        }

        /// <summary>
        /// Returns the control's live ControlCollection typed as object. Adding a control to it
        /// makes this control its parent.
        /// </summary>
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// DoubleBuffered is protected, and this static method can reach it only because it sits
        /// inside ConfigurationDetailsControl. The cast therefore requires that exact type or a
        /// subclass.
        /// </summary>
        internal static void SetDoubleBuffered(object control, bool doubleBuffered)
        {
            ((ConfigurationDetailsControl)control).DoubleBuffered = doubleBuffered;
        }

        internal static void SetName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        /// <summary>
        /// ResumeLayout(true) runs any pending layout at once, while false only lifts the
        /// suspension. Each call should match an earlier SuspendLayout.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Ends a BeginInit/EndInit pair on the component, letting it apply the properties that
        /// were set while initialisation was deferred.
        /// </summary>
        internal static void EndInitialise(object component)
        {
            ((ISupportInitialize)component).EndInit();
        }

        /// <summary>
        /// Forces a layout pass now, even when ResumeLayout was given false.
        /// </summary>
        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        internal static void ResumeContainerLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Delegate.Combine returns a new delegate whose invocation list is first's list followed
        /// by second's. If either is null, the other is returned, for example (null, b) gives b.
        /// Mismatched delegate types throw ArgumentException.
        /// </summary>
        internal static object CombineDelegates(object first, object second)
        {
            return Delegate.Combine((Delegate)first, (Delegate)second);
        }

        /// <summary>
        /// Removes the last occurrence of value's invocation list from source. For example,
        /// removing a from [a, b, a] gives [a, b]. If value is not found, source comes back
        /// unchanged, and removing the only entry gives null.
        /// </summary>
        internal static object RemoveDelegate(object source, object value)
        {
            return Delegate.Remove((Delegate)source, (Delegate)value);
        }
        #endregion

        #region Sample invoice helpers
        internal static object GetInvoiceCustomer(object invoice)
        {
            return ((CInvoiceData)invoice).CustomerData;
        }

        internal static void DeleteAllInvoiceItems(object invoice)
        {
            ((CInvoiceData)invoice).DeleteAllItems();
        }

        /// <summary>
        /// The result of DeleteAllPayments is passed back untyped and is not interpreted here.
        /// </summary>
        internal static object DeleteAllInvoicePayments(object invoice, object dataAccess)
        {
            return ((CInvoiceData)invoice).DeleteAllPayments((CDataAccess)dataAccess);
        }

        internal static object GetCustomerDataList(object dataAccess)
        {
            return ((CDataAccess)dataAccess).CustomerDataList;
        }

        /// <summary>
        /// Two routes exist: this one works on a CCustomerDataList, and DeleteCustomer below goes
        /// through CDataAccess.
        /// </summary>
        internal static object DeleteFromCustomerList(object customerList, object customer)
        {
            return ((CCustomerDataList)customerList).Delete((CCustomerData)customer);
        }

        internal static void DeleteCustomer(object dataAccess, object customer)
        {
            ((CDataAccess)dataAccess).Delete((CCustomerData)customer);
        }

        internal static void SetInvoiceCustomer(object invoice, object customer)
        {
            ((CInvoiceData)invoice).CustomerData = (CCustomerData)customer;
        }

        internal static void SetInvoiceID(object invoice, object invoiceID)
        {
            ((CInvoiceData)invoice).InvoiceID = (string)invoiceID;
        }

        internal static void SetRefQuote(object invoice, object refQuote)
        {
            ((CInvoiceData)invoice).RefQuote = (string)refQuote;
        }

        internal static void SetRefOrder(object invoice, object refOrder)
        {
            ((CInvoiceData)invoice).RefOrder = (string)refOrder;
        }

        internal static void SetInvoiceDate(object invoice, DateTime value)
        {
            ((CInvoiceData)invoice).Date = value;
        }

        internal static object GetCompanyData(object dataAccess)
        {
            return ((CDataAccess)dataAccess).CompanyData;
        }

        /// <summary>
        /// Reads the company-level ProductInvoice flag. SetInvoiceProductInvoice can copy this flag
        /// onto a single invoice.
        /// </summary>
        internal static bool GetCompanyProductInvoice(object companyData)
        {
            return ((CCompanyData)companyData).ProductInvoice;
        }

        internal static void SetInvoiceProductInvoice(object invoice, bool value)
        {
            ((CInvoiceData)invoice).ProductInvoice = value;
        }

        internal static void SetCustomerTitle(object customer, object title)
        {
            ((CCustomerData)customer).Title = (string)title;
        }

        internal static void SetCustomerFirstName(object customer, object firstName)
        {
            ((CCustomerData)customer).FirstName = (string)firstName;
        }

        internal static void SetCustomerLastName(object customer, object lastName)
        {
            ((CCustomerData)customer).LastName = (string)lastName;
        }

        internal static void SetCustomerCompanyName(object customer, object companyName)
        {
            ((CCustomerData)customer).CompanyName = (string)companyName;
        }

        internal static void SetCustomerEmailAddress(object customer, object emailAddress)
        {
            ((CCustomerData)customer).EmailAddress = (string)emailAddress;
        }

        /// <summary>
        /// The four address-part getters return resource strings typed as object, ready to be
        /// joined by ConcatStrings.
        /// </summary>
        internal static object GetFictionalStreet()
        {
            return DalnoTra.Properties.Resources.FICTIONAL_STREET;
        }

        internal static object GetFictionalTown()
        {
            return DalnoTra.Properties.Resources.FICTIONAL_TOWN;
        }

        internal static object GetFictionalCounty()
        {
            return DalnoTra.Properties.Resources.FICTIONAL_COUNTY;
        }

        internal static object GetFictionalPostcode()
        {
            return DalnoTra.Properties.Resources.FICTIONAL_POSTCODE;
        }

        /// <summary>
        /// string.Concat inserts no separators, so the parts must carry their own line breaks. Null
        /// elements count as empty, so ["a", null, "b"] gives "ab", while a null array throws
        /// ArgumentNullException.
        /// </summary>
        internal static object ConcatStrings(object parts)
        {
            return string.Concat((string[])parts);
        }

        internal static void SetCustomerAddress(object customer, object address)
        {
            ((CCustomerData)customer).Address = (string)address;
        }

        internal static void SetCustomerDeliveryAddress(object customer, object address)
        {
            ((CCustomerData)customer).DeliveryAddress = (string)address;
        }

        internal static void SetUseDeliveryAddress(object invoice, bool value)
        {
            ((CInvoiceData)invoice).UseDeliveryAddress = value;
        }

        internal static void SetInvoicePaymentTerm(object invoice, object paymentTerm)
        {
            ((CInvoiceData)invoice).PaymentTerm = (CPaymentTerm)paymentTerm;
        }

        internal static object GetFictionalCustomerMessage()
        {
            return DalnoTra.Properties.Resources.FICTIONAL_CUSTOMER_MESSAGE;
        }

        internal static void SetCustomerMessage(object invoice, object message)
        {
            ((CInvoiceData)invoice).CustomerMessage = (string)message;
        }

        internal static object GetInvoiceItems(object invoice)
        {
            return ((CInvoiceData)invoice).Items;
        }

        /// <summary>
        /// The cast requires an ArrayList or a subclass of it, and the same holds for AddToList.
        /// </summary>
        internal static int GetListCount(object list)
        {
            return ((System.Collections.ArrayList)list).Count;
        }

        internal static object GetVATRates(object dataAccess)
        {
            return ((CDataAccess)dataAccess).VATRates;
        }

        /// <summary>
        /// Takes the data access object alongside the rates collection, which DefaultVATRate needs
        /// to pick a rate.
        /// </summary>
        internal static object GetDefaultVATRate(object vatRates, object dataAccess)
        {
            return ((CVATRates)vatRates).DefaultVATRate((CDataAccess)dataAccess);
        }

        internal static void SetItemVATRate(object item, object vatRate)
        {
            ((CInvoiceItem)item).VATRate = (CVATRate)vatRate;
        }

        internal static void SetInvoiceNotes(object invoice, object notes)
        {
            ((CInvoiceData)invoice).Notes = (string)notes;
        }

        internal static void SetItemQuantity(object item, decimal value)
        {
            ((CInvoiceItem)item).Quantity = value;
        }

        internal static void SetItemUnitPrice(object item, decimal value)
        {
            ((CInvoiceItem)item).UnitPrice = value;
        }

        internal static object GetFictionalItemDescription()
        {
            return DalnoTra.Properties.Resources.FICTIONAL_ITEM_DESCRIPTION;
        }

        internal static void SetItemDescription(object item, object description)
        {
            ((CInvoiceItem)item).Description = (string)description;
        }

        /// <summary>
        /// ArrayList.Add returns the zero-based index of the new entry. On an empty list it returns
        /// 0, which equals the count before the add.
        /// </summary>
        internal static int AddToList(object list, object value)
        {
            return ((System.Collections.ArrayList)list).Add(value);
        }

        /// <summary>
        /// Returns the local date with its time set to midnight, so two calls on the same day
        /// compare equal.
        /// </summary>
        internal static DateTime GetToday()
        {
            return DateTime.Today;
        }

        /// <summary>
        /// Only the reference is cast. The amount, date and payment kind are passed on already
        /// typed.
        /// </summary>
        internal static void AddInvoicePayment(object invoice, decimal Amount, DateTime TheDate, CPayment.T_PAYMENT_KIND Kind, object reference)
        {
            ((CInvoiceData)invoice).AddPayment(Amount, TheDate, Kind, (string)reference);
        }
        #endregion

        #region Configuration helpers
        /// <summary>
        /// Detaching before setting Checked in code stops the handler from running for that change.
        /// Removal matches on target and method, and removing a handler that is not attached does
        /// nothing.
        /// </summary>
        internal static void RemoveCheckedChangedHandler(object radioButton, object handler)
        {
            ((RadioButton)radioButton).CheckedChanged -= (EventHandler)handler;
        }

        internal static void SetPreviewDataAccess(object preview, object dataAccess)
        {
            ((InvoicePreviewControl)preview).DataAccess = (CDataAccess)dataAccess;
        }

        internal static object GetControlData(object dataAccess)
        {
            return ((CDataAccess)dataAccess).ControlData;
        }

        internal static object GetTaxName(object controlData)
        {
            return ((CControlData)controlData).TaxName;
        }

        internal static object GetTaxRatesTabTitle()
        {
            return DalnoTra.Properties.Resources.TAX_RATES_TAB_TITLE;
        }

        /// <summary>
        /// Null arguments count as empty, so ("a", null, "c") gives "ac".
        /// </summary>
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static object GetText(object control)
        {
            return ((Control)control).Text;
        }

        internal static object GetCompanyControlData(object control)
        {
            return ((CCompanyControl)control).CompanyData;
        }

        internal static bool IsCurrencyDataOk(object control)
        {
            return ((CurrencyControl)control).DataOK;
        }

        internal static bool CompanyFieldsOk(object control)
        {
            return ((CCompanyControl)control).FieldsOk();
        }

        internal static object GetCompanyComments(object companyData)
        {
            return ((CCompanyData)companyData).Comments;
        }

        /// <summary>
        /// Compares the two strings ordinally and case-sensitively, so "abc" against "ABC" gives
        /// true. Null against "" also differs, while two nulls do not.
        /// </summary>
        internal static bool StringsDiffer(object first, object second)
        {
            return (string)first != (string)second;
        }

        internal static void SetCompanyComments(object companyData, object comments)
        {
            ((CCompanyData)companyData).Comments = (string)comments;
        }

        /// <summary>
        /// Invoking the combined delegate runs every subscriber in order. A null handler throws
        /// NullReferenceException, so callers must check for subscribers first.
        /// </summary>
        internal static void RaiseUndoEnabled(object handler, bool Enabled)
        {
            ((ConfigurationDetailsControl.UndoEnabledHandler)handler).Invoke(Enabled);
        }

        /// <summary>
        /// File.Exists returns false rather than throwing for null, empty, malformed or
        /// inaccessible paths.
        /// </summary>
        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }

        /// <summary>
        /// Image.FromFile keeps the file locked until the image is disposed. A missing file throws
        /// FileNotFoundException, and an unsupported format throws OutOfMemoryException.
        /// </summary>
        internal static object LoadImageFromFile(object path)
        {
            return Image.FromFile((string)path);
        }

        internal static bool DeleteStoredLogo(object dataAccess)
        {
            return ((CDataAccess)dataAccess).DeleteLogo();
        }

        /// <summary>
        /// Invalidate only queues a repaint, and the control redraws on a later paint message.
        /// </summary>
        internal static void InvalidateControl(object control)
        {
            ((Control)control).Invalidate();
        }

        /// <summary>
        /// The getters below read back what SetPreviewItemType, SetPreviewAsStatement and
        /// SetPreviewInvoice assigned, going through the same InvoicePreviewControl cast.
        /// </summary>
        internal static CInvoiceValueServer.T_ITEM_TYPE GetPreviewItemType(object preview)
        {
            return ((InvoicePreviewControl)preview).ItemType;
        }

        internal static bool GetPreviewAsStatement(object preview)
        {
            return ((InvoicePreviewControl)preview).AsStatement;
        }

        internal static object GetPreviewInvoice(object preview)
        {
            return ((InvoicePreviewControl)preview).Invoice;
        }
        #endregion
    }
}
