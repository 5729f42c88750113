// Stand-ins for the obfuscator's per-class calls in the report classes (khe, StartReport,
// InitializeReport): they do nothing.
namespace DalnoTra
{
    public partial class CInvoiceSalesExcel
    {
        private static void khe(object o) { }
    }

    internal partial class CUnpaidInvoicesReport
    {
        private static void StartReport() { }
    }

    public partial class CCustomerProductReportData
    {
        private static void InitializeReport(object o) { }
    }
}
