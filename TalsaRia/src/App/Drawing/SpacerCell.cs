/*
 * A spacer cell that holds no data of its own and is kept borderless and transparent, so it takes
 * up room without drawing anything. It persists only through the base class: Load refreshes first,
 * and Save writes into a fresh ShapeTagKey child.
 */
using System.Drawing;

namespace App.Drawing
{
    #region Spacer Cell

    public sealed class SpacerCell : PageBase
    {
        #region Constructor

        public SpacerCell(DiagramPage pPage)
            : base(pPage, ResourceStrings.GetString(12578))
        {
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

            // Set again after base.Refresh so that every refresh, including the one at the start
            // of Load, ends with no border and a transparent background.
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
                // Dropping the earlier child first keeps a repeated save from adding a second
                // block.
                ConfigNode aNode = pNode.FindChild(ShapeTagKey);
                if (aNode != null)
                {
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
