using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using Microsoft.Win32;

namespace DalnoTra
{
    /// <summary>
    /// Uses the standard TabControl toolbox icon for this control.
    /// </summary>
    [ToolboxBitmap(typeof(TabControl))]
    // The tab colours and their drawing are TalsaRia's FlatTabControl's.
    public class FlatTabControl : TalsaRia.FlatTabControl
    {
        // Tells Design View which type of item the tab page collection holds.
        internal class TabPageCollectionEditor : System.ComponentModel.Design.CollectionEditor
        {
            public TabPageCollectionEditor() : base(typeof(FlatTabControl))
            {
            }
            protected override Type CreateCollectionItemType()
            {
                // The editor creates new items of this type, so pages added in Design View are
                // plain TabPage instances.
                return typeof(TabPage);
            }
        }

    } // end of Class FlatTabControl
} // end of Namespace
