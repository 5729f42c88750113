using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using C1.Win.C1SuperTooltip;
using DalnoTra.Properties;
using TaskPanelLibrary;

namespace DalnoTra
{
	public partial class ConfigurationDetailsControl : UserControl
	{
		/// <summary>
		/// Opens the template options dialog; the preview's document data is refreshed only when
		/// the dialog returns OK, so Cancel leaves the preview as it was.
		/// </summary>
		private void TemplateOptionsClicked(object sender, EventArgs e)
		{
			PerformModelCheck(dataAccess);
			FormTemplateOptions formTemplateOptions = new FormTemplateOptions(dataAccess);
			if (ShowDialog(formTemplateOptions) == DialogResult.OK)
			{
				// The option handling runs between _InvoicePreviewControl being prepared and Redraw(_InvoicePreviewControl), so the
				// document type chosen by the current option is applied before Redraw runs.
				UpdatePreview(_InvoicePreviewControl);
				HandleRadioBtnSelection();
				Redraw(_InvoicePreviewControl);
			}
		}

		private void SwitchRadioBtn(object sender, EventArgs e)
		{
			// Acts only when the _radioButtonFullyPaid option is checked; otherwise the change is left to
			// HandleRadioBtnSelection.
			if (!IsChecked(_radioButtonFullyPaid))
			{
				return;
			}
			// All three invoiceData1 flags are cleared first, so an invoice never keeps a flag that another
			// option set.
			SetIsCreditNote(invoiceData1, false);
			SetIsQuote(invoiceData1, false);
			SetIsDeliveryNote(invoiceData1, false);
			SetItemType(_InvoicePreviewControl, CInvoiceValueServer.T_ITEM_TYPE.INVOICE);
			SetPaidInFull(_InvoicePreviewControl, true);
			SetAsStatement(_InvoicePreviewControl, false);
			// The _templateOptionsControl flag follows the result of IsStandardTemplate(_InvoicePreviewControl), so it is set again on every switch
			// rather than carried over.
			if (IsStandardTemplate(_InvoicePreviewControl))
			{
				SetEnabled(_templateOptionsControl, true);
			}
			else
			{
				SetEnabled(_templateOptionsControl, false);
			}
		}

		/// <summary>
		/// invoiceData1, invoiceData2 and invoiceData3 may each be null, so each one is checked and the others still receive
		/// the rates.
		/// </summary>
		private void LoadTaxRates()
		{
			if (invoiceData1 != null)
			{
				SetProductInvoice(invoiceData1, ProductInvoiceOf(TemplateOptionsOf(CompanyDataOf(dataAccess))));
			}
			if (invoiceData2 != null)
			{
				SetProductInvoice(invoiceData2, ProductInvoiceOf(TemplateOptionsOf(CompanyDataOf(dataAccess))));
			}
			if (invoiceData3 != null)
			{
				SetProductInvoice(invoiceData3, ProductInvoiceOf(TemplateOptionsOf(CompanyDataOf(dataAccess))));
			}
			// The option handling runs again after the rates are loaded, so the document reflects
			// them.
			HandleRadioBtnSelection();
		}

		private void OnPrintPreviewClicked(object sender, EventArgs e)
		{
			// Nothing is done while printPreviewClickedHandler is null; the _radioButtonDeliveryNote option's checked state is passed through
			// as the flag.
			if (printPreviewClickedHandler != null)
			{
				RaisePrintPreviewClicked(printPreviewClickedHandler, IsChecked(_radioButtonDeliveryNote));
			}
		}

