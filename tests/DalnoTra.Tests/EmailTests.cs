using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ElneZo;
using Xunit;

namespace DalnoTra.Tests
{
	public class EmailTests
	{
		/// <summary>An SMTP server on 127.0.0.1 that keeps the data of each message.</summary>
		class SmtpSink : IDisposable
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			public List<string> Messages = new List<string>();

			public SmtpSink()
			{
				listener.Start();
				new Thread(Serve) { IsBackground = true }.Start();
			}

			public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

			void Serve()
			{
				try
				{
					while (true)
						using (TcpClient client = listener.AcceptTcpClient())
						{
							StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII);
							StreamWriter writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
							writer.WriteLine("220 sink");
							for (string line; (line = reader.ReadLine()) != null && !line.StartsWith("QUIT"); )
							{
								if (line.StartsWith("EHLO"))
									writer.WriteLine("250-sink\r\n250 OK");
								else if (line.StartsWith("DATA"))
								{
									writer.WriteLine("354 go on");
									StringBuilder data = new StringBuilder();
									while ((line = reader.ReadLine()) != ".")
										data.AppendLine(line);
									lock (Messages)
										Messages.Add(data.ToString());
									writer.WriteLine("250 OK");
								}
								else
									writer.WriteLine("250 OK");
							}
							writer.WriteLine("221 bye");
						}
				}
				catch (Exception)
				{
					// stopped
				}
			}

			public void Dispose()
			{
				listener.Stop();
			}
		}

		static string NewFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(folder);
			return folder;
		}

		/// <summary>A company that sends through the sink, with an invoice for each e-mail address given.</summary>
		static CDataAccess Company(SmtpSink sink, List<CInvoiceData> invoices, params string[] addresses)
		{
			CDataAccess da = CDataAccess.CreateDefaultAccessObject(NewFolder(), "Email");
			da.CompanyData.Name = "Dalno Trading";
			da.CompanyData.UseSMTP = true;
			da.CompanyData.SMTPServer = "127.0.0.1";
			da.CompanyData.SMTPPort = sink == null ? 25 : sink.Port;
			da.CompanyData.SMTPFromEmailAddress = "accounts@dalno.test";
			da.CompanyData.TemplateSelection.TemplateFileName = "Standard.inv";
			new CTemplateManager(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates"), NewFolder(), null, "").SetCompany(da);
			for (int i = 0; i < addresses.Length; i++)
			{
				CCustomerData customer = new CCustomerData(da) { CompanyName = "Shop " + i, FirstName = "Ann", EmailAddress = addresses[i] };
				da.Save(customer);
				CInvoiceData invoice = new CInvoiceData(da, false) { InvoiceID = "100" + i, CustomerData = customer };
				da.SaveInvoice(invoice);
				invoices.Add(invoice);
			}
			return da;
		}

		static bool SavedAsSent(CDataAccess da, CInvoiceData invoice)
		{
			return new TableData<CInvoiceData>(da.Connection, "Invoices", "").GetItem(invoice.ID).Sent;
		}

		[Fact]
		public void SavedTemplateTokensAreFilledForAnInvoice()
		{
			List<CInvoiceData> invoices = new List<CInvoiceData>();
			CDataAccess da = Company(null, invoices, "ann@shop.test");
			CSliQEmailTemplate saved = new CSliQEmailTemplate(null, "InvoiceEmailTemplate");
			saved.SetSubject("Invoice {INVOICENUMBER} from {BUSINESSNAME}");
			saved.SetBody("Dear {CUSTOMERCONTACT}, {QUOTENUMBER}");
			saved.SetCC("{EMAILADDRESS};boss@shop.test");
			saved.SaveData(da);
			da.CompanyData.EmailAddress = "accounts@dalno.test";

			CSliQEmailTemplate filled = CSliQEmailTemplate.Template(invoices[0], da, CSliQEmailTemplate.DefaultInvoiceTemplate(), CSliQEmailTemplate.InvoiceTemplateFields(), "InvoiceEmailTemplate");

			Assert.Equal("Invoice 1000 from Dalno Trading", filled.GetSubject());
			// a token the invoice fields do not list stays as typed
			Assert.Equal("Dear Ann, {QUOTENUMBER}", filled.GetBody());
			Assert.Equal("accounts@dalno.test; boss@shop.test", filled.GetCC());
		}

		[Fact]
		public void OneInvoiceIsHandedToTheDefaultMailProgramWithItsPdf()
		{
			List<CInvoiceData> invoices = new List<CInvoiceData>();
			CDataAccess da = Company(null, invoices, "ann@shop.test");
			da.CompanyData.UseSMTP = false;
			CSliQEmailTemplate template = CSliQEmailTemplate.Template(invoices[0], da, CSliQEmailTemplate.DefaultInvoiceTemplate(), CSliQEmailTemplate.InvoiceTemplateFields(), "InvoiceEmailTemplate");
			string folder = NewFolder();

			Assert.True(SliQEmailTemplateEditor.SendEmailInvoice(template, invoices[0], da, null, folder));

			string handed = File.ReadAllText(Path.Combine(Path.GetTempPath(), "DefaultMailProgram.txt"));
			string pdf = Path.Combine(folder, invoices[0].PDFFileName());
			Assert.Contains("To: ann@shop.test", handed);
			Assert.Contains("Subject: Invoice 1000 from Dalno Trading", handed);
			Assert.Contains("Attachments: " + pdf, handed);
			Assert.StartsWith("%PDF-", File.ReadAllText(pdf));
		}

		[Fact]
		public void BulkEmailSendsEachInvoiceWithItsPdfAndMarksItSent()
		{
			using (SmtpSink sink = new SmtpSink())
			{
				List<CInvoiceData> invoices = new List<CInvoiceData>();
				CDataAccess da = Company(sink, invoices, "ann@shop.test", "bob@shop.test");

				FormBulkEmail.EmailInvoices(invoices, da, NewFolder());

				Assert.Equal(2, sink.Messages.Count);
				for (int i = 0; i < 2; i++)
				{
					Assert.Contains("To: " + invoices[i].CustomerData.EmailAddress, sink.Messages[i]);
					Assert.Contains("Subject: Invoice " + invoices[i].InvoiceID + " from Dalno Trading", sink.Messages[i]);
					Assert.Contains(invoices[i].PDFFileName(), sink.Messages[i]);
					Assert.Contains("JVBERi0", sink.Messages[i]); // "%PDF-" in base 64
					Assert.True(SavedAsSent(da, invoices[i]));
				}
			}
		}

		// Cancelled with the Cancel button, or with Escape (the form's CancelButton).
		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void MissingAddressCancelledSendsNothing(bool escape)
		{
			using (SmtpSink sink = new SmtpSink())
			{
				List<CInvoiceData> invoices = new List<CInvoiceData>();
				CDataAccess da = Company(sink, invoices, "ann@shop.test", "");
				bool asked = false;
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
				timer.Tick += (s, e) =>
				{
					foreach (Form form in new List<Form>(Application.OpenForms.Cast<Form>()))
						if (form is FormMissingCustomerEmailAddresses && !asked)
						{
							asked = true;
							if (escape)
								form.CancelButton.PerformClick();
							else
								form.DialogResult = DialogResult.Cancel;
						}
				};
				timer.Start();

				FormBulkEmail.EmailInvoices(invoices, da, NewFolder());
				timer.Stop();

				Assert.True(asked);
				Assert.Empty(sink.Messages);
				Assert.False(SavedAsSent(da, invoices[0]));
			}
		}
	}
}
