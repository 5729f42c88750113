/*
 * Wraps either a payment or an invoice as one statement entry, and Date reads from whichever was
 * given.
 */
using System;
using VistaDB.DDA;
using System.Windows.Forms;
using System.Runtime.CompilerServices;


namespace DalnoTra
{
  public class CStatementItem
  {
    /// <summary>
    /// Each constructor sets one of these fields and leaves the other null, so Payment or Data
    /// returning null tells the entry's kind.
    /// </summary>
    private CPayment m_Payment;
    private CInvoiceData m_Data;
    [MethodImpl(MethodImplOptions.NoInlining)]
		
    public CStatementItem(CPayment Payment)
    {
      m_Payment = Payment; 
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
		
    public CStatementItem(CInvoiceData Data)
    {
      m_Data = Data; 
    }
    public DateTime Date
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
			get 
      {
        // An invoice entry has m_Payment null, so it falls through to the invoice date.
        if (m_Payment != null)
        {
          return m_Payment.Date; 
        }
        else
        {
          return m_Data.Date;
        }

      }
    }
    
    public CPayment Payment
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
			get
      {
        return m_Payment; 
      }
    }
    public CInvoiceData Data
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
			get
      {
        return m_Data; 
      }
    }
  }
}
