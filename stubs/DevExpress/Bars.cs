// Stand-in for DevExpress XtraBars (bar manager, main menu, status bar, items, shortcuts), own code written from its callers over System.Windows.Forms MenuStrip/ToolStrip/StatusStrip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars
{
	public enum BarItemVisibility { Always, Never }
	public enum BarCanDockStyle { All, Bottom }
	public enum BarDockStyle { None, Top, Bottom }
	public enum BarItemLinkAlignment { Default, Right }

	public class BarShortcut
	{
		public BarShortcut(Keys key) { Key = key; }
		public Keys Key { get; }
	}

	public class ItemClickEventArgs : EventArgs
	{
		public ItemClickEventArgs(BarItem item) { Item = item; }
		public BarItem Item { get; }
	}
	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

	public class LinkPersistInfo
	{
		public LinkPersistInfo(BarItem item) { Item = item; }
		public LinkPersistInfo(BarItem item, bool beginGroup) : this(item) { BeginGroup = beginGroup; }
		public BarItem Item { get; }
		public bool BeginGroup { get; }
		internal static void Fill(ToolStripItemCollection target, List<LinkPersistInfo> links)
		{
			foreach (var l in links)
			{
				if (l.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
				target.Add(l.Item.Strip);
			}
		}
	}

	public class BarItem : Component
	{
		ToolStripItem strip;
		string caption;
		BarItemVisibility visibility;
		public string Caption { get => caption; set { caption = value; if (strip != null) strip.Text = value; } }
		public BarItemVisibility Visibility { get => visibility; set { visibility = value; if (strip != null) strip.Available = value != BarItemVisibility.Never; } }
		public int Id { get; set; }
		public string Name { get; set; }
		public Image Glyph { get; set; }
		public Image LargeGlyph { get; set; }
		public SuperToolTip SuperTip { get; set; }
		public BarItemLinkAlignment Alignment { get; set; }
		public event ItemClickEventHandler ItemClick;
		internal void OnClick() => ItemClick?.Invoke(this, new ItemClickEventArgs(this));
		protected virtual ToolStripItem Create() => new ToolStripMenuItem();

		// The one ToolStrip item that shows this bar item, made when its bar is built.
		internal ToolStripItem Strip
		{
			get
			{
				if (strip != null) return strip;
				strip = Create();
				strip.Text = caption;
				strip.Image = Glyph;
				strip.ToolTipText = SuperTip?.Text;
				strip.Available = visibility != BarItemVisibility.Never;
				if (Alignment == BarItemLinkAlignment.Right) strip.Alignment = ToolStripItemAlignment.Right;
				strip.Click += (s, e) => OnClick();
				return strip;
			}
		}
	}

	public class BarButtonItem : BarItem
	{
		public BarShortcut ItemShortcut { get; set; }
		protected override ToolStripItem Create() =>
			new ToolStripMenuItem { ShortcutKeyDisplayString = ItemShortcut == null ? null : TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString(ItemShortcut.Key) };
	}

	public class BarCheckItem : BarItem
	{
		protected override ToolStripItem Create() => new ToolStripMenuItem { CheckOnClick = true };
	}

	public class BarSubItem : BarItem
	{
		public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
		protected override ToolStripItem Create()
		{
			var t = new ToolStripMenuItem();
			LinkPersistInfo.Fill(t.DropDownItems, LinksPersistInfo);
			return t;
		}
	}

	public class BarStaticItem : BarItem
	{
		public StringAlignment TextAlignment { get; set; }
		public BorderStyles Border { get; set; }
		protected override ToolStripItem Create() => new ToolStripStatusLabel();
	}

	public class BarOptions
	{
		public bool AllowQuickCustomization { get; set; } = true;
		public bool DisableClose { get; set; }
		public bool DisableCustomization { get; set; }
		public bool DrawDragBorder { get; set; } = true;
		public bool UseWholeRow { get; set; }
	}

	public class Bar
	{
		public string BarName { get; set; }
		public string Text { get; set; }
		public BarCanDockStyle CanDockStyle { get; set; }
		public int DockCol { get; set; }
		public int DockRow { get; set; }
		public BarDockStyle DockStyle { get; set; }
		public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
		public BarOptions OptionsBar { get; } = new BarOptions();
	}

	public class BarDockControl : Control { }

	public class BarManager : Component, ISupportInitialize, IMessageFilter
	{
		public BarManager(IContainer container) { container?.Add(this); }
		public List<Bar> Bars { get; } = new List<Bar>();
		public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
		public List<BarItem> Items { get; } = new List<BarItem>();
		public Control Form { get; set; }
		public Bar MainMenu { get; set; }
		public Bar StatusBar { get; set; }
		public int MaxItemId { get; set; }
		public void BeginInit() { }

		// Builds each bar as a strip in the dock control of its side: the main menu as the form's MenuStrip, the status bar as a StatusStrip.
		public void EndInit()
		{
			foreach (var b in Bars)
			{
				var s = b == MainMenu ? new MenuStrip() : b == StatusBar ? new StatusStrip { SizingGrip = false, LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow } : new ToolStrip();
				s.Text = b.Text;
				LinkPersistInfo.Fill(s.Items, b.LinksPersistInfo);
				var side = b.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top;
				s.Dock = side;
				var dock = DockControls.FirstOrDefault(d => d.Dock == side);
				if (dock != null)
				{
					dock.Controls.Add(s);
					dock.Height = dock.Controls.Cast<Control>().Sum(c => c.PreferredSize.Height);
				}
				else Form?.Controls.Add(s);
				if (s is MenuStrip m && Form is Form f) f.MainMenuStrip = m;
			}
			if (Form == null) return;
			Application.AddMessageFilter(this);
			Form.Disposed += (s, e) => Application.RemoveMessageFilter(this);
		}

		// Runs the item whose ItemShortcut was pressed in the form, whichever control has the focus (a key with no focused
		// window goes to the shown form), leaving plain editing keys to a focused text box.
		public bool PreFilterMessage(ref Message m)
		{
			const int WM_KEYDOWN = 0x100, WM_SYSKEYDOWN = 0x104;
			if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN) return false;
			Control c = Control.FromChildHandle(m.HWnd);
			if (m.HWnd == IntPtr.Zero ? !Form.Visible : c?.FindForm() != Form) return false;
			Keys code = (Keys)(int)m.WParam & Keys.KeyCode, key = code | Control.ModifierKeys;
			if (c is TextBoxBase && (key & (Keys.Control | Keys.Alt)) == 0 && (code < Keys.F1 || code > Keys.F24)) return false;
			var item = Items.OfType<BarButtonItem>().FirstOrDefault(i => i.ItemShortcut != null && i.ItemShortcut.Key == key && i.Visibility != BarItemVisibility.Never);
			if (item == null) return false;
			item.OnClick();
			return true;
		}
	}
}
