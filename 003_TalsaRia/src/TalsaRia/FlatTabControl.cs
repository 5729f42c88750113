namespace TalsaRia
{
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Windows.Forms;

    [ToolboxBitmap(typeof(TabControl))]
    public class FlatTabControl : TabControl
    {
        /// <summary>
        /// Designer editor for the tab colour collection.
        /// </summary>
        internal class TabColorCollectionEditor : CollectionEditor
        {
            public TabColorCollectionEditor(System.Type type)
                : base(type)
            {
            }

            /// <summary>
            /// The collection editor creates items of this type when Add is pressed, so tab colour
            /// entries are built as TabColor objects.
            /// </summary>
            protected override System.Type CreateCollectionItemType()
            {
                return typeof(TalsaRia.TabColor);
            }
        }
    }
}
