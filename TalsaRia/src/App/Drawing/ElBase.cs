/*
 * Builds a nested tree of page appearance settings in which each composite object owns its child
 * setting objects and passes Refresh, Load and Save down to them in a fixed order. PageBase holds
 * a PageView, which holds a ContentPanel, which holds a SectionContainer, and all children get the
 * same DiagramPage passed to their owner's constructor. Saving first removes any existing child
 * element named by AttribOwner and then adds a fresh one, so saving again replaces the element
 * instead of duplicating it. Loading finds that element and hands it to every child. PageBase
 * instead reads and writes directly on the node it is given.
 */
using System.Drawing.Design;
using System.Drawing;

namespace App.Drawing
{
    /// <summary>
    /// Groups five section settings, with each child serialized inside one child element of the
    /// node passed in.
    /// </summary>
    public sealed class SectionContainer : JustificationTypes
    {
        #region Fields

        private DashSetting _mHeader;
        private OutlineFill _mFooter;
        private StrokeSetting _mSidebar;
        private OverlaySection _mOverlay;
        private BodySection _mBody;

        #endregion // Fields

        #region Constructors

        public SectionContainer(DiagramPage o) : base(o, LocalStrings.Get(14194))
        {
            _mHeader = new DashSetting(o);
            _mBody = new BodySection(o);
            _mOverlay = new OverlaySection(o);
            _mFooter = new OutlineFill(o);
            _mSidebar = new StrokeSetting(o);
        }

        #endregion // Constructors

        #region Interface

        public DashSetting Header { get { return _mHeader; } set { _mHeader = value; } }
        public OverlaySection Overlay { get { return _mOverlay; } set { _mOverlay = value; } }
        public BodySection Body { get { return _mBody; } set { _mBody = value; } }
        public OutlineFill Footer { get { return _mFooter; } set { _mFooter = value; } }
        public StrokeSetting Sidebar { get { return _mSidebar; } set { _mSidebar = value; } }

        #endregion // Interface

        #region Overrides

        /// <summary>
        /// Refresh is forwarded to each child. Unlike the other classes, Load here does not call
        /// Refresh first.
        /// </summary>
        public override void Refresh()
        {
            _mHeader.Refresh();
            _mFooter.Refresh();
            _mSidebar.Refresh();
            _mBody.Refresh();
            _mOverlay.Refresh();
        }

        /// <summary>
        /// When the node is null or has no element for AttribOwner, nothing is loaded and every
        /// child keeps its current values.
        /// </summary>
        public override void Load(IDataNode e)
        {
            if (e != null)
            {
                IDataNode x = e.FindElement(AttribOwner);
                if (x != null)
                {
                    _mHeader.Load(x);
                    _mFooter.Load(x);
                    _mSidebar.Load(x);
                    _mBody.Load(x);
                    _mOverlay.Load(x);
                }
            }
        }

        /// <summary>
        /// Any existing element is removed before a new one is added, so the children write into an
        /// empty element. If Add returns null, the children are not saved at all.
        /// </summary>
        public override void Save(IDataNode e)
        {
            if (e != null)
            {
                IDataNode x = e.FindElement(AttribOwner);
                if (x != null)
                {
                    e.RemoveElement(x);
                }
                x = e.Add(AttribOwner);
                if (x != null)
                {
                    _mHeader.Save(x);
                    _mFooter.Save(x);
                    _mSidebar.Save(x);
                    _mBody.Save(x);
                    _mOverlay.Save(x);
                }
            }
        }

        #endregion // Overrides
    }

    /// <summary>
    /// Holds the panel-level settings, including the nested SectionContainer, which has no setter
    /// and is created only in the constructor.
    /// </summary>
    public sealed class ContentPanel : JustificationTypes
    {
        #region Fields

        private SectionContainer _mSection;
        private ShadowEffect _mTitle;
        private BorderSidesSetting _mScrolling;
        private ToolStrip _mTools;
        private Indicator _mActiveIndicator;
        private BorderOptionsSetting _mButtons;
        private StatusBar _mStatus;

        #endregion // Fields

        #region Constructors

        public ContentPanel(DiagramPage o) : base(o, LocalStrings.Get(14213))
        {
            _mTitle = new ShadowEffect(o);
            _mSection = new SectionContainer(o);
            _mScrolling = new BorderSidesSetting(o);
            _mActiveIndicator = new Indicator(o);
            _mButtons = new BorderOptionsSetting(o);
            _mTools = new ToolStrip(o);
            _mStatus = new StatusBar(o);
        }

