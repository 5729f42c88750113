/*
 * Holds the schedule for a recurring invoice: how often it repeats, whether it is active, the date
 * the next one is due, how many have been raised and an optional cap on that count. DateAfter is
 * the single step rule, and the constructors, DueDates and NumberOfDueAutoInvoices chain it from
 * NextDate to build schedules. ChangePeriod swaps the period and, when exactly one invoice has
 * been raised, shifts NextDate through private helpers that move it by months or weeks, some only
 * if the result stays after today. The state is saved to and loaded from both a simple XML element
 * and a DataRow, each using the same integer code table for the period.
 */
namespace DalnoTra
{
  using System;
  using System.Collections.Generic;
  using SliQUtilities;
  using ElneZo;
  using System.Data;

  public class CRecurringDetails
  {
    /// <summary>
    /// Values are not stored by their position in this list: the load and save methods map each one
    /// to a separate integer code, with MONTHLY as 0.
    /// </summary>
    public enum T_PERIOD
    {
      WEEKLY,
      TWO_WEEKLY,
      FOUR_WEEKLY,
      MONTHLY,
      BIMONTHLY,
      QUARTERLY,
      SIXMONTHLY,
      ANNUALLY,
      BIANNUALLY
    }

    /// <summary>
    /// Field initializers run before a constructor body, so both constructors step their first
    /// NextDate with this MONTHLY value.
    /// </summary>
    T_PERIOD mPeriod = T_PERIOD.MONTHLY;
    public bool mEnabled = true;
    DateTime mNextDate = DateTime.Today;
    /// <summary>
    /// Starts at 1, whereas the XML loader passes 0 as its default for this value; ChangePeriod
    /// reworks NextDate only while this equals 1.
    /// </summary>
    int NumInvoicesRaised = 1;
    /// <summary>
    /// When true, the cap in NumInvoices is ignored by NumberOfRequiredInvoicesAlreadyRaised.
    /// </summary>
    bool mInvoiceIndefinitely = true;
    /// <summary>
    /// Cap on the total number of invoices, compared with the raised count; the XML loader also
    /// passes 12 as its default.
    /// </summary>
    int NumInvoices = 12;

    public bool Enabled
    {
      get { return mEnabled; }
      set { mEnabled = value; }
    }

    public T_PERIOD Period
    {
      get { return mPeriod; }
      set { mPeriod = value; }
    }

    public int NumberOfInvoicesRaised
    {
      get { return NumInvoicesRaised; }
      set { NumInvoicesRaised = value; }
    }

    public DateTime NextDate
    {
      get { return mNextDate; }
      set { mNextDate = value; }
    }

    public bool InvoiceIndefinitely
    {
      get { return mInvoiceIndefinitely; }
      set { mInvoiceIndefinitely = value; }
    }

    public int InvoiceNTimes
    {
      get { return NumInvoices; }
      set { NumInvoices = value; }
    }


    #region Data access methods
    


    /// <summary>
    /// Reads the schedule from the child elements written by the XML AddToData. A null element
    /// leaves every field as it was, and true is returned on every path, so the result signals no
    /// failure.
    /// </summary>
    public bool LoadFromData (CSimpleXmlElement Element)
    {
      if (Element == null)
        return true;
      // Codes map as 0 monthly, 1 bimonthly, 2 quarterly, 3 six-monthly, 4 annually, 5 weekly, 6
      // four-weekly, 7 biannually and 8 two-weekly; any other code, such as 9 or -1, falls back to
      // MONTHLY.
      int period = Element.GetElementAsInt ("Period", 0);
      switch (period)
      {
        case 1:
          Period = T_PERIOD.BIMONTHLY;
          break;
        case 2:
          Period = T_PERIOD.QUARTERLY;
          break;
        case 3:
          Period = T_PERIOD.SIXMONTHLY;
          break;
        case 4:
          Period = T_PERIOD.ANNUALLY;
          break;
        case 5:
          Period = T_PERIOD.WEEKLY;
          break;
        case 6:
          Period = T_PERIOD.FOUR_WEEKLY;
          break;
        case 7:
          Period = T_PERIOD.BIANNUALLY;
          break;
        case 8:
          Period = T_PERIOD.TWO_WEEKLY;
          break;
        default:
          Period = T_PERIOD.MONTHLY;
          break;
      }
      // Only the value 1 reads as true; 0 or any other number, such as 2, reads as false.
      InvoiceIndefinitely = Element.GetElementAsInt ("InvoiceIndefinitely", 1) == 1;
      Enabled = Element.GetElementAsInt ("Enabled", 1) == 1;
      NumInvoices = Element.GetElementAsInt ("InvoiceNTimes", 12);
      // Any exception while reading or parsing the date, such as a malformed string, sets NextDate
      // to today instead of ending the load. The British format matches the one AddToData writes,
      // so a saved date reads back as the same date.
      try
      {
        NextDate = Convert.ToDateTime ((string) Element.GetElement ("NextDate", ""), CNumericGlobalization.BritishDateTimeFormat ());
      }
      catch (Exception Err) { NextDate = DateTime.Today; }
      NumInvoicesRaised = Element.GetElementAsInt ("NumInvoicesRaised", 0);
      return true;
    }



