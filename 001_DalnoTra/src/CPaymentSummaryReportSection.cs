using System.Drawing;

namespace DalnoTra {
	/// <summary>
	/// Summary description for CPaymentSummaryReportSection.
	/// </summary>
	public class CPaymentSummaryReportSection : CDataPrinter.CPrintSection {

		private System.Collections.ArrayList elements;

		private System.Drawing.Color backgroundColor = Color.White;

		/// <summary>
		/// Measures the same element list that Print outputs, so the sizes and page count it
		/// advances through Y and PageNumber match the printed result.
		/// </summary>
		public override void SizeData(ref int Y, CDataPrinter.CDeviceContext dc, ref int PageNumber) {
			SizeDataMultipleElements(elements,ref Y,dc,ref PageNumber);			
		}

		/// <summary>
		/// ContinueAt is passed by reference so printing can resume mid-section on the next page.
		/// </summary>
		public override void Print(ref int Y, CDataPrinter.CDeviceContext dc, ref int PageNumber, ref object ContinueAt) {	
			PrintMultipleElements(elements,ref Y,dc,ref PageNumber,ref ContinueAt);
		}
	}
}
