/*
 * Drives the invoice summary panel and its part-payment action. PartPayment runs the part-payment
 * dialog, saves each invoice or credit note it returns, updates that row in the invoice list, and
 * then redisplays the current invoice through InvoiceChanged. The parameterless OnSelectionChanged
 * reads the shared currentInvoice and the payments list to set the labels' text, visibility,
 * colour and position, the notes box and the recurring tab. It then reports the result to
 * selectionChangedHandler as a set of flags. GetPhoneFaxLabel, GetPhoneFaxNumbers and
 * GetTimeMeasurement build the display strings it uses.
 */
namespace DalnoTra
{
	public partial class InvoiceSummaryControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Nothing is saved unless the dialog returns OK. Otherwise each returned record is saved
		/// through dataAccess before its invoiceListView row is updated, and the panel is refreshed
		/// afterwards.
		/// </summary>
		public void PartPayment()
		{
			PartPaymentForm partPaymentForm = null;
			System.Collections.ArrayList selectedInvoices = null;

			partPaymentForm = new PartPaymentForm();
			if (MakePartPayments(partPaymentForm, dataAccess, currentInvoice, InvoiceIDOf(currentInvoice), TotalIncVATOf(currentInvoice), OutstandingOf(currentInvoice)) != System.Windows.Forms.DialogResult.OK)
				return;

			// The result is cast to an ArrayList whose items the loop reads as CInvoiceData. A
			// null list skips straight to the refresh.
			selectedInvoices = (System.Collections.ArrayList)UpdatedInvoicesAndCreditNotesOf(partPaymentForm);
			if (selectedInvoices != null)
			{
				foreach (CInvoiceData invoice in selectedInvoices)
				{
					SaveInvoice(dataAccess, invoice);
					UpdateListedInvoice(invoiceListView, invoice);
				}
			}
			// The refresh runs with currentInvoice whether or not any records came back.
			OnSelectionChanged(currentInvoice);
		}

		/// <summary>
		/// This overload has an event-style signature. It ignores sender, row and rowObject and
		/// rebuilds the whole panel from currentInvoice.
		/// </summary>
		private void OnSelectionChanged(object sender, int row, object rowObject)
		{
			OnSelectionChanged();
		}

		private void OnSelectionChanged(CInvoiceData invoice)
		{
			InvoiceChanged(invoice);
		}

