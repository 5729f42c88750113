namespace PelviMexListView
{
	using System;
	using System.Collections;
	using System.Globalization;
	using System.Linq;

	/// <summary>
	/// A column of the list: header text, width, whether its cells show check boxes and how its
	/// cells compare when the rows are sorted on it.
	/// </summary>
	public class GLColumn
	{
		/// <summary>
		/// Three ways to compare; the other names are the same kinds under the names callers use.
		/// Number ignores currency signs and thousands separators; Date reads the current culture's
		/// and SQL (yyyy-MM-dd) dates.
		/// </summary>
		public enum T_SORT_COMPARE_KIND
		{
			String, Number, Date,
			STRING = String, COMPARE_STRING = String, CPTR_SORT_AsString = String,
			NUMERIC = Number, Numeric = Number, SORT_AS_NUMBER = Number, CPTR_SORT_AsNumber = Number,
			COMPARE_INTEGER = Number, COMPARE_CURRENCY = Number, NumericIgnoreCurrency = Number,
			COMPARE_DATE = Date, CPTR_SORT_AsDate = Date, SqlDateFormat = Date,
		}

		public GLColumn() : this("") { }

		public GLColumn(string text)
		{
			Text = text;
			Width = 100;
		}

		public string Name { get; set; }
		public string Text { get; set; }
		/// <summary>A hidden column keeps its width for later but takes no room.</summary>
		public int Width { get { return IsColumnHidden ? 0 : m_Width; } set { m_Width = value; } }
		private int m_Width;
		public bool IsColumnHidden { get; set; }
		public SliQListView.GLCellFormat CellFormat { get; set; }
		/// <summary>How the column's cells are aligned (the header keeps its own).</summary>
		public void SetCellFormat(SliQListView.GLCellFormat format, bool header) { CellFormat = format; }
		public bool CheckBoxes { get; set; }
		public T_SORT_COMPARE_KIND SortCompareKind { get; set; }

		/// <summary>Values that do not read as a number or date sort before those that do.</summary>
		internal static int Compare(T_SORT_COMPARE_KIND kind, string a, string b)
		{
			if (kind == T_SORT_COMPARE_KIND.Number)
				return Number(a).CompareTo(Number(b));
			if (kind == T_SORT_COMPARE_KIND.Date)
				return Date(a).CompareTo(Date(b));
			return string.Compare(a, b, StringComparison.CurrentCultureIgnoreCase);
		}

		private static decimal Number(string text)
		{
			string point = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			string kept = new string(text.Where(c => char.IsDigit(c) || c == '-' || point.IndexOf(c) >= 0).ToArray());
			decimal value;
			return decimal.TryParse(kept, NumberStyles.Number, CultureInfo.CurrentCulture, out value) ? value : decimal.MinValue;
		}

		private static DateTime Date(string text)
		{
			DateTime value;
			return DateTime.TryParse(text, out value) ? value : DateTime.MinValue;
		}
	}

	public class GLColumnCollection : CollectionBase
	{
		private SLList m_List;

		internal GLColumnCollection(SLList list) { m_List = list; }

		public GLColumn this[int index] { get { return (GLColumn)InnerList[index]; } }

		public void Add(GLColumn column) { List.Add(column); }

		protected override void OnInsertComplete(int index, object value) { m_List.Changed(); }
		protected override void OnClearComplete() { m_List.Changed(); }
	}
}

namespace SliQListView
{
	/// <summary>The list's column under its SliQListView name.</summary>
	public class GLColumn : PelviMexListView.GLColumn
	{
		public GLColumn(string text) : base(text) { }
	}
}
