using System.Windows.Forms;
using System;
using System.Data;
using System.Net.Mail;
using System.Net.Mime;
using MessageBox = C1.Win.C1Ribbon.C1MessageBox;
using Microsoft.Win32;

namespace DalnoTra
{
public partial class CManagement:ElneZo.InterfaceData {
private DateTime lastPackTime;
private int id=0;
public int ID {
 [System.Runtime.CompilerServices.MethodImpl(
 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 get{return id;}
 [System.Runtime.CompilerServices.MethodImpl(
 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 set{id=value;}}
// *
// * The constructor
[System.Runtime.CompilerServices.MethodImpl(
System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public CManagement():base() {
 RunRuntimeCheck();
 // DateTime.Today has no time part, so a new record's pack date is midnight fifteen days before
 // the current day.
 LastPackTime=GetToday().AddDays(-15);
 xwf(this);
 // The identifier is assigned last, so a new record always leaves the constructor with ID -1,
 // whatever the earlier steps set.
 ID=-1;}//constructor

/// <summary>
///  Gets the LastPackTime, from the database product
/// </summary>
///  <value>
///  The LastPackTime is a DateTime object, from the database
///  </value>
partial void xwf(CManagement Management);
/// <summary>The name OpenCompanyFile (DalnoTraForm.ConstructorAndOpenCompany) uses for LastPackTime.</summary>
public DateTime LastPackDate { get { return LastPackTime; } set { LastPackTime = value; } }
public DateTime LastPackTime {
 [System.Runtime.CompilerServices.MethodImpl(
 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 get{return lastPackTime;}
 [System.Runtime.CompilerServices.MethodImpl(
 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 set{lastPackTime=value;}}
// *
// * This method loads the object with the data from the database.
/// <summary>
/// This method gets the data from the database.
/// @return <i>Returns true if successful</i>
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(
System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public bool GetFromRow(DataRow Row) {//GetFromRow for the Database
 // The stored field is assigned directly here, bypassing the LastPackTime setter.
 ID = GetInt32Field("ID",Row);
 lastPackTime = GetDateTimeField("LastPackDate",Row);
 // Returns true whenever both reads finish.
 return true;}//GetFromRow for the Database
// *
// * This method saves the object to the database.
[System.Runtime.CompilerServices.MethodImpl(
System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public bool AddToRow(DataRow Row) {
 // Only the date is written, and the row's ID column is never touched here.
 SetField(Row, "LastPackDate", lastPackTime);
 return true;}
// *
// * This method is only used as required for the constructor.
[System.Runtime.CompilerServices.MethodImpl(
System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void SetID(int TheID) {
 ID = TheID;}
// *
// * This method is used during the buildstructure only.
[System.Runtime.CompilerServices.MethodImpl(
System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public int GetID() {return ID;}
// End of Code

[System.Runtime.CompilerServices.MethodImpl(
System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool AlwaysTrue()
{return true;}
[System.Runtime.CompilerServices.MethodImpl(
System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool AlwaysFalse()
{return false;}
[System.Runtime.CompilerServices.MethodImpl(
System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void RunRuntimeCheck()
{u.bt.yvq();}

[System.Runtime.CompilerServices.MethodImpl(
System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static DateTime GetToday()
{return DateTime.Today;}

/// <summary>
/// The column name comes first and the row second, which is the reverse of SetField.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(
System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int GetInt32Field(object e,
object f)
{return ElneZo.DataGetterSetters.GetInt32((string)e,(DataRow)f);}
[System.Runtime.CompilerServices.MethodImpl(
System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static DateTime GetDateTimeField(object e,
object f)
{return ElneZo.DataGetterSetters.GetDateTime((string)e,(DataRow)f);}
/// <summary>
/// The row comes first and the column name second. A wrongly typed argument fails in the cast with
/// InvalidCastException.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(
System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetField(object e,
object f,
object g)
{((DataRow)e)[(string)f] = g;}

}//class CManagement:ElneZo.InterfaceData
}//namespace DalnoTra
