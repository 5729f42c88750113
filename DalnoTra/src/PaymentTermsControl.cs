using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalnoTra
{
    /// <summary>
    /// This panel edits up to five payment terms, each a number of days and an optional message in
    /// place of "N days". Three are always shown, and terms 4 and 5 are each switched on by their
    /// own check box, as on the tax rates panel.
    /// </summary>
    public class PaymentTermsControl : System.Windows.Forms.UserControl, ISettingsControl
    {
        public delegate void UndoEnabledHandler(bool Enabled);

        /// <summary>
        /// The host is told true after any edit and false after a load or undo.
        /// </summary>
        public event UndoEnabledHandler UndoEnabled;

        private NumericUpDown[] TermDays = new NumericUpDown[5];
        private TextBox[] TermMessages = new TextBox[5];
        private GroupBox[] TermGroups = new GroupBox[5];
        private CheckBox checkBoxEnableTerm4;
        private CheckBox checkBoxEnableTerm5;

        private CDataAccess m_DataAccess;

        public PaymentTermsControl()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            for (int i = 0; i < 5; i++)
            {
                GroupBox group = new GroupBox();
                group.Text = "Payment Term " + (i + 1);
                group.Location = new Point(3, 3 + i * 60);
                group.Size = new Size(300, 55);
                Label days = new Label();
                days.Text = "Days:";
                days.AutoSize = true;
                days.Location = new Point(8, 24);
                TermDays[i] = new NumericUpDown();
                TermDays[i].Maximum = 999;
                TermDays[i].Location = new Point(44, 21);
                TermDays[i].Size = new Size(50, 21);
                TermDays[i].ValueChanged += new EventHandler(OnControlValueUpdated);
                Label message = new Label();
                message.Text = "Message:";
                message.AutoSize = true;
                message.Location = new Point(100, 24);
                TermMessages[i] = new TextBox();
                TermMessages[i].MaxLength = 50;
                TermMessages[i].Location = new Point(155, 21);
                TermMessages[i].Size = new Size(138, 21);
                TermMessages[i].TextChanged += new EventHandler(OnControlValueUpdated);
                group.Controls.AddRange(new Control[] { days, TermDays[i], message, TermMessages[i] });
                TermGroups[i] = group;
                this.Controls.Add(group);
            }
            this.checkBoxEnableTerm4 = new CheckBox();
            this.checkBoxEnableTerm5 = new CheckBox();
            this.checkBoxEnableTerm4.Location = new Point(TermGroups[3].Right + 4, TermGroups[3].Top + 18);
            this.checkBoxEnableTerm5.Location = new Point(TermGroups[4].Right + 4, TermGroups[4].Top + 18);
            this.checkBoxEnableTerm4.AutoSize = this.checkBoxEnableTerm5.AutoSize = true;
            this.checkBoxEnableTerm4.Text = this.checkBoxEnableTerm5.Text = "Use";
            this.checkBoxEnableTerm4.CheckedChanged += new EventHandler(OnEnableTermCheckChanged);
            this.checkBoxEnableTerm5.CheckedChanged += new EventHandler(OnEnableTermCheckChanged);
            this.Controls.Add(this.checkBoxEnableTerm4);
            this.Controls.Add(this.checkBoxEnableTerm5);
            this.BackColor = Color.White;
            this.DoubleBuffered = true;
            this.Name = "PaymentTermsControl";
            this.Size = new Size(360, 310);
            this.ResumeLayout(false);
        }

        public void Save()
        {
            CPaymentTerms PaymentTerms = m_DataAccess.PaymentTerms;

            // Every save replaces the whole stored set, as the tax rates panel does.
            PaymentTerms.DeleteAllTerms(m_DataAccess);
            for (int i = 0; i < 5; i++)
            {
                if ((i == 3 && !checkBoxEnableTerm4.Checked) || (i == 4 && !checkBoxEnableTerm5.Checked))
                    continue;
                PaymentTerms.Add(new CPaymentTerm((int)TermDays[i].Value, TermMessages[i].Text.Trim()));
            }
            PaymentTerms.AddToData(m_DataAccess);
        }

        public void LoadPaymentTerms(CDataAccess DataAccess)
        {
            CPaymentTerms PaymentTerms;

            m_DataAccess = DataAccess;
            PaymentTerms = DataAccess.PaymentTerms;

            // Fields past the stored terms keep what they showed, as on the tax rates panel.
            for (int i = 0; i < 5 && i < PaymentTerms.Count; i++)
            {
                TermDays[i].Value = Math.Min(TermDays[i].Maximum, ((CPaymentTerm)PaymentTerms[i]).Term);
                TermMessages[i].Text = ((CPaymentTerm)PaymentTerms[i]).Message;
            }
            checkBoxEnableTerm4.Checked = PaymentTerms.Count > 3;
            checkBoxEnableTerm5.Checked = PaymentTerms.Count > 4;

            // A freshly loaded panel starts with undo off.
            if (UndoEnabled != null)
                UndoEnabled(false);
        }

        public void Undo()
        {
            this.LoadPaymentTerms(m_DataAccess);
        }

        public bool OkToClose(bool ShutDown)
        {
            // Closing always saves and never blocks.
            this.Save();
            return true;
        }

        private void OnControlValueUpdated(object sender, EventArgs e)
        {
            if (UndoEnabled != null)
                UndoEnabled(true);
        }

        private void OnEnableTermCheckChanged(object sender, EventArgs e)
        {
            TermGroups[3].Enabled = checkBoxEnableTerm4.Checked;
            TermGroups[4].Enabled = checkBoxEnableTerm5.Checked;
            OnControlValueUpdated(sender, e);
        }
    }
}
