/*
 * Font picker built on PickerBase, starting at the system default font and reading values back as
 * Font.
 */
namespace TalsaRia {
	public class FontPicker : PickerBase {
		public FontPicker() : base(typeof(System.Drawing.Font)) {
			Value = System.Drawing.SystemFonts.DefaultFont;
		}

		public System.Drawing.Font Value {
			get { return (System.Drawing.Font)base.Value; }
			set { base.Value = value; }
		}
	}
}
