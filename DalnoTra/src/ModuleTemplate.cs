/*
 * Declares shared contracts: a tax-inclusive pricing setting with a change event, enumerations of
 * column titles and owed status, and a close check that takes a prompt flag.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace DalnoTra
{
    public interface IInvoiceConfiguration
    {
        bool GetTaxInclusivePrices();

        event EventHandler TaxInclusiveStateChanged;
    }

    public enum T_COLUMN_TITLES
    {
        ItemCode,
        Description,
        Quantity,
        UnitPrice,
        VATRate,
        VATAmount,
        Discount,
        Total
    }

    /// <summary>
    /// Members take the default values 0, 1 and 2 in declared order.
    /// </summary>
    public enum T_OWED_STATUS
    {
        NOTHING_OWED,
        MONEY_OWED,
        MONEY_OVERDUE
    }
}

namespace App.Presentation
{
    internal interface ICloseConfirmation
    {
        bool OkToClose(bool prompt);
    }
}
