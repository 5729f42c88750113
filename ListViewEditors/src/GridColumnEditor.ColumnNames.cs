using System;
using System.Linq;
using PelviMexListView;

namespace ListViewEditors {
	/// <summary>
	/// The designer's editor for SLList.Columns (see the Editor attribute there).
	/// </summary>
	internal partial class GridColumnEditor {
		// The number tried next for a new column's name ("Column1", "Column2", ...).
		private int nextColumnNumber = 1;

		public GridColumnEditor (Type type) : base (type) {
		}

		// Given a name, gives the list's columns that already have it, so CreateInstance can pass
		// names in use; given the collection, lists its columns as usual.
		protected override object[] GetItems (object editValue) {
			string name = editValue as string;
			if (name == null)
				return base.GetItems (editValue);
			return ((SLList) Context.Instance).Columns.Cast<GLColumn> ().Where (c => c.Name == name).ToArray<object> ();
		}
	}
}
