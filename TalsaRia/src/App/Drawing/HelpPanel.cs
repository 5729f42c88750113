/*
 * Shows help for a bound NodeSelection in the tab's item tree and passes help visibility changes
 * on to an editor listener. TryBind stores the selection and its BlankCell, then sends the cell
 * content's caption, text, image, link and footer to the tree. When the tree shows help again,
 * that data is sent again, and the listener refreshes. Hiding help only invalidates the listener.
 */
using System.Windows.Forms;
using C1.Win.C1SuperTooltip;
namespace App.Drawing
{
	public sealed partial class HelpPanel : UserControl, IDocumentView
	{
		public HelpPanel()
		{
			InitializeComponent();
		}
		public bool TryBind(DesignItem c)
		{
			if (c is NodeSelection)
			{
				tmpSpecTextbox = c as NodeSelection;
				tmpSpecWindow = tmpSpecTextbox.GetCell() as BlankCell;
				bvchelpTabControl.showedHelp(tmpSpecWindow.View().GetContent().GetHelpInfo().GetCaption(), tmpSpecWindow.View().GetContent().GetHelpInfo().GetText(), tmpSpecWindow.View().GetContent().GetHelpInfo().GetImage(), tmpSpecWindow.View().GetContent().GetHelpInfo().GetLink(), tmpSpecWindow.View().GetContent().GetHelpInfo().GetFooter(), true);
				return true;
			}
			else
			{
				// Clearing the cell makes HelpVisibleChanged skip sending help again, while
				// tmpSpecTextbox still holds the previous selection.
				tmpSpecWindow = null;
				return false;
			}
		}
		public void SetListener(IEditorListener e)
		{
			editorListener = e;
		}
		private void bvchelpTabControl_HelpVisibleChanged()
		{
			// Help is sent again only while a cell is bound and the selection's Refresh returns
			// true. The listener refreshes either way.
			if (tmpSpecTextbox != null && tmpSpecWindow != null && tmpSpecTextbox.Refresh())
			{
				bvchelpTabControl.showedHelp(tmpSpecWindow.View().GetContent().GetHelpInfo().GetCaption(), tmpSpecWindow.View().GetContent().GetHelpInfo().GetText(), tmpSpecWindow.View().GetContent().GetHelpInfo().GetImage(), tmpSpecWindow.View().GetContent().GetHelpInfo().GetLink(), tmpSpecWindow.View().GetContent().GetHelpInfo().GetFooter(), true);
			}
			if (editorListener != null)
			{
				editorListener.Refresh();
			}
		}
		private void bvchelpTabControl_HelpHideChanged()
		{
			if (editorListener != null)
			{
				editorListener.Invalidate();
			}
		}
	}
}
