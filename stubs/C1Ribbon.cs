// Stand-in for ComponentOne's C1.Win.C1Ribbon (C1RibbonForm, C1Ribbon, the ribbon tabs, groups and
// items, C1MessageBox), in plain Windows Forms: the ribbon shows a tab strip with the application menu
// button, and below it the selected tab's groups with their items as buttons, drop-down menus and
// check boxes. Only the members the program uses.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
	public class C1RibbonForm : Form
	{
	}

	// Named only by a using alias (MessageBox = C1MessageBox); nothing calls it yet.
	public static class C1MessageBox
	{
	}

	public enum TextImageRelation
	{
		ImageBeforeText,
		ImageAboveText
	}

	public class RibbonCollection<T> : Collection<T> where T : RibbonItem
	{
		private readonly object owner;

		internal RibbonCollection(object owner)
		{
			this.owner = owner;
		}

		protected override void InsertItem(int index, T item)
		{
			item.Parent = owner;
			base.InsertItem(index, item);
		}
	}

	// Every ribbon element. Its properties are shown by the control made for it (view), which is
	// updated in place when a property changes at run time.
	public class RibbonItem
	{
		private static ToolTip tips;
		private string text;
		private string toolTip;
		private bool visible = true;
		private bool enabled = true;
		private ContextMenuStrip dropDown;
		internal object Parent;
		internal Control view;

		public event EventHandler Click;

		public string Name { get; set; }
		public string ID { get; set; }
		public object Tag { get; set; }

		public string Text
		{
			get { return text; }
			set { text = value; Update(); }
		}

		public string ToolTip
		{
			get { return toolTip; }
			set { toolTip = value; Update(); }
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = value; Update(); }
		}

		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; Update(); }
		}

		internal void OnClick()
		{
			Click?.Invoke(this, EventArgs.Empty);
		}

		internal void Update()
		{
			if (view != null && !view.IsDisposed)
				Sync();
		}

		// Copies the properties onto the view.
		internal virtual void Sync()
		{
			view.Text = Text;
			view.Enabled = Enabled;
			view.Visible = Visible;
			if (tips == null)
				tips = new ToolTip();
			tips.SetToolTip(view, ToolTip);
		}

		// Makes the control(s) showing this item in a group.
		internal virtual void Show(Control.ControlCollection into)
		{
			view = new Label { AutoSize = true, Margin = new Padding(2, 4, 2, 4) };
			Sync();
			into.Add(view);
		}

		// Makes the entries showing this item in a drop-down menu.
		internal virtual void Show(ToolStripItemCollection into)
		{
			into.Add(new ToolStripLabel(Text) { Enabled = Enabled });
		}

		// Drops down the given items below the button, in a menu this item keeps.
		internal void DropDown(Control button, IEnumerable<RibbonItem> items, int width)
		{
			if (dropDown == null)
				dropDown = new ContextMenuStrip { ShowItemToolTips = true, MinimumSize = new Size(width, 0) };
			dropDown.Items.Clear();
			foreach (RibbonItem item in items)
				if (item.Visible)
					item.Show(dropDown.Items);
			dropDown.Show(button, 0, button.Height);
		}

		internal static Image Fit(Image image, int size)
		{
			if (image == null || (image.Width <= size && image.Height <= size))
				return image;
			return new Bitmap(image, size, size);
		}
	}

	public class RibbonLabel : RibbonItem
	{
		public RibbonLabel(string text)
		{
			Text = text;
		}
	}

	public class RibbonSeparator : RibbonItem
	{
		internal override void Sync()
		{
			view.Visible = Visible;
		}

		internal override void Show(Control.ControlCollection into)
		{
			view = new Label { BorderStyle = BorderStyle.Fixed3D, Width = 2, Height = 72, Margin = new Padding(3, 3, 3, 0) };
			Sync();
			into.Add(view);
		}

		internal override void Show(ToolStripItemCollection into)
		{
			into.Add(new ToolStripSeparator());
		}
	}

	public class RibbonButton : RibbonItem
	{
		private Image largeImage;
		private Image smallImage;

		public string Description { get; set; }
		public TextImageRelation TextImageRelation { get; set; }

		public Image LargeImage
		{
			get { return largeImage; }
			set { largeImage = value; Update(); }
		}

		public Image SmallImage
		{
			get { return smallImage; }
			set { smallImage = value; Update(); }
		}

		internal bool Large
		{
			get { return TextImageRelation == TextImageRelation.ImageAboveText; }
		}

		internal override void Sync()
		{
			base.Sync();
			Button b = (Button)view;
			b.Image = Large ? Fit(LargeImage ?? SmallImage, 32) : Fit(SmallImage ?? LargeImage, 16);
			b.TextImageRelation = Large ? System.Windows.Forms.TextImageRelation.ImageAboveText : System.Windows.Forms.TextImageRelation.ImageBeforeText;
			b.MinimumSize = new Size(Large ? 48 : 0, Large ? 74 : 24);
		}

		internal override void Show(Control.ControlCollection into)
		{
			Button b = new Button { AutoSize = true, FlatStyle = FlatStyle.Flat, Margin = new Padding(1), Padding = new Padding(2, 0, 2, 0) };
			b.FlatAppearance.BorderSize = 0;
			b.Click += delegate { Pressed(b); };
			view = b;
			Sync();
			into.Add(b);
		}

		internal virtual void Pressed(Control button)
		{
			OnClick();
		}

		internal override void Show(ToolStripItemCollection into)
		{
			ToolStripMenuItem m = new ToolStripMenuItem(Text, Fit(SmallImage ?? LargeImage, 16)) { Enabled = Enabled, ToolTipText = ToolTip };
			m.Click += delegate { OnClick(); };
			into.Add(m);
		}
	}

	// A button whose arrow drops down its items; the button itself raises Click.
	public class RibbonSplitButton : RibbonButton
	{
		public RibbonSplitButton()
		{
			Items = new RibbonCollection<RibbonItem>(this);
		}

		public RibbonCollection<RibbonItem> Items { get; private set; }

		internal override void Sync()
		{
			base.Sync();
			view.Text = Text + (Large ? "\n" : " ") + "\u25BE";
		}

		internal override void Pressed(Control button)
		{
			// the arrow is the right or bottom edge of the button
			Point at = button.PointToClient(Control.MousePosition);
			if (Large ? at.Y > button.Height - 16 : at.X > button.Width - 14)
				DropDown(button, Items, 0);
			else
				OnClick();
		}

		internal override void Show(ToolStripItemCollection into)
		{
			base.Show(into);
			foreach (RibbonItem item in Items)
				if (item.Visible)
					item.Show(((ToolStripMenuItem)into[into.Count - 1]).DropDownItems);
		}
	}

	// A button that only drops down its items.
	public class RibbonMenu : RibbonSplitButton
	{
		internal override void Pressed(Control button)
		{
			DropDown(button, Items, 0);
		}
	}

	public class RibbonCheckBox : RibbonItem
	{
		private bool isChecked;

		public event EventHandler CheckedChanged;

		public bool Checked
		{
			get { return isChecked; }
			set
			{
				if (isChecked == value)
					return;
				isChecked = value;
				// in a toggle group only one button is down
				RibbonToggleGroup group = Parent as RibbonToggleGroup;
				if (value && group != null)
					foreach (RibbonItem item in group.Items)
						if (item != this && item is RibbonCheckBox)
							((RibbonCheckBox)item).Checked = false;
				Update();
				CheckedChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		internal override void Sync()
		{
			base.Sync();
			((CheckBox)view).Checked = Checked;
		}

		internal override void Show(Control.ControlCollection into)
		{
			CheckBox c = new CheckBox { AutoSize = true, Margin = new Padding(2, 3, 2, 2) };
			if (this is RibbonToggleButton)
			{
				c.Appearance = Appearance.Button;
				c.FlatStyle = FlatStyle.Flat;
			}
			c.CheckedChanged += delegate { Checked = c.Checked; };
			view = c;
			Sync();
			into.Add(c);
		}

		internal override void Show(ToolStripItemCollection into)
		{
			ToolStripMenuItem m = new ToolStripMenuItem(Text) { Checked = Checked, CheckOnClick = true, Enabled = Enabled, ToolTipText = ToolTip };
			m.CheckedChanged += delegate { Checked = m.Checked; };
			into.Add(m);
		}
	}

	public class RibbonToggleButton : RibbonCheckBox
	{
	}

	// Shows its toggle buttons in place, one of them down at a time.
	public class RibbonToggleGroup : RibbonItem
	{
		public RibbonToggleGroup()
		{
			Items = new RibbonCollection<RibbonItem>(this);
		}

		public RibbonCollection<RibbonItem> Items { get; private set; }

		internal override void Show(Control.ControlCollection into)
		{
			foreach (RibbonItem item in Items)
				item.Show(into);
		}

		internal override void Show(ToolStripItemCollection into)
		{
			foreach (RibbonItem item in Items)
				if (item.Visible)
					item.Show(into);
		}
	}

	public class RibbonToolBar : RibbonItem
	{
		internal override void Show(Control.ControlCollection into)
		{
		}
	}

	public class RibbonConfigToolBar : RibbonItem
	{
	}

	public class RibbonQat : RibbonItem
	{
	}

	// An entry of the application menu's panes, showing another item (a label or a separator).
	public class RibbonListItem : RibbonItem
	{
		private readonly RibbonItem item;

		public RibbonListItem(RibbonItem item)
		{
			this.item = item;
			AllowSelection = true;
		}

		public bool AllowSelection { get; set; }

		internal override void Show(ToolStripItemCollection into)
		{
			if (item is RibbonSeparator || !AllowSelection)
			{
				item.Show(into);
				return;
			}
			ToolStripMenuItem m = new ToolStripMenuItem(item.Text) { Enabled = Enabled, ToolTipText = ToolTip };
			m.Click += delegate { OnClick(); };
			into.Add(m);
		}
	}

	public class RibbonApplicationMenu : RibbonButton
	{
		public RibbonApplicationMenu()
		{
			LeftPaneItems = new RibbonCollection<RibbonItem>(this);
			RightPaneItems = new RibbonCollection<RibbonItem>(this);
			BottomPaneItems = new RibbonCollection<RibbonItem>(this);
		}

		public RibbonCollection<RibbonItem> LeftPaneItems { get; private set; }
		public RibbonCollection<RibbonItem> RightPaneItems { get; private set; }
		public RibbonCollection<RibbonItem> BottomPaneItems { get; private set; }
		public int DropDownWidth { get; set; }

		internal override void Sync()
		{
			base.Sync();
			view.Text = "File \u25BE";
		}

		// The panes one below the other: left, right (the recent files), bottom.
		internal override void Pressed(Control button)
		{
			List<RibbonItem> all = new List<RibbonItem>(LeftPaneItems);
			all.Add(new RibbonSeparator());
			all.AddRange(RightPaneItems);
			all.Add(new RibbonSeparator());
			all.AddRange(BottomPaneItems);
			DropDown(button, all, DropDownWidth / 2);
		}
	}

	public class RibbonGroup : RibbonItem
	{
		public RibbonGroup()
		{
			Items = new RibbonCollection<RibbonItem>(this);
		}

		public RibbonCollection<RibbonItem> Items { get; private set; }

		public event EventHandler DialogLauncherClick;

		private Label caption;

		// The items in columns of up to three small ones, a large one filling a column; the
		// caption (with the dialog launcher) below.
		internal override void Show(Control.ControlCollection into)
		{
			FlowLayoutPanel items = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, MaximumSize = new Size(0, 78), MinimumSize = new Size(0, 78), Margin = Padding.Empty };
			foreach (RibbonItem item in Items)
				item.Show(items.Controls);
			caption = new Label { Anchor = AnchorStyles.Left | AnchorStyles.Right, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.DimGray, Height = 16, Margin = Padding.Empty };
			if (DialogLauncherClick != null)
				caption.Click += delegate { DialogLauncherClick(this, EventArgs.Empty); };
			FlowLayoutPanel group = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, BorderStyle = BorderStyle.FixedSingle, Margin = new Padding(2), Padding = new Padding(2, 2, 2, 0) };
			group.Controls.Add(items);
			group.Controls.Add(caption);
			view = group;
			Sync();
			into.Add(group);
		}

		internal override void Sync()
		{
			view.Visible = Visible;
			caption.Text = Text + (DialogLauncherClick != null ? "  \u25B8" : "");
		}
	}

	public class RibbonTab : RibbonItem
	{
		private Image image;
		internal Control body;

		public RibbonTab()
		{
			Groups = new RibbonCollection<RibbonGroup>(this);
		}

		public RibbonCollection<RibbonGroup> Groups { get; private set; }

		public event EventHandler Select;

		public Image Image
		{
			get { return image; }
			set { image = value; Update(); }
		}

		public bool Selected
		{
			get { return Parent != null && ((C1Ribbon)Parent).selected == this; }
			set
			{
				if (value && Parent != null)
					((C1Ribbon)Parent).SelectTab(this);
			}
		}

		internal void OnSelect()
		{
			Select?.Invoke(this, EventArgs.Empty);
		}

		internal override void Sync()
		{
			base.Sync();
			Button b = (Button)view;
			b.Image = Fit(Image, 16);
			b.BackColor = Selected ? C1Ribbon.BodyColor : Color.Empty;
			body.Visible = Selected;
		}

		internal override void Show(Control.ControlCollection into)
		{
			Button b = new Button { AutoSize = true, FlatStyle = FlatStyle.Flat, TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText, Margin = new Padding(1, 3, 1, 0) };
			b.FlatAppearance.BorderSize = 0;
			b.Click += delegate { Selected = true; };
			view = b;
			body = new FlowLayoutPanel { Dock = DockStyle.Fill, BackColor = C1Ribbon.BodyColor, WrapContents = false };
			foreach (RibbonGroup group in Groups)
				group.Show(body.Controls);
			Sync();
			into.Add(b);
		}
	}

	public class C1Ribbon : Control, ISupportInitialize
	{
		internal static readonly Color BodyColor = Color.FromArgb(223, 236, 252);
		internal RibbonTab selected;

		public C1Ribbon()
		{
			Tabs = new RibbonCollection<RibbonTab>(this);
			Dock = DockStyle.Top;
			Height = 136;
			BackColor = Color.FromArgb(191, 213, 240);
		}

		public RibbonCollection<RibbonTab> Tabs { get; private set; }
		public RibbonApplicationMenu ApplicationMenuHolder { get; set; }
		public RibbonConfigToolBar ConfigToolBarHolder { get; set; }

		public RibbonQat QatHolder { get; set; }

		public RibbonQat Qat
		{
			get { return QatHolder; }
		}

		public event EventHandler SelectedTabChanged;

		public void BeginInit()
		{
		}

		// The first tab starts selected.
		public void EndInit()
		{
			if (selected == null && Tabs.Count > 0)
				selected = Tabs[0];
		}

		internal void SelectTab(RibbonTab tab)
		{
			if (selected == tab)
				return;
			RibbonTab old = selected;
			selected = tab;
			if (old != null)
				old.Update();
			tab.Update();
			tab.OnSelect();
			SelectedTabChanged?.Invoke(this, EventArgs.Empty);
		}

		// The controls are made once; later changes update them in place.
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			if (Controls.Count > 0)
				return;
			EndInit();
			FlowLayoutPanel strip = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 28, WrapContents = false };
			if (ApplicationMenuHolder != null)
				ApplicationMenuHolder.Show(strip.Controls);
			foreach (RibbonTab tab in Tabs)
			{
				tab.Show(strip.Controls);
				Controls.Add(tab.body);
			}
			Controls.Add(strip);
		}
	}
}