    /// <summary>
    /// Writes one child element per field in the shape LoadFromData reads. A null element writes
    /// nothing, and true is returned either way.
    /// </summary>
    public bool AddToData (CSimpleXmlElement Element)
    {
      int period;
      // Inverse of the code table in LoadFromData, so a save followed by a load restores the same
      // period.
      switch (Period)
      {
        case T_PERIOD.BIMONTHLY:
          period = 1;
          break;
        case T_PERIOD.QUARTERLY:
          period = 2;
          break;
        case T_PERIOD.SIXMONTHLY:
          period = 3;
          break;
        case T_PERIOD.ANNUALLY:
          period = 4;
          break;
        case T_PERIOD.WEEKLY:
          period = 5;
          break;
        case T_PERIOD.FOUR_WEEKLY:
          period = 6;
          break;
        case T_PERIOD.BIANNUALLY:
          period = 7;
          break;
        case T_PERIOD.TWO_WEEKLY:
          period = 8;
          break;
        default:
          period = 0;
          break;
      }
      if (Element == null)
        return true;

      Element.AddChildElement ("Period", period.ToString ());
      // Flags are written as 1 or 0 because the loader treats only 1 as true.
      Element.AddChildElement ("InvoiceIndefinitely", InvoiceIndefinitely ? "1" : "0");
      Element.AddChildElement ("Enabled", mEnabled ? "1" : "0");
      Element.AddChildElement ("InvoiceNTimes", NumInvoices.ToString ());
      Element.AddChildElement ("NextDate", NextDate.ToString (CNumericGlobalization.BritishDateTimeFormat ()));
      Element.AddChildElement ("NumInvoicesRaised", NumInvoicesRaised.ToString ());
      return true;
    }

    #endregion



    /// <summary>
    /// Returns AfterDate moved on by one step of the current period, changing no state. Week-based
    /// periods add fixed days. Month-based ones use AddMonths or AddYears, which clamp to the last
    /// valid day: 31 Jan plus one month gives 28 Feb, or 29 Feb in a leap year, and 29 Feb plus one
    /// year gives 28 Feb.
    /// </summary>
    public DateTime DateAfter (DateTime AfterDate)
    {
      DateTime NewDate = AfterDate;
      // we use the last recalc date as the start date for all subsequent calculations,
      // this ensures we don't overlap any periods
      switch (Period)
      {
        case T_PERIOD.WEEKLY:
          NewDate = NewDate.AddDays (7.0);
          break;

        case T_PERIOD.TWO_WEEKLY:
          NewDate = NewDate.AddDays (14.0);
          break;

        case T_PERIOD.FOUR_WEEKLY:
          NewDate = NewDate.AddDays (28.0);
          break;

        case T_PERIOD.MONTHLY:
          NewDate = NewDate.AddMonths (1);
          break;

        case T_PERIOD.BIMONTHLY:
          NewDate = NewDate.AddMonths (2);
          break;

        case T_PERIOD.QUARTERLY:
          NewDate = NewDate.AddMonths (3);
          break;

        case T_PERIOD.SIXMONTHLY:
          NewDate = NewDate.AddMonths (6);
          break;

        case T_PERIOD.ANNUALLY:
          NewDate = NewDate.AddYears (1);
          break;

        case T_PERIOD.BIANNUALLY:
          NewDate = NewDate.AddYears (2);
          break;

        // Not reached for declared enum values; an integer cast outside the enum steps by one
        // month.
        default:
          NewDate = NewDate.AddMonths (1);
          break;
      }
      return NewDate;
    }


