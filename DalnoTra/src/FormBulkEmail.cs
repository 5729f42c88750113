/*
 * Sends a batch of customer statements or invoices by SMTP from a small modal progress dialog. A
 * static Email… helper builds the form with one of three lists, and when the form is shown,
 * frm_Shown passes that list to the matching EmailSMTP overload. That overload first lets the user
 * supply missing customer addresses, then configures the shared mail, client and server objects.
 * For each recipient it renders a PDF into the temp folder, fills the headers from a template and
 * sends it. A shared cancelled flag is set by the Cancel button and read by every SMTP client
 * callback, and those callbacks pump the message loop so the dialog stays responsive during the
 * blocking send.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;

using VistaDB.DDA;
using VistaDB.Utility;
using C1.C1Preview;
using EASendMail;
using System.Net.Sockets; 
using System.Drawing;

namespace DalnoTra
{
	/// <summary>
	/// Meant to be shown modally through the static EmailStatements and EmailInvoices helpers; the
	/// constructors only store their arguments, and all sending starts from the Shown event.
	/// </summary>
	public class FormBulkEmail : System.Windows.Forms.Form
	{
		/// <summary>
		/// Owns the timer and the tooltip, so both are released when Dispose runs with disposing
		/// true.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ProgressBar progressBarSending;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelOverallProgress;
        private System.Windows.Forms.ProgressBar progressBarOverall;
        private System.Windows.Forms.Button buttonCancel;
        /// <summary>
        /// Ticks once, 1000 ms after frm_Shown enables it, and closes the dialog with OK.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.PictureBox pictureBox4;
        private C1.Win.C1SuperTooltip.C1SuperTooltip c1SuperTooltip1;

        /// <summary>
        /// Created by EmailSetup once per run and reused for every message; EmailHeaders refills
        /// smtpMail before each send.
        /// </summary>
        private SmtpMail smtpMail = null;
        private SmtpClient smtpClient = null;
        private SmtpServer smtpServer = null;
        private string emailStatus = "";
        /// <summary>
        /// Empty means no error. It is set by the catch blocks and by PDF failures, and read by
        /// EmailSMTP() and EmailErrorCheck.
        /// </summary>
        private string emailError = "";

        /// <summary>
        /// Only the list passed to the constructor that was used is non-null; frm_Shown tests the
        /// three lists in this order.
        /// </summary>
        List<CCustomerStatementDateRange> statementRanges = null;
        List<CCustomerStatement> statements = null;
        List<CInvoiceData> invoices = null;

        CDataAccess dataAccess = null;
        string tempPath = "";

		/// <summary>
		/// Set by the Cancel button, by CloseAllowedIfEMailNotSent, or by a failed pre-check. It is
		/// polled by every SMTP callback and by the send loops.
		/// </summary>
		bool cancelled = false; 


		/// <summary>
		/// Returned by EmailMethod to tell the caller how to send.
		/// </summary>
		public enum T_EMAIL_METHOD
		{
			SMTP,
			DEFAULT,
			NONE,
			/// <summary>
			/// BULK has the same underlying value as SMTP, so a comparison against either name
			/// matches the same result.
			/// </summary>
			BULK = SMTP
		}
		/// <summary>
		/// Generic constructor that uses the basic dialog. 
		/// </summary>
		public FormBulkEmail(List<CCustomerStatementDateRange> Statements, 
            CDataAccess DataAccess, string TempPath)
		{
			InitializeComponent();

			// The list, data access and temp path are only held here; nothing is sent until the
			// form is displayed.
			this.statementRanges = Statements;
			this.dataAccess = DataAccess;
			this.tempPath = TempPath; 
            
            // Register the shown event
			this.Shown += new EventHandler(frm_Shown);
		}

		/// <summary>
		/// Generic constructor that uses the basic dialog. 
		/// </summary>
		public FormBulkEmail(List<CCustomerStatement> Statements, 
            CDataAccess DataAccess, string TempPath)
		{
			InitializeComponent();

			this.statements= Statements;
			this.dataAccess = DataAccess;
			this.tempPath = TempPath;
            
            // Register the shown event
			this.Shown += new EventHandler(frm_Shown);
		
		}


		/// <summary>
		/// Generic constructor that uses the basic dialog. 
		/// </summary>
		public FormBulkEmail(List<CInvoiceData> InvoiceData, 
            CDataAccess DataAccess, string TempPath)
		{
			InitializeComponent();

			this.invoices = InvoiceData;
			this.dataAccess = DataAccess;
			this.tempPath = TempPath;

            // Register the shown event
			this.Shown += new EventHandler(frm_Shown);
		}


        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DalnoTra.FormBulkEmail));
            this.components = new System.ComponentModel.Container();
            this.progressBarSending = new System.Windows.Forms.ProgressBar();
            this.label2 = new System.Windows.Forms.Label();
            this.labelOverallProgress = new System.Windows.Forms.Label();
            this.progressBarOverall = new System.Windows.Forms.ProgressBar();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.c1SuperTooltip1 = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBarSending
            // 
            this.progressBarSending.Location = new System.Drawing.Point(11, 30);
            this.progressBarSending.Name = "progressBarSending";
            this.progressBarSending.Size = new System.Drawing.Size(434, 16);
            this.progressBarSending.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(11, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(106, 13);
            this.label2.TabIndex = 118;
            this.label2.Text = "Current Message:";
            // 
            // labelOverallProgress
            // 
            this.labelOverallProgress.AutoSize = true;
            this.labelOverallProgress.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOverallProgress.Location = new System.Drawing.Point(11, 52);
            this.labelOverallProgress.Name = "labelOverallProgress";
            this.labelOverallProgress.Size = new System.Drawing.Size(175, 13);
            this.labelOverallProgress.TabIndex = 120;
            this.labelOverallProgress.Text = "Overall Progress (Recipients):";
            // 
            // progressBarOverall
            // 
            this.progressBarOverall.Location = new System.Drawing.Point(11, 68);
            this.progressBarOverall.Name = "progressBarOverall";
            this.progressBarOverall.Size = new System.Drawing.Size(434, 16);
            this.progressBarOverall.TabIndex = 119;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Image")));
            this.buttonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonCancel.Location = new System.Drawing.Point(188, 90);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(82, 28);
            this.buttonCancel.TabIndex = 121;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::DalnoTra.Properties.Resources.info_16;
            this.pictureBox4.Location = new System.Drawing.Point(421, 90);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(24, 22);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox4.TabIndex = 122;
            this.pictureBox4.TabStop = false;
            // 
            // c1SuperTooltip1
            // 
            this.c1SuperTooltip1.SetToolTip(this.pictureBox4, resources.GetString("pictureBox4.ToolTip"));
            this.c1SuperTooltip1.AutoPopDelay = 6000;
            this.c1SuperTooltip1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.c1SuperTooltip1.Images.Add(new C1.Win.C1SuperTooltip.ImageEntry("help.ico", ((System.Drawing.Image)(resources.GetObject("c1SuperTooltip1.Images")))));
            this.c1SuperTooltip1.IsBalloon = true;
            this.c1SuperTooltip1.RoundedCorners = true;
            // 
            // FormBulkEmail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(458, 126);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.labelOverallProgress);
            this.Controls.Add(this.progressBarOverall);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.progressBarSending);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBulkEmail";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PelviMex SMTP Emailer";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region User interface event functions
        // ---------------------------------------------------------------------- User interface event functions
		private void frm_Shown(object sender, EventArgs e)
		{
			// Sending runs synchronously inside the Shown handler. The form is therefore already
			// visible and its progress bars can paint, and this call returns only when the batch
			// has finished, failed or been cancelled.
			if (this.statementRanges != null)
			{
				// Statement Range
				EmailSMTP(this.statementRanges, this.dataAccess, this.tempPath); 
			}
			else if (this.statements != null)
			{
                EmailSMTP(this.statements, this.dataAccess, this.tempPath); 
			}
			else if (this.invoices != null)
			{
                EmailSMTP(this.invoices, this.dataAccess, this.tempPath); 
			}

			// This covers both the Cancel button and the pre-checks (an empty temp path, or the
			// missing-address dialog not confirmed). Setting DialogResult on a modal form closes
			// it at once.
			if (this.cancelled)
			{
				this.DialogResult = DialogResult.Cancel;
				return;
			}

			// Unless cancelled, the dialog closes with OK one second later, and that includes a
			// run that stopped after a reported send error.
			this.Refresh();
			this.timer.Enabled = true;
		}

		
		
		private void timer_Tick(object sender, EventArgs e)
		{
			// Assigning DialogResult ends ShowDialog in the static helper that opened this form.
			this.DialogResult = DialogResult.OK;
		}


		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// A click is only processed while the message loop runs, for example from
			// Application.DoEvents in the SMTP callbacks. The flag makes the client abort at its
			// next callback and makes the send loops stop after the current item.
			this.cancelled = true;
			this.DialogResult = DialogResult.Cancel;
		}
		#endregion


        #region SMTP client events
		/// <summary>
		/// Each client callback copies the shared flag into cancel, which asks the client to abort
		/// the current operation. OnIdle pumps the message loop only while not cancelling, so
		/// clicks and repaints are handled during the blocking send.
		/// </summary>
		private void smtpClient_OnIdle(object sender, ref bool cancel)
		{
			cancel = this.cancelled;

			if (!cancel)
				Application.DoEvents();
		}


		private void smtpClient_OnConnected(object sender, ref bool cancel)
		{
			cancel = this.cancelled;
		}


		private void smtpClient_OnSendingDataStream(object sender, int sent, int total, ref bool cancel)
		{
			// The percentage is computed in a long because sent * 100 would overflow an int once
			// sent passes about 21.4 million. For example, 2500 sent of 10000 gives 250000 / 10000
			// = 25.
			long x_percent = sent;

			x_percent *= 100;
			x_percent /= total;

			this.progressBarSending.Value = (int)x_percent;

			cancel = this.cancelled;

			Application.DoEvents();
		}


		private void smtpClient_OnAuthorized(object sender, ref bool cancel)
		{
			cancel = this.cancelled;
		}


		private void smtpClient_OnSecuring(object sender, ref bool cancel)
		{
			cancel = this.cancelled;
		}
        #endregion


        #region Static Bulk Email methods
        /// <summary>
        /// Blocks until the dialog closes; sending happens inside the dialog's Shown event.
        /// </summary>
        public static void EmailStatements(List<CCustomerStatementDateRange> Statements, 
            CDataAccess DataAccess, string TempPath)
        {
            FormBulkEmail frm = new FormBulkEmail(Statements, DataAccess, TempPath); 

            frm.ShowDialog(); 
        }


        public static void EmailStatements(List<CCustomerStatement> Statements, 
            CDataAccess DataAccess, string TempPath)
        {
            FormBulkEmail frm = new FormBulkEmail(Statements, DataAccess, TempPath); 

            frm.ShowDialog(); 
        }

        public static void EmailInvoices(List<CInvoiceData> Invoices, CDataAccess DataAccess, string TempPath)
        {
            FormBulkEmail frm = new FormBulkEmail(Invoices, DataAccess, TempPath); 

            frm.ShowDialog(); 
        }


        /// <summary>
        /// GetEmailMethod maps SingleItem true to 1 and false to 2, so a multi-item request follows
        /// the bulk rules in EmailMethod.
        /// </summary>
        public static T_EMAIL_METHOD SelectEmailMethod(CDataAccess DataAccess, int NumItems) => EmailMethod(DataAccess, NumItems);

        public static T_EMAIL_METHOD GetEmailMethod(CDataAccess DataAccess, bool SingleItem) => EmailMethod(DataAccess, SingleItem ? 1 : 2);

        /// <summary>
        /// True when this dialog is not sending; with Cancel, a send under way is cancelled (at the
        /// client's next event) and closing is allowed.
        /// </summary>
        public bool CloseAllowedIfEMailNotSent(bool Cancel)
        {
            // Setting the flag reaches a send in progress through the next client callback.
            if (Cancel)
                this.cancelled = true;

            // True when the dialog is not shown or sending has been cancelled.
            return !this.Visible || this.cancelled;
        }


        /// <summary>
        /// Null data access or no items gives NONE. If SMTP is configured, any item count gives
        /// SMTP. Otherwise one item gives DEFAULT, while for example 3 items shows the warning
        /// below and gives NONE.
        /// </summary>
        public static T_EMAIL_METHOD EmailMethod(CDataAccess DataAccess, int NumItems)
        {
            if (DataAccess == null)
                return T_EMAIL_METHOD.NONE;

            if (NumItems <= 0)
                return T_EMAIL_METHOD.NONE;

            if (DataAccess.CompanyData.UseSMTP)
                return T_EMAIL_METHOD.SMTP;

            if (NumItems == 1)
                return T_EMAIL_METHOD.DEFAULT;

            // Multiple items can only be sent via SMTP
            MessageBox.Show(Properties.Resources.EMAILING_MULTIPLE_ITEMS_NOT_POSSIBLE_SELECT_SMTP, Application.ProductName, 
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            return T_EMAIL_METHOD.NONE;
        }
        #endregion	


		#region SMTP email functions
		/// <summary>
		/// Sends the current message separately to each recipient. For each send, To holds only
		/// that one address and Cc/Bcc are cleared. The recipient list is copied first because the
		/// loop clears To, Cc and Bcc. The method stops at the first error, keeping its text in
		/// emailError and returning false.
		/// </summary>
		private bool EmailMultipleSMTP(ref SmtpMail x_Mail, ref SmtpClient x_Client)
		{
			AddressCollection x_arr;
			int i = 0, q = 0;
			MailAddress x_MailAddress;

			// Now fire out the emails
			x_arr = (AddressCollection)x_Mail.Recipients.Copy();
			i = x_arr.Count;

			// One item becomes N separate sends, so the maximum grows by N − 1; for example, a
			// maximum of 5 with 3 recipients becomes 7.
			this.progressBarOverall.Maximum = this.progressBarOverall.Maximum + (x_arr.Count - 1);
			UpdateOverallProgress();

			for (q = 0; q < i; q++)
			{
				x_MailAddress = (x_arr[q] as MailAddress);

				try 
				{
					x_Mail.To.Clear(); 
					x_Mail.Cc.Clear();
					x_Mail.Bcc.Clear(); 

					x_Mail.To.Add(x_MailAddress);

					// A new server with an empty name is used for each recipient, which matches
					// the no-server case that selects this method.
					SmtpServer x_oServer = new SmtpServer(""); 
					x_oServer.ConnectType = SmtpConnectType.ConnectSSLAuto; 

					x_Client.SendMail(x_oServer, x_Mail);

					// The guard keeps Value within Maximum, because WinForms throws when a
					// ProgressBar value exceeds its maximum.
					if (this.progressBarOverall.Value < this.progressBarOverall.Maximum)
					{
						this.progressBarOverall.Value = this.progressBarOverall.Value + 1;
						UpdateOverallProgress();
					}
				}
				catch (SmtpTerminatedException ex)
				{
					this.emailError = ex.Message; 

					return false; 
				}
				catch (SmtpServerException ex)
				{
					this.emailError = ex.ErrorMessage; 

					return false;
				}
				catch (System.Net.Sockets.SocketException xs)
				{
					this.emailError = xs.Message; 

					return false; 
				}
				catch (System.ComponentModel.Win32Exception w)
				{
					this.emailError = w.Message;

					return false;
				}
				catch (System.Exception e)
				{
					this.emailError = e.Message; 

					return false; 
				}
			}
			return true;
		}


		/// <summary>
		/// Sends the message prepared by EmailHeaders, using the objects from EmailSetup, and
		/// returns true only if emailError stays empty. EmailMultipleSMTP also reports its failures
		/// through emailError, so a failure there still makes this return false even though its
		/// result is not checked.
		/// </summary>
		private bool EmailSMTP()
		{
			this.emailError = "";

			try 
			{
				this.smtpClient.OnIdle += new SmtpClient.OnIdleEventHandler(smtpClient_OnIdle);
				this.smtpClient.OnAuthorized += new SmtpClient.OnAuthorizedEventHandler(smtpClient_OnAuthorized);
				this.smtpClient.OnConnected += new SmtpClient.OnConnectedEventHandler(smtpClient_OnConnected);
				this.smtpClient.OnSecuring += new SmtpClient.OnSecuringEventHandler(smtpClient_OnSecuring);
				this.smtpClient.OnSendingDataStream += new SmtpClient.OnSendingDataStreamEventHandler(smtpClient_OnSendingDataStream);

				// An empty server name with more than one recipient takes the per-recipient path.
				// Otherwise there is one SendMail call; for example, a configured server with 3
				// recipients sends once.
				if ((this.smtpServer.Server.Length == 0) && (this.smtpMail.Recipients.Count > 1))
					EmailMultipleSMTP(ref this.smtpMail, ref this.smtpClient);
				else
				{
					// The per-message bar restarts for each message; OnSendingDataStream advances
					// it.
					this.progressBarSending.Value = 0;

					this.smtpClient.SendMail(this.smtpServer, this.smtpMail);
					this.progressBarOverall.Value = this.progressBarOverall.Value + 1;
					UpdateOverallProgress();
				}
			}
			catch (SmtpTerminatedException ex)
			{
				// Each exception type produces its own message from a resource format; the network
				// and system errors also include their numeric error code.
				this.emailError = ex.Message; 
			}
			catch (SmtpServerException ex)
			{
				this.emailError = string.Format(Properties.Resources.SMTP_SERVER_ERROR, ex.ErrorMessage);
			}
			catch (System.Net.Sockets.SocketException xs)
			{
				this.emailError = string.Format(Properties.Resources.SMTP_NETWORK_ERROR, xs.ErrorCode, xs.Message); 
			}
			catch (System.ComponentModel.Win32Exception w)
			{
				this.emailError = string.Format(Properties.Resources.SMTP_SYSTEM_ERROR, w.ErrorCode, w.Message);
			}
			catch (System.Exception e)
			{
				this.emailError = string.Format(Properties.Resources.SMTP_GENERAL_ERROR, e.Message); 
			}

			// Did we generate an email error? 
			if (this.emailError.Length > 0)
				return false; 
			else 
				return true;
		}


		/// <summary>
		/// Must run before EmailHeaders and EmailSMTP. From and ReplyTo both come from the company
		/// sender address. Port and credentials are applied only when a server name is set, and
		/// credentials only when both user name and password are non-empty.
		/// </summary>
		private void EmailSetup()
		{
			// Setup the SMTP Mail Object
			smtpMail = new SmtpMail("YOUR-EASENDMAIL-LICENSE-CODE"); 

			this.smtpMail.From = (MailAddress)this.dataAccess.CompanyData.SMTPFromEmailAddress;
			this.smtpMail.ReplyTo = (MailAddress)this.dataAccess.CompanyData.SMTPFromEmailAddress;

			this.smtpClient = new SmtpClient();

			this.smtpServer = new SmtpServer(this.dataAccess.CompanyData.SMTPServer);
			this.smtpServer.ConnectType = SmtpConnectType.ConnectSSLAuto; 

			if (this.dataAccess.CompanyData.SMTPServer != "")
			{
				this.smtpServer.Port = this.dataAccess.CompanyData.SMTPPort;

				if ((this.dataAccess.CompanyData.SMTPPassword != "") && (this.dataAccess.CompanyData.SMTPUserName != ""))
				{
					this.smtpServer.User = this.dataAccess.CompanyData.SMTPUserName;
					this.smtpServer.Password = this.dataAccess.CompanyData.SMTPPassword;
				}
			}
		}


		private void EmailHeaders(CPelviMexEmailTemplate e, string EmailAddress, string AttachmentPath)
		{
			DateTime x_dt;
			string x_dt_s, x_helo_s;
			System.Globalization.CultureInfo x_info = new System.Globalization.CultureInfo("en-US"); 

			// The shared mail object is reset before each message so it can carry the next
			// customer's mail. Its date and message ID are renewed per message.
			this.smtpMail.Reset();
			this.smtpMail.Date = DateTime.Now; 
			this.smtpMail.ResetMessageID(); 

			// The recipient comes from the customer; CC, BCC, subject and body come from the
			// template.
			this.smtpMail.To = (AddressCollection)EmailAddress;
			this.smtpMail.Cc = (AddressCollection)(string)e.GetCC(); 
			this.smtpMail.Bcc = (AddressCollection)(string)e.GetBCC(); 
			this.smtpMail.Subject = (string)e.GetSubject();
			this.smtpMail.TextBody = (string)e.GetBody();

			// Attachment
			if (AttachmentPath != "")
				this.smtpMail.AddAttachment(AttachmentPath); 

			if ((string)e.GetAttachment() != "")
				this.smtpMail.AddAttachment((string)e.GetAttachment()); 

			// Without an SMTP server the mail is sent directly, so add a Received header
			if (this.smtpServer.Server.Length == 0)
			{
				x_dt = DateTime.Now;

				// The en-US culture keeps day and month names in English whatever the machine's
				// culture is.
				x_dt_s = x_dt.ToString("ddd, dd MMM yyyy HH:mm:ss zzz", x_info);

				x_helo_s = string.Format("from {0} ([127.0.0.1]) by {0} ([127.0.0.1]) with SMTPSVC;\r\n\t {1}", this.smtpServer.HeloDomain, x_dt_s);

				// The header is inserted at index 0 so it comes first in the header list.
				this.smtpMail.Headers.Insert(0, new HeaderItem("Received", x_helo_s));
			}
		}


		/// <summary>
		/// Shows emailError in the error dialog, or a generic send-error text when emailError is
		/// empty.
		/// </summary>
		private void EmailErrorCheck()
		{
			string x_s;

			// Let the user know about the email error
			x_s = Properties.Resources.EMAIL_SEND_ERROR; 

			if (this.emailError != "")
				x_s = this.emailError;				

			FormBulkEmailError x_f = new FormBulkEmailError(x_s);
		
			x_f.ShowDialog(); 
		}


		/// <summary>
		/// Collects customers that have an empty address. With none it returns true; otherwise it
		/// shows the missing-address form and returns true only if that form returns OK. A customer
		/// appears once per statement here, while the invoice overload skips duplicates with
		/// Contains.
		/// </summary>
		private bool EmailIsMissingEmailAddresses(List<CCustomerStatementDateRange> Statements)
        {
			List<CCustomerData> x_Customers = new List<CCustomerData>(); 

			foreach (CCustomerStatementDateRange x_d in Statements)
			{
				if (x_d.Customer.EmailAddress == "")
					x_Customers.Add(x_d.Customer); 
			}

			if (x_Customers.Count == 0)
				return true;
			else
			{
				FormMissingCustomerEmailAddresses x_f = new FormMissingCustomerEmailAddresses(this.dataAccess, x_Customers); 
				DialogResult x_result;

				x_result = x_f.ShowDialog(); 

				return (x_result == DialogResult.OK);
			}
		}


		private bool EmailIsMissingEmailAddresses(List<CInvoiceData> Invoices)
        {
			List<CCustomerData> x_Customers = new List<CCustomerData>(); 

			foreach (CInvoiceData x_d in Invoices)
			{
				if ((x_d.CustomerData.EmailAddress == "") && (!x_Customers.Contains(x_d.CustomerData)))
					x_Customers.Add(x_d.CustomerData); 
			}

			if (x_Customers.Count == 0)
				return true;
			else
			{
				FormMissingCustomerEmailAddresses x_f = new FormMissingCustomerEmailAddresses(this.dataAccess, x_Customers); 
				DialogResult x_result;

				x_result = x_f.ShowDialog(); 

				return (x_result == DialogResult.OK);
			}
		}


		private bool EmailIsMissingEmailAddresses(List<CCustomerStatement> Statements)
        {
			List<CCustomerData> x_Customers = new List<CCustomerData>(); 

			foreach (CCustomerStatement x_d in Statements)
			{
				if (x_d.Customer.EmailAddress == "")
					x_Customers.Add(x_d.Customer); 
			}

			if (x_Customers.Count == 0)
				return true;
			else
			{
				FormMissingCustomerEmailAddresses x_f = new FormMissingCustomerEmailAddresses(this.dataAccess, x_Customers); 
				DialogResult x_result;

				x_result = x_f.ShowDialog(); 

				return (x_result == DialogResult.OK);
			}
		}


		/// <summary>
		/// Produces text in the form "… (3 / 7)", with the bar's current value over its maximum.
		/// </summary>
		private void UpdateOverallProgress()
		{
			this.labelOverallProgress.Text = Properties.Resources.BULK_EMAIL_OVERALL_PROGRESS + " (" + this.progressBarOverall.Value.ToString() + " / " + this.progressBarOverall.Maximum.ToString() + ")"; 
		}


		/// <summary>
		/// If a pre-check fails, cancelled is set so frm_Shown closes the dialog with Cancel.
		/// Customers whose address is still empty are skipped, and the loop stops at the first
		/// failure or cancellation.
		/// </summary>
		private void EmailSMTP(List<CCustomerStatementDateRange> Statements,  
            CDataAccess DataAccess, string TempPath)
		{
			CPelviMexEmailTemplate x_email;

            if (TempPath == "")
            {
                this.cancelled = true;
                return; 
            }

            // First check that we have email addresses for all the statement recipients
            if (!EmailIsMissingEmailAddresses(Statements))
            {
                this.cancelled = true;
                return; 
            }

            // Setup SMTP emailing
            EmailSetup(); 

			this.progressBarOverall.Minimum = 0;
			this.progressBarOverall.Maximum = Statements.Count; 
			this.progressBarOverall.Value = 0; 
			UpdateOverallProgress(); 

            // Loop through it
            foreach (CCustomerStatementDateRange x_d in Statements)
            {
				if (x_d.Customer.EmailAddress != "")
				{						
					x_email = CPelviMexEmailTemplate.Template(x_d, x_d.Customer, DataAccess, CPelviMexEmailTemplate.DefaultStatementTemplate(), CPelviMexEmailTemplate.StatementTemplateFields(), 
						"StatementEmailTemplate");
					
					// A failure caused by cancelling shows no error dialog; any other failure
					// shows one and ends the batch.
					if ((!EmailStatement(x_email, x_d, DataAccess, TempPath)) && (!cancelled))
					{
						EmailErrorCheck(); 
                    
						// All done. 
						break; 
					}

					if (cancelled)
						break; 
				}
            }
		}


		private void EmailSMTP(List<CCustomerStatement> Statements,  
            CDataAccess DataAccess, string TempPath)
		{
			CPelviMexEmailTemplate x_email;

            if (TempPath == "")
            {
                this.cancelled = true;
                return; 
            }

            // First check that we have email addresses for all the statement recipients
            if (!EmailIsMissingEmailAddresses(Statements))
            {
                this.cancelled = true;
                return; 
            }

            // Setup SMTP emailing
            EmailSetup(); 

			this.progressBarOverall.Minimum = 0;
			this.progressBarOverall.Maximum = Statements.Count; 
			this.progressBarOverall.Value = 0; 
			UpdateOverallProgress(); 

            // Loop through it
            foreach (CCustomerStatement x_d in Statements)
            {
				if (x_d.Customer.EmailAddress != "")
				{						
					x_email = CPelviMexEmailTemplate.Template(x_d, x_d.Customer, DataAccess, CPelviMexEmailTemplate.DefaultStatementTemplate(), CPelviMexEmailTemplate.StatementTemplateFields(), 
						"StatementEmailTemplate");
					
					if ((!EmailCustomerStatement(x_email, x_d, DataAccess, TempPath)) && (!cancelled))
					{
						EmailErrorCheck(); 
                    
						// All done. 
						break; 
					}

					if (cancelled)
						break; 
				}
            }
		}


		/// <summary>
		/// Renders the statement range to a PDF in TempPath. Any exception while rendering sets the
		/// PDF error message and returns false without sending; otherwise the headers are filled
		/// and the message is sent.
		/// </summary>
		private bool EmailStatement(CPelviMexEmailTemplate Email, CCustomerStatementDateRange Statement, 
            CDataAccess DataAccess, string TempPath)
		{
			string s_FilePath = ""; 

			try 
			{
				CStatementPrinter x_printer = new CStatementPrinter(null); 
				
				// Filename
				s_FilePath = CCustomerStatementData.StatementFileName(Statement.Customer, TempPath);
				s_FilePath = System.IO.Path.Combine(TempPath, s_FilePath);

				// Output it to this file
				x_printer.OutputToPDF(DataAccess, Statement, Statement.Customer, s_FilePath); 
			}
			catch (Exception)
			{
				this.emailError = Properties.Resources.EMAIL_FAILED_TO_CREATE_PDF;
				return false; 
			}

			// Email it
			EmailHeaders(Email, (string)Statement.Customer.EmailAddress, s_FilePath); 

			// Do the SMTP emailing
			if (EmailSMTP())
				return true; 
			return false; 
		}


		/// <summary>
		/// Same steps as EmailStatement, for a single customer statement.
		/// </summary>
		private bool EmailCustomerStatement(CPelviMexEmailTemplate Email, CCustomerStatement Statement, 
            CDataAccess DataAccess, string TempPath)
		{
			string filename = ""; 

			try 
			{
				CStatementPrinter x_printer = new CStatementPrinter(null); 
				
				// Filename
				filename = CCustomerStatementData.StatementFileName(Statement.Customer, TempPath); 
				filename = System.IO.Path.Combine(TempPath, filename); 
				
				x_printer.OutputToPDF(DataAccess, Statement, Statement.Customer, filename); 
			}
			catch (Exception)
			{
				this.emailError = Properties.Resources.EMAIL_FAILED_TO_CREATE_PDF;				

				return false; 
			}

			// Email it
			EmailHeaders(Email, (string)Statement.Customer.EmailAddress, filename); 

			// Do the SMTP emailing
			if (EmailSMTP())
				return true; 
			return false; 
		}
		#endregion

		#region NEW EMAIL METHOD
		/// <summary>
		/// The template is chosen in this order: credit note first, then quote, then invoice. An
		/// item flagged as both credit note and quote therefore uses the credit-note template.
		/// </summary>
		private void EmailSMTP(List<CInvoiceData> Invoices, 
            CDataAccess DataAccess, string TempPath)
		{
			CPelviMexEmailTemplate x_email; 

            if (TempPath == "")
            {
                this.cancelled = true;
                return; 
            }

            // First check that we have email addresses for all the invoice recipients
            if (!EmailIsMissingEmailAddresses(Invoices))
            {
                this.cancelled = true;
                return; 
            }

            // Setup SMTP emailing
            EmailSetup(); 

			this.progressBarOverall.Minimum = 0;
			this.progressBarOverall.Maximum = Invoices.Count; 
			this.progressBarOverall.Value = 0; 
			UpdateOverallProgress(); 

            // Loop through it
            foreach (CInvoiceData x_d in Invoices)
            {
				if (x_d.CustomerData.EmailAddress != "")
				{
					x_email = null; 

					if (x_d.IsCreditNote)
						x_email = CPelviMexEmailTemplate.Template(x_d, DataAccess, CPelviMexEmailTemplate.DefaultCreditNoteTemplate(), CPelviMexEmailTemplate.CreditNoteTemplateFields(), "CreditNoteEmailTemplate");
					else if (x_d.IsQuote)
						x_email = CPelviMexEmailTemplate.Template(x_d, DataAccess, CPelviMexEmailTemplate.DefaultQuoteTemplate(), CPelviMexEmailTemplate.QuoteTemplateFields(), "QuoteEmailTemplate");
					else 
						x_email = CPelviMexEmailTemplate.Template(x_d, DataAccess, CPelviMexEmailTemplate.DefaultInvoiceTemplate(), CPelviMexEmailTemplate.InvoiceTemplateFields(), "InvoiceEmailTemplate");

					// If the email failed, display the error to the user
					if (!EmailInvoice(x_email, x_d, DataAccess, TempPath))
					{
						if (this.cancelled == false)
							EmailErrorCheck();
						break;
					}
					else
					{
						// Sent is set and saved only after a successful send: SaveQuote for
						// quotes, SaveInvoice otherwise. A failed item stays unmarked.
						x_d.Sent = true; 

						if (x_d.IsQuote)
							DataAccess.SaveQuote(x_d);
						else 
							DataAccess.SaveInvoice(x_d);
					}

					if (cancelled)
						break; 
				}
            }
		}


		/// <summary>
		/// Renders the invoice PDF into TempPath, then fills the headers and sends. On a rendering
		/// failure it logs the file name and null checks before reporting the PDF error.
		/// </summary>
		private bool EmailInvoice(CPelviMexEmailTemplate Email, CInvoiceData Invoice, CDataAccess DataAccess, 
            string TempPath)
		{
			string filename = ""; 

			try 
			{
				// Create the PDF
				CInvoicePrinter x_printer = new CInvoicePrinter(null);
				filename = Invoice.PDFFileName(); 
				filename = System.IO.Path.Combine(TempPath, filename); 

				x_printer.OutputToPDF(DataAccess, Invoice, false, Invoice.IsQuote, Invoice.IsCreditNote, 
					Invoice.IsDeliveryNote, filename); 
			} 
			catch (Exception e)
			{
                // The file name may still be empty here if PDFFileName or Path.Combine threw.
                CPelviMexLogger.Log("FormBulkEmail.EmailInvoice", "Filename: " + filename); 
                CPelviMexLogger.Log("FormBulkEmail.EmailInvoice", "InvoiceNull? : " + (Invoice == null).ToString()); 
                CPelviMexLogger.Log("FormBulkEmail.EmailInvoice", "DataAccessNull? : " + (DataAccess == null).ToString()); 
                CPelviMexLogger.Log("FormBulkEmail.EmailInvoice", e); 

				this.emailError = Properties.Resources.EMAIL_FAILED_TO_CREATE_PDF;
				return false; 
			}
			
			// Setup the email
			EmailHeaders(Email, (string)Invoice.CustomerData.EmailAddress, filename); 
				
			// Send it
			if (EmailSMTP())
				return true; 
			return false; 
		}
		#endregion
  	}
}
