using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace TalsaRia
{
    /// <summary>
    /// A drop-down list for picking a value of one type. An enum type lists all its values; other
    /// types list the values set through Value. When an Editor can paint values, each entry shows
    /// its picture (PaintValueWidth wide, framed if PaintValueFrame) before its name.
    /// </summary>
    public class PickerBase : ComboBox
    {
        private UITypeEditor m_Editor;
        private bool m_PaintValueFrame = true;
        private int m_PaintValueWidth = 20;

        public PickerBase(Type ValueType)
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
            if (ValueType.IsEnum)
            {
                foreach (object Item in Enum.GetValues(ValueType))
                {
                    Items.Add(Item);
                }
            }
        }

        public object Value
        {
            get { return SelectedItem; }
            set
            {
                if (!Items.Contains(value))
                {
                    Items.Add(value);
                }
                SelectedItem = value;
            }
        }

        public UITypeEditor Editor
        {
            get { return m_Editor; }
            set { m_Editor = value; }
        }

        public bool TextEditable
        {
            get { return DropDownStyle != ComboBoxStyle.DropDownList; }
            set { DropDownStyle = value ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList; }
        }

        public bool PaintValueFrame
        {
            get { return m_PaintValueFrame; }
            set { m_PaintValueFrame = value; }
        }

        public int PaintValueWidth
        {
            get { return m_PaintValueWidth; }
            set { m_PaintValueWidth = value; }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                object Item = Items[e.Index];
                Rectangle Text = e.Bounds;
                if (m_Editor != null && m_Editor.GetPaintValueSupported())
                {
                    Rectangle Picture = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, m_PaintValueWidth, e.Bounds.Height - 4);
                    m_Editor.PaintValue(Item, e.Graphics, Picture);
                    if (m_PaintValueFrame)
                    {
                        e.Graphics.DrawRectangle(SystemPens.WindowText, Picture);
                    }
                    Text.X += m_PaintValueWidth + 4;
                    Text.Width -= m_PaintValueWidth + 4;
                }
                TextRenderer.DrawText(e.Graphics, Item.ToString(), e.Font, Text, e.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
        }
    }
}
