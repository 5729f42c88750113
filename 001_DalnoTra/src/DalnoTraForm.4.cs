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

			// Each document type gets the first file of its category only when cmj rejects its
			// current template and that category is non-empty; an accepted template is never
			// overwritten.
			if (!cmj(TemplateMngr, cmi(cmh(company))) && cmk(firstFiles) > 0)
			{
				cml(cmh(company), firstFiles[0]);
			}
			if (!cmj(TemplateMngr, cmm(cmh(company))) && cmk(secondFiles) > 0)
			{
				cmn(cmh(company), secondFiles[0]);
			}
			if (!cmj(TemplateMngr, cmo(cmh(company))) && cmk(thirdFiles) > 0)
			{
				cmp(cmh(company), thirdFiles[0]);
			}
			if (!cmj(TemplateMngr, cmq(cmh(company))) && cmk(fourthFiles) > 0)
			{
				cmr(cmh(company), fourthFiles[0]);
			}
			if (!cmj(TemplateMngr, cms(cmh(company))) && cmk(fifthFiles) > 0)
			{
				cmt(cmh(company), fifthFiles[0]);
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
			cmu(daPublic);

			CCompanyData company = (CCompanyData)cjv(daPublic);
			if (!cmv(company))
			{
				cmx();
			}
			else
			{
				cmw();
			}

			CPelviMexInvoicingOptions options = (CPelviMexInvoicingOptions)cmy(daPublic);
			cna(cmz(options));
			ApplyConfigurationDetails();
			cnb(daPublic, TemplateMngr);
			cnc(TemplateMngr, daPublic);
			cnd(recentSupplierFilesManager, ribbonApplicationMenu1, cis(daPublic));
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
			DialogResult result = cjy(wizard);

			// A cancelled wizard, no data access, or a wizard whose cis value fails cip against ""
			// are all reported as Cancel, so NewCompany_Click can restore the previous state
			// through MRUManagerAction.
			if (result != DialogResult.OK || cne(wizard) == null || !cip(cis(cne(wizard)), ""))
			{
				return DialogResult.Cancel;
			}

			// Templates are assigned before cme and cmf so the stored company already carries
			// them.
			AssignDefaultTemplates((CCompanyData)cjv(cne(wizard)));

			// When cme rejects the company, the error is shown but the wizard result is still
			// returned, so the caller does not run its cancel path and no company is loaded.
			if (!cme(cjv(cne(wizard))))
			{
				cja(cmg(), ciz(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return result;
			}

			cmf(cne(wizard), cjv(cne(wizard)));
			LoadCompany((CDataAccess)cne(wizard), true, false, false);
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
			cnf(dialog, true);
			cng(dialog, ".slinvoice");
			cni(dialog, cnh(clt(cis(daPublic)), ckh(cjv(daPublic))));
			cnk(dialog, cnj());
			cnl(dialog, true);
			cnn(dialog, cnm());

			if (cno(dialog) != DialogResult.OK)
			{
				return;
			}

			try
			{
				// UnlockDatabase runs on the current data before the copy is made; if anything later throws,
				// LockDatabase runs on daPublic in the catch block.
				UnlockDatabase(daPublic);
				string fileName = (string)cnp(dialog);

				if (!TryCopyFile(cis(daPublic), cnp(dialog)))
				{
					cja(ciw(cnt(), " ", fileName), ciz(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}

				CDataAccess dataAccess = (CDataAccess)cnq(clt(fileName), cks(fileName), true);
				// A copy that cannot be opened, has no company, or whose ckh value matches ""
				// under cnr is reported and not loaded; the current company stays open.
				if (dataAccess == null || cjv(dataAccess) == null || cnr(ckh(cjv(dataAccess)), ""))
				{
					cja(ciw(cns(), " ", fileName), ciz(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}

				LoadCompany(dataAccess, true, false, false);
			}
			catch (Exception ex)
			{
				cja(ciw(cnu(), " ", clo(ex)), ciz(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				LockDatabase(daPublic);
			}
		}

		//********************************************************************
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CloseDataAccess(ref CDataAccess dataAccess, bool finalise)
		{
			try
			{
				if (dataAccess != null && cnv(dataAccess))
				{
					// In the Configuration view, cku is called with an empty string and null
					// before the data access is closed.
					if (currentPage == ab.Configuration)
					{
						cku(configurationDetailsControl, "", null);
					}

					UnlockDatabase(dataAccess);

					if (finalise)
					{
						cnw(dataAccess);
					}

					// The reference is nulled only after cnx succeeds; any exception is swallowed,
					// so a failed close leaves the caller's reference set.
					cnx(dataAccess);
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
			cnf(dialog, true);
			cng(dialog, ".slinvoice");
			cni(dialog, "");
			cnk(dialog, cny());
			cnn(dialog, cnm());

			DialogResult result = cno(dialog);
			if (result != DialogResult.OK)
			{
				return result;
			}

			// The current company is closed only after the user confirms a file, so cancelling the
			// dialog keeps it open.
			CloseCurrentCompany();
			OpenCompanyFile((string)cnp(dialog), true, true, true, true);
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

			latestInvoice = (CInvoiceData)cnz(invoiceSummaryControl);
			if (latestInvoice == null)
			{
				return;
			}

			// If the stored flag already matches the check box there is nothing to do, which also
			// absorbs programmatic changes of the check box.
			if (coa(latestInvoice) == cob(ribbonCheckBoxVoid))
			{
				return;
			}

			bool refreshAll = false;

			// Confirmation is asked only when turning publishing on for an item whose collection
			// is non-null and has a non-zero count; coh then runs before the flag changes and the
			// whole list is refreshed instead of one row.
			if (!coa(latestInvoice) && coc(latestInvoice) != null && cod(coc(latestInvoice)) != 0)
			{
				DialogResult answer;
				if (coe(latestInvoice))
				{
					answer = cja(cof(), ciz(), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
				}
				else
				{
					answer = cja(cog(), ciz(), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
				}

				if (answer != DialogResult.Yes)
				{
					// Declining restores the check box to unchecked, because the invoice stays
					// unpublished.
					coi(ribbonCheckBoxVoid, false);
					return;
				}

				coh(latestInvoice, daPublic);
				refreshAll = true;
			}

			// The flag is flipped only after confirmation or when no confirmation is needed; a
			// declined prompt returns before this, so the stored state stays unchanged.
			coj(latestInvoice, !coa(latestInvoice));
			cok(daPublic, latestInvoice);

			if (refreshAll)
			{
				PopulateInvoiceSummary(invoiceSummaryControl, daPublic, latestInvoice);
			}
			else
			{
				col(invoiceSummaryControl, latestInvoice);
			}
		}

		//********************************************************************
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowCustomerWeb_CheckedChanged(object sender, EventArgs args)
		{
			// The handler is detached while the toggle runs so that resetting the ribbon check box
			// on a declined prompt does not re-enter this method; it is reattached afterwards.
			com(ribbonCheckBoxVoid, new EventHandler(ShowCustomerWeb_CheckedChanged));
			ToggleCustomerWebVisibility();
			cgo(ribbonCheckBoxVoid, new EventHandler(ShowCustomerWeb_CheckedChanged));
		}

		//********************************************************************
		[MethodImpl(MethodImplOptions.NoInlining)]
		private FormInvoice CreateInvoiceForm()
		{
			lastDisplayedInvoiceForm = new FormInvoice(daPublic);
			con(lastDisplayedInvoiceForm, new FormInvoice.InvoiceOutputHandler(PrintInvoice));
			coo(lastDisplayedInvoiceForm, new FormInvoice.InvoiceOutputHandler(EmailInvoice));
			cop(lastDisplayedInvoiceForm, new FormInvoice.InvoiceOutputHandler(PrintInvoicePreview));
			return lastDisplayedInvoiceForm;
		}

		//********************************************************************
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ReleaseInvoiceForm()
		{
			if (lastDisplayedInvoiceForm != null)
			{
				coq(lastDisplayedInvoiceForm, new FormInvoice.InvoiceOutputHandler(PrintInvoice));
				cor(lastDisplayedInvoiceForm, new FormInvoice.InvoiceOutputHandler(EmailInvoice));
				cos(lastDisplayedInvoiceForm, new FormInvoice.InvoiceOutputHandler(PrintInvoicePreview));
				// The three handlers are removed before cot so the released form keeps no
				// delegates pointing back to this form.
				cot(lastDisplayedInvoiceForm);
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
			cou(lastDisplayedCreditNoteForm, new FormCreditNote.InvoiceOutputHandler(OnCreditNoteUpdated));
			cov(lastDisplayedCreditNoteForm, new FormCreditNote.InvoiceOutputHandler(OnCreditNoteOutput));
			cow(lastDisplayedCreditNoteForm, new FormCreditNote.InvoiceOutputHandler(OnCreditNoteCreated));
			return lastDisplayedCreditNoteForm;
		}

		//********************************************************************
		[MethodImpl(MethodImplOptions.NoInlining)]
		private FormQuote CreateQuoteForm()
		{
			lastDisplayedQuoteForm = new FormQuote(daPublic);
			cox(lastDisplayedQuoteForm, new FormQuote.InvoiceOutputHandler(OnQuoteUpdated));
			coy(lastDisplayedQuoteForm, new FormQuote.InvoiceOutputHandler(OnQuoteOutput));
			coz(lastDisplayedQuoteForm, new FormQuote.InvoiceOutputHandler(OnQuoteCreated));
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
			cpa(documents);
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
			bxo(creditNote, true);
		}

		//********************************************************************
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnCreditNoteOutput(CInvoiceData creditNote)
		{
			List<CInvoiceData> documents = new List<CInvoiceData>();
			documents.Add(creditNote);
			EmailInvoices(documents);
			cpa(documents);
		}

		//********************************************************************
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnCreditNoteUpdated(CInvoiceData creditNote)
		{
			bxo(creditNote, false);
		}
	}
}
