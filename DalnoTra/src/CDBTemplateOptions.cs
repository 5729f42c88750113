using System.Data;
using TalsaRia;
using ElneZo;

namespace DalnoTra
{
    public class CDBTemplateOptions : CTemplateOptions
    {
        //*************************************************************************************
        public bool AddToRow(DataRow Row)
        {
            // A null row is left unwritten and reported as false so the caller can tell nothing
            // was saved.
            if (Row == null)
            {
                return (false);
            }

            Row["ShowPageNumbers"] = ShowPageNumbers;
            Row["AlwaysShowPageNumbers"] = AlwaysShowPageNumbers;
            Row["ShowPageNumbersAtTop"] = ShowPageNumbersAtTop;
            Row["ShowTaxRateColumn"] = ShowTaxRateColumn;
            Row["ShowTaxValueColumn"] = ShowTaxValueColumn;
            Row["ShowGrossAmountInTotal"] = ShowGrossAmountInTotal;
            // The address option is stored as text and must round-trip through
            // AddressNameOptionFromString when loaded.
            Row["AddressNameOption"] = AddressNameOptionToString(AddressNameOption);
            Row["InterRowFactor"] = InterRowFactor;
            Row["ShowPaidWatermark"] = ShowPaidWatermark;
            Row["ProductInvoice"] = ProductInvoice;

            return (true);
        }

        //*************************************************************************************
        public bool LoadFromRow(DataRow Row)
        {
            // A null row leaves every option unchanged and reports failure.
            if (Row != null)
            {
                // Page numbers default to shown when the column gives no value; the other flags
                // use the getter's own default.
                ShowPageNumbers = DataGetterSetters.GetBool("ShowPageNumbers", Row, true);
                AlwaysShowPageNumbers = DataGetterSetters.GetBool("AlwaysShowPageNumbers", Row);
                ShowPageNumbersAtTop = DataGetterSetters.GetBool("ShowPageNumbersAtTop", Row, false);
                ShowTaxRateColumn = DataGetterSetters.GetBool("ShowTaxRateColumn", Row);
                ShowTaxValueColumn = DataGetterSetters.GetBool("ShowTaxValueColumn", Row);
                ShowGrossAmountInTotal = DataGetterSetters.GetBool("ShowGrossAmountInTotal", Row);
                AddressNameOption = AddressNameOptionFromString(DataGetterSetters.GetString("AddressNameOption", Row));
                InterRowFactor = DataGetterSetters.GetInt32("InterRowFactor", Row);
                ShowPaidWatermark = DataGetterSetters.GetBool("ShowPaidWatermark", Row);
                ProductInvoice = DataGetterSetters.GetBool("ProductInvoice", Row);

                // Values read from the row are not checked on the way in, so ranges are clamped
                // only after all fields are loaded.
                EnsureRangesValid();
            }
            else
            {
                return (false);
            }

            return (true);
        }
    }
}
