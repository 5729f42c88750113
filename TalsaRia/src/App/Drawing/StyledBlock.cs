namespace App.Drawing
{
    /// <summary>
    /// Page item that holds a title together with a text style and a background style
    /// </summary>
    public sealed class StyledBlock : PageBase
    {
        private PageTextStyle bodyStyle;
        private BackgroundStyle frameStyle;
        private string title = "";


        /// <summary>
        /// The title is kept as given; the text and background styles start from the page defaults.
        /// </summary>
        public StyledBlock( DiagramPage page, string txt )
            : base( page, LocalStrings.Get(12708) )
        {
            title = txt;
            frameStyle = new BackgroundStyle(page);
            bodyStyle = new PageTextStyle(page);
        }

        #region getter/setter
        public PageTextStyle Body
        {
            get { return bodyStyle; }
        }

        public BackgroundStyle Frame
        {
            get { return frameStyle; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }
        #endregion

        #region overrides

        /// <summary>
        /// Resets the configuration before each call to Load
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();

            frameStyle.Refresh();
            bodyStyle.Refresh();
        }

        /// <summary>
        /// Reads the item from the node passed to the method
        /// </summary>
        /// <param name="node">IDataNode - the item node</param>
        public override void Load(IDataNode node)
        {
            // Refresh runs first, so a null node leaves the block reset rather than keeping old
            // values.
            this.Refresh();

            if (node != null)
            {
                IDataNode n = node;

                base.Load(n);

                frameStyle.Load(n);
                // A missing title child gives an empty title instead of keeping the previous
                // one.
                this.title = n.GetChildValue(LocalStrings.Get(14345), "");
                bodyStyle.Load(n);
            }
        }

        /// <summary>
        /// Writes the item into the node passed to the method, replacing an earlier copy
        /// </summary>
        /// <param name="node">IDataNode - the parent node</param>
        public override void Save(IDataNode node)
        {
            if (node != null)
            {
                // Any earlier child with this tag is removed first, so saving twice leaves one
                // copy under the parent.
                IDataNode n = node.FindChild(this.ShapeTagKey);
                if (n != null)
                {
                    node.RemoveChild(n);
                }

                n = node.AddChild(this.ShapeTagKey);
                base.Save(n);

                // The title is written after the base data and before the styles.
                n.AddChild(LocalStrings.Get(14345), title);

                frameStyle.Save(n);
                bodyStyle.Save(n);
            }
        }
        #endregion

    }
}