    /// <summary>
    /// Constructor defaults the properties to once per month - today's date
    /// </summary>
    public CRecurringDetails (DateTime InvoiceDate)
    {
      // Period is still MONTHLY here. Example: invoice date 10 Jan and today 20 Mar give 10 Feb,
      // which is before today, so NextDate becomes 20 Apr. A result equal to today is kept.
      DateTime NewDate = DateAfter (InvoiceDate);
      NextDate = NewDate;
      if (NextDate.CompareTo (DateTime.Today) < 0)
        NextDate = DateAfter (DateTime.Today);
    }


    public CRecurringDetails ()
    {
      // With the initial MONTHLY period this is one month after today.
      DateTime NewDate = DateAfter (DateTime.Today);

      NextDate = NewDate;
    }


    /// <summary>
    /// Tells whether Num has reached the cap. The result is always false while InvoiceIndefinitely
    /// is set. Otherwise, with InvoiceNTimes 12, counts 0 to 11 give false and 12 or more give
    /// true. The loops in DueDates and NumberOfDueAutoInvoices stop on true.
    /// </summary>
    public bool NumberOfRequiredInvoicesAlreadyRaised (int Num)
    {
      if (InvoiceIndefinitely)
        return false;
      return Num >= InvoiceNTimes;
    }


    /// <summary>
    /// The move counts only when the result is strictly after today: a result equal to today is
    /// dropped and NextDate keeps its value. A negative shift through this helper therefore never
    /// sets NextDate to today or earlier.
    /// </summary>
    private void AddMonthsToNextDate (int MonthsToMove)
    {
      // the next date is only moved when it stays after today
      DateTime UpdatedDate = NextDate.AddMonths (MonthsToMove);
      if (UpdatedDate.CompareTo (DateTime.Today) > 0)
        NextDate = UpdatedDate;
    }


    /// <summary>
    /// Moves NextDate by whole months with no check against today. ChangePeriod passes a negative
    /// count to step back one old period before a conditional move forward.
    /// </summary>
    private void AddPeriodToNextDate (int MonthsToMove)
    {
      DateTime UpdatedDate = NextDate.AddMonths (MonthsToMove);
      NextDate = UpdatedDate;
    }


    /// <summary>
    /// The argument counts weeks: it is multiplied by 7, so 2 moves NextDate 14 days. As in the
    /// month helper, the move is kept only if the result is strictly after today.
    /// </summary>
    private void AddDaysToNextDate (int DaysToMove)
    {
      // the next date is only moved when it stays after today
      DateTime UpdatedDate = NextDate.AddDays (DaysToMove * 7);
      if (UpdatedDate.CompareTo (DateTime.Today) > 0)
        NextDate = UpdatedDate;
    }


    /// <summary>
    /// Also counts weeks but moves NextDate unconditionally, even into the past. ChangePeriod calls
    /// it with a negative count to step back the old week-based period before adding the new one.
    /// </summary>
    private void AddDaysToDueDates(int DaysToMove)
    {
      DateTime UpdatedDate = NextDate.AddDays (DaysToMove * 7);
      NextDate = UpdatedDate;
    }


