// Stand-in for DevExpress XtraEditors (labels, links, text/lookup/date/checked-combo editors, panels, repository items), own code written from its callers over System.Windows.Forms controls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
	public enum BorderStyles { Default, NoBorder }
	public enum ButtonPredefines { Ellipsis, Combo }
	public enum SearchMode { OnlyInPopup, AutoComplete }
	public enum BestFitMode { None, BestFitResizePopup }

	public class EditorButton
	{
		public EditorButton() { }
		public EditorButton(ButtonPredefines kind) { Kind = kind; }
		public ButtonPredefines Kind { get; set; }
	}

	public class LookUpColumnInfo
	{
		public LookUpColumnInfo(string fieldName, int width) { FieldName = fieldName; Width = width; }
		public string FieldName { get; set; }
		public int Width { get; set; }
		public ColumnSortOrder SortOrder { get; set; }
	}

	public class RadioGroupItem
	{
		public RadioGroupItem(object value, string description) { Value = value; Description = description; }
		public object Value { get; set; }
		public string Description { get; set; }
	}

	public class ImageComboBoxItem
	{
		public ImageComboBoxItem(string description, object value, int imageIndex) { Description = description; Value = value; ImageIndex = imageIndex; }
		public string Description { get; set; }
		public object Value { get; set; }
		public int ImageIndex { get; set; }
	}

	public class OpenLinkEventArgs : EventArgs
	{
		public OpenLinkEventArgs(object editValue) { EditValue = editValue; }
		public object EditValue { get; set; }
	}
	public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);

	public class ChangingEventArgs : CancelEventArgs
	{
		public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
		public object OldValue { get; }
		public object NewValue { get; set; }
	}
	public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);
}

namespace DevExpress.XtraEditors.Mask
{
	public enum MaskType { None, Numeric }
	public class MaskProperties
	{
		public MaskType MaskType { get; set; }
		public string EditMask { get; set; }
		public bool UseMaskAsDisplayFormat { get; set; }
	}
}

