/*
 * A tab control that draws its own tab headers: owner drawing makes the base control call
 * OnDrawItem for each tab, which fills it with one of two colors, draws the page's icon if its
 * index is valid, and centres the caption in the space left. Setting either color property
 * invalidates the control so it repaints. The nested editor makes designer collection edits create
 * TabColor items.
 */
namespace TalsaRia
{
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Windows.Forms;

    [ToolboxBitmap(typeof(TabControl))]
    public class FlatTabControl : TabControl
    {
        internal class TabColorCollectionEditor : CollectionEditor
        {
            public TabColorCollectionEditor(System.Type type)
                : base(type)
            {
            }

            protected override System.Type CreateCollectionItemType()
            {
                return typeof(TalsaRia.TabColor);
            }
        }

        private Color m_BackColor = SystemColors.Control;
        private Color m_HighlightColor = SystemColors.Window;

        /// <summary>
        /// Tabs are painted here: the selected tab in HighlightColor, the others in myBackColor.
        /// </summary>
        public FlatTabControl()
        {
            // Without OwnerDrawFixed the base control paints the tabs itself and OnDrawItem is
            // never raised.
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        public Color myBackColor
        {
            get { return m_BackColor; }
            set { m_BackColor = value; Invalidate(); }
        }

        public Color HighlightColor
        {
            get { return m_HighlightColor; }
            set { m_HighlightColor = value; Invalidate(); }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            Rectangle Tab = e.Bounds;
            using (SolidBrush Fill = new SolidBrush(e.Index == SelectedIndex ? m_HighlightColor : m_BackColor))
            {
                e.Graphics.FillRectangle(Fill, Tab);
            }
            TabPage Page = TabPages[e.Index];
            // Skips the icon when the page's ImageIndex is -1 or outside the list.
            if (ImageList != null && Page.ImageIndex >= 0 && Page.ImageIndex < ImageList.Images.Count)
            {
                // Icon sits 4 px in and is centred vertically: tab height 20, image height 16
                // gives Y + 2.
                e.Graphics.DrawImage(ImageList.Images[Page.ImageIndex], Tab.X + 4, Tab.Y + (Tab.Height - ImageList.ImageSize.Height) / 2);
                // Text area shrinks by icon width plus 6 px: a 100 px tab with a 16 px icon leaves
                // 78 px starting at X + 22.
                Tab = new Rectangle(Tab.X + ImageList.ImageSize.Width + 6, Tab.Y, Tab.Width - ImageList.ImageSize.Width - 6, Tab.Height);
            }
            TextRenderer.DrawText(e.Graphics, Page.Text, Font, Tab, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
