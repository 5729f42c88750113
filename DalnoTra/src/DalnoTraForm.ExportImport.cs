/*
 * Handles the main form's export and import commands. The invoice, quote, statement and report
 * exports each ask for a PDF path through a SaveFileDialog and pass it to a printer object or to
 * the reports view, showing an error box if anything throws. The catalog and customer routines
 * move product and customer lists to and from XML through CSimpleXmlElement. On import they merge
 * records into the lists read from dataAccess, matching by trimmed item code or tag: matches are
 * updated and new entries get fresh IDs, and everything is committed at the end. Several handlers
 * return early unless IsDatabaseOpen is true, and the import handlers reload their view
 * afterwards.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using C1.Win.C1Ribbon;
using PelviMexUtilities;
using ElneZo;
using System;
using System.IO;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using VistaDB.DDA;

namespace DalnoTra
{
	/// <summary>
	/// The program's main form. 
	/// </summary>
	public partial class DalnoTraForm : C1.Win.C1Ribbon.C1RibbonForm
    {
        /// <summary>
        /// Exports the invoice selected in the invoice view as a PDF. The selection is read once
        /// before the dialog to suggest a file name and again after it to do the export. With no
        /// selection the dialog opens with an empty name, and the later IsCreditNote access on the
        /// null invoice ends in the catch block's message.
        /// </summary>
        private void btnExportSelectedInvoice_Click(object sender, System.EventArgs e)
        {
            if (!IsDatabaseOpen())
            {
                return;
            }

            String fileName = "";

            // actualInvoice is a field of the form rather than a local, so the selection is stored
            // on the form as well as used here.
            actualInvoice = (CInvoiceData)invoices.GetSelectedInvoice();
            if (actualInvoice != null)
            {
                fileName = actualInvoice.GetDefaultFileName();
            }

            SaveFileDialog folderDlg = new SaveFileDialog();

            folderDlg.AddExtension = true;
            folderDlg.DefaultExt = "pdf";
            folderDlg.FileName = fileName;
            folderDlg.Title = "Export to PDF";
            folderDlg.OverwritePrompt = true;
            folderDlg.Filter = "PDF Files (*.pdf)|*.pdf";

            if (folderDlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The selection is read again after the modal dialog closes, so the PDF is
                    // built from whatever is selected at this point.
                    actualInvoice = (CInvoiceData)invoices.GetSelectedInvoice();

                    CInvoicePrinter printer = new CInvoicePrinter(printDocument1);

                    // The two calls differ only in the fifth argument, which is true only for a
                    // credit note; the meaning of each positional flag lives in CInvoicePrinter.
                    if (actualInvoice.IsCreditNote)
                    {
                        printer.PrintInvoice(dataAccess, actualInvoice, false, false, true, false, folderDlg.FileName);
                    }
                    else
                    {
                        printer.PrintInvoice(dataAccess, actualInvoice, false, false, false, false, folderDlg.FileName);
                    }

                    printer.Dispose();
                }
                catch (Exception)
                {
                    MessageBox.Show("A problem occurred in exporting the invoice. \nPlease verify that the print preview is generating correctly. If all else fails, please contact PelviMex technical support for assistance.", CUtilities.APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Quote export follows the same steps as invoice export, but reads from the quote view and
        /// stores the selection in the latestQuote field.
        /// </summary>
        private void btnExportSelectedQuote_Click(object sender, System.EventArgs e)
        {
            if (!IsDatabaseOpen())
            {
                return;
            }

            String fileName = "";

            latestQuote = (CInvoiceData)quotes.GetSelectedQuote();
            if (latestQuote != null)
            {
                fileName = latestQuote.GetDefaultFileName();
            }

            SaveFileDialog folderDlg = new SaveFileDialog();

            folderDlg.AddExtension = true;
            folderDlg.DefaultExt = "pdf";
            folderDlg.FileName = fileName;
            folderDlg.Title = "Export to PDF";
            folderDlg.OverwritePrompt = true;
            folderDlg.Filter = "PDF Files (*.pdf)|*.pdf";

            if (folderDlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    latestQuote = (CInvoiceData)quotes.GetSelectedQuote();

                    CInvoicePrinter printer = new CInvoicePrinter(printDocument1);

                    // Quotes use the same invoice printer; of the four flags, only the fourth is
                    // set here, while the invoice calls above set at most the fifth.
                    printer.PrintInvoice(dataAccess, latestQuote, false, true, false, false, folderDlg.FileName);
                }
                catch (Exception)
                {
                    MessageBox.Show("A problem occurred in exporting the invoice. \nPlease verify that the print preview is generating correctly. If all else fails, please contact PelviMex technical support for assistance.", CUtilities.APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Exports a statement for the selected customer as a PDF.
        /// </summary>
        private void btnExportStatementPDF_Click(object sender, System.EventArgs e)
        {
            if (!IsDatabaseOpen())
            {
                return;
            }

            string path = "";
            CCustomerData customer = (CCustomerData)customers.GetSelectedCustomer();
            if (customer != null)
            {
                // The suggested name is built from the customer tag with spaces turned into
                // underscores and invalid characters removed, then "_Statement" appended. For
                // example, tag "Acme Ltd" gives "Acme_Ltd_Statement" and, after ChangeExtension,
                // "Acme_Ltd_Statement.pdf".
                path = CUtilities.RemoveInvalidFileNameChars(customer.GetTag().Replace(" ", "_"));
                path = path + "_Statement";
                // If the built name is rejected, the dialog opens with no suggestion rather than
                // an unusable one; with no selected customer the name also stays empty.
                if (CUtilities.IsValidFileName(path))
                {
                    path = Path.ChangeExtension(path, "pdf");
                }
                else
                {
                    path = "";
                }
            }
            SaveFileDialog folderDlg = new SaveFileDialog();

            folderDlg.AddExtension = true;
            folderDlg.DefaultExt = "pdf";
            folderDlg.FileName = path;
            folderDlg.Title = "Export to PDF";
            folderDlg.OverwritePrompt = true;
            folderDlg.Filter = "PDF Files (*.pdf)|*.pdf";

            if (folderDlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    CStatementPrinter printer = new CStatementPrinter(printDocument1);
                    // The statement printer receives two customers from the view, the statement
                    // customer and the selected customer, plus the path the user chose.
                    printer.PrintStatement(dataAccess, customers.GetStatementCustomer(), customers.GetSelectedCustomer(), folderDlg.FileName);
                }
                catch (Exception)
                {
                    MessageBox.Show("A problem occurred in exporting the customer's statement. \nPlease verify that the print preview is generating correctly. If all else fails, please contact PelviMex technical support for assistance.", CUtilities.APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Report export has no database check and no suggested name. It shows the same error when
        /// SaveReportAsPDF returns false as when it throws.
        /// </summary>
        private void btnExportReport_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog folderDlg = new SaveFileDialog();

            folderDlg.AddExtension = true;
            folderDlg.DefaultExt = "pdf";
            folderDlg.FileName = "";
            folderDlg.Title = "Export to PDF";
            folderDlg.OverwritePrompt = true;
            folderDlg.Filter = "PDF Files (*.pdf)|*.pdf";

            if (folderDlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    if (!reports.SaveReportAsPDF(folderDlg.FileName))
                    {
                        MessageBox.Show("A problem occurred in exporting the report. \nPlease verify that the print preview is generating correctly. If all else fails, please contact PelviMex technical support for assistance.", CUtilities.APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("A problem occurred in exporting the report. \nPlease verify that the print preview is generating correctly. If all else fails, please contact PelviMex technical support for assistance.", CUtilities.APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Writes every product from the database to an XML catalog file chosen by the user.
        /// </summary>
        private void ExportCatalog()
        {
            SaveFileDialog folderDlg = new SaveFileDialog();

            folderDlg.AddExtension = true;
            folderDlg.DefaultExt = "xml";
            folderDlg.FileName = "";
            folderDlg.Title = "Save Catalog File";
            folderDlg.OverwritePrompt = true;
            folderDlg.Filter = "Catalog (*.xml)|*.xml";

            if (folderDlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    CSimpleXmlElement itemCodes = new CSimpleXmlElement("Products");
                    // The variable is reassigned to the element returned by Add, so the product
                    // list and the Save call both go through this ItemCodes element. ImportCatalog
                    // looks for an element of that name under the root it loads.
                    itemCodes = (CSimpleXmlElement)itemCodes.Add("ItemCodes");
                    ((ProductDataList)dataAccess.GetAllProducts()).SaveToXml(itemCodes);
                    itemCodes.Save(folderDlg.FileName, true);
                    MessageBox.Show("Catalog saved.", CUtilities.APPLICATION_TITLE, MessageBoxButtons.OK);
                }
                catch (Exception)
                {
                    MessageBox.Show("A problem occurred in saving the catalog. \nPlease verify that the catalog exists. If all else fails, please contact PelviMex technical support for assistance.", CUtilities.APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Merges products from an XML catalog into the database after the user confirms. Each
        /// imported product is keyed by its trimmed item code, and entries whose code is blank are
        /// skipped. A product whose code already exists updates the existing record, and any other
        /// is appended with a new ID. Updates are written one at a time inside the loop, new
        /// products in a single batch after it, and both are committed together at the end.
        /// </summary>
        private void ImportCatalog()
        {
            if (MessageBox.Show("This action will overwrite all products already in the Catalog. \nDo you want to proceed?", CUtilities.APPLICATION_TITLE, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK)
            {
                return;
            }

            OpenFileDialog folderDlg = new OpenFileDialog();

            folderDlg.AddExtension = true;
            folderDlg.DefaultExt = "xml";
            folderDlg.FileName = "";
            folderDlg.Title = "Select Catalog File";
            folderDlg.Filter = "Catalog (*.xml)|*.xml";

            // The try also covers the dialog, the file load and the database calls, so any failure
            // ends in the single message below.
            try
            {
                if (folderDlg.ShowDialog() == DialogResult.OK)
                {
                    string file = folderDlg.FileName;

                    ProductDataList importedProds = new ProductDataList();

                    CSimpleXmlElement ce = (CSimpleXmlElement)CSimpleXmlElement.Load(file);

                    CSimpleXmlElement itemCodes = (CSimpleXmlElement)ce.Get("ItemCodes");

                    // A file without an ItemCodes element changes nothing and shows no message.
                    if (itemCodes != null)
                    {
                        importedProds.LoadFromXml(itemCodes, true);
                        int count = importedProds.Count;
                        ProductDataList originalProds = (ProductDataList)dataAccess.GetAllProducts();
                        List<ProductData> prodsToBeAdded = new List<ProductData>();
                        for (int i = 0; i < count; i++)
                        {
                            ProductData prod = (ProductData)importedProds[i];
                            // The trimmed code is written back into the imported product, so "
                            // AB-1 " is both matched and stored as "AB-1".
                            prod.ItemCode = prod.ItemCode.Trim();
                            if (prod.ItemCode != "")
                            {
                                ProductData matchingProd = (ProductData)originalProds.GetProductByItemCode(prod.ItemCode);
                                if (matchingProd != null)
                                {
                                    // Update is called on the imported product with the existing
                                    // one as argument, and it is the existing record that is then
                                    // written back with UpdateProduct.
                                    prod.Update(matchingProd, false);
                                    dataAccess.UpdateProduct(matchingProd);
                                }
                                else
                                {
                                    prod.SetID(originalProds.GetNextNewID());
                                    // The new product is added to originalProds straight away, not
                                    // just to the batch, so later lookups and ID requests in this
                                    // loop run against a list that already includes it.
                                    originalProds.Add(prod);
                                    prodsToBeAdded.Add(prod);
                                }
                            }
                        }
                        // New products are inserted in one AddProducts call only when there is at
                        // least one.
                        if (prodsToBeAdded.Count != 0)
                        {
                            dataAccess.AddProducts(prodsToBeAdded);
                            prodsToBeAdded.Clear();
                        }
                        if (dataAccess != null)
                        {
                            dataAccess.Commit();
                        }
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("A problem occurred in importing the catalog. \nPlease verify that the catalog file is valid. If all else fails, please contact PelviMex technical support for assistance.", CUtilities.APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// After the import the product view is reloaded whether the user cancelled, succeeded or
        /// hit an error, since ImportCatalog handles its own errors.
        /// </summary>
        private void btnCatalogImport_Click(Object sender, System.EventArgs e)
        {
            if (!IsDatabaseOpen())
            {
                return;
            }

            ImportCatalog();
            products.LoadData(dataAccess);
        }

        /// <summary>
        /// Merges customers from an XML file into the database after the user confirms, keyed by
        /// trimmed tag, with blank tags skipped. A customer whose tag matches an existing one
        /// updates that record only if the two differ. Other customers get a new ID, are inserted
        /// in one batch, and have Create called on each of them before the commit.
        /// </summary>
        private void ImportCustomers()
        {
            if (MessageBox.Show("This action will overwrite existing customers with the same name as found in the import file. \nDo you want to proceed?", CUtilities.APPLICATION_TITLE, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK)
            {
                return;
            }

            OpenFileDialog folderDlg = new OpenFileDialog();

            folderDlg.AddExtension = true;
            folderDlg.DefaultExt = "xml";
            folderDlg.FileName = "";
            folderDlg.Title = "Select Customer Data File";
            folderDlg.Filter = "Customer Data (*.xml)|*.xml";

            try
            {
                if (folderDlg.ShowDialog() == DialogResult.OK)
                {
                    string file = folderDlg.FileName;

                    CCustomerDataList importedCustomers = new CCustomerDataList();

                    CSimpleXmlElement ce = (CSimpleXmlElement)CSimpleXmlElement.Load(file);

                    CSimpleXmlElement customerList = (CSimpleXmlElement)ce.Get("Customers");

                    if (customerList != null)
                    {
                        importedCustomers.LoadFromXml(customerList, true);
                        int cnt = importedCustomers.Count;
                        CCustomerDataList customersInHand = (CCustomerDataList)dataAccess.GetAllCustomers();
                        List<CCustomerData> customersToBeAdded = new List<CCustomerData>();
                        for (int i = 0; i < cnt; i++)
                        {
                            CCustomerData customer = (CCustomerData)importedCustomers[i];
                            // The trimmed tag is stored back on the imported customer, so it is
                            // both the lookup key and the saved value.
                            customer.SetTag(customer.GetTag().Trim());
                            if (customer.GetTag() != "")
                            {
                                CCustomerData matchingCustomer = (CCustomerData)customersInHand.GetCustomerByTag(customer.GetTag());
                                if (matchingCustomer == null)
                                {
                                    customer.SetID(customersInHand.GetNextNewID());
                                    // Adding to customersInHand at once means later lookups in
                                    // this loop see this customer too.
                                    customersInHand.Add(customer);
                                    customersToBeAdded.Add(customer);
                                }
                                else
                                {
                                    // The Equals check means UpdateCustomer runs only when the
                                    // imported data differs from the stored customer.
                                    if (!customer.Equals(matchingCustomer))
                                    {
                                        customer.Update(matchingCustomer, false, false);
                                        dataAccess.UpdateCustomer(matchingCustomer);
                                    }
                                }
                            }
                        }
                        if (customersToBeAdded.Count != 0)
                        {
                            dataAccess.AddCustomers(customersToBeAdded);
                            foreach (CCustomerData customer in customersToBeAdded)
                            {
                                // Create runs on each new customer after the batch insert and
                                // before Commit.
                                customer.Create();
                            }
                            customersToBeAdded.Clear();
                        }
                        if (dataAccess != null)
                        {
                            dataAccess.Commit();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the other routines here, a failure is passed to LogException and no
                // message box is shown from this method.
                LogException(ex);
            }
        }

        /// <summary>
        /// The import and the customer view reload both run only when IsDatabaseOpen is true; the
        /// reload passes null as its second argument.
        /// </summary>
        private void btnCustomerCatalogImport_Click(Object sender, System.EventArgs e)
        {
            if (IsDatabaseOpen())
            {
                ImportCustomers();
                customers.LoadData(dataAccess, null);
            }
        }

        /// <summary>
        /// Writes every customer from the database to an XML file chosen by the user. The routine
        /// makes no database check of its own.
        /// </summary>
        private void ExportAllCustomers()
        {
            SaveFileDialog folderDlg = new SaveFileDialog();

            folderDlg.AddExtension = true;
            folderDlg.DefaultExt = "xml";
            folderDlg.FileName = "";
            folderDlg.Title = "Save Customer Information File";
            folderDlg.OverwritePrompt = true;
            folderDlg.Filter = "Customer Data (*.xml)|*.xml";

            if (folderDlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    CSimpleXmlElement customerList = new CSimpleXmlElement("AllCustomers");
                    // The list is written under a Customers element, the name ImportCustomers
                    // looks for when it reads a file back.
                    customerList = (CSimpleXmlElement)customerList.Add("Customers");
                    ((CCustomerDataList)dataAccess.GetAllCustomers()).SaveToXml(customerList);
                    customerList.Save(folderDlg.FileName, true);
                    MessageBox.Show("Customer data saved.", CUtilities.APPLICATION_TITLE, MessageBoxButtons.OK);
                }
                catch (Exception)
                {
                    MessageBox.Show("A problem occurred in saving the customers information. \nPlease verify that the database is being accessed. If all else fails, please contact PelviMex technical support for assistance.", CUtilities.APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Reloads the product view using LoadData with no arguments, unlike the import handler,
        /// which passes dataAccess.
        /// </summary>
        private void btnRefreshProductCatalog_Click(object sender, System.EventArgs e)
        {
            products.LoadData();
        }

        private void btnAbout_Click(object sender, System.EventArgs e)
        {
            ShowAboutBox();
        }
    }
}
