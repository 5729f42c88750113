using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DalnoTra;
using SliQListView;
using Xunit;

namespace DalnoTra.Tests
{
	public class ListViewTests
	{
		// A left click at (x, y) on the list, as the mouse gives it.
		static void Click(Control list, int x, int y)
		{
			var e = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
			foreach (string name in new[] { "OnMouseDown", "OnMouseUp" })
				typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { e });
		}

		static string Order(SimpleDataListView view)
		{
			string order = "";
			for (int i = 0; i < view.Count; i++) order += view.TagforIndex(i);
			return order;
		}

		[Fact]
		public void HeaderClicksSortRowsByTheColumnsCompareKindAndReverseOnASecondClick()
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
			try
			{
				var view = new SimpleDataListView();
				view.AddColumns(new[] { "Total", "Customer" }, new[] { GLColumn.T_SORT_COMPARE_KIND.SORT_AS_NUMBER, GLColumn.T_SORT_COMPARE_KIND.STRING });
				view.AddRow(new[] { "£1,200.50", "bravo" }, "A");
				view.AddRow(new[] { "£80.00", "Charlie" }, "B");
				view.AddRow(new[] { "£950.00", "alpha" }, "C");
				var list = (SLList)view.Controls[0];

				Click(list, 10, 5);
				Assert.Equal("BCA", Order(view));
				Click(list, 10, 5);
				Assert.Equal("ACB", Order(view));
				Click(list, 150, 5);
				Assert.Equal("CAB", Order(view));
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
			}
		}
	}
}
