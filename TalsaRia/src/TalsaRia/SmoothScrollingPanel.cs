/*
 * Returning the current scroll position from ScrollToControl keeps the panel from jumping when a
 * child control gains focus.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TalsaRia {
    public class SmoothScrollingPanel : Panel {

        public SmoothScrollingPanel () {
        }

        protected override Point ScrollToControl (Control activeControl) {
            return this.AutoScrollPosition;
        }
    }
}
