-- The core tables of a company file, as the entity classes read and write them
-- (GetFromRow / AddToRow). CDataAccess.GetDefaultDatabaseFile runs this script on a new file;
-- CDataAccess.UpdateDB then adds the later tables (Options, the e-mail templates, Management,
-- ListValues) and columns when the file is opened.

CREATE TABLE ControlData (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	Version NVARCHAR(20), Extra NVARCHAR(255), TaxName NVARCHAR(40), CurrencySymbol NVARCHAR(10),
	AlternateReportLines BIT, AlternateReportLineColor INT);

CREATE TABLE Company (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	CompanyName NVARCHAR(255), Address TEXT, PhoneNumber NVARCHAR(50), FaxNumber NVARCHAR(50),
	EmailAddress NVARCHAR(255), Website NVARCHAR(255), VATNumber NVARCHAR(50), StartReportDate DATETIME,
	RoundUp BIT, NMCheckDone BIT, NewModel BIT, PrintAutoInvoices BIT, ConfirmAutoInvoices BIT,
	Comments TEXT, Notes TEXT, TaxInclusivePrices BIT, DateFormat INT,
	SMTPServer NVARCHAR(100), SMTPPort INT, SMTPFromEmailAddress NVARCHAR(255), UseSMTP BIT, UseOutlook BIT,
	SMTPUsername NVARCHAR(50), SMTPPassword NVARCHAR(50), LogoName NVARCHAR(255),
	InitialInvoiceNumber INT, InitialQuoteNumber INT,
	ShowPageNumbers BIT, AlwaysShowPageNumbers BIT, ShowPageNumbersAtTop BIT, ShowTaxRateColumn BIT,
	ShowTaxValueColumn BIT, ShowGrossAmountInTotal BIT, AddressNameOption NVARCHAR(20), InterRowFactor INT,
	ShowPaidWatermark BIT, ProductInvoice BIT,
	InvoiceTemplateFileName NVARCHAR(255), CreditNoteTemplateFileName NVARCHAR(255),
	DeliveryTemplateFileName NVARCHAR(255), QuoteTemplateFileName NVARCHAR(255), StatementTemplateFileName NVARCHAR(255));

CREATE TABLE Logos (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	LogoName NVARCHAR(255), Logo IMAGE);

CREATE TABLE StandardTaxRates (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	RateValue DECIMAL(8,3));

CREATE TABLE StandardPaymentTerms (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	Days INT, Message NVARCHAR(50));

CREATE TABLE CustomerMessages (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	Title NVARCHAR(100), Message TEXT, UniqueID NVARCHAR(40));

CREATE TABLE Customers (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	CompanyName NVARCHAR(255), Address TEXT, DeliveryAddress TEXT, PhoneNumber NVARCHAR(50),
	FaxNumber NVARCHAR(50), EmailAddress NVARCHAR(255), Website NVARCHAR(255), Notes TEXT,
	PaymentTermDays INT, PaymentTermMessage NVARCHAR(50), UniqueID NVARCHAR(40), TaxNumber NVARCHAR(40),
	Title NVARCHAR(50), FirstName NVARCHAR(255), ContactName NVARCHAR(255), AccountNumber NVARCHAR(50),
	InvoiceTemplateFileName NVARCHAR(255), CreditNoteTemplateFileName NVARCHAR(255),
	DeliveryTemplateFileName NVARCHAR(255), QuoteTemplateFileName NVARCHAR(255), StatementTemplateFileName NVARCHAR(255));

CREATE TABLE ProductsDiscounts (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	ItemKind NVARCHAR(1), DiscountType NVARCHAR(1), ItemCode NVARCHAR(100), Description TEXT,
	UnitPrice DECIMAL(18,5), TaxRateA DECIMAL(8,3), UniqueID NVARCHAR(40), Notes TEXT);

CREATE TABLE Invoices (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	InvoiceID NVARCHAR(50), UniqueID NVARCHAR(40), CustomerID NVARCHAR(40), InvoiceDate DATETIME,
	BillTo TEXT, ShipTo TEXT, UseDeliveryAddress BIT, PrintShipTo BIT, CustomerMessage TEXT, Notes TEXT,
	RefQuote NVARCHAR(50), RefOrder NVARCHAR(50), RefUniqueID NVARCHAR(40), SalesPerson NVARCHAR(40),
	CustomField1 NVARCHAR(255), ShipVia NVARCHAR(40), ShipDate DATETIME, QuoteTerm NVARCHAR(70),
	IsCreditNote BIT, Void BIT, Sent BIT, TaxInclusivePrices BIT, ProductInvoice BIT,
	PaymentTermDays INT, PaymentTermMessage NVARCHAR(50),
	Recurring BIT, RecurringPeriod INT, InvoiceNTimes INT, NumberOfInvoicesRaised INT,
	InvoiceIndefinitely BIT, RecurringNextDate DATETIME);

CREATE TABLE Quotes (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	InvoiceID NVARCHAR(50), UniqueID NVARCHAR(40), CustomerID NVARCHAR(40), InvoiceDate DATETIME,
	BillTo TEXT, ShipTo TEXT, UseDeliveryAddress BIT, PrintShipTo BIT, CustomerMessage TEXT, Notes TEXT,
	RefQuote NVARCHAR(50), RefOrder NVARCHAR(50), RefUniqueID NVARCHAR(40), SalesPerson NVARCHAR(40),
	CustomField1 NVARCHAR(255), ShipVia NVARCHAR(40), ShipDate DATETIME, QuoteTerm NVARCHAR(70),
	IsCreditNote BIT, Void BIT, Sent BIT, TaxInclusivePrices BIT, ProductInvoice BIT,
	PaymentTermDays INT, PaymentTermMessage NVARCHAR(50),
	Recurring BIT, RecurringPeriod INT, InvoiceNTimes INT, NumberOfInvoicesRaised INT,
	InvoiceIndefinitely BIT, RecurringNextDate DATETIME);

CREATE TABLE InvoiceItems (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	ProductID NVARCHAR(100), TaxRateA DECIMAL(8,3), Quantity DECIMAL(18,5), UnitPrice DECIMAL(18,5),
	Description TEXT, UniqueParentID NVARCHAR(40), PriceIsPercentage BIT);

CREATE TABLE Payments (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	PaymentDate DATETIME, Amount DECIMAL(18,2), UniqueReference NVARCHAR(50), PaymentKind NVARCHAR(1),
	PaymentDescription NVARCHAR(50), UniqueParentID NVARCHAR(40));