namespace DevExpress.XtraEditors.Helpers
{
	public enum AutoSizeMode { Default, GrowAndShrink }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
	public class DXValidationProvider : Component, ISupportInitialize
	{
		public DXValidationProvider(IContainer container) { container?.Add(this); }
		public void BeginInit() { }
		public void EndInit() { }
	}
}

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItem : ISupportInitialize
	{
		internal Control Owner;
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public BorderStyles BorderStyle { get; set; }
		public List<EditorButton> Buttons { get; } = new List<EditorButton>();
		public void BeginInit() { }
		public void EndInit() { }
		internal virtual string GetDisplayText(object v) => null;
		internal static object Cell(DataRow r, string member) => !string.IsNullOrEmpty(member) && r.Table.Columns.Contains(member) ? r[member] : null;
	}

	public class RepositoryItemTextEdit : RepositoryItem
	{
		bool readOnly;
		public bool ReadOnly { get => readOnly; set { readOnly = value; if (Owner is TextBoxBase t) t.ReadOnly = value; } }
		public bool ValidateOnEnterKey { get; set; }
	}

	public class RepositoryItemLookUpEdit : RepositoryItem
	{
		object dataSource;
		string display, valueMember;
		public RepositoryItemLookUpEdit() { Columns = new LookUpColumnInfoCollection(this); }
		public RepositoryItemLookUpEdit Properties => this;
		public object DataSource { get => dataSource; set { dataSource = value; Changed(); } }
		public string DisplayMember { get => display; set { display = value; Changed(); } }
		public string ValueMember { get => valueMember; set { valueMember = value; Changed(); } }
		public LookUpColumnInfoCollection Columns { get; }
		public string NullText { get; set; }
		public bool ShowHeader { get; set; } = true;
		public bool ShowFooter { get; set; } = true;
		public BestFitMode BestFitMode { get; set; }
		public int DropDownItemHeight { get; set; }
		public int DropDownRows { get; set; }
		public bool PopupSizeable { get; set; }
		public SearchMode SearchMode { get; set; }
		internal void Changed() => (Owner as LookUpEdit)?.Bind();

		// Rows in display order: sorted by the first ascending column, else as the source has them.
		internal IEnumerable<DataRow> Rows()
		{
			if (!(dataSource is DataTable t)) return Enumerable.Empty<DataRow>();
			var v = new DataView(t);
			var s = Columns.FirstOrDefault(c => c.SortOrder == ColumnSortOrder.Ascending && t.Columns.Contains(c.FieldName));
			if (s != null) v.Sort = "[" + s.FieldName + "]";
			return v.Cast<DataRowView>().Select(r => r.Row).ToList();
		}
		internal override string GetDisplayText(object v) => (dataSource as DataTable)?.Rows.Cast<DataRow>().Where(r => Equals(Cell(r, valueMember), v)).Select(r => Cell(r, display)?.ToString()).FirstOrDefault();
	}

	public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
	{
		readonly RepositoryItemLookUpEdit owner;
		internal LookUpColumnInfoCollection(RepositoryItemLookUpEdit o) { owner = o; }
		protected override void InsertItem(int index, LookUpColumnInfo item) { base.InsertItem(index, item); owner.Changed(); }
		protected override void ClearItems() { base.ClearItems(); owner.Changed(); }
	}

	public class RepositoryItemCheckedComboBoxEdit : RepositoryItem
	{
		public object DataSource { get; set; }
		public string DisplayMember { get; set; }
		public string ValueMember { get; set; }
		public int DropDownRows { get; set; }
		public int MaxLength { get; set; }
		public bool PopupSizeable { get; set; }
		public bool ShowButtons { get; set; } = true;
		public bool ShowPopupCloseButton { get; set; } = true;
		public bool ShowPopupShadow { get; set; } = true;
	}

	public class RepositoryItemDateEdit : RepositoryItem
	{
		public RepositoryItem VistaTimeProperties { get; } = new RepositoryItem();
	}

	public class RepositoryItemRadioGroup : RepositoryItem
	{
		public List<RadioGroupItem> Items { get; } = new List<RadioGroupItem>();
	}

	public class RepositoryItemHyperLinkEdit : RepositoryItem
	{
		public string Caption { get; set; }
		internal override string GetDisplayText(object v) => string.IsNullOrEmpty(Caption) ? null : Caption;
	}

	public class RepositoryItemCheckEdit : RepositoryItem { }

	public class RepositoryItemSpinEdit : RepositoryItem
	{
		public MaskProperties Mask { get; } = new MaskProperties();
		public DefaultBoolean AllowNullInput { get; set; }
		public decimal MaxValue { get; set; }
		public decimal MinValue { get; set; }
		internal override string GetDisplayText(object v) => Mask.UseMaskAsDisplayFormat && !string.IsNullOrEmpty(Mask.EditMask) && v is IFormattable f ? f.ToString(Mask.EditMask, null) : null;
	}

	public class RepositoryItemProgressBar : RepositoryItem
	{
		public bool ShowTitle { get; set; }
		internal override string GetDisplayText(object v) => ShowTitle && v is IFormattable f ? f.ToString("0", null) + "%" : null;
	}

	public class RepositoryItemImageComboBox : RepositoryItem
	{
		public List<ImageComboBoxItem> Items { get; } = new List<ImageComboBoxItem>();
		public HorzAlignment GlyphAlignment { get; set; }
		public object SmallImages { get; set; }
		ImageComboBoxItem Find(object v) => Items.FirstOrDefault(i => Equals(i.Value, v));
		internal override string GetDisplayText(object v) => Find(v)?.Description;
		internal Image ImageFor(object v)
		{
			var i = Find(v);
			return i != null && string.IsNullOrEmpty(i.Description) && SmallImages is ImageList l && i.ImageIndex >= 0 && i.ImageIndex < l.Images.Count ? l.Images[i.ImageIndex] : null;
		}
	}
}

namespace DevExpress.XtraEditors
{
	public enum SplitFixedPanel { None }

