// Stand-in for DevExpress XtraGrid (GridControl, GridView, columns, summaries, merging, popup menu, hit info, layout), own code written from its callers over a System.Windows.Forms DataGridView.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
	/// <summary>
	/// Imitates XtraGrid's grid control, view and columns on top of a WinForms DataGridView.
	/// Changes to a GridView's columns ask the GridControl for a sync. The sync runs on the message
	/// loop and rebuilds the DataGridView's columns from the view's visible columns. Footer totals
	/// are worked out again when binding completes or a value changes. DataGridView cell events are
	/// passed on as the view's merge, indicator, click and popup-menu events.
	/// </summary>
	public class GridLevelNode
	{
		public BaseView LevelTemplate { get; set; }
		public string RelationName { get; set; }
		public List<GridLevelNode> Nodes { get; } = new List<GridLevelNode>();
	}

	public class GridColumnSummaryItem
	{
		public SummaryItemType SummaryType { get; set; }
		public string DisplayFormat { get; set; }
	}

	public class GridGroupSummaryItem : GridColumnSummaryItem
	{
		public string FieldName { get; set; }
		public GridColumn ShowInGroupColumnFooter { get; set; }
	}

	public class GridControl : UserControl, ISupportInitialize
	{
		internal readonly DataGridView Dgv = new DataGridView();
		readonly Panel footer = new Panel();
		readonly Dictionary<GridColumn, string> totals = new Dictionary<GridColumn, string>();
		BaseView main;
		object dataSource;
		bool syncing, pending;
		internal DataView Rows;

		public GridControl()
		{
			Dgv.AutoGenerateColumns = false;
			Dgv.AllowUserToAddRows = Dgv.AllowUserToDeleteRows = false;
			Dgv.AllowUserToOrderColumns = true;
			Dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			Dgv.MultiSelect = false;
			Dgv.ShowCellToolTips = false;
			Dgv.BackgroundColor = SystemColors.Window;
			Dgv.Dock = DockStyle.Fill;
			footer.Dock = DockStyle.Bottom;
			footer.Visible = false;
			footer.Paint += PaintFooter;
			Controls.Add(Dgv);
			Controls.Add(footer);
			Dgv.CellFormatting += FormatCell;
			Dgv.CellPainting += PaintCell;
			Dgv.CellBeginEdit += (s, e) => e.Cancel = View == null || !View.OptionsBehavior.Editable || !Col(e.ColumnIndex).OptionsColumn.AllowEdit;
			Dgv.CellMouseClick += CellClick;
			Dgv.CellMouseEnter += (s, e) => ToolTipController.DefaultController.ShowHint(this, PointToClient(Cursor.Position));
			Dgv.DataBindingComplete += (s, e) => UpdateFooter();
			Dgv.CellValueChanged += (s, e) => UpdateFooter();
			Dgv.Scroll += (s, e) => footer.Invalidate();
			Dgv.ColumnWidthChanged += (s, e) => { if (!syncing) { Col(e.Column.Index).width = e.Column.Width; footer.Invalidate(); } };
			Dgv.ColumnDisplayIndexChanged += (s, e) => { if (!syncing) foreach (DataGridViewColumn d in Dgv.Columns) ((GridColumn)d.Tag).visibleIndex = d.DisplayIndex; };
		}

		public BaseView MainView
		{
			get => main;
			set
			{
				if (main is GridView o) o.Grid = null;
				main = value;
				if (value != null && !ViewCollection.Contains(value)) ViewCollection.Insert(0, value);
				if (value is GridView g) g.Grid = this;
				Sync();
			}
		}
		internal GridView View => main as GridView;
		public List<BaseView> ViewCollection { get; } = new List<BaseView>();
		/// <summary>
		/// Nodes added to LevelTree are never read here, so no detail views appear, unlike
		/// XtraGrid's master-detail levels.
		/// </summary>
		public GridLevelNode LevelTree { get; } = new GridLevelNode();
		public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
		public object MenuManager { get; set; }

		public object DataSource
		{
			get => dataSource;
			set
			{
				dataSource = value;
				Rows = value as DataView ?? (value as DataTable)?.DefaultView;
				if (View != null && Rows != null && View.Columns.Count == 0) View.PopulateColumns(Rows.Table);
				Dgv.DataSource = value;
				Sync();
			}
		}

		public BaseView GetViewAt(Point p) => ClientRectangle.Contains(p) ? main : null;
		public void BeginInit() { }
		public void EndInit() { }

		internal GridColumn Col(int index) => index >= 0 && index < Dgv.Columns.Count ? (GridColumn)Dgv.Columns[index].Tag : null;

		// Column changes are gathered and applied once when the message loop gets to them.
		internal void RequestSync()
		{
			if (pending) return;
			pending = true;
			if (IsHandleCreated) BeginInvoke((Action)SyncIfPending);
		}
		internal void SyncIfPending() { if (pending) Sync(); }
		protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); SyncIfPending(); }

		// Rebuilds the DataGridView's columns and look from the main view's columns and options.
		internal void Sync()
		{
			pending = false;
			syncing = true;
			Dgv.Columns.Clear();
			var v = View;
			if (v != null)
			{
				foreach (var c in v.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList())
				{
					// Only a check edit or a bool column gets its own cell type, and an image
					// combo box is only painted; other repository items just format text, whereas
					// XtraGrid uses each column's editor for in-place editing.
					bool check = c.ColumnEdit is RepositoryItemCheckEdit || c.ColumnType == typeof(bool);
					DataGridViewColumn d = check ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
					if (check && c.ColumnType != typeof(bool)) { ((DataGridViewCheckBoxColumn)d).TrueValue = "True"; ((DataGridViewCheckBoxColumn)d).FalseValue = "False"; }
					d.DataPropertyName = d.Name = c.FieldName;
					d.HeaderText = c.Caption;
					d.MinimumWidth = Math.Max(2, c.MinWidth);
					d.Width = Math.Max(d.MinimumWidth, c.Width);
					d.SortMode = DataGridViewColumnSortMode.Automatic;
					d.Tag = c;
					Dgv.Columns.Add(d);
				}
				Dgv.RowHeadersWidth = Math.Max(4, v.IndicatorWidth > 0 ? v.IndicatorWidth : 30);
				if (v.ColumnPanelRowHeight > 0) Dgv.ColumnHeadersHeight = Math.Max(4, v.ColumnPanelRowHeight);
				Dgv.MultiSelect = v.OptionsSelection.MultiSelect;
				// Even rows get a fixed colour and EnableAppearanceOddRow is never read, where
				// XtraGrid takes both from the view's row appearances.
				Dgv.AlternatingRowsDefaultCellStyle.BackColor = v.OptionsView.EnableAppearanceEvenRow ? Color.FromArgb(240, 244, 250) : Color.Empty;
				footer.Height = v.FooterPanelHeight > 0 ? v.FooterPanelHeight : 20;
				var g = v.Columns.FirstOrDefault(c => c.Grouped);
				// Grouping only sorts the rows by the first grouped column and draws no group
				// rows, unlike XtraGrid; GroupSummary and GroupFooterShowMode are never read.
				if (Rows != null && g != null && Rows.Table.Columns.Contains(g.FieldName)) Rows.Sort = "[" + g.FieldName + "]";
			}
			syncing = false;
			UpdateFooter();
		}

		// Totals of the columns whose summary is set; a Custom one is gathered by the view's CustomSummaryCalculate handlers.
		internal void UpdateFooter()
		{
			totals.Clear();
			var v = View;
			footer.Visible = v != null && v.OptionsView.ShowFooter;
			if (!footer.Visible) return;
			foreach (var c in v.Columns)
			{
				var s = c.SummaryItem;
				if (s.SummaryType == SummaryItemType.None) continue;
				object total;
				if (s.SummaryType == SummaryItemType.Sum)
				{
					decimal sum = 0;
					for (int i = 0; i < v.RowCount; i++) { var x = v.GetRowCellValue(i, c); if (x != null && !(x is DBNull)) sum += Convert.ToDecimal(x); }
					total = sum;
				}
				else
				{
					var e = new CustomSummaryEventArgs { SummaryProcess = CustomSummaryProcess.Start };
					v.OnCustomSummary(e);
					e.SummaryProcess = CustomSummaryProcess.Calculate;
					for (int i = 0; i < v.RowCount; i++) { e.RowHandle = i; e.FieldValue = v.GetRowCellValue(i, c); v.OnCustomSummary(e); }
					e.SummaryProcess = CustomSummaryProcess.Finalize;
					v.OnCustomSummary(e);
					total = e.TotalValue;
				}
				totals[c] = total == null ? "" : string.Format(string.IsNullOrEmpty(s.DisplayFormat) ? "{0}" : s.DisplayFormat, total);
			}
			footer.Invalidate();
		}

		void PaintFooter(object sender, PaintEventArgs e)
		{
			foreach (DataGridViewColumn d in Dgv.Columns)
			{
				var r = Dgv.GetColumnDisplayRectangle(d.Index, false);
				if (r.Width > 0 && totals.TryGetValue((GridColumn)d.Tag, out var t))
					TextRenderer.DrawText(e.Graphics, t, Font, new Rectangle(r.X, 0, r.Width - 2, footer.Height), ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
			}
		}

		void FormatCell(object sender, DataGridViewCellFormattingEventArgs e)
		{
			var c = Col(e.ColumnIndex);
			if (c == null || e.RowIndex < 0) return;
			var a = c.AppearanceCell.TextOptions.HAlignment;
			if (a != HorzAlignment.Default) e.CellStyle.Alignment = a == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : a == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
			if (Dgv.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) return;
			var t = c.FormatValue(e.Value);
			if (t != null) { e.Value = t; e.FormattingApplied = true; }
		}

		void PaintCell(object sender, DataGridViewCellPaintingEventArgs e)
		{
			var v = View;
			if (v == null || e.RowIndex < 0) return;
			if (e.ColumnIndex < 0)
			{
				var a = new RowIndicatorCustomDrawEventArgs(e.RowIndex);
				v.OnIndicator(a);
				if (string.IsNullOrEmpty(a.Info.DisplayText)) return;
				e.Paint(e.ClipBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
				TextRenderer.DrawText(e.Graphics, a.Info.DisplayText, Dgv.Font, new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 4, e.CellBounds.Height), Dgv.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
				e.Handled = true;
				return;
			}
			var c = Col(e.ColumnIndex);
			// A merged cell below the first is painted as empty background instead of spanning one
			// cell as in XtraGrid.
			bool merged = e.RowIndex > 0 && v.OptionsView.AllowCellMerge && c.OptionsColumn.AllowMerge != DefaultBoolean.False && v.Merges(e.RowIndex, c);
			var img = (c.ColumnEdit as RepositoryItemImageComboBox)?.ImageFor(e.Value);
			if (!merged && img == null) return;
			e.Paint(e.ClipBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.SelectionBackground);
			if (!merged) e.Graphics.DrawImage(img, e.CellBounds.X + (e.CellBounds.Width - img.Width) / 2, e.CellBounds.Y + (e.CellBounds.Height - img.Height) / 2, img.Width, img.Height);
			e.Handled = true;
		}

		void CellClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			var v = View;
			if (v == null || e.RowIndex < 0 || e.ColumnIndex < 0) return;
			var r = Dgv.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
			var p = new Point(r.X + e.X, r.Y + e.Y);
			if (e.Button == MouseButtons.Right) Dgv.CurrentCell = Dgv[e.ColumnIndex, e.RowIndex];
			v.OnRowCellClick(new RowCellClickEventArgs(new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta), e.RowIndex, Col(e.ColumnIndex), v.GetRowCellValue(e.RowIndex, Col(e.ColumnIndex))));
			if (e.Button == MouseButtons.Right) v.ShowRowMenu(p);
		}
	}
}