		/// <summary>
		/// The flags start false and are set only on some paths. hasContactItems is true only when
		/// paymentsListView has rows. isPaid is set only for a non-void invoice paid in full.
		/// isRecurring and hasInvoice are set only for a current invoice that is not a credit note.
		/// </summary>
		private void OnSelectionChanged()
		{
			bool isListItemSelected = false, hasContactItems = false, isPaid = false, isRecurring = false, hasInvoice = false, invoiceFlag = false;
			string message = string.Empty;
			int days;

			// The recurring handler is removed while SetRecurringData runs below, so filling the
			// control does not call RecurringDetailsControl_Changed. It is attached again once the
			// panel is filled.
			DetachRecurringDetailsUpdated(recurringDetailsControl, new RecurringDetailsControl.RecurringDetailsUpdatedHandler(RecurringDetailsControl_Changed));

			if (CountOf(paymentsListView) == 0)
			{
				SetEnabled(paymentsListView, false);
				SetEnabled(deletePaymentButton, false);
			}
			else
			{
				// Keeps the payment selection in range. With 3 rows, an index of -1 or 5 is reset
				// to 0.
				if (SelectedIndexOf(paymentsListView) == -1 || SelectedIndexOf(paymentsListView) >= CountOf(paymentsListView))
					SetSelectedIndex(paymentsListView, 0);
				SetEnabled(paymentsListView, true);
				Redraw(paymentsListView);
				hasContactItems = true;
			}

			if (currentInvoice == null)
			{
				// The handler is removed around the text change so that clearing or setting the
				// text does not run Notes_TextChanged.
				DetachTextChanged(summaryTextBox, new System.EventHandler(Notes_TextChanged));
				SetText(summaryTextBox, "");
				SetEnabled(summaryTextBox, false);
				AttachTextChanged(summaryTextBox, new System.EventHandler(Notes_TextChanged));

				SetVisible(outstandingColonLabel, false);
				SetVisible(outstandingValueLabel, false);
				SetVisible(overdueCaptionLabel, false);
				SetVisible(overdueValueLabel, false);
				SetVisible(lblInvoiceID, false);
				SetVisible(outstandingCaptionLabel, false);
				SetVisible(contactCaptionLabel, false);
				SetVisible(contactValueLabel, false);
				SetVisible(phoneFaxValueLabel, false);
				SetVisible(phoneFaxCaptionLabel, false);
				SetVisible(emailCaptionLabel, false);
				SetVisible(emailValueLabel, false);
				SetVisible(emailNotAvailableLabel, false);

				// With no invoice, the recurring control gets fresh details dated Today(), is
				// disabled, and its tab is taken off.
				SetRecurringData(recurringDetailsControl, new CRecurringDetails(Today()));
				RemoveRecurringTab();
				SetEnabled(recurringDetailsControl, false);
			}
			else
			{
				// invoiceFlag carries the void state out to the selection-changed event.
				invoiceFlag = IsVoid(currentInvoice);

				DetachTextChanged(summaryTextBox, new System.EventHandler(Notes_TextChanged));
				SetEnabled(summaryTextBox, true);
				SetText(summaryTextBox, NotesOf(currentInvoice));
				AttachTextChanged(summaryTextBox, new System.EventHandler(Notes_TextChanged));

				SetVisible(outstandingColonLabel, true);
				SetVisible(outstandingValueLabel, true);
				SetVisible(overdueCaptionLabel, true);
				SetVisible(overdueValueLabel, true);
				SetVisible(lblInvoiceID, true);
				SetVisible(outstandingCaptionLabel, true);

				// With no contact, the phone, fax and email fields still show, filled from Trim
				// with an empty string.
				if (CustomerOf(currentInvoice) == null)
				{
					SetVisible(contactValueLabel, true);
					SetVisible(contactCaptionLabel, true);
					SetText(contactValueLabel, Trim(""));
					SetVisible(phoneFaxValueLabel, true);
					SetVisible(phoneFaxCaptionLabel, true);
					// The caption text is set before the location is computed, so WidthOf reads
					// the label after the new text is in place.
					SetText(phoneFaxCaptionLabel, GetPhoneFaxLabel());
					// Right-aligns the label against emailCaptionLabel's right edge: with emailCaptionLabel at X 100, width 80
					// and WidthOf(phoneFaxCaptionLabel) 30, phoneFaxCaptionLabel goes to X 150 and keeps its Y.
					SetLocation(phoneFaxCaptionLabel, new System.Drawing.Point(LocationOf(emailCaptionLabel).X + SizeOf(emailCaptionLabel).Width - WidthOf(phoneFaxCaptionLabel), LocationOf(phoneFaxCaptionLabel).Y));
					SetText(phoneFaxValueLabel, Trim(""));
					SetVisible(emailCaptionLabel, true);
					SetVisible(emailNotAvailableLabel, true);
					SetLocation(emailNotAvailableLabel, LocationOf(emailValueLabel));
					SetVisible(emailValueLabel, false);
				}
				else
				{
					SetVisible(phoneFaxValueLabel, true);
					SetVisible(phoneFaxCaptionLabel, true);
					SetText(phoneFaxCaptionLabel, GetPhoneFaxLabel());
					SetLocation(phoneFaxCaptionLabel, new System.Drawing.Point(LocationOf(emailCaptionLabel).X + SizeOf(emailCaptionLabel).Width - WidthOf(phoneFaxCaptionLabel), LocationOf(phoneFaxCaptionLabel).Y));
					SetText(phoneFaxValueLabel, GetPhoneFaxNumbers());
					SetVisible(contactValueLabel, true);
					SetVisible(contactCaptionLabel, true);
					SetText(contactValueLabel, Trim(ContactNameOf(CustomerOf(currentInvoice))));

					// An empty third contact value hides emailValueLabel and moves emailNotAvailableLabel into its place.
					if (EmailAddressOf(CustomerOf(currentInvoice)) == "")
					{
						SetVisible(emailCaptionLabel, true);
						SetVisible(emailNotAvailableLabel, true);
						SetLocation(emailNotAvailableLabel, LocationOf(emailValueLabel));
						SetVisible(emailValueLabel, false);
					}
					else
					{
						SetVisible(emailCaptionLabel, true);
						SetText(emailValueLabel, EmailAddressOf(CustomerOf(currentInvoice)));
						SetVisible(emailValueLabel, true);
						SetVisible(emailNotAvailableLabel, false);
					}
				}

				// A credit note shows the credit-available caption and hides the overdue line. It
				// takes the black/green colouring instead of the invoice colours.
				if (IsCreditNote(currentInvoice))
				{
					SetText(outstandingCaptionLabel, CreditAvailableText());
					SetVisible(outstandingColonLabel, true);
					SetVisible(outstandingValueLabel, true);
					SetVisible(overdueCaptionLabel, false);
					SetVisible(overdueValueLabel, false);
					SetText(outstandingValueLabel, FormatAmount(OutstandingOf(currentInvoice)));

					// The colour of the amount depends on whether AreEqual holds for the amount and
					// zero.
					if (AreEqual(OutstandingOf(currentInvoice), 0.0m))
					{
						SetForeColor(outstandingValueLabel, BlackColor());
						SetForeColor(outstandingColonLabel, BlackColor());
					}
					else
					{
						SetForeColor(outstandingValueLabel, GreenColor());
						SetForeColor(outstandingColonLabel, GreenColor());
					}

					// Credit notes get null recurring data, a disabled control and no recurring
					// tab.
					SetRecurringData(recurringDetailsControl, null);
					SetEnabled(recurringDetailsControl, false);
					RemoveRecurringTab();
				}
				else
				{
					SetText(outstandingCaptionLabel, OutstandingText());
					SetVisible(outstandingColonLabel, true);
					SetVisible(outstandingValueLabel, true);
					SetVisible(overdueCaptionLabel, true);
					SetVisible(overdueValueLabel, true);

					// A void invoice shows VoidText in black in place of an amount, with the
					// overdue line hidden.
					if (IsVoid(currentInvoice))
					{
						SetForeColor(outstandingValueLabel, BlackColor());
						SetForeColor(outstandingColonLabel, BlackColor());
						SetText(outstandingValueLabel, VoidText());
						SetVisible(overdueValueLabel, false);
						SetVisible(overdueCaptionLabel, false);
					}
					else if (IsPaidInFull(currentInvoice))
					{
						isPaid = true;
						SetForeColor(outstandingValueLabel, GreenColor());
						SetForeColor(outstandingColonLabel, GreenColor());
						SetText(outstandingValueLabel, FormatAmount(OutstandingOf(currentInvoice)));
						SetVisible(overdueValueLabel, false);
						SetVisible(overdueCaptionLabel, false);

						try
						{
							// Days from the last payment in the list to DateOf(currentInvoice). The catch blanks the
							// text when there are no payments or a value is missing.
							System.TimeSpan interval = Subtract(DateOf((CPayment)ItemAt(PaymentsOf(currentInvoice), CountOf(PaymentsOf(currentInvoice)) - 1)), DateOf(currentInvoice));
							// The cast truncates the interval. For example, 12.7 days shows as 12
							// with the plural text, and exactly 1 day uses the singular.
							SetText(overdueValueLabel, ((int)interval.TotalDays).ToString() + " " + GetTimeMeasurement((int)interval.TotalDays) + " " + BeforePaymentText());
						}
						catch (System.Exception)
						{
							SetText(overdueValueLabel, "");
						}
					}
					else
					{
						// An unpaid invoice always shows the outstanding amount in red. Only the
						// overdue caption and value turn red when IsOverDue holds; otherwise they
						// are black.
						if (IsOverDue(currentInvoice))
						{
							SetForeColor(overdueValueLabel, RedColor());
							SetForeColor(overdueCaptionLabel, RedColor());
						}
						else
						{
							SetForeColor(overdueValueLabel, BlackColor());
							SetForeColor(overdueCaptionLabel, BlackColor());
						}
						SetForeColor(outstandingValueLabel, RedColor());
						SetText(outstandingValueLabel, FormatAmount(OutstandingOf(currentInvoice)));
						SetForeColor(outstandingColonLabel, RedColor());

						message = "";
						if (IsVoid(currentInvoice))
							message = VoidText();
						else
						{
							try
							{
								Subtract(Today(), DateOf(currentInvoice));
								message = DaysSinceRaised(currentInvoice).ToString() + " " + GetTimeMeasurement(DaysSinceRaised(currentInvoice)) + " " + SinceRaisedText();
							}
							catch (System.Exception)
							{
								message = "";
							}

							// The sign of days picks the suffix. -3 appends DaysOverDueText and 3,
							// 0 appends AmountDueText, and 5 appends "5" and DaysUntilDueText.
							// Each suffix starts with ". " even when the since-raised part was
							// left blank.
							days = DaysUntilDue(currentInvoice);
							if (days < 0)
							{
								days = -days;
								message = message + ". " + DaysOverDueText() + " " + days.ToString();
							}
							else if (days == 0)
								message = message + ". " + AmountDueText();
							else
								message = message + ". " + days.ToString() + " " + DaysUntilDueText();
						}
						SetText(overdueValueLabel, message);
					}

					// The recurring control is enabled and its tab shown only when IsRecurring
					// holds. The details are loaded either way.
					SetRecurringData(recurringDetailsControl, RecurringDetailsOf(currentInvoice));
					SetEnabled(recurringDetailsControl, IsRecurring(currentInvoice));
					if (IsRecurring(currentInvoice))
						AddRecurringTab();
					else
						RemoveRecurringTab();

					isRecurring = IsRecurring(currentInvoice);
					hasInvoice = true;
				}
			}

			AttachRecurringDetailsUpdated(recurringDetailsControl, new RecurringDetailsControl.RecurringDetailsUpdatedHandler(RecurringDetailsControl_Changed));
			// This flag comes from invoicesListView, unlike hasContactItems, which comes from the
			// payments list.
			isListItemSelected = SelectedIndexOf(invoicesListView) >= 0;

			// The flags are reported only when a handler is set.
			if (selectionChangedHandler != null)
				RaiseSelectionChanged(selectionChangedHandler, isListItemSelected, hasContactItems, isPaid, isRecurring, hasInvoice, invoiceFlag);

			// deletePaymentButton follows hasContactItems. This re-enables it when payments exist,
			// after it was disabled above for an empty list.
			SetEnabled(deletePaymentButton, hasContactItems);
		}

