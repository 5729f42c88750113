using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using ElneZo;
using SliQUtilities;
using VistaDB.Provider;

namespace DalnoTra
{
	/// <summary>
	/// The members of CDataAccess that its callers use and no piece defines: opening a company
	/// file (PrepareDBAccess), the default database, the names OpenCompanyFile uses, and the small
	/// helpers the other pieces call.
	/// </summary>
	public partial class CDataAccess
	{
		partial void InitializeThis();

		public void Dispose()
		{
			DisposeOfConnection();
		}

		/// <summary>
		/// Reads the lists of a newly opened file, so that a file that cannot be read fails here.
		/// </summary>
		public void LoadData()
		{
			CCompanyData Company = CompanyData;
			CCustomerDataList Customers = CustomerDataList;
			ProductDataList Products = ProductList;
			CInvoiceDataList Invoices = InvoiceDataList;
			CInvoiceDataList Quotes = QuoteDataList;
		}

		static string CreateDataFileName()
		{
			return Path.GetFileNameWithoutExtension(DatabaseExt3);
		}

		static bool IsValidFilename(string Name)
		{
			return Name.Trim() != "" && Name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
		}

		#region Opening a company file
		/// <summary>
		/// Brings the file up to the current layout (UpdateDB) and opens it.
		/// </summary>
		public static CDataAccess PrepareDBAccess(string ThePath, string FileName, out T_DB_STATUS Status)
		{
			bool ManagementTableCreated = false;
			bool Updated;

			Status = T_DB_STATUS.DB_NOT_FOUND;
			if (!File.Exists(Path.Combine(ThePath, FileName)))
				return null;
			Status = T_DB_STATUS.DB_EXISTS_BUT_CANT_OPEN;
			try
			{
				Updated = UpdateDB(ConnectionDocument(Path.Combine(ThePath, FileName)), ref ManagementTableCreated);
			}
			catch (Exception)
			{
				return null;
			}
			CDataAccess DataAccess = CreateDBAccessObject(ThePath, FileName, false);
			if (DataAccess == null)
				return null;
			// A new Management table starts from this open, so the file is not offered for packing
			// straight away.
			if (ManagementTableCreated)
			{
				CManagement Management = new CManagement();
				Management.LastPackDate = DateTime.Now;
				DataAccess.SaveItemAsFirstEntry(Management);
			}
			Status = Updated ? T_DB_STATUS.UP_TO_DATE_DB_EXISTS : T_DB_STATUS.UNABLE_TO_UPDATE_DB_STRUCTURE;
			return DataAccess;
		}

		/// <summary>
		/// The file a new company file is copied from: made afresh from the shipped schema
		/// (Data/CompanySchema.sql) and brought up to date by UpdateDB.
		/// </summary>
		public static string GetDefaultDatabaseFile()
		{
			string Reference = ReferenceDBPath();
			Directory.CreateDirectory(Path.GetDirectoryName(Reference));
			File.Delete(Reference);
			string Schema;
			using (StreamReader Reader = new StreamReader(typeof(CDataAccess).Assembly.GetManifestResourceStream("DalnoTra.CompanySchema.sql")))
				Schema = Reader.ReadToEnd();
			using (CSliQConnection Connection = new CSliQConnection(Reference))
			{
				Connection.Open();
				using (VistaDBCommand Command = new VistaDBCommand(Schema, Connection.Connection))
					Command.ExecuteNonQuery();
				Connection.Close();
			}
			T_DB_STATUS Status;
			CDataAccess DataAccess = PrepareDBAccess(Path.GetDirectoryName(Reference), Path.GetFileName(Reference), out Status);
			if (DataAccess != null)
				DataAccess.Dispose();
			return Reference;
		}

		public static CDataAccess CreateDefaultAccessObject(string ThePath, string FileName)
		{
			return CreateDefaultDBAccessObject(ThePath, FileName);
		}

