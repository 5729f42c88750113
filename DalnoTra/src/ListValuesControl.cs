/*
 * Wraps a sorted, autocompleting combo box as a user control for picking a value from a list or
 * typing a new one. SetItems fills the list, adding an empty entry if it is missing, and shows the
 * current value while a flag stops ValueChanged from firing. After that, any selection or text
 * edit raises ValueChanged. ValuesHaveBeenUpdated reports a typed value that is not yet in the
 * list. The control's height follows the combo box.
 */
namespace DalnoTra
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ListValuesControl : UserControl
    {
        private IContainer components;
        private ComboBox Values;
        private Label Headings;
        /// <summary>
        /// Set only while SetItems runs, so the change events it causes do not raise ValueChanged.
        /// </summary>
        private bool updatingItems;

        public event ValueChangedHandler ValueChanged;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Values = new ComboBox();
            this.Headings = new Label();
            this.SuspendLayout();
            this.Values.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.Values.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.Values.Dock = DockStyle.Fill;
            this.Values.FormattingEnabled = true;
            this.Values.Location = new Point(0, 0);
            this.Values.MaxLength = 50;
            this.Values.Name = "comboBox";
            this.Values.Size = new Size(155, 21);
            this.Values.Sorted = true;
            this.Values.TabIndex = 0;
            this.Values.SelectedIndexChanged += new EventHandler(this.Values_Changed);
            this.Values.TextChanged += new EventHandler(this.Values_Changed);
            this.Headings.AutoSize = true;
            this.Headings.Location = new Point(263, 33);
            this.Headings.Name = "label1";
            this.Headings.Size = new Size(35, 13);
            this.Headings.TabIndex = 1;
            this.Headings.Text = "label1";
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.Headings);
            this.Controls.Add(this.Values);
            this.Margin = new Padding(0);
            this.Name = "ListValuesControl";
            this.Size = new Size(155, 23);
            this.SizeChanged += new EventHandler(this.ListValuesControl_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public ListValuesControl()
        {
            this.InitializeComponent();
            this.Size = this.Values.Size;
        }

        public void SetItems(List<string> Values, string CurrentValue)
        {
            this.Values.Items.Clear();
            this.updatingItems = true;
            // Inserts into the caller's own list, so that list gains the empty entry too.
            if (!Values.Contains(""))
            {
                Values.Insert(0, "");
            }
            this.Values.Items.AddRange(Values.ToArray());
            if (CurrentValue != "")
            {
                // A value missing from the list is shown as free text over the empty selection.
                // For example, "X" with items {"", "A"} leaves SelectedItem "" and Text "X".
                if (!this.Values.Items.Contains(CurrentValue))
                {
                    this.Values.SelectedItem = "";
                    this.Values.Text = CurrentValue;
                }
                else
                {
                    this.Values.SelectedItem = CurrentValue;
                }
            }
            else
            {
                this.Values.SelectedItem = "";
            }
            this.updatingItems = false;
        }

        private void ListValuesControl_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the control exactly as tall as the combo box, so resizing only changes its
            // width.
            if (this.Height != this.Values.Height)
            {
                this.Height = this.Values.Height;
            }
            this.Values.DropDownHeight = 200;
            this.Values.DropDownWidth = 300;
        }

        public int MaxLength
        {
            get
            {
                return this.Values.MaxLength;
            }
            set
            {
                this.Values.MaxLength = value;
            }
        }

        public string Value
        {
            get
            {
                return this.Values.Text.Trim();
            }
        }

        /// <summary>
        /// Returns null when the trimmed text is empty or already an item. Otherwise it returns the
        /// items plus that text: items {"", "A"} and text " B " give {"", "A", "B"}.
        /// </summary>
        public List<string> ValuesHaveBeenUpdated()
        {
            if (this.Values.Text.Trim() == "")
            {
                return null;
            }
            if (this.Values.Items.Contains(this.Values.Text.Trim()))
            {
                return null;
            }
            List<string> list = new List<string>();
            foreach (string text in this.Values.Items)
            {
                list.Add(text);
            }
            list.Add(this.Values.Text.Trim());
            return list;
        }

        /// <summary>
        /// Both the SelectedIndexChanged and TextChanged events of the combo box are routed here.
        /// </summary>
        private void Values_Changed(object sender, EventArgs e)
        {
            if (this.updatingItems)
            {
                return;
            }
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, new EventArgs());
            }
        }

        public delegate void ValueChangedHandler(object sender, EventArgs e);
    }
}
