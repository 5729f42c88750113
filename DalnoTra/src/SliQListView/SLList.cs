namespace PelviMexListView
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using SliQListView;

	/// <summary>
	/// The owner-drawn list control: a header of columns over rows of cells. A click on a header
	/// sorts the rows by that column (again to reverse), dragging a header's right edge resizes the
	/// column, a click on a row selects it (Ctrl and Shift add to it with AllowMultiselect) and on a
	/// check box cell ticks it. Scroll bars appear when the rows or columns do not fit.
	/// SliQListView.SLList is the same control.
	/// </summary>
	public class SLList : Control
	{
		private GLItemCollection m_Items;
		private GLColumnCollection m_Columns;
		private VScrollBar m_VScroll = new VScrollBar();
		private HScrollBar m_HScroll = new HScrollBar();
		private int m_UpdateDepth;
		private int m_HotItem = -1;
		private int m_HotColumn = -1;
		private int m_ResizeColumn = -1;
		private int m_Anchor = -1;
		private GLColumn m_SortColumn;
		private bool m_SortDescending;

		/// <summary>Raised when a click selects a row (ItemIndex) or leaves it unselected (-1).</summary>
		public event ClickedEventHandler SelectedIndexChanged;
		/// <summary>Raised when a row's text, colour, check or selection changes.</summary>
		public event ChangedEventHandler ItemChangedEvent;

		public SLList()
		{
			m_Items = new GLItemCollection(this);
			m_Columns = new GLColumnCollection(this);
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			m_HScroll.Dock = DockStyle.Bottom;
			m_VScroll.Dock = DockStyle.Right;
			m_HScroll.ValueChanged += delegate { Invalidate(); };
			m_VScroll.ValueChanged += delegate { Invalidate(); };
			Controls.Add(m_HScroll);
			Controls.Add(m_VScroll);
			RecalcScroll();
		}

		public GLItemCollection Items { get { return m_Items; } }

		[Editor(typeof(ListViewEditors.GridColumnEditor), typeof(UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GLColumnCollection Columns { get { return m_Columns; } }

		public bool AllowColumnResize { get; set; } = true;
		public bool AllowMultiselect { get; set; }
		public Color AlternateBackground { get; set; } = Color.Gainsboro;
		public bool AlternatingColors { get; set; }
		/// <summary>Rows grow to fit the font when ItemHeight is too small for it.</summary>
		public bool AutoHeight { get; set; } = true;
		public bool BackgroundStretchToFit { get { return BackgroundImageLayout == ImageLayout.Stretch; } set { BackgroundImageLayout = value ? ImageLayout.Stretch : ImageLayout.Tile; } }
		/// <summary>SuperFlat headers are filled with SuperFlatHeaderColor; the others are drawn as buttons.</summary>
		public GLControlStyles ControlStyle { get; set; }
		public bool FullRowSelect { get; set; } = true;
		public Color GridColor { get; set; } = Color.LightGray;
		public GLGridLines GridLines { get; set; }
		public GLGridLineStyles GridLineStyle { get; set; } = GLGridLineStyles.gridSolid;
		public GLGridTypes GridTypes { get; set; }
		public int HeaderHeight { get; set; } = 22;
		public bool HeaderVisible { get; set; } = true;
		public bool HeaderWordWrap { get; set; }
		public bool HotColumnTracking { get; set; }
		public bool HotItemTracking { get; set; }
		public Color HotTrackingColor { get; set; } = Color.LightGray;
		public bool HoverEvents { get; set; }
		public int HoverTime { get; set; } = 1;
		public ImageList ImageList { get; set; }
		public int ItemHeight { get; set; } = 18;
		public bool ItemWordWrap { get; set; }
		/// <summary>False leaves clicks on rows without effect.</summary>
		public bool Selectable { get; set; } = true;
		public Color SelectedTextColor { get; set; } = SystemColors.HighlightText;
		public Color SelectionColor { get; set; } = SystemColors.Highlight;
		public bool ShowBorder { get; set; } = true;
		public bool ShowFocusRect { get; set; }
		public SortTypes SortType { get; set; } = SortTypes.MergeSort;
		public Color SuperFlatHeaderColor { get; set; } = Color.White;

		public ArrayList SelectedItems { get { return Selection(0); } }
		public ArrayList SelectedIndicies { get { return Selection(1); } }
		public ArrayList SelectedItemTags { get { return Selection(2); } }

		private ArrayList Selection(int what)
		{
			ArrayList list = new ArrayList();
			for (int i = 0; i < m_Items.Count; i++)
				if (m_Items[i].Selected)
					list.Add(what == 0 ? m_Items[i] : what == 1 ? (object)i : m_Items[i].Tag);
			return list;
		}

		private int RowHeight { get { return AutoHeight ? Math.Max(ItemHeight, Font.Height + 4) : ItemHeight; } }
		private int Top0 { get { return HeaderVisible ? HeaderHeight : 0; } }
		private int ViewWidth { get { return ClientSize.Width - (m_VScroll.Visible ? m_VScroll.Width : 0); } }
		private int ViewBottom { get { return ClientSize.Height - (m_HScroll.Visible ? m_HScroll.Height : 0); } }
		private int VisibleRows { get { return Math.Max(1, (ViewBottom - Top0) / RowHeight); } }

		/// <summary>Holds back redrawing until the matching EndUpdate.</summary>
		public void BeginUpdate() { m_UpdateDepth++; }

		public void EndUpdate()
		{
			if (m_UpdateDepth > 0) m_UpdateDepth--;
			Changed();
		}

		internal void Changed()
		{
			if (m_UpdateDepth != 0) return;
			RecalcScroll();
			Invalidate();
		}

		internal void OnItemChanged(GLItem item)
		{
			if (ItemChangedEvent != null) ItemChangedEvent(this, new ChangedEventArgs(item));
			Changed();
		}

		internal void SetSelected(GLItem item, bool value)
		{
			if (value && !AllowMultiselect)
				foreach (GLItem other in m_Items) other.m_Selected = false;
			item.m_Selected = value;
			OnItemChanged(item);
		}

		/// <summary>Shows the scroll bars that the rows and columns need and keeps them in range.</summary>
		public void RecalcScroll()
		{
			int width = 0;
			foreach (GLColumn column in m_Columns) width += column.Width;
			m_HScroll.Visible = false;
			m_VScroll.Visible = m_Items.Count > VisibleRows;
			m_HScroll.Visible = width > ViewWidth;
			m_VScroll.Visible = m_Items.Count > VisibleRows;
			m_VScroll.Maximum = Math.Max(0, m_Items.Count - 1);
			m_VScroll.LargeChange = VisibleRows;
			m_VScroll.Value = m_VScroll.Visible ? Math.Min(m_VScroll.Value, m_Items.Count - VisibleRows) : 0;
			m_HScroll.Maximum = width;
			m_HScroll.LargeChange = Math.Max(1, ViewWidth);
			m_HScroll.Value = m_HScroll.Visible ? Math.Min(m_HScroll.Value, width - ViewWidth) : 0;
		}

		/// <summary>Scrolls the least needed to bring the row into view.</summary>
		public void EnsureItemVisible(int index)
		{
			if (index < m_VScroll.Value)
				m_VScroll.Value = index;
			else if (index >= m_VScroll.Value + VisibleRows)
				m_VScroll.Value = Math.Min(m_VScroll.Maximum, index - VisibleRows + 1);
		}

		/// <summary>Sorts the rows by the column, ascending, or descending when it was the last sorted ascending.</summary>
		private void SortColumn(int index)
		{
			if (SortType == SortTypes.None) return;
			GLColumn column = m_Columns[index];
			m_SortDescending = column == m_SortColumn && !m_SortDescending;
			m_SortColumn = column;
			m_Items.Sort(index, column.SortCompareKind, m_SortDescending);
			Invalidate();
		}

		private int ColumnLeft(int index)
		{
			int x = -m_HScroll.Value;
			for (int c = 0; c < index; c++) x += m_Columns[c].Width;
			return x;
		}

		/// <summary>The column under x, or with edge true the column whose right edge is within 3 pixels.</summary>
		private int ColumnAt(int x, bool edge)
		{
			for (int c = 0; c < m_Columns.Count; c++)
			{
				int right = ColumnLeft(c + 1);
				if (edge ? Math.Abs(x - right) <= 3 : x < right && x >= ColumnLeft(c)) return c;
			}
			return -1;
		}

		private int RowAt(int y)
		{
			int row = y < Top0 ? -1 : (y - Top0) / RowHeight + m_VScroll.Value;
			return row < m_Items.Count ? row : -1;
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			RecalcScroll();
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (m_VScroll.Visible)
				m_VScroll.Value = Math.Max(0, Math.Min(m_Items.Count - VisibleRows, m_VScroll.Value - e.Delta / 40));
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			if (HeaderVisible && e.Y < HeaderHeight)
			{
				m_ResizeColumn = AllowColumnResize ? ColumnAt(e.X, true) : -1;
				return;
			}
			if (!Selectable) return;
			int row = RowAt(e.Y);
			if (row == -1)
			{
				foreach (GLItem item in m_Items) item.m_Selected = false;
				if (SelectedIndexChanged != null) SelectedIndexChanged(this, new ClickEventArgs(-1));
				Invalidate();
				return;
			}
			int column = ColumnAt(e.X, false);
			if (column != -1 && m_Columns[column].CheckBoxes && e.X < ColumnLeft(column) + 17)
				m_Items[row].SubItems[column].Checked = !m_Items[row].SubItems[column].Checked;
			bool control = AllowMultiselect && (ModifierKeys & Keys.Control) != 0;
			if (AllowMultiselect && (ModifierKeys & Keys.Shift) != 0 && m_Anchor != -1 && m_Anchor < m_Items.Count)
				for (int i = 0; i < m_Items.Count; i++)
					m_Items[i].m_Selected = i != row && i >= Math.Min(row, m_Anchor) && i <= Math.Max(row, m_Anchor);
			else
			{
				if (!control)
					foreach (GLItem item in m_Items) item.m_Selected = false;
				m_Anchor = row;
			}
			SetSelected(m_Items[row], !m_Items[row].Selected);
			if (SelectedIndexChanged != null) SelectedIndexChanged(this, new ClickEventArgs(m_Items[row].Selected ? row : -1));
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (m_ResizeColumn != -1)
			{
				m_Columns[m_ResizeColumn].Width = Math.Max(8, e.X - ColumnLeft(m_ResizeColumn));
				Changed();
				return;
			}
			bool header = HeaderVisible && e.Y < HeaderHeight;
			Cursor = header && AllowColumnResize && ColumnAt(e.X, true) != -1 ? Cursors.VSplit : Cursors.Default;
			int hotItem = header ? -1 : RowAt(e.Y), hotColumn = header ? ColumnAt(e.X, false) : -1;
			if (hotItem == m_HotItem && hotColumn == m_HotColumn) return;
			m_HotItem = hotItem;
			m_HotColumn = hotColumn;
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (m_ResizeColumn != -1)
				m_ResizeColumn = -1;
			else if (HeaderVisible && e.Y < HeaderHeight && ColumnAt(e.X, false) != -1)
				SortColumn(ColumnAt(e.X, false));
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			m_HotItem = m_HotColumn = -1;
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			int rowHeight = RowHeight, top = Top0, bottom = ViewBottom, right = ViewWidth;
			int width = ColumnLeft(m_Columns.Count), y = top;
			StringFormat format = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };
			if (!ItemWordWrap) format.FormatFlags |= StringFormatFlags.NoWrap;
			for (int r = m_VScroll.Value; r < m_Items.Count && y < bottom; r++, y += rowHeight)
			{
				GLItem item = m_Items[r];
				Color back = HotItemTracking && r == m_HotItem ? HotTrackingColor : AlternatingColors && r % 2 == 1 ? AlternateBackground : Color.Empty;
				for (int c = 0; c < m_Columns.Count; c++)
				{
					GLSubItem cell = item.SubItems[c];
					if (m_Columns[c].Width == 0) continue;
					format.Alignment = m_Columns[c].CellFormat == GLCellFormat.CENTRE_ALIGN ? StringAlignment.Center : StringAlignment.Near;
					Rectangle rc = new Rectangle(ColumnLeft(c), y, m_Columns[c].Width, rowHeight);
					bool selected = item.Selected && (FullRowSelect || c == 0);
					Color fill = selected ? SelectionColor : cell.BackColor != Color.Empty ? cell.BackColor : back;
					if (fill != Color.Empty)
						using (Brush brush = new SolidBrush(fill)) g.FillRectangle(brush, rc);
					if (m_Columns[c].CheckBoxes)
					{
						ControlPaint.DrawCheckBox(g, rc.X + 2, rc.Y + (rowHeight - 13) / 2, 13, 13, ButtonState.Flat | (cell.Checked ? ButtonState.Checked : 0));
						rc = new Rectangle(rc.X + 15, rc.Y, rc.Width - 15, rc.Height);
					}
					using (Brush brush = new SolidBrush(selected ? SelectedTextColor : ForeColor))
						g.DrawString(cell.Text, Font, brush, new Rectangle(rc.X + 2, rc.Y, rc.Width - 4, rc.Height), format);
				}
				if (ShowFocusRect && Focused && item.Selected)
					ControlPaint.DrawFocusRectangle(g, new Rectangle(-m_HScroll.Value, y, width + m_HScroll.Value, rowHeight));
			}
			if (GridLineStyle != GLGridLineStyles.gridNone && GridLines != GLGridLines.gridNone)
				using (Pen pen = new Pen(GridColor) { DashStyle = GridLineStyle == GLGridLineStyles.gridDashed ? DashStyle.Dash : DashStyle.Solid })
				{
					bool onExists = GridTypes == GLGridTypes.gridOnExists;
					int lineBottom = onExists ? Math.Min(y, bottom) : bottom, lineRight = onExists ? Math.Min(width, right) : right;
					if (GridLines != GLGridLines.gridVertical)
						for (int ly = top + rowHeight - 1; ly < lineBottom; ly += rowHeight) g.DrawLine(pen, 0, ly, lineRight, ly);
					if (GridLines != GLGridLines.gridHorizontal)
						for (int c = 1; c <= m_Columns.Count; c++) g.DrawLine(pen, ColumnLeft(c) - 1, top, ColumnLeft(c) - 1, lineBottom);
				}
			if (HeaderVisible)
			{
				if (!HeaderWordWrap) format.FormatFlags |= StringFormatFlags.NoWrap;
				else format.FormatFlags &= ~StringFormatFlags.NoWrap;
				for (int c = 0; c <= m_Columns.Count; c++)
				{
					if (c < m_Columns.Count && m_Columns[c].Width == 0) continue;
					Rectangle rc = c < m_Columns.Count ? new Rectangle(ColumnLeft(c), 0, m_Columns[c].Width, HeaderHeight) : new Rectangle(width, 0, Math.Max(0, right - width), HeaderHeight);
					Color headerBack = HotColumnTracking && c == m_HotColumn ? HotTrackingColor : ControlStyle == GLControlStyles.SuperFlat ? SuperFlatHeaderColor : SystemColors.Control;
					using (Brush brush = new SolidBrush(headerBack)) g.FillRectangle(brush, rc);
					if (ControlStyle == GLControlStyles.SuperFlat)
						using (Pen pen = new Pen(GridColor)) g.DrawRectangle(pen, rc.X, rc.Y, rc.Width - 1, rc.Height - 1);
					else
						ControlPaint.DrawBorder3D(g, rc, Border3DStyle.RaisedInner);
					if (c == m_Columns.Count) break;
					format.Alignment = StringAlignment.Near;
					using (Brush brush = new SolidBrush(ForeColor))
						g.DrawString(m_Columns[c].Text, Font, brush, new Rectangle(rc.X + 4, 0, rc.Width - 16, HeaderHeight), format);
					if (m_Columns[c] == m_SortColumn)
					{
						int ax = rc.Right - 10, ay = HeaderHeight / 2;
						g.FillPolygon(Brushes.DimGray, m_SortDescending
							? new[] { new Point(ax - 4, ay - 2), new Point(ax + 4, ay - 2), new Point(ax, ay + 2) }
							: new[] { new Point(ax - 4, ay + 2), new Point(ax + 4, ay + 2), new Point(ax, ay - 2) });
					}
				}
			}
			format.Dispose();
			if (ShowBorder)
				ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
		}
	}
}

namespace SliQListView
{
	/// <summary>The list control under its SliQListView name.</summary>
	public class SLList : PelviMexListView.SLList { }
}
