using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using Microsoft.Win32;

namespace DalnoTra
{
    /// <summary>
    /// Uses the standard TabControl toolbox icon for this control.
    /// </summary>
    [ToolboxBitmap(typeof(TabControl))]
    public class FlatTabControl : TabControl
    {
        private Color mBackColor = SystemColors.Control;
        private Color mHighlightColor = SystemColors.Highlight;

        public FlatTabControl()
        {
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        /// <summary>The colour behind the tabs and of the tabs not selected.</summary>
        public Color myBackColor
        {
            get { return mBackColor; }
            set { mBackColor = value; Invalidate(); }
        }

        /// <summary>The colour of the selected tab.</summary>
        public Color HighlightColor
        {
            get { return mHighlightColor; }
            set { mHighlightColor = value; Invalidate(); }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            TabPage page = TabPages[e.Index];
            Rectangle bounds = GetTabRect(e.Index);
            using (Brush back = new SolidBrush(e.Index == SelectedIndex ? mHighlightColor : mBackColor))
                e.Graphics.FillRectangle(back, bounds);
            int x = bounds.X + 4;
            if (ImageList != null && page.ImageIndex >= 0 && page.ImageIndex < ImageList.Images.Count)
            {
                e.Graphics.DrawImage(ImageList.Images[page.ImageIndex], x, bounds.Y + (bounds.Height - ImageList.ImageSize.Height) / 2);
                x += ImageList.ImageSize.Width + 2;
            }
            TextRenderer.DrawText(e.Graphics, page.Text, Font, new Rectangle(x, bounds.Y, bounds.Right - x, bounds.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }


        // Tells Design View which type of item the tab page collection holds.
        internal class TabPageCollectionEditor : System.ComponentModel.Design.CollectionEditor
        {
            public TabPageCollectionEditor() : base(typeof(FlatTabControl))
            {
            }
            protected override Type CreateCollectionItemType()
            {
                // The editor creates new items of this type, so pages added in Design View are
                // plain TabPage instances.
                return typeof(TabPage);
            }
        }

    } // end of Class FlatTabControl
} // end of Namespace