        #endregion // Constructors

        #region Interface

        /// <summary>
        /// This is true if the buttons have a border, or a button color other than Transparent or
        /// White, or a scrolling back-color mode other than None together with a section footer
        /// color other than White or Transparent. For example, no border, White buttons and mode
        /// None give false whatever the footer color is.
        /// </summary>
        public bool HasVisibleFill
        {
            get
            {
                return _mButtons.HasBorder
                    || (_mButtons.Color != System.Drawing.Color.Transparent &&
                        _mButtons.Color != System.Drawing.Color.White)
                    || (_mScrolling.BackColorMode != PelviMexUtilities.SolidRadialLinear.None &&
                        _mSection.Footer.Color != System.Drawing.Color.White &&
                        _mSection.Footer.Color != System.Drawing.Color.Transparent);
            }
        }

        public SectionContainer Section { get { return _mSection; } }
        public ShadowEffect Title { get { return _mTitle; } set { _mTitle = value; } }
        public Indicator ActiveIndicator { get { return _mActiveIndicator; } set { _mActiveIndicator = value; } }
        public StatusBar Status { get { return _mStatus; } set { _mStatus = value; } }
        public BorderOptionsSetting Buttons { get { return _mButtons; } set { _mButtons = value; } }
        public BorderSidesSetting Scrolling { get { return _mScrolling; } set { _mScrolling = value; } }
        public ToolStrip Tools { get { return _mTools; } set { _mTools = value; } }

        #endregion // Interface

        #region Overrides

        public override void Refresh()
        {
            _mTitle.Refresh();
            _mSection.Refresh();
            _mScrolling.Refresh();
            _mButtons.Refresh();
            _mActiveIndicator.Refresh();
            _mStatus.Refresh();
            _mTools.Refresh();
        }

        /// <summary>
        /// Refresh runs first, so the children are reset before they read. The element lookup
        /// result is not null-checked, so when the element is absent each child's Load is called
        /// with null.
        /// </summary>
        public override void Load(IDataNode e)
        {
            Refresh();
            if (e != null)
            {
                IDataNode x = e.FindElement(AttribOwner);
                _mTitle.Load(x);
                _mSection.Load(x);
                _mScrolling.Load(x);
                _mButtons.Load(x);
                _mActiveIndicator.Load(x);
                _mStatus.Load(x);
                _mTools.Load(x);
            }
        }

        /// <summary>
        /// Replaces the previous element as SectionContainer.Save does, except that the result of
        /// Add goes to the children without a null check.
        /// </summary>
        public override void Save(IDataNode e)
        {
            if (e != null)
            {
                IDataNode x = e.FindElement(AttribOwner);
                if (x != null)
                {
                    e.RemoveElement(x);
                }
                x = e.Add(AttribOwner);
                _mTitle.Save(x);
                _mSection.Save(x);
                _mScrolling.Save(x);
                _mButtons.Save(x);
                _mActiveIndicator.Save(x);
                _mStatus.Save(x);
                _mTools.Save(x);
            }
        }

        #endregion // Overrides
    }

    /// <summary>
    /// Adds a size to the content panel and canvas. The size is stored here, while the position is
    /// taken from the canvas.
    /// </summary>
    public sealed class PageView : JustificationTypes
    {
        #region Fields

        private ContentPanel _mContent;
        private PageCanvas _mCanvas;
        /// <summary>
        /// This default of 100 matches the fallback that Load passes to ReadAttribute.
        /// </summary>
        private float _mWidth = 100;
        private float _mHeight = 100;

        #endregion // Fields

        #region Constructors

        public PageView(DiagramPage o) : base(o, LocalStrings.Get(14236))
        {
            _mContent = new ContentPanel(o);
            _mCanvas = new PageCanvas(o);
        }

        #endregion // Constructors

        #region Interface

        public bool HasVisibleFill { get { return _mContent.HasVisibleFill; } }
        public ContentPanel Content { get { return _mContent; } }
        public float Width { get { return _mWidth; } set { _mWidth = value; } }
        public float Height { get { return _mHeight; } set { _mHeight = value; } }
        /// <summary>
        /// Reading and writing the location both go straight to the canvas, so the location is not
        /// stored in this object.
        /// </summary>
        public PointF Location { get { return _mCanvas.Location; } set { _mCanvas.Location = value; } }
        /// <summary>
        /// A new rectangle is built on every read. For example, a canvas location of (10, 20) with
        /// the default size gives a rectangle at X 10, Y 20 that is 100 wide and 100 high.
        /// </summary>
        public RectangleF Bounds { get { return new RectangleF(Location.X, Location.Y, Width, Height); } }