    /// <summary>
    /// This function changes the period for the given recurring invoice details
    /// If only the first invoice has been raised, the function has to calculate the next
    /// Invoice date.  This next invoice date is set so that the customer is not short-changed
    /// on the days they may own.
    /// </summary>
    public DateTime ChangePeriod (T_PERIOD NewPeriod)
    {
      // NextDate is reworked only when exactly one invoice has been raised and the period really
      // changes; otherwise only Period is replaced. Every pair of distinct periods has its own
      // inner case below.
      if (NumInvoicesRaised == 1 && NewPeriod != Period)
      {
        T_PERIOD N = NewPeriod;

        switch (Period)
        {
          // From a week-based period to a longer one, NextDate is pulled back by the old period
          // with no check, then moved forward by the new one if that lands after today. Example:
          // NextDate 8 Jan, today 3 Jan, changed to MONTHLY gives 1 Jan, then 1 Feb. If the
          // forward step fails, NextDate stays at the pulled-back date.
          case T_PERIOD.WEEKLY:
            switch (N)
            {
              case T_PERIOD.TWO_WEEKLY:
                AddDaysToDueDates (-1);
                AddDaysToNextDate (2);
                break;
              case T_PERIOD.FOUR_WEEKLY:
                AddDaysToDueDates (-1);
                AddDaysToNextDate (4);
                break;
              case T_PERIOD.MONTHLY:
                AddDaysToDueDates (-1);
                AddMonthsToNextDate (1);
                break;
              case T_PERIOD.BIMONTHLY:
                AddDaysToDueDates (-1);
                AddMonthsToNextDate (2);
                break;
              case T_PERIOD.QUARTERLY:
                AddDaysToDueDates (-1);
                AddMonthsToNextDate (3);
                break;
              case T_PERIOD.SIXMONTHLY:
                AddDaysToDueDates (-1);
                AddMonthsToNextDate (6);
                break;
              case T_PERIOD.ANNUALLY:
                AddDaysToDueDates (-1);
                AddMonthsToNextDate (12);
                break;
              case T_PERIOD.BIANNUALLY:
                AddDaysToDueDates (-1);
                AddMonthsToNextDate (24);
                break;
            }
            break;

          case T_PERIOD.TWO_WEEKLY:
            switch (N)
            {
              // Between week-based periods one conditional step by the difference in weeks is
              // used, so two-weekly to weekly moves NextDate back a week only if it still falls
              // after today.
              case T_PERIOD.WEEKLY:
                AddDaysToNextDate (-1);
                break;
              case T_PERIOD.FOUR_WEEKLY:
                // Plus two weeks: a NextDate 14 days after the first invoice becomes 28 days after
                // it.
                AddDaysToNextDate (2);
                break;
              case T_PERIOD.MONTHLY:
                // Minus two weeks returns to the first invoice date before the conditional month
                // step.
                AddDaysToDueDates (-2);
                AddMonthsToNextDate (1);
                break;
              case T_PERIOD.BIMONTHLY:
                AddDaysToDueDates (-2);
                AddMonthsToNextDate (2);
                break;
              case T_PERIOD.QUARTERLY:
                AddDaysToDueDates (-2);
                AddMonthsToNextDate (3);
                break;
              case T_PERIOD.SIXMONTHLY:
                AddDaysToDueDates (-2);
                AddMonthsToNextDate (6);
                break;
              case T_PERIOD.ANNUALLY:
                AddDaysToDueDates (-2);
                AddMonthsToNextDate (12);
                break;
              case T_PERIOD.BIANNUALLY:
                AddDaysToDueDates (-2);
                AddMonthsToNextDate (24);
                break;
            }
            break;

          case T_PERIOD.FOUR_WEEKLY:
            switch (N)
            {
              // Back three weeks: with a first invoice on 1 Jan, 29 Jan becomes 8 Jan, provided 8
              // Jan is after today.
              case T_PERIOD.WEEKLY:
                AddDaysToNextDate (-3);
                break;
              case T_PERIOD.TWO_WEEKLY:
                AddDaysToNextDate (-2);
                break;
              case T_PERIOD.MONTHLY:
                AddDaysToDueDates (-4);
                AddMonthsToNextDate (1);
                break;
              case T_PERIOD.BIMONTHLY:
                AddDaysToDueDates (-4);
                AddMonthsToNextDate (2);
                break;
              case T_PERIOD.QUARTERLY:
                AddDaysToDueDates (-4);
                AddMonthsToNextDate (3);
                break;
              case T_PERIOD.SIXMONTHLY:
                AddDaysToDueDates (-4);
                AddMonthsToNextDate (6);
                break;
              case T_PERIOD.ANNUALLY:
                AddDaysToDueDates (-4);
                AddMonthsToNextDate (12);
                break;
              case T_PERIOD.BIANNUALLY:
                AddDaysToDueDates (-4);
                AddMonthsToNextDate (24);
                break;
            }
            break;

          case T_PERIOD.MONTHLY:
            switch (N)
            {
              // From a month-based period to a week-based one, NextDate is stepped back one old
              // period with no check, then forward by the new period in weeks if that lands after
              // today. Example: NextDate 1 Feb and today 5 Jan, changed to WEEKLY, give 1 Jan and
              // then 8 Jan.
              case T_PERIOD.WEEKLY:
                AddPeriodToNextDate (-1);
                AddDaysToNextDate (1);
                break;
              case T_PERIOD.TWO_WEEKLY:
                AddPeriodToNextDate (-1);
                AddDaysToNextDate (2);
                break;
              case T_PERIOD.FOUR_WEEKLY:
                AddPeriodToNextDate (-1);
                AddDaysToNextDate (4);
                break;
              // Between month-based periods one conditional shift by the difference in months is
              // used: 1 Feb becomes 1 Mar, two months after a 1 Jan first invoice.
              case T_PERIOD.BIMONTHLY:
                AddMonthsToNextDate (1);
                break;
              case T_PERIOD.QUARTERLY:
                AddMonthsToNextDate (2);
                break;
              case T_PERIOD.SIXMONTHLY:
                AddMonthsToNextDate (5);
                break;
              case T_PERIOD.ANNUALLY:
                AddMonthsToNextDate (11);
                break;
              case T_PERIOD.BIANNUALLY:
                AddMonthsToNextDate (23);
                break;
            }
            break;

          case T_PERIOD.BIMONTHLY:
            switch (N)
            {
              case T_PERIOD.WEEKLY:
                AddPeriodToNextDate (-2);
                AddDaysToNextDate (1);
                break;
              case T_PERIOD.TWO_WEEKLY:
                AddPeriodToNextDate (-2);
                AddDaysToNextDate (2);
                break;
              case T_PERIOD.FOUR_WEEKLY:
                AddPeriodToNextDate (-2);
                AddDaysToNextDate (4);
                break;
              // Backward shifts still go through the conditional helper, so 1 Mar moves to 1 Feb
              // only if 1 Feb is after today; otherwise NextDate stays 1 Mar.
              case T_PERIOD.MONTHLY:
                AddMonthsToNextDate (-1);
                break;
              case T_PERIOD.QUARTERLY:
                AddMonthsToNextDate (1);
                break;
              case T_PERIOD.SIXMONTHLY:
                AddMonthsToNextDate (4);
                break;
              case T_PERIOD.ANNUALLY:
                AddMonthsToNextDate (10);
                break;
              case T_PERIOD.BIANNUALLY:
                AddMonthsToNextDate (22);
                break;
            }
            break;

          case T_PERIOD.QUARTERLY:
            switch (N)
            {
              case T_PERIOD.WEEKLY:
                AddPeriodToNextDate (-3);
                AddDaysToNextDate (1);
                break;
              case T_PERIOD.TWO_WEEKLY:
                AddPeriodToNextDate (-3);
                AddDaysToNextDate (2);
                break;
              case T_PERIOD.FOUR_WEEKLY:
                AddPeriodToNextDate (-3);
                AddDaysToNextDate (4);
                break;
              case T_PERIOD.MONTHLY:
                AddMonthsToNextDate (-2);
                break;
              case T_PERIOD.BIMONTHLY:
                AddMonthsToNextDate (-1);
                break;
              case T_PERIOD.SIXMONTHLY:
                AddMonthsToNextDate (3);
                break;
              case T_PERIOD.ANNUALLY:
                AddMonthsToNextDate (9);
                break;
              case T_PERIOD.BIANNUALLY:
                AddMonthsToNextDate (21);
                break;
            }
            break;

          // The offsets follow the same rule: the new period in months minus six, such as -5 for
          // MONTHLY and 18 for BIANNUALLY.
          case T_PERIOD.SIXMONTHLY:
            switch (N)
            {
              case T_PERIOD.WEEKLY:
                AddPeriodToNextDate (-6);
                AddDaysToNextDate (1);
                break;
              case T_PERIOD.TWO_WEEKLY:
                AddPeriodToNextDate (-6);
                AddDaysToNextDate (2);
                break;
              case T_PERIOD.FOUR_WEEKLY:
                AddPeriodToNextDate (-6);
                AddDaysToNextDate (4);
                break;
              case T_PERIOD.MONTHLY:
                AddMonthsToNextDate (-5);
                break;
              case T_PERIOD.BIMONTHLY:
                AddMonthsToNextDate (-4);
                break;
              case T_PERIOD.QUARTERLY:
                AddMonthsToNextDate (-3);
                break;
              case T_PERIOD.ANNUALLY:
                AddMonthsToNextDate (6);
                break;
              case T_PERIOD.BIANNUALLY:
                AddMonthsToNextDate (18);
                break;
            }
            break;

          case T_PERIOD.ANNUALLY:
            switch (N)
            {
              case T_PERIOD.WEEKLY:
                AddPeriodToNextDate (-12);
                AddDaysToNextDate (1);
                break;
              case T_PERIOD.TWO_WEEKLY:
                AddPeriodToNextDate (-12);
                AddDaysToNextDate (2);
                break;
              case T_PERIOD.FOUR_WEEKLY:
                AddPeriodToNextDate (-12);
                AddDaysToNextDate (4);
                break;
              case T_PERIOD.MONTHLY:
                AddMonthsToNextDate (-11);
                break;
              case T_PERIOD.BIMONTHLY:
                AddMonthsToNextDate (-10);
                break;
              case T_PERIOD.QUARTERLY:
                AddMonthsToNextDate (-9);
                break;
              case T_PERIOD.SIXMONTHLY:
                AddMonthsToNextDate (-6);
                break;
              case T_PERIOD.BIANNUALLY:
                AddMonthsToNextDate (12);
                break;
            }
            break;

          // Every target here is shorter, so each shift is backwards and is dropped if it would
          // reach today or earlier.
          case T_PERIOD.BIANNUALLY:
            switch (N)
            {
              case T_PERIOD.WEEKLY:
                AddPeriodToNextDate (-24);
                AddDaysToNextDate (1);
                break;
              case T_PERIOD.TWO_WEEKLY:
                AddPeriodToNextDate (-24);
                AddDaysToNextDate (2);
                break;
              case T_PERIOD.FOUR_WEEKLY:
                AddPeriodToNextDate (-24);
                AddDaysToNextDate (4);
                break;
              case T_PERIOD.MONTHLY:
                AddMonthsToNextDate (-23);
                break;
              case T_PERIOD.BIMONTHLY:
                AddMonthsToNextDate (-22);
                break;
              case T_PERIOD.QUARTERLY:
                AddMonthsToNextDate (-21);
                break;
              case T_PERIOD.SIXMONTHLY:
                AddMonthsToNextDate (-18);
                break;
              case T_PERIOD.ANNUALLY:
                AddMonthsToNextDate (-12);
                break;
            }
            break;
        }
      }
      // Period is replaced in every case, even when NextDate was left alone, so later DateAfter
      // calls step by the new period.
      Period = NewPeriod;
      return NextDate;
    }




