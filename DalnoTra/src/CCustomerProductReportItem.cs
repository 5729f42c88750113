/*
 * Holds one product row of a report: name and ID strings plus decimal quantity and value, starting
 * empty and zero.
 */
namespace DalnoTra
{
    public class CCustomerProductReportItem
    {
        public string ProductName;
        public string ProductID;

        public decimal Quantity;
        public decimal Value;

        public CCustomerProductReportItem()
        {
            ProductName = "";
            ProductID = "";
            Quantity = 0.0m;
            Value = 0.0m;
        }
    }
}
