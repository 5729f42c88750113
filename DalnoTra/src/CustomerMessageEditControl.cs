using System;
using System.Windows.Forms;
using TalsaRia;
using SliQUtilities;

namespace DalnoTra
{
    public partial class CustomerMessageEditControl : UserControl
    {
        #region Data members
        private MessageUpdatedHandler MessageUpdatedEvent;
        private CDataAccess QuoteDataAccess;
        private string LastUserMessage = "";
        #endregion

        #region Events
        public delegate void MessageUpdatedHandler(object Sender);

        public event MessageUpdatedHandler MessageUpdated
        {
            add
            {
                // Explicit accessors keep the backing delegate in MessageUpdatedEvent, which
                // TriggerUpdate invokes directly.
                MessageUpdatedEvent = (MessageUpdatedHandler)Delegate.Combine(MessageUpdatedEvent, value);
            }
            remove
            {
                MessageUpdatedEvent = (MessageUpdatedHandler)Delegate.Remove(MessageUpdatedEvent, value);
            }
        }
        #endregion

        #region Constructors and destructors
        public CustomerMessageEditControl()
        {
            InitializeComponent();
        }
        #endregion


        #region Global properties
        public string Message
        {
            // Reads are trimmed, so surrounding whitespace never reaches callers or the duplicate
            // check.
            get { return textBoxCustomerMessage.Text.Trim(); }
            set
            {
                // A null assignment leaves both the text and LastUserMessage unchanged.
                if (value != null)
                {
                    textBoxCustomerMessage.Text = value.Trim();
                    // This enables the user to go here, alter the message and have it added to the standard list.
                    LastUserMessage = textBoxCustomerMessage.Text;
                }
            }
        }
        #endregion


        #region Non-event functions
        /// <summary>
        /// Under some conditions this is used (quotes) to show a customer message on the GUI's edit box, and allow the 
        /// user to edit it.
        /// </summary> 
        /// <param name="Message"></param>
        private void UpdateMessageFromForm(string Message)
        {
            // Detaching TypingDone while the text is replaced keeps a programmatic load from
            // firing the typing path; the caller raises TriggerUpdate itself, so listeners hear of
            // a picked message once, not twice.
            textBoxCustomerMessage.TextChanged -= new EventHandler(this.TypingDone);
            textBoxCustomerMessage.Text = Message;
            textBoxCustomerMessage.TextChanged += new EventHandler(this.TypingDone);
        }

        /// <summary>
        /// This builds the dropdown list of standard messages so the user can choose one quickly. It's used on quotes, 
        /// invoices, time bills and packing lists.
        /// </summary>
        /// <param name="DataAccess"></param>
        public void BuildStandardMessageList(CDataAccess DataAccess)
        {
            int MessageIndex;
            CCustomerMessage TempCustomerMessage;

            QuoteDataAccess = DataAccess;
            // Clearing and reselecting items would otherwise run UserPickedPage against a
            // half-built list.
            comboBoxPickMessage.SelectedIndexChanged -= new EventHandler(this.UserPickedPage);
            comboBoxPickMessage.Items.Clear();

            if (QuoteDataAccess.CustomerMessageList.NumberOfMessages != 0)
            {
                comboBoxPickMessage.Enabled = true;
                // The prompt goes in first in both branches, keeping the offset of one that
                // UserPickedPage relies on.
                comboBoxPickMessage.Items.Add(Properties.Resources.PICK_A_STANDARD_CUSTOMER_MESSAGE);

                for (MessageIndex = 0; MessageIndex < QuoteDataAccess.CustomerMessageList.NumberOfMessages; MessageIndex++)
                {
                    TempCustomerMessage = QuoteDataAccess.CustomerMessageList.MessageAtIndex(MessageIndex);
                    comboBoxPickMessage.Items.Add(TempCustomerMessage.MessageOnOneLine);
                }
            }
            else
            {
                comboBoxPickMessage.Items.Add(Properties.Resources.PICK_A_STANDARD_CUSTOMER_MESSAGE);
                // With no saved messages the box still shows the prompt but cannot be opened.
                comboBoxPickMessage.Enabled = false;
            }

            comboBoxPickMessage.SelectedIndex = 0;
            comboBoxPickMessage.SelectedIndexChanged += new EventHandler(this.UserPickedPage);
        }