    /// <summary>
    /// Lists due dates from NextDate up to and including CheckDate, stopping once the cap is
    /// reached; NextDate and NumInvoicesRaised are not changed. Example: monthly, NextDate 1 Mar,
    /// 10 raised of 12, CheckDate 15 May lists 1 Mar and 1 Apr; the count then hits 12, so 1 May is
    /// skipped and NumRaised is 12. If NextDate is after CheckDate, the list is empty.
    /// </summary>
    public List<DateTime> DueDates (DateTime CheckDate, out int NumRaised)
    {
      List<DateTime> Dates = new List<DateTime> ();
      DateTime RaiseA = NextDate;
      NumRaised = NumInvoicesRaised;
      // add invoices up to the check date
      while (RaiseA.CompareTo (CheckDate) <= 0 && !NumberOfRequiredInvoicesAlreadyRaised (NumRaised))
      {
        NumRaised++;
        Dates.Add (RaiseA);
        // Each date steps from the previous one, so a month-end clamp carries on: in a non-leap
        // year 31 Jan gives 28 Feb and then 28 Mar.
        RaiseA = DateAfter (RaiseA);
      }
      return Dates;
    }


    /// <summary>
    /// Runs the same loop as DueDates but only counts, changing no state; for monthly, NextDate 1
    /// Mar, 10 of 12 raised and CheckDate 15 May it returns 2.
    /// </summary>
    public int NumberOfDueAutoInvoices (DateTime CheckDate)
    {
     
      DateTime NextDates = NextDate; 
      int NewNumInvoicesRaised = NumInvoicesRaised;
      // find a really rough guess on the number of invoices required when it has been a 
      // really long time since we last checked all recurring invoices
      while (NextDates.CompareTo(CheckDate) <= 0 && 
             !NumberOfRequiredInvoicesAlreadyRaised (NewNumInvoicesRaised))
      {
        NewNumInvoicesRaised++;
        NextDates = DateAfter(NextDates);
      }
      // Zero when NextDate is after CheckDate or the cap was already reached.
      return NewNumInvoicesRaised - NumInvoicesRaised; 
    }




