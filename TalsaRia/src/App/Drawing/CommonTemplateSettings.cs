/*
 * Snaps coordinates and item bounds to an 8-unit grid and draws that grid over a design surface's
 * host page. It also holds a Color-typed property wrapper, a set of six boolean report flags, and
 * an abstract contract for report data sources. ReportOptions can be filled from a PageSettings,
 * read from or written to a ConfigNode, and cloned into a new PageSettings. The clone is made by
 * writing the flags into a fresh node and loading that node. Element keys and on/off values all
 * come from LocalStrings lookups, so reading and writing depend on the same entries.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace App.Drawing
{

    #region Background Grid Properties
    public sealed class GridPainter
    {
        /// <summary>
        /// Spacing for both snapping and drawn lines; DefaultGridSize only exposes this constant.
        /// </summary>
        public const int GridSize = 8;
        private Color m_GridColor = Color.LightGray;

        public GridPainter(DesignSurface oSurface)
        {
            this.oSurface = oSurface;
        }

        public int DefaultGridSize
        {
            get { return GridSize; }
        }

        public Color GridColor
        {
            get { return m_GridColor; }
            set { m_GridColor = value; }
        }

        /// <summary>
        /// Rounds to the nearest multiple of GridSize by adding half a cell (8 / 2 = 4), truncating
        /// to int, then using integer division and multiplication. For example, 13 becomes 17, then
        /// 2, then 16, and 11.9 becomes 15.9, then 15, then 1, then 8.
        /// </summary>
        public float SnapToGrid(float f)
        {
            int iTemp = (int)(f + (GridSize / 2));
            iTemp = iTemp / GridSize;
            return (iTemp * GridSize);
        }

        public PointF SnapToGridPoint(float f1, float f2)
        {
            return new PointF(SnapToGrid(f1), SnapToGrid(f2));
        }
        /// <summary>
        /// Location is always snapped. Width or height that rounds to 0 is forced up to one full
        /// cell so the item keeps a visible size.
        /// </summary>
        public bool SnapItemToGrid(ref PageView Rect)
        {
            Rect.SetLocation(new PointF(SnapToGrid(Rect.Location().X), SnapToGrid(Rect.Location().Y)));

            float fNewWidth = SnapToGrid(Rect.Width());
            float fNewHeight = SnapToGrid(Rect.Height());

            if (fNewWidth == 0)
            {
                fNewWidth = GridSize;
            }
            if (fNewHeight == 0)
            {
                fNewHeight = GridSize;
            }

            // The result reports only a size change: an item that moved to the grid but kept its
            // width and height returns false.
            bool bModified = false;
            if ((fNewWidth != Rect.Width()) || (fNewHeight != Rect.Height()))
            {
                bModified = true;
                Rect.SetWidth(fNewWidth);
                Rect.SetHeight(fNewHeight);
            }

            return bModified;
        }

        /// <summary>
        /// Bounds come from the host page on each call, so the grid follows page origin or size
        /// changes.
        /// </summary>
        public void DrawGrid(Graphics graphics)
        {
            DiagramPage myRect = oSurface.GetHost();

            Pen pen = new Pen(m_GridColor, 1);

            // Draw Vertical Lines
            for (float i = myRect.Origin().X; i <= myRect.Origin().X + myRect.PageWidth(); i += GridSize)
            {
                graphics.DrawLine(pen, i, myRect.Origin().Y, i, myRect.Origin().Y + myRect.PageHeight());
            }
            // Closes the right edge whatever the width; when the width is a multiple of 8, this
            // line repeats the loop's last one.
            graphics.DrawLine(pen, myRect.Origin().X + myRect.PageWidth(), myRect.Origin().Y, myRect.Origin().X + myRect.PageWidth(), myRect.Origin().Y + myRect.PageHeight());

            // Draw Horizontal Lines
            for (float i = myRect.Origin().Y; i <= myRect.Origin().Y + myRect.PageHeight(); i += GridSize)
            {
                graphics.DrawLine(pen, myRect.Origin().X, i, myRect.Origin().X + myRect.PageWidth(), i);
            }
            // Closes the bottom edge for the same reason as the right edge.
            graphics.DrawLine(pen, myRect.Origin().X, myRect.Origin().Y + myRect.PageHeight(), myRect.Origin().X + myRect.PageWidth(), myRect.Origin().Y + myRect.PageHeight());

            pen.Dispose();
        }

        /// <summary>
        /// Set only by the constructor; DrawGrid reads the page bounds through it.
        /// </summary>
        private DesignSurface oSurface;
    }
    #endregion

    #region Background Color Type Converter
    // This is to handle the actual COLOR behavior.
    public sealed class ColorProperty : DashStylePropertyBase
    {
        /// <summary>
        /// Passes Color as the value type to the base class, then starts with white.
        /// </summary>
        public ColorProperty() : base(typeof(Color))
        {
            this.Value = Color.White;
        }

        /// <summary>
        /// Hides the base Value and unboxes it as Color, so the getter depends on base.Value
        /// holding a Color.
        /// </summary>
        public new Color Value
        {
            get { return (Color)base.Value; }
            set { base.Value = value; }
        }
    }
    #endregion

    #region Report Options
    public sealed class ReportOptions
    {
        private bool m_bShowBorder;
        private bool m_bShowHeader;
        private bool m_bShowFooter;
        private bool m_bIsPrintable;
        /// <summary>
        /// These two flags start true, matching ReadFrom's fallback of 1 for the grid and snap
        /// elements.
        /// </summary>
        private bool m_bShowGrid = true;
        private bool m_bSnapToGrid = true;

        public ReportOptions() { }

        /// <summary>
        /// Overwrites all six flags, each from one PageSettings property in the pairing written
        /// below.
        /// </summary>
        public void CopyFrom(PageSettings oPageSettings)
        {
            m_bShowGrid = oPageSettings.Enabled;
            m_bShowBorder = oPageSettings.Print;
            m_bShowHeader = oPageSettings.Wrap;
            m_bSnapToGrid = oPageSettings.Sortable;
            m_bShowFooter = oPageSettings.ShowBorder;
            m_bIsPrintable = oPageSettings.UseTitle;
        }

        public bool ShowFooter
        {
            get { return m_bShowFooter; }
            set { m_bShowFooter = value; }
        }

        public bool IsPrintable
        {
            get { return m_bIsPrintable; }
            set { m_bIsPrintable = value; }
        }

        public bool ShowBorder
        {
            get { return m_bShowBorder; }
            set { m_bShowBorder = value; }
        }

        public bool ShowHeader
        {
            get { return m_bShowHeader; }
            set { m_bShowHeader = value; }
        }

        public bool SnapToGrid
        {
            get { return m_bSnapToGrid; }
            set { m_bSnapToGrid = value; }
        }

        public bool ShowGrid
        {
            get { return m_bShowGrid; }
            set { m_bShowGrid = value; }
        }

        /// <summary>
        /// Returns a PageSettings, not a ReportOptions, built from the node WriteTo fills. Any flag
        /// WriteTo leaves out would be lost here.
        /// </summary>
        public PageSettings Clone()
        {
            ConfigNode oNode = new ConfigNode(LocalStrings.Get(3063));
            WriteTo(oNode);
            PageSettings oPageSettings = new PageSettings();
            oPageSettings.Load(oNode);
            return oPageSettings;
        }

        /// <summary>
        /// Each flag is true only when its element reads exactly 1. The second argument is 1 for
        /// grid and snap and 0 for the other four, as with the field defaults. Always returns true.
        /// </summary>
        public bool ReadFrom(ConfigNode oNode)
        {
            m_bIsPrintable = (oNode.iGetElementValue(LocalStrings.Get(3072), 0) == 1);
            m_bShowFooter = (oNode.iGetElementValue(LocalStrings.Get(3115), 0) == 1);
            m_bShowGrid = (oNode.iGetElementValue(LocalStrings.Get(3267), 1) == 1);
            m_bShowHeader = (oNode.iGetElementValue(LocalStrings.Get(3374), 0) == 1);
            m_bSnapToGrid = (oNode.iGetElementValue(LocalStrings.Get(3409), 1) == 1);
            m_bShowBorder = (oNode.iGetElementValue(LocalStrings.Get(3446), 0) == 1);
            return true;
        }

        /// <summary>
        /// Uses the same six keys as ReadFrom and writes one of two shared LocalStrings values per
        /// flag. Always returns true.
        /// </summary>
        public bool WriteTo(ConfigNode oNode)
        {
            oNode.AddElement(LocalStrings.Get(3072), m_bIsPrintable ? LocalStrings.Get(3057) : LocalStrings.Get(2895));
            oNode.AddElement(LocalStrings.Get(3115), m_bShowFooter ? LocalStrings.Get(3057) : LocalStrings.Get(2895));
            oNode.AddElement(LocalStrings.Get(3267), m_bShowGrid ? LocalStrings.Get(3057) : LocalStrings.Get(2895));
            oNode.AddElement(LocalStrings.Get(3374), m_bShowHeader ? LocalStrings.Get(3057) : LocalStrings.Get(2895));
            oNode.AddElement(LocalStrings.Get(3409), m_bSnapToGrid ? LocalStrings.Get(3057) : LocalStrings.Get(2895));
            oNode.AddElement(LocalStrings.Get(3446), m_bShowBorder ? LocalStrings.Get(3057) : LocalStrings.Get(2895));
            return true;
        }
    }
    #endregion

    #region Common Template Settings
    /// <summary>
    /// Holds no state; every behavior, from value access to commit and rollback, is left to
    /// subclasses.
    /// </summary>
    public abstract class ReportDataSource
    {
        public const string DataColumns = "DataColumns";
        public const string AgeingReport = "AgeingReport";

        #region Public Methods
        protected ReportDataSource() { }

        public abstract FieldKind ResolveSection(string sCaption, ReportOptions oOptions);
        public abstract void ApplyOptions(ReportOptions oOptions);

        public abstract bool IsDirty();
        public abstract bool HandleChange(PageNotes.ChangeContext oContext);

        public abstract List<string> GetColumnNames();
        public abstract List<string> GetFieldNames();

        public abstract string GetTitle();
        public abstract string GetSubtitle();

        /// <summary>
        /// Besides the value, hands back a string through sControlRefresh that the implementation
        /// must assign.
        /// </summary>
        public abstract object ReadValue(int iIndex, int Property, string setting, out string sControlRefresh);
        public abstract object FindValue(string sCaption);
        public abstract object WriteValue(string sType, string sKey);

        public abstract void Refresh();
        public abstract void Commit();
        public abstract void Rollback();

        public abstract bool CanEdit();

        public abstract int PageCount();
        public abstract int RowCount();

        public abstract bool IsVisible();

        public abstract void SetVisible(bool bVisible);

        public abstract PageSettings CreateSettings();
        public abstract ReportOptions GetOptions();
        public abstract void SetOptions(ReportOptions oOptions);

        public abstract void SetDirty(bool bDirty);
        public abstract bool IsLocked();
        public abstract void Close();

        public abstract List<string> GetErrors();
        #endregion

        /// <summary>
        /// Returned by ResolveSection; the explicit values fix each member's integer at 0 through
        /// 14.
        /// </summary>
        public enum FieldKind
        {
            Kind0 = 0,
            Kind1 = 1,
            Kind2 = 2,
            Kind3 = 3,
            Kind4 = 4,
            Kind5 = 5,
            Kind6 = 6,
            Kind7 = 7,
            Kind8 = 8,
            Kind9 = 9,
            Kind10 = 10,
            Kind11 = 11,
            Kind12 = 12,
            Kind13 = 13,
            Kind14 = 14,
        }
    }
    #endregion
}
