/*
 * Holds a page's display and behaviour flags, zoom level, selection mode and text style, and moves
 * them to and from an IDataNode. Save writes each flag as one of two localized strings and writes
 * the mode through FormatMode. Load reads the flags as integers, maps the mode text back through
 * ParseMode and then clamps the zoom with NormalizeZoom. Clone is built on this Save and Load
 * pair, so a field added to one must also be added to the other for copies to keep it.
 */
namespace App.Drawing
{
    public class PageSettings
    {
        private ChoiceMode mMode;
        private bool mLocked;
        private bool mPrint;
        private bool mWrap;
        private bool mShowBorder;
        private bool mUseTitle;
        private bool mIsBold;
        /// <summary>
        /// Visible, Enabled, Sortable and AllowResize start true and ZoomPercent starts at 100;
        /// Load passes these same values as fallbacks, so missing keys leave the defaults in place.
        /// </summary>
        private bool mVisible = true;
        private bool mEnabled = true;
        private bool mSortable = true;
        private int mZoomPercent = 100;
        private bool mAllowResize = true;
        /// <summary>
        /// Each instance owns its own style object; the constructor centres it horizontally, and
        /// Load passes Centre as the fallback too.
        /// </summary>
        private PageTextStyle mFormat = new PageTextStyle(null);
        public PageSettings()
        {
            this.mFormat.SetJustification(JustificationTypes.T_HORIZONTAL_JUSTIFICATION.Centre);
        }
        public bool AllowResize
        {
            get { return this.mAllowResize; }
            set { this.mAllowResize = value; }
        }
        public bool IsBold
        {
            get { return this.mIsBold; }
            set { this.mIsBold = value; }
        }
        public int ZoomPercent
        {
            get { return this.mZoomPercent; }
            // No range check happens here; only NormalizeZoom, which Load runs, brings the value
            // into range.
            set { this.mZoomPercent = value; }
        }
        public PageTextStyle Format
        {
            get { return this.mFormat; }
            set { this.mFormat = value; }
        }
        public bool ShowBorder
        {
            get { return this.mShowBorder; }
            set { this.mShowBorder = value; }
        }
        public bool UseTitle
        {
            get { return this.mUseTitle; }
            set { this.mUseTitle = value; }
        }
        public bool Print
        {
            get { return this.mPrint; }
            set { this.mPrint = value; }
        }
        public bool Wrap
        {
            get { return this.mWrap; }
            set { this.mWrap = value; }
        }
        public bool Sortable
        {
            get { return this.mSortable; }
            set { this.mSortable = value; }
        }
        public ChoiceMode Mode
        {
            get { return this.mMode; }
            set { this.mMode = value; }
        }
        public bool Visible
        {
            get { return this.mVisible; }
            set { this.mVisible = value; }
        }
        public bool Enabled
        {
            get { return this.mEnabled; }
            set { this.mEnabled = value; }
        }
        public bool Locked
        {
            get { return this.mLocked; }
            set { this.mLocked = value; }
        }
        public enum ChoiceMode
        {
            Default = 0,
            First = 1,
            Second = 2,
        }
        /// <summary>
        /// Matching uses exact string equality against two localized strings; null or any other
        /// text yields Default.
        /// </summary>
        public ChoiceMode ParseMode(string text)
        {
            if (text != null)
            {
                if (text == LocalStrings.Get(3057))
                {
                    return PageSettings.ChoiceMode.First;
                }
                if (text == LocalStrings.Get(3060))
                {
                    return PageSettings.ChoiceMode.Second;
                }
            }
            return PageSettings.ChoiceMode.Default;
        }
        /// <summary>
        /// Does the reverse of ParseMode for First and Second; Default and any other value map to
        /// the string for 2895, which Load also uses as the fallback mode text.
        /// </summary>
        public string FormatMode(ChoiceMode mode)
        {
            if (mode == PageSettings.ChoiceMode.First)
            {
                return LocalStrings.Get(3057);
            }
            if (mode == PageSettings.ChoiceMode.Second)
            {
                return LocalStrings.Get(3060);
            }
            return LocalStrings.Get(2895);
        }
        /// <summary>
        /// Copies by saving into a temporary node and loading that into a fresh instance, so the
        /// copy gets its own style object rather than sharing this one.
        /// </summary>
        public PageSettings Clone()
        {
            IDataNode node = new IDataNode(LocalStrings.Get(3063));
            Save(node);
            PageSettings copy = new PageSettings();
            copy.Load(node);
            return copy;
        }
        /// <summary>
        /// A zoom of 0 or above 100 becomes 100, and one below 10 becomes 10, so -20 becomes 10.
        /// Within 10 to 100, a value that is not a multiple of ten falls back to 100: 45 becomes
        /// 100 while 50 stays. Each branch returns early, so only the first rule that matches
        /// applies.
        /// </summary>
        public void NormalizeZoom()
        {
            if (this.mZoomPercent == 0)
            {
                this.mZoomPercent = 100;
                return;
            }
            if (this.mZoomPercent > 100)
            {
                this.mZoomPercent = 100;
                return;
            }
            if (this.mZoomPercent < 10)
            {
                this.mZoomPercent = 10;
                return;
            }
            if (this.mZoomPercent % 10 != 0)
            {
                this.mZoomPercent = 100;
            }
        }
        public bool Load(IDataNode node)
        {
            // Flags are read as integers and only exactly 1 counts as true; the second GetInt
            // argument is the value used when the key is absent.
            this.mUseTitle = node.GetInt(LocalStrings.Get(3072), 0) == 1;
            this.mShowBorder = node.GetInt(LocalStrings.Get(3115), 0) == 1;
            this.mAllowResize = node.GetInt(LocalStrings.Get(3168), 1) == 1;
            this.mIsBold = node.GetInt(LocalStrings.Get(3199), 0) == 1;
            // The text style reads from the same node, with centred horizontal justification as
            // its fallback.
            this.mFormat.Load(node, JustificationTypes.T_HORIZONTAL_JUSTIFICATION.Centre);
            this.mVisible = node.GetInt(LocalStrings.Get(3240), 1) == 1;
            this.mEnabled = node.GetInt(LocalStrings.Get(3267), 1) == 1;
            this.mLocked = node.GetInt(LocalStrings.Get(3296), 0) == 1;
            // The mode is stored as text, so it passes through ParseMode, and unmatched text
            // yields Default.
            this.mMode = ParseMode(node.GetString(LocalStrings.Get(3339), LocalStrings.Get(2895)));
            this.mWrap = node.GetInt(LocalStrings.Get(3374), 0) == 1;
            this.mSortable = node.GetInt(LocalStrings.Get(3409), 1) == 1;
            this.mPrint = node.GetInt(LocalStrings.Get(3446), 0) == 1;
            this.mZoomPercent = node.GetInt(LocalStrings.Get(3491), 100);
            // Runs after the zoom is read, so a stored value outside 10 to 100 or not a multiple
            // of ten is corrected before use.
            this.NormalizeZoom();
            return true;
        }
        public bool Save(IDataNode node)
        {
            // The text style writes into the same node first, so its keys share the node with the
            // flags below.
            this.mFormat.Save(node);
            // Each flag is written as the string for 3057 when true and the string for 2895 when
            // false.
            node.SetValue(LocalStrings.Get(3072), this.mUseTitle ? LocalStrings.Get(3057) : LocalStrings.Get(2895));
            node.SetValue(LocalStrings.Get(3115), this.mShowBorder ? LocalStrings.Get(3057) : LocalStrings.Get(2895));
            node.SetValue(LocalStrings.Get(3168), this.AllowResize ? LocalStrings.Get(3057) : LocalStrings.Get(2895));
            node.SetValue(LocalStrings.Get(3199), this.IsBold ? LocalStrings.Get(3057) : LocalStrings.Get(2895));
            node.SetValue(LocalStrings.Get(3240), this.mVisible ? LocalStrings.Get(3057) : LocalStrings.Get(2895));
            node.SetValue(LocalStrings.Get(3267), this.mEnabled ? LocalStrings.Get(3057) : LocalStrings.Get(2895));
            node.SetValue(LocalStrings.Get(3296), this.mLocked ? LocalStrings.Get(3057) : LocalStrings.Get(2895));
            node.SetValue(LocalStrings.Get(3374), this.mWrap ? LocalStrings.Get(3057) : LocalStrings.Get(2895));
            node.SetValue(LocalStrings.Get(3409), this.Sortable ? LocalStrings.Get(3057) : LocalStrings.Get(2895));
            node.SetValue(LocalStrings.Get(3446), this.Print ? LocalStrings.Get(3057) : LocalStrings.Get(2895));
            node.SetValue(LocalStrings.Get(3339), this.FormatMode(this.mMode));
            // Zoom is written as its decimal text as it stands; no normalizing happens on save.
            node.SetValue(LocalStrings.Get(3491), this.mZoomPercent.ToString());
            return true;
        }
    }
}
