/*
 * A WinForms control that wraps an autocomplete combo box listing the customers held by a
 * CDataAccess. SetItems loads the list and chooses the selection, and Value reads or sets the
 * selected customer. While m_IncludeCustomer is true, selection changes made by code do not raise
 * CustomerSelected. m_NameText holds the last accepted name. On validation, CustomerNameOK
 * compares the typed text with it and offers to create a customer for an unknown name. SetItems
 * must run before validation, because CustomerNameOK reads m_DataAccess.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalnoTra {

    public class CustomerNameControl : UserControl {
        private IContainer components = null;
        private ComboBox m_Combo;
        /// <summary>
        /// Focus target used when the control is read-only. It sits at y=33, below the
        /// 23-pixel-high control, so it is not visible.
        /// </summary>
        private Label m_DummyLabel;
        /// <summary>
        /// Set true only inside SetItems and the Value setter, so m_Combo_SelectedIndexChanged
        /// skips raising CustomerSelected during those updates.
        /// </summary>
        private bool m_IncludeCustomer;
        /// <summary>
        /// CustomerNameOK skips all lookup and prompting when the trimmed combo text equals this.
        /// </summary>
        private string m_NameText = "";
        private CDataAccess m_DataAccess;
        private bool m_ReadOnly;

        /// <summary>
        /// Only recolours the combo here; the read-only effect comes from m_Combo_Enter moving
        /// focus away. The combo itself stays enabled.
        /// </summary>
        public bool ReadOnly {
            set {
                m_ReadOnly = value;
                if (m_ReadOnly == true) {
                    m_Combo.BackColor = System.Drawing.Color.WhiteSmoke;
                }
                else {
                    m_Combo.BackColor = System.Drawing.Color.White;
                }
            }
        }

        public delegate void CustomerSelectedHandler(CCustomerData Customer);
        public event CustomerSelectedHandler CustomerSelected;
        public delegate void NullChoiceHandler();
        public event NullChoiceHandler NullChoice;

        public CustomerNameControl() {
            InitializeComponent();
            // The control keeps the combo's height; CustomerNameControl_SizeChanged enforces this
            // afterwards.
            this.Size = m_Combo.Size;
        }

        private void InitializeComponent() {
            this.m_Combo = new System.Windows.Forms.ComboBox();
            this.m_DummyLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_Combo
            // 
            this.m_Combo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_Combo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_Combo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Combo.FormattingEnabled = true;
            this.m_Combo.Location = new System.Drawing.Point(0, 0);
            this.m_Combo.Name = "comboBox";
            this.m_Combo.Size = new System.Drawing.Size(461, 21);
            this.m_Combo.TabIndex = 0;
            this.m_Combo.Validating += new System.ComponentModel.CancelEventHandler(this.m_Combo_Validating);
            this.m_Combo.SelectedIndexChanged += new System.EventHandler(this.m_Combo_SelectedIndexChanged);
            this.m_Combo.Enter += new System.EventHandler(this.m_Combo_Enter);
            // 
            // m_DummyLabel
            // 
            this.m_DummyLabel.AutoSize = true;
            this.m_DummyLabel.Location = new System.Drawing.Point(263, 33);
            this.m_DummyLabel.Name = "label1";
            this.m_DummyLabel.Size = new System.Drawing.Size(35, 13);
            this.m_DummyLabel.TabIndex = 1;
            this.m_DummyLabel.Text = "label1";
            // 
            // CustomerNameControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_DummyLabel);
            this.Controls.Add(this.m_Combo);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CustomerNameControl";
            this.Size = new System.Drawing.Size(461, 23);
            this.SizeChanged += new System.EventHandler(this.CustomerNameControl_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Copies every customer into the combo and matches Customer by CompanyName with string
        /// Equals. For example, with three customers where index 1 matches, SelectedIndex becomes 1
        /// and Customer itself is selected. With no match, Customer is appended to the combo only,
        /// not to the list.
        /// </summary>
        public void SetItems(CDataAccess DataAccess, CCustomerData Customer) {
            int SelectedIndex = -1;
            m_DataAccess = DataAccess;
            m_Combo.Items.Clear();
            // Suppresses CustomerSelected while the items are cleared and refilled.
            m_IncludeCustomer = true;
            m_NameText = "";
            CCustomerDataList Customers = m_DataAccess.CustomerDataList;
            if (Customers.NumberOfCustomers > 0) {
                CCustomerData[] Items = new CCustomerData[Customers.NumberOfCustomers];
                for (int iIndex = 0; iIndex < Customers.NumberOfCustomers; iIndex++) {
                    CCustomerData Customer1 = Customers.CustomerAtIndex(iIndex);
                    Items[iIndex] = Customer1;
                    if (Customer != null && Customer1.CompanyName.Equals(Customer.CompanyName)) {
                        SelectedIndex = iIndex;
                        m_NameText = Customer.ToString();
                    }
                }
                m_Combo.Items.AddRange(Items);
            }
            // Cleared before the final selection, so the selection made below can raise
            // CustomerSelected.
            m_IncludeCustomer = false;
            if (SelectedIndex != -1) {
                m_Combo.SelectedItem = Customer;
            }
            else if (Customer != null) {
                m_Combo.Items.Add(Customer);
                m_Combo.SelectedItem = Customer;
            }
            else if (m_Combo.Items.Count <= 0) {
                m_Combo.SelectedIndex = -1;
            }
            else {
                m_Combo.SelectedIndex = 0;
            }
        }

        // The invoice editor's names for SetItems and CustomerNameOK.
        public void Populate(CDataAccess DataAccess, CCustomerData Customer) => SetItems(DataAccess, Customer);
        public bool FieldValuesOk() => CustomerNameOK;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void CustomerNameControl_SizeChanged(object sender, EventArgs e) {
            if (this.Height != m_Combo.Height) {
                this.Height = m_Combo.Height;
            }
            // Reapplied on every size change.
            m_Combo.DropDownHeight = 200;
            m_Combo.DropDownWidth = 300;
        }

        /// <summary>
        /// The getter returns null when nothing is selected.
        /// </summary>
        public CCustomerData Value {
            get {
                return (CCustomerData)m_Combo.SelectedItem;
            }
            set {
                m_IncludeCustomer = true;
                if (value != null) {
                    if (m_Combo.Items.Contains(value) == true) {
                        m_Combo.SelectedItem = value;
                    }
                    else {
                        m_Combo.SelectedIndex = -1;
                    }
                    // Runs after the selection change, so it overrides the combo text that
                    // m_Combo_SelectedIndexChanged stored. A value missing from the list clears
                    // the selection but still becomes the accepted name.
                    m_NameText = value.ToString();
                }
                else {
                    m_Combo.SelectedIndex = -1;
                    m_NameText = "";
                }
                m_IncludeCustomer = false;
            }
        }

        private void m_Combo_SelectedIndexChanged(object sender, EventArgs e) {
            // Stored on every change; the event is raised only for changes not made inside
            // SetItems or Value.
            m_NameText = m_Combo.Text;
            if (m_IncludeCustomer == false) {
                if (CustomerSelected != null) {
                    CustomerSelected((CCustomerData)m_Combo.SelectedItem);
                }
            }
        }

        /// <summary>
        /// Has side effects: it may show dialogs, save a customer and raise events. Empty text
        /// raises NullChoice and returns true. It returns false only when the user declines to add
        /// an unknown name.
        /// </summary>
        public bool CustomerNameOK {
            get {
                bool OK = true;
                bool ShowNameForm;
                bool AddCustomer;
                string CustomerName;
                DialogResult Result;
                string First, Last, Title;
                QuickNewCustomerForm NameForm;
                CCustomerData Customer;

                CustomerName = m_Combo.Text.Trim();
                if (CustomerName == "") {
                    if (NullChoice != null) {
                        NullChoice();
                    }
                }
                else if (CustomerName != m_NameText) {
                    // By the names customers have now: one renamed in this session keeps the key it was added with.
                    // Found and selected by the same lookup, which ignores case.
                    if (m_DataAccess.CustomerDataList.CustomerRecord(CustomerName) != null) {
                        // Reloading through SetItems selects the found record and updates
                        // m_NameText.
                        SetItems(m_DataAccess, m_DataAccess.CustomerDataList.CustomerRecord(CustomerName));
                    }
                    else {
                        // A yes/no message box is used when the address-name option is NoName;
                        // otherwise the quick form collects title and names.
                        ShowNameForm = (m_DataAccess.CompanyData.AddressNameOption != TalsaRia.CTemplateOptions.T_ADDRESS_NAME_OPTIONS.NoName);
                        AddCustomer = false;
                        First = "";
                        Last = "";
                        Title = "";
                        if (ShowNameForm == false) {
                            Result = MessageBox.Show(Properties.Resources.NEW_CUSTOMER_NAME,
                                                     Application.ProductName,
                                                     MessageBoxButtons.YesNo,
                                                     MessageBoxIcon.Question);
                            if (Result == DialogResult.Yes) {
                                AddCustomer = true;
                            }
                        }
                        else {
                            NameForm = new QuickNewCustomerForm(m_DataAccess, CustomerName);
                            if (NameForm.ShowDialog() == DialogResult.OK) {
                                Title = NameForm.Title;
                                First = NameForm.FirstName;
                                Last = NameForm.LastName;
                                AddCustomer = true;
                            }
                        }
                        if (AddCustomer == false) {
                            // Clearing the text and returning false makes m_Combo_Validating
                            // cancel, keeping focus in the combo.
                            m_Combo.Text = "";
                            OK = false;
                        }
                        else {
                            Customer = new CCustomerData(m_DataAccess);
                            Customer.CompanyName = CustomerName;
                            Customer.Title = Title;
                            Customer.FirstName = First;
                            Customer.LastName = Last;
                            m_DataAccess.CustomerDataList.AddCustomer(Customer);
                            m_DataAccess.Save(Customer);
                            // The account number is set from the ID as read after Save.
                            Customer.AccountNumber = Customer.ID.ToString();
                            SetItems(m_DataAccess, Customer);
                            if (CustomerSelected != null) {
                                CustomerSelected(Customer);
                            }
                        }
                    }
                }
                return OK;
            }
        }
        private void m_Combo_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // Cancelling validation keeps focus in the combo until CustomerNameOK accepts the
            // name.
            e.Cancel = (CustomerNameOK == false);
        }
        private void m_Combo_Enter(object sender, EventArgs e) {
            // Sends focus to the hidden label, so a read-only combo cannot be edited.
            if (m_ReadOnly == true) {
                m_DummyLabel.Focus();
            }
        }
    }
}
