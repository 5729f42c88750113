using System;

namespace App.Drawing
{
    /// <summary>
    /// Font family, size and style of a text
    /// </summary>
    public sealed class FontSettings
    {
        private float size = 1f;
        private string family = "";
        private string style = "";

        public FontSettings()
        {
        }

        #region getter/setter
        /// <summary>
        /// Starts at 1 until a size is loaded or set.
        /// </summary>
        public float Size
        {
            get { return size; }
            set { size = value; }
        }

        public string Family
        {
            get { return family; }
            set { family = value; }
        }

        public string Style
        {
            get { return style; }
            set { style = value; }
        }
        #endregion

        /// <summary>
        /// Reads the font settings from the node passed to the method
        /// A size that cannot be read keeps its current value
        /// </summary>
        /// <param name="node">IDataNode</param>
        public void Load(IDataNode node)
        {
            // Family and style are replaced even when empty; only the size is kept when it cannot
            // be parsed.
            if (node != null)
            {
                this.family = node.GetChildValue(LocalStrings.Get(14391), "");

                // A missing or unreadable size child is swallowed here, so the current size
                // stays.
                try
                {
                    string val = node.GetChildValue(LocalStrings.Get(12760), "");
                    float parsedSize = (float)NumberFormatter.Parse(val);
                    this.size = parsedSize;
                }
                catch (Exception)
                {
                }

                this.style = node.GetChildValue(LocalStrings.Get(14408), "");
            }
        }

        /// <summary>
        /// Writes the font settings into the node passed to the method
        /// </summary>
        /// <param name="node">IDataNode</param>
        public void Save(IDataNode node)
        {
            if (node != null)
            {
                // Family and style are written before the size; Load reads them by name, so this
                // order does not matter for reading.
                node.AddChild(LocalStrings.Get(14391), family);
                node.AddChild(LocalStrings.Get(14408), style);
                node.AddChild(LocalStrings.Get(12760), NumberFormatter.Format(size));
            }
        }
    }
}
