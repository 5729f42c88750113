using System.Data;

namespace ElneZo
{
    /// <summary>
    /// A record that TableData reads from and writes to one table row.
    /// </summary>
    public interface InterfaceData
    {
        bool GetFromRow(DataRow Row);

        bool AddToRow(DataRow Row);

        void SetID(int ID);

        int GetID();
    }

    public interface CInterfaceData : InterfaceData
    {
    }
}
