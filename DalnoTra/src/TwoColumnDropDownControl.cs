/*
 * Shows pairs of strings in a user control that wraps an owner-drawn combo box restricted to its
 * list. SetValues replaces the items through RefreshPairedValues, which also measures each first
 * string to find where the second column starts. DrawItemEventHandler uses that offset while the
 * list is open and draws only the first string in the closed box. Each change of selected index
 * records the item and raises ValueSet, and SelectedItem reads the selection back. Resize handlers
 * keep the box stretched across the control and the control as tall as the box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using System.Windows.Forms;
using System.Drawing;

namespace DalnoTra
{
    public class TwoColumnDropDownControl : UserControl
    {
        public class CPairedValue
        {
            public string ValueA;
            public string ValueB;

            public object Tag;

            public CPairedValue( string A, string B, object TheTag)
            {
                ValueA = A;
                ValueB = B;
                Tag = TheTag;
            }
            /// <summary>
            /// Two pairs are equal only when both ValueA and ValueB match as strings, and Tag is
            /// ignored: ("x","y",1) equals ("x","y",null). Items.Contains relies on this to find a
            /// new instance with the same text.
            /// </summary>
            public override bool Equals(object obj)
            {
                CPairedValue Other = obj as CPairedValue;
                if(Other == null)
                {
                    return false;
                }
                else if(ValueA == Other.ValueA)
                {
                    return ( ValueB == Other.ValueB);
                }
                return false;
            }
        }

        public delegate void ValueSetEventHandler( object sender);

        public event ValueSetEventHandler ValueSet;

        /// <summary>
        /// RefreshPairedValues selects the remembered value or the first item, which already raises
        /// ValueSet, before the requested value is applied. A SelectedValue missing from the list
        /// is appended only to the combo box and not to m_PairedValueList, so the next refresh
        /// drops it.
        /// </summary>
        public void SetValues(List<CPairedValue> PairedValues, CPairedValue SelectedValue)
        {
            m_PairedValueList = PairedValues;
            RefreshPairedValues();
            if( SelectedValue != null)
            {
                if( m_ExtendedComboBoxControl.Items.Contains(SelectedValue))
                {
                    m_ExtendedComboBoxControl.SelectedItem = SelectedValue;
                }
                else
                {
                    m_ExtendedComboBoxControl.Items.Add(SelectedValue);
                    m_ExtendedComboBoxControl.SelectedItem = SelectedValue;
                }
            }
        }

        /// <summary>
        /// When nothing is selected, this returns a new empty pair with a null Tag instead of null,
        /// so callers can read ValueA and ValueB without a check.
        /// </summary>
        public CPairedValue SelectedItem
        {
            get
            {
                if( m_ExtendedComboBoxControl.SelectedItem == null)
                {
                    return new CPairedValue( "", "", null);
                }
                else
                {
                    return m_ExtendedComboBoxControl.SelectedItem as CPairedValue;
                }
            }
        }
        public TwoColumnDropDownControl()
        {
            InitializeComponent();
            UpdateComboBoxWidth();
        }
        /// <summary>
        /// The control's height follows the combo box's own height. The box is pinned to the
        /// top-left corner and takes the control's width.
        /// </summary>
        private void UpdateComboBoxWidth()
        {
            Height = m_ExtendedComboBoxControl.Height;
            m_ExtendedComboBoxControl.Location = new Point( 0, 0);
            m_ExtendedComboBoxControl.Width = Width;
        }
        private void ResizeControl( object sender, EventArgs e)
        {
            UpdateComboBoxWidth();
        }

        private void SizeChangedControl( object sender, EventArgs e)
        {
            UpdateComboBoxWidth();
        }

        /// <summary>
        /// Index -1 means there is no item, so only the background is drawn. The closed box shows
        /// just ValueA in black. In the open list, selected rows get the system background and
        /// white text, unselected odd rows are filled AliceBlue, and unselected even rows get the
        /// default background. ValueB starts at m_DropDownOffset + 10. For example, if the widest
        /// first string is 120 px, the second column starts at 130.
        /// </summary>
        private void DrawItemEventHandler( object sender, DrawItemEventArgs e)
        {
            string Text;
            bool bSelected = false;
            Brush BackgroundColor;
            CPairedValue ItemValue;
            if ( e.Index == -1)
            {
                e.DrawBackground();
                return;
            }
            if( m_ExtendedComboBoxControl.DroppedDown == false)
            {
                CPairedValue Value = (m_ExtendedComboBoxControl.Items[e.Index] as CPairedValue);
                Text = Value.ValueA;
                e.Graphics.DrawString( Text, e.Font, Brushes.Black, (RectangleF)e.Bounds);
                return;
            }
            if (( e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                e.DrawBackground();
                bSelected = true;
            }
            else if( e.Index %2 == 0)
            {
                e.DrawBackground();
            }
            else
            {
                Rectangle A = e.Bounds;
                e.Graphics.FillRectangle( Brushes.AliceBlue, A);
            }
            BackgroundColor = Brushes.Black;
            if( bSelected)
            {
                BackgroundColor = Brushes.White;
            }
            ItemValue = m_ExtendedComboBoxControl.Items[e.Index] as CPairedValue;
            Text = ItemValue.ValueA + " ";
            e.Graphics.DrawString( Text, e.Font, BackgroundColor, (RectangleF)e.Bounds);
            Text = ItemValue.ValueB;
            e.Graphics.DrawString( Text, e.Font, BackgroundColor, m_DropDownOffset + 10, e.Bounds.Top);
        }

        /// <summary>
        /// The offset only grows here. It is measured with the control's Font, so the result is the
        /// widest ValueA seen since the last reset.
        /// </summary>
        private void UpdateDropDownWidth( CPairedValue e)
        {
            int	DropDownWidth;
            Size	Size;

            Size = System.Windows.Forms.TextRenderer.MeasureText( e.ValueA, this.Font);

            DropDownWidth = Size.Width;
            if( DropDownWidth > m_DropDownOffset)
            {
                m_DropDownOffset =DropDownWidth;
            }
        }

        /// <summary>
        /// Resetting the offset to 10 lets the column shrink when long entries are removed. A null
        /// list leaves the box empty. The restored selection is matched by Equals, so an equal pair
        /// is found even if it is a different instance.
        /// </summary>
        private void RefreshPairedValues()
        {
            m_DropDownOffset = 10;
            m_ExtendedComboBoxControl.Items.Clear();
            if( m_PairedValueList != null)
            {
                foreach (CPairedValue SelectValue in m_PairedValueList)
                {
                    m_ExtendedComboBoxControl.Items.Add(SelectValue);
                    UpdateDropDownWidth( SelectValue);
                }
            }
            if( ( m_SelectedValue != null) && m_ExtendedComboBoxControl.Items.Contains( m_SelectedValue))
            {
                m_ExtendedComboBoxControl.SelectedItem = m_SelectedValue;
            }
            else if( m_ExtendedComboBoxControl.Items.Count > 0)
            {
                m_ExtendedComboBoxControl.SelectedIndex = 0;
            }
        }

        private void RaiseValueSet()
        {
            if( ValueSet != null)
            {
                ValueSet( this);
            }
        }

        /// <summary>
        /// This handler also fires on selection changes made by code, such as SelectedIndex = 0 in
        /// RefreshPairedValues, so ValueSet is raised for those changes as well as for user
        /// choices.
        /// </summary>
        private void DropDownHandler( object sender, EventArgs e)
        {
            m_SelectedValue =( CPairedValue)m_ExtendedComboBoxControl.SelectedItem;
            RaiseValueSet();
        }

        protected override void Dispose(bool disposing)
        {
            if ( disposing && ( m_Components != null))
            {
                m_Components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_ExtendedComboBoxControl = new ExtendedComboBoxControl();
            this.SuspendLayout();
            //
            // m_ExtendedComboBoxControl
            //
            this.m_ExtendedComboBoxControl.DrawMode = DrawMode.OwnerDrawFixed;
            this.m_ExtendedComboBoxControl.DropDownHeight = 400;
            this.m_ExtendedComboBoxControl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_ExtendedComboBoxControl.DropDownWidth = 320;
            this.m_ExtendedComboBoxControl.FormattingEnabled = true;
            this.m_ExtendedComboBoxControl.IntegralHeight = false;
            this.m_ExtendedComboBoxControl.Location = new Point( 0, 1);
            this.m_ExtendedComboBoxControl.Name = "comboBoxValues";
            this.m_ExtendedComboBoxControl.Size = new System.Drawing.Size(167, 21);
            this.m_ExtendedComboBoxControl.TabIndex = 2;
            this.m_ExtendedComboBoxControl.TabStop = false;
            this.m_ExtendedComboBoxControl.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawItemEventHandler);
            this.m_ExtendedComboBoxControl.SelectedIndexChanged += new System.EventHandler(this.DropDownHandler);
            //
            // TwoColumnDropDownControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(m_ExtendedComboBoxControl);
            this.DoubleBuffered = true;
            this.Name = "TwoColumnDropDownControl";
            this.Size = new System.Drawing.Size(216, 23);
            this.Resize += new System.EventHandler(this.ResizeControl);
            this.SizeChanged += new System.EventHandler(this.SizeChangedControl);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Left edge of the second column before the 10 px gap. It holds the width of the widest
        /// ValueA and is never below 10.
        /// </summary>
        private int  m_DropDownOffset = 10;

        private List<CPairedValue> m_PairedValueList;

        private IContainer m_Components;
        /// <summary>
        /// Holds the last selection recorded by DropDownHandler. RefreshPairedValues reselects it
        /// when the new list contains an equal pair.
        /// </summary>
        private CPairedValue m_SelectedValue;

        private ExtendedComboBoxControl m_ExtendedComboBoxControl;
    }

    /// <summary>The owner-drawn combo box of TwoColumnDropDownControl.</summary>
    public class ExtendedComboBoxControl : ComboBox
    {
    }
}
