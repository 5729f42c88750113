/*
 * IComparer classes that order ListView items by the text of one subitem column, so they can serve
 * as a ListView's ListViewItemSorter. The base Compare reads both texts and handles missing or
 * empty cells. It then calls the virtual OnCompare, and it negates the result for descending
 * order. The subclasses override only OnCompare, comparing the texts case-insensitively or as
 * parsed dates, 32-bit or 64-bit integers, or doubles.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using QUAMENIX.Windows.Forms;

namespace QUAMENIX.Windows.Forms {
	public class ListViewTextSort : IComparer {

		/// <summary>
		/// Zero-based index into SubItems, where index 0 is the item's own text.
		/// </summary>
		int m_SortColumn;
		bool m_Ascending;

		public ListViewTextSort(int sortColumn, bool ascending ) : base() {

			m_SortColumn	= sortColumn;
			m_Ascending		= ascending;
		}

		public int Compare(object lhs, object rhs) {

			ListViewItem LVI_lhs = lhs as ListViewItem;
			ListViewItem LVI_rhs = rhs as ListViewItem;

			// Arguments that are not ListViewItems compare as equal to anything.
			if (LVI_lhs == null) {
				 return 0;
			}
	   
			if (LVI_rhs == null) {
				 return 0;
			}

			ListViewItem.ListViewSubItemCollection lhsCollection = LVI_lhs.SubItems;
			ListViewItem.ListViewSubItemCollection rhsCollection	= LVI_rhs.SubItems;

			string lhsValue	= string.Empty;
			string rhsValue	= string.Empty;

			// An item with fewer subitems than the sort column is treated as having an empty cell.
			if (lhsCollection.Count > m_SortColumn)
			{
				lhsValue	= ((ListViewItem.ListViewSubItem) lhsCollection[m_SortColumn]).Text;
			}

			if (rhsCollection.Count > m_SortColumn)
			{   
				rhsValue	= ((ListViewItem.ListViewSubItem) rhsCollection[m_SortColumn]).Text;
			}

			int compareResult = 0;

			// An empty cell skips OnCompare, so the parsing subclasses never receive an empty
			// string; for example "" against "5" is negative, putting blank cells first in
			// ascending order.
			if (lhsValue.Length == 0 || rhsValue.Length == 0)
			{
				compareResult = lhsValue.CompareTo(rhsValue);
			}
			else
			{
				compareResult = OnCompare(lhsValue, rhsValue);
			}

			if (m_Ascending == false)
			{
				// Negation also covers the empty-cell case, so blank cells sort last when
				// descending.
				compareResult = -compareResult;
			}

			return compareResult;
		}

		virtual protected int OnCompare(string lhs, string rhs) {
			// Culture-sensitive and case-sensitive, because ignoreCase is false.
			return String.Compare(lhs, rhs, false);
		}
	}

	public class ListViewTextCaseInsensitiveSort : ListViewTextSort {
		public ListViewTextCaseInsensitiveSort(int sortColumn, bool ascending) : base(sortColumn, ascending) {
		}
		override protected int OnCompare(string lhs, string rhs) {
			return String.Compare(lhs, rhs, true);
		}
	}

	public class ListViewDateSort : ListViewTextSort {
		public ListViewDateSort(int sortColumn, bool ascending) : base(sortColumn, ascending) {
		}
		override protected int OnCompare(string lhs, string rhs) {
			// Both texts are parsed with the current culture, and text that cannot be parsed
			// throws FormatException out of Compare.
			return DateTime.Parse(lhs).CompareTo(DateTime.Parse(rhs));
		}
	}

	public class ListViewInt32Sort : ListViewTextSort {
		public ListViewInt32Sort(int sortColumn, bool ascending) : base(sortColumn, ascending) {
		}
		override protected int OnCompare(string lhs, string rhs) {
			// NumberStyles.Number accepts thousands separators and signs, so "1,234" parses as
			// 1234; the sign of the difference gives the order.
			return int.Parse(lhs, System.Globalization.NumberStyles.Number) - int.Parse(rhs, System.Globalization.NumberStyles.Number);
		}
	}

	public class ListViewInt64Sort : ListViewTextSort {
		public ListViewInt64Sort(int sortColumn, bool ascending) : base(sortColumn, ascending) {
		}
		override protected int OnCompare(string lhs, string rhs) {
			return Int64.Parse(lhs, System.Globalization.NumberStyles.Number).CompareTo(Int64.Parse(rhs, System.Globalization.NumberStyles.Number));
		}
	}

	public class ListViewDoubleSort : ListViewTextSort {
		public ListViewDoubleSort(int sortColumn, bool ascending) : base(sortColumn, ascending) {
		}
		override protected int OnCompare(string lhs, string rhs) {

			// The double difference is reduced to -1, 0 or 1 for the int result; for example, 2.5
			// against 2.25 gives 0.25, which returns 1.
			double dResult=double.Parse(lhs)-double.Parse(rhs);
			if (dResult<0) 
				return -1;
			else if (dResult>0)
				return 1;
			else 
				return 0;
		}
	}
}
