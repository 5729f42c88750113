/*
 * A named cell that carries one text string with its own border, font, spacing and background
 * objects, all created for the same page. Refresh resets the base and the four style objects. Load
 * refreshes, then reads those objects and the text from a node. Save writes the same values into a
 * fresh child keyed by ShapeTagKey.
 */
namespace App.Drawing
{
    #region Named Cell

    public sealed class NamedCell : PageBase
    {
        #region Member variable

        BorderStyle mBorder;
        FontStyle2 mFont;
        Spacing mSpacing;
        BackgroundStyle mBackground;
        string msText2 = "";

        #endregion


        #region Constructor

        public NamedCell(DiagramPage pPage, float pCaptionWidthInCM, string pDefaultText)
            : base(pPage, ResourceStrings.GetString(10448))
        {
            mBorder = new BorderStyle(pPage);
            mFont = new FontStyle2(pPage);
            // Only Spacing receives the caption width in centimetres.
            mSpacing = new Spacing(pPage, pCaptionWidthInCM);
            mBackground = new BackgroundStyle(pPage);
            msText2 = pDefaultText;
        }

        #endregion


        #region Accessors for member variables

        public BorderStyle Border
        {
            get { return mBorder; }
        }

        public FontStyle2 Font
        {
            get { return mFont; }
        }

        public BackgroundStyle Background
        {
            get { return mBackground; }
        }

        public Spacing Spacing
        {
            get { return mSpacing; }
        }

        public string Text2
        {
            get { return msText2; }
            set { msText2 = value; }
        }

        #endregion


        #region Methods

        /// <summary>
        /// Initialises the member variables.
        /// </summary>
        public override void Refresh()
        {
            // Text2 is not reset by a refresh. It changes only through its setter or through Load.
            base.Refresh();

            mBorder.Refresh();
            mFont.Refresh();
            mSpacing.Refresh();
            mBackground.Refresh();
        }

        /// <summary>
        /// Loads the cell and its member variables.
        /// </summary>
        /// <param name="pNode">Contains the stored values</param>
        public override void Load(ConfigNode pNode)
        {
            Refresh();

            // A null node skips reading, so the cell stays at its refreshed state and Text2 keeps
            // its prior value.
            if (pNode != null)
            {
                ConfigNode aNode = pNode;

                base.Load(aNode);
                mBorder.Load(aNode);
                mFont.Load(aNode);
                mSpacing.Load(aNode);
                mBackground.Load(aNode);

                // Read with "" as the fallback, so an absent entry empties Text2 even if the
                // constructor gave a default. The key matches the one Save writes.
                msText2 = aNode.GetValue(ResourceStrings.GetString(12117), "");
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
                // The prior child is removed first, so a save does not add a block beside the one
                // found from an earlier save.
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

                aNode.AddChild(ResourceStrings.GetString(12117), msText2);
            }
        }

        #endregion
    }

    #endregion
}
