/*
 * Edits an SLList's columns at design time, refreshing the list afterwards and naming each new
 * column.
 */
using System;
using System.Runtime.CompilerServices;
using PelviMexListView;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace ListViewEditors {
	internal partial class GridColumnEditor : CollectionEditor {
		public override object EditValue (ITypeDescriptorContext context, IServiceProvider provider, object value) {
			SLList listView = (SLList) context.Instance;
			object result = base.EditValue (context, provider, value);
			// Redraws the list once editing ends so column changes appear.
			listView.Refresh ();
			return result;
		}
		
		protected override object CreateInstance (Type itemType) {
			string name;
			object[] items;
			// Tries names Column{n} until GetItems returns none; the counter also steps past the
			// chosen number.
			do {
				name = "Column" + nextColumnNumber.ToString ();
				items = GetItems (name);
				nextColumnNumber++;
			} while (items.Length != 0);
			object column = base.CreateInstance (itemType);
			((GLColumn) column).Name = name;
			return column;
		}
	}
}
