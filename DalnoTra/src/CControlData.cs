/*
 * Holds one settings record (version, extra text, tax name, currency symbol and report line
 * striping) and copies it to and from a DataRow. GetFromRow reads each column through
 * DataGetterSetters, then puts back the constructor's defaults when the currency symbol or tax
 * name comes back empty. AddToRow writes the same columns except ID, and stores the colour as an
 * ARGB integer. ID starts at -1 until GetFromRow or SetID sets it.
 */
using ElneZo;
using System;
using System.Text;
using System.Data;
using System.Drawing;
using DalnoTra.Properties;

namespace DalnoTra
{
    public class CControlData : InterfaceData
    {

        public string Version { get; set; }

        public int ID { get; set; }

        public string Extra { get; set; }

        public string TaxName { get; set; }

        public string TaxNameForLabels {

            get {
                // The match ignores case, so any other tax name gets the default label text
                // instead of itself.
                if (TaxName.ToLower().Equals(Resources.TAX.ToLower())){
                    return Resources.TAX;
                } else{
                    return Resources.DEFAULT_TAX_LABEL_NAME;
                }
            
            }

        }

        public string TaxInclusivePricesLabelName {

            get {
                // The label is the tax label, one space, then the inclusive-prices text.
                return TaxNameForLabels + " " + Resources.INCLUSIVE_PRICES;
            }
        }

        public string CurrencySymbol { get; set; }

        public Color AlternateReportLineColor { get; set; }

        public bool AlternateReportLines { get; set; }

       

        public CControlData()
        {
            Version = "";
            Extra = "";
            TaxName = Resources.TAX;
            CurrencySymbol = "£";
            AlternateReportLines = true;
            AlternateReportLineColor = Color.AliceBlue;
            ID = -1;
        }

        public bool GetFromRow(DataRow Row)
        {
            ID = DataGetterSetters.GetInt32("ID", Row);

            Version = (string)DataGetterSetters.GetString("Version",Row);

            Extra = DataGetterSetters.GetString("Extra", Row);

            TaxName = (string)DataGetterSetters.GetString("TaxName", Row);

            CurrencySymbol = DataGetterSetters.GetString("CurrencySymbol", Row);

            // The final true is the value used when the column gives nothing.
            AlternateReportLines = DataGetterSetters.GetBool("AlternateReportLines",Row,true);

            // Color.FromArgb rebuilds the colour, alpha included, from the integer that AddToRow
            // saved with ToArgb.
            AlternateReportLineColor = Color.FromArgb(DataGetterSetters.GetInt32("AlternateReportLineColor",Row));

            if (CurrencySymbol.Equals(""))
            {
                CurrencySymbol = "£";
            }

            if (TaxName == "")
            {
                TaxName = Resources.TAX;
            }

            return true;
            
        }

        public bool AddToRow(DataRow Row)
        {
            // ID is never written here, so the row keeps whatever ID it already had.
            Row["Version"] = Version;

            Row["Extra"] = Extra;

            Row["TaxName"] = TaxName;

            Row["CurrencySymbol"] = CurrencySymbol;

            Row["AlternateReportLines"] = AlternateReportLines;

            Row["AlternateReportLineColor"] = AlternateReportLineColor.ToArgb();
            return true;
        }

       

        public void SetID(int TheID)
        {
            ID = TheID;
        }

        public int GetID()
        {
            return ID;
        }
    }
}
