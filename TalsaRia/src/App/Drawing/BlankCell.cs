/*
 * A cell with no content of its own that keeps a borderless, transparent look and persists only
 * what the base class stores. Load refreshes before reading, and Save writes into a newly created
 * ShapeTagKey child.
 */
using System.Drawing;

namespace App.Drawing
{
    #region Blank Cell

    public sealed class BlankCell : PageBase
    {
        #region Constructor

        public BlankCell(DiagramPage pPage)
            : base(pPage, ResourceStrings.GetString(12553))
        {
            // No border sides and a transparent background mean nothing is drawn around or behind
            // the cell.
            View.Style.Border.Sides = Alignment.T_BORDER_SIDES.None;
            View.Style.Background.Color = Color.Transparent;
        }

        #endregion


        #region Methods

        /// <summary>
        /// Initialises the member variables.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();

            // Reapplied after base.Refresh so the look holds after every refresh, including the
            // one Load begins with.
            View.Style.Border.Sides = Alignment.T_BORDER_SIDES.None;
            View.Style.Background.Color = Color.Transparent;
        }

        /// <summary>
        /// Loads the cell.
        /// </summary>
        /// <param name="pNode">Contains the stored values</param>
        public override void Load(ConfigNode pNode)
        {
            Refresh();

            if (pNode != null)
            {
                ConfigNode aNode = pNode;

                base.Load(aNode);
            }
        }

        /// <summary>
        /// Saves the cell.
        /// </summary>
        /// <param name="pNode">Receives the stored values</param>
        public override void Save(ConfigNode pNode)
        {
            if (pNode != null)
            {
                ConfigNode aNode = pNode.FindChild(ShapeTagKey);
                if (aNode != null)
                {
                    // Removing the block found from an earlier save keeps a second save from
                    // adding another block beside it.
                    pNode.RemoveChild(aNode);
                }
                aNode = pNode.AddChild(ShapeTagKey);

                base.Save(aNode);
            }
        }

        #endregion
    }

    #endregion
}
