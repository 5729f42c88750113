using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TalsaRia
{
    /// <summary>
    /// Base of the small panels that edit the parts of a form object in the template editor.
    /// Every edit raises PropertiesWillChange, changes the part, then raises PropertiesChanged;
    /// filling the panel from the parts raises neither.
    /// </summary>
    public class PropertiesControlBase : UserControl
    {
        public delegate void PropertiesChangedHandler();

        public event PropertiesChangedHandler PropertiesWillChange;
        public event PropertiesChangedHandler PropertiesChanged;

        private FlowLayoutPanel m_Panel = new FlowLayoutPanel();
        private bool m_Loading = false;

        public PropertiesControlBase()
        {
            m_Panel.Dock = DockStyle.Fill;
            m_Panel.AutoScroll = true;
            Controls.Add(m_Panel);
        }

        protected void Edit(Action Change)
        {
            if (m_Loading)
            {
                return;
            }
            if (PropertiesWillChange != null)
            {
                PropertiesWillChange();
            }
            Change();
            if (PropertiesChanged != null)
            {
                PropertiesChanged();
            }
        }

        protected void Fill(Action SetControls)
        {
            m_Loading = true;
            try
            {
                SetControls();
            }
            finally
            {
                m_Loading = false;
            }
        }

        /// <summary>
        /// Adds the control after the ones before it, with its caption kept on the same line.
        /// </summary>
        protected T Add<T>(string Caption, T Item) where T : Control
        {
            FlowLayoutPanel Pair = new FlowLayoutPanel();
            Pair.AutoSize = true;
            Pair.WrapContents = false;
            Pair.Margin = new Padding(0);
            if (Caption != null)
            {
                Label CaptionLabel = new Label();
                CaptionLabel.Text = Caption;
                CaptionLabel.AutoSize = true;
                CaptionLabel.Margin = new Padding(3, 6, 0, 0);
                Pair.Controls.Add(CaptionLabel);
            }
            Pair.Controls.Add(Item);
            m_Panel.Controls.Add(Pair);
            return Item;
        }

        protected CheckBox AddCheck(string Text, Action<bool> Set)
        {
            CheckBox Check = Add(null, new CheckBox());
            Check.Text = Text;
            Check.AutoSize = true;
            Check.CheckedChanged += delegate { Edit(() => Set(Check.Checked)); };
            return Check;
        }

        protected ComboBox AddChoice(string Caption, Array Items, Action<object> Set)
        {
            ComboBox Choice = Add(Caption, new ComboBox());
            Choice.DropDownStyle = ComboBoxStyle.DropDownList;
            Choice.Width = 80;
            foreach (object Item in Items)
            {
                Choice.Items.Add(Item);
            }
            Choice.SelectedIndexChanged += delegate { Edit(() => Set(Choice.SelectedItem)); };
            return Choice;
        }

        protected NumericUpDown AddNumber(string Caption, int Maximum, Action<float> Set)
        {
            NumericUpDown Number = Add(Caption, new NumericUpDown());
            Number.Maximum = Maximum;
            Number.DecimalPlaces = 1;
            Number.Width = 50;
            Number.ValueChanged += delegate { Edit(() => Set((float)Number.Value)); };
            return Number;
        }

        protected static void SetNumber(NumericUpDown Number, float Value)
        {
            Number.Value = Math.Max(Number.Minimum, Math.Min(Number.Maximum, (decimal)Value));
        }

        /// <summary>
        /// A button showing the colour; clicking it offers the colour dialog.
        /// </summary>
        protected Button AddColor(string Caption, Action<Color> Set)
        {
            Button ColorButton = Add(Caption, new Button());
            ColorButton.Size = new Size(40, 21);
            ColorButton.FlatStyle = FlatStyle.Flat;
            ColorButton.Click += delegate
            {
                using (ColorDialog Dialog = new ColorDialog())
                {
                    Dialog.Color = ColorButton.BackColor;
                    if (Dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        ColorButton.BackColor = Dialog.Color;
                        Edit(() => Set(Dialog.Color));
                    }
                }
            };
            return ColorButton;
        }
    }

    /// <summary>
    /// Font, colour and justification of a text object.
    /// </summary>
    public class TextPropertiesControl : PropertiesControlBase
    {
        private CFont m_Font;
        private CForeColor m_ForeColor;
        private CHorizontalJustification m_Horizontal;
        private CVerticalJustification m_Vertical;
        private FontPickerControl m_FontName = new FontPickerControl();
        private NumericUpDown m_FontSize;
        private CheckBox m_Bold;
        private CheckBox m_Italic;
        private Button m_Color;
        private ComboBox m_HorizontalChoice;
        private ComboBox m_VerticalChoice;

        public TextPropertiesControl()
        {
            Add(null, m_FontName).Width = 120;
            m_FontName.FontSelectionChanged += delegate { Edit(() => m_Font.FontName = m_FontName.Family); };
            m_FontSize = AddNumber("Size", 72, Size => m_Font.FontSize = Size);
            m_Bold = AddCheck("Bold", On => m_Font.FontStyle = On ? m_Font.FontStyle | FontStyle.Bold : m_Font.FontStyle & ~FontStyle.Bold);
            m_Italic = AddCheck("Italic", On => m_Font.FontStyle = On ? m_Font.FontStyle | FontStyle.Italic : m_Font.FontStyle & ~FontStyle.Italic);
            m_Color = AddColor("Colour", NewColor => m_ForeColor.Color = NewColor);
            m_HorizontalChoice = AddChoice("Across", Enum.GetValues(typeof(CAttributeBase.T_HORIZONTAL_JUSTIFICATION)),
                Item => m_Horizontal.Justification = (CAttributeBase.T_HORIZONTAL_JUSTIFICATION)Item);
            m_VerticalChoice = AddChoice("Down", Enum.GetValues(typeof(CAttributeBase.T_VERTICAL_JUSTIFICATION)),
                Item => m_Vertical.Justification = (CAttributeBase.T_VERTICAL_JUSTIFICATION)Item);
        }

        public void SetProperties(CFont Font, CForeColor ForeColor, CHorizontalJustification HorizontalJustification,
            CVerticalJustification VerticalJustification)
        {
            m_Font = Font;
            m_ForeColor = ForeColor;
            m_Horizontal = HorizontalJustification;
            m_Vertical = VerticalJustification;
            Fill(delegate
            {
                m_FontName.Family = Font.FontName;
                SetNumber(m_FontSize, Font.FontSize);
                m_Bold.Checked = (Font.FontStyle & FontStyle.Bold) != 0;
                m_Italic.Checked = (Font.FontStyle & FontStyle.Italic) != 0;
                m_Color.BackColor = ForeColor.Color;
                m_HorizontalChoice.SelectedItem = HorizontalJustification.Justification;
                m_VerticalChoice.SelectedItem = VerticalJustification.Justification;
            });
        }
    }

    /// <summary>
    /// Border, corners and fill of a region.
    /// </summary>
    public class BorderPropertiesControl : PropertiesControlBase
    {
        private CBorderSide m_BorderSides;
        private CTopBottom m_TopBottom;
        private CLineStyle m_LineStyle;
        private CRoundRadius m_RoundRadius;
        private CFillColor m_FillColor;
        private CRoundBorderSide m_RoundBorderSide;
        private CheckBox m_FullBorder;
        private CheckBox m_TopAndBottom;
        private Button m_LineColor;
        private NumericUpDown m_Thickness;
        private NumericUpDown m_Radius;
        private ComboBox m_Rounded;
        private Button m_Fill;
        private CheckBox m_UseScheme;

        public BorderPropertiesControl()
        {
            m_FullBorder = AddCheck("Border", On => m_BorderSides.Sides = On ? CAttributeBase.T_BORDER_SIDES.All : CAttributeBase.T_BORDER_SIDES.None);
            m_TopAndBottom = AddCheck("Top and bottom only", On => m_TopBottom.Setting = On ? CAttributeBase.T_TOP_BOTTOM_SETTING.TopBottom : CAttributeBase.T_TOP_BOTTOM_SETTING.All);
            m_LineColor = AddColor("Line", NewColor => m_LineStyle.LineColor.Color = NewColor);
            m_Thickness = AddNumber("Width", 20, Width => m_LineStyle.LineThickness.Thickness = Width);
            m_Radius = AddNumber("Rounded", 50, Radius => m_RoundRadius.Radius = Radius);
            m_Rounded = AddChoice(null, Enum.GetValues(typeof(CRoundBorderSide.T_ROUND_BORDER)),
                Item => m_RoundBorderSide.RoundBorder = (CRoundBorderSide.T_ROUND_BORDER)Item);
            m_Fill = AddColor("Fill", NewColor => m_FillColor.Color = NewColor);
            m_UseScheme = AddCheck("Colour scheme", On => m_FillColor.UseFormScheme = On);
        }

        public void SetProperties(CBorderSide BorderSides, CTopBottom TopBottom, CLineStyle LineStyle,
            CRoundRadius RoundRadius, CFillColor FillColor, CRoundBorderSide RoundBorderSide)
        {
            m_BorderSides = BorderSides;
            m_TopBottom = TopBottom;
            m_LineStyle = LineStyle;
            m_RoundRadius = RoundRadius;
            m_FillColor = FillColor;
            m_RoundBorderSide = RoundBorderSide;
            Fill(delegate
            {
                m_FullBorder.Checked = BorderSides.Sides == CAttributeBase.T_BORDER_SIDES.All;
                m_TopAndBottom.Checked = TopBottom.Setting == CAttributeBase.T_TOP_BOTTOM_SETTING.TopBottom;
                m_LineColor.BackColor = LineStyle.LineColor.Color;
                SetNumber(m_Thickness, LineStyle.LineThickness.Thickness);
                SetNumber(m_Radius, RoundRadius.Radius);
                m_Rounded.SelectedItem = RoundBorderSide.RoundBorder;
                m_Fill.BackColor = FillColor.Color;
                m_UseScheme.Checked = FillColor.UseFormScheme;
            });
        }
    }

    /// <summary>
    /// Quarter-turn rotation of an object's contents.
    /// </summary>
    public class RotationPropertiesControl : PropertiesControlBase
    {
        private CRotation m_Rotation;
        private ComboBox m_Angle;

        public RotationPropertiesControl()
        {
            m_Angle = AddChoice(null, new int[] { 0, 90, 180, 270 }, Item => m_Rotation.Angle = (int)Item);
        }

        public void SetProperties(CRotation Rotation)
        {
            m_Rotation = Rotation;
            Fill(delegate { m_Angle.SelectedItem = Rotation.Angle; });
        }
    }

    /// <summary>
    /// Dash style, colour, width and end caps of a line; the caps can be changed only when
    /// ShowCaps is set.
    /// </summary>
    public class LinePropertiesControl : PropertiesControlBase
    {
        private CDashStyle m_DashStyle;
        private CLineColor m_LineColor;
        private CLineThickness m_LineThickness;
        private CStartCap m_StartCap;
        private CEndCap m_EndCap;
        private DashStylePicker m_Dash = new DashStylePicker();
        private Button m_Color;
        private NumericUpDown m_Thickness;
        private ComboBox m_StartChoice;
        private ComboBox m_EndChoice;

        public LinePropertiesControl()
        {
            Add("Style", m_Dash).Width = 100;
            m_Dash.SelectedIndexChanged += delegate { Edit(() => m_DashStyle.DashStyle = m_Dash.Value); };
            m_Color = AddColor("Colour", NewColor => m_LineColor.Color = NewColor);
            m_Thickness = AddNumber("Width", 20, Width => m_LineThickness.Thickness = Width);
            LineCap[] Caps = new LineCap[] { LineCap.Flat, LineCap.Round, LineCap.ArrowAnchor, LineCap.RoundAnchor };
            m_StartChoice = AddChoice("Start", Caps, Item => m_StartCap.LineCap = (LineCap)Item);
            m_EndChoice = AddChoice("End", Caps, Item => m_EndCap.LineCap = (LineCap)Item);
        }

        public void SetProperties(CDashStyle DashStyle, CLineColor LineColor, CLineThickness LineThickness,
            CStartCap StartCap, CEndCap EndCap, bool ShowCaps)
        {
            m_DashStyle = DashStyle;
            m_LineColor = LineColor;
            m_LineThickness = LineThickness;
            m_StartCap = StartCap;
            m_EndCap = EndCap;
            Fill(delegate
            {
                m_Dash.Value = DashStyle.DashStyle;
                m_Color.BackColor = LineColor.Color;
                SetNumber(m_Thickness, LineThickness.Thickness);
                m_StartChoice.SelectedItem = StartCap.LineCap;
                m_EndChoice.SelectedItem = EndCap.LineCap;
                m_StartChoice.Enabled = m_EndChoice.Enabled = ShowCaps;
            });
        }
    }
}