namespace DevExpress.XtraGrid.Columns
{
	public class OptionsColumn
	{
		public bool AllowEdit { get; set; } = true;
		public DefaultBoolean AllowMerge { get; set; }
		public bool ShowInCustomizationForm { get; set; } = true;
	}

	public class GridColumn
	{
		internal GridView View;
		internal Type ColumnType = typeof(object);
		internal bool Grouped;
		internal int width = 75, visibleIndex;
		string caption;
		bool visible = true;
		int minWidth;
		RepositoryItem edit;

		public string FieldName { get; set; }
		public string Caption { get => caption ?? FieldName; set { caption = value; Changed(); } }
		public bool Visible { get => visible; set { visible = value; Changed(); } }
		public int VisibleIndex { get => visibleIndex; set { visibleIndex = value; Changed(); } }
		public int Width { get => width; set { width = value; Changed(); } }
		public int MinWidth { get => minWidth; set { minWidth = value; Changed(); } }
		public RepositoryItem ColumnEdit { get => edit; set { edit = value; Changed(); } }
		public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
		public FormatInfo DisplayFormat { get; } = new FormatInfo();
		public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
		public GridColumnSummaryItem SummaryItem { get; } = new GridColumnSummaryItem();
		public void Group() { Grouped = true; Changed(); }