    /// <summary>
    /// Loads from a DataRow whose column names differ from the XML element names, such as
    /// RecurringPeriod for Period and Recurring for Enabled. A null row changes nothing, and true
    /// is returned on every path.
    /// </summary>
    public bool LoadFromData (DataRow Row)
    {
      if (Row != null)
      {
        NumInvoices = DataGetterSetters.GetInt32 ("InvoiceNTimes", Row);
        // Same code table as the XML loader: 0 or any unknown value is MONTHLY.
        int period = DataGetterSetters.GetInt32 ("RecurringPeriod", Row);
        switch (period)
        {
          case 1:
            Period = T_PERIOD.BIMONTHLY;
            break;
          case 2:
            Period = T_PERIOD.QUARTERLY;
            break;
          case 3:
            Period = T_PERIOD.SIXMONTHLY;
            break;
          case 4:
            Period = T_PERIOD.ANNUALLY;
            break;
          case 5:
            Period = T_PERIOD.WEEKLY;
            break;
          case 6:
            Period = T_PERIOD.FOUR_WEEKLY;
            break;
          case 7:
            Period = T_PERIOD.BIANNUALLY;
            break;
          case 8:
            Period = T_PERIOD.TWO_WEEKLY;
            break;
          default:
            Period = T_PERIOD.MONTHLY;
            break;
        }
        NumInvoicesRaised = DataGetterSetters.GetInt32 ("NumberOfInvoicesRaised", Row);
        InvoiceIndefinitely = DataGetterSetters.GetBool ("InvoiceIndefinitely", Row);
        NextDate = DataGetterSetters.GetDateTime ("RecurringNextDate", Row);
        Enabled = DataGetterSetters.GetBool ("Recurring", Row);
      }
      return true;
    }



