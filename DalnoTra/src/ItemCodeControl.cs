/*
 * Wraps a combo box that lets the user pick a product or discount by item code, or type one, and
 * reports the choice through the ItemCodeSelected and NullChoice events. SetItems rebuilds the
 * list from the data access object's product list and selects a product by unique ID. Selection
 * changes and focus-leave validation both end in these events. The updating flag and lastText are
 * shared by all paths: updating keeps programmatic selection changes from firing ItemCodeSelected,
 * and lastText lets validation skip text that has not changed. Typing an unknown code offers to
 * create the product through ProductEditForm.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalnoTra
{
    public class ItemCodeControl : UserControl
    {
        private AutoCompleteStringCollection autoCompleteItems;
        /// <summary>
        /// While true, comboBox_SelectedIndexChanged_1 only records text and index and raises no
        /// event; SetItems and the Value setter set it around their own selection changes.
        /// </summary>
        private bool updating;
        /// <summary>
        /// Text of the last accepted choice; comboBox_Validating compares the trimmed box text
        /// against it to decide whether anything needs looking up.
        /// </summary>
        private string lastText;
        private CDataAccess dataAccess;
        private bool showDeleteItem;
        /// <summary>
        /// Index before the current change, used to put the selection back when a handler sets
        /// ResetItem on the delete entry.
        /// </summary>
        private int lastSelectedIndex;
        private System.ComponentModel.IContainer components;
        private ComboBox comboBox;

        /// <summary>
        /// Handlers may set ResetItem to true to undo the choice, but only the delete-entry path
        /// reads it back.
        /// </summary>
        public delegate void ItemCodeSelectedHandler(ProductData Item, ref bool ResetItem);

        public delegate void NullChoiceHandler();

        public event ItemCodeControl.ItemCodeSelectedHandler ItemCodeSelected;

        public event ItemCodeControl.NullChoiceHandler NullChoice;

        public bool ShowDeleteItem
        {
            get
            {
                return this.showDeleteItem;
            }
            set
            {
                this.showDeleteItem = value;
            }
        }

        public ItemCodeControl()
        {
            this.InitializeComponent();
            this.lastSelectedIndex = -1;
            this.lastText = "";
            this.autoCompleteItems = new AutoCompleteStringCollection();
            this.showDeleteItem = true;
            // Matches the control to the combo box's designer size of 461 by 21.
            this.Size = this.comboBox.Size;
        }

        public void SetItems(CDataAccess DataAccess, string UniqueProductID)
        {
            this.dataAccess = DataAccess;
            // The list is always rebuilt in this order: index 0 is the blank string entry, then
            // the delete entry if ShowDeleteItem is set, then a subtotal product, then products,
            // then discounts.
            this.comboBox.Items.Clear();
            // The handler is detached while items are replaced and reattached before the selection
            // is set, so exactly one subscription from InitializeComponent remains.
            this.comboBox.SelectedIndexChanged -= new EventHandler(this.comboBox_SelectedIndexChanged_1);
            this.comboBox.Visible = false;
            this.updating = true;
            this.lastText = "";
            ProductDataList productDataList = (ProductDataList)this.dataAccess.ProductList;
            this.comboBox.Items.Add("");
            if (this.ShowDeleteItem)
            {
                this.comboBox.Items.Add(Properties.Resources.DELETE_THIS_ITEM);
            }
            this.comboBox.Items.Add(ProductData.CreateSubTotalProduct());
            if (DataAccess.ProductList.NumberOfProducts != 0)
            {
                ProductData[] productDataList2 = new ProductData[DataAccess.ProductList.NumberOfProducts];
                int num = 0;

                // Ordinary items first, discounts after them.
                for (int i = 0; i < productDataList.NumberOfProducts; i++)
                {
                    ProductData productAtIndex = (ProductData)productDataList.ProductAtIndex(i);
                    if (productAtIndex != null && productAtIndex.ItemKind == ProductData.T_ITEM_KIND.Product)
                    {
                        productDataList2[num] = productAtIndex;
                        num++;
                    }
                }
                for (int i = 0; i < productDataList.NumberOfProducts; i++)
                {
                    ProductData productAtIndex = (ProductData)productDataList.ProductAtIndex(i);
                    if (productAtIndex != null && productAtIndex.ItemKind == ProductData.T_ITEM_KIND.Discount)
                    {
                        productDataList2[num] = productAtIndex;
                        num++;
                    }
                }
                // Trims the slots left for null entries and for kinds that are neither product nor
                // discount; for example, five entries with three products, one discount and one
                // other give an array of four.
                Array.Resize(ref productDataList2, num);
                this.comboBox.Items.AddRange(productDataList2);
                this.autoCompleteItems.Clear();
                foreach (ProductData productData in productDataList2)
                {
                    // Only the filtered products and discounts feed autocomplete, not the blank,
                    // delete or subtotal entries.
                    this.autoCompleteItems.Add((string)productData.ItemCode);
                }
                this.comboBox.AutoCompleteCustomSource = this.autoCompleteItems;
                this.comboBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                this.comboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            }
            this.comboBox.SelectedIndexChanged += new EventHandler(this.comboBox_SelectedIndexChanged_1);
            int num2 = -1;
            if (UniqueProductID != null && UniqueProductID != "")
            {
                // The loop has no break, so if several entries share the ID, the last one wins. It
                // starts at 0 so the subtotal entry can match too.
                for (int i = 0; i < this.comboBox.Items.Count; i++)
                {
                    ProductData productData = this.comboBox.Items[i] as ProductData;
                    if (productData != null)
                    {
                        if (productData.UniqueID.Equals(UniqueProductID))
                        {
                            num2 = i;
                            this.lastText = (string)productData.ItemCode;
                        }
                    }
                }
            }
            if (num2 != -1 && num2 < this.comboBox.Items.Count)
            {
                // This raises SelectedIndexChanged, but updating is still true, so no event fires;
                // the handler only overwrites lastText with the box text.
                this.comboBox.SelectedIndex = num2;
            }
            else if (this.comboBox.Items.Count > 0)
            {
                this.comboBox.SelectedIndex = 0;
            }
            else
            {
                this.comboBox.SelectedIndex = -1;
            }
            this.lastSelectedIndex = this.comboBox.SelectedIndex;
            this.comboBox.Visible = true;
            this.updating = false;
        }

        public void SetItems(CDataAccess DataAccess, ProductData CurrentItemCode)
        {
            if (CurrentItemCode != null)
            {
                this.SetItems(DataAccess, (string)CurrentItemCode.UniqueID);
            }
            else
            {
                this.SetItems(DataAccess, "");
            }
        }

        /// <summary>
        /// Keeps the control exactly as tall as the combo box, whatever height a layout gives it,
        /// and resets the drop-down size each time.
        /// </summary>
        private void ItemCodeControl_SizeChanged(object sender, EventArgs e)
        {
            if (this.Height != this.comboBox.Height)
            {
                this.Height = this.comboBox.Height;
            }
            this.comboBox.DropDownHeight = 200;
            this.comboBox.DropDownWidth = 300;
        }

        public ProductData Value
        {
            get
            {
                // The blank and delete entries are strings, so both read as null here. Null is
                // also returned when nothing is selected.
                if (this.comboBox.SelectedItem is string)
                {
                    return null;
                }
                return (ProductData)this.comboBox.SelectedItem;
            }
            set
            {
                // Selection set through this property never raises ItemCodeSelected. An item not
                // in the list clears the selection but still records its text in lastText.
                this.updating = true;
                if (value != null)
                {
                    if (this.comboBox.Items.Contains(value))
                    {
                        this.comboBox.SelectedItem = value;
                    }
                    else
                    {
                        this.comboBox.SelectedIndex = -1;
                    }
                    // lastText comes from ToString here rather than ItemCode as elsewhere, so
                    // validation treats the box as unchanged only if the two agree.
                    this.lastText = value.ToString();
                }
                else
                {
                    this.comboBox.SelectedIndex = -1;
                    this.lastText = "";
                }
                this.lastSelectedIndex = this.comboBox.SelectedIndex;
                this.updating = false;
            }
        }

        private void comboBox_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            bool flag = false;
            // lastText is updated even during programmatic changes, so validation later sees the
            // new text as already handled.
            this.lastText = (string)this.comboBox.Text;
            if (!this.updating)
            {
                flag = false;
                if (this.ItemCodeSelected != null)
                {
                    if (this.comboBox.SelectedItem is string)
                    {
                        // Picking the blank entry raises nothing. Only the other string entry, the
                        // delete entry, reports null to handlers.
                        if ((string)this.comboBox.SelectedItem != "")
                        {
                            this.ItemCodeSelected(null, ref flag);
                            if (flag)
                            {
                                this.updating = true;
                                // The revert runs with updating set, so restoring the earlier
                                // index does not report a new selection.
                                this.comboBox.SelectedIndex = this.lastSelectedIndex;
                                if (this.comboBox.SelectedItem != null)
                                {
                                    if (this.comboBox.SelectedIndex != 0)
                                    {
                                        ProductData productData = this.comboBox.SelectedItem as ProductData;
                                        this.comboBox.Text = (string)productData.ItemCode;
                                    }
                                    else
                                    {
                                        this.comboBox.Text = "";
                                        this.lastText = "";
                                    }
                                }
                                this.updating = false;
                            }
                        }
                    }
                    else
                    {
                        // Products, discounts and the subtotal entry are all reported here;
                        // ResetItem is ignored on this path.
                        this.ItemCodeSelected((ProductData)this.comboBox.SelectedItem, ref flag);
                    }
                }
            }
            // Recorded after the event, so a handler that reads the index sees the new value while
            // lastSelectedIndex still holds the old one.
            this.lastSelectedIndex = this.comboBox.SelectedIndex;
        }

        private void comboBox_Validating(object sender, CancelEventArgs e)
        {
            // Validation never sets e.Cancel, so focus can always leave. The outcome is reported
            // only through the events or by refocusing the box.
            string text = (string)this.comboBox.Text.Trim();
            ProductEditForm productEditForm;
            if (text != "")
            {
                // Unchanged text, including text just set by a selection, returns without lookup
                // or prompt.
                if (text != this.lastText)
                {
                    // Looked up by the codes the products have now (a product renamed in this
                    // session keeps the key it was added with).
                    ProductData knownProduct = this.dataAccess.ProductList.GetProductByItemCode(text);
                    if (knownProduct != null)
                    {
                        // A known code is selected by rebuilding the list. SetItems holds the
                        // updating flag, so the product is reported explicitly, as a new one is.
                        this.SetItems(this.dataAccess, knownProduct);
                        if (this.ItemCodeSelected != null)
                        {
                            bool flag = false;
                            this.ItemCodeSelected(knownProduct, ref flag);
                        }
                        return;
                    }
                    DialogResult dialogResult = MessageBox.Show(Properties.Resources.NEW_ITEM_CODE, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogResult == DialogResult.Yes)
                    {
                        // ProductEditForm receives the typed code and the data access object; on
                        // OK the list is rebuilt, presumably from the product list including the
                        // new product.
                        productEditForm = new ProductEditForm(text, this.dataAccess);
                        if (productEditForm.ShowDialog() == DialogResult.OK)
                        {
                            this.SetItems(this.dataAccess, (ProductData)productEditForm.Product);
                            if (this.ItemCodeSelected != null)
                            {
                                bool flag = false;
                                this.ItemCodeSelected((ProductData)productEditForm.Product, ref flag);
                            }
                        }
                        else
                        {
                            // After a cancelled edit, focus goes back to the box with the typed
                            // text still in place.
                            this.comboBox.Focus();
                        }
                        return;
                    }
                    else
                    {
                        // Declining to create the code clears the box and is reported the same way
                        // as an empty entry.
                        this.comboBox.Text = "";
                        if (this.NullChoice != null)
                        {
                            this.NullChoice();
                        }
                    }
                }
            }
            else if (this.NullChoice != null)
            {
                this.NullChoice();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The SelectedIndexChanged subscription made here is the one SetItems detaches and
        /// reattaches.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBox = new ComboBox();
            this.SuspendLayout();
            // 
            // comboBox
            // 
            this.comboBox.Dock = DockStyle.Fill;
            this.comboBox.FlatStyle = FlatStyle.Popup;
            this.comboBox.FormattingEnabled = true;
            this.comboBox.Location = new Point(0, 0);
            this.comboBox.Name = "comboBox";
            this.comboBox.Size = new Size(461, 21);
            this.comboBox.TabIndex = 0;
            this.comboBox.Validating += new CancelEventHandler(this.comboBox_Validating);
            this.comboBox.SelectedIndexChanged += new EventHandler(this.comboBox_SelectedIndexChanged_1);
            // 
            // ItemCodeControl
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.comboBox);
            this.Margin = new Padding(0);
            this.Name = "ItemCodeControl";
            this.Size = new Size(461, 21);
            this.SizeChanged += new EventHandler(this.ItemCodeControl_SizeChanged);
            this.ResumeLayout(false);
        }
    }
}