		/// <summary>
		/// Works through the options in a fixed order, _radioButtonFullyPaid, _radioButtonInvoice, _radioButtonQuote, _radioButtonCreditNote, _radioButtonDeliveryNote, then _radioButtonStatement, and only
		/// the first checked one is applied. When none is checked, only the first call runs.
		/// </summary>
		private void HandleRadioBtnSelection()
		{
			// This runs before the option checks, so it applies to every option, including when
			// none is checked.
			SetInterRowSpacingFactor(_InvoicePreviewControl, InterRowFactorOf(TemplateOptionsOf(CompanyDataOf(dataAccess))));
			if (IsChecked(_radioButtonFullyPaid))
			{
				// invoiceData1 can be null here, so its flags are set only when it exists. The DeleteAllPayments and AddPayment
				// calls further down still pass invoiceData1 without this check.
				if (invoiceData1 != null)
				{
					SetIsCreditNote(invoiceData1, false);
					SetIsQuote(invoiceData1, false);
					SetIsDeliveryNote(invoiceData1, false);
				}
				SetItemType(_InvoicePreviewControl, CInvoiceValueServer.T_ITEM_TYPE.INVOICE);
				SetPaidInFull(_InvoicePreviewControl, true);
				SetAsStatement(_InvoicePreviewControl, false);
			}
			else if (IsChecked(_radioButtonInvoice))
			{
				if (invoiceData1 != null)
				{
					SetIsCreditNote(invoiceData1, false);
					SetIsQuote(invoiceData1, false);
					SetIsDeliveryNote(invoiceData1, false);
				}
				DeleteAllPayments(invoiceData1, dataAccess);
				// Adds a Cash payment with an empty final text. The amount is derived from the
				// value returned by TotalIncVATOf(invoiceData1) and the number 2 through Divide and RoundToTwoPlaces.
				AddPayment(invoiceData1, RoundToTwoPlaces(Divide(TotalIncVATOf(invoiceData1), new decimal(2))), Today(), CPayment.T_PAYMENT_KIND.Cash, "");
				SetItemType(_InvoicePreviewControl, CInvoiceValueServer.T_ITEM_TYPE.INVOICE);
				SetAsStatement(_InvoicePreviewControl, false);
			}
			else if (IsChecked(_radioButtonQuote))
			{
				if (invoiceData1 != null)
				{
					SetIsCreditNote(invoiceData1, false);
					// The _radioButtonQuote, _radioButtonCreditNote and _radioButtonDeliveryNote options each set exactly one of the three invoiceData1 flags,
					// and the ones they don't set are cleared. For _radioButtonQuote the middle flag is the one
					// set.
					SetIsQuote(invoiceData1, true);
					SetIsDeliveryNote(invoiceData1, false);
				}
				DeleteAllPayments(invoiceData1, dataAccess);
				SetItemType(_InvoicePreviewControl, CInvoiceValueServer.T_ITEM_TYPE.QUOTE);
				SetAsStatement(_InvoicePreviewControl, false);
			}
			else if (IsChecked(_radioButtonCreditNote))
			{
				if (invoiceData1 != null)
				{
					SetIsCreditNote(invoiceData1, true);
					SetIsQuote(invoiceData1, false);
					SetIsDeliveryNote(invoiceData1, false);
				}
				DeleteAllPayments(invoiceData1, dataAccess);
				SetItemType(_InvoicePreviewControl, CInvoiceValueServer.T_ITEM_TYPE.CREDIT_NOTE);
				SetAsStatement(_InvoicePreviewControl, false);
			}
			else if (IsChecked(_radioButtonDeliveryNote))
			{
				if (invoiceData1 != null)
				{
					SetIsCreditNote(invoiceData1, false);
					SetIsQuote(invoiceData1, false);
					SetIsDeliveryNote(invoiceData1, true);
				}
				DeleteAllPayments(invoiceData1, dataAccess);
				SetItemType(_InvoicePreviewControl, CInvoiceValueServer.T_ITEM_TYPE.DELIVERY_NOTE);
				SetAsStatement(_InvoicePreviewControl, false);
			}
			else if (IsChecked(_radioButtonStatement))
			{
				// This option sets no document type and leaves the third invoiceData1 flag as it was. Only
				// SetAsStatement(_InvoicePreviewControl, true) sets it apart from the others.
				if (invoiceData1 != null)
				{
					SetIsCreditNote(invoiceData1, false);
					SetIsQuote(invoiceData1, false);
				}
				SetAsStatement(_InvoicePreviewControl, true);
			}
		}

		private void TabControlSelectedIndexChanged(object sender, EventArgs e)
		{
			FireUndoEnabled(true);
		}

		private void OnOptionCheckedChanged(object sender, EventArgs e)
		{
			FireUndoEnabled(true);
		}

		private void OnOptionValueChanged(object sender, EventArgs e)
		{
			FireUndoEnabled(true);
		}

		private void TabControlSelecting(object sender, TabControlCancelEventArgs e)
		{
			// Passes the negation of IsSelectedPageValid to SetCancel along with the event args. These args can cancel
			// the tab switch when IsSelectedPageValid returns false.
			SetCancel(e, !IsSelectedPageValid);
		}

		private void VerifyCompanyFileClicked(object sender, EventArgs e)
		{
			if (verifyCompanyFileHandler != null)
			{
				RaiseVerifyCompanyFile(verifyCompanyFileHandler);
			}
		}