    /// <summary>
    /// Writes into the existing columns of Row as the inverse of the DataRow LoadFromData. A null
    /// row writes nothing, and true is returned either way.
    /// </summary>
    public bool AddToData (DataRow Row)
    {
      if (Row != null)
      {
        int period;          
        // Cases are listed in enum order, but the codes match the XML save table, so a period
        // reads back the same from either store.
        switch(Period)
        {
          case T_PERIOD.WEEKLY:
            period = 5;
            break;

          case T_PERIOD.TWO_WEEKLY:
            period = 8;
            break;

          case T_PERIOD.FOUR_WEEKLY:
            period = 6;
            break;

          case T_PERIOD.MONTHLY:
            period = 0;
            break;

          case T_PERIOD.BIMONTHLY:
            period = 1;
            break;

          case T_PERIOD.QUARTERLY:
            period = 2;
            break;

          case T_PERIOD.SIXMONTHLY:
            period = 3;
            break;

          case T_PERIOD.ANNUALLY:
            period = 4;
            break;

          case T_PERIOD.BIANNUALLY:
            period = 7;
            break;

          default:
            period = 0;
            break;
        }

        // The code is stored as its string form, while the flags, counts and date are stored as
        // typed values.
        Row["RecurringPeriod"] = period.ToString ();
        Row["InvoiceIndefinitely"] = InvoiceIndefinitely;
        Row["InvoiceNTimes"] = InvoiceNTimes;
        Row["NumberOfInvoicesRaised"] = NumberOfInvoicesRaised;
        Row["RecurringNextDate"] = NextDate;
        Row["Recurring"] = Enabled;
      }
      return true;
    }
  }
}
