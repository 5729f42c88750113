/*
 * Lists stored products and discounts with a search filter and edits the selected item in a
 * ProductEditNotesControl. Populate takes a CDataAccess and rebuilds the list on the UI thread.
 * Typing in the search box instead restarts a BackgroundWorker that filters the items, and its
 * completion handler rebuilds the rows. A row click first saves any pending edit through OkToClose
 * and ProductOK, then UpdateFields binds the new item and keeps a clone of it for Undo. Edits
 * reported by the editor switch the control to Edited, and SetMode reports which of New, Delete
 * and Undo are available through ButtonStates.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TaskPanelLibrary;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using C1.Win.C1SuperTooltip;
using SliQUtilities;

namespace DalnoTra
{
    /// <summary>
    /// splitContainer1 holds the search panel and list (inside splitContainer2) in one panel and
    /// the editor in the other. titledPanelNoProductHelp sits beside them and is shown in their
    /// place when no items exist.
    /// </summary>
    public class ProductDetailsControl : UserControl
    {
        /// <summary>
        /// The three flags tell subscribers whether New, Delete and Undo should be enabled. SetMode
        /// is the only place that raises it.
        /// </summary>
        public delegate void ButtonStatesHandler(bool NewEnabled, bool DeleteEnabled, bool UndoEnabled);
        /// <summary>
        /// Edit means nothing unsaved is pending. Edited means the editor reported a change that
        /// ProductOK has not yet saved.
        /// </summary>
        public enum T_MODE { Edit, Edited };

        #region Events

        /// <summary>
        /// Every raise is null-checked, so the control also works with no subscriber.
        /// </summary>
        public event ButtonStatesHandler ButtonStates;

        #endregion

        #region Member Variables

        /// <summary>
        /// Set by Populate and ASyncReFillProductList. Apart from SetProductModified, the methods
        /// here use it without a null check, so Populate must run before the list or the New, Copy
        /// and Delete commands are used.
        /// </summary>
        private CDataAccess mDataAccess = null;
        /// <summary>
        /// The item bound to the editor, or null when none is selected. ProductOK saves only when
        /// it is non-null, and Delete, Copy and Undo all act on it.
        /// </summary>
        private ProductData mEditProductData = null;
        /// <summary>
        /// A clone taken in UpdateFields each time an item is bound. Undo copies four fields back
        /// from it.
        /// </summary>
        private ProductData mOldProductData = null;
        private T_MODE mMode = T_MODE.Edit;
        /// <summary>
        /// The current filter worker, or null. CancelASyncReFill drops it and unhooks its handlers.
        /// </summary>
        private BackgroundWorker mWorker = null;
        // The search text that SearchMatch filters by, taken on the UI thread.
        private string mSearchText = "";

        private IContainer components = null;
        private SimpleDataListView mDataListView;
        private ImageList imageList1;
        private TitledPanel2 titledPanelNoProductHelp;
        private C1SuperLabel c1SuperLabel2;
        private ProductEditNotesControl mEditNotesControl;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private RoundPanel roundPanel1;
        private TextBox TextBoxDescription;
        private Label label3;
        private Button buttonClearText;

        #endregion

        #region Constructor
        
        public ProductDetailsControl()
        {
            InitializeComponent();
            
            // No ButtonStates subscriber exists yet, so the effect here is to give the editor's
            // Data the still-null mEditProductData.
            SetMode(T_MODE.Edit);
        }

        #endregion

        #region Private Helper Functions
        /// <summary>
        /// Edited enables all three commands. Edit enables Delete only while the list has rows,
        /// disables Undo, and rebinds the editor to mEditProductData. Because of that rebind, every
        /// switch back to Edit re-points the editor at the current item.
        /// </summary>
        private void SetMode(T_MODE NewMode)
        {
            mMode = NewMode;

            if (NewMode == T_MODE.Edited)
            {
                if (ButtonStates != null)
                    ButtonStates(true, true, true);
            }
            else
            {
                if (ButtonStates != null)
                    ButtonStates(true, (mDataListView.Count > 0), false);

                mEditNotesControl.Data = mEditProductData;
            }
        }

        /// <summary>
        /// Handles the editor's ProductUpdated event and is ignored until the connection is open.
        /// The first change raises ButtonStates once through SetMode. Each change then refreshes
        /// the row from the editor's data, so the list shows edits live, and sets Updated so that
        /// OkToClose or Validating will save.
        /// </summary>
        private void SetProductModified()
        {
            if (mDataAccess == null || !mDataAccess.ConnectionIsOpen)
                return;

            if (mMode != T_MODE.Edited)
                SetMode(T_MODE.Edited);

            UpdateListViewItem((ProductData)mEditNotesControl.Data); // Update list view item.

            mEditNotesControl.Updated = true;
        }

        /// <summary>
        /// A case-insensitive substring test; for example "wid" matches "Blue Widget". When Text is
        /// shorter than SearchTerm, the length check returns false without lowering either string.
        /// </summary>
        private static bool StringMatch(string SearchTerm, string Text)
        {
            return Text.Length >= SearchTerm.Length && Text.ToLower().Contains(SearchTerm.ToLower());
        }

        /// <summary>
        /// Reads the mSearchText field rather than the TextBox, because DoWork calls this on the
        /// worker thread. A null item, or a blank or all-space term, matches everything. Otherwise
        /// the term must appear in ItemCode or Description.
        /// </summary>
        private bool SearchMatch(ProductData SearchPD)
        {
            if (SearchPD == null)
                return true;

            string SearchTerm = mSearchText.Trim();

            if (SearchTerm == "")
                return true;
            else if (StringMatch(SearchTerm, SearchPD.ItemCode))
                return true;
            else if (StringMatch(SearchTerm, SearchPD.Description))
                return true;

            return false;
        }

        /// <summary>
        /// TextChanged is unhooked while the text is cleared, so no async refill starts. Populate
        /// then rebuilds the list itself.
        /// </summary>
        private void ClearSearchText()
        {
            TextBoxDescription.TextChanged -= new EventHandler(TextBoxDescription_TextChanged);
            TextBoxDescription.Text = "";
            TextBoxDescription.TextChanged += new EventHandler(TextBoxDescription_TextChanged);
        }

        /// <summary>
        /// Picks the first free name by appending 1, 2, 3 and so on; if the names ending in 1 and 2
        /// exist, the one ending in 3 is used. The item is not added to the list; the callers add
        /// and save it.
        /// </summary>
        private ProductData GenerateNewProduct()
        {
            string ProductName = Properties.Resources.NEW_PRODUCT_NAME;

            int Count = 1;

            string NewProductName = ProductName + Count.ToString();

            while (mDataAccess.ProductList.ProductRecord(NewProductName) != null)
            {
                Count++;

                NewProductName = ProductName + Count.ToString();
            }

            ProductData NewData = new ProductData(mDataAccess, ProductData.T_ITEM_KIND.Product);

            NewData.VATRate = mDataAccess.VATRates.DefaultVATRate(mDataAccess);

            NewData.ItemCode = NewProductName;

            NewData.UnitPrice = 1.0M;

            NewData.Description = Properties.Resources.NEW_PRODUCT_DESCRIPTION;

            return NewData;
        }

        /// <summary>
        /// Same naming loop as GenerateNewProduct. A new discount is a percentage using the first
        /// VAT rate in the collection, and its price of 10.0 is shown in the list with a "%"
        /// suffix.
        /// </summary>
        private ProductData GenerateNewDiscount()
        {
            string DiscountName = Properties.Resources.NEW_DISCOUNT_NAME;

            int Count = 1;

            string NewDiscountName = DiscountName + Count.ToString();

            while (mDataAccess.ProductList.ProductRecord(NewDiscountName) != null)
            {
                Count++;

                NewDiscountName = DiscountName + Count.ToString();
            }

            ProductData NewData = new ProductData(mDataAccess, ProductData.T_ITEM_KIND.Discount);

            NewData.DiscountType = ProductData.T_DISCOUNT.PERCENTAGE;

            NewData.VATRate = (CVATRate)mDataAccess.VATRates[0];

            NewData.ItemCode = NewDiscountName;

            NewData.UnitPrice = 10.0M;

            NewData.Description = Properties.Resources.NEW_DISCOUNT_DESCRIPTION;

            return NewData;
        }

        /// <summary>
        /// DeleteData is dereferenced for the prompt, so it must be non-null. Anything other than
        /// Yes leaves everything unchanged.
        /// </summary>
        private void CheckDelete(ProductData DeleteData)
        {
            string msg1 = Properties.Resources.CONFIRM_PRODUCT_DELETE;

            string msg2 = " " + DeleteData.ItemCode + "?";

            if (MessageBox.Show(msg1 + msg2, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // ProductList.Delete returns the item to show next, or null. The record is then
            // removed from storage and the list is rebuilt.
            ProductData NextData = (ProductData)mDataAccess.ProductList.Delete(DeleteData);

            mDataAccess.Delete(DeleteData);

            UpdateListView();

            if (NextData != null)
            {
                UpdateListViewItem(NextData);

                mEditProductData = NextData;

                mDataListView.SelectItemWithTag(mEditProductData);

                mEditNotesControl.Data = mEditProductData;
            }
            else if (mDataAccess.ProductList.NumberOfProducts == 0)
                UpdateFields(null);
        }

        /// <summary>
        /// The three branches are: an item, which shows the editor and snapshots a clone for Undo;
        /// null while items exist, which empties the editor; and null with no items, which shows
        /// the help panel instead. The final SetMode(Edit) binds the editor to Data.
        /// </summary>
        private void UpdateFields(ProductData Data)
        {
            mEditNotesControl.DataAccess = mDataAccess;

            mEditProductData = Data;

            // Detached so that SelectItemWithTag below does not re-enter
            // ListViewTableRows_Selected, which would run OkToClose and UpdateFields again.
            mDataListView.RowClickedEvent -= new SimpleDataListView.RowClicked(ListViewTableRows_Selected);

            if (Data != null)
            {
                titledPanelNoProductHelp.Visible = false;
                splitContainer2.Visible = true;
                splitContainer1.Visible = true;

                mOldProductData = (ProductData)Data.Clone();

                mDataListView.SelectItemWithTag(Data);
            }
            else if (mDataAccess.ProductList.NumberOfProducts != 0)
            {
                mOldProductData = null;

                mEditNotesControl.Data = null;

                titledPanelNoProductHelp.Visible = false;
                splitContainer2.Visible = true;
                splitContainer1.Visible = true;
            }
            else
            {
                mOldProductData = null;

                // Show the help panel in the middle of the control when there is nothing to edit.
                titledPanelNoProductHelp.Location = new Point((ClientRectangle.Width - titledPanelNoProductHelp.Width) / 2,
                    (ClientRectangle.Height - titledPanelNoProductHelp.Height) / 2);

                titledPanelNoProductHelp.Visible = true;
                splitContainer2.Visible = false;
                splitContainer1.Visible = false;
            }

            mDataListView.RowClickedEvent += new SimpleDataListView.RowClicked(ListViewTableRows_Selected);

            SetMode(T_MODE.Edit);
        }

        #endregion

        #region Populate

        /// <summary>
        /// Resets Updated, so any unsaved edit in the editor is dropped rather than saved. The
        /// search box is cleared silently before the synchronous rebuild.
        /// </summary>
        public void Populate(CDataAccess DataAccess)
        {
            mDataAccess = DataAccess;

            mEditNotesControl.DataAccess = DataAccess;

            mEditNotesControl.Updated = false;

            ClearSearchText();

            UpdateListView();
        }
        #endregion

        #region List View Routines

        /// <summary>
        /// Builds the same cells as UpdateListView: code, kind, formatted price (with "%" for
        /// percentage discounts) and, when VAT registered, the VAT rate. The cell count has to
        /// match the columns, which is 4 or 3. The row-click handler is unhooked around UpdateRow,
        /// as in UpdateFields.
        /// </summary>
        void UpdateListViewItem(ProductData Data)
        {
            string productItemKind = "";

            if (Data.ItemKind == ProductData.T_ITEM_KIND.Product)
                productItemKind = Properties.Resources.PRODUCT_ITEM_KIND;
            else
                productItemKind = Properties.Resources.DISCOUNT_ITEM_KIND;

            string productDescription = CFormatUtils.FormatCurrency(Data.UnitPrice);

            if (Data.ItemKind == ProductData.T_ITEM_KIND.Discount && Data.DiscountType == ProductData.T_DISCOUNT.PERCENTAGE)
                productDescription = productDescription + "%";

            string[] ArrayOfStrings;

            if (mDataAccess.CompanyData.VATRegistered)
                ArrayOfStrings = new string[] { Data.ItemCode, productItemKind, productDescription, Data.VATRate.VATRateString };
            else
                ArrayOfStrings = new string[] { Data.ItemCode, productItemKind, productDescription };

            mDataListView.BeginUpdate();

            mDataListView.RowClickedEvent -= new SimpleDataListView.RowClicked(ListViewTableRows_Selected);

            mDataListView.UpdateRow(ArrayOfStrings, Data);

            mDataListView.RowClickedEvent += new SimpleDataListView.RowClicked(ListViewTableRows_Selected);

            mDataListView.EndUpdate();
        }

        /// <summary>
        /// Appends the row with the same cells as UpdateListViewItem, selects it, and then binds it
        /// through UpdateFields, which also snapshots it for Undo.
        /// </summary>
        void AddListViewItem(ProductData Data)
        {
            string productItemKind = "";

            if (Data.ItemKind == ProductData.T_ITEM_KIND.Product)
                productItemKind = Properties.Resources.PRODUCT_ITEM_KIND;
            else
                productItemKind = Properties.Resources.DISCOUNT_ITEM_KIND;

            string productDescription = CFormatUtils.FormatCurrency(Data.UnitPrice);

            if (Data.ItemKind == ProductData.T_ITEM_KIND.Discount && Data.DiscountType == ProductData.T_DISCOUNT.PERCENTAGE)
                productDescription = productDescription + "%";

            string[] ArrayOfStrings;

            if (mDataAccess.CompanyData.VATRegistered)
                ArrayOfStrings = new string[] { Data.ItemCode, productItemKind, productDescription, Data.VATRate.VATRateString };
            else
                ArrayOfStrings = new string[] { Data.ItemCode, productItemKind, productDescription };

            mDataListView.BeginUpdate();

            mDataListView.AddRow(ArrayOfStrings, Data);

            mDataListView.EndUpdate();

            mDataListView.SelectItemWithTag(Data);

            UpdateFields(Data);
        }

        void UpdateProduct(ProductData Data)
        {
            UpdateListViewItem(Data);
        }

        /// <summary>
        /// A full synchronous rebuild: the columns are recreated, and the rows are filtered by a
        /// fresh copy of the search text. Events stay blocked while the rows are added.
        /// </summary>
        void UpdateListView()
        {
            string[] ColumnNamesArray = null;

            SliQListView.GLColumn.T_SORT_COMPARE_KIND[] SortCompareKindArray = null;

            string ProdName;

            string productDescription;

            mSearchText = TextBoxDescription.Text;
            mDataListView.BeginUpdate();

            mDataListView.Clear();

            mDataListView.BlockEvents = true;

            if (mDataAccess.CompanyData.VATRegistered)
            {
                ColumnNamesArray = new string[] {Properties.Resources.PRODUCT_NAME_COLUMN, Properties.Resources.ITEM_KIND_COLUMN, 
                        Properties.Resources.UNIT_PRICE_COLUMN, Properties.Resources.VAT_RATE_COLUMN };

                // Only the unit-price column (index 2) is set to sort numerically; the other
                // entries keep the enum's default value.
                SortCompareKindArray = new SliQListView.GLColumn.T_SORT_COMPARE_KIND[4];
                SortCompareKindArray[2] = SliQListView.GLColumn.T_SORT_COMPARE_KIND.Numeric;
            }
            else
            {
                ColumnNamesArray = new string[] { Properties.Resources.PRODUCT_NAME_COLUMN, Properties.Resources.ITEM_KIND_COLUMN, 
                        Properties.Resources.UNIT_PRICE_COLUMN };

                SortCompareKindArray = new SliQListView.GLColumn.T_SORT_COMPARE_KIND[3];
                SortCompareKindArray[2] = SliQListView.GLColumn.T_SORT_COMPARE_KIND.Numeric;
            }

            mDataListView.AddColumns(ColumnNamesArray, SortCompareKindArray);

            ProductDataList ProductList = mDataAccess.ProductList;

            if (ProductList != null)
            {
                // Products are listed first, then discounts.
                for (int Index = 0; Index < ProductList.NumberOfProducts; Index++)
                {
                    ProductData Data = (ProductData)ProductList.ProductAtIndex(Index);

                    if (Data.ItemKind == ProductData.T_ITEM_KIND.Product && SearchMatch(Data))
                    {
                        ProdName = Properties.Resources.PRODUCT_ITEM_KIND;

                        productDescription = CFormatUtils.FormatCurrency(Data.UnitPrice);

                        if (mDataAccess.CompanyData.VATRegistered)
                        {
                            string[] ArrayOfStrings = { Data.ItemCode, ProdName, productDescription, Data.VATRate.VATRateString };

                            mDataListView.AddRow(ArrayOfStrings, Data);
                        }
                        else
                        {
                            string[] ArrayOfStrings = { Data.ItemCode, ProdName, productDescription };

                            mDataListView.AddRow(ArrayOfStrings, Data);
                        }
                    }
                }

                for (int Index = 0; Index < ProductList.NumberOfProducts; Index++)
                {
                    ProductData Data = (ProductData)ProductList.ProductAtIndex(Index);

                    if (Data.ItemKind == ProductData.T_ITEM_KIND.Discount && SearchMatch(Data))
                    {
                        string productItemKind = "";
                        productItemKind = Properties.Resources.DISCOUNT_ITEM_KIND;

                        productDescription = CFormatUtils.FormatCurrency(Data.UnitPrice);

                        if (Data.DiscountType == ProductData.T_DISCOUNT.PERCENTAGE)
                            productDescription = productDescription + "%";

                        if (mDataAccess.CompanyData.VATRegistered)
                        {
                            string[] ArrayOfStrings = { Data.ItemCode, productItemKind, productDescription, Data.VATRate.VATRateString };

                            mDataListView.AddRow(ArrayOfStrings, Data);
                        }
                        else
                        {
                            string[] ArrayOfStrings = { Data.ItemCode, productItemKind, productDescription };

                            mDataListView.AddRow(ArrayOfStrings, Data);
                        }
                    }
                }

                // Unblocked before selecting, so the selection of the first row is made with
                // events live. When the store holds no items, UpdateFields(null) shows the help
                // panel.
                mDataListView.BlockEvents = false;

                if (ProductList.NumberOfProducts > 0)
                    mDataListView.SelectedIndex = 0;
                else
                {
                    mDataListView.SelectedIndex = -1;

                    UpdateFields(null);
                }
            }

            // Also resets the flag when ProductList is null and the block above was skipped.
            mDataListView.BlockEvents = false;

            mDataListView.EndUpdate();
        }

        #endregion

        #region List View Events

        /// <summary>
        /// The clicked item is bound only when any pending edit saved or nothing was pending. If
        /// the editor's fields fail validation, the previous item stays in the editor.
        /// </summary>
        private void ListViewTableRows_Selected(object sender, int RowIndex, object RowTag)
        {
            if (OkToClose(false))
                UpdateFields((ProductData)RowTag);
        }

        /// <summary>
        /// Moves focus to the editor; DisplayProductData reuses this handler.
        /// </summary>
        private void ListViewTableRows_DoubleClicked(object sender, int RowIndex, object RowTag)
        {
            mEditNotesControl.Focus();
        }

        /// <summary>
        /// Saves when the editor loses focus with unsaved changes. e.Cancel is not touched, so
        /// focus still leaves even if FieldsOK fails.
        /// </summary>
        private void NotesControl_Validating(object sender, CancelEventArgs e)
        {
            if (mEditNotesControl.Updated)
                ProductOK();
        }

        #endregion

        #region Public Interface

        /// <summary>
        /// Cancels any running filter first. Returns true when nothing is pending or the save
        /// succeeded.
        /// </summary>
        public bool OkToClose(bool ShutDown)
        {
            CancelASyncReFill();

            return !mEditNotesControl.Updated || ProductOK();
        }

        /// <summary>
        /// Saves the current edit first and stops if it is invalid. The new item is then added to
        /// the list, saved, appended as a row and bound.
        /// </summary>
        public void New()
        {
            CancelASyncReFill();

            if (!ProductOK())
                return;

            ProductData NewData = GenerateNewProduct();

            mDataAccess.ProductList.AddProduct(NewData);

            mDataAccess.Save(NewData);

            AddListViewItem(NewData);

            mEditNotesControl.Focus();
        }

        /// <summary>
        /// Same sequence as New, using GenerateNewDiscount.
        /// </summary>
        public void NewDiscount()
        {
            CancelASyncReFill();

            if (!ProductOK())
                return;

            ProductData NewData = GenerateNewDiscount();

            mDataAccess.ProductList.AddProduct(NewData);

            mDataAccess.Save(NewData);

            AddListViewItem(NewData);

            mEditNotesControl.Focus();
        }

        /// <summary>
        /// Returns false only when the editor's fields fail validation. Updated is cleared before
        /// the save, the row is refreshed from the saved data, and SetMode(Edit) rebinds the
        /// editor.
        /// </summary>
        bool ProductOK()
        {
            if (!mEditNotesControl.FieldsOK())
                return false;

            ProductData SaveData = (ProductData)mEditNotesControl.Data;

            mEditNotesControl.Updated = false;

            // With no product bound the editor holds a blank stand-in, which is not stored.
            if (mEditProductData != null)
                mDataAccess.Save(SaveData); // Save the edit notes controls state.

            UpdateProduct(SaveData);

            SetMode(T_MODE.Edit);

            return true;
        }

        public void Delete()
        {
            CheckDelete(mEditProductData);
        }

        /// <summary>
        /// Needs a bound item that passes ProductOK. The copy gets the first free name with a
        /// numbered suffix; for example, a "Widget" with "Widget (1)" already present becomes
        /// "Widget (2)".
        /// </summary>
        public void Copy()
        {
            CancelASyncReFill();

            if (mEditProductData == null)
                return;

            if (!ProductOK())
                return;

            ProductData NewData = new ProductData(mDataAccess, mEditProductData.ItemKind);

            mEditProductData.CopyInto(NewData, false);

            int Count = 1;

            string ProductName = NewData.ItemCode;

            string NewProductName = ProductName + " (" + Count.ToString() + ")";

            while (mDataAccess.ProductList.ProductExists(NewProductName))
            {
                Count++;

                NewProductName = ProductName + " (" + Count.ToString() + ")";
            }

            NewData.ItemCode = NewProductName;

            mDataAccess.ProductList.AddProduct(NewData);

            mDataAccess.Save(NewData);

            AddListViewItem(NewData);

            mEditNotesControl.Focus();
        }

        /// <summary>
        /// Restores only Description, ItemCode, UnitPrice and VATRate from the snapshot, so other
        /// edits such as Notes remain. Both mEditProductData and mOldProductData must be non-null.
        /// UpdateFields takes a fresh snapshot, and ProductOK then saves the restored values.
        /// </summary>
        public void Undo()
        {
            CancelASyncReFill();

            mEditProductData.Description = mOldProductData.Description;

            mEditProductData.ItemCode = mOldProductData.ItemCode;

            mEditProductData.UnitPrice = mOldProductData.UnitPrice;

            mEditProductData.VATRate = mOldProductData.VATRate;

            UpdateFields(mEditProductData);

            UpdateListViewItem(mEditProductData);

            ProductOK();
        }
        #endregion

        #region ASynchronous Update Code
        /// <summary>
        /// Does nothing when there is no worker. Unhooking RunWorkerCompleted means a superseded
        /// worker's result never reaches the list.
        /// </summary>
        public void CancelASyncReFill()
        {
            if (mWorker != null)
            {
                mWorker.CancelAsync();

                mWorker.RunWorkerCompleted -= this.mWorker_RunWorkerCompleted;
                mWorker.DoWork -= this.mWorker_DoWork;

                mWorker = null;
            }
        }

        /// <summary>
        /// Every keystroke cancels the running filter and starts a new one.
        /// </summary>
        private void TextBoxDescription_TextChanged(object sender, EventArgs e)
        {
            RefineFind();
        }

        /// <summary>
        /// Setting Text raises TextChanged, so clearing here refills the list through the async
        /// path, unlike ClearSearchText.
        /// </summary>
        private void buttonClearText_Click(object sender, EventArgs e)
        {
            TextBoxDescription.Text = "";
        }

        private void RefineFind()
        {
            CancelASyncReFill();

            ASyncReFillProductList(mDataAccess);
        }

        /// <summary>
        /// This works in the background.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void mWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on the worker thread and collects the matching items in list order.
            // Cancellation is checked after each item; on cancellation e.Cancel is set and the
            // loop stops, and RunWorkerCompleted discards such results.
            BackgroundWorker worker = (BackgroundWorker)sender;

            ArrayList tmpProductList = new ArrayList();

            ProductDataList CompanyProductList = mDataAccess.ProductList;

            for (int Index = 0; Index < CompanyProductList.NumberOfProducts; Index++)
            {
                ProductData pd = (ProductData)CompanyProductList.ProductAtIndex(Index);

                if (SearchMatch(pd))
                    tmpProductList.Add(pd);

                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }
            }

            e.Result = tmpProductList;
        }

        /// <summary>
        /// Runs on the UI thread. Cancelled, failed or non-ArrayList results are ignored. Only the
        /// rows are cleared; the columns stay as UpdateListView last built them. Products are added
        /// first, then discounts.
        /// </summary>
        private void mWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled || e.Error != null || e.Result == null || !(e.Result is ArrayList))
                return;

            mDataListView.BlockEvents = true;

            mDataListView.BeginUpdate();

            mDataListView.ClearRows();

            ArrayList FoundProducts = e.Result as ArrayList;

            if (FoundProducts != null)
            {
                int SelectIndex = 0;

                foreach (ProductData Data in FoundProducts)
                {
                    if (Data.ItemKind == ProductData.T_ITEM_KIND.Product)
                    {
                        string productItemKind = "";
                        productItemKind = Properties.Resources.PRODUCT_ITEM_KIND;

                        string productDescription = CFormatUtils.FormatCurrency(Data.UnitPrice);

                        string[] ArrayOfStrings;

                        if (mDataAccess.CompanyData.VATRegistered)
                            ArrayOfStrings = new string[] { Data.ItemCode, productItemKind, productDescription, Data.VATRate.VATRateString };
                        else
                            ArrayOfStrings = new string[] { Data.ItemCode, productItemKind, productDescription };

                        // Stops adding products if the row has more cells than the list has
                        // columns. For example, 4 cells (VAT registered) against 3 columns built
                        // earlier ends this loop.
                        if (ArrayOfStrings.Length > mDataListView.NumColumns)
                            break;

                        try
                        {
                            mDataListView.AddRow(ArrayOfStrings, Data);
                        }
                        catch (System.Exception)
                        {
                            break;
                        }
                    }
                }

                // Discounts are added the same way, with "%" for percentage discounts, and a
                // column mismatch or a failed AddRow ends this loop.
                foreach (ProductData Data in FoundProducts)
                {
                    if (Data.ItemKind == ProductData.T_ITEM_KIND.Discount)
                    {
                        string productItemKind = "";
                        productItemKind = Properties.Resources.DISCOUNT_ITEM_KIND;

                        string productDescription = CFormatUtils.FormatCurrency(Data.UnitPrice);

                        if (Data.DiscountType == ProductData.T_DISCOUNT.PERCENTAGE)
                            productDescription = productDescription + "%";

                        string[] ArrayOfStrings;

                        if (mDataAccess.CompanyData.VATRegistered)
                            ArrayOfStrings = new string[] { Data.ItemCode, productItemKind, productDescription, Data.VATRate.VATRateString };
                        else
                            ArrayOfStrings = new string[] { Data.ItemCode, productItemKind, productDescription };

                        if (ArrayOfStrings.Length > mDataListView.NumColumns)
                            break;

                        try
                        {
                            mDataListView.AddRow(ArrayOfStrings, Data);
                        }
                        catch (System.Exception)
                        {
                            break;
                        }
                    }
                }

                mDataListView.BlockEvents = false;

                try
                {
                    // Exceptions from changing the selection are swallowed. With no matches, the
                    // editor is emptied or the help panel is shown by UpdateFields(null).
                    if (FoundProducts.Count > 0)
                        mDataListView.SelectedIndex = 0;
                    else
                    {
                        mDataListView.SelectedIndex = -1;

                        UpdateFields(null);
                    }

                    mDataListView.SelectedIndex = SelectIndex;
                }
                catch (System.Exception)
                {
                }
            }

            mDataListView.BlockEvents = false;

            mDataListView.EndUpdate();
        }

        /// <summary>
        /// Replaces any running worker. DataAccess and the search text are stored before starting,
        /// so DoWork reads the new ones.
        /// </summary>
        public void ASyncReFillProductList(CDataAccess DataAccess)
        {
            CancelASyncReFill();

            // Start the asynchronous operation.
            mWorker = new BackgroundWorker();
            // BackgroundWorker.CancelAsync throws InvalidOperationException unless this is true.
            mWorker.WorkerSupportsCancellation = true;
            mWorker.DoWork += this.mWorker_DoWork;
            mWorker.RunWorkerCompleted += this.mWorker_RunWorkerCompleted;

            mDataAccess = DataAccess;
            mSearchText = TextBoxDescription.Text;

            // Started from the UI thread, so RunWorkerCompleted is raised back on it and can touch
            // the list.
            mWorker.RunWorkerAsync();
        }
        #endregion

        #region Names the main window calls
        public void LoadData(CDataAccess DataAccess) { Populate(DataAccess); }
        /// <summary>
        /// Rebuilds the list with the data access already held.
        /// </summary>
        public void LoadData() { Populate(mDataAccess); }
        public void AddNewProductData(CDataAccess DataAccess) { New(); }
        /// <summary>
        /// Passes the bound item as the row tag; the handler only moves focus to the editor.
        /// </summary>
        public void DisplayProductData() { ListViewTableRows_DoubleClicked(this, 0, mEditProductData); }
        public void DeleteProductData() { Delete(); }
        /// <summary>
        /// Saves any pending edit; the validation result is not returned.
        /// </summary>
        public void SaveProductData() { ProductOK(); }
        #endregion

        #region Dispose
        /// <summary>
        /// components owns imageList1, which is disposed here together with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Lays out the controls and wires their events: search TextChanged, the clear button, row
        /// click and double-click, and the editor's Validating and ProductUpdated. The editor
        /// receives a blank ProductData here, which the constructor's SetMode then replaces.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductDetailsControl));
            ProductData productData1 = new ProductData();
            CVATRate cvatRate1 = new CVATRate();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.roundPanel1 = new TaskPanelLibrary.RoundPanel();
            this.TextBoxDescription = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.titledPanelNoProductHelp = new TaskPanelLibrary.TitledPanel2();
            this.c1SuperLabel2 = new C1.Win.C1SuperTooltip.C1SuperLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.mDataListView = new SimpleDataListView();
            this.mEditNotesControl = new ProductEditNotesControl();
            this.buttonClearText = new System.Windows.Forms.Button();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.roundPanel1.SuspendLayout();
            this.titledPanelNoProductHelp.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer2
            // 
            this.splitContainer2.BackColor = System.Drawing.Color.FromArgb(212, 228, 243);
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.roundPanel1);
            resources.ApplyResources(this.splitContainer2.Panel1, "splitContainer2.Panel1");
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.mDataListView);
            resources.ApplyResources(this.splitContainer2.Panel2, "splitContainer2.Panel2");
            // 
            // roundPanel1
            // 
            this.roundPanel1.BackColor = System.Drawing.Color.Transparent;
            this.roundPanel1.BorderColor = System.Drawing.Color.FromArgb(141, 178, 227);
            this.roundPanel1.BorderWidth = 1;
            this.roundPanel1.Controls.Add(this.buttonClearText);
            this.roundPanel1.Controls.Add(this.TextBoxDescription);
            this.roundPanel1.Controls.Add(this.label3);
            resources.ApplyResources(this.roundPanel1, "roundPanel1");
            this.roundPanel1.FillColor = System.Drawing.Color.White;
            this.roundPanel1.Name = "roundPanel1";
            this.roundPanel1.Radius = 3;
            this.roundPanel1.RoundBottom = true;
            this.roundPanel1.Shadow = false;
            this.roundPanel1.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel1.ShadowWidth = 10;
            // 
            // TextBoxDescription
            // 
            resources.ApplyResources(this.TextBoxDescription, "textBoxSearch");
            this.TextBoxDescription.Name = "textBoxSearch";
            this.TextBoxDescription.TextChanged += new System.EventHandler(this.TextBoxDescription_TextChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "product_process_16_hot.png");
            this.imageList1.Images.SetKeyName(1, "product_finished_16_hot.png");
            // 
            // titledPanelNoProductHelp
            // 
            this.titledPanelNoProductHelp.BackColor = System.Drawing.Color.Transparent;
            this.titledPanelNoProductHelp.BorderColor = System.Drawing.Color.FromArgb(86, 120, 155);
            this.titledPanelNoProductHelp.BorderWidth = 1;
            this.titledPanelNoProductHelp.Controls.Add(this.c1SuperLabel2);
            this.titledPanelNoProductHelp.FillColor = System.Drawing.Color.White;
            this.titledPanelNoProductHelp.FillToColor = System.Drawing.Color.White;
            this.titledPanelNoProductHelp.FillVertical = true;
            this.titledPanelNoProductHelp.GradientFocus = 0.1F;
            this.titledPanelNoProductHelp.GradientScale = 0.5F;
            this.titledPanelNoProductHelp.Icon = null;
            resources.ApplyResources(this.titledPanelNoProductHelp, "titledPanelNoProductHelp");
            this.titledPanelNoProductHelp.Name = "titledPanelNoProductHelp";
            this.titledPanelNoProductHelp.Radius = 5;
            this.titledPanelNoProductHelp.RoundBottom = false;
            this.titledPanelNoProductHelp.RoundTop = true;
            this.titledPanelNoProductHelp.ShowTitle = true;
            this.titledPanelNoProductHelp.Title = "No Products or Discounts have been defined";
            this.titledPanelNoProductHelp.TitleFillVertical = true;
            this.titledPanelNoProductHelp.TitleFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titledPanelNoProductHelp.TitleFromColor = System.Drawing.Color.FromArgb(209, 226, 249);
            this.titledPanelNoProductHelp.TitleHeightRatio = 0.75D;
            this.titledPanelNoProductHelp.TitleImage = Properties.Resources.info_24_hot;
            this.titledPanelNoProductHelp.TitleTextColor = System.Drawing.Color.Navy;
            this.titledPanelNoProductHelp.TitleToColor = System.Drawing.Color.FromArgb(136, 170, 215);
            this.titledPanelNoProductHelp.TopPadding = 30;
            // 
            // c1SuperLabel2
            // 
            resources.ApplyResources(this.c1SuperLabel2, "c1SuperLabel2");
            this.c1SuperLabel2.Name = "c1SuperLabel2";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.mEditNotesControl);
            // 
            // mDataListView
            // 
            this.mDataListView.AllowMultiSelect = false;
            this.mDataListView.BackColor = System.Drawing.Color.White;
            this.mDataListView.BlockEvents = false;
            resources.ApplyResources(this.mDataListView, "DataListView");
            this.mDataListView.Name = "DataListView";
            this.mDataListView.SelectedIndex = -1;
            this.mDataListView.RowDoubleClickedEvent += new SimpleDataListView.RowDoubleClicked(this.ListViewTableRows_DoubleClicked);
            this.mDataListView.RowClickedEvent += new SimpleDataListView.RowClicked(this.ListViewTableRows_Selected);
            // 
            // mEditNotesControl
            // 
            productData1.Description = "";
            productData1.DiscountType = ProductData.T_DISCOUNT.PERCENTAGE;
            productData1.ItemCode = "";
            productData1.ItemKind = ProductData.T_ITEM_KIND.Product;
            productData1.Notes = Properties.Resources.String1;
            productData1.UnitPrice = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            cvatRate1.VATRateValue = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            productData1.VATRate = cvatRate1;
            this.mEditNotesControl.Data = productData1;
            resources.ApplyResources(this.mEditNotesControl, "ProductDetails");
            this.mEditNotesControl.Name = "ProductDetails";
            this.mEditNotesControl.Updated = false;
            this.mEditNotesControl.Validating += new System.ComponentModel.CancelEventHandler(this.NotesControl_Validating);
            this.mEditNotesControl.ProductUpdated += new ProductEditNotesControl.ProductUpdatedHandler(this.SetProductModified);
            // 
            // buttonClearText
            // 
            resources.ApplyResources(this.buttonClearText, "buttonClearText");
            this.buttonClearText.Name = "buttonClearText";
            this.buttonClearText.UseVisualStyleBackColor = true;
            this.buttonClearText.Click += new System.EventHandler(this.buttonClearText_Click);
            // 
            // ProductDetailsControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(136, 170, 215);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.titledPanelNoProductHelp);
            this.DoubleBuffered = true;
            this.Name = "ProductDetailsControl";
            resources.ApplyResources(this, "$this");
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.roundPanel1.ResumeLayout(false);
            this.roundPanel1.PerformLayout();
            this.titledPanelNoProductHelp.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
