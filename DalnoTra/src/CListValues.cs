/*
 * Reads and replaces the string values of one named list, stored as rows of a database table keyed
 * by a ListName column. The Values property asks TableData for the rows whose ListName matches
 * this instance's list and returns their Value column in the order given. SetValues builds one
 * MListValues per string and hands them to TableData.Replace together with a query that selects
 * the list's current rows. MListValues maps between those rows and its fields through the
 * InterfaceData methods.
 */
using System.Collections.Generic;
using System.Data;
using ElneZo;

namespace DalnoTra {

	public class CListValues {

		class MListValues : InterfaceData {

			#region MEMBER VARIABLES
			int m_ID;
			string m_ListName;
			string m_Value;
			#endregion MEMBER VARIABLES

			#region SET AND GET METHODS

			public int ID {
				get { return m_ID; }
				set { m_ID = value; }
			}

			public string ListName {
				get { return m_ListName; }
				set { m_ListName = value; }
			}

			public string GetValue() {
				return m_Value;
			}

			public void SetValue(string TheValue) {
				m_Value = TheValue;
			}
			#endregion SET AND GET METHODS

			#region CONSTRUCTOR
			public MListValues() {
				// Until GetFromRow or the setters run, the ID is -1 and both strings are empty.
				ID = -1;
				ListName = "";
				SetValue("");
			}
			#endregion CONSTRUCTOR

			#region INTERFACE FUNCTIONS IMPLEMENTED
			public bool GetFromRow( DataRow TheDataRow ) {
				ID			= DataGetterSetters.GetInt32("ID", TheDataRow);
				ListName	= DataGetterSetters.GetString("ListName", TheDataRow);
				SetValue((string)DataGetterSetters.GetString("Value", TheDataRow));

				// Returns true unconditionally, so callers cannot learn of a missing column from
				// this result.
				return true; // all data has been found in the table
			}

			public bool AddToRow( DataRow TheRow ) {

				// Only ListName and Value are written; the ID column is not set here.
				TheRow["ListName"] = ListName;
				TheRow["Value"] = GetValue();

				return true;
			}

			public void SetID( int TheID ) {
				ID = TheID;
			}

			public int GetID() {
				return ID;
			}
			#endregion INTERFACE FUNCTIONS IMPLEMENTED
		}

		#region MEMBER VARIABLES
		CDataAccess m_DataAccess;
		string m_TableName;
		string m_ListName;
		#endregion MEMBER VARIABLES

		#region SET AND GET METHODS

		public CListValues(CDataAccess DataAccess, string TableName, string ListName) {
			m_DataAccess = DataAccess;
			m_TableName = TableName;
			m_ListName = ListName;
		}

		public List<string> Values {
			get {
				TableData<MListValues> ListData = new TableData<MListValues>(
						m_DataAccess.Connection, m_TableName, "*");

				List<MListValues> Values = ListData.GetItems("ListName", m_ListName );
				List<string> StrValues = new List<string>();

				// A null result from GetItems gives an empty list, so callers never receive null.
				if (Values != null)
				{
					foreach (MListValues Value in Values)
					{
						StrValues.Add(Value.GetValue());
					}
				}

				return StrValues;
			}
		}
		#endregion SET AND GET METHODS

		public void SetValues(List<string> UpdatedValues) {

			TableData<MListValues> ListData = new TableData<MListValues>(m_DataAccess.Connection, m_TableName, "*");

			List<MListValues> Values = new List<MListValues>();
			MListValues ListValue;

			// The new objects keep the order of UpdatedValues, and an empty input list passes an
			// empty list to Replace.
			foreach (string UpdatedValue in UpdatedValues)
			{
				ListValue			= new MListValues();
				ListValue.ListName	= m_ListName;
				ListValue.SetValue(UpdatedValue);
				Values.Add(ListValue);
			}

			// Doubling quotes keeps the name inside the SQL literal: a name such as it's becomes
			// it''s, and a null name becomes an empty string.
			string EscapedListName = (m_ListName ?? "").Replace("'", "''");

			ListData.Replace(Values, "SELECT * FROM " + m_TableName + " WHERE ListName = '" + EscapedListName + "'");
		}
	}
}