		// What OpenCompanyFile (DalnoTraForm.ConstructorAndOpenCompany) calls these jobs.
		public static string DBPassword => "";
		public static string FactoryLocationForPassword => DBPassword;
		public string DBPath => DataPath;
		public CManagement GetDBManagement() => ManagementData;
		public void UpdateDBManagement(CManagement Management) => SaveItemAsFirstEntry(Management);
		public CCompanyData GetCompanyData() => CompanyData;
		public void CloseDB() => UnLockDB();
		public void OpenDB() => LockDB();

		// What the XML import and export (DalnoTraForm.ExportImport) call these jobs. Company files opened
		// through ADO are written at each save, so only an XML company file has anything to commit.
		public CCustomerDataList GetAllCustomers() => CustomerDataList;
		public ProductDataList GetAllProducts() => ProductList;
		public void UpdateCustomer(CCustomerData Data) => Save(Data);
		public void UpdateProduct(ProductData Data) => Save(Data);
		public void Commit() { if (!UsingADO) Save(); }

		// What the main window's other pieces (DalnoTraForm.StartupAndClosing, .ConstructorAndOpenCompany, .DocumentOutput, .Email, .InvoiceCommands, .ButtonHandlers) call these jobs.
		public CInvoiceDataList InvoiceList => InvoiceDataList;
		public CInvoiceDataList Invoices => InvoiceDataList;
		public CInvoiceDataList BusinessDetails => InvoiceDataList;
		public CInvoiceDataList QuoteList => QuoteDataList;
		public CCustomerDataList CustomerList => CustomerDataList;
		public CPaymentTerms PaymentTermList => PaymentTerms;
		public CCompanyData ConfigurationData => CompanyData;
		public void LoadEnvironment(CCompanyData Company) => LoadData();
		public void Change(CInvoiceData Invoice) => SaveInvoice(Invoice);
		public void ChangeQuote(CInvoiceData Quote) => SaveQuote(Quote);
		public void Refresh() => ReopenDBConnection();
		/// <summary>Invoices not yet sent, the ones a printed copy or an e-mail is still due for.</summary>
		public List<CInvoiceData> GetInvoicesToPrintHardDuplicates() => InvoiceDataList.TheInvoices.Cast<CInvoiceData>().Where(Invoice => !Invoice.Sent).ToList();
		public List<CInvoiceData> GetInvoicesReadyForEmails() => GetInvoicesToPrintHardDuplicates();
		public static CDataAccess SynchToTempDB(string TempFolder, string FileName, out T_DB_STATUS Status) => PrepareDBAccess(Path.GetDirectoryName(FileName), Path.GetFileName(FileName), out Status);
		public static CDataAccess OpenDatabase(string Name, string FileName) => CreateAccessObject(Path.GetDirectoryName(FileName), Path.GetFileName(FileName));
		public static CDataAccess CreateDatabase(string Name, string FileName) => CreateDefaultDBAccessObject(Path.GetDirectoryName(FileName), Path.GetFileName(FileName));
		public string GetDatabaseName() => Path.GetFileName(DataPath);
		public bool IsEmpty => CustomerDataList.Count == 0 && ProductList.Count == 0 && InvoiceDataList.NumberOfInvoices == 0 && QuoteDataList.NumberOfInvoices == 0;
		public void Close() => DisposeOfConnection();
		public void ConvertTo(CDataAccess NewDB) => CopyXmlIntoAccessDB(this, NewDB);
		#endregion

		#region Used by CDataAccess.RefreshAndModelCheck
		static void ClearItemsAndPayments(CInvoiceDataList Invoices)
		{
			if (Invoices != null)
			{
				foreach (CInvoiceData Invoice in Invoices.TheInvoices)
				{
					Invoice.Payments.Clear();
					Invoice.DeleteAllItems();
				}
			}
		}

		/// <summary>Only files kept in pounds are converted by UpdateVATRates; others keep their rates.</summary>
		static partial void SetForeignCurrencyRates(object DataAccess);

