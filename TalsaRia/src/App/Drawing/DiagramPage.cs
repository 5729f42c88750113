/*
 * DiagramPage keeps one designer page: its size, origin and name, a set of default drawing styles,
 * a colour palette with a selected index, and an ordered list of shapes. LoadFrom clears the
 * shapes, reads the page settings from the node found under ShapeTagKey, rebuilds the palette and
 * then passes the shapes node to LoadShapes. For each item node, LoadShapes chooses a shape class
 * by the first known child key it finds. SaveTo writes the same structure back, replacing any
 * earlier page node. LoadShapes can also be called directly with offsets and name lists, so that
 * it filters named shapes and resets conditions while adding them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using System.Windows.Forms;
using System.Reflection;



namespace App.Drawing
{
  ///<summary>
  ///A page of the designer: its size, styles, colours and the shapes placed on it.
  ///</summary>
  public sealed class DiagramPage
  {

    #region Member Variables ---------------------------------------------------
    /// <summary>
    /// Integer codes for shape kinds, with 0 meaning no kind; the methods below neither read nor
    /// set them.
    /// </summary>
    public const int KindNone = 0;
    public const int KindRectangle = 1;
    public const int KindDiamond = 2;
    public const int KindEllipse = 3;
    public const int KindLine = 4;

    /// <summary>
    /// Set only by LoadFrom, which checks whether the caption entry is present and non-empty;
    /// SaveTo writes that entry from its captioned argument instead.
    /// </summary>
    private bool m_IsCaptioned = false;
    /// <summary>
    /// Index into m_Colors. It is meant to stay below the palette size, but replacing Palette can
    /// leave it out of range, and SelectedColor has to handle that case.
    /// </summary>
    private int m_CurrentColor;
    private ITextStyle m_Font;
    private SolidFill m_Fill;
    private OutlineFill m_Outline;
    private ShadowEffect m_Shadow;
    private StrokeSetting m_Stroke;
    private DashSetting m_LineStyle;
    private PointF m_Point = new PointF(0, 0);
    private string m_Name = "";
    /// <summary>
    /// Palette colours in stored order. The constructors and LoadFrom always leave at least one
    /// entry (White), so index 0 is valid after either.
    /// </summary>
    private List<Color> m_Colors = new List<Color>();
    /// <summary>
    /// 710 by 1050 is the default page size, and LoadFrom uses the same numbers as fallbacks.
    /// </summary>
    private float m_Width = 710;
    private float m_Height = 1050;
    private string m_Caption = "";
    /// <summary>
    /// Untyped list of PageBase-derived shapes. Its order matters: BringToFront moves a shape to
    /// index 0, and SaveTo writes the shapes in list order.
    /// </summary>
    private ArrayList m_Shapes = new ArrayList();
    private string m_FontName = LocalStrings.Get(12517);
    /// <summary>
    /// Created once and never replaced; LoadFrom fills it in place with ReadFrom, and SaveTo writes
    /// it with WriteTo.
    /// </summary>
    private ReportOptions m_Binder = new ReportOptions();

    #endregion // Member Variables
    #region Constructors -------------------------------------------------------

    ///<summary>
    ///Initializes a new instance of the DiagramPage.
    ///</summary>
    public DiagramPage(string fontname, float sz)
    {
      // Builds the default styles. Each style object is created with null and then set: the font
      // gets the given name and size in regular style, fill and outline are black, the shadow has
      // width 0, and the stroke is solid with width 1.
      m_Caption = "";
      this.m_Point = new PointF(0, 0);
      this.m_Width = 710;
      this.m_Height = 1050;
      this.m_Font = new ITextStyle(null, 0);
      this.m_Font.Size = sz;
      this.m_Font.Name = fontname;
      this.m_Font.Style = System.Drawing.FontStyle.Regular;
      this.m_Fill = new SolidFill(null);
      this.m_Fill.Color = Color.Black;
      this.m_Outline = new OutlineFill(null);
      this.m_Outline.Color = Color.Black;
      this.m_Shadow = new ShadowEffect(null);
      this.m_Shadow.Width = 0;
      this.m_Stroke = new StrokeSetting(null);
      this.m_Stroke.Width = 1;
      this.m_LineStyle = new DashSetting(null);
      this.m_LineStyle.DashStyle = DashStyle.Solid;
      // Seeds the palette with one colour so that SelectedColor returns White rather than
      // Transparent.
      this.m_Colors.Add(Color.White);
      this.m_CurrentColor = 0;// Stores the offset into m_Colors that hold the color we are going to draw
    }

    /// <summary>
    /// Sets up the same defaults as the two-argument constructor, except that the caption starts as
    /// given; IsCaptioned still starts false.
    /// </summary>
    public DiagramPage(string fontname, float sz, string caption)
    {
      m_Caption = caption;
      this.m_Point = new PointF(0, 0);
      this.m_Width = 710;
      this.m_Height = 1050;
      this.m_Font = new ITextStyle(null, 0);
      this.m_Font.Size = sz;
      this.m_Font.Name = fontname;
      this.m_Font.Style = System.Drawing.FontStyle.Regular;
      this.m_Fill = new SolidFill(null);
      this.m_Fill.Color = Color.Black;
      this.m_Outline = new OutlineFill(null);
      this.m_Outline.Color = Color.Black;
      this.m_Shadow = new ShadowEffect(null);
      this.m_Shadow.Width = 0;
      this.m_Stroke = new StrokeSetting(null);
      this.m_Stroke.Width = 1;
      this.m_LineStyle = new DashSetting(null);
      this.m_LineStyle.DashStyle = DashStyle.Solid;
      this.m_Colors.Add(Color.White);
      this.m_CurrentColor = 0;// Stores the offset into m_Colors that hold the color we are going to draw
    }
    #endregion // Constructors

    #region Methods  -----------------------------------------------------------
    ///<summary>
    ///The name of the page.
    ///</summary>   
    public string Name
    {
      get { return this.m_Name; }
      set { this.m_Name = value; }
    }

    /// <summary>
    /// There is no setter, so callers change the options through the returned object.
    /// </summary>
    public ReportOptions Binder { get { return this.m_Binder; } }

    public void ClearShapes()
    {
      this.m_Shapes.Clear();
    }

    /// <summary>
    /// Scans every shape except selectedtc and considers only those whose Menu.Condition is Always.
    /// It returns the one with the greatest Bounds.Bottom. Because the comparison is a strict &gt;,
    /// ties keep the earlier shape: for bottoms 100, 250 and 250, the first 250 wins. It returns
    /// null when no shape qualifies.
    /// </summary>
    public PageBase FindLowestShapeExcept(PageBase selectedtc)
    {
      if (this.m_Shapes == null) { return null; }

      PageBase found = null;
      foreach (PageBase tc in this.m_Shapes)
      {
        if (tc != selectedtc)
        {
          if (tc.Menu.Condition == ValueCondition.T_VALUE_CONDITION.Always)
          {
            if (found == null)
            {
              found = tc;
            }
            else if (tc.View.Bounds.Bottom > found.View.Bounds.Bottom)
            {
              found = tc;
            }
          }
        }
      }
      return found;
    }

    /// <summary>
    /// Works like FindLowestShapeExcept but with no exclusion or condition filter; it returns null
    /// only when the list is empty.
    /// </summary>
    public PageBase FindLowestShape()
    {
      if (this.m_Shapes == null) { return null; }

      PageBase found = null;
      foreach (PageBase tc in this.m_Shapes)
      {
        if (found == null)
        {
          found = tc;
        }
        else if (tc.View.Bounds.Bottom > found.View.Bounds.Bottom)
        {
          found = tc;
        }
      }
      return found;
    }

    public bool IsCaptioned
    {
      get { return m_IsCaptioned; }
    }

    public string Caption
    {
      get { return this.m_Caption; }
      set { this.m_Caption = value; }
    }

    ///<summary>
    ///The bottom of the lowest shape, or the page height when there are no shapes.
    ///</summary>   
    public float LowestBottom
    {
      get
      {
        // Uses Origin.Y plus Height of the lowest shape. For example, an origin Y of 40 and a
        // height of 60 give 100. With no shapes, the result is PageHeight, 1050 by default.
        PageBase tmpc = FindLowestShape();
        if (tmpc == null) { return PageHeight; }
        return tmpc.View.Origin.Y + tmpc.View.Height;
      }
    }

    /// <summary>
    /// Named colours are written by name. All other colours are written as the signed decimal ARGB
    /// value: opaque red built from components is 0xFFFF0000, which is written as -65536.
    /// ParseColor reads both forms back.
    /// </summary>
    public static string ColorToText(System.Drawing.Color value)
    {
      if (value.IsNamedColor)
      {
        return value.Name;
      }
      else
      {
        return value.ToArgb().ToString();
      }
    }

    public string FontName
    {
      get { return this.m_FontName; }
      set { this.m_FontName = LocalStrings.Get(12517); }
    }

    /// <summary>
    /// A value at or past the palette size is ignored, and the old index is kept. With three
    /// colours, setting 3 leaves the index unchanged.
    /// </summary>
    public int SelectedColorIndex
    {
      get { return this.m_CurrentColor; }
      set
      {
        if (value < this.m_Colors.Count)
        {
          this.m_CurrentColor = value;
        }
      }
    }

    public Color SelectedColor
    {
      get
      {
        // The index can be out of range after Palette is replaced by a shorter list, or after
        // LoadFrom rebuilds the palette. In that case Transparent is returned.
        if (this.m_CurrentColor < this.m_Colors.Count)
        {
          return this.m_Colors[this.m_CurrentColor];
        }
        return System.Drawing.Color.Transparent;
      }
      set
      {
        // Overwrites the colour in place at the current index.
        if (this.m_CurrentColor < this.m_Colors.Count)
        {
          this.m_Colors[this.m_CurrentColor] = value;
        }
        else
        {
          // If the index is out of range, the whole palette is replaced with a single entry
          // holding the new colour, and the index goes back to 0.
          this.m_Colors = new List<System.Drawing.Color>();
          this.m_Colors.Add(value);
          this.m_CurrentColor = 0;
        }
      }
    }

    public static System.Drawing.Color ParseColor(string value)
    {
      try
      {
        int argb;
        // Text that parses as an integer is taken as ARGB, such as "-65536". Any other text is
        // passed to Color.FromName.
        if (System.Int32.TryParse(value, out argb))
        {
          return System.Drawing.Color.FromArgb(argb);
        }
        else
        {
          return System.Drawing.Color.FromName(value);
        }
      }
      catch (Exception)
      {
        // Any exception from the conversion becomes Black, so callers never see a parse failure.
        return System.Drawing.Color.Black;
      }
    }

    public void BringToFront(PageBase value)
    {
      // Moves the shape to the front of the shape list
      if (m_Shapes.Contains(value))
      {
        m_Shapes.Remove(value);
        m_Shapes.Insert(0, value);
      }
    }

    public List<Color> Palette
    {
      // The setter swaps the list without adjusting m_CurrentColor.
      get { return this.m_Colors; }
      set { this.m_Colors = value; }
    }

    public float PageWidth
    {
      get { return this.m_Width; }
      set { this.m_Width = value; }
    }

    public float PageHeight
    {
      get { return this.m_Height; }
      set { this.m_Height = value; }
    }

    public ITextStyle TextFormat
    {
      get { return this.m_Font; }
      set { this.m_Font = value; }
    }

    public SolidFill FillBrush
    {
      get { return this.m_Fill; }
      set { this.m_Fill = value; }
    }

    public OutlineFill OutlineBrush
    {
      get { return this.m_Outline; }
      set { this.m_Outline = value; }
    }

    public StrokeSetting StrokeSetting
    {
      get { return this.m_Stroke; }
      set { this.m_Stroke = value; }
    }

    public ShadowEffect Shadow
    {
      get { return this.m_Shadow; }
      set { this.m_Shadow = value; }
    }

    public PointF Origin
    {
      get { return m_Point; }
      set { m_Point = value; }
    }

    public DashSetting LineStyle
    {
      get { return this.m_LineStyle; }
      set { this.m_LineStyle = value; }
    }

    public string ShapeTagKey
    {
      // Key of the page node under the parent node, used by both LoadFrom and SaveTo.
      get { return LocalStrings.Get(12520); }
    }

    public ArrayList Shapes
    {
      // Returns the live list, so adding or removing items through it changes the page directly.
      get { return this.m_Shapes; }
    }

    public static string DefaultShapeName()
    {
      return LocalStrings.Get(12529);
    }

    /// <summary>
    /// Collects the distinct Text3 values of LabelCell shapes in list order, then puts the default
    /// name first if no label matched it. Labels "A", "B", "A" give the default name, then "A",
    /// then "B". If a label already equals the default name, that name stays where it was found.
    /// </summary>
    public System.Collections.Generic.List<string> ShapeNames()
    {
      System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
      string head = DefaultShapeName();
      Boolean exists = false;
      LabelCell labelcell;
      String tname;
      foreach (object tc in m_Shapes)
      {
        if (tc is LabelCell)
        {
          labelcell = tc as LabelCell;
          tname = labelcell.Text3;
          if (!list.Contains(tname))
          {
            list.Add(tname);
          }
          if (tname.Equals(head))
          {
            exists = true;
          }
        }
      }

      // The default name goes to the front of the list
      if (!exists)
      {
        list.Insert(0, head);
      }
      return list;
    }

    public void ResetShapeFills()
    {
      DetailCell detail;
      NamedCell named;
      SampledParameter parameter;
      // Each shape goes to the first type test it matches. SampledParameter refreshes both
      // channels. Shapes of any other type are left alone.
      foreach (object tc in m_Shapes)
      {
        if (tc is DetailCell)
        {
          detail = tc as DetailCell;
          detail.Spacing.FillBrush.Refresh();
        }
        else if (tc is NamedCell)
        {
          named = tc as NamedCell;
          named.Spacing.FillBrush.Refresh();
        }
        else if (tc is SampledParameter)
        {
          parameter = tc as SampledParameter;
          parameter.SecondaryChannel.FillBrush.Refresh();
          parameter.PrimaryChannel.FillBrush.Refresh();
        }
      }
    }

    public void ResetShapeText()
    {
      DetailCell detail;
      NamedCell named;
      SampledParameter parameter;
      // Follows the same type dispatch as ResetShapeFills, but resets text instead of refreshing
      // fills.
      foreach (object tc in m_Shapes)
      {
        if (tc is DetailCell)
        {
          detail = tc as DetailCell;
          detail.Spacing.ResetText();
        }
        else if (tc is NamedCell)
        {
          named = tc as NamedCell;
          named.Spacing.ResetText();
        }
        else if (tc is SampledParameter)
        {
          parameter = tc as SampledParameter;
          parameter.SecondaryChannel.ResetText();
          parameter.PrimaryChannel.ResetText();
        }
      }
    }

    /// <summary>
    /// Searches the list it is given, which may be a list other than m_Shapes. It compares
    /// SampledParameter.Name or DetailCell.Label with name using case-sensitive string equality.
    /// Every element must be a PageBase, because foreach casts each one.
    /// </summary>
    public bool ContainsNamedShape(string name, ArrayList shapes)
    {
      foreach (PageBase tc in shapes)
      {
        if (tc is SampledParameter)
        {
          if ((tc as SampledParameter).Name.Equals(name))
          {
            return true;
          }
        }
        else if (tc is DetailCell)
        {
          if ((tc as DetailCell).Label.Equals(name))
          {
            return true;
          }
        }
      }
      return false;
    }

    private bool IsShapeAllowed(PageBase shape, ArrayList shapes, List<string> availableNames, List<string> optionalNames)
    {
      if (shape == null) { return false; }
      // If either name list is null, every non-null shape is allowed; LoadFrom relies on this by
      // passing nulls.
      if (availableNames == null || optionalNames == null) { return true; }
      if (shape is DetailCell)
      {
        DetailCell detail = shape as DetailCell;
        // A DetailCell needs its label in availableNames. If the label is also in optionalNames,
        // the shape is allowed only when no shape with that name already exists in the list. For
        // example, an optional "Total" already on the page causes the incoming one to be rejected.
        if (!availableNames.Contains(detail.Label)) { return false; }
        if (optionalNames.Contains(detail.Label))
        {
          return !ContainsNamedShape(detail.Label, shapes);
        }
        return true;
      }
      if (shape is SampledParameter)
      {
        SampledParameter parameter = shape as SampledParameter;
        // SampledParameter follows the same rules, keyed on its Name.
        if (!availableNames.Contains(parameter.Name)) { return false; }
        if (optionalNames.Contains(parameter.Name))
        {
          return !ContainsNamedShape(parameter.Name, shapes);
        }
        return true;
      }
      // Shapes of other types are not filtered by name.
      return true;
    }

    private bool ResetMissingConditions(PageBase shape, List<string> availableNames)
    {
      bool changed = false;
      if (shape == null || availableNames == null) { return changed; }

      // A footer condition that is not Always and refers to a name outside availableNames is
      // forced back to Always.
      if (shape.Footer != null
        && shape.Footer.Condition != ValueCondition.T_VALUE_CONDITION.Always
        && shape.Footer.Name != null
        && !availableNames.Contains(shape.Footer.Name))
      {
        shape.Footer.Condition = ValueCondition.T_VALUE_CONDITION.Always;
        changed = true;
      }

      // The sidebar's nested condition gets the same treatment, after a null check on each level.
      if (shape.Sidebar != null
        && shape.Sidebar.Condition != null
        && shape.Sidebar.Condition.Condition != ValueCondition.T_VALUE_CONDITION.Always
        && shape.Sidebar.Condition.Name != null
        && !availableNames.Contains(shape.Sidebar.Condition.Name))
      {
        shape.Sidebar.Condition.Condition = ValueCondition.T_VALUE_CONDITION.Always;
        changed = true;
      }
      // Returns true if either condition was changed; a null availableNames changes nothing.
      return changed;
    }

    ///<summary>
    ///Loads the shapes below the node, moves them by the given offsets and adds them to the page.
    ///Returns the number of shapes added.
    ///</summary>
    public int LoadShapes(IDataNode node, float offsetX, float offsetY, List<string> availableNames, List<string> optionalNames, out bool conditionsReset, out bool shapesSkipped)
    {
      int count = 0;
      conditionsReset = false;
      shapesSkipped = false;
      if (node == null) { return count; }
      // Each item node is tested for a set of child keys in a fixed order. The first key present
      // decides the shape class, and any later keys in that item are ignored. Items with none of
      // the keys are skipped silently and not counted.
      List<IDataNode> items = node.GetNodes(LocalStrings.Get(490));
      if (items == null) { return count; }

      foreach (IDataNode item in items)
      {
        IDataNode shapeNode = item.GetNode(LocalStrings.Get(10448));
        if (shapeNode != null)
        {
          NamedCell named = new NamedCell(this, 0f, LocalStrings.Get(12538));
          named.Load(shapeNode);
          // The offset is applied after Load, so the loaded position is shifted by offsetX and
          // offsetY.
          named.View.Origin = new PointF(named.View.Origin.X + offsetX, named.View.Origin.Y + offsetY);
          count++;
          m_Shapes.Add(named);
          conditionsReset |= ResetMissingConditions(named, availableNames);
          continue;
        }

        shapeNode = item.GetNode(LocalStrings.Get(12553));
        if (shapeNode != null)
        {
          BlankCell blank = new BlankCell(this);
          blank.Load(shapeNode);
          blank.View.Origin = new PointF(blank.View.Origin.X + offsetX, blank.View.Origin.Y + offsetY);
          count++;
          m_Shapes.Add(blank);
          conditionsReset |= ResetMissingConditions(blank, availableNames);
          continue;
        }

        shapeNode = item.GetNode(LocalStrings.Get(12578));
        if (shapeNode != null)
        {
          SpacerCell spacer = new SpacerCell(this);
          spacer.Load(shapeNode);
          spacer.View.Origin = new PointF(spacer.View.Origin.X + offsetX, spacer.View.Origin.Y + offsetY);
          count++;
          m_Shapes.Add(spacer);
          conditionsReset |= ResetMissingConditions(spacer, availableNames);
          continue;
        }

        shapeNode = item.GetNode(LocalStrings.Get(12607));
        if (shapeNode != null)
        {
          DetailCell detail = new DetailCell(this, 0f, "");
          detail.Load(shapeNode);
          // The allow check runs against m_Shapes, which includes shapes already added earlier in
          // this call. So a second optional shape with the same name in one batch is also rejected
          // and sets shapesSkipped.
          if (!IsShapeAllowed(detail, m_Shapes, availableNames, optionalNames))
          {
            shapesSkipped = true;
            continue;
          }
          detail.View.Origin = new PointF(detail.View.Origin.X + offsetX, detail.View.Origin.Y + offsetY);
          // The trimmed, lower-cased label is compared with fixed strings. One match drops the
          // shape without counting it or setting shapesSkipped; another match renames the shape
          // through SetLabel before it is added.
          string label = detail.Label.Trim().ToLower();
          if (label.Equals(LocalStrings.Get(12626)))
          {
            continue;
          }
          if (label.Equals(LocalStrings.Get(12647)))
          {
            detail.SetLabel(LocalStrings.Get(12674));
          }
          count++;
          m_Shapes.Add(detail);
          conditionsReset |= ResetMissingConditions(detail, availableNames);
          continue;
        }

        shapeNode = item.GetNode(LocalStrings.Get(12687));
        if (shapeNode != null)
        {
          LabelCell labelcell = new LabelCell(this, "");
          labelcell.Load(shapeNode);
          labelcell.View.Origin = new PointF(labelcell.View.Origin.X + offsetX, labelcell.View.Origin.Y + offsetY);
          count++;
          m_Shapes.Add(labelcell);
          conditionsReset |= ResetMissingConditions(labelcell, availableNames);
          continue;
        }

        shapeNode = item.GetNode(LocalStrings.Get(12708));
        if (shapeNode != null)
        {
          StyledBlock block = new StyledBlock(this, "");
          block.Load(shapeNode);
          block.View.Origin = new PointF(block.View.Origin.X + offsetX, block.View.Origin.Y + offsetY);
          count++;
          m_Shapes.Add(block);
          conditionsReset |= ResetMissingConditions(block, availableNames);
          continue;
        }

        shapeNode = item.GetNode(LocalStrings.Get(12299));
        if (shapeNode != null)
        {
          ColumnLayout columns = new ColumnLayout(this, 4, LocalStrings.Get(12733));
          columns.Load(shapeNode);
          // Column layouts and sampled parameters are shifted only by offsetY, so they keep their
          // loaded X.
          columns.View.Origin = new PointF(columns.View.Origin.X, columns.View.Origin.Y + offsetY);
          count++;
          m_Shapes.Add(columns);
          conditionsReset |= ResetMissingConditions(columns, availableNames);
          continue;
        }

        shapeNode = item.GetNode(LocalStrings.Get(10352));
        if (shapeNode != null)
        {
          SampledParameter parameter = new SampledParameter(this, LocalStrings.Get(12733));
          parameter.Load(shapeNode);
          // Sampled parameters are checked by name before any offset is applied, in the same way
          // as DetailCell.
          if (!IsShapeAllowed(parameter, m_Shapes, availableNames, optionalNames))
          {
            shapesSkipped = true;
            continue;
          }
          parameter.View.Origin = new PointF(parameter.View.Origin.X, parameter.View.Origin.Y + offsetY);
          count++;
          m_Shapes.Add(parameter);
          conditionsReset |= ResetMissingConditions(parameter, availableNames);
        }
      }
      // The count covers only the shapes actually added to m_Shapes.
      return count;
    }

    #region Load Template Control ------------------------------------------------
    ///<summary>
    ///<para>
    ///Loads the page and its shapes from a settings node.
    ///</para>
    ///</summary>
    ///<param name="xmltag">the node that holds the page</param>
    public void LoadFrom(IDataNode xmltag)
    {
      // Shapes are cleared first, so a null or missing node leaves the page with no shapes while
      // its other settings keep their previous values.
      m_Shapes.Clear();
      if (xmltag == null) { return; }
      IDataNode pagetag = xmltag.GetNode(ShapeTagKey);
      if (pagetag == null) { return; }

      // The fallback values match the constructor defaults.
      this.m_Point.X = (float)pagetag.GetDouble(LocalStrings.Get(12754), 0.0);
      this.m_Point.Y = (float)pagetag.GetDouble(LocalStrings.Get(12757), 0.0);
      this.m_Width = (float)pagetag.GetDouble(LocalStrings.Get(12760), 710);
      this.m_Height = (float)pagetag.GetDouble(LocalStrings.Get(12771), 1050);
      this.m_Name = pagetag.GetString(LocalStrings.Get(12784), "");

      // Each style object loads itself in place from the same page node; the font is registered
      // with DesignItem after it has loaded.
      this.m_Font.Load(pagetag);
      DesignItem.RegisterFont(m_Font);
      this.m_Fill.Load(pagetag);
      this.m_Outline.Load(pagetag);
      this.m_Shadow.Load(pagetag);
      this.m_Stroke.Load(pagetag);
      this.m_LineStyle.Load(pagetag);
      this.m_Binder.ReadFrom(pagetag);

      // Rebuilds the palette from the colour entries in stored order, converting each string with
      // ParseColor. m_CurrentColor is not reset here.
      this.m_Colors = new List<System.Drawing.Color>();
      IDataNode colorstag = pagetag.GetNode(LocalStrings.Get(12815));
      System.Drawing.Color color;
      int count, i;
      string key;
      if (colorstag != null)
      {
        count = colorstag.GetCount(LocalStrings.Get(12840));
        for (i = 0; i < count; i++)
        {
          key = colorstag.GetString(LocalStrings.Get(12840), i);
          color = System.Drawing.Color.White;
          try
          {
            color = ParseColor(key);
            this.m_Colors.Add(color);
          }
          catch (Exception) { }
        }
      }

      this.m_IsCaptioned = pagetag.GetString(LocalStrings.Get(12853), "") != "";
      // If no colours were stored, the palette falls back to a single White entry with the index
      // reset to 0. Otherwise the old index is kept, and SelectedColor returns Transparent if that
      // index is past the end.
      if (this.m_Colors.Count == 0)
      {
        this.m_Colors.Add(Color.White);
        this.m_CurrentColor = 0;
      }

      // Loads the shapes of the page
      IDataNode shapestag = pagetag.GetNode(LocalStrings.Get(475));
      bool conditionsReset, shapesSkipped;
      // Passing null name lists and zero offsets means every shape is loaded at its stored
      // position, with no filtering and no condition resets. The out flags are not used.
      this.LoadShapes(shapestag, 0.0f, 0.0f, null, null, out conditionsReset, out shapesSkipped);
    }
    #endregion // Load Template Control

    ///<summary>
    ///Saves the page and its shapes below the given node, replacing an earlier copy.
    ///</summary>
    public void SaveTo(IDataNode xmltag, bool captioned)
    {
      // Any existing page node is removed first, so repeated saves leave a single page node under
      // the parent.
      IDataNode pagetag = xmltag.GetNode(ShapeTagKey);
      if (pagetag != null)
      {
        xmltag.RemoveNode(pagetag);
      }
      pagetag = xmltag.AddNode(ShapeTagKey);
      // If the node cannot be added, nothing is written.
      if (pagetag == null) { return; }

      pagetag.AddNode(LocalStrings.Get(12760), NumberFormatter.Format(m_Width));
      pagetag.AddNode(LocalStrings.Get(12771), NumberFormatter.Format(m_Height));
      pagetag.AddNode(LocalStrings.Get(12784), m_Name);
      this.m_Font.Save(pagetag);
      this.m_Fill.Save(pagetag);
      this.m_Outline.Save(pagetag);
      this.m_Shadow.Save(pagetag);
      this.m_Stroke.Save(pagetag);
      this.m_LineStyle.Save(pagetag);
      this.m_Binder.WriteTo(pagetag);
      // The caption entry is written only when the caller asks for it, and its presence is what
      // LoadFrom turns into IsCaptioned.
      if (captioned)
      {
        pagetag.AddNode(LocalStrings.Get(12853), LocalStrings.Get(3057));
      }

      IDataNode shapestag = pagetag.AddNode(LocalStrings.Get(475));
      if (shapestag != null)
      {
        for (int i = 0; i < m_Shapes.Count; i++)
        {
          // Each shape is written into its own item node in list order, matching the item nodes
          // that LoadShapes reads.
          JustificationTypes shape = m_Shapes[i] as JustificationTypes;
          IDataNode shapetag = shapestag.AddNode(LocalStrings.Get(490));
          shape.Save(shapetag);
        }
      }

      // An empty palette writes no colours node, and LoadFrom then falls back to a single White
      // entry.
      if (m_Colors != null && m_Colors.Count != 0)
      {
        IDataNode colorstag = pagetag.AddNode(LocalStrings.Get(12815));
        foreach (Color color in m_Colors)
        {
          colorstag.AddNode(LocalStrings.Get(12840), ColorToText(color));
        }
      }
    }
    #endregion // Methods
  }
}
