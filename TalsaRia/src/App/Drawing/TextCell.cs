/*
 * A text cell with a label string, a border and a spacing object, both created for the same page.
 * Refresh resets the base, border and spacing. Load refreshes, then reads the base, border,
 * spacing and label from the node. Save stores them in the same order in a new ShapeTagKey child.
 */
namespace App.Drawing
{
    #region Text Cell

    public sealed class TextCell : PageBase
    {
        #region Member variable

        BorderStyle mBorder;
        Spacing mSpacing;
        string msLabel = "";

        #endregion


        #region Constructor

        public TextCell(DiagramPage pPage, float pCaptionWidthInCM, string pDefaultLabel)
            : base(pPage, ResourceStrings.GetString(14285))
        {
            mBorder = new BorderStyle(pPage);
            // The caption width in centimetres is handed to Spacing only.
            mSpacing = new Spacing(pPage, pCaptionWidthInCM);
            msLabel = pDefaultLabel;
        }

        #endregion


        #region Accessors for member variables

        public BorderStyle Border
        {
            get { return mBorder; }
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

        #endregion


        #region Methods

        /// <summary>
        /// Initialises the member variables.
        /// </summary>
        public override void Refresh()
        {
            // The label is not reset by a refresh and keeps its default or last value.
            base.Refresh();

            mBorder.Refresh();
            mSpacing.Refresh();
        }

        /// <summary>
        /// Loads the cell and its member variables.
        /// </summary>
        /// <param name="pNode">Contains the stored values</param>
        public override void Load(ConfigNode pNode)
        {
            Refresh();

            if (pNode != null)
            {
                ConfigNode aNode = pNode;

                base.Load(aNode);
                mBorder.Load(aNode);
                mSpacing.Load(aNode);

                // The fallback "" means an absent label entry clears the default set by the
                // constructor. Save below uses the same key.
                msLabel = aNode.GetValue(ResourceStrings.GetString(14258), "");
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
                // The child that FindChild returns is removed before AddChild, so repeated saves
                // into one parent do not stack blocks.
                ConfigNode aNode = pNode.FindChild(ShapeTagKey);
                if (aNode != null)
                {
                    pNode.RemoveChild(aNode);
                }
                aNode = pNode.AddChild(ShapeTagKey);

                base.Save(aNode);
                mBorder.Save(aNode);
                mSpacing.Save(aNode);

                aNode.AddChild(ResourceStrings.GetString(14258), msLabel);
            }
        }

        #endregion
    }

    #endregion
}
