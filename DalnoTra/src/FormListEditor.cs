using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DalnoTra
{
    /// <summary>
    /// Edits the lists of values the program offers in its drop-down lists (titles, sales people,
    /// ship via, payment options), kept in the ListValues table.
    /// </summary>
    public class FormListEditor : Form
    {
        private static readonly string[] ListNames = { "Titles", "SalesPeople", "ShipVia", "PaymentOptions" };
        private static readonly string[] ListTitles = { "Titles", "Sales People", "Ship Via", "Payment Options" };

        private CDataAccess m_DataAccess;
        private List<string> m_Values;
        private ComboBox comboBoxList;
        private ListBox listBoxValues;
        private ListValuesControl listValuesNew;
        private Button buttonAdd;
        private Button buttonRemove;
        private Button buttonClose;

        public FormListEditor(CDataAccess DataAccess)
        {
            m_DataAccess = DataAccess;
            InitializeComponent();
            comboBoxList.Items.AddRange(ListTitles);
            comboBoxList.SelectedIndex = 0;
        }

        private CListValues SelectedList => new CListValues(m_DataAccess, "ListValues", ListNames[comboBoxList.SelectedIndex]);

        private void ShowList()
        {
            m_Values = SelectedList.Values;
            m_Values.Remove("");
            listBoxValues.Items.Clear();
            listBoxValues.Items.AddRange(m_Values.ToArray());
            listValuesNew.SetItems(new List<string>(m_Values), "");
        }

        /// <summary>Adds the value typed in the box, unless it is empty or listed already.</summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            List<string> Updated = listValuesNew.ValuesHaveBeenUpdated();
            if (Updated == null)
                return;
            Updated.Remove("");
            SelectedList.SetValues(Updated);
            ShowList();
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (listBoxValues.SelectedIndex < 0)
                return;
            m_Values.RemoveAt(listBoxValues.SelectedIndex);
            SelectedList.SetValues(m_Values);
            ShowList();
        }

        private void InitializeComponent()
        {
            this.comboBoxList = new ComboBox();
            this.listBoxValues = new ListBox();
            this.listValuesNew = new ListValuesControl();
            this.buttonAdd = new Button();
            this.buttonRemove = new Button();
            this.buttonClose = new Button();
            this.SuspendLayout();
            this.comboBoxList.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxList.Location = new Point(12, 12);
            this.comboBoxList.Size = new Size(200, 21);
            this.comboBoxList.SelectedIndexChanged += (s, e) => ShowList();
            this.listBoxValues.Location = new Point(12, 42);
            this.listBoxValues.Size = new Size(200, 160);
            this.listValuesNew.Location = new Point(12, 210);
            this.listValuesNew.Size = new Size(200, 21);
            this.buttonAdd.Text = "Add";
            this.buttonAdd.Location = new Point(222, 208);
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.Location = new Point(222, 42);
            this.buttonRemove.Click += new EventHandler(this.buttonRemove_Click);
            this.buttonClose.Text = "Close";
            this.buttonClose.DialogResult = DialogResult.OK;
            this.buttonClose.Location = new Point(222, 245);
            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(310, 280);
            this.Controls.AddRange(new Control[] { this.comboBoxList, this.listBoxValues, this.listValuesNew, this.buttonAdd, this.buttonRemove, this.buttonClose });
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Edit Lists";
            this.ResumeLayout(false);
        }
    }
}
