using DalnoTra;
using Xunit;

namespace DalnoTra.Tests
{
	public class ReportRuleTests
	{
		[Fact]
		public void MonthlyTotalsAccumulatePerMonthAndDropMonthsOutOfRange()
		{
			var tracker = new CMonthyTotalTracker();
			tracker.SetTotals(2026, 3, 10m, 12m);
			tracker.SetTotals(2026, 3, 5m, 6m);
			tracker.SetTotals(2026, 13, 99m, 99m);
			var months = tracker.MonthlyTotals[2026];
			Assert.Equal(15m, months[2].SubTotal);
			Assert.Equal(18m, months[2].Total);
			Assert.True(months[2].Set);
			Assert.False(months[0].Set);
			Assert.Single(tracker.MonthlyTotals);
		}
	}
}
