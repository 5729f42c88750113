/*
 * Accumulates subtotal and total amounts per month, keyed by year in ascending order; each year
 * gets a twelve-slot array on its first SetTotals call, and later calls add into it.
 */
using System.Collections.Generic;

namespace DalnoTra
{
	public class CMonthyTotalTracker
	{

		public CMonthyTotalTracker()
		{
			_monthlyTotals = new SortedDictionary<int, T_TOTALS[]>();
		}


		public SortedDictionary<int, T_TOTALS[]> MonthlyTotals { get => _monthlyTotals; }

		public void SetTotals(int Year, int Month, decimal SubTotal, decimal Total)
		{
			T_TOTALS[] monthlyTotals;
			// Months outside 1 to 12 are dropped without effect; Month 1 maps to slot 0.
			if (Month > 0 && Month <= 12)
			{
				if (_monthlyTotals.TryGetValue(Year, out monthlyTotals))
				{
					// The ref keeps edits in the stored struct, since a copy would lose them.
					ref var withBlock = ref monthlyTotals[Month - 1];
					withBlock.SubTotal = withBlock.SubTotal + SubTotal;
					withBlock.Total = withBlock.Total + Total;
					withBlock.Set = true;
				}
				else
				{
					monthlyTotals = new T_TOTALS[12];
					ref var withBlock1 = ref monthlyTotals[Month - 1];
					withBlock1.SubTotal = withBlock1.SubTotal + SubTotal;
					withBlock1.Total = withBlock1.Total + Total;
					withBlock1.Set = true;

					_monthlyTotals.Add(Year, monthlyTotals);
				}
			}
		}

		private SortedDictionary<int, T_TOTALS[]> _monthlyTotals;

		public struct T_TOTALS
		{
			public decimal SubTotal;
			public decimal Total;
			public bool Set;
		}

	}
}