	public class LabelControl : Label
	{
		public LabelControl() { AutoSize = true; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		protected override void OnCreateControl() { base.OnCreateControl(); Appearance.ApplyTo(this); }
	}

	public class PanelControl : Panel, ISupportInitialize
	{
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public new Helpers.AutoSizeMode AutoSizeMode { get; set; }
		public new BorderStyles BorderStyle { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
		protected override void OnCreateControl() { base.OnCreateControl(); Appearance.ApplyTo(this); }
	}

	public class SplitContainerControl : SplitContainer, ISupportInitialize
	{
		public new SplitFixedPanel FixedPanel { get; set; }
		public bool Horizontal { get => Orientation == Orientation.Vertical; set => Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
		public int SplitterPosition
		{
			get => SplitterDistance;
			set => SplitterDistance = Math.Max(Panel1MinSize, Math.Min(value, (Horizontal ? Width : Height) - Panel2MinSize - SplitterWidth));
		}
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}

	public class TextEdit : TextBox
	{
		public TextEdit() { Properties = new RepositoryItemTextEdit { Owner = this }; }
		public RepositoryItemTextEdit Properties { get; }
	}

	public class HyperLinkEdit : LinkLabel
	{
		object value;
		public RepositoryItemHyperLinkEdit Properties { get; } = new RepositoryItemHyperLinkEdit();
		public object EditValue { get => value; set { this.value = value; Text = value?.ToString() ?? ""; } }
		public event OpenLinkEventHandler OpenLink;
		protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e) { base.OnLinkClicked(e); OpenLink?.Invoke(this, new OpenLinkEventArgs(value)); }
		protected override void OnCreateControl() { base.OnCreateControl(); Properties.Appearance.ApplyTo(this); }
	}

	public class LookUpEdit : ComboBox
	{
		object value;
		bool setting;
		readonly List<object> values = new List<object>();
		public LookUpEdit() { DropDownStyle = ComboBoxStyle.DropDownList; Properties = new RepositoryItemLookUpEdit { Owner = this }; }
		public RepositoryItemLookUpEdit Properties { get; }
		public event EventHandler EditValueChanged;
		public event ChangingEventHandler EditValueChanging;

		public object EditValue
		{
			get => value;
			set
			{
				if (Equals(this.value, value)) return;
				this.value = value;
				Show(values.IndexOf(value));
				EditValueChanged?.Invoke(this, EventArgs.Empty);
			}
		}
		public int ItemIndex { get => SelectedIndex; set { bool ok = value >= 0 && value < values.Count; EditValue = ok ? values[value] : null; Show(ok ? value : -1); } }

		void Show(int index) { setting = true; try { SelectedIndex = index; } finally { setting = false; } }

		internal void Bind()
		{
			setting = true;
			Items.Clear();
			values.Clear();
			foreach (var r in Properties.Rows())
			{
				values.Add(RepositoryItem.Cell(r, Properties.ValueMember));
				Items.Add(RepositoryItem.Cell(r, Properties.DisplayMember)?.ToString() ?? "");
			}
			setting = false;
			Show(values.IndexOf(value));
		}

		// A pick by the user (mouse or keys) asks EditValueChanging first and goes back when it is cancelled.
		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			var picked = SelectedIndex >= 0 && SelectedIndex < values.Count ? values[SelectedIndex] : null;
			if (setting || Equals(picked, value)) return;
			var a = new ChangingEventArgs(value, picked);
			EditValueChanging?.Invoke(this, a);
			if (a.Cancel) Show(values.IndexOf(value));
			else EditValue = a.NewValue;
		}
	}

