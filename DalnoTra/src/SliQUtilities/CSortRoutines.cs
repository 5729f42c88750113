using System;
using System.Collections.Generic;

namespace SliQUtilities
{
	public class CSortRoutines
	{
		/// <summary>A stable sort: items that compare equal keep their order.</summary>
		public static void InsertionSort<T>(List<T> Items, Comparison<T> Compare)
		{
			for (int i = 1; i < Items.Count; i++)
			{
				T Item = Items[i];
				int j = i - 1;
				for (; j >= 0 && Compare(Items[j], Item) > 0; j--)
					Items[j + 1] = Items[j];
				Items[j + 1] = Item;
			}
		}
	}
}

namespace PelviMexUtilities
{
	/// <summary>The same class under the other name of the namespace.</summary>
	public class CSortRoutines : SliQUtilities.CSortRoutines
	{
	}
}
