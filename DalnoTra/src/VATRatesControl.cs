/*
 * Edits a company's VAT rates in five slots: the first three are always used and the last two are
 * switched on by their own check boxes. LoadVATRates must run before Save, Undo or OkToClose,
 * because it stores the data-access object they reuse. It fills the slots in stored order and
 * resets the undo flag. Edits in the first three editors and toggles of either check box raise
 * UndoEnabled(true). Undo reloads from the stored data, and closing saves by rebuilding the stored
 * list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalnoTra
{
    public class VATRatesControl : System.Windows.Forms.UserControl, ISettingsControl
    {
        public delegate void UndoEnabledHandler(bool Enabled);

        /// <summary>
        /// Handlers are stored in the private FireUndoEnabled delegate. They receive true after a
        /// user change and false after each load.
        /// </summary>
        public event UndoEnabledHandler UndoEnabled
        {
            add
            {
                FireUndoEnabled += value;
            }
            remove
            {
                FireUndoEnabled -= value;
            }
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private System.Windows.Forms.GroupBox groupBoxVATRate5;
        private System.Windows.Forms.CheckBox checkBoxEnableVATRate5;
        private VATRateControl VATRate5;
        private System.Windows.Forms.GroupBox groupBoxVATRate4;
        private System.Windows.Forms.CheckBox checkBoxEnableVATRate4;
        private VATRateControl VATRate4;
        private System.Windows.Forms.GroupBox groupBoxVATRate3;
        private VATRateControl VATRate3;
        private System.Windows.Forms.GroupBox groupBoxVATRate2;
        private VATRateControl VATRate2;
        private System.Windows.Forms.GroupBox groupBoxVATRate1;
        private VATRateControl VATRate1;

        private UndoEnabledHandler FireUndoEnabled;

        private VATRateControl[] VATRateControls;

        /// <summary>
        /// This is null until LoadVATRates runs, and Save, Undo and OkToClose all dereference it.
        /// </summary>
        private CDataAccess m_DataAccess;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VATRatesControl));
            CVATRate cvatRate1 = new CVATRate();
            CVATRate cvatRate2 = new CVATRate();
            CVATRate cvatRate3 = new CVATRate();
            CVATRate cvatRate4 = new CVATRate();
            CVATRate cvatRate5 = new CVATRate();
            this.groupBoxVATRate1 = new System.Windows.Forms.GroupBox();
            this.groupBoxVATRate2 = new System.Windows.Forms.GroupBox();
            this.groupBoxVATRate3 = new System.Windows.Forms.GroupBox();
            this.groupBoxVATRate4 = new System.Windows.Forms.GroupBox();
            this.groupBoxVATRate5 = new System.Windows.Forms.GroupBox();
            this.checkBoxEnableVATRate5 = new System.Windows.Forms.CheckBox();
            this.VATRate5 = new DalnoTra.VATRateControl();
            this.checkBoxEnableVATRate4 = new System.Windows.Forms.CheckBox();
            this.VATRate4 = new DalnoTra.VATRateControl();
            this.VATRate3 = new DalnoTra.VATRateControl();
            this.VATRate2 = new DalnoTra.VATRateControl();
            this.VATRate1 = new DalnoTra.VATRateControl();
            this.groupBoxVATRate1.SuspendLayout();
            this.groupBoxVATRate2.SuspendLayout();
            this.groupBoxVATRate3.SuspendLayout();
            this.groupBoxVATRate4.SuspendLayout();
            this.groupBoxVATRate5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxVATRate1
            // 
            this.groupBoxVATRate1.Controls.Add(this.VATRate1);
            resources.ApplyResources(this.groupBoxVATRate1, "groupBoxVATRate1");
            this.groupBoxVATRate1.Name = "groupBoxVATRate1";
            this.groupBoxVATRate1.TabStop = false;
            // 
            // groupBoxVATRate2
            // 
            this.groupBoxVATRate2.Controls.Add(this.VATRate2);
            resources.ApplyResources(this.groupBoxVATRate2, "groupBoxVATRate2");
            this.groupBoxVATRate2.Name = "groupBoxVATRate2";
            this.groupBoxVATRate2.TabStop = false;
            // 
            // groupBoxVATRate3
            // 
            this.groupBoxVATRate3.Controls.Add(this.VATRate3);
            resources.ApplyResources(this.groupBoxVATRate3, "groupBoxVATRate3");
            this.groupBoxVATRate3.Name = "groupBoxVATRate3";
            this.groupBoxVATRate3.TabStop = false;
            // 
            // groupBoxVATRate4
            // 
            this.groupBoxVATRate4.Controls.Add(this.checkBoxEnableVATRate4);
            this.groupBoxVATRate4.Controls.Add(this.VATRate4);
            resources.ApplyResources(this.groupBoxVATRate4, "groupBoxVATRate4");
            this.groupBoxVATRate4.Name = "groupBoxVATRate4";
            this.groupBoxVATRate4.TabStop = false;
            // 
            // groupBoxVATRate5
            // 
            this.groupBoxVATRate5.Controls.Add(this.checkBoxEnableVATRate5);
            this.groupBoxVATRate5.Controls.Add(this.VATRate5);
            resources.ApplyResources(this.groupBoxVATRate5, "groupBoxVATRate5");
            this.groupBoxVATRate5.Name = "groupBoxVATRate5";
            this.groupBoxVATRate5.TabStop = false;
            // 
            // checkBoxEnableVATRate5
            // 
            resources.ApplyResources(this.checkBoxEnableVATRate5, "checkBoxEnableVATRate5");
            this.checkBoxEnableVATRate5.Name = "checkBoxEnableVATRate5";
            this.checkBoxEnableVATRate5.UseVisualStyleBackColor = true;
            this.checkBoxEnableVATRate5.CheckedChanged += new System.EventHandler(this.OnEnableVATRate5CheckChanged);
            // 
            // VATRate5
            // 
            cvatRate1.VATRateValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.VATRate5.VATRate = cvatRate1;
            resources.ApplyResources(this.VATRate5, "VATRate5");
            this.VATRate5.Name = "VATRate5";
            // 
            // checkBoxEnableVATRate4
            // 
            resources.ApplyResources(this.checkBoxEnableVATRate4, "checkBoxEnableVATRate4");
            this.checkBoxEnableVATRate4.Name = "checkBoxEnableVATRate4";
            this.checkBoxEnableVATRate4.UseVisualStyleBackColor = true;
            this.checkBoxEnableVATRate4.CheckedChanged += new System.EventHandler(this.OnEnableVATRate4CheckChanged);
            // 
            // VATRate4
            // 
            cvatRate2.VATRateValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.VATRate4.VATRate = cvatRate2;
            resources.ApplyResources(this.VATRate4, "VATRate4");
            this.VATRate4.Name = "VATRate4";
            // 
            // VATRate3
            // 
            cvatRate3.VATRateValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.VATRate3.VATRate = cvatRate3;
            resources.ApplyResources(this.VATRate3, "VATRate3");
            this.VATRate3.Name = "VATRate3";
            this.VATRate3.ValueUpdated += new DalnoTra.VATRateControl.ValueUpdatedHandler(this.OnControlValueUpdated);
            // 
            // VATRate2
            // 
            cvatRate4.VATRateValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.VATRate2.VATRate = cvatRate4;
            resources.ApplyResources(this.VATRate2, "VATRate2");
            this.VATRate2.Name = "VATRate2";
            this.VATRate2.ValueUpdated += new DalnoTra.VATRateControl.ValueUpdatedHandler(this.OnControlValueUpdated);
            // 
            // VATRate1
            // 
            cvatRate5.VATRateValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.VATRate1.VATRate = cvatRate5;
            resources.ApplyResources(this.VATRate1, "VATRate1");
            this.VATRate1.Name = "VATRate1";
            this.VATRate1.ValueUpdated += new DalnoTra.VATRateControl.ValueUpdatedHandler(this.OnControlValueUpdated);
            // 
            // VATRatesControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBoxVATRate5);
            this.Controls.Add(this.groupBoxVATRate4);
            this.Controls.Add(this.groupBoxVATRate3);
            this.Controls.Add(this.groupBoxVATRate2);
            this.Controls.Add(this.groupBoxVATRate1);
            this.DoubleBuffered = true;
            this.Name = "VATRatesControl";
            this.groupBoxVATRate5.ResumeLayout(false);
            this.groupBoxVATRate5.PerformLayout();
            this.groupBoxVATRate4.ResumeLayout(false);
            this.groupBoxVATRate4.PerformLayout();
            this.groupBoxVATRate3.ResumeLayout(false);
            this.groupBoxVATRate2.ResumeLayout(false);
            this.groupBoxVATRate1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public VATRatesControl()
        {
            InitializeComponent();

            // Entries 0 to 4 hold the editors in the same order as the stored rate positions.
            VATRateControls = new VATRateControl[] { 
                this.VATRate1, this.VATRate2, this.VATRate3,  this.VATRate4,  this.VATRate5  };
        }

        /// <summary>
        /// Does nothing for a company that is not VAT registered. Otherwise the stored rates are
        /// cleared and re-added from the editors, with slots 4 and 5 added only while checked. For
        /// example, with box 4 checked and box 5 unchecked, four rates are written, so the next
        /// load leaves slot 5 unchecked.
        /// </summary>
        public void Save()
        {
            CVATRates VATRates;

            if (!m_DataAccess.CompanyData.VATRegistered)
            {
                return;
            }

            VATRates = (CVATRates)m_DataAccess.VATRates;

            VATRates.DeleteAllRates(m_DataAccess);

            VATRates.Add(this.VATRate1.VATRate);
            VATRates.Add(this.VATRate2.VATRate);
            VATRates.Add(this.VATRate3.VATRate);

            if (checkBoxEnableVATRate4.Checked)
            {
                VATRates.Add(this.VATRate4.VATRate);
            }

            if (checkBoxEnableVATRate5.Checked)
            {
                VATRates.Add(this.VATRate5.VATRate);
            }

            VATRates.AddToData(m_DataAccess);
        }

        /// <summary>
        /// Rates are copied by position, and a slot with no stored rate keeps its current value.
        /// For example, with two stored rates, slots 1 and 2 are replaced and slot 3 is untouched.
        /// Slots 4 and 5 are unchecked and disabled.
        /// </summary>
        public void LoadVATRates(CDataAccess DataAccess)
        {
            int NumberOfRates;

            m_DataAccess = DataAccess;

            if (m_DataAccess.CompanyData.VATRegistered)
            {
                groupBoxVATRate1.Enabled = true;
                groupBoxVATRate2.Enabled = true;
                groupBoxVATRate3.Enabled = true;
                groupBoxVATRate4.Enabled = true;
                groupBoxVATRate5.Enabled = true;

                NumberOfRates = ((CVATRates)DataAccess.VATRates).Count;

                if (NumberOfRates > 0)
                {
                    this.VATRate1.VATRate = (CVATRate)((CVATRates)DataAccess.VATRates)[0];
                }

                if (NumberOfRates > 1)
                {
                    this.VATRate2.VATRate = (CVATRate)((CVATRates)DataAccess.VATRates)[1];
                }

                if (NumberOfRates > 2)
                {
                    this.VATRate3.VATRate = (CVATRate)((CVATRates)DataAccess.VATRates)[2];
                }

                if (NumberOfRates > 3)
                {
                    this.VATRate4.VATRate = (CVATRate)((CVATRates)DataAccess.VATRates)[3];
                    // Changing Checked here raises CheckedChanged, which fires UndoEnabled(true).
                    // The call at the end of this method then sends false, so a load never leaves
                    // undo enabled.
                    checkBoxEnableVATRate4.Checked = true;
                    this.VATRate4.Enabled = true;
                }
                else
                {
                    checkBoxEnableVATRate4.Checked = false;
                    this.VATRate4.Enabled = false;
                }

                if (NumberOfRates > 4)
                {
                    this.VATRate5.VATRate = (CVATRate)((CVATRates)DataAccess.VATRates)[4];
                    checkBoxEnableVATRate5.Checked = true;
                    this.VATRate5.Enabled = true;
                }
                else
                {
                    checkBoxEnableVATRate5.Checked = false;
                    this.VATRate5.Enabled = false;
                }
            }
            else
            {
                // Only the group boxes are disabled, and the editors keep whatever values they
                // last held.
                groupBoxVATRate1.Enabled = false;
                groupBoxVATRate2.Enabled = false;
                groupBoxVATRate3.Enabled = false;
                groupBoxVATRate4.Enabled = false;
                groupBoxVATRate5.Enabled = false;
            }

            if (FireUndoEnabled != null)
            {
                FireUndoEnabled(false);
            }
        }

        public void Undo()
        {
            // Unsaved edits are discarded by re-reading the rates from the data-access object
            // stored by the last load.
            this.LoadVATRates(m_DataAccess);
        }

        private void OnControlValueUpdated()
        {
            if (FireUndoEnabled != null)
            {
                FireUndoEnabled(true);
            }
        }

        public bool OkToClose(bool ShutDown)
        {
            // Changes are saved on every close, and the method always returns true whatever
            // ShutDown is.
            this.Save();

            return true;
        }

        private void OnEnableVATRate5CheckChanged(object sender, System.EventArgs e)
        {
            if (FireUndoEnabled != null)
            {
                FireUndoEnabled(true);
            }

            // Save reads this same check box, so a disabled editor's rate is left out when saving.
            this.VATRate5.Enabled = this.checkBoxEnableVATRate5.Checked;
        }

        private void OnEnableVATRate4CheckChanged(object sender, System.EventArgs e)
        {
            if (FireUndoEnabled != null)
            {
                FireUndoEnabled(true);
            }

            this.VATRate4.Enabled = this.checkBoxEnableVATRate4.Checked;
        }
    }
}
