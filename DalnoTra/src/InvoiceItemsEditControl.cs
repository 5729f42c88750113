/*
 * Hosts a scrolling, vertically stacked set of InvoiceItemEditControl rows for editing invoice
 * lines, and turns their edits into totals and change events. ConfigureColumns must run first: it
 * stores the column settings and data access that each new row is built with, and the InvoiceItems
 * setter does nothing until it has. Rows live in InvoiceItemsList, whose first NumberOfItems
 * entries are the rows in use; entries past that are hidden spares that AddInvoiceItem reuses
 * before creating new rows. Row events drive the rest: arrow and cursor events move focus and
 * scroll, validating the last row appends a blank one, and total changes are recomputed by Totals
 * and passed on as TotalChanged.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalnoTra
{
	public class InvoiceItemsEditControl : UserControl
	{
		
		IContainer components;  //required by designer
		
		protected override void Dispose (bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		void InitializeComponent ()
		{
			this.SuspendLayout ();
			
			this.AutoScaleMode = AutoScaleMode.None;
			// AutoScroll supplies the vertical scrollbar once the stacked rows grow taller than
			// the control; DoubleBuffered reduces flicker while rows are repositioned.
			this.AutoScroll = true;
			this.BackColor = Color.Transparent;
			this.DoubleBuffered = true;
			this.Font = new Font ("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.Margin = new Padding (0);
			this.Name = "InvoiceItemsEditControl";
			this.Size = new Size (432, 193);
			// MouseUp is raised only for clicks on the control's own background, not on a row, and
			// it appends a new row (see InvoiceItemsEditControl_MouseUp).
			this.MouseUp += new MouseEventHandler (InvoiceItemsEditControl_MouseUp);
			
			this.ResumeLayout (false);
		}
		
		public event TotalChangedHandler TotalChanged;
		
		public delegate void TotalChangedHandler (Object Sender);
		
		public event ValuesChangedHandler ValuesChanged;
		
		public delegate void ValuesChangedHandler (Object Sender);
		
		/// <summary>
		/// Pool of row controls; entries at index NumberOfItems and above are hidden, have InUse
		/// false and wait to be reused.
		/// </summary>
		List<InvoiceItemEditControl> InvoiceItemsList = new List<InvoiceItemEditControl> ();
		int[] ItemColumnWidths;
		CDataAccess DatabaseAccess;
		
		int NumberOfItems;
		bool ShowItemDiscounts;
		
		/// <summary>
		/// Set by a row's ControlEntered event; AddItem, AddItemBefore and DeleteCurrentItem act
		/// relative to it.
		/// </summary>
		InvoiceItemEditControl SelectedItem;
		
		IInvoiceConfiguration InvoiceConfig;
		
		public InvoiceItemsEditControl ()
		{
			InitializeComponent ();
			
			// Keeps 20 pixels of scrollable space below the last row.
			this.AutoScrollMargin = new Size (0, 20);
			this.AutoScrollPosition = new Point (0, 0);
		}
		
		/// <summary>
		/// Takes the next slot by incrementing NumberOfItems, then either builds and wires a new
		/// row or revives the spare already at that index, so the returned row always sits at index
		/// NumberOfItems - 1. A null Item gives a blank row.
		/// </summary>
		InvoiceItemEditControl AddInvoiceItem (CInvoiceItem Item)
		{
			InvoiceItemEditControl NewItem = null;

			NumberOfItems = NumberOfItems + 1;

			if (NumberOfItems > InvoiceItemsList.Count) {
				NewItem = new InvoiceItemEditControl (InvoiceConfig);
				
				this.Controls.Add (NewItem);
				NewItem.ForeColor = Color.Black;
				NewItem.BackColor = Color.White;
				NewItem.Font = this.Font;
				// Column layout comes from the values ConfigureColumns stored, so those must be
				// set before any row is created.
				NewItem.ConfigureColumns (DatabaseAccess, ItemColumnWidths, ShowItemDiscounts);
				InvoiceItemsList.Add (NewItem);
				
				NewItem.TotalChanged += NewItem_TotalChanged;
				NewItem.VATRateOfPrevious += VATRateOfPrevious;
				NewItem.Data = Item;
				NewItem.InUse = true;
				
				NewItem.SizeChanged += NewItem_SizeChanged;
				NewItem.DeleteMe += DeleteMe_Clicked;
				NewItem.CursorMoved += CursorMoved_Moved;
				NewItem.UpArrow += UpArrow_Clicked;
				NewItem.DownArrow += DownArrow_Clicked;
				
				// ItemUpdated is subscribed only after Data is assigned, so loading the row does
				// not raise ValuesChanged.
				NewItem.LastItemValidating += LastItemValidting;
				NewItem.ItemUpdated += NewItem_ValuesChanged;
				NewItem.ControlEntered += NewItem_ControlEntered;
			} else {
				NewItem = InvoiceItemsList[NumberOfItems - 1];
				NewItem.Visible = true;
				NewItem.InUse = true;
				// A reused row already carries its handlers; only ItemUpdated is detached around
				// the Data assignment so that reloading it does not report a user edit.
				NewItem.ItemUpdated -= NewItem_ValuesChanged;
				NewItem.Data = Item;
				NewItem.ItemUpdated += NewItem_ValuesChanged;
			}
			
			return NewItem;
		}
		
		void NewItem_ControlEntered (InvoiceItemEditControl Sender)
		{
			SelectedItem = Sender;
		}

        void NewItem_ValuesChanged(object Sender)
        {
            if (ValuesChanged != null)
                ValuesChanged (this);
        }
		
		/// <summary>
		/// Returning the current position instead of the base result means moving focus between
		/// rows never scrolls the view.
		/// </summary>
		protected override Point ScrollToControl (Control activeControl)
		{
			//prevent the control scrolling back to origin when it loses focus
			return AutoScrollPosition;
		}
		
		/// <summary>
		/// Walks rows from i, adding each in-use row into SubTotal and SubTotalTax, and after a
		/// subtotal row keeps going only through percentage or negative-amount rows. It returns
		/// with i on the first in-use row that is neither, or at the end of the list. SubTotal and
		/// SubTotalTax are not reset here; the caller does that. Example: rows A, B, S (subtotal),
		/// P (percentage), C → A, B, S, P are added and it returns with i at C's index, 4.
		/// </summary>
		public void CalculatePartialTotal (ref int i, ref decimal IncVat, ref decimal ExcVat, ref decimal SubTotal, ref decimal SubTotalTax)
		{
            InvoiceItemEditControl Item = null;

			// Only the VAT accumulators restart per group; the subtotal pair keeps accumulating
			// across the call.
			IncVat = 0.0M;
			ExcVat = 0.0M;

			while (i < InvoiceItemsList.Count)
			{
				Item = InvoiceItemsList[i];
				
				if (Item.InUse) {
					Item.CalculateTotal (ref IncVat, ref ExcVat, ref SubTotal, ref SubTotalTax);
					
					if (Item.IsSubTotalItem) {
						i = i + 1;
						
						while (i < InvoiceItemsList.Count) {
							Item = InvoiceItemsList[i];
							
							if (Item.InUse) {
								if (Item.IsPercentage || Item.IsNegativeAmount) {
									Item.CalculateTotal (ref IncVat, ref ExcVat, ref SubTotal, ref SubTotalTax);
								} else {
									return;
								}
							}
							
							i = i + 1;
						}
					}
				}
				
				i = i + 1;
			}
		}

		/// <summary>
		/// Recalculates over all rows before notifying TotalChanged listeners.
		/// </summary>
		void NewItem_TotalChanged (Object Sender)
		{
			decimal RunningSubTotal = 0.0M, RunningSubTotalTax = 0.0M;
           
			Totals (ref RunningSubTotal, ref RunningSubTotalTax);

            if (TotalChanged != null) {
				TotalChanged (this);
            }
		}

		void NewItem_SizeChanged (System.Object sender, System.EventArgs e)
		{
            AdjustItemPositions();
		}
		
		/// <summary>
		/// Repeatedly takes one group from CalculatePartialTotal, adds its subtotal into the
		/// running pair and clears it, then applies any following subtotal, percentage or
		/// negative-amount rows directly to the running totals. Iteration uses the full list
		/// length; spare rows are skipped through their InUse flag. Continuing the example above, C
		/// is a plain row, so the inner loop breaks at once and the next outer pass starts a new
		/// group at C.
		/// </summary>
		public void Totals (ref decimal RunningSubTotal, ref decimal RunningSubTotalTax)
		{
			decimal IncVat = 0.0M, ExcVat = 0.0M;
			decimal SubTotal = 0.0M, SubTotalTax = 0.0M;
			int i = 0;
			InvoiceItemEditControl Item = null;
			

			RunningSubTotal = 0.0M;
			RunningSubTotalTax = 0.0M;
			
			i = 0;
			while (i < InvoiceItemsList.Count)
			{
				CalculatePartialTotal (ref i, ref IncVat, ref ExcVat, ref SubTotal, ref SubTotalTax);
				
				RunningSubTotal = RunningSubTotal + SubTotal;
				RunningSubTotalTax = RunningSubTotalTax + SubTotalTax;
			
				SubTotal = 0.0M;
				SubTotalTax = 0.0M;
			
				while (i < InvoiceItemsList.Count)
				{
					Item = InvoiceItemsList[i];
				
					if (Item.InUse) {
						if (Item.IsSubTotalItem) {
							// Here the running totals are passed instead of the group pair, so
							// these rows act on everything accumulated so far.
							Item.CalculateTotal (ref IncVat, ref ExcVat, ref RunningSubTotal, ref RunningSubTotalTax);
						} else if (Item.IsPercentage || Item.IsNegativeAmount) {
							Item.CalculateTotal (ref IncVat, ref ExcVat, ref RunningSubTotal, ref RunningSubTotalTax);
						} else {
							break;
						}
					}
			
					i++;
				}
			}
		}

		/// <summary>
		/// Only resets the count; rows stay in the list as spares, and the InvoiceItems setter
		/// hides whichever are left unused.
		/// </summary>
		void FreeControls ()
		{
			NumberOfItems = 0;
		}
		
		/// <summary>
		/// Runs when a row is being validated. If the row has a non-blank description and is the
		/// last row in use, a blank row is appended, focused and scrolled into view, and true is
		/// returned. If it is an earlier row, focus moves to the next row and false is returned. A
		/// blank description or an unknown row returns false.
		/// </summary>
		private bool LastItemValidting (Object Sender)
		{
			InvoiceItemEditControl SenderItem;
			CInvoiceItem ItemData;
			int Index = 0;
			InvoiceItemEditControl NewItem;
			
			if (!(Sender == null) & Sender is InvoiceItemEditControl) {
				SenderItem = Sender as InvoiceItemEditControl;
				
				ItemData = (CInvoiceItem)(SenderItem.Data);

	            if (ItemData != null && ItemData.Description.Trim() != "")
	            {
					Index = FindIndex(SenderItem);

	                if (Index == -1)
	                {
	                    return false;
	                }

	                if (Index == NumberOfItems - 1)
	                {
	                    NewItem = AddInvoiceItem(null);
	                    AdjustItemPositions();
	                    NewItem.Focus();
	                    // Passing the row height as both offset and height scrolls far enough to
	                    // show the whole new row.
	                    AdjustItemPositions(NewItem, 0, NewItem.Height, NewItem.Height);
	                    return true;
	                }
	                else
	                {
	                    InvoiceItemsList[Index + 1].Focus();
	                }
	            }
            }

            return false;
		}
		
		/// <summary>
		/// Compares by reference over the whole list, spares included; -1 means the row is absent.
		/// </summary>
		int FindIndex (InvoiceItemEditControl InvoiceItem)
		{
			int Index = 0;
			
			while (Index < InvoiceItemsList.Count) {
				if (InvoiceItemsList[Index] == InvoiceItem) {
					return Index;
				}
				Index++;
			}

			return -1;
		}
		
		private void DownArrow_Clicked (Object Sender, int Column, int CharOffset)
		{
			int i = 0;
			
			i = FindIndex (Sender as InvoiceItemEditControl);
			
			// Focus moves down only when the sender is above the last in-use row.
			if (!(i >= NumberOfItems - 1))
			{
				InvoiceItemsList[i + 1].FocusAtTop (Column, CharOffset);
			}
		}

		private void UpArrow_Clicked (Object Sender, int Column, int CharOffset)
		{
			int i = 0;
			
			i = FindIndex (Sender as InvoiceItemEditControl);

			// Focus moves up only when the sender is not the first row.
			if (!(i <= 0))
			{
				InvoiceItemsList[i - 1].FocusAtBottom (Column, CharOffset);
			}
		}
		
		/// <summary>
		/// Scrolls so that the band at RunningHeight..RunningHeight+Height inside SelectedItem is
		/// visible. Y is the row's content offset, found by summing each earlier in-use row's
		/// height plus the 5-pixel gap. -AutoScrollPosition.Y is the current scroll offset, because
		/// the getter returns negative values while the setter takes positive ones. Example:
		/// earlier row 40 high gives Y = 45; with RunningHeight 10, Height 20, offset 0 and control
		/// height 50, 75 exceeds 50, so scroll to 75 + 5 - 50 = 30. The SelectedItem parameter
		/// hides the field of the same name.
		/// </summary>
		private void AdjustItemPositions (InvoiceItemEditControl SelectedItem, int X, int RunningHeight, int Height)
		{
			int i = 0, Y = 0;
			
			while (i < NumberOfItems && InvoiceItemsList[i] != SelectedItem) {
				Y += InvoiceItemsList[i].Height + 5;
				i++;
			}

			if (Y + RunningHeight < -(this.AutoScrollPosition.Y)) {
				// The band is above the visible area, so scroll to put its top at the top edge.
				this.AutoScrollPosition = new Point(-(this.AutoScrollPosition.X), Y + RunningHeight);
			} else if (Y + RunningHeight + Height > -(this.AutoScrollPosition.Y) + this.Height) {
				this.AutoScrollPosition = new Point(-(this.AutoScrollPosition.X), Y + RunningHeight + Height + 5 - this.Height);
			}
		}
		
		private void CursorMoved_Moved (object Sender, int Column, int RunningHeight, int Height)
		{
			InvoiceItemEditControl SelectedItem = Sender as InvoiceItemEditControl;
			AdjustItemPositions (SelectedItem, Column, RunningHeight, Height);
		}
		
		/// <summary>
		/// The deleted row is taken out of both Controls and the list, so it is not kept as a
		/// spare; later rows shift up one index, and layout and totals are refreshed.
		/// </summary>
		private void DeleteMe_Clicked (Object Sender)
		{
			InvoiceItemEditControl Item = default (InvoiceItemEditControl);
			
			Item = Sender as InvoiceItemEditControl;
			
			Item.Visible = false;
			Item.InUse = false;
			Controls.Remove(Item);
            InvoiceItemsList.Remove(Item);
			
			NumberOfItems--;
			
			AdjustItemPositions ();
			
			if (TotalChanged != null)
				TotalChanged (this);
		}
		
		public void DeleteCurrentItem ()
		{
			InvoiceItemEditControl Item = null;
			// SelectedItem may be null or already deleted; checking Controls skips the delete in
			// either case.
			if (Controls.Contains(SelectedItem)) {
				Item = SelectedItem;
				Item.Visible = false;
				Item.InUse = false;
				Controls.Remove(Item);
                InvoiceItemsList.Remove(Item);
				NumberOfItems--;
				AdjustItemPositions();
				if (TotalChanged != null)
					TotalChanged(this);
			}
		}
		
		public void AddItem ()
		{
			int Index = 0;
			InvoiceItemEditControl NewItem = null;
			InvoiceItemEditControl LastItem = null;
			
			if (InvoiceItemsList.Contains(SelectedItem)) {
				Index = InvoiceItemsList.IndexOf(SelectedItem);
				if (Index >= 0) {
					// AddInvoiceItem always places the row at position NumberOfItems - 1, which is
					// the end of the list only when no pooled spares exist. That new row is
					// removed from that position and reinserted just after the selected row.
					NewItem = AddInvoiceItem (null);
					InvoiceItemsList.RemoveAt(NumberOfItems - 1);
					InvoiceItemsList.Insert(Index + 1, NewItem);
					AdjustItemPositions ();
					NewItem.Focus ();
				}
			} else {
				LastItem = AddInvoiceItem(null);
				AdjustItemPositions ();
				LastItem.Focus ();
			}
		}
		
		public void AddItemBefore ()
		{
			int Index = 0;
			InvoiceItemEditControl NewItem = null;
			InvoiceItemEditControl LastItem = null;
			
			if (InvoiceItemsList.Contains(SelectedItem)) {
				Index = InvoiceItemsList.IndexOf(SelectedItem);
				if (Index >= 0) {
					NewItem = AddInvoiceItem (null);
					InvoiceItemsList.RemoveAt(NumberOfItems - 1);
					// Inserting at the selected row's index places the new row before it; the
					// removal happens first, at NumberOfItems - 1, an index above the selected
					// row, so Index still points at the selected row.
					InvoiceItemsList.Insert(Index, NewItem);
					AdjustItemPositions ();
					NewItem.Focus ();
				}
			} else {
				LastItem = AddInvoiceItem(null);
				AdjustItemPositions ();
				LastItem.Focus ();
			}
		}
		
		/// <summary>
		/// Searches the in-use rows for CtlItem, then walks backwards to the nearest row that is
		/// not a subtotal and returns its VAT rate. Returns null if the row is first, is not found,
		/// or has only subtotal rows above it.
		/// </summary>
		private CVATRate VATRateOfPrevious (object CtlItem)
		{
			CVATRate retval = null;
			int i = 0;
			
			i = 0;
			while (i < NumberOfItems) {
				if (InvoiceItemsList[i] == CtlItem) {
					while (i > 0) {
						i--;
						if (!InvoiceItemsList[i].IsSubTotalItem) {
							retval = (CVATRate)(((CInvoiceItem)(InvoiceItemsList[i].Data)).VATRate);
							return retval;
						}
					}
					return retval;
				}

				i++;
			}

			return retval;
		}
		
		/// <summary>
		/// True when any in-use row has a blank description, a zero unit price and a zero quantity.
		/// </summary>
		public bool BlankInvoiceItemsExist {
			get {
				using (var list = InvoiceItemsList.GetEnumerator()) {
					while (list.MoveNext()) {
						var Item = list.Current;
						if (Item.InUse) {
							var Data = (CInvoiceItem)(Item.Data);
							if (Data.Description.Trim() == "") {
								if (Data.UnitPrice == 0.0M) {
									if (Data.Quantity == 0.0M) {
										return true;
									}
								}
							}
						}
					}
				}
				return false;
			}
		}

		#region Properties
		
		#region ArrayList InvoiceItems
		
		/// <summary>
		/// The getter returns the data of in-use rows with a non-blank description, in display
		/// order; blank rows are left out.
		/// </summary>
		public System.Collections.ArrayList InvoiceItems {
			get {
				System.Collections.ArrayList Items = new ArrayList();
					
				foreach (var Item in InvoiceItemsList) {
					if (Item.InUse) {
						var Data = (CInvoiceItem)(Item.Data);
						if (Data.Description.Trim() != "") {
							Items.Add(Item.Data);
						}
					}
				}
				return Items;
			
			} set {
				int i = 0;

				// Before ConfigureColumns has supplied data access, the assignment is ignored.
				if (DatabaseAccess == null) {
					return;
				}

				this.SuspendLayout();
				FreeControls();
				
				if (value != null && value.Count != 0) {
					foreach (CInvoiceItem Item in value) {
						AddInvoiceItem(Item);
					}
				} else {
					// A null or empty list still yields one blank row, so InvoiceItemsList[0]
					// always exists below.
					AddInvoiceItem(null);
				}
				
				i = NumberOfItems;
				while (i < InvoiceItemsList.Count) {
					InvoiceItemsList[i].Visible = false;
					InvoiceItemsList[i].InUse = false;
					i++;
				}
				
				AdjustItemPositions();
				// Width is the first row's width plus the vertical scrollbar and 2 pixels, so rows
				// are not clipped when the scrollbar appears.
				this.Width = this.InvoiceItemsList[0].Width + 2 + SystemInformation.VerticalScrollBarWidth;
				this.InvoiceItemsList[0].Focus();
				this.AutoScrollPosition = new Point(0, 0); //ensure we start at the top
				this.ResumeLayout();
			}
		}
		#endregion

		#endregion
		
		/// <summary>
		/// Stacks the in-use rows top to bottom with a 5-pixel gap, offset by AutoScrollPosition
		/// (negative while scrolled) so positions are in client coordinates. Example: heights 40
		/// and 30 scrolled by 20 give Y positions -20 and 25.
		/// </summary>
		private void AdjustItemPositions ()
		{
			int RunningHeight = 0;
			int i = 0;
			
			RunningHeight = 0;
			
			i = 0;
			while (i < NumberOfItems) {
				InvoiceItemsList[i].Location = new Point(this.AutoScrollPosition.X, RunningHeight + this.AutoScrollPosition.Y);
				RunningHeight += InvoiceItemsList[i].Height + 5;
				i++;
			}
		}
		
		private void InvoiceItemsEditControl_MouseUp (System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			bool NewItemClicked = false;
			InvoiceItemEditControl LastItem = null;
			CInvoiceItem Item = null;
			InvoiceItemEditControl NewItem = null;
			
			NewItemClicked = true;
			
			// A click adds a row unless the last in-use row has a blank description; with no rows,
			// or a last row whose data is null, a row is always added.
			if (!(NumberOfItems == 0)) {
				LastItem = InvoiceItemsList[NumberOfItems - 1];
				Item = null;
				if (LastItem != null) {
					Item = (CInvoiceItem)(LastItem.Data);
				}
				if (Item != null) {
					if (Item.Description.Trim() == "") {
						NewItemClicked = false;
					}
				}
			}
			
			if (NewItemClicked) {
				NewItem = AddInvoiceItem(null);
				AdjustItemPositions();
				NewItem.Focus();
			}
		}

		/// <summary>The invoice editor's names: net, tax and gross; the blank-line check; the lines.</summary>
		public void Totals (ref decimal SubTotal, ref decimal Tax, ref decimal Total)
		{
			// The net and tax come from the two-argument Totals; the gross is their sum.
			Totals (ref SubTotal, ref Tax);
			Total = SubTotal + Tax;
		}

		public bool UserInserted => BlankInvoiceItemsExist;

		public ArrayList Items => InvoiceItems;

		#region Interface Implementations
		
		/// <summary>
		/// Stores the settings used for every row created from now on and discards all existing
		/// rows, spares included, so later rows are built with the new columns.
		/// </summary>
		public void ConfigureColumns (IInvoiceConfiguration InvoiceConfiguration, CDataAccess DataAccess, int[] ColumnWidths, bool ShowDiscounts)
		{
			DatabaseAccess = DataAccess;
			ItemColumnWidths = ColumnWidths;
			ShowItemDiscounts = ShowDiscounts;
			InvoiceConfig = InvoiceConfiguration;
			
			NumberOfItems = 0;

            foreach (var Item in this.InvoiceItemsList) {
	            Item.Visible = false;
	            Item.InUse = false;
	            Controls.Remove(Item);
			}
			
			InvoiceItemsList.Clear();
		}
		#endregion
		
	}
	
}
