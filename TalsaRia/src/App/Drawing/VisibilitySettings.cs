namespace App.Drawing
{
    /// <summary>
    /// Named and coded flag that tells whether an item is visible
    /// </summary>
    public sealed class VisibilitySettings
    {
        private bool visible;
        private string name = "";
        private string code = "";

        public VisibilitySettings()
        {
        }

        #region getter/setter
        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        #endregion

        /// <summary>
        /// Reads the settings from the node passed to the method
        /// </summary>
        /// <param name="node">IDataNode</param>
        public void Load(IDataNode node)
        {
            if (node != null)
            {
                this.name = node.GetChildValue(LocalStrings.Get(14423), "");
                this.code = node.GetChildValue(LocalStrings.Get(14440), "");
                // A missing child falls back to the value for hidden, so only an explicit
                // stored match for the visible value makes the item visible.
                this.visible = node.GetChildValue(LocalStrings.Get(14453), LocalStrings.Get(2895)) == LocalStrings.Get(3057);
            }
        }

        /// <summary>
        /// Writes the settings into the node passed to the method
        /// </summary>
        /// <param name="node">IDataNode</param>
        public void Save(IDataNode node)
        {
            if (node != null)
            {
                node.AddChild(LocalStrings.Get(14423), this.Name);
                node.AddChild(LocalStrings.Get(14440), code);
                // Writes the same two values that Load compares against, so a save followed by a
                // load keeps the flag.
                node.AddChild(LocalStrings.Get(14453), visible ? LocalStrings.Get(3057) : LocalStrings.Get(2895));
            }
        }
    }
}
