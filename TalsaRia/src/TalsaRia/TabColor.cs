using System.Drawing;

namespace TalsaRia
{
    /// <summary>
    /// A colour entry of a FlatTabControl, as the designer's collection editor creates it.
    /// </summary>
    public class TabColor
    {
        private Color m_Color = SystemColors.Control;

        public Color Color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }
    }
}
