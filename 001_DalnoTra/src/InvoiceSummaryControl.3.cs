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
			if (sgf(partPaymentForm, ruo, ruk, sdv(ruk), sdu(ruk), sfi(ruk)) != System.Windows.Forms.DialogResult.OK)
				return;

			// The dialog can return null when nothing was chosen; then only the refresh runs.
			selectedInvoices = (System.Collections.ArrayList)sgg(partPaymentForm);
			if (selectedInvoices != null)
			{
				foreach (CInvoiceData invoice in selectedInvoices)
				{
					scx(ruo, invoice);
					sdj(run, invoice);
				}
			}
			OnSelectionChanged(ruk);
		}

		private void OnSelectionChanged(object sender, int row, object rowObject)
		{
			OnSelectionChanged();
		}

		private void OnSelectionChanged(CInvoiceData invoice)
		{
			ruy(invoice);
		}

		private void OnSelectionChanged()
		{
			bool isListItemSelected = false, hasContactItems = false, isPaid = false, isRecurring = false, hasInvoice = false, invoiceFlag = false;
			string message = string.Empty;
			int days;

			// Detaches the recurring-details handler while controls are repopulated, so filling
			// them does not raise update events; it is attached again near the end.
			sew(rud, new RecurringDetailsControl.RecurringDetailsUpdatedHandler(rvw));

			if (sex(rtd) == 0)
			{
				sby(rtd, false);
				sby(rte, false);
			}
			else
			{
				// Resets an out-of-range or missing selection to the first item, so the list
				// always has a valid selection when it is not empty.
				if (sey(rtd) == -1 || sey(rtd) >= sex(rtd))
					rzr(rtd, 0);
				sby(rtd, true);
				sez(rtd);
				hasContactItems = true;
			}

			if (ruk == null)
			{
				// The handler is removed around the text change so that clearing or setting the
				// text does not run rvm.
				sbf(rsp, new System.EventHandler(rvm));
				ryx(rsp, "");
				sby(rsp, false);
				rza(rsp, new System.EventHandler(rvm));

				rzl(rtn, false);
				rzl(rto, false);
				rzl(rtk, false);
				rzl(rtj, false);
				rzl(rtm, false);
				rzl(rtl, false);
				rzl(rtt, false);
				rzl(rtu, false);
				rzl(rtv, false);
				rzl(rts, false);
				rzl(rtq, false);
				rzl(rtr, false);
				rzl(rtp, false);

				saq(rud, new CRecurringDetails(sfa()));
				RemoveRecurringTab();
				sby(rud, false);
			}
			else
			{
				invoiceFlag = sfb(ruk);

				sbf(rsp, new System.EventHandler(rvm));
				sby(rsp, true);
				ryx(rsp, sfc(ruk));
				rza(rsp, new System.EventHandler(rvm));

				rzl(rtn, true);
				rzl(rto, true);
				rzl(rtk, true);
				rzl(rtj, true);
				rzl(rtm, true);
				rzl(rtl, true);

				// With no contact, the phone, fax and email fields still show, filled from seo
				// with an empty string.
				if (sek(ruk) == null)
				{
					rzl(rtu, true);
					rzl(rtt, true);
					ryx(rtu, seo(""));
					rzl(rtv, true);
					rzl(rts, true);
					ryx(rts, GetPhoneFaxLabel());
					// Right-aligns the label against rtq's right edge: with rtq at X 100, width 80
					// and sdr(rts) 30, rts goes to X 150 and keeps its Y.
					rxj(rts, new System.Drawing.Point(sfd(rtq).X + sfe(rtq).Width - sdr(rts), sfd(rts).Y));
					ryx(rtv, seo(""));
					rzl(rtq, true);
					rzl(rtp, true);
					rxj(rtp, sfd(rtr));
					rzl(rtr, false);
				}
				else
				{
					rzl(rtv, true);
					rzl(rts, true);
					ryx(rts, GetPhoneFaxLabel());
					rxj(rts, new System.Drawing.Point(sfd(rtq).X + sfe(rtq).Width - sdr(rts), sfd(rts).Y));
					ryx(rtv, GetPhoneFaxNumbers());
					rzl(rtu, true);
					rzl(rtt, true);
					ryx(rtu, seo(sff(sek(ruk))));

					// An empty third contact value hides rtr and moves rtp into its place.
					if ((string)sfg(sek(ruk)) == "")
					{
						rzl(rtq, true);
						rzl(rtp, true);
						rxj(rtp, sfd(rtr));
						rzl(rtr, false);
					}
					else
					{
						rzl(rtq, true);
						ryx(rtr, sfg(sek(ruk)));
						rzl(rtr, true);
						rzl(rtp, false);
					}
				}

				if (scy(ruk))
				{
					ryx(rtl, sfh());
					rzl(rtn, true);
					rzl(rto, true);
					rzl(rtk, false);
					rzl(rtj, false);
					ryx(rto, sef(sfi(ruk)));

					// The colour of the amount depends on whether sfj holds for the amount and
					// zero.
					if (sfj(sfi(ruk), 0.0m))
					{
						sfk(rto, ryt());
						sfk(rtn, ryt());
					}
					else
					{
						sfk(rto, sfl());
						sfk(rtn, sfl());
					}

					saq(rud, null);
					sby(rud, false);
					RemoveRecurringTab();
				}
				else
				{
					ryx(rtl, sfm());
					rzl(rtn, true);
					rzl(rto, true);
					rzl(rtk, true);
					rzl(rtj, true);

					if (sfb(ruk))
					{
						sfk(rto, ryt());
						sfk(rtn, ryt());
						ryx(rto, sfn());
						rzl(rtj, false);
						rzl(rtk, false);
					}
					else if (sfo(ruk))
					{
						isPaid = true;
						sfk(rto, sfl());
						sfk(rtn, sfl());
						ryx(rto, sef(sfi(ruk)));
						rzl(rtj, false);
						rzl(rtk, false);

						try
						{
							// Days from the last payment in the list to sfp. The catch blanks the
							// text when there are no payments or a value is missing.
							System.TimeSpan interval = sfq(seg((CPayment)sdy(sdx(ruk), sej(sdx(ruk)) - 1)), sfp(ruk));
							ryx(rtj, ((int)interval.TotalDays).ToString() + " " + GetTimeMeasurement((int)interval.TotalDays) + " " + (string)sfr());
						}
						catch (System.Exception)
						{
							ryx(rtj, "");
						}
					}
					else
					{
						if (sft(ruk))
						{
							sfk(rtj, sfu());
							sfk(rtk, sfu());
						}
						else
						{
							sfk(rtj, ryt());
							sfk(rtk, ryt());
						}
						sfk(rto, sfu());
						ryx(rto, sef(sfi(ruk)));
						sfk(rtn, sfu());

						message = "";
						if (sfb(ruk))
							message = (string)sfn();
						else
						{
							try
							{
								// The result is discarded; the call only makes the catch blank the
								// message when it throws.
								sfq(sfa(), sfp(ruk));
								message = sfv(ruk).ToString() + " " + GetTimeMeasurement(sfv(ruk)) + " " + (string)sfw();
							}
							catch (System.Exception)
							{
								message = "";
							}

							days = sfx(ruk);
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
						ryx(rtj, message);
					}

					saq(rud, sgc(ruk));
					sby(rud, sgd(ruk));
					if (sgd(ruk))
						AddRecurringTab();
					else
						RemoveRecurringTab();

					isRecurring = sgd(ruk);
					hasInvoice = true;
				}
			}

			sar(rud, new RecurringDetailsControl.RecurringDetailsUpdatedHandler(rvw));
			isListItemSelected = sey(rsl) >= 0;

			if (rui != null)
				sge(rui, isListItemSelected, hasContactItems, isPaid, isRecurring, hasInvoice, invoiceFlag);

			sby(rte, hasContactItems);
		}

		/// <summary>
		/// Builds "Tel:", "Fax:" or "Tel/ Fax:" from the numbers present, and falls back to "Tel/
		/// Fax:" when neither is present.
		/// </summary>
		private string GetPhoneFaxLabel()
		{
			string phone = "", fax = "", label = "";

			if (sek(ruk) != null)
			{
				phone = (string)sel(sek(ruk));
				fax = (string)sem(sek(ruk));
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

			if (sek(ruk) != null)
			{
				phone = (string)sel(sek(ruk));
				fax = (string)sem(sek(ruk));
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
			if (ses(ser(rsn), ruc))
				seu(ser(rsn), ruc);
		}

		private void AddRecurringTab()
		{
			if (!ses(ser(rsn), ruc))
				sev(ser(rsn), ruc);
		}
	}
}
