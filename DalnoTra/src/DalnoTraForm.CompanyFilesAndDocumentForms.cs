namespace DalnoTra
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	using C1.Win.C1Ribbon;
	using ab = DalnoTra.CHelpInvoker.T_HELP_SOURCE;
	using CPelviMexInvoicingOptions = CSliQInvoicingOptions;

	public partial class DalnoTraForm
		: C1.Win.C1Ribbon.C1RibbonForm
	{
		//********************************************************************
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AssignDefaultTemplates(CCompanyData company)
		{
			if (company == null)
			{
				return;
			}

			List<string> firstFiles;
			List<string> secondFiles;
			List<string> thirdFiles;
			List<string> fourthFiles;
			List<string> fifthFiles;
			TemplateMngr.CategorisedFiles(out firstFiles, out secondFiles, out thirdFiles, out fourthFiles, out fifthFiles);

			// Each document type gets the first file of its category only when TemplateFileExists rejects its
			// current template and that category is non-empty; an accepted template is never
			// overwritten.
			if (!TemplateFileExists(TemplateMngr, InvoiceTemplateOf(TemplateSelectionOf(company))) && FileCount(firstFiles) > 0)
			{
				SetInvoiceTemplate(TemplateSelectionOf(company), firstFiles[0]);
			}
			if (!TemplateFileExists(TemplateMngr, CreditNoteTemplateOf(TemplateSelectionOf(company))) && FileCount(secondFiles) > 0)
			{
				SetCreditNoteTemplate(TemplateSelectionOf(company), secondFiles[0]);
			}
			if (!TemplateFileExists(TemplateMngr, DeliveryNoteTemplateOf(TemplateSelectionOf(company))) && FileCount(thirdFiles) > 0)
			{
				SetDeliveryNoteTemplate(TemplateSelectionOf(company), thirdFiles[0]);
			}
			if (!TemplateFileExists(TemplateMngr, QuoteTemplateOf(TemplateSelectionOf(company))) && FileCount(fourthFiles) > 0)
			{
				SetQuoteTemplate(TemplateSelectionOf(company), fourthFiles[0]);
			}
			if (!TemplateFileExists(TemplateMngr, StatementTemplateOf(TemplateSelectionOf(company))) && FileCount(fifthFiles) > 0)
			{
				SetStatementTemplate(TemplateSelectionOf(company), fifthFiles[0]);
			}
		}

		//********************************************************************
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadCompany(CDataAccess dataAccess, bool resetCompanyView, bool companyViewOption, bool reserved)
		{
			// The open company is closed before the new data access replaces daPublic, so the old one
			// is never left open and unreferenced.
			CloseCurrentCompany();
			daPublic = dataAccess;
			CheckDataModel(daPublic);

			CCompanyData company = (CCompanyData)CompanyOf(daPublic);
			if (!IsValidCompany(company))
			{
				ShowConfigurationDetailsTab();
			}
			else
			{
				SelectStartTab();
			}

			CPelviMexInvoicingOptions options = (CPelviMexInvoicingOptions)InvoicingOptionsOf(daPublic);
			ApplySalesPersonOption(ShowsSalesPerson(options));
			ApplyConfigurationDetails();
			SetTemplateManager(daPublic, TemplateMngr);
			SetTemplateCompany(TemplateMngr, daPublic);
			AddRecentFile(recentSupplierFilesManager, ribbonApplicationMenu1, FileNameOf(daPublic));
			UpdateTitle();
			// Cached selections belong to the previous company and are cleared so they are not
			// used against the new data.
			latestInvoice = null;
			latestQuote = null;

			if (resetCompanyView)
			{
				currentPageControl = null;
				UpdateInvoicePage(companyViewOption);
			}
		}

		//********************************************************************
		[MethodImpl(MethodImplOptions.NoInlining)]
		private DialogResult ShowNewCompanyWizard(bool reserved)
		{
			FormCompanyWizard wizard = new FormCompanyWizard(mystrAppDataFolder, GetMonitorFolderPath());
			DialogResult result = ShowWizard(wizard);

			// A cancelled wizard, no data access, or a wizard whose FileNameOf value fails TextDiffers against ""
			// are all reported as Cancel, so NewCompany_Click can restore the previous state
			// through MRUManagerAction.
			if (result != DialogResult.OK || DataAccessOfWizard(wizard) == null || !TextDiffers(FileNameOf(DataAccessOfWizard(wizard)), ""))
			{
				return DialogResult.Cancel;
			}

			// Templates are assigned before IsValidCompany and SaveCompany so the stored company already carries
			// them.
			AssignDefaultTemplates((CCompanyData)CompanyOf(DataAccessOfWizard(wizard)));

			// When IsValidCompany rejects the company, the error is shown but the wizard result is still
			// returned, so the caller does not run its cancel path and no company is loaded.
			if (!IsValidCompany(CompanyOf(DataAccessOfWizard(wizard))))
			{
				ShowMessage(UnableToSaveCompanyText(), MessageBoxCaption(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return result;
			}

			SaveCompany(DataAccessOfWizard(wizard), CompanyOf(DataAccessOfWizard(wizard)));
			LoadCompany((CDataAccess)DataAccessOfWizard(wizard), true, false, false);
			return result;
		}

		//********************************************************************
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SaveCompanyAs_Click(object sender, EventArgs args)
		{
			if (!CanLeaveCurrentPanel())
			{
				return;
			}

			SaveFileDialog dialog = new SaveFileDialog();
			SetAddExtension(dialog, true);
			SetDefaultExtension(dialog, ".slinvoice");
			SetFileName(dialog, CombinePath(FolderOf(FileNameOf(daPublic)), CompanyNameOf(CompanyOf(daPublic))));
			SetFilter(dialog, DatabaseFilter());
			SetOverwritePrompt(dialog, true);
			SetInitialDirectory(dialog, DefaultCompanyFolder());

			if (ShowFileDialog(dialog) != DialogResult.OK)
			{
				return;
			}

			try
			{
				// UnlockDatabase runs on the current data before the copy is made; if anything later throws,
				// LockDatabase runs on daPublic in the catch block.
				UnlockDatabase(daPublic);
				string fileName = (string)DialogFileName(dialog);

				if (!TryCopyFile(FileNameOf(daPublic), DialogFileName(dialog)))
				{
					ShowMessage(JoinText(DatabaseCopyFailedText(), " ", fileName), MessageBoxCaption(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}

				CDataAccess dataAccess = (CDataAccess)CreateDataAccess(FolderOf(fileName), FileNameOnly(fileName), true);
				// A copy that cannot be opened, has no company, or whose CompanyNameOf value matches ""
				// under TextEquals is reported and not loaded; the current company stays open.
				if (dataAccess == null || CompanyOf(dataAccess) == null || TextEquals(CompanyNameOf(CompanyOf(dataAccess)), ""))
				{
					ShowMessage(JoinText(DatabaseInvalidText(), " ", fileName), MessageBoxCaption(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}

				LoadCompany(dataAccess, true, false, false);
			}
			catch (Exception ex)
			{
				ShowMessage(JoinText(UnexpectedErrorText(), " ", MessageOf(ex)), MessageBoxCaption(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				LockDatabase(daPublic);
			}
		}

		//********************************************************************
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CloseDataAccess(ref CDataAccess dataAccess, bool finalise)
		{
			try
			{
				if (dataAccess != null && UsesAdo(dataAccess))
				{
					// In the Configuration view, LoadConfigurationData is called with an empty string and null
					// before the data access is closed.
					if (currentPage == ab.Configuration)
					{
						LoadConfigurationData(configurationDetailsControl, "", null);
					}

					UnlockDatabase(dataAccess);

					if (finalise)
					{
						DisposeConnection(dataAccess);
					}

					// The reference is nulled only after DisposeDataAccess succeeds; any exception is swallowed,
					// so a failed close leaves the caller's reference set.
					DisposeDataAccess(dataAccess);
					dataAccess = null;
				}
			}
			catch (Exception)
			{
			}
		}

		//********************************************************************
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CloseCurrentCompany()
		{
			CloseDataAccess(ref daPublic, true);
			// The page shown belonged to the closed company: it is not asked to leave again.
			currentPageControl = null;
			UpdateTitle("");
		}

		//********************************************************************
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void NewCompany_Click(object sender, EventArgs args)
		{
			if (!CanLeaveCurrentPanel())
			{
				return;
			}

			// Unlike the open command, the company is closed before the wizard is shown, so
			// cancelling the wizard leaves no company open until MRUManagerAction runs.
			CloseCurrentCompany();

			if (ShowNewCompanyWizard(true) == DialogResult.Cancel)
			{
				MRUManagerAction();
			}
		}

		//********************************************************************
		[MethodImpl(MethodImplOptions.NoInlining)]
		private DialogResult ShowOpenCompanyDialog()
		{
			OpenFileDialog dialog = new OpenFileDialog();
			SetAddExtension(dialog, true);
			SetDefaultExtension(dialog, ".slinvoice");
			SetFileName(dialog, "");
			SetFilter(dialog, DatabaseFilter());
			SetInitialDirectory(dialog, DefaultCompanyFolder());

			DialogResult result = ShowFileDialog(dialog);
			if (result != DialogResult.OK)
			{
				return result;
			}

			// The current company is closed only after the user confirms a file, so cancelling the
			// dialog keeps it open.
			CloseCurrentCompany();
			OpenCompanyFile((string)DialogFileName(dialog), true, true, true, true);
			return result;
		}

		//********************************************************************
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OpenCompany_Click(object sender, EventArgs args)
		{
			if (CanLeaveCurrentPanel())
			{
				ShowOpenCompanyDialog();
			}
		}

		//********************************************************************
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ToggleCustomerWebVisibility()
		{
			if (currentPage != ab.InvoiceSummary)
			{
				return;
			}

			latestInvoice = (CInvoiceData)SelectedInvoiceOf(invoiceSummaryControl);
			if (latestInvoice == null)
			{
				return;
			}

			// If the stored flag already matches the check box there is nothing to do, which also
			// absorbs programmatic changes of the check box.
			if (IsVoided(latestInvoice) == IsChecked(ribbonCheckBoxVoid))
			{
				return;
			}

			bool refreshAll = false;

			// Confirmation is asked only when turning publishing on for an item whose collection
			// is non-null and has a non-zero count; DeletePaymentsOf then runs before the flag changes and the
			// whole list is refreshed instead of one row.
			if (!IsVoided(latestInvoice) && PaymentsOf(latestInvoice) != null && PaymentCount(PaymentsOf(latestInvoice)) != 0)
			{
				DialogResult answer;
				if (IsCreditNoteDocument(latestInvoice))
				{
					answer = ShowMessage(CreditNotePaymentsDeletedText(), MessageBoxCaption(), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
				}
				else
				{
					answer = ShowMessage(InvoicePaymentsDeletedText(), MessageBoxCaption(), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
				}

				if (answer != DialogResult.Yes)
				{
					// Declining restores the check box to unchecked, because the invoice stays
					// unpublished.
					SetChecked(ribbonCheckBoxVoid, false);
					return;
				}

				DeletePaymentsOf(latestInvoice, daPublic);
				refreshAll = true;
			}

			// The flag is flipped only after confirmation or when no confirmation is needed; a
			// declined prompt returns before this, so the stored state stays unchanged.
			SetVoided(latestInvoice, !IsVoided(latestInvoice));
			SaveInvoiceData(daPublic, latestInvoice);

			if (refreshAll)
			{
				PopulateInvoiceSummary(invoiceSummaryControl, daPublic, latestInvoice);
			}
			else
			{
				UpdateInvoiceInSummary(invoiceSummaryControl, latestInvoice);
			}
		}

		//********************************************************************
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowCustomerWeb_CheckedChanged(object sender, EventArgs args)
		{
			// The handler is detached while the toggle runs so that resetting the ribbon check box
			// on a declined prompt does not re-enter this method; it is reattached afterwards.
			RemoveCheckedChangedHandler(ribbonCheckBoxVoid, new EventHandler(ShowCustomerWeb_CheckedChanged));
			ToggleCustomerWebVisibility();
			AddCheckedChangedHandler(ribbonCheckBoxVoid, new EventHandler(ShowCustomerWeb_CheckedChanged));
		}

		//********************************************************************
		[MethodImpl(MethodImplOptions.NoInlining)]
		private FormInvoice CreateInvoiceForm()
		{
			lastDisplayedInvoiceForm = new FormInvoice(daPublic);
			AddInvoicePrintHandler(lastDisplayedInvoiceForm, new FormInvoice.InvoiceOutputHandler(PrintInvoice));
			AddInvoiceEmailHandler(lastDisplayedInvoiceForm, new FormInvoice.InvoiceOutputHandler(EmailInvoice));
			AddInvoicePreviewHandler(lastDisplayedInvoiceForm, new FormInvoice.InvoiceOutputHandler(PrintInvoicePreview));
			return lastDisplayedInvoiceForm;
		}

		//********************************************************************
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ReleaseInvoiceForm()
		{
			if (lastDisplayedInvoiceForm != null)
			{
				RemoveInvoicePrintHandler(lastDisplayedInvoiceForm, new FormInvoice.InvoiceOutputHandler(PrintInvoice));
				RemoveInvoiceEmailHandler(lastDisplayedInvoiceForm, new FormInvoice.InvoiceOutputHandler(EmailInvoice));
				RemoveInvoicePreviewHandler(lastDisplayedInvoiceForm, new FormInvoice.InvoiceOutputHandler(PrintInvoicePreview));
				// The three handlers are removed before DisposeForm so the released form keeps no
				// delegates pointing back to this form.
				DisposeForm(lastDisplayedInvoiceForm);
				lastDisplayedInvoiceForm = null;
			}

			if (daPublic != null)
			{
				ReopenConnection(daPublic);
			}
		}

		//********************************************************************
		[MethodImpl(MethodImplOptions.NoInlining)]
		private FormCreditNote CreateCreditNoteForm()
		{
			lastDisplayedCreditNoteForm = new FormCreditNote(daPublic);
			AddCreditNotePrintHandler(lastDisplayedCreditNoteForm, new FormCreditNote.InvoiceOutputHandler(OnCreditNoteUpdated));
			AddCreditNoteEmailHandler(lastDisplayedCreditNoteForm, new FormCreditNote.InvoiceOutputHandler(OnCreditNoteOutput));
			AddCreditNotePreviewHandler(lastDisplayedCreditNoteForm, new FormCreditNote.InvoiceOutputHandler(OnCreditNoteCreated));
			return lastDisplayedCreditNoteForm;
		}

		//********************************************************************
		[MethodImpl(MethodImplOptions.NoInlining)]
		private FormQuote CreateQuoteForm()
		{
			lastDisplayedQuoteForm = new FormQuote(daPublic);
			AddQuotePrintHandler(lastDisplayedQuoteForm, new FormQuote.InvoiceOutputHandler(OnQuoteUpdated));
			AddQuoteEmailHandler(lastDisplayedQuoteForm, new FormQuote.InvoiceOutputHandler(OnQuoteOutput));
			AddQuotePreviewHandler(lastDisplayedQuoteForm, new FormQuote.InvoiceOutputHandler(OnQuoteCreated));
			return lastDisplayedQuoteForm;
		}

		//********************************************************************
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnQuoteCreated(CInvoiceData quote)
		{
			PrintQuote(quote, true);
		}

		//********************************************************************
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnQuoteOutput(CInvoiceData quote)
		{
			List<CInvoiceData> documents = new List<CInvoiceData>();
			documents.Add(quote);
			EmailInvoices(documents);
			ClearDocuments(documents);
		}

		//********************************************************************
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnQuoteUpdated(CInvoiceData quote)
		{
			PrintQuote(quote, false);
		}

		//********************************************************************
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnCreditNoteCreated(CInvoiceData creditNote)
		{
			PreviewOrPrintCreditNote(creditNote, true);
		}

		//********************************************************************
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnCreditNoteOutput(CInvoiceData creditNote)
		{
			List<CInvoiceData> documents = new List<CInvoiceData>();
			documents.Add(creditNote);
			EmailInvoices(documents);
			ClearDocuments(documents);
		}

		//********************************************************************
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnCreditNoteUpdated(CInvoiceData creditNote)
		{
			PreviewOrPrintCreditNote(creditNote, false);
		}
	}
}
