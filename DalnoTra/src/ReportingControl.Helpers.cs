/*
 * Gives ReportingControl a flat set of static, non-inlined helpers, most of which take loosely
 * typed object arguments, cast them to a concrete WinForms, drawing, printing or data type, and
 * then do one thing: read or write a property, add or remove an event handler, or make a single
 * call. Results are meant to be passed back in: the collection from GetComboBoxItems is what the
 * combo item helpers cast, the graphics from GetGraphics is what the drawing helpers take, and a
 * CDataAccess yields the customer list, control data and company data that other helpers read and
 * write. The helpers keep no state of their own. An argument of the wrong runtime type makes its
 * cast throw InvalidCastException, and a null argument that gets dereferenced throws
 * NullReferenceException.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using Outlook = Microsoft.Office.Interop.Outlook;

using b = global::CComponentGlobals;
using EASendMail;
using ElneZo;

namespace DalnoTra
{
    public partial class ReportingControl : System.Windows.Forms.UserControl, b.z
    {
        #region control helpers
        /// <summary>
        /// Visible on a parent also controls whether children show, so setting true on a child
        /// whose parent is hidden still leaves it unseen.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetVisible( object control, bool visible )
        {
            ( ( System.Windows.Forms.Control )control ).Visible = visible;
        }

        /// <summary>
        /// Only a Label passes the cast, and the style changes just the frame drawn around the
        /// text.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetLabelBorderStyle( object label, System.Windows.Forms.BorderStyle style )
        {
            ( ( System.Windows.Forms.Label )label ).BorderStyle = style;
        }

        /// <summary>
        /// The handler must be a System.EventHandler, since a delegate of another type fails the
        /// cast. Subscribing the same handler twice makes it run twice for each click.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void AddClick( object control, object handler )
        {
            ( ( System.Windows.Forms.Control )control ).Click += ( System.EventHandler )handler;
        }

        /// <summary>
        /// RoundPanel comes from TaskPanelLibrary, so this helper and the other RoundPanel setters
        /// only assign the property and take on whatever checks that library applies.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetRoundPanelBorderColor( object panel, System.Drawing.Color color )
        {
            ( ( TaskPanelLibrary.RoundPanel )panel ).BorderColor = color;
        }

        /// <summary>
        /// Width is passed in as an int with no range check here.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetRoundPanelBorderWidth( object panel, int width )
        {
            ( ( TaskPanelLibrary.RoundPanel )panel ).BorderWidth = width;
        }

        /// <summary>
        /// Returns the named system colour, with alpha 255 and RGB 255,255,255.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static System.Drawing.Color GetWhite()
        {
            return System.Drawing.Color.White;
        }

        /// <summary>
        /// Fill colour is set separately from the border colour, so changing one leaves the other
        /// as it was.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetRoundPanelFillColor( object panel, System.Drawing.Color color )
        {
            ( ( TaskPanelLibrary.RoundPanel )panel ).FillColor = color;
        }

        /// <summary>
        /// The radius is forwarded unchecked, and any limit on it belongs to RoundPanel.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetRoundPanelRadius( object panel, int radius )
        {
            ( ( TaskPanelLibrary.RoundPanel )panel ).Radius = radius;
        }

        /// <summary>
        /// Only the boolean is stored on the panel, and RoundPanel decides how it is drawn.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetRoundPanelRoundBottom( object panel, bool roundBottom )
        {
            ( ( TaskPanelLibrary.RoundPanel )panel ).RoundBottom = roundBottom;
        }

        /// <summary>
        /// Turns the shadow on or off. Its colour and width are set by the two shadow helpers
        /// further down.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetRoundPanelShadow( object panel, bool shadow )
        {
            ( ( TaskPanelLibrary.RoundPanel )panel ).Shadow = shadow;
        }

        /// <summary>
        /// Returns the named system colour, with alpha 255 and RGB 0,0,0.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static System.Drawing.Color GetBlack()
        {
            return System.Drawing.Color.Black;
        }

        /// <summary>
        /// The colour only shows when the panel's Shadow flag is on, if RoundPanel honours that
        /// flag when it draws.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetRoundPanelShadowColor( object panel, System.Drawing.Color color )
        {
            ( ( TaskPanelLibrary.RoundPanel )panel ).ShadowColor = color;
        }

        /// <summary>
        /// The width is forwarded to RoundPanel as given.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetRoundPanelShadowWidth( object panel, int width )
        {
            ( ( TaskPanelLibrary.RoundPanel )panel ).ShadowWidth = width;
        }

        /// <summary>
        /// With TabStop false the radio button is left out of Tab key focus order but can still be
        /// clicked.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetRadioButtonTabStop( object radioButton, bool tabStop )
        {
            ( ( System.Windows.Forms.RadioButton )radioButton ).TabStop = tabStop;
        }

        /// <summary>
        /// CheckedChanged fires both when the button becomes checked and when it becomes unchecked,
        /// so a handler has to read Checked to tell which.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void AddRadioButtonCheckedChanged( object radioButton, object handler )
        {
            ( ( System.Windows.Forms.RadioButton )radioButton ).CheckedChanged += ( System.EventHandler )handler;
        }

        /// <summary>
        /// CustomFormat is a string pattern, so a non-string argument fails the cast.
        /// DateTimePicker only uses it while Format is DateTimePickerFormat.Custom.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetDateTimePickerCustomFormat( object picker, object format )
        {
            ( ( System.Windows.Forms.DateTimePicker )picker ).CustomFormat = ( string )format;
        }

        /// <summary>
        /// The CustomFormat pattern takes effect only when this is set to Custom.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetDateTimePickerFormat( object picker, System.Windows.Forms.DateTimePickerFormat format )
        {
            ( ( System.Windows.Forms.DateTimePicker )picker ).Format = format;
        }

        /// <summary>
        /// ValueChanged is also raised when Value is set from code, such as through
        /// SetDateTimePickerValue, if the value actually changes.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void AddDateTimePickerValueChanged( object picker, object handler )
        {
            ( ( System.Windows.Forms.DateTimePicker )picker ).ValueChanged += ( System.EventHandler )handler;
        }

        /// <summary>
        /// Height is in pixels. The ComboBox rejects values below one with
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetComboBoxDropDownHeight( object comboBox, int height )
        {
            ( ( System.Windows.Forms.ComboBox )comboBox ).DropDownHeight = height;
        }

        /// <summary>
        /// DropDownList limits the user to the listed items, while DropDown also allows typed text.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetComboBoxDropDownStyle( object comboBox, System.Windows.Forms.ComboBoxStyle style )
        {
            ( ( System.Windows.Forms.ComboBox )comboBox ).DropDownStyle = style;
        }

        /// <summary>
        /// The cast is to ListControl, so this works for both ComboBox and ListBox.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetFormattingEnabled( object listControl, bool enabled )
        {
            ( ( System.Windows.Forms.ListControl )listControl ).FormattingEnabled = enabled;
        }

        /// <summary>
        /// When true, the drop-down is resized so that it shows only whole items.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetComboBoxIntegralHeight( object comboBox, bool integralHeight )
        {
            ( ( System.Windows.Forms.ComboBox )comboBox ).IntegralHeight = integralHeight;
        }

        /// <summary>
        /// SelectedIndexChanged is also raised when SelectedIndex is set from code, such as through
        /// SetSelectedIndex, so an attached handler runs then too.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void AddComboBoxSelectedIndexChanged( object comboBox, object handler )
        {
            ( ( System.Windows.Forms.ComboBox )comboBox ).SelectedIndexChanged += ( System.EventHandler )handler;
        }

        /// <summary>
        /// The cast is to ButtonBase, so Button, CheckBox and RadioButton are all accepted.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetButtonImageAlign( object button, System.Drawing.ContentAlignment alignment )
        {
            ( ( System.Windows.Forms.ButtonBase )button ).ImageAlign = alignment;
        }

        /// <summary>
        /// Returns the combo's ObjectCollection as an object. AddComboBoxItemRange,
        /// AddComboBoxItem, GetComboBoxItemCount, RemoveComboBoxItemAt and ClearComboBoxItems
        /// expect this collection, not the ComboBox itself.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static object GetComboBoxItems( object comboBox )
        {
            return ( ( System.Windows.Forms.ComboBox )comboBox ).Items;
        }

        /// <summary>
        /// The range must cast to object[], and array covariance lets a string[] pass. An int[]
        /// fails the cast because value-type arrays are not covariant.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void AddComboBoxItemRange( object items, object range )
        {
            ( ( System.Windows.Forms.ComboBox.ObjectCollection )items ).AddRange( ( object[] )range );
        }

        /// <summary>
        /// With DockStyle.Fill the container takes all the space its parent has left.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetSplitContainerDock( object splitContainer, System.Windows.Forms.DockStyle dock )
        {
            ( ( System.Windows.Forms.SplitContainer )splitContainer ).Dock = dock;
        }

        /// <summary>
        /// The fixed panel keeps its size when the container is resized, and the other panel takes
        /// all of the change.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetSplitContainerFixedPanel( object splitContainer, System.Windows.Forms.FixedPanel fixedPanel )
        {
            ( ( System.Windows.Forms.SplitContainer )splitContainer ).FixedPanel = fixedPanel;
        }

        /// <summary>
        /// When true, the user cannot drag the splitter. SplitterDistance can still be set from
        /// code.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetSplitContainerIsSplitterFixed( object splitContainer, bool isFixed )
        {
            ( ( System.Windows.Forms.SplitContainer )splitContainer ).IsSplitterFixed = isFixed;
        }

        /// <summary>
        /// Orientation.Vertical puts the panels side by side with an upright splitter, and
        /// Horizontal stacks them.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetSplitContainerOrientation( object splitContainer, System.Windows.Forms.Orientation orientation )
        {
            ( ( System.Windows.Forms.SplitContainer )splitContainer ).Orientation = orientation;
        }

        /// <summary>
        /// Distance is in pixels from the left or top edge, depending on Orientation, so setting
        /// Orientation first keeps the value measured along the intended axis.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetSplitContainerSplitterDistance( object splitContainer, int distance )
        {
            ( ( System.Windows.Forms.SplitContainer )splitContainer ).SplitterDistance = distance;
        }

        /// <summary>
        /// The splitter bar's thickness is in pixels.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetSplitContainerSplitterWidth( object splitContainer, int width )
        {
            ( ( System.Windows.Forms.SplitContainer )splitContainer ).SplitterWidth = width;
        }

        /// <summary>
        /// The handler has to be a ReportPaintControl.PaintHandler, and a plain EventHandler or
        /// PaintEventHandler fails the cast.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void AddReportPaintEvent( object paintControl, object handler )
        {
            ( ( ReportPaintControl )paintControl ).PaintEvent += ( ReportPaintControl.PaintHandler )handler;
        }

        /// <summary>
        /// Scaling compares these design-time dimensions with current ones. For example, a design
        /// value of (6,13) shown where the current value is (12,26) doubles control sizes.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetAutoScaleDimensions( object container, System.Drawing.SizeF dimensions )
        {
            ( ( System.Windows.Forms.ContainerControl )container ).AutoScaleDimensions = dimensions;
        }

        /// <summary>
        /// The mode decides what AutoScaleDimensions is measured against, such as font size or DPI.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetAutoScaleMode( object container, System.Windows.Forms.AutoScaleMode mode )
        {
            ( ( System.Windows.Forms.ContainerControl )container ).AutoScaleMode = mode;
        }

        /// <summary>
        /// The cast is to ReportingControl because DoubleBuffered is protected and can only be
        /// reached from inside this class. Double buffering draws off-screen first, which reduces
        /// flicker on repaint.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetDoubleBuffered( object control, bool doubleBuffered )
        {
            ( ( ReportingControl )control ).DoubleBuffered = doubleBuffered;
        }

        /// <summary>
        /// SizeChanged fires after every size change, including ones made from code through
        /// SetHeight.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void AddSizeChanged( object control, object handler )
        {
            ( ( System.Windows.Forms.Control )control ).SizeChanged += ( System.EventHandler )handler;
        }

        /// <summary>
        /// Pass true to run any layout held back since SuspendLayout, or false to keep it pending
        /// until the next layout pass.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void ResumeControlLayout( object control, bool performLayout )
        {
            ( ( System.Windows.Forms.Control )control ).ResumeLayout( performLayout );
        }

        /// <summary>
        /// Forces a layout pass right away, even when no layout is pending.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void PerformControlLayout( object control )
        {
            ( ( System.Windows.Forms.Control )control ).PerformLayout();
        }

        /// <summary>
        /// Same call as ResumeControlLayout, forwarding the performLayout flag to
        /// Control.ResumeLayout.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void ResumeLayoutOf( object control, bool performLayout )
        {
            ( ( System.Windows.Forms.Control )control ).ResumeLayout( performLayout );
        }

        /// <summary>
        /// Takes no arguments, returns nothing and forwards one static call.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void RunUtilitiesRoutine()
        {
            u.bt.yvq();
        }

        /// <summary>
        /// Returns the named system colour AliceBlue.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static System.Drawing.Color GetAliceBlue()
        {
            return System.Drawing.Color.AliceBlue;
        }

        /// <summary>
        /// Bottom is Top plus Height in the parent's coordinates, so a control at Top 40 with
        /// Height 25 gives 65.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static int GetBottom( object control )
        {
            return ( ( System.Windows.Forms.Control )control ).Bottom;
        }

        /// <summary>
        /// Moves the control vertically and keeps its height, which changes Bottom by the same
        /// amount.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetTop( object control, int top )
        {
            ( ( System.Windows.Forms.Control )control ).Top = top;
        }

        /// <summary>
        /// Height includes borders and any non-client area, not only the client rectangle.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static int GetHeight( object control )
        {
            return ( ( System.Windows.Forms.Control )control ).Height;
        }

        /// <summary>
        /// Setting Height raises SizeChanged and Resize if the value changes.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetHeight( object control, int height )
        {
            ( ( System.Windows.Forms.Control )control ).Height = height;
        }

        /// <summary>
        /// Expects the ObjectCollection from GetComboBoxItems, not the ComboBox.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static int GetComboBoxItemCount( object items )
        {
            return ( ( System.Windows.Forms.ComboBox.ObjectCollection )items ).Count;
        }

        /// <summary>
        /// The index must be from 0 to Count minus one, or ArgumentOutOfRangeException is thrown.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void RemoveComboBoxItemAt( object items, int index )
        {
            ( ( System.Windows.Forms.ComboBox.ObjectCollection )items ).RemoveAt( index );
        }

        /// <summary>
        /// Removal needs a delegate equal to the one added, meaning the same method and target.
        /// Removing one that was never added does nothing.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void RemoveCheckBoxCheckedChanged( object checkBox, object handler )
        {
            ( ( System.Windows.Forms.CheckBox )checkBox ).CheckedChanged -= ( System.EventHandler )handler;
        }

        /// <summary>
        /// Removes one subscription of the handler, so a handler added twice still runs once
        /// afterwards.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void RemoveClick( object control, object handler )
        {
            ( ( System.Windows.Forms.Control )control ).Click -= ( System.EventHandler )handler;
        }
        #endregion

        #region data access helpers
        /// <summary>
        /// Returns the ControlData property as an object. The control-data helpers cast their
        /// argument to CControlData.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static object GetControlData( object dataAccess )
        {
            return ( ( CDataAccess )dataAccess ).ControlData;
        }

        /// <summary>
        /// Throws InvalidCastException unless given a CControlData.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static bool GetAlternateReportLines( object controlData )
        {
            return ( ( CControlData )controlData ).AlternateReportLines;
        }

        /// <summary>
        /// Raises CheckedChanged only when the value actually changes.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetCheckBoxChecked( object checkBox, bool isChecked )
        {
            ( ( System.Windows.Forms.CheckBox )checkBox ).Checked = isChecked;
        }

        /// <summary>
        /// Disabling a container also disables input to all of its children.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetEnabled( object control, bool enabled )
        {
            ( ( System.Windows.Forms.Control )control ).Enabled = enabled;
        }

        /// <summary>
        /// Reads the colour kept with the alternate-lines setting. It is a separate property from
        /// AlternateReportLines.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static System.Drawing.Color GetAlternateReportLineColor( object controlData )
        {
            return ( ( CControlData )controlData ).AlternateReportLineColor;
        }

        /// <summary>
        /// Reads the current check state of a two-state CheckBox.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static bool GetCheckBoxChecked( object checkBox )
        {
            return ( ( System.Windows.Forms.CheckBox )checkBox ).Checked;
        }

        /// <summary>
        /// If BackColor was never set, a control returns its parent's BackColor, so the value may
        /// come from a container.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static System.Drawing.Color GetBackColor( object control )
        {
            return ( ( System.Windows.Forms.Control )control ).BackColor;
        }

        /// <summary>
        /// Changes only the in-memory CControlData. SaveControlData has to be called afterwards for
        /// CDataAccess to store it.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetAlternateReportLines( object controlData, bool value )
        {
            ( ( CControlData )controlData ).AlternateReportLines = value;
        }

        /// <summary>
        /// CDataAccess.Save receives the CControlData object passed in, so changes made through
        /// SetAlternateReportLines are only saved by this call.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SaveControlData( object dataAccess, object controlData )
        {
            ( ( CDataAccess )dataAccess ).Save( ( CControlData )controlData );
        }

        /// <summary>
        /// Same equality rule as the other remove helpers: the delegate must match the target and
        /// method that were added.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void RemoveComboBoxSelectedIndexChanged( object comboBox, object handler )
        {
            ( ( System.Windows.Forms.ComboBox )comboBox ).SelectedIndexChanged -= ( System.EventHandler )handler;
        }

        /// <summary>
        /// Clearing the items resets SelectedIndex to -1.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void ClearComboBoxItems( object items )
        {
            ( ( System.Windows.Forms.ComboBox.ObjectCollection )items ).Clear();
        }

        /// <summary>
        /// Returns a string from the project's resources. Its text is whatever the resource file
        /// holds.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static object GetAnyCustomerFilterValue()
        {
            return DalnoTra.Properties.Resources.ANY_CUSTOMER_FILTER_VALUE;
        }

        /// <summary>
        /// Returns the index where the item was placed, which is the end of the list unless the
        /// ComboBox is sorted. For example, with three unsorted items it returns 3.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static int AddComboBoxItem( object items, object item )
        {
            return ( ( System.Windows.Forms.ComboBox.ObjectCollection )items ).Add( item );
        }

        /// <summary>
        /// Returns the CustomerDataList property. GetCustomerAtIndex and GetNumberOfCustomers cast
        /// their argument to CCustomerDataList.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static object GetCustomerDataList( object dataAccess )
        {
            return ( ( CDataAccess )dataAccess ).CustomerDataList;
        }

        /// <summary>
        /// The index is passed unchanged to CCustomerDataList.CustomerAtIndex, and any range
        /// checking is done there.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static object GetCustomerAtIndex( object customerList, int index )
        {
            return ( ( CCustomerDataList )customerList ).CustomerAtIndex( index );
        }

        /// <summary>
        /// Casts to CCustomerData and returns CompanyName as an object. SetSpecificCustomer and
        /// StringsEqual treat names as strings.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static object GetCompanyName( object customer )
        {
            return ( ( CCustomerData )customer ).CompanyName;
        }

        /// <summary>
        /// Reads the AnyCustomer flag on the invoice report filter.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static bool GetAnyCustomer( object filter )
        {
            return ( ( CInvoiceReportFilter )filter ).AnyCustomer;
        }

        /// <summary>
        /// Returns SpecificCustomer as an object so it can be passed straight to StringsEqual.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static object GetSpecificCustomer( object filter )
        {
            return ( ( CInvoiceReportFilter )filter ).SpecificCustomer;
        }

        /// <summary>
        /// String equality compares content by ordinal and case-sensitively. "Acme" equals "Acme"
        /// but not "acme". Two nulls are equal, a single null is not, and a non-string argument
        /// fails the cast.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static bool StringsEqual( object first, object second )
        {
            return ( string )first == ( string )second;
        }

        /// <summary>
        /// Reads NumberOfCustomers from the list and forwards it unchanged.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static int GetNumberOfCustomers( object customerList )
        {
            return ( ( CCustomerDataList )customerList ).NumberOfCustomers;
        }

        /// <summary>
        /// Valid values run from -1, which clears the selection, to Count minus one. Anything else
        /// throws ArgumentOutOfRangeException. A change raises SelectedIndexChanged.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetSelectedIndex( object listControl, int index )
        {
            ( ( System.Windows.Forms.ListControl )listControl ).SelectedIndex = index;
        }

        /// <summary>
        /// Removing a handler that was never subscribed leaves the event unchanged.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void RemoveDateTimePickerValueChanged( object picker, object handler )
        {
            ( ( System.Windows.Forms.DateTimePicker )picker ).ValueChanged -= ( System.EventHandler )handler;
        }

        /// <summary>
        /// Returns the filter's FromDate, including its time-of-day part.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static System.DateTime GetFromDate( object filter )
        {
            return ( ( CInvoiceReportFilter )filter ).FromDate;
        }

        /// <summary>
        /// The value must lie between the picker's MinDate and MaxDate, or
        /// ArgumentOutOfRangeException is thrown. A change raises ValueChanged.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetDateTimePickerValue( object picker, System.DateTime value )
        {
            ( ( System.Windows.Forms.DateTimePicker )picker ).Value = value;
        }

        /// <summary>
        /// Returns the filter's ToDate unchanged.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static System.DateTime GetToDate( object filter )
        {
            return ( ( CInvoiceReportFilter )filter ).ToDate;
        }

        /// <summary>
        /// Returns the filter's nested T_DATE_SPECIFIER value.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static CInvoiceReportFilter.T_DATE_SPECIFIER GetDateCriterion( object filter )
        {
            return ( ( CInvoiceReportFilter )filter ).DateCriterion;
        }

        /// <summary>
        /// Checking a radio button with AutoCheck on unchecks the other radio buttons in the same
        /// container, so their CheckedChanged handlers run too.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetRadioButtonChecked( object radioButton, bool isChecked )
        {
            ( ( System.Windows.Forms.RadioButton )radioButton ).Checked = isChecked;
        }

        /// <summary>
        /// The delegate must equal the one that was added for the removal to take effect.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void RemoveRadioButtonCheckedChanged( object radioButton, object handler )
        {
            ( ( System.Windows.Forms.RadioButton )radioButton ).CheckedChanged -= ( System.EventHandler )handler;
        }

        /// <summary>
        /// Returns the filter's nested T_PAID_FILTER value.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static CInvoiceReportFilter.T_PAID_FILTER GetPaidFilter( object filter )
        {
            return ( ( CInvoiceReportFilter )filter ).PaidFilter;
        }

        /// <summary>
        /// Returns -1 when nothing is selected.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static int GetSelectedIndex( object listControl )
        {
            return ( ( System.Windows.Forms.ListControl )listControl ).SelectedIndex;
        }

        /// <summary>
        /// Calls the filter's SetAnyCustomer method, which is separate from reading the AnyCustomer
        /// property.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void FilterSetAnyCustomer( object filter )
        {
            ( ( CInvoiceReportFilter )filter ).SetAnyCustomer();
        }

        /// <summary>
        /// The customer must be a string or null, since any other type fails the cast.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetSpecificCustomer( object filter, object customer )
        {
            ( ( CInvoiceReportFilter )filter ).SpecificCustomer = ( string )customer;
        }

        /// <summary>
        /// Returns the picker's full DateTime, including time of day, even when only the date is
        /// shown.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static System.DateTime GetDateTimePickerValue( object picker )
        {
            return ( ( System.Windows.Forms.DateTimePicker )picker ).Value;
        }

        /// <summary>
        /// Stores the value on the filter without comparing it with ToDate. IsEarlier and IsLater
        /// are there for such checks.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetFromDate( object filter, System.DateTime value )
        {
            ( ( CInvoiceReportFilter )filter ).FromDate = value;
        }

        /// <summary>
        /// Stores the value on the filter without comparing it with FromDate.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetToDate( object filter, System.DateTime value )
        {
            ( ( CInvoiceReportFilter )filter ).ToDate = value;
        }

        /// <summary>
        /// Reads the radio button's current Checked state.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static bool GetRadioButtonChecked( object radioButton )
        {
            return ( ( System.Windows.Forms.RadioButton )radioButton ).Checked;
        }

        /// <summary>
        /// Stores the T_DATE_SPECIFIER on the filter.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetDateCriterion( object filter, CInvoiceReportFilter.T_DATE_SPECIFIER value )
        {
            ( ( CInvoiceReportFilter )filter ).DateCriterion = value;
        }

        /// <summary>
        /// Stores the T_PAID_FILTER on the filter.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetPaidFilter( object filter, CInvoiceReportFilter.T_PAID_FILTER value )
        {
            ( ( CInvoiceReportFilter )filter ).PaidFilter = value;
        }

        /// <summary>
        /// Strictly less than, so equal instants return false. DateTime comparison looks only at
        /// ticks and ignores Kind, so 10:00 local and 10:00 UTC count as equal.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static bool IsEarlier( System.DateTime first, System.DateTime second )
        {
            return first < second;
        }

        /// <summary>
        /// Strictly greater than, so equal values make both IsEarlier and IsLater return false.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static bool IsLater( System.DateTime first, System.DateTime second )
        {
            return first > second;
        }

        /// <summary>
        /// Returns the CompanyData property. SetStartReportDate casts its argument to CCompanyData.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static object GetCompanyData( object dataAccess )
        {
            return ( ( CDataAccess )dataAccess ).CompanyData;
        }

        /// <summary>
        /// Sets StartReportDate on the in-memory CCompanyData.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetStartReportDate( object companyData, System.DateTime value )
        {
            ( ( CCompanyData )companyData ).StartReportDate = value;
        }

        /// <summary>
        /// Clear sets Count to zero but leaves the list's capacity as it was.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void ClearArrayList( object list )
        {
            ( ( System.Collections.ArrayList )list ).Clear();
        }

        /// <summary>
        /// Invalidate only marks the whole control for repainting. Paint runs later from the
        /// message loop, not during this call.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void InvalidateControl( object control )
        {
            ( ( System.Windows.Forms.Control )control ).Invalidate();
        }

        /// <summary>
        /// Returns the InvoiceDataList property as an object.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static object GetInvoiceDataList( object dataAccess )
        {
            return ( ( CDataAccess )dataAccess ).InvoiceDataList;
        }

        /// <summary>
        /// Returns the QuoteDataList property as an object.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static object GetQuoteDataList( object dataAccess )
        {
            return ( ( CDataAccess )dataAccess ).QuoteDataList;
        }
        #endregion

        #region report painting and printing helpers
        /// <summary>
        /// The Graphics belongs to the paint event and is only valid while that handler runs.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static object GetGraphics( object paintArgs )
        {
            return ( ( System.Windows.Forms.PaintEventArgs )paintArgs ).Graphics;
        }

        /// <summary>
        /// Brushes.White is a shared system brush and must not be disposed.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static object GetWhiteBrush()
        {
            return System.Drawing.Brushes.White;
        }

        /// <summary>
        /// The clip rectangle covers only the area that needs repainting, and can be smaller than
        /// the client rectangle.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static System.Drawing.Rectangle GetClipRectangle( object paintArgs )
        {
            return ( ( System.Windows.Forms.PaintEventArgs )paintArgs ).ClipRectangle;
        }

        /// <summary>
        /// The rectangle is in the graphics' current coordinates, so it is affected by any earlier
        /// TranslateGraphics call.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void FillGraphicsRectangle( object graphics, object brush, System.Drawing.Rectangle rectangle )
        {
            ( ( System.Drawing.Graphics )graphics ).FillRectangle( ( System.Drawing.Brush )brush, rectangle );
        }

        /// <summary>
        /// The header must be a string or null.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetPrinterHeader( object printer, object header )
        {
            ( ( CDataPrinter )printer ).Header = ( string )header;
        }

        /// <summary>
        /// The client rectangle starts at (0,0) and leaves out borders and scroll bars.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static System.Drawing.Rectangle GetClientRectangle( object control )
        {
            return ( ( System.Windows.Forms.Control )control ).ClientRectangle;
        }

        /// <summary>
        /// Passes the device context to CDataPrinter.ResetPrintPage, and that method decides what
        /// gets reset.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void PrinterResetPrintPage( object printer, object deviceContext )
        {
            ( ( CDataPrinter )printer ).ResetPrintPage( ( CDataPrinter.CDeviceContext )deviceContext );
        }

        /// <summary>
        /// Returns the number of elements in the ArrayList.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static int GetArrayListCount( object list )
        {
            return ( ( System.Collections.ArrayList )list ).Count;
        }

        /// <summary>
        /// Returns the index of the new element, which equals the Count before the call. For
        /// example, with three items it returns 3.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static int AddToArrayList( object list, object item )
        {
            return ( ( System.Collections.ArrayList )list ).Add( item );
        }

        /// <summary>
        /// Casts all four arguments to the types CDataPrinter.Initialise needs and returns its int
        /// result unchanged. The reports must be an ArrayList.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static int InitialisePrinter( object printer, object deviceContext, object dataAccess, object printOptions, object reports )
        {
            return ( ( CDataPrinter )printer ).Initialise( ( CDataPrinter.CDeviceContext )deviceContext, ( CDataAccess )dataAccess, ( CPrintOptions )printOptions, ( System.Collections.ArrayList )reports );
        }

        /// <summary>
        /// Same read as GetHeight, returning Control.Height.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static int GetHeightOf( object control )
        {
            return ( ( System.Windows.Forms.Control )control ).Height;
        }

        /// <summary>
        /// Width includes borders, so it can be wider than the client rectangle.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static int GetWidth( object control )
        {
            return ( ( System.Windows.Forms.Control )control ).Width;
        }

        /// <summary>
        /// A system metric in pixels that can differ with display settings, which is why it is read
        /// instead of hard-coded.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static int GetVerticalScrollBarWidth()
        {
            return System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
        }

        /// <summary>
        /// When the client area is smaller than this size, the control shows scroll bars so the
        /// rest can be reached.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetAutoScrollMinSize( object control, System.Drawing.Size size )
        {
            ( ( System.Windows.Forms.ScrollableControl )control ).AutoScrollMinSize = size;
        }

        /// <summary>
        /// Returns a string from the project's resources.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static object GetSalesBySalespersonReport()
        {
            return DalnoTra.Properties.Resources.SALES_BY_SALESPERSON_REPORT;
        }

        /// <summary>
        /// Returns a string from the project's resources.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static object GetQuotesBySalespersonReport()
        {
            return DalnoTra.Properties.Resources.QUOTES_BY_SALESPERSON_REPORT;
        }

        /// <summary>
        /// The scroll position is zero or negative. Scrolled down 120 pixels it gives Y = -120, so
        /// passing it to TranslateGraphics moves drawing up to match.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static System.Drawing.Point GetAutoScrollPosition( object control )
        {
            return ( ( System.Windows.Forms.ScrollableControl )control ).AutoScrollPosition;
        }

        /// <summary>
        /// The offset adds to the current transform, so two calls with dy -50 move drawing up by
        /// 100 in total.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void TranslateGraphics( object graphics, float dx, float dy )
        {
            ( ( System.Drawing.Graphics )graphics ).TranslateTransform( dx, dy );
        }

        /// <summary>
        /// Only output inside the region is drawn after this, until the clip is changed again.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SetGraphicsClip( object graphics, object region )
        {
            ( ( System.Drawing.Graphics )graphics ).Clip = ( System.Drawing.Region )region;
        }

        /// <summary>
        /// Returns the bool from CDataPrinter.PrintPage unchanged.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static bool PrinterPrintPage( object printer, object deviceContext )
        {
            return ( ( CDataPrinter )printer ).PrintPage( ( CDataPrinter.CDeviceContext )deviceContext );
        }

        /// <summary>
        /// Returns null for a control that has no container.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static object GetParentOf( object control )
        {
            return ( ( System.Windows.Forms.Control )control ).Parent;
        }

        /// <summary>
        /// The owner must be a Control, such as this ReportingControl. The document and dialog are
        /// forwarded to CReportSender.PrintReport unchanged.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SenderPrintReport( object sender, object owner, object reports, object dataAccess, object document, object printDialog )
        {
            ( ( CReportSender )sender ).PrintReport( ( System.Windows.Forms.Control )owner, ( System.Collections.ArrayList )reports, ( CDataAccess )dataAccess, ( System.Drawing.Printing.PrintDocument )document, ( System.Windows.Forms.PrintDialog )printDialog );
        }

        /// <summary>
        /// Forwards the reports, data access, document and preview dialog to
        /// CReportSender.PrintPreviewReport.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SenderPrintPreviewReport( object sender, object reports, object dataAccess, object document, object previewDialog )
        {
            ( ( CReportSender )sender ).PrintPreviewReport( ( System.Collections.ArrayList )reports, ( CDataAccess )dataAccess, ( System.Drawing.Printing.PrintDocument )document, ( System.Windows.Forms.PrintPreviewDialog )previewDialog );
        }

        /// <summary>
        /// The window handle is passed as a raw IntPtr with no check, and the file name must be a
        /// string or null.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void SenderEmailReport( object sender, System.IntPtr mainWindow, object reports, object dataAccess, object document, object fileName )
        {
            ( ( CReportSender )sender ).EmailReport( mainWindow, ( System.Collections.ArrayList )reports, ( CDataAccess )dataAccess, ( System.Drawing.Printing.PrintDocument )document, ( string )fileName );
        }
        #endregion
    }
}
