// Stand-in for DevExpress.Utils, DevExpress.Utils.Menu and DevExpress.Data (tooltips, menus, formats, summaries), own code written from its callers over System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public enum DefaultBoolean { Default, True, False }
	/// <summary>
	/// Has no Near member, unlike DevExpress, whose HorzAlignment also offers Near.
	/// </summary>
	public enum HorzAlignment { Default, Center, Far }
	/// <summary>
	/// Has no DateTime member, unlike the DevExpress FormatType, which also offers DateTime.
	/// </summary>
	public enum FormatType { None, Numeric, Custom }

	public class FormatInfo
	{
		public FormatType FormatType { get; set; }
		public string FormatString { get; set; } = "";
		public IFormatProvider Format { get; set; }
		internal string Apply(object v)
		{
			if (FormatType == FormatType.None || v == null || v is DBNull) return null;
			return string.Format(Format, string.IsNullOrEmpty(FormatString) ? "{0}" : "{0:" + FormatString + "}", v);
		}
	}

	public class TextOptions { public HorzAlignment HAlignment { get; set; } }
	public class AppearanceOptionsEx { public bool UseBackColor { get; set; } }
	public class AppearanceObject
	{
		public Color BackColor { get; set; }
		public Font Font { get; set; }
		public TextOptions TextOptions { get; } = new TextOptions();
		public AppearanceOptionsEx Options { get; } = new AppearanceOptionsEx();
		internal void ApplyTo(Control c)
		{
			if (Options.UseBackColor && !BackColor.IsEmpty) c.BackColor = BackColor;
			if (Font != null) c.Font = Font;
			if (c is Label l && TextOptions.HAlignment != HorzAlignment.Default)
				l.TextAlign = TextOptions.HAlignment == HorzAlignment.Far ? ContentAlignment.MiddleRight : TextOptions.HAlignment == HorzAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
		}
	}

	public class ToolTipTitleItem { public string Text { get; set; } }
	public class SuperToolTip
	{
		public List<ToolTipTitleItem> Items { get; } = new List<ToolTipTitleItem>();
		internal string Text => string.Join(Environment.NewLine, Items.ConvertAll(i => i.Text));
	}

	public class ToolTipControlInfo
	{
		public ToolTipControlInfo(object @object, string text) { Object = @object; Text = text; }
		public object Object { get; set; }
		public string Text { get; set; }
	}

	public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
	{
		public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point position) { SelectedControl = control; ControlMousePosition = position; }
		public Control SelectedControl { get; }
		public Point ControlMousePosition { get; }
		public ToolTipControlInfo Info { get; set; }
	}
	public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

	public class ToolTipController : Component
	{
		public static ToolTipController DefaultController { get; } = new ToolTipController();
		readonly ToolTip tip = new ToolTip();
		public int AutoPopDelay { get; set; } = 5000;
		public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;
		// Asks the handlers what the control shows at the point and shows their text there.
		internal void ShowHint(Control c, Point p)
		{
			var e = new ToolTipControllerGetActiveObjectInfoEventArgs(c, p);
			GetActiveObjectInfo?.Invoke(this, e);
			if (e.Info != null && !string.IsNullOrEmpty(e.Info.Text)) tip.Show(e.Info.Text, c, p.X + 12, p.Y + 18, AutoPopDelay);
			else tip.Hide(c);
		}
	}

	public class DefaultToolTipController : Component
	{
		public DefaultToolTipController(IContainer container) { container?.Add(this); }
		public ToolTipController DefaultController => ToolTipController.DefaultController;
		/// <summary>
		/// Does nothing in this stub, unlike DevExpress, where it turns HTML formatting of the
		/// control's tooltips on or off; tooltips shown through ShowHint here are always plain
		/// text.
		/// </summary>
		public void SetAllowHtmlText(Control control, DefaultBoolean allow) { }
	}
}

namespace DevExpress.Utils.Menu
{
	public class DXMenuItem
	{
		public DXMenuItem(string caption) { Caption = caption; }
		public DXMenuItem(string caption, EventHandler click) : this(caption) { if (click != null) Click += click; }
		public DXMenuItem(string caption, EventHandler click, Image image) : this(caption, click) { Image = image; }
		public string Caption { get; set; }
		public Image Image { get; set; }
		public bool BeginGroup { get; set; }
		public event EventHandler Click;
		internal void OnClick() => Click?.Invoke(this, EventArgs.Empty);
		internal virtual ToolStripMenuItem ToStrip()
		{
			var t = new ToolStripMenuItem(Caption, Image);
			t.Click += (s, e) => OnClick();
			return t;
		}
	}

	public class DXSubMenuItem : DXMenuItem
	{
		public DXSubMenuItem(string caption) : base(caption) { }
		public List<DXMenuItem> Items { get; } = new List<DXMenuItem>();
		internal void Fill(ToolStripItemCollection target)
		{
			foreach (var i in Items)
			{
				if (i.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
				target.Add(i.ToStrip());
			}
		}
		internal override ToolStripMenuItem ToStrip() { var t = new ToolStripMenuItem(Caption, Image); Fill(t.DropDownItems); return t; }
	}

	public class DXPopupMenu : DXSubMenuItem
	{
		public DXPopupMenu() : base("") { }
		internal void Show(Control c, Point p)
		{
			var m = new ContextMenuStrip();
			Fill(m.Items);
			if (m.Items.Count > 0) m.Show(c, p);
		}
	}
}

namespace DevExpress.Data
{
	/// <summary>
	/// Lacks Min, Max, Count and Average, which the DevExpress SummaryItemType also defines.
	/// </summary>
	public enum SummaryItemType { None, Sum, Custom }
	/// <summary>
	/// Lacks Descending, which the DevExpress ColumnSortOrder also defines.
	/// </summary>
	public enum ColumnSortOrder { None, Ascending }
	public enum CustomSummaryProcess { Start, Calculate, Finalize }

	public class CustomSummaryEventArgs : EventArgs
	{
		public CustomSummaryProcess SummaryProcess { get; internal set; }
		public int RowHandle { get; internal set; }
		public object FieldValue { get; internal set; }
		public object TotalValue { get; set; }
	}
	public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);
}

namespace DevExpress.Skins { internal static class SkinsNs { } }
namespace DevExpress.LookAndFeel { internal static class LookAndFeelNs { } }