		/// <summary>
		/// Builds the caption from the current customer's phone and fax. Both present gives "Tel/
		/// Fax:", phone only gives "Tel:", and fax only gives "Fax:". Neither present, including
		/// when there is no customer, also gives "Tel/ Fax:".
		/// </summary>
		private string GetPhoneFaxLabel()
		{
			string phone = "", fax = "", label = "";

			if (CustomerOf(currentInvoice) != null)
			{
				phone = PhoneNumberOf(CustomerOf(currentInvoice));
				fax = FaxNumberOf(CustomerOf(currentInvoice));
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
		/// Joins the numbers with "/ " only when both are present. Phone 123 and fax 456 give "123/
		/// 456", and a single number stands alone. The result is passed through Trim.
		/// </summary>
		private string GetPhoneFaxNumbers()
		{
			string phone = "", fax = "", numbers;

			if (CustomerOf(currentInvoice) != null)
			{
				phone = PhoneNumberOf(CustomerOf(currentInvoice));
				fax = FaxNumberOf(CustomerOf(currentInvoice));
			}

			numbers = phone;
			if (fax != "")
			{
				if (numbers != "")
					numbers += "/ ";
				numbers += fax;
			}

			return Trim(numbers);
		}

		/// <summary>
		/// Only exactly 1 takes DayText. Every other count, including 0 and negatives, takes
		/// DaysText.
		/// </summary>
		private string GetTimeMeasurement(int days)
		{
			if (days == 1)
				return DayText();
			else
				return DaysText();
		}

		/// <summary>
		/// The page is removed only when the collection holds it, so this can be called repeatedly.
		/// </summary>
		private void RemoveRecurringTab()
		{
			if (ContainsPage(TabPagesOf(tabControl), recurringTabPage))
				RemovePage(TabPagesOf(tabControl), recurringTabPage);
		}

		/// <summary>
		/// The page is added only when absent, so repeated refreshes never add a second recurring
		/// tab.
		/// </summary>
		private void AddRecurringTab()
		{
			if (!ContainsPage(TabPagesOf(tabControl), recurringTabPage))
				AddPage(TabPagesOf(tabControl), recurringTabPage);
		}
	}
}