		internal string FormatValue(object v) => edit?.GetDisplayText(v) ?? DisplayFormat.Apply(v);
		void Changed() => View?.Changed();
	}

	public class GridColumnCollection : Collection<GridColumn>
	{
		readonly GridView view;
		internal GridColumnCollection(GridView v) { view = v; }
		public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
		protected override void InsertItem(int index, GridColumn item) { item.View = view; base.InsertItem(index, item); view.Changed(); }
		protected override void RemoveItem(int index) { this[index].View = null; base.RemoveItem(index); view.Changed(); }
		protected override void ClearItems() { foreach (var c in this) c.View = null; base.ClearItems(); view.Changed(); }
	}
}

namespace DevExpress.XtraGrid.Views.Base
{
	public class BaseView { }

	public class CellToolTipInfo
	{
		public CellToolTipInfo(int rowHandle, GridColumn column, object cellId) { RowHandle = rowHandle; Column = column; CellId = cellId; }
		public int RowHandle { get; }
		public GridColumn Column { get; }
		public object CellId { get; }
	}
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
	public class GridHitInfo
	{
		public int RowHandle { get; internal set; }
		public GridColumn Column { get; internal set; }
		public bool InRow { get; internal set; }
		public bool InRowCell { get; internal set; }
	}
}

namespace DevExpress.XtraGrid.Views.Layout { internal static class LayoutNs { } }