        /// <summary>
        /// This offers to add the message in the edit box to the standard list if it's new.
        /// </summary>
        public void AddToStandardIfChosen()
        {
            bool ItemAlreadyInList;
            string EditMessage;
            int Index;
            CCustomerMessage TempCustomerMessage;
            DialogResult Response;
            CCustomerMessage NewCustomerMessage;

            if (QuoteDataAccess != null)
            {
                ItemAlreadyInList = false;
                EditMessage = Message;

                // Empty text and text unchanged since the last offer or the last Message
                // assignment are skipped, so the user is asked at most once per distinct wording.
                if ((EditMessage != "") && !EditMessage.Equals(LastUserMessage))
                {
                    // Recorded before the prompt, so answering No still stops the same wording
                    // from being offered again.
                    LastUserMessage = EditMessage;

                    for (Index = 0; Index < QuoteDataAccess.CustomerMessageList.NumberOfMessages; Index++)
                    {
                        TempCustomerMessage = QuoteDataAccess.CustomerMessageList.MessageAtIndex(Index);
                        // Comparison is exact and case-sensitive against the full message, not the
                        // one-line form shown in the dropdown.
                        if (TempCustomerMessage.Message.Equals(EditMessage))
                        {
                            ItemAlreadyInList = true;
                            break;
                        }
                    }

                    if (!ItemAlreadyInList)
                    {
                        Response = System.Windows.Forms.MessageBox.Show
                            (Properties.Resources.ADD_NEW_CUSTOMER_MESSAGE, System.Windows.Forms.Application.ProductName, 
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (Response == DialogResult.Yes)
                        {
                            NewCustomerMessage = new CCustomerMessage();
                            NewCustomerMessage.Message = EditMessage;
                            // Saved through the data layer first, then appended to the in-memory
                            // list, so the next BuildStandardMessageList call shows it.
                            QuoteDataAccess.Save(NewCustomerMessage);
                            QuoteDataAccess.CustomerMessageList.Add(NewCustomerMessage);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This updates the GUI's edit box if the user's selected a standard message from the dropdown list. The 
        /// message's then available for editing, so the user can then reword it to suit their customer's needs. It's 
        /// used on quotes, invoices, time bills and packing lists.
        /// </summary> 
        /// <param name="Sender"></param>
        /// <param name="e"></param>
        private void UserPickedPage(Object Sender, EventArgs e)
        {
            int Index;

            // Resetting SelectedIndex to 0 at the end would re-enter this handler, so it is
            // detached for the whole method and reattached last.
            comboBoxPickMessage.SelectedIndexChanged -= new EventHandler(this.UserPickedPage);

            // Item 0 is always the prompt entry, so combo position n maps to saved message n - 1;
            // picking the prompt gives -1 and changes nothing.
            Index = comboBoxPickMessage.SelectedIndex - 1;

            if ((Index >= 0) && (QuoteDataAccess != null)
                && (Index < QuoteDataAccess.CustomerMessageList.NumberOfMessages))
            {
                UpdateMessageFromForm((string)QuoteDataAccess.CustomerMessageList.MessageAtIndex(Index).Message);
                TriggerUpdate();
            }

            // The dropdown always returns to the prompt, so choosing the same saved message again
            // still raises SelectedIndexChanged.
            comboBoxPickMessage.SelectedIndex = 0;
            comboBoxPickMessage.SelectedIndexChanged += new EventHandler(this.UserPickedPage);
        }

        /// <summary>
        /// Calls the event when the message for the PDF has changed.
        /// </summary> 
        private void TriggerUpdate()
        {
            // No subscribers is a normal case, so raising is skipped rather than invoking null.
            if (MessageUpdatedEvent != null)
            {
                MessageUpdatedEvent(this);
            }
        }

        /// <summary>
        /// Calls the update event when the user types something new in the edit box.
        /// </summary>
        /// <param name="Sender"></param>
        /// <param name="e"></param>
        private void TypingDone(Object Sender, EventArgs e)
        {
            TriggerUpdate();
        }
        #endregion
    }
}
