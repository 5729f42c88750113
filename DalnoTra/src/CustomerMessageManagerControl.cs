/*
 * A WinForms user control that shows customer messages from a CDataAccess source in a list view
 * and lets the user edit the selected one in a text box. LoadData stores the source and calls
 * LOAD_List, which rebuilds the rows, picks a row to select and then calls UpdateDependentControls
 * to raise MessageListStatus. Picking a row goes through DataListViewMessages_RowSelect, which
 * saves the previous message to the database before loading the new one. Typing updates only the
 * message in memory and its list row. selectedMessage and selectedMessageIndex are the shared
 * state that ties the text box to one row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using ElneZo;

namespace DalnoTra
{
    /// <summary>
    /// This control implements a custom user interface for messages to the customer.
    /// </summary>
    public class CustomerMessageManagerControl : UserControl
    {
        /// <summary>
        /// MessageSelected is whether a message is bound to the text box; NumMessages is the list
        /// view's row count at the time of the call.
        /// </summary>
        public delegate void MessageListStatusHandler(bool MessageSelected, int NumMessages);
        public event MessageListStatusHandler MessageListStatus;

        /// <summary>
        /// Null until LoadData is called; LOAD_List then shows an empty list.
        /// </summary>
        private CDataAccess DataAccess;
        /// <summary>
        /// Message currently bound to the text box; null means SaveData has nothing to write and
        /// the edit box is disabled.
        /// </summary>
        private CCustomerMessage selectedMessage;
        /// <summary>
        /// Zero-based row of selectedMessage; SaveData adds one to get the number shown in the
        /// first column.
        /// </summary>
        private int selectedMessageIndex;

        private System.ComponentModel.IContainer components;
        private SimpleDataListView DataListViewMessages;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private FlatTabControl flatTabControlCustomer;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.TextBox textBoxCustomerMessage;
        private C1.Win.C1SuperTooltip.C1SuperTooltip c1SuperTooltip1;

        /// <summary>
        /// Constructor
        /// </summary>
        public CustomerMessageManagerControl()
        {
            // Also hooks RowClickedEvent to DataListViewMessages_RowSelect and TextChanged to
            // textBoxCustomerMessage_TextChanged.
            InitializeComponent();
        }

        /// <summary>
        /// This function loads a list of previously stored messages and updates the listview with
        /// these messages.
        /// </summary>
        /// <param name="ItemToSelect">list index of the item to select (0 based).  If an item is to be selected,
        /// we also load the item into the message edit window.
        /// A negative number indicates no selection should be made.</param>
        private void LOAD_List(int ItemToSelect)
        {
            CCustomerMessageList MessageList;
            DataListViewMessages.BeginUpdate();
            DataListViewMessages.Clear();
            DataListViewMessages.AddColumns(new string[] { Properties.Resources.CUSTOMER_MESSAGE_NUMBER, Properties.Resources.STANDARD_CUSTOMER_MESSAGES });

            if (DataAccess != null)
            {
                MessageList = DataAccess.CustomerMessageList;
                if (MessageList != null)
                {
                    int NumMessages = MessageList.NumberOfMessages;
                    int MessageNumber;

                    // Numbers shown are one-based, so index 0 appears as "1". Each row carries its
                    // message object, which RowSelect and DeleteMessage read back.
                    for (int i = 0; i < NumMessages; i++)
                    {
                        // add the item to the list.
                        MessageNumber = i + 1;
                        CCustomerMessage Message = (CCustomerMessage)MessageList.MessageAtIndex(i);
                        DataListViewMessages.AddRow(new string[] { MessageNumber.ToString(), Message.MessageOnOneLine }, Message);
                    }
                }
            }
            else
            {
                // operating standalone, do nothing
            }

            // With 3 rows, ItemToSelect 1 selects row 1 and ItemToSelect 5 falls back to row 0. A
            // negative value such as -1 passes the first test and sets SelectedIndex to -1. With
            // no rows, nothing is selected.
            if (DataListViewMessages.Count > ItemToSelect)
            {
                DataListViewMessages.SelectedIndex = ItemToSelect;
            }
            else if (DataListViewMessages.Count > 0)
            {
                // select the first item.
                DataListViewMessages.SelectedIndex = 0;
            }
            DataListViewMessages.EndUpdate();

            // Runs after EndUpdate so the listener sees the rebuilt list.
            UpdateDependentControls();
        }

        private void UpdateDependentControls()
        {
            // notify any listener of the list status
            if (MessageListStatus != null)
            {
                // Skipped when nothing is subscribed to the event.
                MessageListStatus(selectedMessage != null, DataListViewMessages.Count);
            }
            // The edit box is enabled only while a message is bound.
            if ((selectedMessage != null))
            {
                textBoxCustomerMessage.Enabled = true;
            }
            else
            {
                // IF there are no messages to edit, disable the edit box.
                if (selectedMessage == null)
                {
                    textBoxCustomerMessage.Enabled = false;
                }
            }
        }

        /// <summary>
        /// This function is called by the parent window to notify us that the data has been updated.
        /// The message list is reloaded and the first message is selected.
        /// </summary>
        /// <param name="DataAccess"></param>
        public void LoadData(CDataAccess DataAccess)
        {
            this.DataAccess = DataAccess;
            // Index 0 selects the first message when there is at least one.
            LOAD_List(0);
        }

        /// <summary>
        /// This function deletes the messages selected in the listview.
        /// </summary>
        public void DeleteMessage()
        {
            CCustomerMessage Message;
            CCustomerMessageList MessageList;
            int sel;

            // -1 means no row is selected.
            if (DataListViewMessages.SelectedIndex != -1)
            {
                DialogResult result;
                result = MessageBox.Show(Properties.Resources.CONFIRM_MESSAGE_DELETE, Application.ProductName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // find the selected message.
                    Message = DataListViewMessages.SelectedItems[0] as CCustomerMessage;
                    MessageList = DataAccess.CustomerMessageList;
                    if (MessageList != null && Message != null)
                    {
                        // The index returned by the list's Delete becomes the row to select after
                        // the reload; if it is past the end, LOAD_List falls back to row 0.
                        sel = MessageList.Delete(Message);
                        DataAccess.Delete(Message);
                        // Cleared before the reload so that a save reached through the new
                        // selection finds no message and cannot write the deleted one back.
                        selectedMessage = null;
                        LOAD_List(sel);
                    }
                    else
                    {
                        // nothing to delete.
                    }
                }
                else
                {
                    // user hit "no"
                }
            }
            else
            {
                // there's nothing to delete.
            }
        }

        /// <summary>
        /// This function adds another basic message to the list.
        /// </summary>
        public void AddMessage()
        {
            CCustomerMessage Message;

            // Writes pending edits of the current message to the database before the new one is
            // added.
            SaveData(true);
            if (DataAccess != null)
            {
                Message = new CCustomerMessage();
                // A new message starts with the resource text.
                Message.Message = Properties.Resources.BASIC_CUSTOMER_MESSAGE;
                DataAccess.CustomerMessageList.Add(Message);
                DataAccess.Save(Message);
                selectedMessage = null;
                // Selects the last row; with 4 messages, index 3, shown as number 4.
                LOAD_List(DataAccess.CustomerMessageList.NumberOfMessages - 1);
            }
        }

        /// <summary>
        /// This function saves the data to the object.
        /// </summary>
        public void SaveData(bool ToDB)
        {
            int MessageNumber;

            if (selectedMessage != null)
            {
                // always save the data to my local class.
                selectedMessage.Message = textBoxCustomerMessage.Text.Trim();

                MessageNumber = selectedMessageIndex + 1;

                // Save the data to the database if it's requested
                if (ToDB)
                {
                    // save data to database.
                    DataAccess.Save(selectedMessage);
                }
                else
                {
                    // Not saving
                }

                // Update the listview row.
                DataListViewMessages.UpdateRow(new string[] { MessageNumber.ToString(), selectedMessage.MessageOnOneLine }, selectedMessage);
            }
            else
            {
                // no message selected, nothing to save.
            }
        }

        /// <summary>
        /// This function is called when a different message is selected.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="Index"></param>
        /// <param name="Row"></param>
        void DataListViewMessages_RowSelect(object sender, int Index, object Row)
        {
            // Null when Row is not a CCustomerMessage.
            CCustomerMessage Message = Row as CCustomerMessage;

            // Save the changes to the previous message and then load the new one.
            SaveData(true);

            // A null row clears the binding but leaves the text box contents as they are.
            if (Row != null)
            {
                // Load the data for the selected message without triggering a save.
                textBoxCustomerMessage.TextChanged -= new EventHandler(textBoxCustomerMessage_TextChanged);
                // The handler is detached here because selectedMessage still points at the
                // previous message; a SaveData(false) at this point would write the new text into
                // it.
                textBoxCustomerMessage.Text = Message.Message;
                textBoxCustomerMessage.TextChanged += new EventHandler(textBoxCustomerMessage_TextChanged);
                // Binding is updated only after the text is loaded, for the reason above.
                selectedMessageIndex = Index;
                selectedMessage = Message;
            }
            else
            {
                // nothing is selected.
                selectedMessage = null;
            }
        }

        /// <summary>
        /// This function is called whenever the user modifies the text in the box.  We'll update the
        /// message immediately.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void textBoxCustomerMessage_TextChanged(object sender, EventArgs e)
        {
            // Edits stay in memory (ToDB false) until a later SaveData(true) from a row change or
            // AddMessage. The handler is detached while saving so that a text change raised during
            // the save does not re-enter it.
            textBoxCustomerMessage.TextChanged -= new EventHandler(textBoxCustomerMessage_TextChanged);
            SaveData(false);
            textBoxCustomerMessage.TextChanged += new EventHandler(textBoxCustomerMessage_TextChanged);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the tooltip component created in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the list view in the top panel and the editor tab in the bottom panel. The bottom
        /// panel has a fixed height, and the splitter sits at 312 of 442, which leaves 130 for the
        /// editor. The info icon gets its tooltip text from resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerMessageManagerControl));
            this.DataListViewMessages = new SimpleDataListView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.flatTabControlCustomer = new FlatTabControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.textBoxCustomerMessage = new System.Windows.Forms.TextBox();
            this.c1SuperTooltip1 = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.flatTabControlCustomer.SuspendLayout();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.SuspendLayout();
            // 
            // DataListViewMessages
            // 
            this.DataListViewMessages.AllowMultiSelect = false;
            this.DataListViewMessages.BackColor = System.Drawing.Color.White;
            this.DataListViewMessages.BlockEvents = false;
            this.DataListViewMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataListViewMessages.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DataListViewMessages.Location = new System.Drawing.Point(0, 0);
            this.DataListViewMessages.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.DataListViewMessages.Name = "DataListViewMessages";
            this.DataListViewMessages.SelectedIndex = -1;
            this.DataListViewMessages.Size = new System.Drawing.Size(577, 312);
            this.DataListViewMessages.TabIndex = 117;
            this.DataListViewMessages.RowClickedEvent += new SimpleDataListView.RowClicked(this.DataListViewMessages_RowSelect);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.DataListViewMessages);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.flatTabControlCustomer);
            this.splitContainer1.Size = new System.Drawing.Size(577, 442);
            this.splitContainer1.SplitterDistance = 312;
            this.splitContainer1.TabIndex = 118;
            // 
            // flatTabControlCustomer
            // 
            this.flatTabControlCustomer.Controls.Add(this.tabPage6);
            this.flatTabControlCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flatTabControlCustomer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flatTabControlCustomer.Location = new System.Drawing.Point(0, 0);
            this.flatTabControlCustomer.myBackColor = System.Drawing.Color.FromArgb(136, 170, 215);
            this.flatTabControlCustomer.Name = "flatTabControlCustomer";
            this.flatTabControlCustomer.SelectedIndex = 0;
            this.flatTabControlCustomer.Size = new System.Drawing.Size(577, 126);
            this.flatTabControlCustomer.TabIndex = 115;
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.Color.FromArgb(212, 228, 243);
            this.tabPage6.Controls.Add(this.pictureBox6);
            this.tabPage6.Controls.Add(this.textBoxCustomerMessage);
            this.tabPage6.ImageIndex = 2;
            this.tabPage6.Location = new System.Drawing.Point(4, 25);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(569, 97);
            this.tabPage6.TabIndex = 1;
            this.tabPage6.Text = "Customer Message";
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = Properties.Resources.info_16;
            this.pictureBox6.Location = new System.Drawing.Point(341, 3);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(21, 22);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox6.TabIndex = 111;
            this.pictureBox6.TabStop = false;
            this.c1SuperTooltip1.SetToolTip(this.pictureBox6, resources.GetString("pictureBox6.ToolTip"));
            // 
            // textBoxCustomerMessage
            // 
            this.textBoxCustomerMessage.AcceptsReturn = true;
            this.textBoxCustomerMessage.BackColor = System.Drawing.Color.White;
            this.textBoxCustomerMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxCustomerMessage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCustomerMessage.Location = new System.Drawing.Point(3, 3);
            this.textBoxCustomerMessage.Multiline = true;
            this.textBoxCustomerMessage.Name = "textBoxCustomerMessage";
            this.textBoxCustomerMessage.Size = new System.Drawing.Size(332, 79);
            this.textBoxCustomerMessage.TabIndex = 2;
            this.textBoxCustomerMessage.Text = "Enter a message for the customer here.";
            this.textBoxCustomerMessage.TextChanged += new System.EventHandler(this.textBoxCustomerMessage_TextChanged);
            // 
            // c1SuperTooltip1
            // 
            this.c1SuperTooltip1.AutoPopDelay = 6000;
            this.c1SuperTooltip1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.c1SuperTooltip1.Images.Add(new C1.Win.C1SuperTooltip.ImageEntry("help.ico", ((System.Drawing.Image)(resources.GetObject("c1SuperTooltip1.Images")))));
            this.c1SuperTooltip1.IsBalloon = true;
            this.c1SuperTooltip1.RoundedCorners = true;
            // 
            // CustomerMessageManagerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(136, 170, 215);
            this.Controls.Add(this.splitContainer1);
            this.Name = "CustomerMessageManagerControl";
            this.Size = new System.Drawing.Size(577, 442);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.flatTabControlCustomer.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