namespace DevExpress.XtraGrid.Views.Grid
{
	public enum GroupFooterShowMode { Hidden, VisibleIfExpanded }

	public class GridOptionsView
	{
		public bool AllowCellMerge { get; set; }
		public bool ShowGroupPanel { get; set; } = true;
		public bool ShowFooter { get; set; }
		public bool EnableAppearanceEvenRow { get; set; }
		public bool EnableAppearanceOddRow { get; set; }
	}
	public class GridOptionsBehavior { public bool Editable { get; set; } = true; }
	public class GridOptionsSelection
	{
		public bool EnableAppearanceFocusedCell { get; set; } = true;
		public bool MultiSelect { get; set; }
	}

	public class CellMergeEventArgs : EventArgs
	{
		internal CellMergeEventArgs(int r1, int r2, GridColumn c, object v1, object v2) { RowHandle1 = r1; RowHandle2 = r2; Column = c; CellValue1 = v1; CellValue2 = v2; }
		public int RowHandle1 { get; }
		public int RowHandle2 { get; }
		public GridColumn Column { get; }
		public object CellValue1 { get; }
		public object CellValue2 { get; }
		public bool Merge { get; set; }
		public bool Handled { get; set; }
	}
	public delegate void CellMergeEventHandler(object sender, CellMergeEventArgs e);

	public class RowCellClickEventArgs : MouseEventArgs
	{
		internal RowCellClickEventArgs(MouseEventArgs m, int row, GridColumn c, object value) : base(m.Button, m.Clicks, m.X, m.Y, m.Delta) { RowHandle = row; Column = c; CellValue = value; }
		public int RowHandle { get; }
		public GridColumn Column { get; }
		public object CellValue { get; }
	}
	public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

	public class IndicatorObjectInfoArgs
	{
		public bool IsRowIndicator { get; internal set; } = true;
		public string DisplayText { get; set; }
	}
	public class RowIndicatorCustomDrawEventArgs : EventArgs
	{
		internal RowIndicatorCustomDrawEventArgs(int row) { RowHandle = row; }
		public int RowHandle { get; }
		public IndicatorObjectInfoArgs Info { get; } = new IndicatorObjectInfoArgs();
	}
	public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

	public class PopupMenuShowingEventArgs : EventArgs
	{
		internal PopupMenuShowingEventArgs(DXPopupMenu menu, GridHitInfo hit) { Menu = menu; HitInfo = hit; }
		public DXPopupMenu Menu { get; set; }
		public GridHitInfo HitInfo { get; }
	}
	public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

	public class GridView : BaseView
	{
		internal const int InvalidRowHandle = int.MinValue;
		internal GridControl Grid;
		int locked;

		public GridView() { Columns = new GridColumnCollection(this); }
		public GridColumnCollection Columns { get; }
		public List<GridGroupSummaryItem> GroupSummary { get; } = new List<GridGroupSummaryItem>();
		public GridOptionsView OptionsView { get; } = new GridOptionsView();
		public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
		public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
		public GroupFooterShowMode GroupFooterShowMode { get; set; }
		public int ColumnPanelRowHeight { get; set; }
		public int IndicatorWidth { get; set; }
		public int FooterPanelHeight { get; set; }

		public event CustomSummaryEventHandler CustomSummaryCalculate;
		public event CellMergeEventHandler CellMerge;
		public event RowCellClickEventHandler RowCellClick;
		public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
		public event PopupMenuShowingEventHandler PopupMenuShowing;

