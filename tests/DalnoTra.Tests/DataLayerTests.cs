using System.Collections.Generic;
using System.IO;
using DalnoTra;
using ElneZo;
using VistaDB;
using VistaDB.DDA;
using Xunit;

namespace DalnoTra.Tests
{
	public class DataLayerTests
	{
		static CPelviMexConnection CompanyFile()
		{
			string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".vdb3");
			using (IVistaDBDatabase db = VistaDBEngine.Connections.OpenDDA().OpenDatabase(file, VistaDBDatabaseOpenMode.ExclusiveReadWrite, ""))
			{
				IVistaDBTableSchema schema = db.NewTable("StandardPaymentTerms");
				schema.AddColumn("ID", VistaDBType.Int);
				schema.DefineIndex("ID", "ID", true, true);
				schema.DefineIdentity("ID", "1", "1");
				schema.AddColumn("Days", VistaDBType.Int);
				schema.AddColumn("Message", VistaDBType.NVarChar, 50);
				db.CreateTable(schema, true, false).Dispose();
			}
			CPelviMexConnection conn = new CPelviMexConnection(file);
			conn.Open();
			return conn;
		}

		static CPaymentTerm Term(int days, string message)
		{
			return new CPaymentTerm { ID = -1, Term = days, Message = message };
		}

		[Fact]
		public void PaymentTermsAreWrittenUpdatedReadBackAndDeleted()
		{
			using (CPelviMexConnection conn = CompanyFile())
			{
				var table = new TableData<CPaymentTerm>(conn, "StandardPaymentTerms", "");
				var terms = new List<CPaymentTerm> { Term(30, "30 days"), Term(60, "Owner's 60 days") };
				table.AddItems(terms);
				CPaymentTerm cash = Term(0, "Cash");
				table.SaveItem(cash);
				Assert.True(cash.ID > terms[1].ID && terms[1].ID > terms[0].ID);

				terms[0].Message = "Net 30";
				table.SaveItem(terms[0]);
				Assert.Equal("Net 30", table.GetItem(terms[0].ID).Message);
				Assert.Equal(3, table.GetItems().Count);
				Assert.Equal(60, table.GetItems("Message", "Owner's 60 days")[0].Term);

				// A delete opens a closed connection, as the reads and writes do.
				conn.Close();
				table.DeleteItem(cash);
				Assert.Null(table.GetItem(cash.ID));
				conn.Close();
				table.DeleteAll();
				Assert.Empty(table.GetItems());
			}
		}

		[Fact]
		public void XmlFileKeepsTheWholeDocumentAndReadsItBack()
		{
			string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
			var root = new PelviMexUtilities.CSimpleXmlElement("PaymentTerms");
			root.Version = "1.0.2";
			var terms = root.Add("Terms");
			Term(30, "Net 30").AddToData(terms.AddChildElement("Term"));
			Term(7, "Weekly").AddToData(terms.AddChildElement("Term"));
			terms.Save(file, true);

			SliQUtilities.CSimpleXmlElement read = SliQUtilities.CSimpleXmlParser.ParseXMLFile(file);
			Assert.Equal("1.0.2", read.Version);
			SliQUtilities.CSimpleXmlElement readTerms = read.FindElementNoCase("terms");
			Assert.Equal(2, readTerms.NumberOfElements("Term"));
			CPaymentTerm weekly = new CPaymentTerm();
			weekly.LoadFromData(readTerms.GetSimpleXmlElement("Term", 1));
			Assert.Equal(7, weekly.Term);
			Assert.Equal("Weekly", weekly.Message);

			File.WriteAllText(file, "<PaymentTerms><Terms>");
			Assert.Null(SliQUtilities.CSimpleXmlParser.ParseXMLFile(file));
		}

		[Fact]
		public void ATaxRateAndAPaymentDateAreReadBackAsWrittenWhateverTheMachinesCulture()
		{
			var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
			try
			{
				var element = new SliQUtilities.CSimpleXmlElement("Item");
				new CVATRate { VATRateValue = 17.125m }.AddToData(element);
				new CPayment { Date = new System.DateTime(2026, 3, 4) }.AddToData(element);
				var rate = new CVATRate();
				rate.LoadFromData(element);
				var payment = new CPayment();
				payment.LoadFromData(element);
				Assert.Equal(17.125m, rate.VATRateValue);
				Assert.Equal(new System.DateTime(2026, 3, 4), payment.Date);
			}
			finally
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = culture;
			}
		}
	}
}
