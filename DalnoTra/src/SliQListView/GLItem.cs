namespace SliQListView
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Linq;

	public enum GLControlStyles { Normal, SuperFlat, XP }
	public enum GLGridLines { gridBoth, gridVertical, gridHorizontal, gridNone }
	public enum GLGridLineStyles { gridNone, gridSolid, gridDashed }
	/// <summary>gridOnExists draws grid lines only as far as the rows and columns that exist.</summary>
	public enum GLGridTypes { gridNormal, gridOnExists }
	/// <summary>Every kind but None sorts the rows, stably, when a column header is clicked.</summary>
	public enum SortTypes { None, InsertionSort, MergeSort, QuickSort }
	public enum GLCellFormat { LEFT_ALIGN, CENTRE_ALIGN }

	public delegate void ClickedEventHandler(object source, ClickEventArgs e);
	public delegate void ChangedEventHandler(object source, ChangedEventArgs e);

	/// <summary>The row a selection change lands on, or -1 when no row is selected.</summary>
	public class ClickEventArgs : EventArgs
	{
		public ClickEventArgs(int itemIndex) { ItemIndex = itemIndex; }
		public int ItemIndex { get; private set; }
	}

	/// <summary>The row whose text, colour, check or selection changed.</summary>
	public class ChangedEventArgs : EventArgs
	{
		public ChangedEventArgs(GLItem item) { Item = item; }
		public GLItem Item { get; private set; }
	}

	/// <summary>
	/// One row. Its first cell is its Text; SubItems[n] is the cell under column n, made empty when
	/// first asked for.
	/// </summary>
	public class GLItem
	{
		internal PelviMexListView.SLList m_List;
		internal bool m_Selected;
		private GLSubItemCollection m_SubItems;

		public GLItem() { m_SubItems = new GLSubItemCollection(this); }

		public GLSubItemCollection SubItems { get { return m_SubItems; } }
		public string Text { get { return m_SubItems[0].Text; } set { m_SubItems[0].Text = value; } }
		public object Tag { get; set; }

		/// <summary>In a list without multiselect, selecting a row clears the others.</summary>
		public bool Selected
		{
			get { return m_Selected; }
			set
			{
				if (m_Selected == value) return;
				if (m_List == null) m_Selected = value;
				else m_List.SetSelected(this, value);
			}
		}

		internal void Changed() { if (m_List != null) m_List.OnItemChanged(this); }
	}

	public class GLSubItem
	{
		internal GLItem m_Item;
		private string m_Text = "";
		private Color m_BackColor = Color.Empty;
		private bool m_Checked;

		public string Text { get { return m_Text; } set { m_Text = value; Changed(); } }
		/// <summary>Empty leaves the row's own background.</summary>
		public Color BackColor { get { return m_BackColor; } set { m_BackColor = value; Changed(); } }
		/// <summary>Shown as a check box when the cell's column has CheckBoxes.</summary>
		public bool Checked { get { return m_Checked; } set { m_Checked = value; Changed(); } }

		private void Changed() { if (m_Item != null) m_Item.Changed(); }
	}

	public class GLSubItemCollection : CollectionBase
	{
		private GLItem m_Item;

		internal GLSubItemCollection(GLItem item) { m_Item = item; }

		public GLSubItem this[int index]
		{
			get
			{
				while (InnerList.Count <= index)
					InnerList.Add(new GLSubItem { m_Item = m_Item });
				return (GLSubItem)InnerList[index];
			}
		}

		/// <summary>Appends the cells after those the row already has.</summary>
		public void AddSubItems(ArrayList subItems)
		{
			foreach (GLSubItem subItem in subItems)
			{
				subItem.m_Item = m_Item;
				InnerList.Add(subItem);
			}
			m_Item.Changed();
		}
	}

	public class GLItemCollection : CollectionBase
	{
		private PelviMexListView.SLList m_List;

		internal GLItemCollection(PelviMexListView.SLList list) { m_List = list; }

		public GLItem this[int index] { get { return (GLItem)InnerList[index]; } }

		public void Add(GLItem item) { List.Add(item); }

		/// <summary>Adds many rows with one redraw.</summary>
		public void AddList(ArrayList items)
		{
			foreach (GLItem item in items)
			{
				item.m_List = m_List;
				InnerList.Add(item);
			}
			m_List.Changed();
		}

		/// <summary>
		/// A stable sort on one column's cells, so rows equal there keep their order.
		/// </summary>
		internal void Sort(int column, PelviMexListView.GLColumn.T_SORT_COMPARE_KIND kind, bool descending)
		{
			IComparer<GLItem> comparer = Comparer<GLItem>.Create((a, b) => PelviMexListView.GLColumn.Compare(kind, a.SubItems[column].Text, b.SubItems[column].Text));
			IEnumerable<GLItem> items = InnerList.Cast<GLItem>();
			GLItem[] sorted = (descending ? items.OrderByDescending(i => i, comparer) : items.OrderBy(i => i, comparer)).ToArray();
			InnerList.Clear();
			InnerList.AddRange(sorted);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			((GLItem)value).m_List = m_List;
			m_List.Changed();
		}

		protected override void OnClearComplete() { m_List.Changed(); }
	}
}
