/*
 * A label cell that holds one text string plus its own border and background objects. Load
 * refreshes first, then reads the base values, background, text and border from the given node.
 * Save writes the base values, text, background and border into a new child keyed by ShapeTagKey.
 */
namespace App.Drawing
{
    #region Label Cell

    public sealed class LabelCell : PageBase
    {
        #region Member variable

        BorderStyle mBorder;
        BackgroundStyle mBackground;
        string msText3 = "";

        #endregion


        #region Constructor

        public LabelCell(DiagramPage pPage, string pDefaultText)
            : base(pPage, ResourceStrings.GetString(12687))
        {
            msText3 = pDefaultText;
            mBackground = new BackgroundStyle(pPage);
            mBorder = new BorderStyle(pPage);
        }

        #endregion


        #region Accessors for member variables

        public BorderStyle Border
        {
            get { return mBorder; }
        }

        public BackgroundStyle Background
        {
            get { return mBackground; }
        }

        public string Text3
        {
            get { return msText3; }
            set { msText3 = value; }
        }

        #endregion


        #region Methods

        /// <summary>
        /// Initialises the member variables.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();

            // The text is not reset here, so it keeps its default or last value across a refresh.
            mBackground.Refresh();
            mBorder.Refresh();
        }

        /// <summary>
        /// Loads the cell and its member variables.
        /// </summary>
        /// <param name="pNode">Contains the stored values</param>
        public override void Load(ConfigNode pNode)
        {
            Refresh();

            // A null node leaves the cell in the state Refresh produced.
            if (pNode != null)
            {
                ConfigNode aNode = pNode;

                base.Load(aNode);
                mBackground.Load(aNode);
                // "" is the fallback, so a node without the text entry clears the default passed
                // to the constructor.
                msText3 = aNode.GetValue(ResourceStrings.GetString(14316), "");
                mBorder.Load(aNode);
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
                // An existing ShapeTagKey child is dropped before a new one is added, so each save
                // replaces the block found from the previous one.
                ConfigNode aNode = pNode.FindChild(ShapeTagKey);
                if (aNode != null)
                {
                    pNode.RemoveChild(aNode);
                }
                aNode = pNode.AddChild(ShapeTagKey);

                base.Save(aNode);
                aNode.AddChild(ResourceStrings.GetString(14316), msText3);
                mBackground.Save(aNode);
                mBorder.Save(aNode);
            }
        }

        #endregion
    }

    #endregion
}
