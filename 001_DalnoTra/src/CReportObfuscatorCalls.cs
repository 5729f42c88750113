// Stand-ins for the obfuscator's per-class calls in the report classes (khe, StartReport,
// InitializeReport, lam): they do nothing. j.ao is WizardBase.CFormatter under its obfuscated
// name; its two members point at the formatter's own methods.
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

namespace WizardBase
{
    internal partial class CFormatter
    {
        private static void lam(object o) { }
    }
}

namespace j
{
    internal static class ao
    {
        public static object kzg(decimal x) => WizardBase.CFormatter.FormatDecimal(x);

        public static object kzk(decimal x, int minDecimals, int maxDecimals) => WizardBase.CFormatter.FormatDecimalTrimmedBoxed(x, minDecimals, maxDecimals);
    }
}
