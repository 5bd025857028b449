/*
 * Loads SQL query results into DevExpress grids and checked combo boxes, then sets up each grid
 * view with merging, summaries, grouping and column editors. Each query is built by joining
 * ResourceStrings fragments with column identifiers and argument values, then passed to MsSqlU,
 * which fills the grid or returns a DataTable or DataRow. When the load succeeds but the later
 * view setup throws, the public loaders show the message through MsgU.ErrorStandart and return
 * false, the same result as a failed load. LoadReportGrid builds its summaries through
 * AddGroupSummary, and ConfigureTransportGrid calls MarkRowsByCategory before it attaches its
 * editors.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Pelmeto;
using Pelmeto.Utils;
using System.Data;
using System.Data.SqlClient;

internal sealed partial class GridLoader
{
	/// <summary>Wypełnia grid</summary>
	public static bool LoadReportGrid(GridPodstawowy grid, bool prepareView, bool restoreLayout, eTabl table, DateTime dateFrom, DateTime dateTo, bool showWait)
	{
		// The view is prepared before the query runs, so it is ready when ExeComToGrid binds the
		// data.
		if (prepareView)
			PrepareGridView(table, grid.MainView as GridView);

		// The date range goes into the SQL as literal text from ConvertHelper.ToSqlDate. The upper
		// bound is the day after dateTo, so the query's end value always lies one full day past
		// the last selected date.
		string sql =
			ResourceStrings.Get(809395898) + GeneralUtils.SqlParameter.Item0
			+ ResourceStrings.Get(809395849) + GeneralUtils.SqlParameter.Item12
			+ ResourceStrings.Get(809395813) + GeneralUtils.SqlExpression.Item3
			+ ResourceStrings.Get(809395748) + GeneralUtils.SqlParameter.Item6
			+ ResourceStrings.Get(809395768) + GeneralUtils.SqlParameter.Item38
			+ ResourceStrings.Get(809396165) + GeneralUtils.SqlParameter.Item39
			+ ResourceStrings.Get(809396124) + GeneralUtils.SqlParameter.Item40
			+ ResourceStrings.Get(809396023) + GeneralUtils.SqlParameter.Item12
			+ ResourceStrings.Get(809395366) + GeneralUtils.SqlParameter.Item12
			+ ResourceStrings.Get(809395337) + GeneralUtils.SqlParameter.Item12
			+ ResourceStrings.Get(809395294) + GeneralUtils.SqlParameter.Item6
			+ ResourceStrings.Get(809395683) + GeneralUtils.SqlParameter.Item38
			+ ResourceStrings.Get(809395628) + GeneralUtils.SqlParameter.Item39
			+ ResourceStrings.Get(809395535) + GeneralUtils.SqlParameter.Item40
			+ ResourceStrings.Get(809401062) + GeneralUtils.SqlOperator.Item5
			+ ResourceStrings.Get(809400965) + GeneralUtils.SqlOperator.Item5
			+ ResourceStrings.Get(809400991) + GeneralUtils.SqlParameter.Item8
			+ ResourceStrings.Get(809400942) + GeneralUtils.SqlParameter.Item8
			+ ResourceStrings.Get(809400945) + GeneralUtils.SqlParameter.Item0
			+ ResourceStrings.Get(809400898) + GeneralUtils.SqlParameter.Item0
			+ ResourceStrings.Get(809400916) + GeneralUtils.SqlParameter.Item2
			+ ResourceStrings.Get(809400868) + GeneralUtils.SqlParameter.Item2
			+ ResourceStrings.Get(809400882) + GeneralUtils.SqlParameter.Item68
			+ ResourceStrings.Get(809400846) + GeneralUtils.SqlOperator.Item1
			+ ResourceStrings.Get(809401319) + GeneralUtils.SqlExpression.Item0
			+ ResourceStrings.Get(809400942) + GeneralUtils.SqlParameter.Item16
			+ ResourceStrings.Get(809401324) + GeneralUtils.SqlParameter.Item1
			+ ResourceStrings.Get(809373392) + 2
			+ ResourceStrings.Get(809401339) + GeneralUtils.SqlParameter.Item2
			+ ResourceStrings.Get(809401291) + GeneralUtils.SqlParameter.Item2
			+ ResourceStrings.Get(809401305) + GeneralUtils.SqlParameter.Item68
			+ ResourceStrings.Get(809401269) + GeneralUtils.SqlParameter.Item12
			+ ResourceStrings.Get(809394775) + ConvertHelper.ToSqlDate(dateFrom)
			+ ResourceStrings.Get(809401218) + GeneralUtils.SqlParameter.Item12
			+ ResourceStrings.Get(809394780) + ConvertHelper.ToSqlDate(dateTo.AddDays(1d))
			+ ResourceStrings.Get(809401235) + GeneralUtils.SqlParameter.Item12;
		// The third argument controls whether a wait indicator is shown during the load. If the
		// load fails, none of the view setup below runs and the method returns false.
		bool loaded = MsSqlU.ExeComToGrid(sql, grid, showWait);

		if (loaded)
		{
			try
			{
				GridView view = grid.MainView as GridView;

				// Cell merging is allowed only for the first seven columns (indexes 0 to 6).
				// MainForm turns on view-level cell merging and handles CellMerge for its main
				// grid view. The lower-bound check is always true.
				for (int index = 0; index < view.Columns.Count; index++)
				{
					if (index >= 0 && index <= 6)
						view.Columns[index].OptionsColumn.AllowMerge = DefaultBoolean.True;
					else
						view.Columns[index].OptionsColumn.AllowMerge = DefaultBoolean.False;
				}

				// AddGroupSummary adds items rather than replacing them, so clearing first stops a
				// reload from piling up duplicate group summaries.
				view.GroupSummary.Clear();

				// This is the same resource format that AddGroupSummary uses, so cell values and
				// their summaries display alike.
				string format = ResourceStrings.Get(809381904);

				// Custom items get no value from the grid's own aggregation. The view raises
				// CustomSummaryCalculate for them, and MainForm subscribes CalculateCustomSummary
				// to that event on its main grid view.
				AddGroupSummary(view, ResourceStrings.Get(809386553), SummaryItemType.Custom);
				AddGroupSummary(view, ResourceStrings.Get(809386950), SummaryItemType.Custom);
				AddGroupSummary(view, ResourceStrings.Get(809386622), SummaryItemType.Custom);
				// The last three columns are summed by the grid itself.
				AddGroupSummary(view, ResourceStrings.Get(809386677), SummaryItemType.Sum);
				AddGroupSummary(view, ResourceStrings.Get(809386728), SummaryItemType.Sum);
				AddGroupSummary(view, ResourceStrings.Get(809389345), SummaryItemType.Sum);

				// The six summary columns get the same numeric display format as their summaries.
				// A column name missing from the result throws here and ends in the catch below.
				view.Columns[ResourceStrings.Get(809386553)].DisplayFormat.FormatType = FormatType.Numeric;
				view.Columns[ResourceStrings.Get(809386553)].DisplayFormat.FormatString = format;
				view.Columns[ResourceStrings.Get(809386950)].DisplayFormat.FormatType = FormatType.Numeric;
				view.Columns[ResourceStrings.Get(809386950)].DisplayFormat.FormatString = format;
				view.Columns[ResourceStrings.Get(809386622)].DisplayFormat.FormatType = FormatType.Numeric;
				view.Columns[ResourceStrings.Get(809386622)].DisplayFormat.FormatString = format;
				view.Columns[ResourceStrings.Get(809386677)].DisplayFormat.FormatType = FormatType.Numeric;
				view.Columns[ResourceStrings.Get(809386677)].DisplayFormat.FormatString = format;
				view.Columns[ResourceStrings.Get(809386728)].DisplayFormat.FormatType = FormatType.Numeric;
				view.Columns[ResourceStrings.Get(809386728)].DisplayFormat.FormatString = format;
				view.Columns[ResourceStrings.Get(809389345)].DisplayFormat.FormatType = FormatType.Numeric;
				view.Columns[ResourceStrings.Get(809389345)].DisplayFormat.FormatString = format;

				// Grouping by this column creates the group rows. GroupDateFormatter then renders
				// each group's DateTime as month name and year in the current culture.
				view.Columns[ResourceStrings.Get(809382701)].Group();
				view.Columns[ResourceStrings.Get(809382701)].DisplayFormat.FormatType = FormatType.Custom;
				view.Columns[ResourceStrings.Get(809382701)].DisplayFormat.Format = new GroupDateFormatter();

				// Groups are expanded and columns fitted after grouping and formatting, so the
				// fitted widths match the formatted text.
				view.ExpandAllGroups();
				view.BestFitColumns();

				// The saved layout is applied last, after all the defaults above, so whatever it
				// sets takes precedence over them.
				if (restoreLayout)
					RestoreGridLayout(table, view);

				grid.Select();

				return loaded;
			}
			catch (Exception ex)
			{
				// By this point the data is already bound, so a failure here leaves the grid
				// filled while the caller still receives false.
				MsgU.ErrorStandart(ex.Message);
				return false;
			}
		}
		else
			return false;
	}

	/// <summary>Zwraca nazwę odpowiadającą podanemu kodowi</summary>
	public static string TranslateLabel(string code)
	{
		// A null code skips every comparison and returns an empty string.
		if (code != null)
		{
			// Twelve ordinal, case-sensitive comparisons, checked in order; the first match
			// returns its paired label.
			if (code == ResourceStrings.Get(809401199))
				return ResourceStrings.Get(809401100);
			if (code == ResourceStrings.Get(809401207))
				return ResourceStrings.Get(809400551);
			if (code == ResourceStrings.Get(809401215))
				return ResourceStrings.Get(809400556);
			if (code == ResourceStrings.Get(809401159))
				return ResourceStrings.Get(809400575);
			if (code == ResourceStrings.Get(809401167))
				return ResourceStrings.Get(809400520);
			if (code == ResourceStrings.Get(809401175))
				return ResourceStrings.Get(809400542);
			if (code == ResourceStrings.Get(809401183))
				return ResourceStrings.Get(809400495);
			if (code == ResourceStrings.Get(809401127))
				return ResourceStrings.Get(809400498);
			if (code == ResourceStrings.Get(809401135))
				return ResourceStrings.Get(809400459);
			if (code == ResourceStrings.Get(809401143))
				return ResourceStrings.Get(809400420);
			if (code == ResourceStrings.Get(809401150))
				return ResourceStrings.Get(809400391);
			if (code == ResourceStrings.Get(809401093))
				return ResourceStrings.Get(809400392);
		}

		// A code that matches none of the entries also gives an empty string, so callers cannot
		// tell it apart from null.
		return string.Empty;
	}

	/// <summary>Dodaje podsumowanie grupy dla wybranej kolumny</summary>
	private static void AddGroupSummary(GridView view, string fieldName, SummaryItemType summaryType)
	{
		// Uses the same display format that LoadReportGrid applies to the column cells.
		string format = ResourceStrings.Get(809381904);

		GridGroupSummaryItem summaryItem = new GridGroupSummaryItem();
		summaryItem.FieldName = fieldName;
		summaryItem.SummaryType = summaryType;
		summaryItem.DisplayFormat = format;

		// Links the item to the column, so its value appears under that column in each group
		// footer rather than as text in the group row.
		summaryItem.ShowInGroupColumnFooter = view.Columns[fieldName];
		view.GroupSummary.Add(summaryItem);
		// Besides the group item, the column's own footer summary gets the same type and format.
		// Together they give per-group and whole-grid totals.
		view.Columns[fieldName].SummaryItem.SummaryType = summaryType;
		view.Columns[fieldName].SummaryItem.DisplayFormat = format;
	}

	/// <summary>Wypełnia grid</summary>
	public static bool ConfigureTransportGrid(GridPodstawowy grid, List<object> rows)
	{
		// The query text is built from fragments and identifiers. Its numeric literal 15 is
		// embedded as text.
		string sql =
			ResourceStrings.Get(809373417) + GeneralUtils.SqlParameter.Item0
			+ ResourceStrings.Get(809380988) + GeneralUtils.SqlParameter.Item6
			+ ResourceStrings.Get(809397854) + GeneralUtils.Get(GeneralUtils.SqlParameter.Item6)
			+ ResourceStrings.Get(809397794) + GeneralUtils.SqlField.Item4
			+ ResourceStrings.Get(809400353) + GeneralUtils.SqlParameter.Item50
			+ ResourceStrings.Get(809400324) + GeneralUtils.SqlParameter.Item12
			+ ResourceStrings.Get(809397854) + GeneralUtils.Get(GeneralUtils.SqlParameter.Item12)
			+ ResourceStrings.Get(809397794) + GeneralUtils.SqlParameter.Item72
			+ ResourceStrings.Get(809400804) + GeneralUtils.SqlToken.Item12
			+ ResourceStrings.Get(809388890) + GeneralUtils.SqlOperator.Item6
			+ ResourceStrings.Get(809373390) + GeneralUtils.SqlToken.Item4
			+ ResourceStrings.Get(809373392) + GeneralUtils.SqlParameter.Item0
			+ ResourceStrings.Get(809400781) + GeneralUtils.SqlParameter.Item38
			+ ResourceStrings.Get(809397854) + GeneralUtils.Get(GeneralUtils.SqlParameter.Item38)
			+ ResourceStrings.Get(809397800) + GeneralUtils.SqlOperator.Item5
			+ ResourceStrings.Get(809373334) + GeneralUtils.SqlOperator.Item0
			+ ResourceStrings.Get(809373390) + GeneralUtils.SqlParameter.Item1
			+ ResourceStrings.Get(809373392) + 15
			+ ResourceStrings.Get(809373350) + GeneralUtils.SqlParameter.Item53
			+ ResourceStrings.Get(809400766) + GeneralUtils.SqlParameter.Item8
			+ ResourceStrings.Get(809400717) + GeneralUtils.SqlField.Item1
			+ ResourceStrings.Get(809373392) + GeneralUtils.SqlParameter.Item17
			+ ResourceStrings.Get(809373350) + GeneralUtils.SqlField.Item2
			+ ResourceStrings.Get(809371206);

		// Unlike LoadReportGrid, this loader always shows the wait indicator.
		bool loaded = MsSqlU.ExeComToGrid(sql, grid, true);

		if (loaded)
		{
			try
			{
				// Runs before the editors are attached: it rewrites the transport column to the
				// values 1 and 2 and removes rows with any other value, which the image combo box
				// below relies on.
				MarkRowsByCategory(grid);

				GridView view = grid.MainView as GridView;

				// The numeric mask also serves as the display format, so values look the same when
				// viewed and when edited.
				RepositoryItemSpinEdit quantityEdit = new RepositoryItemSpinEdit();
				quantityEdit.Mask.MaskType = MaskType.Numeric;
				quantityEdit.Mask.EditMask = ResourceStrings.Get(809381897);
				quantityEdit.Mask.UseMaskAsDisplayFormat = true;
				view.Columns[GeneralUtils.Get(GeneralUtils.SqlParameter.Item38)].ColumnEdit = quantityEdit;

				RepositoryItemSpinEdit numberEdit = new RepositoryItemSpinEdit();
				numberEdit.Mask.MaskType = MaskType.Numeric;
				numberEdit.Mask.EditMask = ResourceStrings.Get(809393269);
				numberEdit.Mask.UseMaskAsDisplayFormat = true;
				view.Columns[ResourceStrings.Get(809400729)].ColumnEdit = numberEdit;

				// Adds one item per RodzajTransportu member: the enum's text, its integer value
				// and image index -1 (no image). A cell shows a caption only when its value equals
				// one of those integers.
				RepositoryItemImageComboBox transportTypeEdit = new RepositoryItemImageComboBox();

				foreach (EnumTexts.RodzajTransportu transportType in Enum.GetValues(typeof(EnumTexts.RodzajTransportu)))
					transportTypeEdit.Items.Add(new ImageComboBoxItem(EnumTexts.GetText(transportType), (int)transportType, -1));

				view.Columns[ResourceStrings.Get(809400700)].ColumnEdit = transportTypeEdit;

				view.BestFitColumns();
				grid.Select();

				return loaded;
			}
			catch (Exception ex)
			{
				MsgU.ErrorStandart(ex.Message);
				return false;
			}
		}
		else
			return false;
	}

	/// <summary>Oznacza wiersze gridu według kategorii z ustawień</summary>
	private static void MarkRowsByCategory(GridPodstawowy grid)
	{
		// Reads the settings row for the logged-in user, selected by AppSettings.UserInfo.UsId.
		string sql = ResourceStrings.Get(809372699) + eTabl.Zzzqa_Rfz_Ustawienia
			 + ResourceStrings.Get(809373390) + AppSettings.UserInfo.UsId
			 + ResourceStrings.Get(809371206);

		DataRow settings = MsSqlU.ExeComToDataRow(sql);

		// Unboxing with (int) needs the stored value to be a boxed Int32. DBNull or any other
		// numeric type throws InvalidCastException, which ConfigureTransportGrid's catch reports.
		int airCategory = (int)settings[AppSettings.UserInfo.UsKategoriaLot.ToString()];
		int seaCategory = (int)settings[AppSettings.UserInfo.UsKategoriaMorze.ToString()];

		// The DataTable bound by ExeComToGrid is edited in place, so the grid shows the changes.
		DataTable table = grid.DataSource as DataTable;

		foreach (DataRow row in table.Rows)
		{
			// For example, with airCategory 7 and seaCategory 9, a row holding 7 becomes 1, 9
			// becomes 2, and 3 is deleted. If both settings are equal, the first branch wins and
			// gives 1.
			int category = (int)row[ResourceStrings.Get(809400700)];

			if (category == airCategory)
				row[ResourceStrings.Get(809400700)] = 1;
			else if (category == seaCategory)
				row[ResourceStrings.Get(809400700)] = 2;
			else
				row.Delete();
		}

		// Commits the changes: rows marked Deleted are removed from the table and the rewritten
		// values become current, so the grid shows only the rows that were kept.
		table.AcceptChanges();
	}

	/// <summary>Wypełnia comboboxa pozycjami słownika</summary>
	public static bool FillCheckedComboBox(CheckedComboBoxEdit comboBox, object value)
	{
		try
		{
			// Dictionary entries are loaded on every call; nothing is cached between calls.
			string sql =
				ResourceStrings.Get(809373417) + GeneralUtils.SqlDictionary.Item0
				+ ResourceStrings.Get(809380988) + GeneralUtils.SqlDictionary.Item1
				+ ResourceStrings.Get(809380939) + GeneralUtils.SqlOperator.Item25
				+ ResourceStrings.Get(809380899) + GeneralUtils.SqlDictionary.Item1;

			DataTable table = MsSqlU.ExeComToDataTable(sql);

			// The control is bound to the table through resource-named display and value columns.
			comboBox.Properties.DataSource = table;
			comboBox.Properties.DisplayMember = ResourceStrings.Get(809373174);
			comboBox.Properties.ValueMember = ResourceStrings.Get(809373354);

			// An empty string is turned into null, so the control starts with nothing checked
			// instead of looking for a value equal to an empty string.
			if (value != null)
				if (value.ToString().Length == 0)
					value = null;

			comboBox.EditValue = value;
			// Forces the control to recompute its displayed text against the new data source and
			// value.
			comboBox.RefreshEditValue();
			comboBox.Visible = true;

			return true;
		}
		catch (Exception ex)
		{
			MsgU.ErrorStandart(ex.Message);
			return false;
		}
	}

	/// <summary>Wypełnia comboboxa pozycjami słownika</summary>
	public static bool FillCheckedComboBoxAlt(CheckedComboBoxEdit comboBox, object value)
	{
		// Follows the same steps as FillCheckedComboBox but reads from a view source with a
		// different operator.
		try
		{
			string sql =
				ResourceStrings.Get(809373417) + GeneralUtils.SqlView.Item0
				+ ResourceStrings.Get(809380988) + GeneralUtils.SqlView.Item1
				+ ResourceStrings.Get(809380939) + GeneralUtils.SqlOperator.Item22
				+ ResourceStrings.Get(809380899) + GeneralUtils.SqlView.Item1;

			DataTable table = MsSqlU.ExeComToDataTable(sql);

			comboBox.Properties.DataSource = table;
			comboBox.Properties.DisplayMember = ResourceStrings.Get(809373174);
			comboBox.Properties.ValueMember = ResourceStrings.Get(809373354);

			// As in FillCheckedComboBox, an empty value is turned into null.
			if (value != null)
				if (value.ToString().Length == 0)
					value = null;

			comboBox.EditValue = value;
			comboBox.RefreshEditValue();
			comboBox.Visible = true;

			return true;
		}
		catch (Exception ex)
		{
			MsgU.ErrorStandart(ex.Message);
			return false;
		}
	}

	/// <summary>Wypełnia grid</summary>
	public static bool LoadPlanGrid(GridPodstawowy grid, int id, string filter, ReportScope scope, SqlConnection connection)
	{
		// The filter string is inserted into the SQL text as it is. The extra fragment is added
		// only when scope is ReportScope.Mechanika.
		string sql =
			ResourceStrings.Get(809373417) + GeneralUtils.SqlItemColumn.Item0
			+ ResourceStrings.Get(809380988) + GeneralUtils.SqlItemColumn.Item2
			+ ResourceStrings.Get(809397854) + GeneralUtils.Get(GeneralUtils.SqlItemColumn.Item2)
			+ ResourceStrings.Get(809397794) + GeneralUtils.SqlItemColumn.Item3
			+ ResourceStrings.Get(809397854) + GeneralUtils.Get(GeneralUtils.SqlItemColumn.Item3)
			+ ResourceStrings.Get(809397800) + GeneralUtils.SqlOperator.Item18
			+ ResourceStrings.Get(809373390) + GeneralUtils.SqlItemColumn.Item0
			+ ResourceStrings.Get(809373249) + filter
			+ ResourceStrings.Get(809400660) + GeneralUtils.SqlItemColumn.Item1
			+ ResourceStrings.Get(809373392) + id
			+ ResourceStrings.Get(809394722) + GeneralUtils.SqlItemColumn.Item2
			+ ResourceStrings.Get(809400615)
			+ (scope == ReportScope.Mechanika ? ResourceStrings.Get(809400630) + GeneralUtils.SqlItemColumn.Item2 + ResourceStrings.Get(809400635) : string.Empty)
			+ ResourceStrings.Get(809398103) + GeneralUtils.SqlItemColumn.Item2;

		// Runs on the caller's connection with no wait indicator.
		bool loaded = MsSqlU.ExeComToGrid(sql, grid, connection, false);

		if (loaded)
		{
			try
			{
				GridView view = grid.MainView as GridView;
				grid.Select();

				return loaded;
			}
			catch (Exception ex)
			{
				MsgU.ErrorStandart(ex.Message);
				return false;
			}
		}
		else
			return false;
	}

	/// <summary>Wypełnia grid pozycjami szablonu</summary>
	public static bool LoadTemplateItems(GridPodstawowy grid, int templateId, ReportScope scope, SqlConnection connection)
	{
		// First query: collects the item ids that belong to templateId for the given scope, with
		// the scope cast to its integer value.
		string sql =
			ResourceStrings.Get(809373417) + AppSettings.PlanTemplateInfo.SkiIdPlanuKont
			 + ResourceStrings.Get(809400586) + eTabl.Zzzqa_Anz_SzablonyKontItem
			 + ResourceStrings.Get(809373390) + AppSettings.PlanTemplateInfo.SkiIdSzablonu
			 + ResourceStrings.Get(809373392) + templateId
			 + ResourceStrings.Get(809373350) + AppSettings.PlanTemplateInfo.SkiTypPlanuKont
			 + ResourceStrings.Get(809373392) + (int)scope;

		DataTable items = MsSqlU.ExeComToDataTable(sql);

		// The list starts with a fixed fragment, and each row appends a separator fragment plus
		// its id. For example, ids 4, 8 and 15 give start+sep+4+sep+8+sep+15. With no rows, only
		// the start fragment is left.
		string idList = ResourceStrings.Get(809373409);

		foreach (DataRow row in items.Rows)
			idList += ResourceStrings.Get(809373334) + row[ResourceStrings.Get(809373354)];

		// Second query: selects the items whose ids are in idList, sorted by the same column as in
		// LoadPlanGrid.
		sql =
			ResourceStrings.Get(809373417) + GeneralUtils.SqlItemColumn.Item0
			+ ResourceStrings.Get(809380988) + GeneralUtils.SqlItemColumn.Item2
			+ ResourceStrings.Get(809397854) + GeneralUtils.Get(GeneralUtils.SqlItemColumn.Item2)
			+ ResourceStrings.Get(809397794) + GeneralUtils.SqlItemColumn.Item3
			+ ResourceStrings.Get(809397854) + GeneralUtils.Get(GeneralUtils.SqlItemColumn.Item3)
			+ ResourceStrings.Get(809397800) + GeneralUtils.SqlOperator.Item18
			+ ResourceStrings.Get(809373390) + GeneralUtils.SqlItemColumn.Item0
			+ ResourceStrings.Get(809394741) + idList
			+ ResourceStrings.Get(809398103) + GeneralUtils.SqlItemColumn.Item2;

		bool loaded = MsSqlU.ExeComToGrid(sql, grid, connection, false);

		if (loaded)
		{
			try
			{
				GridView view = grid.MainView as GridView;
				grid.Select();

				return true;
			}
			catch (Exception ex)
			{
				MsgU.ErrorStandart(ex.Message);
				return false;
			}
		}

		// Reached only when ExeComToGrid reports failure.
		return false;
	}

	/// <summary>Wypełnia grid</summary>
	public static bool LoadHyperlinkGrid(GridPodstawowy grid, bool prepareView, bool restoreLayout, eTabl table)
	{
		if (prepareView)
			PrepareGridView(table, grid.MainView as GridView);

		// Selects the company columns, each with an alias from AppSettings.GetColumnName, from the
		// templates table, sorted by company name.
		string sql =
			ResourceStrings.Get(809373417) + AppSettings.CompanyInfo.SkId
			+ ResourceStrings.Get(809380988) + AppSettings.CompanyInfo.SkNazwa
			+ ResourceStrings.Get(809397854) + AppSettings.GetColumnName(AppSettings.CompanyInfo.SkNazwa)
			+ ResourceStrings.Get(809397794) + AppSettings.CompanyInfo.SkSymbolRokObrotowy
			+ ResourceStrings.Get(809397854) + AppSettings.GetColumnName(AppSettings.CompanyInfo.SkSymbolRokObrotowy)
			+ ResourceStrings.Get(809397794) + AppSettings.CompanyInfo.SkRewSerwer
			+ ResourceStrings.Get(809397854) + AppSettings.GetColumnName(AppSettings.CompanyInfo.SkRewSerwer)
			+ ResourceStrings.Get(809397794) + AppSettings.CompanyInfo.SkRewBaza
			+ ResourceStrings.Get(809397854) + AppSettings.GetColumnName(AppSettings.CompanyInfo.SkRewBaza)
			+ ResourceStrings.Get(809397794) + AppSettings.CompanyInfo.SkRewLogin
			+ ResourceStrings.Get(809397854) + AppSettings.GetColumnName(AppSettings.CompanyInfo.SkRewLogin)
			+ ResourceStrings.Get(809397794) + AppSettings.CompanyInfo.SkRewAutent
			+ ResourceStrings.Get(809397854) + AppSettings.GetColumnName(AppSettings.CompanyInfo.SkRewAutent)
			+ ResourceStrings.Get(809402085) + eTabl.Zzzqa_Anz_SzablonyKont
			+ ResourceStrings.Get(809380899) + AppSettings.CompanyInfo.SkNazwa;

		bool loaded = MsSqlU.ExeComToGrid(sql, grid, false);

		if (loaded)
		{
			try
			{
				GridView view = grid.MainView as GridView;

				// The layout is restored before the hyperlink column is set up (the reverse of
				// LoadReportGrid), so the editor, caption and alignment set below take precedence
				// over the saved layout.
				if (restoreLayout)
					RestoreGridLayout(table, view);

				// The repository item is registered with the grid before it is assigned as a
				// column editor.
				RepositoryItemHyperLinkEdit linkEdit = new RepositoryItemHyperLinkEdit();
				grid.RepositoryItems.Add(linkEdit);

				view.Columns[ResourceStrings.Get(809374730)].ColumnEdit = linkEdit;
				view.Columns[ResourceStrings.Get(809374730)].Caption = ResourceStrings.Get(809402050);
				view.Columns[ResourceStrings.Get(809374730)].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;

				// Gives every cell in the link column the same fixed text instead of its
				// underlying value.
				linkEdit.Caption = ResourceStrings.Get(809397452);

				grid.Select();

				return loaded;
			}
			catch (Exception ex)
			{
				MsgU.ErrorStandart(ex.Message);
				return false;
			}
		}
		else
			return false;
	}
}