        #endregion // Interface

        #region Overrides

        public override void Refresh()
        {
            _mContent.Refresh();
            _mCanvas.Refresh();
        }

        /// <summary>
        /// Width and Height are read only when the element exists. If it is missing, they keep
        /// their previous values, because Refresh does not reset them.
        /// </summary>
        public override void Load(IDataNode e)
        {
            Refresh();
            if (e != null)
            {
                IDataNode x = e.FindElement(AttribOwner);
                if (x != null)
                {
                    _mContent.Load(x);
                    _mCanvas.Load(x);
                    // The attribute is read as a double with a fallback of 100 and then narrowed
                    // to float.
                    _mWidth = (float)x.ReadAttribute("Width", (double)100);
                    _mHeight = (float)x.ReadAttribute("Height", (double)100);
                }
            }
        }

        /// <summary>
        /// Width and Height are written as attributes after the children have saved, using
        /// NumberFormatter for the double value.
        /// </summary>
        public override void Save(IDataNode e)
        {
            if (e != null)
            {
                IDataNode x = e.FindElement(AttribOwner);
                if (x != null)
                {
                    e.RemoveElement(x);
                }
                x = e.Add(AttribOwner);
                _mContent.Save(x);
                _mCanvas.Save(x);
                x.Add("Width", NumberFormatter.Format((double)_mWidth));
                x.Add("Height", NumberFormatter.Format((double)_mHeight));
            }
        }

        #endregion // Overrides
    }

    /// <summary>
    /// Base for page types. Each derived type supplies its own name to the base constructor and
    /// gets the same set of child settings.
    /// </summary>
    public abstract class PageBase : JustificationTypes
    {
        #region Fields

        private PageView _mView;
        private PageMenu _mMenu;
        private ValueCondition _mFooter;
        private PageSidebar _mSidebar;
        private PageNotes _mNotes;
        private string _mText = "";

        #endregion // Fields

        #region Constructors

        public PageBase(DiagramPage o, string name) : base(o, name)
        {
            _mView = new PageView(o);
            _mMenu = new PageMenu(o);
            _mFooter = new ValueCondition(o);
            _mSidebar = new PageSidebar(o);
            _mNotes = new PageNotes(o);
        }

        #endregion // Constructors

        #region Interface

        public PageView View { get { return _mView; } set { _mView = value; } }
        public string Text { get { return _mText; } set { _mText = value; } }
        public PageMenu Menu { get { return _mMenu; } set { _mMenu = value; } }
        public PageSidebar Sidebar { get { return _mSidebar; } set { _mSidebar = value; } }
        public PageNotes Notes { get { return _mNotes; } set { _mNotes = value; } }
        public ValueCondition Footer { get { return _mFooter; } set { _mFooter = value; } }

        #endregion // Interface

        #region Overrides

        public override void Refresh()
        {
            _mView.Refresh();
            _mMenu.Refresh();
            _mFooter.Refresh();
            _mSidebar.Refresh();
            _mNotes.Refresh();
        }

        /// <summary>
        /// Refresh runs before reading so that the children start from their reset state. Each
        /// child gets the node itself and finds its own element within it.
        /// </summary>
        public override void Load(IDataNode e)
        {
            Refresh();
            if (e != null)
            {
                Text = e.ReadString(LocalStrings.Get(14249), "");
                _mView.Load(e);
                _mMenu.Load(e);
                _mFooter.Load(e);
                _mSidebar.Load(e);
                _mNotes.Load(e);
                return;
            }
            // This is reached only when the node is null. In that case Text is cleared and the
            // children are left as Refresh set them.
            Text = "";
        }

        /// <summary>
        /// The text and the children are written straight onto the given node. No element of this
        /// object's own is removed or added here, unlike in the composite classes above.
        /// </summary>
        public override void Save(IDataNode e)
        {
            if (e != null)
            {
                e.Add(LocalStrings.Get(14249), Text);
                _mView.Save(e);
                _mMenu.Save(e);
                _mFooter.Save(e);
                _mSidebar.Save(e);
                _mNotes.Save(e);
            }
        }

        #endregion // Overrides
    }
}
