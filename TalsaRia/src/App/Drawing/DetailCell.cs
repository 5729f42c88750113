/*
 * A detail cell that pairs a label and a note with its own border, font, spacing and background
 * objects, each built for the same page. Refresh resets the base and every style object and clears
 * the note. Load calls Refresh first, then fills the base, the four styles and the two strings
 * from one node. Save writes the same set into a new child keyed by ShapeTagKey.
 */
namespace App.Drawing
{
    #region Detail Cell

    public sealed class DetailCell : PageBase
    {
        #region Member variable

        BorderStyle mBorder;
        FontStyle2 mFont;
        Spacing mSpacing;
        BackgroundStyle mBackground;
        string msLabel = "";
        string msNote = "";

        #endregion


        #region Constructor

        public DetailCell(DiagramPage pPage, float pCaptionWidthInCM, string pDefaultLabel)
            : base(pPage, ResourceStrings.GetString(12607))
        {
            mBorder = new BorderStyle(pPage);
            mFont = new FontStyle2(pPage);
            // The caption width, in centimetres, goes only to the Spacing object.
            mSpacing = new Spacing(pPage, pCaptionWidthInCM);
            mBackground = new BackgroundStyle(pPage);
            msLabel = pDefaultLabel;
            msNote = "";
        }

        #endregion


        #region Accessors for member variables

        public BackgroundStyle Background
        {
            get { return mBackground; }
        }

        public BorderStyle Border
        {
            get { return mBorder; }
        }

        public FontStyle2 Font
        {
            get { return mFont; }
        }

        public Spacing Spacing
        {
            get { return mSpacing; }
        }

        public string Label
        {
            get { return msLabel; }
            set { msLabel = value; }
        }

        public string Note
        {
            get { return msNote; }
            set { msNote = value; }
        }

        #endregion


        #region Methods

        /// <summary>
        /// Initialises the member variables.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();

            mBorder.Refresh();
            mFont.Refresh();
            mSpacing.Refresh();
            mBackground.Refresh();

            // Only the note is cleared here. The label keeps its constructor default or its last
            // value across a refresh.
            msNote = "";
        }

        /// <summary>
        /// Loads the cell and its member variables.
        /// </summary>
        /// <param name="pNode">Contains the stored values</param>
        public override void Load(ConfigNode pNode)
        {
            Refresh();

            // With a null node the cell is left at the values Refresh just set.
            if (pNode != null)
            {
                ConfigNode aNode = pNode;

                base.Load(aNode);
                mBorder.Load(aNode);
                mFont.Load(aNode);
                mSpacing.Load(aNode);
                mBackground.Load(aNode);

                // GetValue is given "" as its fallback, so a loaded label replaces the constructor
                // default even when nothing was stored. For example, a node without the label
                // entry leaves Label as "".
                msLabel = aNode.GetValue(ResourceStrings.GetString(14258), "");
                msNote = aNode.GetValue(ResourceStrings.GetString(10448), "");
            }
        }

        /// <summary>
        /// Saves the cell and its member variables.
        /// </summary>
        /// <param name="pNode">Receives the stored values</param>
        public override void Save(ConfigNode pNode)
        {
            if (pNode != null)
            {
                // The earlier child found under ShapeTagKey is removed before a new one is added,
                // so repeated saves to the same parent do not pile up copies.
                ConfigNode aNode = pNode.FindChild(ShapeTagKey);
                if (aNode != null)
                {
                    pNode.RemoveChild(aNode);
                }
                aNode = pNode.AddChild(ShapeTagKey);

                base.Save(aNode);
                mBorder.Save(aNode);
                mFont.Save(aNode);
                mSpacing.Save(aNode);
                mBackground.Save(aNode);

                aNode.AddChild(ResourceStrings.GetString(14258), msLabel);
                aNode.AddChild(ResourceStrings.GetString(10448), msNote);
            }
        }

        #endregion
    }

    #endregion
}
