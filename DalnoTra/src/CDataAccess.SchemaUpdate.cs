/*
 * Brings an existing VistaDB database up to the schema the rest of CDataAccess expects: it adds
 * missing columns, widens short text columns and creates tables that are absent. UpdateDB drives
 * the whole pass. It calls PrepareDBUpdate, opens the database through the DDA interface in
 * exclusive read-write mode, then works through a fixed sequence of tables. For each existing
 * table it reads the schema, edits that schema object in memory, and applies the edits with one
 * AlterTable call only when a flag shows something changed. ICTableColumnExists is the shared
 * probe behind every column check. After the handle is disposed, FinishDBUpdate runs; data changes
 * follow only when DBDataUpdateRequired asks for them.
 */
#region Using Directives

using System;

using System.Xml;
using System.Windows.Forms;
using VistaDB;
using VistaDB.Provider;
using VistaDB.DDA;

using DalnoTra;

#endregion

namespace DalnoTra
{
	/// <summary>
	/// This does all interaction with the database
	/// </summary>
	public partial class CDataAccess : IDisposable
	{
        #region DB Update

        /// <summary>
        /// Runs one schema upgrade pass against the database described by aXmlConnectionDoc and
        /// returns whether it completed cleanly. The result is false if Quotes, Invoices, Company,
        /// Customers, Payments or Options is missing at its step, or if a caught exception hits any
        /// guarded step. Later steps still run after a failure, so a false result can come with
        /// some tables already altered. aManagementTableCreated comes back true only when this call
        /// created the Management table. A file whose columns are all present at their target
        /// widths is left unaltered.
        /// </summary>
        private static bool UpdateDB(XmlDocument aXmlConnectionDoc, ref bool aManagementTableCreated)
        {
            // Left unassigned until the open succeeds, then set to true. Each failed step clears
            // it and nothing sets it back, so a single failure anywhere decides the result.
            bool vSuccess;
            // Set only when ListValues is created below. It is read after the database is closed
            // to decide whether default list rows are seeded.
            bool vListValuesCreated = false;

            // Called before the exclusive open below. FinishDBUpdate is called only after the
            // using block has disposed the handle.
            PrepareDBUpdate(aXmlConnectionDoc);

            // Reset before any database work, so the caller's variable reads false even when the
            // open below throws and the method exits early.
            aManagementTableCreated = false;

            // The open is exclusive and read-write, so every structural call below runs while this
            // handle alone holds the file. The connection string comes from the same XML document
            // passed to the Prepare and Finish calls.
            using (IVistaDBDatabase vIVistaDBDatabase = VistaDBEngine.Connections.OpenDDA().OpenDatabase(CDataAccess.GetLocalConnectionString(aXmlConnectionDoc), VistaDBDatabaseOpenMode.ExclusiveReadWrite, string.Empty))
            {
                // Reached only when the open succeeded. Every step after this can only clear the
                // flag.
                vSuccess = true;

                // Update tables for where Column does not exist
                if (vIVistaDBDatabase.TableExists("Quotes"))
                {
                    // All Quotes schema work shares one try. An exception from any check or from
                    // AlterTable clears vSuccess and skips the remaining Quotes columns, but the
                    // later tables are still processed.
                    try
                    {
                        // Edits below go into this schema object and reach the table only through
                        // the AlterTable call at the end of this block. Nothing is written while
                        // the checks run.
                        IVistaDBTableSchema vIVistaDBTableSchemaQuotes = vIVistaDBDatabase.TableSchema("Quotes");
                        // Tracks whether any edit was made, so AlterTable is skipped on a Quotes
                        // table that already matches.
                        bool vQuotesChanged = false;

                        // Each missing column is added, given the same column attributes used for
                        // every column this method adds to an existing table, and marks the table
                        // as changed. An existing column is left as it is, whatever its type or
                        // width.
                        if (ICTableColumnExists(vIVistaDBTableSchemaQuotes, "TaxInclusivePrices") == false)
                        {
                            vQuotesChanged = true;
                            vIVistaDBTableSchemaQuotes.AddColumn("TaxInclusivePrices", VistaDBType.Bit);
                            vIVistaDBTableSchemaQuotes.DefineColumnAttributes("TaxInclusivePrices", true, false, false, false, null, null);
                        }

                        if (ICTableColumnExists(vIVistaDBTableSchemaQuotes, "RemittanceOnInvoice") == false)
                        {
                            vQuotesChanged = true;
                            vIVistaDBTableSchemaQuotes.AddColumn("RemittanceOnInvoice", VistaDBType.Bit);
                            vIVistaDBTableSchemaQuotes.DefineColumnAttributes("RemittanceOnInvoice", true, false, false, false, null, null);
                        }

                        if (ICTableColumnExists(vIVistaDBTableSchemaQuotes, "DeliveryTemplateFileName") == false)
                        {
                            vQuotesChanged = true;
                            // Template file names get 255 characters here, the same width this
                            // column gets on Invoices, Company and Customers.
                            vIVistaDBTableSchemaQuotes.AddColumn("DeliveryTemplateFileName", VistaDBType.NVarChar, 255);
                            vIVistaDBTableSchemaQuotes.DefineColumnAttributes("DeliveryTemplateFileName", true, false, false, false, null, null);
                        }

                        // SalesPerson is the one Quotes column whose width is checked again when
                        // it already exists.
                        if (ICTableColumnExists(vIVistaDBTableSchemaQuotes, "SalesPerson") == false)
                        {
                            vQuotesChanged = true;
                            // A newly added column starts at 25 characters and is widened by a
                            // later call. On that call it exists with MaxLength 25, 25 < 40 holds,
                            // and the else branch alters it to 40.
                            vIVistaDBTableSchemaQuotes.AddColumn("SalesPerson", VistaDBType.NVarChar, 25);
                            vIVistaDBTableSchemaQuotes.DefineColumnAttributes("SalesPerson", true, false, false, false, null, null);
                        }
                        else
                        {
                            // The indexer reads the attributes of the existing column. The failed
                            // existence check above guarantees the column is there.
                            IVistaDBColumnAttributes vSalesPersonColumn = vIVistaDBTableSchemaQuotes["SalesPerson"];

                            // Only widens. A column already at 40 or more, say 50, is left
                            // unchanged and does not mark the table as changed.
                            if (vSalesPersonColumn.MaxLength < 40)
                            {
                                // Passes the column's current code page back in, so only the type
                                // length changes.
                                vIVistaDBTableSchemaQuotes.AlterColumnType("SalesPerson", VistaDBType.NVarChar, 40, vSalesPersonColumn.CodePage);
                                vQuotesChanged = true;
                            }
                        }

                        // QuoteTerm is added at 70 characters, the same width it gets on Invoices.
                        if (ICTableColumnExists(vIVistaDBTableSchemaQuotes, "QuoteTerm") == false)
                        {
                            vQuotesChanged = true;
                            vIVistaDBTableSchemaQuotes.AddColumn("QuoteTerm", VistaDBType.NVarChar, 70);
                            vIVistaDBTableSchemaQuotes.DefineColumnAttributes("QuoteTerm", true, false, false, false, null, null);
                        }

                        if (ICTableColumnExists(vIVistaDBTableSchemaQuotes, "PaymentTermMessage") == false)
                        {
                            vQuotesChanged = true;
                            // PaymentTermMessage is 51 characters on Quotes and 50 on Invoices and
                            // Customers. Each width applies only when the column is first added.
                            vIVistaDBTableSchemaQuotes.AddColumn("PaymentTermMessage", VistaDBType.NVarChar, 51);
                            vIVistaDBTableSchemaQuotes.DefineColumnAttributes("PaymentTermMessage", true, false, false, false, null, null);
                        }

                        if (ICTableColumnExists(vIVistaDBTableSchemaQuotes, "ShipVia") == false)
                        {
                            vQuotesChanged = true;
                            vIVistaDBTableSchemaQuotes.AddColumn("ShipVia", VistaDBType.NVarChar, 40);
                            vIVistaDBTableSchemaQuotes.DefineColumnAttributes("ShipVia", true, false, false, false, null, null);
                        }

                        if (ICTableColumnExists(vIVistaDBTableSchemaQuotes, "ShipDate") == false)
                        {
                            vQuotesChanged = true;
                            // ShipDate is a SmallDateTime column on both Quotes and Invoices.
                            vIVistaDBTableSchemaQuotes.AddColumn("ShipDate", VistaDBType.SmallDateTime);
                            vIVistaDBTableSchemaQuotes.DefineColumnAttributes("ShipDate", true, false, false, false, null, null);
                        }

                        // A single AlterTable call applies every edit collected above for Quotes.
                        if (vQuotesChanged)
                        {
                            vIVistaDBDatabase.AlterTable("Quotes", vIVistaDBTableSchemaQuotes);
                        }
                    }
                    catch (Exception)
                    {
                        // The exception itself is discarded; the flag only records that the Quotes
                        // step did not finish.
                        vSuccess = false;
                    }
                }
                else
                {
                    // A missing Quotes table is not created here. It only makes the result false,
                    // and the method goes on to the next table.
                    vSuccess = false;
                }


                // Invoices follows the same add-if-missing pattern as Quotes with its own column
                // list. The table has no RemittanceOnInvoice check, and its PaymentTermMessage
                // width is 50.
                if (vIVistaDBDatabase.TableExists("Invoices"))
                {
                    // One try covers every Invoices check and the final AlterTable, so a failure
                    // part way through leaves the table untouched.
                    try
                    {
                        // As with Quotes, edits stay in this schema object until AlterTable runs.
                        IVistaDBTableSchema vIVistaDBTableSchemaInvoices = vIVistaDBDatabase.TableSchema("Invoices");
                        bool vInvoicesChanged = false;

                        if (ICTableColumnExists(vIVistaDBTableSchemaInvoices, "TaxInclusivePrices") == false)
                        {
                            vInvoicesChanged = true;
                            vIVistaDBTableSchemaInvoices.AddColumn("TaxInclusivePrices", VistaDBType.Bit);
                            vIVistaDBTableSchemaInvoices.DefineColumnAttributes("TaxInclusivePrices", true, false, false, false, null, null);
                        }

                        if (ICTableColumnExists(vIVistaDBTableSchemaInvoices, "DeliveryTemplateFileName") == false)
                        {
                            vInvoicesChanged = true;
                            vIVistaDBTableSchemaInvoices.AddColumn("DeliveryTemplateFileName", VistaDBType.NVarChar, 255);
                            vIVistaDBTableSchemaInvoices.DefineColumnAttributes("DeliveryTemplateFileName", true, false, false, false, null, null);
                        }

                        if (ICTableColumnExists(vIVistaDBTableSchemaInvoices, "PaymentTermMessage") == false)
                        {
                            vInvoicesChanged = true;
                            vIVistaDBTableSchemaInvoices.AddColumn("PaymentTermMessage", VistaDBType.NVarChar, 50);
                            vIVistaDBTableSchemaInvoices.DefineColumnAttributes("PaymentTermMessage", true, false, false, false, null, null);
                        }

                        if (ICTableColumnExists(vIVistaDBTableSchemaInvoices, "SalesPerson") == false)
                        {
                            vInvoicesChanged = true;
                            vIVistaDBTableSchemaInvoices.AddColumn("SalesPerson", VistaDBType.NVarChar, 25);
                            vIVistaDBTableSchemaInvoices.DefineColumnAttributes("SalesPerson", true, false, false, false, null, null);
                        }
                        else
                        {
                            // Same widening rule as Quotes: a missing column is added at 25
                            // characters and widened to 40 by a later call.
                            IVistaDBColumnAttributes vSalesPersonColumn = vIVistaDBTableSchemaInvoices["SalesPerson"];

                            // A column shorter than 40, such as 25 or 30, is altered to 40. One at
                            // 40 or above is left alone.
                            if (vSalesPersonColumn.MaxLength < 40)
                            {
                                vIVistaDBTableSchemaInvoices.AlterColumnType("SalesPerson", VistaDBType.NVarChar, 40, vSalesPersonColumn.CodePage);
                                vInvoicesChanged = true;
                            }
                        }

                        if (ICTableColumnExists(vIVistaDBTableSchemaInvoices, "QuoteTerm") == false)
                        {
                            vInvoicesChanged = true;
                            vIVistaDBTableSchemaInvoices.AddColumn("QuoteTerm", VistaDBType.NVarChar, 70);
                            vIVistaDBTableSchemaInvoices.DefineColumnAttributes("QuoteTerm", true, false, false, false, null, null);
                        }

                        if (ICTableColumnExists(vIVistaDBTableSchemaInvoices, "ShipVia") == false)
                        {
                            vInvoicesChanged = true;
                            vIVistaDBTableSchemaInvoices.AddColumn("ShipVia", VistaDBType.NVarChar, 40);
                            vIVistaDBTableSchemaInvoices.DefineColumnAttributes("ShipVia", true, false, false, false, null, null);
                        }

                        if (ICTableColumnExists(vIVistaDBTableSchemaInvoices, "ShipDate") == false)
                        {
                            vInvoicesChanged = true;
                            vIVistaDBTableSchemaInvoices.AddColumn("ShipDate", VistaDBType.SmallDateTime);
                            vIVistaDBTableSchemaInvoices.DefineColumnAttributes("ShipDate", true, false, false, false, null, null);
                        }

                        if (vInvoicesChanged)
                        {
                            // Applied only when at least one column was added or widened.
                            vIVistaDBDatabase.AlterTable("Invoices", vIVistaDBTableSchemaInvoices);
                        }
                    }
                    catch (Exception)
                    {
                        // Clears the result; the Company step still runs next.
                        vSuccess = false;
                    }
                }
                else
                {
                    // A missing Invoices table is not created; it only clears the result.
                    vSuccess = false;
                }


                // Company gets the largest set of additions, covering price, template, date, mail
                // and row settings. Each follows the add-if-missing rule, and none is widened when
                // it already exists.
                if (vIVistaDBDatabase.TableExists("Company"))
                {
                    try
                    {
                        // Company edits also stay in this schema object until the single
                        // AlterTable below.
                        IVistaDBTableSchema vIVistaDBTableSchemaCompany = vIVistaDBDatabase.TableSchema("Company");
                        bool vCompanyChanged = false;

                        if (ICTableColumnExists(vIVistaDBTableSchemaCompany, "TaxInclusivePrices") == false)
                        {
                            vCompanyChanged = true;
                            vIVistaDBTableSchemaCompany.AddColumn("TaxInclusivePrices", VistaDBType.Bit);
                            vIVistaDBTableSchemaCompany.DefineColumnAttributes("TaxInclusivePrices", true, false, false, false, null, null);
                        }

                        if (ICTableColumnExists(vIVistaDBTableSchemaCompany, "DeliveryTemplateFileName") == false)
                        {
                            vCompanyChanged = true;
                            vIVistaDBTableSchemaCompany.AddColumn("DeliveryTemplateFileName", VistaDBType.NVarChar, 255);
                            vIVistaDBTableSchemaCompany.DefineColumnAttributes("DeliveryTemplateFileName", true, false, false, false, null, null);
                        }

                        if (ICTableColumnExists(vIVistaDBTableSchemaCompany, "DateFormat") == false)
                        {
                            vCompanyChanged = true;
                            // DateFormat, SMTPPort and InterRowFactor are plain Int columns, so no
                            // width argument is passed.
                            vIVistaDBTableSchemaCompany.AddColumn("DateFormat", VistaDBType.Int);
                            vIVistaDBTableSchemaCompany.DefineColumnAttributes("DateFormat", true, false, false, false, null, null);
                        }

                        if (ICTableColumnExists(vIVistaDBTableSchemaCompany, "SMTPServer") == false)
                        {
                            vCompanyChanged = true;
                            // The mail server name gets 100 characters; the username and password
                            // columns get 50 each.
                            vIVistaDBTableSchemaCompany.AddColumn("SMTPServer", VistaDBType.NVarChar, 100);
                            vIVistaDBTableSchemaCompany.DefineColumnAttributes("SMTPServer", true, false, false, false, null, null);
                        }

                        if (ICTableColumnExists(vIVistaDBTableSchemaCompany, "SMTPPassword") == false)
                        {
                            vCompanyChanged = true;
                            vIVistaDBTableSchemaCompany.AddColumn("SMTPPassword", VistaDBType.NVarChar, 50);
                            vIVistaDBTableSchemaCompany.DefineColumnAttributes("SMTPPassword", true, false, false, false, null, null);
                        }

                        if (ICTableColumnExists(vIVistaDBTableSchemaCompany, "SMTPUsername") == false)
                        {
                            vCompanyChanged = true;
                            vIVistaDBTableSchemaCompany.AddColumn("SMTPUsername", VistaDBType.NVarChar, 50);
                            vIVistaDBTableSchemaCompany.DefineColumnAttributes("SMTPUsername", true, false, false, false, null, null);
                        }

                        if (ICTableColumnExists(vIVistaDBTableSchemaCompany, "SMTPPort") == false)
                        {
                            vCompanyChanged = true;
                            vIVistaDBTableSchemaCompany.AddColumn("SMTPPort", VistaDBType.Int);
                            vIVistaDBTableSchemaCompany.DefineColumnAttributes("SMTPPort", true, false, false, false, null, null);
                        }

                        if (ICTableColumnExists(vIVistaDBTableSchemaCompany, "InterRowFactor") == false)
                        {
                            vCompanyChanged = true;
                            vIVistaDBTableSchemaCompany.AddColumn("InterRowFactor", VistaDBType.Int);
                            vIVistaDBTableSchemaCompany.DefineColumnAttributes("InterRowFactor", true, false, false, false, null, null);
                        }

                        if (ICTableColumnExists(vIVistaDBTableSchemaCompany, "SMTPFromEmailAddress") == false)
                        {
                            vCompanyChanged = true;
                            // The sender address column gets 255 characters, the widest text
                            // column added to Company besides the template file name.
                            vIVistaDBTableSchemaCompany.AddColumn("SMTPFromEmailAddress", VistaDBType.NVarChar, 255);
                            vIVistaDBTableSchemaCompany.DefineColumnAttributes("SMTPFromEmailAddress", true, false, false, false, null, null);
                        }

                        // UseSMTP and UseOutlook are separate Bit columns, and nothing here ties
                        // their values together.
                        if (ICTableColumnExists(vIVistaDBTableSchemaCompany, "UseSMTP") == false)
                        {
                            vCompanyChanged = true;
                            vIVistaDBTableSchemaCompany.AddColumn("UseSMTP", VistaDBType.Bit);
                            vIVistaDBTableSchemaCompany.DefineColumnAttributes("UseSMTP", true, false, false, false, null, null);
                        }

                        if (ICTableColumnExists(vIVistaDBTableSchemaCompany, "UseOutlook") == false)
                        {
                            vCompanyChanged = true;
                            vIVistaDBTableSchemaCompany.AddColumn("UseOutlook", VistaDBType.Bit);
                            vIVistaDBTableSchemaCompany.DefineColumnAttributes("UseOutlook", true, false, false, false, null, null);
                        }

                        // Skipped when every Company column was already present.
                        if (vCompanyChanged)
                        {
                            vIVistaDBDatabase.AlterTable("Company", vIVistaDBTableSchemaCompany);
                        }
                    }
                    catch (Exception)
                    {
                        // A failed Company step clears the result but does not stop the Customers
                        // step.
                        vSuccess = false;
                    }
                }
                else
                {
                    // A missing Company table is not created; it only clears the result.
                    vSuccess = false;
                }


                // Customers gains tax, contact, account and template columns, all plain
                // add-if-missing checks with no widening.
                if (vIVistaDBDatabase.TableExists("Customers"))
                {
                    try
                    {
                        // The Customers schema is edited in memory and applied once at the end.
                        IVistaDBTableSchema vIVistaDBTableSchemaCustomers = vIVistaDBDatabase.TableSchema("Customers");
                        bool vCustomersChanged = false;

                        if (ICTableColumnExists(vIVistaDBTableSchemaCustomers, "TaxNumber") == false)
                        {
                            vCustomersChanged = true;
                            // TaxNumber gets 40 characters. Title and AccountNumber get 50, and
                            // FirstName 255.
                            vIVistaDBTableSchemaCustomers.AddColumn("TaxNumber", VistaDBType.NVarChar, 40);
                            vIVistaDBTableSchemaCustomers.DefineColumnAttributes("TaxNumber", true, false, false, false, null, null);
                        }

                        if (ICTableColumnExists(vIVistaDBTableSchemaCustomers, "PaymentTermMessage") == false)
                        {
                            vCustomersChanged = true;
                            vIVistaDBTableSchemaCustomers.AddColumn("PaymentTermMessage", VistaDBType.NVarChar, 50);
                            vIVistaDBTableSchemaCustomers.DefineColumnAttributes("PaymentTermMessage", true, false, false, false, null, null);
                        }

                        if (ICTableColumnExists(vIVistaDBTableSchemaCustomers, "Title") == false)
                        {
                            vCustomersChanged = true;
                            vIVistaDBTableSchemaCustomers.AddColumn("Title", VistaDBType.NVarChar, 50);
                            vIVistaDBTableSchemaCustomers.DefineColumnAttributes("Title", true, false, false, false, null, null);
                        }

                        if (ICTableColumnExists(vIVistaDBTableSchemaCustomers, "FirstName") == false)
                        {
                            vCustomersChanged = true;
                            vIVistaDBTableSchemaCustomers.AddColumn("FirstName", VistaDBType.NVarChar, 255);
                            vIVistaDBTableSchemaCustomers.DefineColumnAttributes("FirstName", true, false, false, false, null, null);
                        }

                        if (ICTableColumnExists(vIVistaDBTableSchemaCustomers, "AccountNumber") == false)
                        {
                            vCustomersChanged = true;
                            vIVistaDBTableSchemaCustomers.AddColumn("AccountNumber", VistaDBType.NVarChar, 50);
                            vIVistaDBTableSchemaCustomers.DefineColumnAttributes("AccountNumber", true, false, false, false, null, null);
                        }

                        if (ICTableColumnExists(vIVistaDBTableSchemaCustomers, "DeliveryTemplateFileName") == false)
                        {
                            vCustomersChanged = true;
                            vIVistaDBTableSchemaCustomers.AddColumn("DeliveryTemplateFileName", VistaDBType.NVarChar, 255);
                            vIVistaDBTableSchemaCustomers.DefineColumnAttributes("DeliveryTemplateFileName", true, false, false, false, null, null);
                        }

                        // One AlterTable applies all the Customers additions together.
                        if (vCustomersChanged)
                        {
                            vIVistaDBDatabase.AlterTable("Customers", vIVistaDBTableSchemaCustomers);
                        }
                    }
                    catch (Exception)
                    {
                        // A failure here clears the result; Payments is still processed next.
                        vSuccess = false;
                    }
                }
                else
                {
                    // A missing Customers table is not created; it only clears the result.
                    vSuccess = false;
                }


                // Payments has a single column check, so AlterTable runs only when
                // PaymentDescription is missing.
                if (vIVistaDBDatabase.TableExists("Payments"))
                {
                    try
                    {
                        IVistaDBTableSchema vIVistaDBTableSchemaPayments = vIVistaDBDatabase.TableSchema("Payments");
                        bool vPaymentsChanged = false;

                        if (ICTableColumnExists(vIVistaDBTableSchemaPayments, "PaymentDescription") == false)
                        {
                            vPaymentsChanged = true;
                            vIVistaDBTableSchemaPayments.AddColumn("PaymentDescription", VistaDBType.NVarChar, 50);
                            vIVistaDBTableSchemaPayments.DefineColumnAttributes("PaymentDescription", true, false, false, false, null, null);
                        }

                        if (vPaymentsChanged)
                        {
                            vIVistaDBDatabase.AlterTable("Payments", vIVistaDBTableSchemaPayments);
                        }
                    }
                    catch (Exception)
                    {
                        // A failure here clears the result and the Options steps still follow.
                        vSuccess = false;
                    }
                }
                else
                {
                    // A missing Payments table is not created; it only clears the result.
                    vSuccess = false;
                }


                // Options is the only table here that can be both created and then checked for
                // columns within the same call.
                if (vIVistaDBDatabase.TableExists("Options") == false)
                {
                    try
                    {
                        // NewTable gives a schema to build for a table that does not exist yet.
                        // The table is written only by the CreateTable call below.
                        IVistaDBTableSchema vIVistaDBTableSchemaOptions = vIVistaDBDatabase.NewTable("Options");

                        // Each table this method creates starts with an Int ID column, indexed
                        // under the name ID and made an identity that starts at 1 and steps by 1.
                        vIVistaDBTableSchemaOptions.AddColumn("ID", VistaDBType.Int);
                        vIVistaDBTableSchemaOptions.DefineIndex("ID", "ID", true, true);
                        vIVistaDBTableSchemaOptions.DefineIdentity("ID", "1", "1");

                        // The new table gets every column the update block below checks for. On
                        // the same call that block therefore finds nothing to add or widen, and
                        // AlterTable is not called.
                        vIVistaDBTableSchemaOptions.AddColumn("NumberDPs", VistaDBType.Int);
                        vIVistaDBTableSchemaOptions.DefineColumnAttributes("NumberDPs", true, false, false, false, null, null);

                        vIVistaDBTableSchemaOptions.AddColumn("SalesPersonInQuoteList", VistaDBType.Bit);
                        vIVistaDBTableSchemaOptions.DefineColumnAttributes("SalesPersonInQuoteList", true, false, false, false, null, null);
                        vIVistaDBTableSchemaOptions.AddColumn("SalesPersonInInvoiceList", VistaDBType.Bit);
                        vIVistaDBTableSchemaOptions.DefineColumnAttributes("SalesPersonInInvoiceList", true, false, false, false, null, null);

                        vIVistaDBTableSchemaOptions.AddColumn("AlwaysShowDPsInQuantity", VistaDBType.Bit);
                        vIVistaDBTableSchemaOptions.DefineColumnAttributes("AlwaysShowDPsInQuantity", true, false, false, false, null, null);

                        // Colour columns are created at 60 characters, the width the widening
                        // checks below require.
                        vIVistaDBTableSchemaOptions.AddColumn("CreditNoteAllocatedColor", VistaDBType.NVarChar, 60);
                        vIVistaDBTableSchemaOptions.DefineColumnAttributes("CreditNoteAllocatedColor", true, false, false, false, null, null);
                        vIVistaDBTableSchemaOptions.AddColumn("CreditNoteUnAllocatedColor", VistaDBType.NVarChar, 60);
                        vIVistaDBTableSchemaOptions.DefineColumnAttributes("CreditNoteUnAllocatedColor", true, false, false, false, null, null);
                        vIVistaDBTableSchemaOptions.AddColumn("InvoicePaidColor", VistaDBType.NVarChar, 60);
                        vIVistaDBTableSchemaOptions.DefineColumnAttributes("InvoicePaidColor", true, false, false, false, null, null);
                        vIVistaDBTableSchemaOptions.AddColumn("InvoiceUnPaidColor", VistaDBType.NVarChar, 60);
                        vIVistaDBTableSchemaOptions.DefineColumnAttributes("InvoiceUnPaidColor", true, false, false, false, null, null);
                        vIVistaDBTableSchemaOptions.AddColumn("InvoiceVoidColor", VistaDBType.NVarChar, 60);
                        vIVistaDBTableSchemaOptions.DefineColumnAttributes("InvoiceVoidColor", true, false, false, false, null, null);
                        vIVistaDBTableSchemaOptions.AddColumn("InvoiceOverDueColor", VistaDBType.NVarChar, 60);
                        vIVistaDBTableSchemaOptions.DefineColumnAttributes("InvoiceOverDueColor", true, false, false, false, null, null);

                        // Only the created structure matters here. The returned table handle is
                        // disposed straight away, and a null result is simply skipped.
                        IVistaDBTable vIVistaDBTableOptions = vIVistaDBDatabase.CreateTable(vIVistaDBTableSchemaOptions, true, false);

                        if (vIVistaDBTableOptions != null)
                        {
                            vIVistaDBTableOptions.Dispose();
                        }
                    }
                    catch (Exception)
                    {
                        // If creation fails, the TableExists check below is false and clears
                        // vSuccess again.
                        vSuccess = false;
                    }
                }

                // Runs both for an Options table from an older file and for one created just
                // above.
                if (vIVistaDBDatabase.TableExists("Options"))
                {
                    try
                    {
                        IVistaDBTableSchema vIVistaDBTableSchemaOptions = vIVistaDBDatabase.TableSchema("Options");
                        bool vOptionsChanged = false;

                        // Adds AlwaysShowDPsInQuantity and NumberDPs to an Options table that
                        // lacks them.
                        if (ICTableColumnExists(vIVistaDBTableSchemaOptions, "AlwaysShowDPsInQuantity") == false)
                        {
                            vOptionsChanged = true;
                            vIVistaDBTableSchemaOptions.AddColumn("AlwaysShowDPsInQuantity", VistaDBType.Bit);
                            vIVistaDBTableSchemaOptions.DefineColumnAttributes("AlwaysShowDPsInQuantity", true, false, false, false, null, null);
                        }

                        if (ICTableColumnExists(vIVistaDBTableSchemaOptions, "NumberDPs") == false)
                        {
                            vOptionsChanged = true;
                            vIVistaDBTableSchemaOptions.AddColumn("NumberDPs", VistaDBType.Int);
                            vIVistaDBTableSchemaOptions.DefineColumnAttributes("NumberDPs", true, false, false, false, null, null);
                        }

                        // Widen colour columns that are too short
                        if (ICTableColumnExists(vIVistaDBTableSchemaOptions, "CreditNoteUnAllocatedColor"))
                        {
                            // A colour column that is absent is neither added nor widened here;
                            // only an existing one shorter than 60 is altered. For example,
                            // MaxLength 30 becomes 60, with its code page kept.
                            IVistaDBColumnAttributes vColumn = vIVistaDBTableSchemaOptions["CreditNoteUnAllocatedColor"];

                            if (vColumn.MaxLength < 60)
                            {
                                vIVistaDBTableSchemaOptions.AlterColumnType("CreditNoteUnAllocatedColor", VistaDBType.NVarChar, 60, vColumn.CodePage);
                                vOptionsChanged = true;
                            }
                        }

                        // Same widening rule for InvoicePaidColor: only an existing column below
                        // 60 characters is altered.
                        if (ICTableColumnExists(vIVistaDBTableSchemaOptions, "InvoicePaidColor"))
                        {
                            IVistaDBColumnAttributes vColumn = vIVistaDBTableSchemaOptions["InvoicePaidColor"];

                            if (vColumn.MaxLength < 60)
                            {
                                vIVistaDBTableSchemaOptions.AlterColumnType("InvoicePaidColor", VistaDBType.NVarChar, 60, vColumn.CodePage);
                                vOptionsChanged = true;
                            }
                        }

                        // Same widening rule for InvoiceUnPaidColor.
                        if (ICTableColumnExists(vIVistaDBTableSchemaOptions, "InvoiceUnPaidColor"))
                        {
                            IVistaDBColumnAttributes vColumn = vIVistaDBTableSchemaOptions["InvoiceUnPaidColor"];

                            if (vColumn.MaxLength < 60)
                            {
                                vIVistaDBTableSchemaOptions.AlterColumnType("InvoiceUnPaidColor", VistaDBType.NVarChar, 60, vColumn.CodePage);
                                vOptionsChanged = true;
                            }
                        }

                        // Same widening rule for InvoiceVoidColor.
                        if (ICTableColumnExists(vIVistaDBTableSchemaOptions, "InvoiceVoidColor"))
                        {
                            IVistaDBColumnAttributes vColumn = vIVistaDBTableSchemaOptions["InvoiceVoidColor"];

                            if (vColumn.MaxLength < 60)
                            {
                                vIVistaDBTableSchemaOptions.AlterColumnType("InvoiceVoidColor", VistaDBType.NVarChar, 60, vColumn.CodePage);
                                vOptionsChanged = true;
                            }
                        }

                        // Same widening rule for InvoiceOverDueColor.
                        if (ICTableColumnExists(vIVistaDBTableSchemaOptions, "InvoiceOverDueColor"))
                        {
                            IVistaDBColumnAttributes vColumn = vIVistaDBTableSchemaOptions["InvoiceOverDueColor"];

                            if (vColumn.MaxLength < 60)
                            {
                                vIVistaDBTableSchemaOptions.AlterColumnType("InvoiceOverDueColor", VistaDBType.NVarChar, 60, vColumn.CodePage);
                                vOptionsChanged = true;
                            }
                        }

                        // Set when any column was added or widened above, so all Options edits are
                        // applied in one AlterTable call.
                        if (vOptionsChanged)
                        {
                            vIVistaDBDatabase.AlterTable("Options", vIVistaDBTableSchemaOptions);
                        }
                    }
                    catch (Exception)
                    {
                        // A failure here clears the result; the email template tables are still
                        // processed.
                        vSuccess = false;
                    }
                }
                else
                {
                    // Reached only when Options is still absent after the creation attempt above.
                    vSuccess = false;
                }


                // For each of the four email template tables, an existing table gets attachment
                // and bcc added if missing, and a missing table is created with its full column
                // set. This existing-table branch has no try. An exception from it is not turned
                // into a false result: it leaves UpdateDB and skips FinishDBUpdate and the data
                // steps.
                if (vIVistaDBDatabase.TableExists("InvoiceEmailTemplate"))
                {
                    // Edits follow the same pattern as the tables above: they stay in memory until
                    // AlterTable.
                    IVistaDBTableSchema vIVistaDBTableSchemaEmailTemplate = vIVistaDBDatabase.TableSchema("InvoiceEmailTemplate");
                    bool vTemplateChanged = false;

                    if (ICTableColumnExists(vIVistaDBTableSchemaEmailTemplate, "attachment") == false)
                    {
                        vTemplateChanged = true;
                        // attachment gets 255 characters and bcc 85, matching the widths used when
                        // the table is created below.
                        vIVistaDBTableSchemaEmailTemplate.AddColumn("attachment", VistaDBType.NVarChar, 255);
                        vIVistaDBTableSchemaEmailTemplate.DefineColumnAttributes("attachment", true, false, false, false, null, null);
                    }

                    if (ICTableColumnExists(vIVistaDBTableSchemaEmailTemplate, "bcc") == false)
                    {
                        vTemplateChanged = true;
                        vIVistaDBTableSchemaEmailTemplate.AddColumn("bcc", VistaDBType.NVarChar, 85);
                        vIVistaDBTableSchemaEmailTemplate.DefineColumnAttributes("bcc", true, false, false, false, null, null);
                    }

                    if (vTemplateChanged)
                    {
                        vIVistaDBDatabase.AlterTable("InvoiceEmailTemplate", vIVistaDBTableSchemaEmailTemplate);
                    }
                }
                else
                {
                    // Creation is guarded, so a failure here only clears vSuccess.
                    try
                    {
                        IVistaDBTableSchema vIVistaDBTableSchemaNew = vIVistaDBDatabase.NewTable("InvoiceEmailTemplate");

                        vIVistaDBTableSchemaNew.AddColumn("ID", VistaDBType.Int);
                        vIVistaDBTableSchemaNew.DefineIndex("ID", "ID", true, true);
                        vIVistaDBTableSchemaNew.DefineIdentity("ID", "1", "1");
                        // cc, bcc, subject and attachment get no DefineColumnAttributes call,
                        // unlike the columns added to existing tables. body is a Text column with
                        // no length.
                        vIVistaDBTableSchemaNew.AddColumn("cc", VistaDBType.NVarChar, 85);
                        vIVistaDBTableSchemaNew.AddColumn("bcc", VistaDBType.NVarChar, 85);
                        vIVistaDBTableSchemaNew.AddColumn("subject", VistaDBType.NVarChar, 85);
                        vIVistaDBTableSchemaNew.AddColumn("body", VistaDBType.Text);
                        vIVistaDBTableSchemaNew.AddColumn("attachment", VistaDBType.NVarChar, 255);

                        // The returned handle is only disposed. The table's existence is what
                        // later calls check for.
                        IVistaDBTable vIVistaDBTableNew = vIVistaDBDatabase.CreateTable(vIVistaDBTableSchemaNew, true, false);

                        if (vIVistaDBTableNew != null)
                        {
                            vIVistaDBTableNew.Dispose();
                        }
                    }
                    catch (Exception)
                    {
                        vSuccess = false;
                    }
                }

                // QuoteEmailTemplate goes through the same steps as InvoiceEmailTemplate,
                // including the unguarded existing-table branch.
                if (vIVistaDBDatabase.TableExists("QuoteEmailTemplate"))
                {
                    IVistaDBTableSchema vIVistaDBTableSchemaEmailTemplate = vIVistaDBDatabase.TableSchema("QuoteEmailTemplate");
                    bool vTemplateChanged = false;

                    if (ICTableColumnExists(vIVistaDBTableSchemaEmailTemplate, "attachment") == false)
                    {
                        vTemplateChanged = true;
                        vIVistaDBTableSchemaEmailTemplate.AddColumn("attachment", VistaDBType.NVarChar, 255);
                        vIVistaDBTableSchemaEmailTemplate.DefineColumnAttributes("attachment", true, false, false, false, null, null);
                    }

                    if (ICTableColumnExists(vIVistaDBTableSchemaEmailTemplate, "bcc") == false)
                    {
                        vTemplateChanged = true;
                        vIVistaDBTableSchemaEmailTemplate.AddColumn("bcc", VistaDBType.NVarChar, 85);
                        vIVistaDBTableSchemaEmailTemplate.DefineColumnAttributes("bcc", true, false, false, false, null, null);
                    }

                    if (vTemplateChanged)
                    {
                        vIVistaDBDatabase.AlterTable("QuoteEmailTemplate", vIVistaDBTableSchemaEmailTemplate);
                    }
                }
                else
                {
                    try
                    {
                        // Built with the same columns and widths as the invoice template table.
                        IVistaDBTableSchema vIVistaDBTableSchemaNew = vIVistaDBDatabase.NewTable("QuoteEmailTemplate");

                        vIVistaDBTableSchemaNew.AddColumn("ID", VistaDBType.Int);
                        vIVistaDBTableSchemaNew.DefineIndex("ID", "ID", true, true);
                        vIVistaDBTableSchemaNew.DefineIdentity("ID", "1", "1");
                        vIVistaDBTableSchemaNew.AddColumn("cc", VistaDBType.NVarChar, 85);
                        vIVistaDBTableSchemaNew.AddColumn("bcc", VistaDBType.NVarChar, 85);
                        vIVistaDBTableSchemaNew.AddColumn("subject", VistaDBType.NVarChar, 85);
                        vIVistaDBTableSchemaNew.AddColumn("body", VistaDBType.Text);
                        vIVistaDBTableSchemaNew.AddColumn("attachment", VistaDBType.NVarChar, 255);

                        IVistaDBTable vIVistaDBTableNew = vIVistaDBDatabase.CreateTable(vIVistaDBTableSchemaNew, true, false);

                        if (vIVistaDBTableNew != null)
                        {
                            vIVistaDBTableNew.Dispose();
                        }
                    }
                    catch (Exception)
                    {
                        vSuccess = false;
                    }
                }

                // CreditNoteEmailTemplate goes through the same steps as the other template
                // tables.
                if (vIVistaDBDatabase.TableExists("CreditNoteEmailTemplate"))
                {
                    IVistaDBTableSchema vIVistaDBTableSchemaEmailTemplate = vIVistaDBDatabase.TableSchema("CreditNoteEmailTemplate");
                    bool vTemplateChanged = false;

                    if (ICTableColumnExists(vIVistaDBTableSchemaEmailTemplate, "attachment") == false)
                    {
                        vTemplateChanged = true;
                        vIVistaDBTableSchemaEmailTemplate.AddColumn("attachment", VistaDBType.NVarChar, 255);
                        vIVistaDBTableSchemaEmailTemplate.DefineColumnAttributes("attachment", true, false, false, false, null, null);
                    }

                    if (ICTableColumnExists(vIVistaDBTableSchemaEmailTemplate, "bcc") == false)
                    {
                        vTemplateChanged = true;
                        vIVistaDBTableSchemaEmailTemplate.AddColumn("bcc", VistaDBType.NVarChar, 85);
                        vIVistaDBTableSchemaEmailTemplate.DefineColumnAttributes("bcc", true, false, false, false, null, null);
                    }

                    if (vTemplateChanged)
                    {
                        vIVistaDBDatabase.AlterTable("CreditNoteEmailTemplate", vIVistaDBTableSchemaEmailTemplate);
                    }
                }
                else
                {
                    try
                    {
                        // Built with the same columns and widths as the invoice and quote template
                        // tables.
                        IVistaDBTableSchema vIVistaDBTableSchemaNew = vIVistaDBDatabase.NewTable("CreditNoteEmailTemplate");

                        vIVistaDBTableSchemaNew.AddColumn("ID", VistaDBType.Int);
                        vIVistaDBTableSchemaNew.DefineIndex("ID", "ID", true, true);
                        vIVistaDBTableSchemaNew.DefineIdentity("ID", "1", "1");
                        vIVistaDBTableSchemaNew.AddColumn("cc", VistaDBType.NVarChar, 85);
                        vIVistaDBTableSchemaNew.AddColumn("bcc", VistaDBType.NVarChar, 85);
                        vIVistaDBTableSchemaNew.AddColumn("subject", VistaDBType.NVarChar, 85);
                        vIVistaDBTableSchemaNew.AddColumn("body", VistaDBType.Text);
                        vIVistaDBTableSchemaNew.AddColumn("attachment", VistaDBType.NVarChar, 255);

                        IVistaDBTable vIVistaDBTableNew = vIVistaDBDatabase.CreateTable(vIVistaDBTableSchemaNew, true, false);

                        if (vIVistaDBTableNew != null)
                        {
                            vIVistaDBTableNew.Dispose();
                        }
                    }
                    catch (Exception)
                    {
                        vSuccess = false;
                    }
                }

                // StatementEmailTemplate is checked for attachment and bcc like the other template
                // tables.
                if (vIVistaDBDatabase.TableExists("StatementEmailTemplate"))
                {
                    IVistaDBTableSchema vIVistaDBTableSchemaEmailTemplate = vIVistaDBDatabase.TableSchema("StatementEmailTemplate");
                    bool vTemplateChanged = false;

                    if (ICTableColumnExists(vIVistaDBTableSchemaEmailTemplate, "attachment") == false)
                    {
                        vTemplateChanged = true;
                        vIVistaDBTableSchemaEmailTemplate.AddColumn("attachment", VistaDBType.NVarChar, 255);
                        vIVistaDBTableSchemaEmailTemplate.DefineColumnAttributes("attachment", true, false, false, false, null, null);
                    }

                    if (ICTableColumnExists(vIVistaDBTableSchemaEmailTemplate, "bcc") == false)
                    {
                        vTemplateChanged = true;
                        vIVistaDBTableSchemaEmailTemplate.AddColumn("bcc", VistaDBType.NVarChar, 85);
                        vIVistaDBTableSchemaEmailTemplate.DefineColumnAttributes("bcc", true, false, false, false, null, null);
                    }

                    if (vTemplateChanged)
                    {
                        vIVistaDBDatabase.AlterTable("StatementEmailTemplate", vIVistaDBTableSchemaEmailTemplate);
                    }
                }
                else
                {
                    try
                    {
                        // This created table has no attachment column. On a later call the table
                        // exists, the attachment check finds the column missing, and AlterTable
                        // adds it at 255 characters.
                        IVistaDBTableSchema vIVistaDBTableSchemaNew = vIVistaDBDatabase.NewTable("StatementEmailTemplate");

                        vIVistaDBTableSchemaNew.AddColumn("ID", VistaDBType.Int);
                        vIVistaDBTableSchemaNew.DefineIndex("ID", "ID", true, true);
                        vIVistaDBTableSchemaNew.DefineIdentity("ID", "1", "1");
                        vIVistaDBTableSchemaNew.AddColumn("cc", VistaDBType.NVarChar, 85);
                        vIVistaDBTableSchemaNew.AddColumn("bcc", VistaDBType.NVarChar, 85);
                        vIVistaDBTableSchemaNew.AddColumn("subject", VistaDBType.NVarChar, 85);
                        vIVistaDBTableSchemaNew.AddColumn("body", VistaDBType.Text);

                        IVistaDBTable vIVistaDBTableNew = vIVistaDBDatabase.CreateTable(vIVistaDBTableSchemaNew, true, false);

                        if (vIVistaDBTableNew != null)
                        {
                            vIVistaDBTableNew.Dispose();
                        }
                    }
                    catch (Exception)
                    {
                        vSuccess = false;
                    }
                }

                // PART - Management Options
                if (vIVistaDBDatabase.TableExists("Management") == false)
                {
                    // Management is only created, never altered; an existing Management table is
                    // left alone.
                    try
                    {
                        IVistaDBTableSchema vIVistaDBTableSchemaCompanyManagement = vIVistaDBDatabase.NewTable("Management");

                        vIVistaDBTableSchemaCompanyManagement.AddColumn("ID", VistaDBType.Int);
                        vIVistaDBTableSchemaCompanyManagement.DefineIndex("ID", "ID", true, true);
                        vIVistaDBTableSchemaCompanyManagement.DefineIdentity("ID", "1", "1");
                        // LastPackDate is a DateTime column, and no row is inserted here.
                        // aManagementTableCreated is how the caller learns the table is new and
                        // empty.
                        vIVistaDBTableSchemaCompanyManagement.AddColumn("LastPackDate", VistaDBType.DateTime);

                        IVistaDBTable vIVistaDBTableCompanyManagement = vIVistaDBDatabase.CreateTable(vIVistaDBTableSchemaCompanyManagement, true, false);

                        if (vIVistaDBTableCompanyManagement != null)
                        {
                            vIVistaDBTableCompanyManagement.Dispose();
                        }

                        // Set only after CreateTable returns without throwing, so a failed
                        // creation leaves the caller's flag false.
                        aManagementTableCreated = true;
                    }
                    catch (Exception)
                    {
                        vSuccess = false;
                    }
                }

                // Like Management, ListValues is created when absent and otherwise left untouched.
                if (vIVistaDBDatabase.TableExists("ListValues") == false)
                {
                    try
                    {
                        IVistaDBTableSchema vIVistaDBTableSchemaListValues = vIVistaDBDatabase.NewTable("ListValues");

                        vIVistaDBTableSchemaListValues.AddColumn("ID", VistaDBType.Int);
                        vIVistaDBTableSchemaListValues.DefineIndex("ID", "ID", true, true);
                        vIVistaDBTableSchemaListValues.DefineIdentity("ID", "1", "1");
                        // Each row pairs a list name of up to 50 characters with a value of up to
                        // 100.
                        vIVistaDBTableSchemaListValues.AddColumn("ListName", VistaDBType.NVarChar, 50);
                        vIVistaDBTableSchemaListValues.AddColumn("Value", VistaDBType.NVarChar, 100);

                        IVistaDBTable vIVistaDBTableListValues = vIVistaDBDatabase.CreateTable(vIVistaDBTableSchemaListValues, true, false);

                        if (vIVistaDBTableListValues != null)
                        {
                            vIVistaDBTableListValues.Dispose();
                        }

                        // Records the creation so default rows can be added after the exclusive
                        // handle is closed.
                        vListValuesCreated = true;
                    }
                    catch (Exception)
                    {
                        // On failure vListValuesCreated stays false, so no default rows are
                        // attempted later.
                        vSuccess = false;
                    }
                }
            }

            // Runs after the using block has disposed the database handle, whether or not vSuccess
            // is still true.
            FinishDBUpdate(aXmlConnectionDoc);

            // When no data update is required the method returns here. In that case
            // AddDefaultListValues is not called, even if ListValues was just created.
            if (DBDataUpdateRequired(aXmlConnectionDoc) == false)
            {
                return vSuccess;
            }

            // Runs after the schema pass has finished and the handle is closed, so it works
            // against the altered table layout.
            UpdateDBData(aXmlConnectionDoc);

            if (vListValuesCreated)
            {
                // Seeds the new ListValues table. It runs only after UpdateDBData, and only in a
                // call that created the table.
                AddDefaultListValues(aXmlConnectionDoc);
            }

            // The data steps do not change the result, which reflects only the schema pass.
            return vSuccess;
        }

        #endregion

        #region DB Write / Check Functions 

        /// <summary>
        /// Reports whether the schema has a column named aColumnName, treating a null result from
        /// Find as absent. Every column check in UpdateDB goes through it, both before adding a
        /// column and before reading one to widen.
        /// </summary>
        private static bool ICTableColumnExists(IVistaDBTableSchema aIVistaDBTableSchema, string aColumnName)
        {
            // Only the null test is used; the returned attributes are not read here.
            IVistaDBColumnAttributes vIVistaDBColumnAttributes = aIVistaDBTableSchema.Find(aColumnName);

            return (vIVistaDBColumnAttributes != null);
        }

        #endregion
	}
}