	public class DateEdit : DateTimePicker
	{
		object value;
		public DateEdit() { Format = DateTimePickerFormat.Short; }
		public RepositoryItemDateEdit Properties { get; } = new RepositoryItemDateEdit();
		public event EventHandler EditValueChanged;
		public object EditValue
		{
			get => value;
			set
			{
				if (Equals(this.value, value)) return;
				this.value = value;
				if (value is DateTime d) Value = d < MinDate ? MinDate : d > MaxDate ? MaxDate : d;
				EditValueChanged?.Invoke(this, EventArgs.Empty);
			}
		}
		public DateTime DateTime { get => value is DateTime d ? d : DateTime.MinValue; set => EditValue = value; }
		protected override void OnValueChanged(EventArgs e) { base.OnValueChanged(e); if (!(value is DateTime d) || d.Date != Value.Date) EditValue = Value.Date; }
	}

	public class CheckedComboBoxEdit : Control
	{
		readonly TextBox box = new TextBox { ReadOnly = true, Dock = DockStyle.Fill };
		readonly Button button = new Button { Dock = DockStyle.Right, Width = 18 };
		object value;
		public CheckedComboBoxEdit()
		{
			Controls.Add(box);
			Controls.Add(button);
			button.Click += (s, e) => ShowPopup();
			button.Paint += (s, e) => ControlPaint.DrawComboButton(e.Graphics, button.ClientRectangle, ButtonState.Normal);
			box.Click += (s, e) => ShowPopup();
		}
		public RepositoryItemCheckedComboBoxEdit Properties { get; } = new RepositoryItemCheckedComboBoxEdit();
		public event EventHandler EditValueChanged;
		public object EditValue
		{
			get => value;
			set { if (Equals(this.value, value)) return; this.value = value; RefreshEditValue(); EditValueChanged?.Invoke(this, EventArgs.Empty); }
		}

		List<KeyValuePair<string, string>> Pairs() => (Properties.DataSource as DataTable)?.Rows.Cast<DataRow>()
			.Select(r => new KeyValuePair<string, string>(Convert.ToString(RepositoryItem.Cell(r, Properties.ValueMember)), Convert.ToString(RepositoryItem.Cell(r, Properties.DisplayMember)))).ToList()
			?? new List<KeyValuePair<string, string>>();
		HashSet<string> Checked() => new HashSet<string>((value?.ToString() ?? "").Split(',').Select(s => s.Trim()).Where(s => s.Length > 0));

		public void RefreshEditValue()
		{
			var c = Checked();
			box.Text = string.Join(", ", Pairs().Where(p => c.Contains(p.Key)).Select(p => p.Value));
		}

		void ShowPopup()
		{
			var items = Pairs();
			var c = Checked();
			var list = new CheckedListBox { CheckOnClick = true, BorderStyle = BorderStyle.None, Width = Math.Max(Width, 150) };
			foreach (var p in items) list.Items.Add(p.Value, c.Contains(p.Key));
			list.Height = (Math.Min(items.Count, Properties.DropDownRows > 0 ? Properties.DropDownRows : 7) + 1) * list.ItemHeight;
			var drop = new ToolStripDropDown { Padding = Padding.Empty };
			drop.Items.Add(new ToolStripControlHost(list) { AutoSize = false, Size = list.Size, Padding = Padding.Empty });
			drop.Closed += (s, e) => EditValue = list.CheckedIndices.Count == 0 ? null : string.Join(", ", list.CheckedIndices.Cast<int>().Select(i => items[i].Key));
			drop.Show(this, 0, Height);
		}
	}

	public class RadioGroup : Panel
	{
		object value;
		public RepositoryItemRadioGroup Properties { get; } = new RepositoryItemRadioGroup();
		public object MenuManager { get; set; }
		public object EditValue
		{
			get => value;
			set { this.value = value; foreach (var r in Controls.OfType<RadioButton>()) r.Checked = Equals(r.Tag, value); }
		}
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			Properties.Appearance.ApplyTo(this);
			int y = 2;
			foreach (var i in Properties.Items)
			{
				var r = new RadioButton { Text = i.Description, Tag = i.Value, Location = new Point(4, y), AutoSize = true, Checked = Equals(i.Value, value) };
				r.CheckedChanged += (s, e) => { if (r.Checked) value = r.Tag; };
				Controls.Add(r);
				y += 22;
			}
		}
	}
}
