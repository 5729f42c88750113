/*
 * Wraps an SLList grid in a user control. Callers hand it rows as string arrays, each tagged with
 * an object of their own, and get clicks, double-clicks, selection counts and checkbox changes
 * back through the control's own events, keyed by those tags. Columns are set up with AddColumns.
 * The plain AddRow overloads put rows into the grid at once, while the checked overloads queue
 * them for EndUpdate to add in one batch. Every added or updated cell passes through
 * UpdateColumnWidth, which grows a per-column width table that EndUpdate writes to the columns.
 * Several methods detach and reattach the grid's handlers around bulk changes so those changes do
 * not reach the caller's events.
 */
namespace DalnoTra
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using SliQListView;

	/// <summary>
	/// Summary description for SimpleDataListView.
	/// </summary>
	public class SimpleDataListView : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Passed by SelectionState; UpdateButtons maps a selection count of 0, 1 and more than 1
		/// to these values.
		/// </summary>
		public enum T_SELECTION_STATE
		{
			NO_SELECTED_ITEMS = 0,
			ONE_SELECTED_ITEM = 1,
			MANY_SELECTED_ITEMS = 2, // two or more
		}

		public event SelectionStateHandler SelectionState;

		public delegate void SelectionStateHandler(T_SELECTION_STATE State);

		/// <summary>
		/// Raised from ItemChangedEvent with a row's tag, its selected state and the check of the
		/// first checkbox column.
		/// </summary>
		public event ObjectSelectionChangedHandler ObjectSelectionChanged;

		public delegate void ObjectSelectionChangedHandler(object Obj, bool Selected, bool Checked);

		/// <summary>
		/// Raised by ItemClicked and by the SelectedIndex setter; Row is -1 with a null tag when
		/// the click or index hits no row.
		/// </summary>
		public event RowClicked RowClickedEvent;

		public delegate void RowClicked(object sender, int Row, object Tag);

		/// <summary>
		/// Raised by DblClickRecognized for the row of the last click and by ItemMouseCaptured for
		/// the first selected row; BlockEvents suppresses both.
		/// </summary>
		public event RowDoubleClicked RowDoubleClickedEvent;

		public delegate void RowDoubleClicked(object sender, int Row, object Tag);

		/// <summary>
		/// Selection count as of the last UpdateButtons call, compared there to decide whether
		/// SelectionState fires.
		/// </summary>
		public int mSelectedCount;

		/// <summary>
		/// Pixel width per column, allocated by AddColumns, only ever grown by UpdateColumnWidth
		/// and written to the grid by EndUpdate.
		/// </summary>
		private int[] mColWidths;
		/// <summary>
		/// Last value seen per column; UpdateColumnWidth and ExpandColsToFitStrings use only the
		/// first 19 slots.
		/// </summary>
		private string[] mWidestStrings = new string[20];
		/// <summary>
		/// Rows from the checked AddRow overloads, held until EndUpdate adds them; Count includes
		/// them.
		/// </summary>
		private ArrayList mPendingItems = new ArrayList();
		/// <summary>
		/// Scratch list reused for each row by the checked AddRow, emptied once its cells are
		/// attached.
		/// </summary>
		private ArrayList mPendingSubItems = new ArrayList();

		public bool AllowMultiSelect { get { return LV.AllowMultiselect; } set { LV.AllowMultiselect = value; } }

		/// <summary>
		/// When true, RowDoubleClickedEvent and the RowClickedEvent raised by an in-range
		/// SelectedIndex are suppressed; clicks handled by ItemClicked still raise RowClickedEvent.
		/// </summary>
		public bool BlockEvents { get; set; }

		// Layout settings of a designer: the columns always come from AddColumns, and cells are not edited in place.
		public bool AutoGenerateColumns { get; set; }
		public bool CellEditUseWholeCell { get; set; }

		public void SelectAll()
		{
			// Removing ItemClicked and adding it back leaves it attached exactly once afterwards,
			// even if it was not attached before, while selecting every row does not reach
			// RowClickedEvent.
			LV.SelectedIndexChanged -= ItemClicked;
			foreach (GLItem Item in LV.Items)
			{
				Item.Selected = true;
			}
			LV.SelectedIndexChanged += ItemClicked;
		}

		public void DeselectAll()
		{
			LV.SelectedIndexChanged -= ItemClicked;
			foreach (GLItem Item in LV.Items) {
				Item.Selected = false;
			}
			LV.SelectedIndexChanged += ItemClicked;
		}

		/// <summary>
		/// Removes rows and columns; mColWidths stays until the next AddColumns replaces it, and
		/// UpdateButtons raises SelectionState if the selection count changed.
		/// </summary>
		public void Clear()
		{
			ExpandColsToFitStrings();
			LV.SelectedIndexChanged -= ItemClicked;
			LV.Items.Clear();
			LV.Columns.Clear();
			LV.SelectedIndexChanged += ItemClicked;
			UpdateButtons();
		}

		/// <summary>
		/// Resets slots 0 to 18 to empty so the next value in each column is treated as a new
		/// widest string; widths already in mColWidths are not reduced.
		/// </summary>
		private void ExpandColsToFitStrings()
		{
			for (int C = 0; C < mWidestStrings.Length - 1; C++)
			{
				mWidestStrings[C] = "";
			}
		}

		/// <summary>
		/// Keeps the columns and their widths; the grid is invalidated so the emptied list
		/// repaints.
		/// </summary>
		public void ClearRows()
		{
			ExpandColsToFitStrings();
			LV.SelectedIndexChanged -= ItemClicked;
			LV.Items.Clear();
			LV.Invalidate();
			LV.SelectedIndexChanged += ItemClicked;
			UpdateButtons();
		}

        public int NumColumns
        {
            get
            {
                if ((LV != null) && LV.Columns != null)
                {
                    return LV.Columns.Count;
                }
                else
                {
                    return 0;
                }
            }
        }
        
		public void AddColumns(string[] Columns, GLColumn.T_SORT_COMPARE_KIND[] SortCompareKinds)
		{
            // Mismatched lengths fall back to the overload that gives every column the default
            // sort kind.
            if (SortCompareKinds.Length != Columns.Length)
            {
                AddColumns(Columns);
                return;
            }
            LV.BeginUpdate();
            ExpandColsToFitStrings();
            System.Drawing.Size S;
            mColWidths = new int[Columns.Length];
            int C;
            for (C = 0; C <= Columns.Length - 1; C++)
            {
                // Each width starts at the header's text width and UpdateColumnWidth then adds
                // padding: a header measuring 40 px gives 40, then the empty slot counts as
                // shorter, so it becomes 40 + 30 = 70.
                S = System.Windows.Forms.TextRenderer.MeasureText(Columns[C], LV.Font);
                mColWidths[C] = S.Width;
                LV.Columns.Add(new GLColumn(Columns[C]));
                // LV.Columns[C] counts from zero, so it only addresses the new column when the
                // grid had no columns, as after Clear.
                LV.Columns[C].SortCompareKind = SortCompareKinds[C];
                this.UpdateColumnWidth(C, Columns[C]);
            }
            LV.EndUpdate();
		}

        public void AddColumns(string[] Columns)
        {
            // Lengths now match, so the call below takes the measuring path and does not come back
            // here.
            GLColumn.T_SORT_COMPARE_KIND[] SortCompareKinds = new GLColumn.T_SORT_COMPARE_KIND[Columns.Length];
            for (int C = 0; C <= Columns.Length - 1; C++)
            {
                SortCompareKinds[C] = default(GLColumn.T_SORT_COMPARE_KIND);
            }
            this.AddColumns(Columns, SortCompareKinds);

        }

		private void UpdateColumnWidth(int ColIndex, string Value)
		{
			bool NewWidestString = true;
			int NewColWidth = 0;
			int PrevColWidth = 0;
			System.Drawing.Size S;

			// Only slots below 19 are remembered; higher columns keep NewWidestString true and
			// every value is measured. The slot is overwritten by every value, so the next
			// comparison is against the latest one, not the longest.
			if (ColIndex < mWidestStrings.Length - 1) {
				NewWidestString = mWidestStrings[ColIndex].Length < Value.Length;
				mWidestStrings[ColIndex] = Value;
			}

			if (!NewWidestString) return;

			// An empty value leaves NewColWidth at 0, which never beats the previous width;
			// otherwise 30 px is added to the text width.
			if (Value != "") {
				S = System.Windows.Forms.TextRenderer.MeasureText(Value, LV.Font);
				NewColWidth = S.Width + 30;
			}
			PrevColWidth = mColWidths[ColIndex];
			// Widths only grow: with 70 stored and a value measuring 35, the candidate 65 is
			// dropped and 70 stays.
			if (PrevColWidth >= NewColWidth) return;
			mColWidths[ColIndex] = NewColWidth;
		}

		/// <summary>
		/// Pair with EndUpdate: this empties the queue, freezes painting and detaches
		/// ItemChangedEvent so checks set while filling do not raise ObjectSelectionChanged.
		/// </summary>
		public void BeginUpdate()
		{
			mPendingItems.Clear();
			LV.BeginUpdate();
			LV.ItemChangedEvent -= ItemChangedEvent;
		}

		public void EndUpdate()
		{
			int C = 0;

			// Queued rows go in with one call, then the widths are applied in column order.
			LV.Items.AddList(mPendingItems);
			foreach (int Width in mColWidths) {
				// The loop stops at the first column that cannot take its width, for example when
				// there are more width entries than columns.
				try {
					LV.Columns[C].Width = Width;
				}
				catch (Exception) {
					break;
				}
				C = C + 1;
			}
			mPendingItems.Clear();
			LV.EndUpdate();
			LV.ItemChangedEvent += ItemChangedEvent;
		}

		public void AddRow(
			string[] Values,
			object Tag)
		{
            // ColorCol -1 matches no cell, since the colour loop starts at 1, so no cell is
            // coloured.
            this.AddRow(Values, Tag, Color.White, ColorCol: -1);
		}

		public void AddRow(
			bool Checked,
			int CheckCol,
			string[] Values,
			object Tag)
		{
			this.AddRow(Checked, CheckCol, Values, Tag, Color.White, ColorCol: -1);
		}

		/// <summary>
		/// Adds straight to the grid, not to the queue, so the row shows without EndUpdate; an
		/// empty Values adds nothing. Only a ColorCol from 1 to Values.Length - 1 is coloured.
		/// </summary>
		public void AddRow(
			string[] Values,
			object Tag,
			System.Drawing.Color ColBackColor,
			int ColorCol)
		{
			GLItem LVItem = null;
			int C = 0;

			if (Values.Length > 0) {
				LVItem = new GLItem();
				LVItem.Text = Values[0];
				LVItem.Tag = Tag;
				LV.Items.Add(LVItem);
				UpdateColumnWidth(0, Values[0]);

				for (C = 1; C <= Values.Length - 1; C++) {
					LVItem.SubItems[C].Text = Values[C];
					if (C == ColorCol) {
						LVItem.SubItems[C].BackColor = ColBackColor;
					}

					UpdateColumnWidth(C, Values[C]);
				}
			}
		}

		public GLItemCollection RawItems { get { return LV.Items; } }

		public bool Checked {
            get {
            	// True only when column 0 has checkboxes and something is selected; then it reads
            	// cell 0 of the first selected row.
            	if (LV.Columns.Count != 0 && (LV.Columns[0]).CheckBoxes && LV.SelectedItems.Count != 0) {
            		GLItem Item = (GLItem)LV.SelectedItems[0];
            		if (Item.SubItems.Count != 0) {
            			return Item.SubItems[0].Checked;
            		}
            	}
                return false;
            }
		}

		/// <summary>
		/// Tags are compared with == on object, which is reference equality, so an equal but
		/// separate string or boxed value does not match. Returns the first checkbox column's check
		/// for the first matching row, else false.
		/// </summary>
		public bool CheckedItem(object Tag)
		{
			if (LV.Columns != null) {
				foreach (GLItem Item in LV.Items) {
					if (Item.Tag == Tag && Item.SubItems.Count > 0) {
						bool Item0Checked = false;
						int I = 0;
						foreach (GLColumn Col in LV.Columns) {
							if ((Col).CheckBoxes) {
								Item0Checked = Item.SubItems[I].Checked;
								return Item0Checked;
							}
							I += 1;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Collects tags of rows checked in Col; it stays empty when Col has no checkboxes, and
		/// rows with Col or fewer cells are skipped.
		/// </summary>
		public System.Collections.Generic.List<object> CheckedItems(int Col)
		{
			System.Collections.Generic.List<object> ReturnList = new System.Collections.Generic.List<object>();

            if (LV.Columns != null) {
				foreach (GLItem Item in LV.Items) {
					if (Item.SubItems.Count > Col) {
						if ((LV.Columns[Col]).CheckBoxes) {
							if (Item.SubItems[Col].Checked) {
								ReturnList.Add(Item.Tag);
							}
						}
                    }
                }
            }
			return ReturnList;

		}

		public void SetCheckedState(int Col, bool State)
		{
			if (LV.Columns != null) {
				foreach (GLItem Item in LV.Items) {
					if (Item.SubItems.Count > Col && (LV.Columns[Col]).CheckBoxes) {
						Item.SubItems[Col].Checked = State;
					}
                }
            }
		}

		/// <summary>
		/// Rows go to the pending queue and appear only at EndUpdate, so call between BeginUpdate
		/// and EndUpdate.
		/// </summary>
		public void AddRow(
			bool Checked,
			int CheckedCol,
			string[] Values,
			object Tag,
			System.Drawing.Color ColBackColor,
			int ColorCol)
		{
			GLItem LVItem = null;
			int C = 0;
			GLSubItem Cell = null;
			GLColumn Col = null;

            if (Values.Length > 0)
            {
                LVItem = new GLItem();
                LVItem.Text = Values[0];
                LVItem.Tag = Tag;
                mPendingItems.Add(LVItem);
                UpdateColumnWidth(0, Values[0]);

                //customization, change color of cell
                for (C = 1; C <= Values.Length - 1; C++)
                {
                    Cell = new GLSubItem();
                    mPendingSubItems.Add(Cell);
                    Cell.Text = Values[C];
                    if (C == ColorCol)
                    {
                        Cell.BackColor = ColBackColor;
                    }
                    UpdateColumnWidth(C, Values[C]);
                }

                LVItem.SubItems.AddSubItems(mPendingSubItems);
                mPendingSubItems.Clear();

                // Asking for a check turns checkboxes on for the whole column; a CheckedCol at or
                // beyond the column count sets no check.
                if (CheckedCol < LV.Columns.Count)
                {
                    Col = (GLColumn)LV.Columns[CheckedCol];
                    Col.CheckBoxes = true;
                    LVItem.SubItems[CheckedCol].Checked = Checked;
                }
            }
		}

		public void UpdateRow(
			string[] Values,
			object Tag)
		{
			this.UpdateRow(Values, Tag, Color.White, ColorCol: -1);
		}

		public void UpdateRow(
			bool Checked,
			int CheckCol,
			string[] Values,
			object Tag)
		{
			this.UpdateRow(Checked, CheckCol, Values, Tag, Color.White, ColorCol: -1);
		}

		/// <summary>
		/// Changes the first row whose tag is the same reference; with no match nothing happens.
		/// Texts go to SubItems[C - 1], so cell 0 gets Values[0] besides Item.Text, and colour goes
		/// to SubItems[ColorCol]. ItemChangedEvent is detached meanwhile, so ObjectSelectionChanged
		/// is not raised.
		/// </summary>
		public void UpdateRow(
			string[] Values,
			object Tag,
			System.Drawing.Color ColBackColor,
			int ColorCol)
		{
			int C = 0;

			LV.ItemChangedEvent -= ItemChangedEvent;
			foreach (GLItem Item in LV.Items) {
				if (Item.Tag == Tag) {
					Item.Text = Values[0];
					UpdateColumnWidth(0, Values[0]);
					for (C = 1; C <= Values.Length; C++) {
						Item.SubItems[C - 1].Text = Values[C - 1];
						UpdateColumnWidth(C - 1, Values[C - 1]);
						if (C == ColorCol) {
							Item.SubItems[C].BackColor = ColBackColor;
						}
					}
					// The updated row is also selected and the grid repainted.
					Item.Selected = true;
					LV.Invalidate();
					break;
				}
			}
			LV.ItemChangedEvent += ItemChangedEvent;
		}

		public void UpdateRow(
			bool Checked,
			int CheckedCol,
			string[] Values,
			object Tag,
			System.Drawing.Color ColBackColor,
			int ColorCol)
		{
			int C = 0;

			LV.ItemChangedEvent -= ItemChangedEvent;
			foreach (GLItem Item in LV.Items) {
				if (Item.Tag == Tag) {
					Item.Text = Values[0];
					UpdateColumnWidth(0, Values[0]);
					for (C = 1; C <= Values.Length; C++) {
						Item.SubItems[C - 1].Text = Values[C - 1];
						UpdateColumnWidth(C - 1, Values[C - 1]);
						if (C == ColorCol) {
							Item.SubItems[C].BackColor = ColBackColor;
						}
					}
					Item.Selected = true;
					LV.Invalidate();
					// Unlike AddRow, the check is set only in a column that already has
					// checkboxes.
					if (CheckedCol < LV.Columns.Count && (LV.Columns[CheckedCol]).CheckBoxes) {
						Item.SubItems[CheckedCol].Checked = Checked;
					}
					break;
				}
			}
			LV.ItemChangedEvent += ItemChangedEvent;
		}

		public SimpleDataListView()
		{
            InitializeComponent();
            LV.FullRowSelect = true;
            // InitializeComponent has already attached this handler; removing then adding keeps
            // exactly one subscription.
            LV.ItemChangedEvent -= ItemChangedEvent;
            LV.ItemChangedEvent += ItemChangedEvent;
		}

		#region Controls/Contents
		/// <summary>
		/// Builds the month's resource string, a space and the year number from the given date.
		/// </summary>
		private static string CMON(DateTime MonthNo)
		{
			string StrConvOfMonErr = null;
			int MonDigit = MonthNo.Month;
			switch (MonDigit) {
				case 1:
					StrConvOfMonErr = DalnoTra.Properties.Resources.JANUARY;
					break;
				case 2:
					StrConvOfMonErr = DalnoTra.Properties.Resources.FEBRUARY;
					break;
				case 3:
					StrConvOfMonErr = DalnoTra.Properties.Resources.MARCH;
					break;
				case 4:
					StrConvOfMonErr = DalnoTra.Properties.Resources.APRIL;
					break;
				case 5:
					StrConvOfMonErr = DalnoTra.Properties.Resources.MAY;
					break;
				case 6:
					StrConvOfMonErr = DalnoTra.Properties.Resources.JUNE;
					break;
				case 7:
					StrConvOfMonErr = DalnoTra.Properties.Resources.JULY;
					break;
				case 8:
					StrConvOfMonErr = DalnoTra.Properties.Resources.AUGUST;
					break;
				case 9:
					StrConvOfMonErr = DalnoTra.Properties.Resources.SEPTEMBER;
					break;
				case 10:
					StrConvOfMonErr = DalnoTra.Properties.Resources.OCTOBER;
					break;
				case 11:
					StrConvOfMonErr = DalnoTra.Properties.Resources.NOVEMBER;
					break;
				case 12:
					StrConvOfMonErr = DalnoTra.Properties.Resources.DECEMBER;
					break;
				default:
					StrConvOfMonErr = "";
                    break;
			}

			return (StrConvOfMonErr + " " + MonthNo.Year);

        }

		#endregion

		#region Selected Items
        public int Count
        {
            get
            {
                // Rows queued by AddRow between BeginUpdate and EndUpdate count too.
                return LV.Items.Count + mPendingItems.Count;
            }
        }
		public int SelectedIndex
		{
            get
            {
                // Returns -1 before the grid's handle exists or when nothing is selected.
                if (LV.IsHandleCreated && LV.SelectedIndicies != null && LV.SelectedIndicies.Count > 0)
                    return (int)LV.SelectedIndicies[0];
                else
                    return -1;
            }
			set
			{
                // An in-range index is scrolled into view and selected; any other value raises
                // RowClickedEvent with that value and a null tag, even when BlockEvents is set.
                if (value >= 0 && value < LV.Items.Count)
                {
                    LV.RecalcScroll();
                    LV.EnsureItemVisible(value);
                    LV.Items[value].Selected = true;
                    if (LV.IsHandleCreated && LV.SelectedIndicies.Count > 0 && (RowClickedEvent != null) && !BlockEvents)
                    {
                        RowClickedEvent(this, value, LV.Items[value].Tag);
                    }
                }
                else if (RowClickedEvent != null)
                {
                    RowClickedEvent(this, value, null);
                }
			}
		}

        public object SelectedTag
        {
            get
            {
                // Null before the handle exists or without a selection.
                if (LV.IsHandleCreated && LV.SelectedIndicies != null && LV.SelectedIndicies.Count > 0)
                    return ((GLItem)LV.SelectedItems[0]).Tag;
                else
                    return null;
            }
        }

		public object TagforIndex(int Index)
		{
            return LV.Items[Index].Tag;
		}

        public ArrayList SelectedItems
        {
            get
            {
                // Tags of the selected rows; the cast requires the grid to return an ArrayList.
                return (ArrayList)LV.SelectedItemTags;
            }
        }
       
		/// <summary>
		/// Selects and scrolls to the first row whose tag is the same reference and returns whether
		/// one was found; other selected rows are left as they are.
		/// </summary>
		public bool SelectItemWithTag(object Tag)
		{
			int I = 0;
			bool rv = false;

			foreach (GLItem Item in LV.Items) {
				if (Item.Tag == Tag) {
					LV.Items[I].Selected = true;
					LV.EnsureItemVisible(I);
					rv = true;
					break;
				}
				I += 1;
			}
			return rv;
		}

		/// <summary>
		/// Reports the first selected row, not necessarily the one whose state changed.
		/// </summary>
		private void ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			if (e.IsSelected && RowClickedEvent != null) {
				RowClickedEvent(this, (int)LV.SelectedIndicies[0], ((GLItem)LV.SelectedItems[0]).Tag);
			}
		}

        private void ItemClicked(object sender, ClickEventArgs e)
        {
			// EditIndex is recorded only when RowClickedEvent has subscribers, so
			// DblClickRecognized reports a row only when RowClickedEvent is also handled.
			if (RowClickedEvent != null) {
				if (e.ItemIndex != -1) {
					RowClickedEvent(this, e.ItemIndex, LV.Items[e.ItemIndex].Tag);
					EditIndex = e.ItemIndex;
				} else {
					RowClickedEvent(this, -1, null);
					EditIndex = -1;
				}
			}
		}

		private void ItemMouseCaptured(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if ((RowDoubleClickedEvent != null) && !BlockEvents && LV.SelectedIndicies.Count > 0) {
				RowDoubleClickedEvent(this, (int)LV.SelectedIndicies[0], ((GLItem)LV.SelectedItems[0]).Tag);
			}
		}

		public int SelectedCount {
            get {
            	int J = 0;
            	if (LV.SelectedItems != null) {
            		J = LV.SelectedItems.Count;
                }
            	return J;
            }
		}
        /// <summary>
        /// Row of the last click, -1 when the click hit no row; read by DblClickRecognized.
        /// </summary>
        int EditIndex = -1;
        private void DblClickRecognized(object sender, System.EventArgs e)
        {
            if ((RowDoubleClickedEvent != null) && (EditIndex != -1) && !BlockEvents)
            {
                // Guards against an index left over after rows were removed.
                if (LV.Items.Count > 0 && EditIndex < LV.Items.Count)
                {
                    RowDoubleClickedEvent(this, EditIndex, LV.Items[EditIndex].Tag);
                }
            }
        }

		/// <summary>
		/// Raises SelectionState only when the count changes, and MANY only when coming from 0 or
		/// 1: going from 1 to 3 raises it, from 3 to 4 raises nothing. mSelectedCount updates even
		/// without subscribers.
		/// </summary>
		private void UpdateButtons()
		{
			int Count = 0;

			if (LV.SelectedIndicies != null) {
				Count = LV.SelectedIndicies.Count;
			}

			if (Count != mSelectedCount) {
				if (SelectionState != null) {
					if (Count == 0) {
						SelectionState(SimpleDataListView.T_SELECTION_STATE.NO_SELECTED_ITEMS);
					} else if (Count == 1) {
						SelectionState(SimpleDataListView.T_SELECTION_STATE.ONE_SELECTED_ITEM);
					} else if (Count > 1 && mSelectedCount <= 1) {
						SelectionState(SimpleDataListView.T_SELECTION_STATE.MANY_SELECTED_ITEMS);
					}
				}
				mSelectedCount = Count;
			}
		}

		public bool TrackItemChanges {
            set {
				// True adds a handler without removing one, and after construction one is already
				// attached, so setting true then makes each change raise ObjectSelectionChanged
				// twice.
				if (value) {
					LV.ItemChangedEvent += ItemChangedEvent;
				} else {
					LV.ItemChangedEvent -= ItemChangedEvent;
				}
			}
		}

        /// <summary>
        /// Reports only the first checkbox column; with no checkbox column nothing is raised.
        /// </summary>
        private void ItemChangedEvent(object sender, ChangedEventArgs e)
        {
			int SubItemIndex = 0;
			bool Checked = false;

			if (ObjectSelectionChanged != null && e.Item != null) {
				if (LV.Columns != null) {
					foreach (GLColumn Col in LV.Columns) {
                        if (Col.CheckBoxes)
                        {
                            Checked = e.Item.SubItems[SubItemIndex].Checked;
                            ObjectSelectionChanged(e.Item.Tag, e.Item.Selected, Checked);
                            break;
                        }

                        SubItemIndex += 1;
					}
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if ((components != null)) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        #endregion //Items

        /// <summary>
        /// Designer setup; attaches DblClickRecognized and ItemChangedEvent, which the
        /// constructor's resubscription relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.LV = new SliQListView.SLList();
            this.SuspendLayout();
            //
            // listViewData
            //
            this.LV.AllowColumnResize = true;
            this.LV.AllowMultiselect = false;
            this.LV.AlternateBackground = System.Drawing.Color.DarkGreen;
            this.LV.AlternatingColors = false;
            this.LV.AutoHeight = true;
            this.LV.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.LV.BackgroundStretchToFit = true;
            this.LV.ControlStyle = (SliQListView.GLControlStyles)1;
            this.LV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LV.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LV.FullRowSelect = true;
            this.LV.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(170)))), ((int)(((byte)(215)))));
            this.LV.GridLines = (SliQListView.GLGridLines)0;
            this.LV.GridLineStyle = (SliQListView.GLGridLineStyles)2;
            this.LV.GridTypes = (SliQListView.GLGridTypes)1;
            this.LV.HeaderHeight = 22;
            this.LV.HeaderVisible = true;
            this.LV.HeaderWordWrap = false;
            this.LV.HotColumnTracking = true;
            this.LV.HotItemTracking = true;
            this.LV.HotTrackingColor = System.Drawing.Color.LightGray;
            this.LV.HoverEvents = false;
            this.LV.HoverTime = 1;
            this.LV.ImageList = null;
            this.LV.ItemHeight = 18;
            this.LV.ItemWordWrap = false;
            this.LV.Location = new System.Drawing.Point(0, 0);
            this.LV.Name = "listViewData";
            this.LV.Selectable = true;
            this.LV.SelectedTextColor = System.Drawing.Color.White;
            this.LV.SelectionColor = System.Drawing.Color.SteelBlue;
            this.LV.ShowBorder = true;
            this.LV.ShowFocusRect = false;
            this.LV.Size = new System.Drawing.Size(397, 493);
            this.LV.SortType = (SliQListView.SortTypes)2;
            this.LV.SuperFlatHeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(218)))), ((int)(((byte)(238)))));
            this.LV.TabIndex = 0;
            this.LV.Text = "slList1";
            this.LV.DoubleClick += new System.EventHandler(this.DblClickRecognized);
            this.LV.ItemChangedEvent += new ChangedEventHandler(this.ItemChangedEvent);
            // 
            // SimpleDataListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.LV);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SimpleDataListView";
            this.Size = new System.Drawing.Size(397, 493);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The wrapped grid; every member reads or changes the control through it.
        /// </summary>
        SliQListView.SLList LV;

		// The invoice summary's names for the members above.
		public void ClearColumns() => Clear();
		public void ClearItems() => ClearRows();
		public void SetColumnDescriptions(string[] Columns, GLColumn.T_SORT_COMPARE_KIND[] SortCompareKinds) => AddColumns(Columns, SortCompareKinds);
		public void AddItem(string[] Values, object Tag) => AddRow(Values, Tag);
		public int GetSelectedIndex() => SelectedIndex;
		public PelviMexListView.GLColumnCollection Columns => LV.Columns;
		/// <summary>
		/// First column whose Text equals Title exactly, or null.
		/// </summary>
		public PelviMexListView.GLColumn GetColumnWithTitle(string Title) { foreach (PelviMexListView.GLColumn Column in LV.Columns) if (Column.Text == Title) return Column; return null; }
		/// <summary>
		/// Only freezes or resumes painting; unlike BeginUpdate and EndUpdate it leaves the queue,
		/// the widths and ItemChangedEvent alone, so queued rows stay pending.
		/// </summary>
		public bool Redraw { set { if (value) LV.EndUpdate(); else LV.BeginUpdate(); } }
    }
}
