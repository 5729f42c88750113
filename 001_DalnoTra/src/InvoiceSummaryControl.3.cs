namespace DalnoTra
{
	public partial class InvoiceSummaryControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Records a part payment through a dialog, then refreshes the summary for the current
		/// invoice. Cancelling the dialog leaves everything unchanged.
		/// </summary>
		public void PartPayment()
		{
			PartPaymentForm partPaymentForm = null;
			System.Collections.ArrayList selectedInvoices = null;

			partPaymentForm = new PartPaymentForm();
			if (sgf(partPaymentForm, dataAccess, currentInvoice, sdv(currentInvoice), sdu(currentInvoice), sfi(currentInvoice)) != System.Windows.Forms.DialogResult.OK)
				return;

			// The dialog can return null when nothing was chosen; then only the refresh runs.
			selectedInvoices = (System.Collections.ArrayList)sgg(partPaymentForm);
			if (selectedInvoices != null)
			{
				foreach (CInvoiceData invoice in selectedInvoices)
				{
					scx(dataAccess, invoice);
					sdj(invoiceListView, invoice);
				}
			}
			OnSelectionChanged(currentInvoice);
		}

		private void OnSelectionChanged(object sender, int row, object rowObject)
		{
			OnSelectionChanged();
		}

		private void OnSelectionChanged(CInvoiceData invoice)
		{
			InvoiceChanged(invoice);
		}

		private void OnSelectionChanged()
		{
			bool isListItemSelected = false, hasContactItems = false, isPaid = false, isRecurring = false, hasInvoice = false, invoiceFlag = false;
			string message = string.Empty;
			int days;

			// Detaches the recurring-details handler while controls are repopulated, so filling
			// them does not raise update events; it is attached again near the end.
			sew(recurringDetailsControl, new RecurringDetailsControl.RecurringDetailsUpdatedHandler(RecurringDetailsControl_Changed));

			if (sex(paymentsListView) == 0)
			{
				sby(paymentsListView, false);
				sby(deletePaymentButton, false);
			}
			else
			{
				// Resets an out-of-range or missing selection to the first item, so the list
				// always has a valid selection when it is not empty.
				if (sey(paymentsListView) == -1 || sey(paymentsListView) >= sex(paymentsListView))
					rzr(paymentsListView, 0);
				sby(paymentsListView, true);
				sez(paymentsListView);
				hasContactItems = true;
			}

			if (currentInvoice == null)
			{
				// The handler is removed around the text change so that clearing or setting the
				// text does not run Notes_TextChanged.
				sbf(summaryTextBox, new System.EventHandler(Notes_TextChanged));
				ryx(summaryTextBox, "");
				sby(summaryTextBox, false);
				rza(summaryTextBox, new System.EventHandler(Notes_TextChanged));

				rzl(outstandingColonLabel, false);
				rzl(outstandingValueLabel, false);
				rzl(overdueCaptionLabel, false);
				rzl(overdueValueLabel, false);
				rzl(lblInvoiceID, false);
				rzl(outstandingCaptionLabel, false);
				rzl(contactCaptionLabel, false);
				rzl(contactValueLabel, false);
				rzl(phoneFaxValueLabel, false);
				rzl(phoneFaxCaptionLabel, false);
				rzl(emailCaptionLabel, false);
				rzl(emailValueLabel, false);
				rzl(emailNotAvailableLabel, false);

				saq(recurringDetailsControl, new CRecurringDetails(sfa()));
				RemoveRecurringTab();
				sby(recurringDetailsControl, false);
			}
			else
			{
				invoiceFlag = sfb(currentInvoice);

				sbf(summaryTextBox, new System.EventHandler(Notes_TextChanged));
				sby(summaryTextBox, true);
				ryx(summaryTextBox, sfc(currentInvoice));
				rza(summaryTextBox, new System.EventHandler(Notes_TextChanged));

				rzl(outstandingColonLabel, true);
				rzl(outstandingValueLabel, true);
				rzl(overdueCaptionLabel, true);
				rzl(overdueValueLabel, true);
				rzl(lblInvoiceID, true);
				rzl(outstandingCaptionLabel, true);

				// With no contact, the phone, fax and email fields still show, filled from seo
				// with an empty string.
				if (sek(currentInvoice) == null)
				{
					rzl(contactValueLabel, true);
					rzl(contactCaptionLabel, true);
					ryx(contactValueLabel, seo(""));
					rzl(phoneFaxValueLabel, true);
					rzl(phoneFaxCaptionLabel, true);
					ryx(phoneFaxCaptionLabel, GetPhoneFaxLabel());
					// Right-aligns the label against emailCaptionLabel's right edge: with emailCaptionLabel at X 100, width 80
					// and sdr(phoneFaxCaptionLabel) 30, phoneFaxCaptionLabel goes to X 150 and keeps its Y.
					rxj(phoneFaxCaptionLabel, new System.Drawing.Point(sfd(emailCaptionLabel).X + sfe(emailCaptionLabel).Width - sdr(phoneFaxCaptionLabel), sfd(phoneFaxCaptionLabel).Y));
					ryx(phoneFaxValueLabel, seo(""));
					rzl(emailCaptionLabel, true);
					rzl(emailNotAvailableLabel, true);
					rxj(emailNotAvailableLabel, sfd(emailValueLabel));
					rzl(emailValueLabel, false);
				}
				else
				{
					rzl(phoneFaxValueLabel, true);
					rzl(phoneFaxCaptionLabel, true);
					ryx(phoneFaxCaptionLabel, GetPhoneFaxLabel());
					rxj(phoneFaxCaptionLabel, new System.Drawing.Point(sfd(emailCaptionLabel).X + sfe(emailCaptionLabel).Width - sdr(phoneFaxCaptionLabel), sfd(phoneFaxCaptionLabel).Y));
					ryx(phoneFaxValueLabel, GetPhoneFaxNumbers());
					rzl(contactValueLabel, true);
					rzl(contactCaptionLabel, true);
					ryx(contactValueLabel, seo(sff(sek(currentInvoice))));

					// An empty third contact value hides emailValueLabel and moves emailNotAvailableLabel into its place.
					if ((string)sfg(sek(currentInvoice)) == "")
					{
						rzl(emailCaptionLabel, true);
						rzl(emailNotAvailableLabel, true);
						rxj(emailNotAvailableLabel, sfd(emailValueLabel));
						rzl(emailValueLabel, false);
					}
					else
					{
						rzl(emailCaptionLabel, true);
						ryx(emailValueLabel, sfg(sek(currentInvoice)));
						rzl(emailValueLabel, true);
						rzl(emailNotAvailableLabel, false);
					}
				}

				if (scy(currentInvoice))
				{
					ryx(outstandingCaptionLabel, sfh());
					rzl(outstandingColonLabel, true);
					rzl(outstandingValueLabel, true);
					rzl(overdueCaptionLabel, false);
					rzl(overdueValueLabel, false);
					ryx(outstandingValueLabel, sef(sfi(currentInvoice)));

					// The colour of the amount depends on whether sfj holds for the amount and
					// zero.
					if (sfj(sfi(currentInvoice), 0.0m))
					{
						sfk(outstandingValueLabel, ryt());
						sfk(outstandingColonLabel, ryt());
					}
					else
					{
						sfk(outstandingValueLabel, sfl());
						sfk(outstandingColonLabel, sfl());
					}

					saq(recurringDetailsControl, null);
					sby(recurringDetailsControl, false);
					RemoveRecurringTab();
				}
				else
				{
					ryx(outstandingCaptionLabel, sfm());
					rzl(outstandingColonLabel, true);
					rzl(outstandingValueLabel, true);
					rzl(overdueCaptionLabel, true);
					rzl(overdueValueLabel, true);

					if (sfb(currentInvoice))
					{
						sfk(outstandingValueLabel, ryt());
						sfk(outstandingColonLabel, ryt());
						ryx(outstandingValueLabel, sfn());
						rzl(overdueValueLabel, false);
						rzl(overdueCaptionLabel, false);
					}
					else if (sfo(currentInvoice))
					{
						isPaid = true;
						sfk(outstandingValueLabel, sfl());
						sfk(outstandingColonLabel, sfl());
						ryx(outstandingValueLabel, sef(sfi(currentInvoice)));
						rzl(overdueValueLabel, false);
						rzl(overdueCaptionLabel, false);

						try
						{
							// Days from the last payment in the list to sfp. The catch blanks the
							// text when there are no payments or a value is missing.
							System.TimeSpan interval = sfq(seg((CPayment)sdy(sdx(currentInvoice), sej(sdx(currentInvoice)) - 1)), sfp(currentInvoice));
							ryx(overdueValueLabel, ((int)interval.TotalDays).ToString() + " " + GetTimeMeasurement((int)interval.TotalDays) + " " + (string)sfr());
						}
						catch (System.Exception)
						{
							ryx(overdueValueLabel, "");
						}
					}
					else
					{
						if (sft(currentInvoice))
						{
							sfk(overdueValueLabel, sfu());
							sfk(overdueCaptionLabel, sfu());
						}
						else
						{
							sfk(overdueValueLabel, ryt());
							sfk(overdueCaptionLabel, ryt());
						}
						sfk(outstandingValueLabel, sfu());
						ryx(outstandingValueLabel, sef(sfi(currentInvoice)));
						sfk(outstandingColonLabel, sfu());

						message = "";
						if (sfb(currentInvoice))
							message = (string)sfn();
						else
						{
							try
							{
								// The result is discarded; the call only makes the catch blank the
								// message when it throws.
								sfq(sfa(), sfp(currentInvoice));
								message = sfv(currentInvoice).ToString() + " " + GetTimeMeasurement(sfv(currentInvoice)) + " " + (string)sfw();
							}
							catch (System.Exception)
							{
								message = "";
							}

							days = sfx(currentInvoice);
							// A negative day count is shown as a positive number with a different
							// phrase, and zero has its own phrase.
							if (days < 0)
							{
								days = -days;
								message = message + ". " + (string)sfy() + " " + days.ToString();
							}
							else if (days == 0)
								message = message + ". " + sfz();
							else
								message = message + ". " + days.ToString() + " " + (string)sgb();
						}
						ryx(overdueValueLabel, message);
					}

					saq(recurringDetailsControl, sgc(currentInvoice));
					sby(recurringDetailsControl, sgd(currentInvoice));
					if (sgd(currentInvoice))
						AddRecurringTab();
					else
						RemoveRecurringTab();

					isRecurring = sgd(currentInvoice);
					hasInvoice = true;
				}
			}

			sar(recurringDetailsControl, new RecurringDetailsControl.RecurringDetailsUpdatedHandler(RecurringDetailsControl_Changed));
			isListItemSelected = sey(invoicesListView) >= 0;

			if (selectionChangedHandler != null)
				sge(selectionChangedHandler, isListItemSelected, hasContactItems, isPaid, isRecurring, hasInvoice, invoiceFlag);

			sby(deletePaymentButton, hasContactItems);
		}

		/// <summary>
		/// Builds "Tel:", "Fax:" or "Tel/ Fax:" from the numbers present, and falls back to "Tel/
		/// Fax:" when neither is present.
		/// </summary>
		private string GetPhoneFaxLabel()
		{
			string phone = "", fax = "", label = "";

			if (sek(currentInvoice) != null)
			{
				phone = (string)sel(sek(currentInvoice));
				fax = (string)sem(sek(currentInvoice));
			}

			if (phone != "")
				label = "Tel";

			if (fax != "")
			{
				if (label != "")
					label += "/ Fax";
				else
					label = "Fax";
			}

			if (label == "")
				label = "Tel/ Fax:";
			else
				label += ":";

			return label;
		}

		/// <summary>
		/// Joins phone and fax as "phone/ fax", leaving out the separator when either one is empty.
		/// </summary>
		private string GetPhoneFaxNumbers()
		{
			string phone = "", fax = "", numbers;

			if (sek(currentInvoice) != null)
			{
				phone = (string)sel(sek(currentInvoice));
				fax = (string)sem(sek(currentInvoice));
			}

			numbers = phone;
			if (fax != "")
			{
				if (numbers != "")
					numbers += "/ ";
				numbers += fax;
			}

			return (string)seo(numbers);
		}

		/// <summary>
		/// Singular wording only for exactly 1; 0 and negatives use the plural.
		/// </summary>
		private string GetTimeMeasurement(int days)
		{
			if (days == 1)
				return (string)sep();
			else
				return (string)seq();
		}

		private void RemoveRecurringTab()
		{
			// The presence check keeps the tab from being removed, or added below, twice.
			if (ses(ser(tabControl), recurringTabPage))
				seu(ser(tabControl), recurringTabPage);
		}

		private void AddRecurringTab()
		{
			if (!ses(ser(tabControl), recurringTabPage))
				sev(ser(tabControl), recurringTabPage);
		}
	}
}
