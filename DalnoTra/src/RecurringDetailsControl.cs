/*
 * A WinForms user control that edits a recurring invoice schedule: its frequency, the next invoice
 * date, whether and when it stops, and how many invoices have been raised so far. The Data setter
 * copies a CRecurringDetails object into the child controls, and the Data getter reads the
 * controls back into that same object. Every edit ends in FireRecurringDetailsUpdated, which
 * raises RecurringDetailsUpdated only once Data has been set, because m_suppressEvents stays true
 * until the setter finishes. Choosing a new frequency asks the data object to work out a new next
 * date and shows that date in the picker.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace DalnoTra
{
    public class RecurringDetailsControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelName;
        private C1.Win.C1SuperTooltip.C1SuperTooltip c1SuperTooltip1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private TaskPanelLibrary.RoundPanel roundPanel3;
        private System.Windows.Forms.ListBox listBoxFrequency;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioButtonAfterNPayments;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.RadioButton radioButtonNoEndDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateTimePickerNextDate;
        private CNumericTextBoxWithDecimalPlaces textBoxNumPayments;
        private TaskPanelLibrary.RoundPanel roundPanel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox3;
        private CNumericTextBoxWithDecimalPlaces textBoxNumberRaised;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label label4;

        /// <summary>
        /// The one object behind the getter and the setter; the getter overwrites its fields and
        /// returns this same instance, so a reference a caller already holds changes on each later
        /// read.
        /// </summary>
        private CRecurringDetails m_data;
        private CDataAccess m_dataAccess;
        /// <summary>
        /// While true, FireRecurringDetailsUpdated does nothing and the frequency handler returns
        /// at once; the Data setter sets it before touching any control so that its own changes
        /// raise no events.
        /// </summary>
        private bool m_suppressEvents;

        /// <summary>
        /// The components container owns the tooltip, which was built with it, so disposing the
        /// container disposes the tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of the frequency list items must match both IndexToPeriod and the period
        /// switch in the Data setter, because the list index is the only link between them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecurringDetailsControl));
            this.labelName = new System.Windows.Forms.Label();
            this.c1SuperTooltip1 = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.roundPanel3 = new TaskPanelLibrary.RoundPanel();
            this.listBoxFrequency = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimePickerNextDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.radioButtonAfterNPayments = new System.Windows.Forms.RadioButton();
            this.radioButtonNoEndDate = new System.Windows.Forms.RadioButton();
            this.roundPanel1 = new TaskPanelLibrary.RoundPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxNumberRaised = new CNumericTextBoxWithDecimalPlaces();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxNumPayments = new CNumericTextBoxWithDecimalPlaces();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.roundPanel3.SuspendLayout();
            this.roundPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelName.Location = new System.Drawing.Point(42, 8);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(69, 13);
            this.labelName.TabIndex = 11;
            this.labelName.Text = "Frequency:";
            // 
            // c1SuperTooltip1
            // 
            this.c1SuperTooltip1.AutoPopDelay = 10000;
            this.c1SuperTooltip1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.c1SuperTooltip1.IsBalloon = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::DalnoTra.Properties.Resources.info_16;
            this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox1.Location = new System.Drawing.Point(15, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(21, 22);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 111;
            this.pictureBox1.TabStop = false;
            this.c1SuperTooltip1.SetToolTip(this.pictureBox1, resources.GetString("pictureBox1.ToolTip"));
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::DalnoTra.Properties.Resources.info_16;
            this.pictureBox2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox2.Location = new System.Drawing.Point(250, 9);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(21, 22);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 111;
            this.pictureBox2.TabStop = false;
            this.c1SuperTooltip1.SetToolTip(this.pictureBox2, resources.GetString("pictureBox2.ToolTip"));
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::DalnoTra.Properties.Resources.info_16;
            this.pictureBox3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox3.Location = new System.Drawing.Point(11, 9);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(21, 22);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox3.TabIndex = 122;
            this.pictureBox3.TabStop = false;
            this.c1SuperTooltip1.SetToolTip(this.pictureBox3, resources.GetString("pictureBox3.ToolTip"));
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::DalnoTra.Properties.Resources.info_16;
            this.pictureBox4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox4.Location = new System.Drawing.Point(11, 60);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(21, 22);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox4.TabIndex = 125;
            this.pictureBox4.TabStop = false;
            this.c1SuperTooltip1.SetToolTip(this.pictureBox4, resources.GetString("pictureBox4.ToolTip"));
            // 
            // roundPanel3
            // 
            this.roundPanel3.BackColor = System.Drawing.Color.Transparent;
            this.roundPanel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(178)))), ((int)(((byte)(227)))));
            this.roundPanel3.BorderWidth = 1;
            this.roundPanel3.Controls.Add(this.listBoxFrequency);
            this.roundPanel3.Controls.Add(this.labelName);
            this.roundPanel3.Controls.Add(this.pictureBox1);
            this.roundPanel3.FillColor = System.Drawing.Color.White;
            this.roundPanel3.Location = new System.Drawing.Point(2, 1);
            this.roundPanel3.Name = "roundPanel3";
            this.roundPanel3.Radius = 3;
            this.roundPanel3.RoundBottom = true;
            this.roundPanel3.Shadow = false;
            this.roundPanel3.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel3.ShadowWidth = 10;
            this.roundPanel3.Size = new System.Drawing.Size(196, 128);
            this.roundPanel3.TabIndex = 116;
            // 
            // listBoxFrequency
            // 
            this.listBoxFrequency.FormattingEnabled = true;
            this.listBoxFrequency.Items.AddRange(new object[] {
            "Weekly",
            "Fortnightly",
            "28 Days",
            "Monthly",
            "Bi-monthly",
            "Quarterly",
            "Six-Monthly",
            "Annually",
            "BiAnnually"});
            this.listBoxFrequency.Location = new System.Drawing.Point(45, 25);
            this.listBoxFrequency.Name = "listBoxFrequency";
            this.listBoxFrequency.Size = new System.Drawing.Size(101, 95);
            this.listBoxFrequency.TabIndex = 115;
            this.listBoxFrequency.SelectedIndexChanged += new System.EventHandler(this.listBoxFrequency_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(38, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 13);
            this.label2.TabIndex = 118;
            this.label2.Text = "Stop Condition:";
            // 
            // dateTimePickerNextDate
            // 
            this.dateTimePickerNextDate.Location = new System.Drawing.Point(41, 25);
            this.dateTimePickerNextDate.Name = "dateTimePickerNextDate";
            this.dateTimePickerNextDate.Size = new System.Drawing.Size(140, 21);
            this.dateTimePickerNextDate.TabIndex = 117;
            this.dateTimePickerNextDate.ValueChanged += new System.EventHandler(this.dateTimePickerNextDate_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(38, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Next Invoice Date:";
            // 
            // radioButtonAfterNPayments
            // 
            this.radioButtonAfterNPayments.AutoSize = true;
            this.radioButtonAfterNPayments.Location = new System.Drawing.Point(41, 99);
            this.radioButtonAfterNPayments.Name = "radioButtonAfterNPayments";
            this.radioButtonAfterNPayments.Size = new System.Drawing.Size(108, 17);
            this.radioButtonAfterNPayments.TabIndex = 15;
            this.radioButtonAfterNPayments.TabStop = true;
            this.radioButtonAfterNPayments.Text = "Stop after raising";
            this.radioButtonAfterNPayments.UseVisualStyleBackColor = true;
            this.radioButtonAfterNPayments.CheckedChanged += new System.EventHandler(this.radioButtonAfterNPayments_CheckedChanged);
            // 
            // radioButtonNoEndDate
            // 
            this.radioButtonNoEndDate.AutoSize = true;
            this.radioButtonNoEndDate.Location = new System.Drawing.Point(41, 76);
            this.radioButtonNoEndDate.Name = "radioButtonNoEndDate";
            this.radioButtonNoEndDate.Size = new System.Drawing.Size(177, 17);
            this.radioButtonNoEndDate.TabIndex = 16;
            this.radioButtonNoEndDate.TabStop = true;
            this.radioButtonNoEndDate.Text = "Don't stop (Invoice Indefinitely)";
            this.radioButtonNoEndDate.UseVisualStyleBackColor = true;
            this.radioButtonNoEndDate.CheckedChanged += new System.EventHandler(this.radioButtonNoEndDate_CheckedChanged);
            // 
            // roundPanel1
            // 
            this.roundPanel1.BackColor = System.Drawing.Color.Transparent;
            this.roundPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(178)))), ((int)(((byte)(227)))));
            this.roundPanel1.BorderWidth = 1;
            this.roundPanel1.Controls.Add(this.pictureBox4);
            this.roundPanel1.Controls.Add(this.label4);
            this.roundPanel1.Controls.Add(this.textBoxNumberRaised);
            this.roundPanel1.Controls.Add(this.pictureBox3);
            this.roundPanel1.Controls.Add(this.label3);
            this.roundPanel1.Controls.Add(this.textBoxNumPayments);
            this.roundPanel1.Controls.Add(this.label2);
            this.roundPanel1.Controls.Add(this.dateTimePickerNextDate);
            this.roundPanel1.Controls.Add(this.label1);
            this.roundPanel1.Controls.Add(this.radioButtonAfterNPayments);
            this.roundPanel1.Controls.Add(this.pictureBox2);
            this.roundPanel1.Controls.Add(this.radioButtonNoEndDate);
            this.roundPanel1.FillColor = System.Drawing.Color.White;
            this.roundPanel1.Location = new System.Drawing.Point(204, 1);
            this.roundPanel1.Name = "roundPanel1";
            this.roundPanel1.Radius = 3;
            this.roundPanel1.RoundBottom = true;
            this.roundPanel1.Shadow = false;
            this.roundPanel1.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel1.ShadowWidth = 10;
            this.roundPanel1.Size = new System.Drawing.Size(417, 128);
            this.roundPanel1.TabIndex = 117;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(233, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 13);
            this.label4.TabIndex = 124;
            this.label4.Text = "invoices";
            // 
            // textBoxNumberRaised
            // 
            this.textBoxNumberRaised.AllowPercentages = false;
            this.textBoxNumberRaised.DecimalPlaces = 0;
            this.textBoxNumberRaised.DefaultValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBoxNumberRaised.DesiredMinDPs = 0;
            this.textBoxNumberRaised.InnerBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBoxNumberRaised.Location = new System.Drawing.Point(280, 24);
            this.textBoxNumberRaised.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxNumberRaised.MaxValue = 10000000D;
            this.textBoxNumberRaised.MinValue = 1D;
            this.textBoxNumberRaised.Name = "textBoxNumberRaised";
            this.textBoxNumberRaised.ReadOnly = false;
            this.textBoxNumberRaised.Signed = false;
            this.textBoxNumberRaised.Size = new System.Drawing.Size(101, 21);
            this.textBoxNumberRaised.TabIndex = 123;
            this.textBoxNumberRaised.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.textBoxNumberRaised.TheBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBoxNumberRaised.Value = "10000";
            this.textBoxNumberRaised.ValueAsNumber = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.textBoxNumberRaised.ValueChanged += new CNumericTextBoxWithDecimalPlaces.ValueChangedEventHandler(this.textBoxNumberRaised_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(277, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(132, 13);
            this.label3.TabIndex = 120;
            this.label3.Text = "Number Raised so Far:";
            // 
            // textBoxNumPayments
            // 
            this.textBoxNumPayments.AllowPercentages = false;
            this.textBoxNumPayments.DecimalPlaces = 0;
            this.textBoxNumPayments.DefaultValue = new decimal(new int[] {
            5000,
            0,
            0,
            65536});
            this.textBoxNumPayments.DesiredMinDPs = 0;
            this.textBoxNumPayments.InnerBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBoxNumPayments.Location = new System.Drawing.Point(152, 98);
            this.textBoxNumPayments.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxNumPayments.MaxValue = 100000D;
            this.textBoxNumPayments.MinValue = 1D;
            this.textBoxNumPayments.Name = "textBoxNumPayments";
            this.textBoxNumPayments.ReadOnly = false;
            this.textBoxNumPayments.Signed = false;
            this.textBoxNumPayments.Size = new System.Drawing.Size(74, 21);
            this.textBoxNumPayments.TabIndex = 119;
            this.textBoxNumPayments.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.textBoxNumPayments.TheBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBoxNumPayments.Value = "0";
            this.textBoxNumPayments.ValueAsNumber = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxNumPayments.ValueChanged += new CNumericTextBoxWithDecimalPlaces.ValueChangedEventHandler(this.textBoxNumPayments_ValueChanged);
            // 
            // RecurringDetailsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.roundPanel1);
            this.Controls.Add(this.roundPanel3);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "RecurringDetailsControl";
            this.Size = new System.Drawing.Size(625, 134);
            this.Load += new System.EventHandler(this.RecurringDetailsControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.roundPanel3.ResumeLayout(false);
            this.roundPanel3.PerformLayout();
            this.roundPanel1.ResumeLayout(false);
            this.roundPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        //Define a delegate type that doesn't return anything and accepts 0 parameters
        public delegate void RecurringDetailsUpdatedHandler();
        //Define an event based on the above delegate
        public event RecurringDetailsUpdatedHandler RecurringDetailsUpdated;
        //Function to fire the event
        void FireRecurringDetailsUpdated(){
            // Both tests are needed: a null delegate means nobody has subscribed, and the flag
            // blocks events raised while the controls are being filled.
            if ((RecurringDetailsUpdated!=null) && (!m_suppressEvents))
                RecurringDetailsUpdated();
        }

        public RecurringDetailsControl()
        {
            m_data = new CRecurringDetails();
            m_suppressEvents = true;      //No events until data has been set...
            InitializeComponent();
        }

        public CDataAccess DataAccess
        {
            set { m_dataAccess = value; }
        }

        /// <summary>
        /// Maps a list index to a period in list order, so index 2 ("28 Days") gives FOUR_WEEKLY;
        /// any other index, including -1 when nothing is selected, falls back to MONTHLY.
        /// </summary>
        static CRecurringDetails.T_PERIOD IndexToPeriod(int index)
        {
            CRecurringDetails.T_PERIOD period;
            switch (index)
            {
                case 0:
                    //Weekly
                    period = CRecurringDetails.T_PERIOD.WEEKLY;
                    break;
                case 1:
                    //Fortnightly
                    period = CRecurringDetails.T_PERIOD.TWO_WEEKLY;
                    break;
                case 2:
                    //28 Days
                    period = CRecurringDetails.T_PERIOD.FOUR_WEEKLY;
                    break;
                case 3:
                    //Monthly
                    period = CRecurringDetails.T_PERIOD.MONTHLY;
                    break;
                case 4:
                    //Bi-monthly
                    period = CRecurringDetails.T_PERIOD.BIMONTHLY;
                    break;
                case 5:
                    //Quarterly
                    period = CRecurringDetails.T_PERIOD.QUARTERLY;
                    break;
                case 6:
                    //six monthly
                    period = CRecurringDetails.T_PERIOD.SIXMONTHLY;
                    break;
                case 7:
                    //Annually
                    period = CRecurringDetails.T_PERIOD.ANNUALLY;
                    break;
                case 8:
                    //biannually
                    period = CRecurringDetails.T_PERIOD.BIANNUALLY;
                    break;
                default:
                    period = CRecurringDetails.T_PERIOD.MONTHLY;
                    break;
            }
            return period;
        }

        public CRecurringDetails Data
        {
            // Reads all five controls, even the payment count when invoicing has no end; the
            // numeric boxes hold decimals, which are cast to int.
            get
            {
                m_data.Period = IndexToPeriod(listBoxFrequency.SelectedIndex);
                m_data.InvoiceIndefinitely = radioButtonNoEndDate.Checked;
                m_data.NextDate = dateTimePickerNextDate.Value;
                m_data.InvoiceNTimes = (int)textBoxNumPayments.ValueAsNumber;
                m_data.NumberOfInvoicesRaised = (int)textBoxNumberRaised.ValueAsNumber;
                return m_data;
            }
            set
            {
                int index;
                CRecurringDetails.T_PERIOD period;

                m_suppressEvents = true;
                // A null value is replaced by a new default object, so m_data is never null after
                // this.
                if (value != null)
                    m_data = value;
                else
                    m_data = new CRecurringDetails();

                //Initialise the controls with the values contained in the data structure...
                period = m_data.Period;
                // The reverse of IndexToPeriod; a period it does not know is shown as Monthly
                // (index 3).
                switch (period)
                {
                    case CRecurringDetails.T_PERIOD.WEEKLY:
                        index = 0;
                        break;
                    case CRecurringDetails.T_PERIOD.TWO_WEEKLY:
                        index = 1;
                        break;
                    case CRecurringDetails.T_PERIOD.FOUR_WEEKLY:
                        index = 2;
                        break;
                    case CRecurringDetails.T_PERIOD.MONTHLY:
                        index = 3;
                        break;
                    case CRecurringDetails.T_PERIOD.BIMONTHLY:
                        index = 4;
                        break;
                    case CRecurringDetails.T_PERIOD.QUARTERLY:
                        index = 5;
                        break;
                    case CRecurringDetails.T_PERIOD.SIXMONTHLY:
                        index = 6;
                        break;
                    case CRecurringDetails.T_PERIOD.ANNUALLY:
                        index = 7;
                        break;
                    case CRecurringDetails.T_PERIOD.BIANNUALLY:
                        index = 8;
                        break;
                    default:
                        index = 3;      // Monthly
                        break;
                }
                listBoxFrequency.SelectedIndex = index;
                // Both radio buttons sit in roundPanel1, so checking one clears the other.
                if (m_data.InvoiceIndefinitely)
                    radioButtonNoEndDate.Checked = true;
                else
                    radioButtonAfterNPayments.Checked = true;
                dateTimePickerNextDate.Value = m_data.NextDate;
                // Set here directly because CheckedChanged does not fire when the right button was
                // already checked, and then its handler would not update the box.
                textBoxNumPayments.Enabled = radioButtonAfterNPayments.Checked;
                textBoxNumPayments.ValueAsNumber = m_data.InvoiceNTimes;
                textBoxNumberRaised.Value = m_data.NumberOfInvoicesRaised.ToString();
                // Cleared only now, after every control holds the new data, so user edits from
                // here on reach subscribers.
                m_suppressEvents = false;
            }
        }

        /// <summary>
        /// Works from m_data's stored NextDate, not from the picker, because picker edits reach
        /// m_data only through the Data getter. When ChangePeriod returns a different date, setting
        /// the picker fires its own ValueChanged handler, so subscribers can be notified twice for
        /// one change.
        /// </summary>
        private void listBoxFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            DateTime oldDate;
            DateTime newDate;

            if ((m_suppressEvents) || (m_data == null))
                return;

            //Remember the current next date
            oldDate = m_data.NextDate;
            //Create a new date based on the current selection...
            newDate = m_data.ChangePeriod(IndexToPeriod(listBoxFrequency.SelectedIndex));
            //Compare the two dates
            if (oldDate.CompareTo(newDate)!=0)
            {
                //Changed, so show the data's next date in the date picker
                dateTimePickerNextDate.Value = m_data.NextDate;
            }

            //And fire event to update the main form's controls
            FireRecurringDetailsUpdated();
        }

        private void dateTimePickerNextDate_ValueChanged(object sender, EventArgs e)
        {
            FireRecurringDetailsUpdated();
        }

        private void radioButtonNoEndDate_CheckedChanged(object sender, EventArgs e)
        {
            FireRecurringDetailsUpdated();
        }

        /// <summary>
        /// The count box is enabled or disabled even while events are suppressed, because this line
        /// runs before the flag is checked inside FireRecurringDetailsUpdated.
        /// </summary>
        private void radioButtonAfterNPayments_CheckedChanged(object sender, EventArgs e)
        {
            textBoxNumPayments.Enabled = radioButtonAfterNPayments.Checked;
            FireRecurringDetailsUpdated();
        }

        /// <summary>
        /// Puts the keyboard focus on the frequency list when the control first loads.
        /// </summary>
        private void RecurringDetailsControl_Load(object sender, EventArgs e)
        {
            listBoxFrequency.Focus();
        }

        /// <summary>
        /// The numeric box's event passes only a sender, so this handler has no EventArgs.
        /// </summary>
        private void textBoxNumPayments_ValueChanged(object sender)
        {
            FireRecurringDetailsUpdated();
        }

        private void textBoxNumberRaised_ValueChanged(object sender)
        {
            FireRecurringDetailsUpdated();
        }
    }
}
