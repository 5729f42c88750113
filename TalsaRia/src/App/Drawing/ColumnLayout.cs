/*
 * Keeps a page item split into side-by-side columns, with one width and one paragraph style per
 * column, plus a gutter style and a label. The constructor and Load both fill the width and style
 * lists and then call UpdateWidths, which forces one width per column and a floor of 8 on each.
 * Load also pads the style list to match. Save writes each width and its style under their own
 * column child, in list order, and Load reads them back by position, so the column count comes
 * from how many column children were stored.
 */
using System;
using System.Collections.Generic;

namespace App.Drawing
{
    /// <summary>
    /// Page item that lays out a number of columns, each with its own width and text style
    /// </summary>
    public sealed class ColumnLayout : PageBase
    {
        private ITextStyle gutter;
        private List<PageTextStyle> paragraphStyles;
        private string label = "";
        private List<float> columnWidths = new List<float>();
        private int columnCount = 1;

        public ColumnLayout( DiagramPage page, int colCnt, string title )
            : base( page, LocalStrings.Get(12299) )
        {
            gutter = new ITextStyle(page, 0f);
            columnCount = colCnt;
            label = title;

            columnWidths = new List<float>();
            paragraphStyles = new List<PageTextStyle>();

            // Widths must exist before the loop. With an empty list the count never matches, so
            // every column gets an even share of the page width, e.g. 600 over 3 columns gives 200
            // each.
            UpdateWidths();

            // The first column is left-justified and every later one is right-justified.
            for (int i = 0; i < columnCount; i++)
            {
                if (i == 0)
                {
                    PageTextStyle firstStyle = new PageTextStyle(page);
                    firstStyle.SetHorizontalJustification(JustificationTypes.T_HORIZONTAL_JUSTIFICATION.Left);
                    paragraphStyles.Add(firstStyle);
                }
                else
                {
                    PageTextStyle otherStyle = new PageTextStyle(page);
                    otherStyle.SetHorizontalJustification(JustificationTypes.T_HORIZONTAL_JUSTIFICATION.Right);
                    paragraphStyles.Add(otherStyle);
                }
            }
        }

        #region getter/setter
        public PageTextStyle GetParagraph(int index)
        {
            if (index < paragraphStyles.Count)
            {
                return paragraphStyles[index];
            }

            // An index past the end yields a fresh style that is not added to the list, so changes
            // made to it are not kept. A negative index still throws from the list indexer.
            return new PageTextStyle(this.Page);
        }

        public List<float> Widths
        {
            // Returns the live list, but UpdateWidths may replace it with a new one, so a
            // reference held across that call can go stale.
            get { return columnWidths; }
        }

        public string Label
        {
            get { return label; }
            set { label = value; }
        }

        public ITextStyle Gutter
        {
            get { return gutter; }
        }
        #endregion

        /// <summary>
        /// Makes sure there is one width per column and that no column is narrower than the minimum
        /// </summary>
        /// <returns>true if any width was changed</returns>
        public bool UpdateWidths()
        {
            bool changed = false;
            float minWidth = 8f;

            if (columnCount < 1)
            {
                columnCount = 1;
            }

            if (columnWidths.Count != columnCount)
            {
                // A count mismatch discards every existing width rather than adding or trimming,
                // so any custom widths are lost.
                columnWidths = new List<float>();
                float width = this.View.PageWidth / columnCount;
                for (int i = 0; i < columnCount; i++)
                {
                    columnWidths.Add(width);
                }
                changed = true;
            }

            for (int i = 0; i < columnWidths.Count; i++)
            {
                // Clamping happens after the even split, so a page narrow enough to give each
                // column less than 8 still ends with 8 each.
                if (columnWidths[i] < minWidth)
                {
                    columnWidths[i] = minWidth;
                    changed = true;
                }
            }

            return changed;
        }

        #region overrides

        /// <summary>
        /// Resets the configuration before each call to Load
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();

            gutter.Refresh();
        }

        /// <summary>
        /// Reads the item from the node passed to the method
        /// </summary>
        /// <param name="node">IDataNode - the item node</param>
        public override void Load(IDataNode node)
        {
            this.Refresh();

            if (node != null)
            {
                IDataNode n = node;

                base.Load(n);

                gutter.Load(n);

                this.label = n.GetChildValue(LocalStrings.Get(13788), "");

                columnWidths.Clear();
                paragraphStyles.Clear();
                // Zero column children give a count of 0, which UpdateWidths raises to 1 with a
                // full-page width and one padded style.
                columnCount = n.ChildCount(LocalStrings.Get(14378));

                for (int i = 0; i < columnCount; i++)
                {
                    IDataNode columnNode = n.FindChild(LocalStrings.Get(14378), i);
                    string val = columnNode.GetChildValue(LocalStrings.Get(13207), "");

                    float width;
                    try
                    {
                        width = (float)NumberFormatter.Parse(val);
                        // An unreadable width is skipped while its style is still added, so the
                        // width count falls short. For example, 3 columns with one bad value leave
                        // 2 widths, and UpdateWidths then resets all three to an even split.
                        columnWidths.Add(width);
                    }
                    catch (Exception)
                    {
                    }

                    PageTextStyle style = new PageTextStyle(this.Page);
                    style.Load(columnNode);
                    paragraphStyles.Add(style);
                }

                UpdateWidths();

                // Keeps at least one style per width, which Save relies on when it indexes
                // paragraphStyles by width position.
                while (paragraphStyles.Count < columnWidths.Count)
                {
                    paragraphStyles.Add(new PageTextStyle(this.Page));
                }
            }
        }

        /// <summary>
        /// Writes the item into the node passed to the method, replacing an earlier copy
        /// </summary>
        /// <param name="node">IDataNode - the parent node</param>
        public override void Save(IDataNode node)
        {
            if (node != null)
            {
                IDataNode n = node.FindChild(this.ShapeTagKey);
                if (n != null)
                {
                    node.RemoveChild(n);
                }

                n = node.AddChild(this.ShapeTagKey);
                base.Save(n);

                gutter.Save(n);

                n.AddChild(LocalStrings.Get(13788), label);

                for (int i = 0; i < columnWidths.Count; i++)
                {
                    IDataNode columnNode = n.AddChild(LocalStrings.Get(14378));
                    if (columnNode != null)
                    {
                        columnNode.AddChild(LocalStrings.Get(13207), NumberFormatter.Format(columnWidths[i]));
                        paragraphStyles[i].Save(columnNode);
                    }
                }
            }
        }
        #endregion
    }
}