		internal void Changed() { if (locked == 0) Grid?.RequestSync(); }
		internal int RowCount => Grid?.Rows?.Count ?? 0;
		internal void OnCustomSummary(CustomSummaryEventArgs e) => CustomSummaryCalculate?.Invoke(this, e);
		internal void OnRowCellClick(RowCellClickEventArgs e) => RowCellClick?.Invoke(this, e);
		internal void OnIndicator(RowIndicatorCustomDrawEventArgs e) => CustomDrawRowIndicator?.Invoke(this, e);

		internal bool Merges(int row, GridColumn c)
		{
			var e = new CellMergeEventArgs(row - 1, row, c, GetRowCellValue(row - 1, c), GetRowCellValue(row, c));
			CellMerge?.Invoke(this, e);
			return e.Handled ? e.Merge : Equals(e.CellValue1, e.CellValue2);
		}

		internal void ShowRowMenu(Point p)
		{
			var e = new PopupMenuShowingEventArgs(new DXPopupMenu(), CalcHitInfo(p));
			PopupMenuShowing?.Invoke(this, e);
			e.Menu?.Show(Grid, p);
		}

		/// <summary>
		/// Has no setter here, unlike XtraGrid, so the focused row can't be moved through the view.
		/// </summary>
		public int FocusedRowHandle => Grid?.Dgv.CurrentCell?.RowIndex ?? InvalidRowHandle;

		public object GetRowCellValue(int rowHandle, string fieldName)
		{
			var rows = Grid?.Rows;
			if (rows == null || rowHandle < 0 || rowHandle >= rows.Count || fieldName == null || !rows.Table.Columns.Contains(fieldName)) return null;
			return rows[rowHandle][fieldName];
		}
		public object GetRowCellValue(int rowHandle, GridColumn column) => GetRowCellValue(rowHandle, column?.FieldName);
		public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);
		public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(FocusedRowHandle, column);
		public string GetRowCellDisplayText(int rowHandle, string fieldName)
		{
			var v = GetRowCellValue(rowHandle, fieldName);
			return Columns[fieldName]?.FormatValue(v) ?? v?.ToString() ?? "";
		}

		public GridHitInfo CalcHitInfo(Point p)
		{
			var h = new GridHitInfo { RowHandle = InvalidRowHandle };
			if (Grid == null) return h;
			Grid.SyncIfPending();
			var t = Grid.Dgv.HitTest(p.X, p.Y);
			if (t.RowIndex >= 0) h.RowHandle = t.RowIndex;
			h.Column = Grid.Col(t.ColumnIndex);
			h.InRowCell = t.Type == DataGridViewHitTestType.Cell && t.RowIndex >= 0;
			h.InRow = h.InRowCell || t.Type == DataGridViewHitTestType.RowHeader;
			return h;
		}

		public void PopulateColumns(DataTable table)
		{
			locked++;
			Columns.Clear();
			foreach (DataColumn d in table.Columns)
				Columns.Add(new GridColumn { FieldName = d.ColumnName, Caption = d.Caption, ColumnType = d.DataType, visibleIndex = d.Ordinal });
			locked--;
			Changed();
		}

		public void BestFitColumns()
		{
			Grid?.SyncIfPending();
			Grid?.Dgv.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
		}

		/// <summary>
		/// Does nothing here, while XtraGrid expands every group row.
		/// </summary>
		public void ExpandAllGroups() { }

		public void DeleteSelectedRows()
		{
			if (Grid == null || Grid.Rows == null) return;
			var idx = Grid.Dgv.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).ToList();
			if (idx.Count == 0 && FocusedRowHandle >= 0) idx.Add(FocusedRowHandle);
			foreach (var r in idx.Select(i => Grid.Rows[i]).ToList()) r.Delete();
			Grid.UpdateFooter();
		}

		public void SaveLayoutToXml(string path)
		{
			// Writes only FieldName, Width, Visible and VisibleIndex per column, a format other
			// than XtraGrid's layout XML.
			new XElement("Layout", Columns.Select(c => new XElement("Column", new XAttribute("FieldName", c.FieldName), new XAttribute("Width", c.Width),
				new XAttribute("Visible", c.Visible), new XAttribute("VisibleIndex", c.VisibleIndex)))).Save(path);
		}
		public void RestoreLayoutFromXml(string path)
		{
			var layout = XElement.Load(path);
			locked++;
			try
			{
				foreach (var x in layout.Elements("Column"))
				{
					var c = Columns[(string)x.Attribute("FieldName")];
					if (c == null) continue;
					c.width = (int)x.Attribute("Width");
					c.Visible = (bool)x.Attribute("Visible");
					c.visibleIndex = (int)x.Attribute("VisibleIndex");
				}
			}
			finally { locked--; }
			Changed();
		}
	}
}