		static void SaveRootElement(object DataAccess, CSimpleXmlElement Root)
		{
			((CDataAccess)DataAccess).Save();
		}
		#endregion

		#region What UpdateDB works with
		/// <summary>
		/// UpdateDB is handed the connection as an XML document naming the company file.
		/// </summary>
		static XmlDocument ConnectionDocument(string DatabaseFile)
		{
			XmlDocument Document = new XmlDocument();
			Document.AppendChild(Document.CreateElement("Connection")).InnerText = DatabaseFile;
			return Document;
		}

		static string GetLocalConnectionString(XmlDocument aXmlConnectionDoc)
		{
			return aXmlConnectionDoc.DocumentElement.InnerText;
		}

		static partial void PrepareDBUpdate(XmlDocument aXmlConnectionDoc);
		static partial void FinishDBUpdate(XmlDocument aXmlConnectionDoc);
		static partial void UpdateDBData(XmlDocument aXmlConnectionDoc);

		static bool DBDataUpdateRequired(XmlDocument aXmlConnectionDoc)
		{
			return true;
		}

		/// <summary>A new ListValues table gets the standard lists.</summary>
		static void AddDefaultListValues(XmlDocument aXmlConnectionDoc)
		{
			using (CDataAccess DataAccess = new CDataAccess(GetLocalConnectionString(aXmlConnectionDoc)))
				CheckAndMakeListValuesTable(DataAccess);
		}
		#endregion

		#region Calls the obfuscator split out of CDataAccess.DataObjects.cs and CDataAccess.SchemaHelpers
		static object FindElementNoCase(CSimpleXmlElement Root, string Name) => Root.FindElementNoCase(Name);
		static void DeleteAll(TableData<CCustomerData> Table) => Table.DeleteAll();
		static bool IsQuote(CInvoiceData Data) => Data.IsQuote;
		static int CountOf(List<CSliQInvoicingOptions> Items) => Items.Count;
		static int CountOf(List<CCompanyData> Items) => Items.Count;
		static int CountOf(List<CManagement> Items) => Items.Count;
		static int CountOf(List<CControlData> Items) => Items.Count;
		static void SetDefaults(CCompanyData Company) => Company.Default();
		static void SetNewModel(CCompanyData Company, bool Value) => Company.NewModel = Value;
		static void SetNewModelCheckDone(CCompanyData Company, bool Value) => Company.NewModelCheckDone = Value;
		static bool IsNewModelCheckDone(CCompanyData Company) => Company.NewModelCheckDone;
		static void LoadCompany(CCompanyData Company, CSimpleXmlElement Element) => Company.LoadFromData(Element);
		static partial void iwj();
		static partial void iwk();
		static void LoadVATRates(CVATRates Rates, CSimpleXmlElement Element) => Rates.LoadFromData(Element);
		static void LoadAppConfiguration(CAppConfiguration Config, CSimpleXmlElement Element) => Config.LoadFromData(Element);
		static void LoadPaymentTerms(CPaymentTerms Terms, CSimpleXmlElement Element) => Terms.LoadFromData(Element);
		static void LoadCustomers(CCustomerDataList Customers, CSimpleXmlElement Element, bool NewIDs) => Customers.LoadFromData(Element, NewIDs);
		static void LoadCustomerMessages(CCustomerMessageList Messages, CSimpleXmlElement Element) => Messages.LoadFromData(Element);
		static int MessageCount(CCustomerMessageList Messages) => Messages.NumberOfMessages;
		static string BasicCustomerMessage() => Properties.Resources.BASIC_CUSTOMER_MESSAGE;
		static void SetMessageText(CCustomerMessage Message, string Text) => Message.Message = Text;
		static void AddMessage(CCustomerMessageList Messages, CCustomerMessage Message) => Messages.Add(Message);
		static partial void iti(object Target);
		#endregion
	}
}

// CDataAccess.cs names this namespace in a using line; no class of the program is in it.
namespace SliQInvoicingTemplateFormControls
{
}