		private void OnOpenEmailTemplatesClicked(object sender, EventArgs e)
		{
			// Both e-mail dialogs open only when CDataAccess.TemplateEditor is true. Otherwise a
			// message box is shown instead.
			if (CDataAccess.TemplateEditor)
			{
				FormEmailTemplates formEmailTemplates = new FormEmailTemplates(ldf);
				lpl(formEmailTemplates);
			}
			else
			{
				lna(lpn(), lmz(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void OnEmailOptionsFormClicked(object sender, EventArgs e)
		{
			if (CDataAccess.TemplateEditor)
			{
				FormEmailOptions formEmailOptions = new FormEmailOptions(ldf);
				lpl(formEmailOptions);
			}
			else
			{
				lna(lpo(), lmz(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void OpenManageListFile(object sender, EventArgs e)
		{
			FormListEditor formListEditor = new FormListEditor(dataAccess);
			ShowDialog(formListEditor);
		}

		private void OnSplitterMoved(object sender, SplitterEventArgs e)
		{
		}

		private void OpenTaxRateWizard(object sender, EventArgs e)
		{
			// SaveVATRates(_VatRates) runs before the wizard is created, and its result does not decide whether
			// the wizard opens.
			SaveVATRates(_VatRates);
			FormTaxRateWizard formTaxRateWizard = new FormTaxRateWizard(dataAccess);
			ShowDialog(formTaxRateWizard);
			// The page shows the rates the wizard left, so the page's next save keeps them.
			LoadVATRates(_VatRates, dataAccess);
		}

		/// <summary>
		/// These helpers take object and cast it, so a wrong type throws InvalidCastException at
		/// the call.
		/// </summary>
		internal static void DisposeObject(object target)
		{
			((IDisposable)target).Dispose();
		}

		internal static void DisposeContainer(object target, bool disposing)
		{
			((ConfigurationDetailsControl)target).Dispose(disposing);
		}

		internal static bool AlwaysTrue()
		{
			return true;
		}

		internal static bool AlwaysFalse()
		{
			return false;
		}

		internal static RuntimeTypeHandle GetTypeHandle(int token)
		{
			// Resolves a type handle from an int token through v.bu.yvt.
			return v.bu.yvt(token);
		}

		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		internal static void SuspendControlLayout(object target)
		{
			((Control)target).SuspendLayout();
		}

		internal static void BeginInitialization(object target)
		{
			((ISupportInitialize)target).BeginInit();
		}

		internal static object GetFirstPanel(object target)
		{
			return ((SplitContainer)target).Panel1;
		}

		internal static object GetSecondPanel(object target)
		{
			return ((SplitContainer)target).Panel2;
		}

		internal static void SuspendPanelLayout(object target)
		{
			((Control)target).SuspendLayout();
		}

		/// <summary>
		/// Names are cast to string. A null name then reaches ResourceManager, which throws
		/// ArgumentNullException.
		/// </summary>
		internal static object GetResourceObject(object resources, object name)
		{
			return ((ResourceManager)resources).GetObject((string)name);
		}

		internal static void SetImageStream(object target, object value)
		{
			((ImageList)target).ImageStream = (ImageListStreamer)value;
		}

		internal static Color GetTransparentColor()
		{
			return Color.Transparent;
		}

		internal static void SetTransparentColor(object target, Color value)
		{
			((ImageList)target).TransparentColor = value;
		}

		internal static object GetImages(object target)
		{
			return ((ImageList)target).Images;
		}

		/// <summary>
		/// index must be within the image collection's range.
		/// </summary>
		internal static void SetImageKeyName(object target, int index, object name)
		{
			((ImageList.ImageCollection)target).SetKeyName(index, (string)name);
		}

		internal static void SetTabPageLocation(object target, Point value)
		{
			((TabPage)target).Location = value;
		}

		internal static void SetControlName(object target, object value)
		{
			((Control)target).Name = (string)value;
		}

		internal static void SetControlSize(object target, Size value)
		{
			((Control)target).Size = value;
		}

		internal static void SetTabPageTabIndex(object target, int value)
		{
			((TabPage)target).TabIndex = value;
		}

		internal static void SetControlText(object target, object value)
		{
			((Control)target).Text = (string)value;
		}

		internal static void SetTabPageUseVisualStyleBackColor(object target, bool value)
		{
			((TabPage)target).UseVisualStyleBackColor = value;
		}

		internal static Color GetControlLightColor()
		{
			return SystemColors.ControlLight;
		}

		internal static void SetControlBackColor(object target, Color value)
		{
			((Control)target).BackColor = value;
		}

		internal static void AddControl(object controls, object control)
		{
			((Control.ControlCollection)controls).Add((Control)control);
		}

		internal static void SetListAllowMultiSelect(object target, bool value)
		{
			((SimpleDataListView)target).AllowMultiSelect = value;
		}

		internal static Color GetWhiteColor()
		{
			return Color.White;
		}

		internal static void SetListBlockEvents(object target, bool value)
		{
			((SimpleDataListView)target).BlockEvents = value;
		}

		internal static void SetControlFont(object target, object value)
		{
			((Control)target).Font = (Font)value;
		}

		internal static void SetControlLocation(object target, Point value)
		{
			((Control)target).Location = value;
		}

		internal static void SetControlMargin(object target, Padding value)
		{
			((Control)target).Margin = value;
		}

		internal static void SetListSelectedIndex(object target, int value)
		{
			((SimpleDataListView)target).SelectedIndex = value;
		}

		internal static void SetControlTabIndex(object target, int value)
		{
			((Control)target).TabIndex = value;
		}

		internal static void SetTooltipAutoPopDelay(object target, int value)
		{
			((C1SuperTooltip)target).AutoPopDelay = value;
		}

		internal static void SetTooltipFont(object target, object value)
		{
			((C1SuperTooltip)target).Font = (Font)value;
		}

		internal static void SetTooltipIsBalloon(object target, bool value)
		{
			((C1SuperTooltip)target).IsBalloon = value;
		}

		internal static object GetInfoIcon()
		{
			return Resources.info_16;
		}

		internal static void SetPictureBoxImage(object target, object value)
		{
			((PictureBox)target).Image = (Image)value;
		}

		internal static void SetPictureBoxSizeMode(object target, PictureBoxSizeMode value)
		{
			((PictureBox)target).SizeMode = value;
		}

		internal static void SetPictureBoxTabIndex(object target, int value)
		{
			((PictureBox)target).TabIndex = value;
		}

		internal static void SetPictureBoxTabStop(object target, bool value)
		{
			((PictureBox)target).TabStop = value;
		}

		internal static object GetResourceString(object resources, object name)
		{
			return ((ResourceManager)resources).GetString((string)name);
		}

		internal static void SetTooltipText(object tooltip, object control, object text)
		{
			((C1SuperTooltip)tooltip).SetToolTip((Control)control, (string)text);
		}

		internal static void SetControlDock(object target, DockStyle value)
		{
			((Control)target).Dock = value;
		}

		internal static void SetTabControlImageList(object target, object value)
		{
			((TabControl)target).ImageList = (ImageList)value;
		}

		internal static Color ColorFromRgb(int red, int green, int blue)
		{
			return Color.FromArgb(red, green, blue);
		}

		/// <summary>
		/// Sets the myBackColor member of FlatTabControl directly and does not use the BackColor
		/// property.
		/// </summary>
		internal static void SetFlatTabBackColor(object target, Color value)
		{
			((FlatTabControl)target).myBackColor = value;
		}

		/// <summary>
		/// Setting SelectedIndex can raise the Selecting and SelectedIndexChanged events if their
		/// handlers are already attached.
		/// </summary>
		internal static void SetTabControlSelectedIndex(object target, int value)
		{
			((TabControl)target).SelectedIndex = value;
		}

		internal static void AddTabSelectingHandler(object target, object handler)
		{
			((TabControl)target).Selecting += (TabControlCancelEventHandler)handler;
		}

		internal static void AddTabSelectedIndexChangedHandler(object target, object handler)
		{
			((TabControl)target).SelectedIndexChanged += (EventHandler)handler;
		}

		internal static void SetPanelBorderColor(object target, Color value)
		{
			((TitledPanel2)target).BorderColor = value;
		}

		internal static void SetPanelBorderWidth(object target, int value)
		{
			((TitledPanel2)target).BorderWidth = value;
		}

		internal static void SetPanelFillColor(object target, Color value)
		{
			((TitledPanel2)target).FillColor = value;
		}

		internal static Color GetWhiteSmokeColor()
		{
			return Color.WhiteSmoke;
		}

		internal static void SetPanelFillToColor(object target, Color value)
		{
			((TitledPanel2)target).FillToColor = value;
		}

		internal static void SetPanelFillVertical(object target, bool value)
		{
			((TitledPanel2)target).FillVertical = value;
		}

		internal static void SetPanelGradientFocus(object target, float value)
		{
			((TitledPanel2)target).GradientFocus = value;
		}
	}
}
