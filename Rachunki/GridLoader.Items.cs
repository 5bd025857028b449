/*
 * Fills DevExpress grids with item rows for a production order, each method following the same
 * steps. It builds a query string from resource fragments, column and table members and the
 * argument values, then hands it to MsSqlU.ExeComToGrid, which fills the grid. Only after that
 * call succeeds does it set up the DataTable and GridView columns: computed expressions, default
 * values, progress-bar and spin editors, widths and visibility. That order is required because the
 * setup looks up columns by the names the query produced. The methods share no state. Each returns
 * false if the query call fails, or shows an error message and returns false if any setup step
 * throws.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Pelmeto;
using Pelmeto.Utils;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;

internal sealed partial class GridLoader
    {
        /// <summary>
        /// Fills Grid with rows for the order whose id is _IdZlecProd, then adds a computed
        /// progress column and numeric editors. If the grid call reports failure it returns false
        /// without touching the layout. If a setup step throws it shows the message and returns
        /// false. Otherwise it returns true.
        /// </summary>
        public static bool LoadOrderItemGrid(Pelmeto.Utils.GridPodstawowy Grid, int _IdZlecProd)
            {
                // The order id is written into the text as a number. Several table and column
                // pieces appear twice because the same sub-expression occurs in more than one
                // place, so keep both copies in step when changing one.
                string ss =
                    ResourceStrings.GetString(809373417) + GeneralUtils.SqlToken.Id +
                    ResourceStrings.GetString(809380988) + GeneralUtils.SqlClause.Symbol +
                    ResourceStrings.GetString(809397854) + GeneralUtils.Get(GeneralUtils.SqlClause.Symbol) +
                    ResourceStrings.GetString(809397794) + GeneralUtils.SqlToken.Nazwa +
                    ResourceStrings.GetString(809397854) + GeneralUtils.Get(GeneralUtils.SqlToken.Nazwa) +
                    ResourceStrings.GetString(809397794) + GeneralUtils.SqlToken.Ilosc +
                    ResourceStrings.GetString(809397854) + GeneralUtils.Get(GeneralUtils.SqlToken.Ilosc) +
                    ResourceStrings.GetString(809397310) + PlanItemColumns.ZpiIlosc +
                    ResourceStrings.GetString(809388890) + eTabl.Zzzqa_Gartaro_ZlecProdItem +
                    ResourceStrings.GetString(809373334) + eTabl.Zest_Rfz_RejestrFaktur +
                    ResourceStrings.GetString(809373390) + PlanItemColumns.ZpiIdDokPoz +
                    ResourceStrings.GetString(809373392) + GeneralUtils.SqlToken.Id +
                    ResourceStrings.GetString(809373350) + ProductionOrderColumns.ZpId +
                    ResourceStrings.GetString(809373392) + PlanItemColumns.ZpiIdZlecProd +
                    ResourceStrings.GetString(809373350) + ProductionOrderColumns.ZpRodzaj +
                    ResourceStrings.GetString(809386495) + CuttingColumns.UuCiecie +
                    ResourceStrings.GetString(809399693) + PlanItemColumns.ZpiIlosc +
                    ResourceStrings.GetString(809388890) + eTabl.Zzzqa_Gartaro_ZlecProdItem +
                    ResourceStrings.GetString(809373334) + eTabl.Zest_Rfz_RejestrFaktur +
                    ResourceStrings.GetString(809373390) + PlanItemColumns.ZpiIdDokPoz +
                    ResourceStrings.GetString(809373392) + GeneralUtils.SqlToken.Id +
                    ResourceStrings.GetString(809373350) + ProductionOrderColumns.ZpId +
                    ResourceStrings.GetString(809373392) + PlanItemColumns.ZpiIdZlecProd +
                    ResourceStrings.GetString(809373350) + ProductionOrderColumns.ZpRodzaj +
                    ResourceStrings.GetString(809399671) + CuttingColumns.UuCiecie +
                    ResourceStrings.GetString(809399623) + PlanItemColumns.ZpiIloscDodatk +
                    ResourceStrings.GetString(809386323) + PlanItemColumns.ZpiUwzgledniac +
                    ResourceStrings.GetString(809388890) + eTabl.Zzzqa_Gartaro_ZlecProdItem +
                    ResourceStrings.GetString(809373390) + PlanItemColumns.ZpiIdDokPoz +
                    ResourceStrings.GetString(809373392) + GeneralUtils.SqlToken.Id +
                    ResourceStrings.GetString(809405170) + ColumnNames.fnZzzQaGartaro_IloscZrealizowana +
                    ResourceStrings.GetString(809373326) + GeneralUtils.SqlToken.Id +
                    ResourceStrings.GetString(809373334) + CuttingColumns.UuGiecie +
                    ResourceStrings.GetString(809399425) + ReleaseItemColumns.WziIlosc +
                    ResourceStrings.GetString(809388890) + eTabl.Zzzqa_Gartaro_WydanieZewnItem +
                    ResourceStrings.GetString(809373390) + ReleaseItemColumns.WziIdDokPoz +
                    ResourceStrings.GetString(809373392) + GeneralUtils.SqlToken.Id +
                    ResourceStrings.GetString(809405039) + GeneralUtils.SqlOperator.Towar +
                    ResourceStrings.GetString(809373334) + GeneralUtils.SqlOperator.Pozycja +
                    ResourceStrings.GetString(809373334) + GeneralUtils.SqlOperator.Usluga +
                    ResourceStrings.GetString(809373334) + eTabl.Zzzqa_Gartaro_UstUslug +
                    ResourceStrings.GetString(809373390) + GeneralUtils.SqlParameter.IdDokumentu +
                    ResourceStrings.GetString(809373392) + _IdZlecProd +
                    ResourceStrings.GetString(809373350) + GeneralUtils.SqlParameter.IdDokumentu +
                    ResourceStrings.GetString(809373392) + GeneralUtils.SqlToken.IdObiektu +
                    ResourceStrings.GetString(809373350) + GeneralUtils.SqlClause.IdUslugi +
                    ResourceStrings.GetString(809373392) + GeneralUtils.SqlToken.IdUslugi +
                    ResourceStrings.GetString(809373350) + CuttingColumns.UuIdUslugi +
                    ResourceStrings.GetString(809373392) + GeneralUtils.SqlToken.IdUslugi +
                    ResourceStrings.GetString(809380899) + GeneralUtils.SqlClause.Symbol +
                    ResourceStrings.GetString(809373334) + GeneralUtils.SqlToken.Nazwa;
                // The third argument is false here. LoadIssueItemGrid forwards its caller's flag
                // and LoadReleaseItemGrid passes true. Returning at once on false keeps the layout
                // code from running against a grid the query did not fill.
                if (!MsSqlU.ExeComToGrid(ss, Grid, false)) return false;
                // Every layout step sits in this one try block, so any failure below ends in the
                // same message and false result.
                try
                    {
                        // The as cast yields null when MainView is not a GridView. The first use
                        // of views then throws NullReferenceException, which the catch reports.
                        DevExpress.XtraGrid.Views.Grid.GridView views =
                            (Grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView);

                        // The data source is expected to be the DataTable filled by the query
                        // call. The DataTable string indexer returns null for an unknown name, so
                        // a name mismatch shows up as an exception at the Expression assignment.
                        DataTable daneTabl = Grid.DataSource as DataTable;
                        DataColumn x = daneTabl.Columns[ResourceStrings.GetString(809394234)];
                        // Setting Expression makes this a computed, read-only ADO.NET column whose
                        // values the DataTable keeps up to date. The expression is built around
                        // the name GeneralUtils.Get returns for the quantity token, the same call
                        // the query text uses for its alias.
                        x.Expression =
                            ResourceStrings.GetString(809394193) +
                            GeneralUtils.Get(GeneralUtils.SqlToken.Ilosc) +
                            ResourceStrings.GetString(809394661) +
                            GeneralUtils.Get(GeneralUtils.SqlToken.Ilosc) +
                            ResourceStrings.GetString(809394538);

                        // With ShowTitle on, the bar also prints its value as text, so each row
                        // shows the computed column both as a bar and as a number.
                        RepositoryItemProgressBar piBar = new RepositoryItemProgressBar();
                        piBar.ShowTitle = true;
                        views.Columns[ResourceStrings.GetString(809394234)].ColumnEdit = piBar;

                        // One spin editor instance is shared by the five columns below, so any
                        // change to its settings affects all of them. Null input is refused and
                        // values stay between 0 and int.MaxValue. The resource mask is also the
                        // display format, so cells look the same whether or not they are being
                        // edited.
                        RepositoryItemSpinEdit n = new RepositoryItemSpinEdit();
                        n.AllowNullInput = DefaultBoolean.False;
                        n.MaxValue = int.MaxValue;
                        n.MinValue = 0;
                        n.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                        n.Mask.EditMask = ResourceStrings.GetString(809393269);
                        n.Mask.UseMaskAsDisplayFormat = true;
                        // One column is found through AppSettings.GetColumnName and the rest
                        // through resource names. Each must match a column name the query
                        // produced, or the lookup fails and the catch reports it.
                        views.Columns[AppSettings.GetColumnName(PlanItemColumns.ZpiIlosc)].ColumnEdit = n;
                        views.Columns[ResourceStrings.GetString(809405412)].ColumnEdit = n;
                        views.Columns[ResourceStrings.GetString(809394330)].ColumnEdit = n;
                        views.Columns[ResourceStrings.GetString(809394265)].ColumnEdit = n;
                        views.Columns[ResourceStrings.GetString(809391849)].ColumnEdit = n;
                        // The 80-pixel minimum applies to the same five columns that received the
                        // spin editor.
                        views.Columns[AppSettings.GetColumnName(PlanItemColumns.ZpiIlosc)].MinWidth = 80;
                        views.Columns[ResourceStrings.GetString(809405412)].MinWidth = 80;
                        views.Columns[ResourceStrings.GetString(809394330)].MinWidth = 80;
                        views.Columns[ResourceStrings.GetString(809394265)].MinWidth = 80;
                        views.Columns[ResourceStrings.GetString(809391849)].MinWidth = 80;

                        // Best fit runs last, after the editors and minimum widths are in place.
                        views.BestFitColumns();
                        // The grid is selected only when every layout step has succeeded.
                        Grid.Select();

                        return true;
                    }
                catch (Exception ex)
                    {
                        // No rollback happens, so the grid keeps the data and whatever partial
                        // layout was applied before the exception.
                        MsgU.ErrorStandart(ex.Message);
                        return false;
                    }
            }
        /// <summary>
        /// Loads the items of production order _IdZlecProd using two queries in turn. The first
        /// reads one integer for the order, and the second embeds that integer next to
        /// ProductionOrderColumns.ZpRodzaj. dodajUwzgl is passed straight to the grid call.
        /// wlaczEdycja unlocks four columns for editing.
        /// </summary>
        public static bool LoadIssueItemGrid(Pelmeto.Utils.GridPodstawowy Grid, int _IdZlecProd, bool wlaczEdycja, bool dodajUwzgl)
            {
                // First query, built from ZpRodzaj, the register table member, ZpId and the order
                // id. It yields a single value for that order.
                string ss =
                    ResourceStrings.GetString(809373417) + ProductionOrderColumns.ZpRodzaj +
                    ResourceStrings.GetString(809373435) + eTabl.Zest_Rfz_RejestrFaktur +
                    ResourceStrings.GetString(809373390) + ProductionOrderColumns.ZpId +
                    ResourceStrings.GetString(809373392) + _IdZlecProd;
                // The int is cast to ServiceKind without a range check, and the cast back with
                // (int) below sends the same number that was read. This call and the grid call sit
                // outside the try block, so any exception they throw reaches the caller and not
                // the message box.
                ServiceKind rodzajUslugi = (ServiceKind)MsSqlU.ExeComToInt(ss);

                // The aliases in this query come from AppSettings.GetColumnName. The DataTable
                // columns therefore carry those names, and every lookup below must go through the
                // same method. ZpiIloscZrealiz is emitted twice with the same alias call. The
                // setup code expects one of them to end up named with an extra resource suffix.
                ss =
                    ResourceStrings.GetString(809373417) + PlanItemColumns.ZpiId +
                    ResourceStrings.GetString(809380988) + PlanItemColumns.ZpiIdDokPoz +
                    ResourceStrings.GetString(809373334) + GeneralUtils.SqlClause.Symbol +
                    ResourceStrings.GetString(809397854) + GeneralUtils.Get(GeneralUtils.SqlClause.Symbol) +
                    ResourceStrings.GetString(809397794) + GeneralUtils.SqlParameter.Jednostka +
                    ResourceStrings.GetString(809397854) + GeneralUtils.Get(GeneralUtils.SqlParameter.Jednostka) +
                    ResourceStrings.GetString(809397794) + GeneralUtils.SqlField.Cena +
                    ResourceStrings.GetString(809394386) + GeneralUtils.SqlToken.Nazwa +
                    ResourceStrings.GetString(809397854) + GeneralUtils.Get(GeneralUtils.SqlToken.Nazwa) +
                    ResourceStrings.GetString(809397794) + GeneralUtils.SqlToken.Ilosc +
                    ResourceStrings.GetString(809405399) + PlanItemColumns.ZpiIlosc +
                    ResourceStrings.GetString(809388890) + eTabl.Zzzqa_Gartaro_ZlecProdItem +
                    ResourceStrings.GetString(809405354) + eTabl.Zest_Rfz_RejestrFaktur +
                    ResourceStrings.GetString(809405372) + PlanItemColumns.ZpiIdDokPoz +
                    ResourceStrings.GetString(809373392) + GeneralUtils.SqlToken.Id +
                    ResourceStrings.GetString(809405321) + PlanItemColumns.ZpiIdZlecProd +
                    ResourceStrings.GetString(809372876) + _IdZlecProd +
                    ResourceStrings.GetString(809405321) + PlanItemColumns.ZpiIdZlecProd +
                    ResourceStrings.GetString(809373392) + ProductionOrderColumns.ZpId +
                    ResourceStrings.GetString(809373350) + ProductionOrderColumns.ZpRodzaj +
                    ResourceStrings.GetString(809373392) + (int)rodzajUslugi +
                    ResourceStrings.GetString(809405336) + PlanItemColumns.ZpiIlosc +
                    ResourceStrings.GetString(809397854) + AppSettings.GetColumnName(PlanItemColumns.ZpiIlosc) +
                    ResourceStrings.GetString(809397794) + PlanItemColumns.ZpiIloscDodatk +
                    ResourceStrings.GetString(809397854) + AppSettings.GetColumnName(PlanItemColumns.ZpiIloscDodatk) +
                    ResourceStrings.GetString(809397794) + PlanItemColumns.ZpiUwzgledniac +
                    ResourceStrings.GetString(809397854) + AppSettings.GetColumnName(PlanItemColumns.ZpiUwzgledniac) +
                    ResourceStrings.GetString(809397794) + PlanItemColumns.ZpiIloscZrealiz +
                    ResourceStrings.GetString(809397854) + AppSettings.GetColumnName(PlanItemColumns.ZpiIloscZrealiz) +
                    ResourceStrings.GetString(809397794) + PlanItemColumns.ZpiIloscZrealiz +
                    ResourceStrings.GetString(809397854) + AppSettings.GetColumnName(PlanItemColumns.ZpiIloscZrealiz) +
                    ResourceStrings.GetString(809405269) + ReleaseItemColumns.WziIlosc +
                    ResourceStrings.GetString(809388890) + eTabl.Zzzqa_Gartaro_WydanieZewnItem +
                    ResourceStrings.GetString(809373390) + ReleaseItemColumns.WziIdDokPoz +
                    ResourceStrings.GetString(809373392) + GeneralUtils.SqlToken.Id +
                    ResourceStrings.GetString(809405207) + eTabl.Zzzqa_Gartaro_ZlecProdItem +
                    ResourceStrings.GetString(809373334) + GeneralUtils.SqlOperator.Towar +
                    ResourceStrings.GetString(809373334) + GeneralUtils.SqlOperator.Pozycja +
                    ResourceStrings.GetString(809373334) + GeneralUtils.SqlOperator.Usluga +
                    ResourceStrings.GetString(809373334) + GeneralUtils.SqlOperator.Dokument +
                    ResourceStrings.GetString(809373390) + PlanItemColumns.ZpiIdZlecProd +
                    ResourceStrings.GetString(809373392) + _IdZlecProd +
                    ResourceStrings.GetString(809373350) + GeneralUtils.SqlParameter.IdDokumentu +
                    ResourceStrings.GetString(809373392) + GeneralUtils.SqlToken.IdObiektu +
                    ResourceStrings.GetString(809373350) + GeneralUtils.SqlParameter.Typ +
                    ResourceStrings.GetString(809373392) + 16 +
                    ResourceStrings.GetString(809373350) + GeneralUtils.SqlToken.Id +
                    ResourceStrings.GetString(809373392) + PlanItemColumns.ZpiIdDokPoz +
                    ResourceStrings.GetString(809373350) + GeneralUtils.SqlClause.IdUslugi +
                    ResourceStrings.GetString(809373392) + GeneralUtils.SqlToken.IdUslugi +
                    ResourceStrings.GetString(809373350) + GeneralUtils.SqlField.IdObiektu +
                    ResourceStrings.GetString(809373392) + GeneralUtils.SqlParameter.IdObiektu +
                    ResourceStrings.GetString(809373350) + GeneralUtils.SqlField.Aktywny +
                    ResourceStrings.GetString(809398053) + GeneralUtils.SqlClause.Symbol +
                    ResourceStrings.GetString(809373334) + GeneralUtils.SqlToken.Nazwa;

                // dodajUwzgl is the third argument of the grid call. A false result returns before
                // any layout work.
                if (!MsSqlU.ExeComToGrid(ss, Grid, dodajUwzgl)) return false;
                try
                    {
                        DevExpress.XtraGrid.Views.Grid.GridView views =
                            (Grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView);

                        DataTable daneTabl = Grid.DataSource as DataTable;

                        // Default values make rows added to the table later start with 0 or false
                        // instead of DBNull. That includes the hidden column named by the
                        // ZpiIloscZrealiz alias plus the resource suffix, so the expression below
                        // reads numbers on such rows.
                        daneTabl.Columns[ResourceStrings.GetString(809373354)].DefaultValue = 0;
                        daneTabl.Columns[AppSettings.GetColumnName(PlanItemColumns.ZpiUwzgledniac)].DefaultValue = false;
                        daneTabl.Columns[AppSettings.GetColumnName(PlanItemColumns.ZpiIlosc)].DefaultValue = 0;
                        daneTabl.Columns[AppSettings.GetColumnName(PlanItemColumns.ZpiIloscDodatk)].DefaultValue = 0;
                        daneTabl.Columns[AppSettings.GetColumnName(PlanItemColumns.ZpiIloscZrealiz)].DefaultValue = 0;
                        daneTabl.Columns[ResourceStrings.GetString(809394265)].DefaultValue = 0;
                        daneTabl.Columns[AppSettings.GetColumnName(PlanItemColumns.ZpiIloscZrealiz) + ResourceStrings.GetString(809399745)].DefaultValue = 0;

                        // The expression uses the ZpiIloscZrealiz column twice, together with
                        // ZpiIlosc and ZpiIloscDodatk, all through the AppSettings names the query
                        // used as aliases. If one side is renamed without the other, DataColumn
                        // throws when the expression is assigned, and the catch reports it.
                        DataColumn x = daneTabl.Columns[ResourceStrings.GetString(809394234)];
                        x.Expression =
                            ResourceStrings.GetString(809394193) +
                            AppSettings.GetColumnName(PlanItemColumns.ZpiIloscZrealiz) +
                            ResourceStrings.GetString(809404630) +
                            AppSettings.GetColumnName(PlanItemColumns.ZpiIloscZrealiz) +
                            ResourceStrings.GetString(809404577) +
                            AppSettings.GetColumnName(PlanItemColumns.ZpiIlosc) +
                            ResourceStrings.GetString(809400114) +
                            AppSettings.GetColumnName(PlanItemColumns.ZpiIloscDodatk) +
                            ResourceStrings.GetString(809404596);

                        // The same progress-bar setup as in LoadOrderItemGrid, attached to the
                        // computed column.
                        RepositoryItemProgressBar piBar = new RepositoryItemProgressBar();
                        piBar.ShowTitle = true;
                        views.Columns[ResourceStrings.GetString(809394234)].ColumnEdit = piBar;
                        // ZpiIdDokPoz is looked up by its plain ToString name, not through
                        // AppSettings. This column and the suffixed ZpiIloscZrealiz column are
                        // hidden and also removed from the customization form, so users cannot
                        // bring them back from the column chooser.
                        views.Columns[PlanItemColumns.ZpiIdDokPoz.ToString()].Visible = false;
                        views.Columns[PlanItemColumns.ZpiIdDokPoz.ToString()].OptionsColumn.ShowInCustomizationForm = false;
                        views.Columns[AppSettings.GetColumnName(PlanItemColumns.ZpiIloscZrealiz) + ResourceStrings.GetString(809399745)].Visible = false;
                        views.Columns[AppSettings.GetColumnName(PlanItemColumns.ZpiIloscZrealiz) + ResourceStrings.GetString(809399745)].OptionsColumn.ShowInCustomizationForm = false;

                        // Editing is switched on only for ZpiUwzgledniac, ZpiIlosc, ZpiIloscDodatk
                        // and ZpiIloscZrealiz. When wlaczEdycja is false, nothing here sets
                        // AllowEdit, so those columns keep whatever the grid already had.
                        if (wlaczEdycja)
                            {
                                views.Columns[AppSettings.GetColumnName(PlanItemColumns.ZpiUwzgledniac)].OptionsColumn.AllowEdit = true;
                                views.Columns[AppSettings.GetColumnName(PlanItemColumns.ZpiIlosc)].OptionsColumn.AllowEdit = true;
                                views.Columns[AppSettings.GetColumnName(PlanItemColumns.ZpiIloscDodatk)].OptionsColumn.AllowEdit = true;
                                views.Columns[AppSettings.GetColumnName(PlanItemColumns.ZpiIloscZrealiz)].OptionsColumn.AllowEdit = true;
                            }

                        // The spin editor settings match LoadOrderItemGrid: minimum 0, maximum
                        // int.MaxValue, no null input, and the resource mask doubling as the
                        // display format. The single instance is shared by the five columns below.
                        RepositoryItemSpinEdit n = new RepositoryItemSpinEdit();
                        n.AllowNullInput = DefaultBoolean.False;
                        n.MaxValue = int.MaxValue;
                        n.MinValue = 0;
                        n.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                        n.Mask.EditMask = ResourceStrings.GetString(809393269);
                        n.Mask.UseMaskAsDisplayFormat = true;

                        // Three of these columns are found through AppSettings names and two
                        // through resource names. Any missing name throws into the catch.
                        views.Columns[AppSettings.GetColumnName(PlanItemColumns.ZpiIlosc)].ColumnEdit = n;
                        views.Columns[AppSettings.GetColumnName(PlanItemColumns.ZpiIloscDodatk)].ColumnEdit = n;
                        views.Columns[AppSettings.GetColumnName(PlanItemColumns.ZpiIloscZrealiz)].ColumnEdit = n;
                        views.Columns[ResourceStrings.GetString(809404551)].ColumnEdit = n;
                        views.Columns[ResourceStrings.GetString(809394265)].ColumnEdit = n;

                        // The same 80-pixel minimum on the same five columns. Best fit follows, so
                        // it runs after widths and editors are set.
                        views.Columns[AppSettings.GetColumnName(PlanItemColumns.ZpiIlosc)].MinWidth = 80;
                        views.Columns[AppSettings.GetColumnName(PlanItemColumns.ZpiIloscDodatk)].MinWidth = 80;
                        views.Columns[AppSettings.GetColumnName(PlanItemColumns.ZpiIloscZrealiz)].MinWidth = 80;
                        views.Columns[ResourceStrings.GetString(809404551)].MinWidth = 80;
                        views.Columns[ResourceStrings.GetString(809394265)].MinWidth = 80;
                        views.BestFitColumns();
                        Grid.Select();

                        return true;
                    }
                catch (Exception ex)
                    {
                        // As in LoadOrderItemGrid, the partial layout stays in place and the
                        // caller only sees false.
                        MsgU.ErrorStandart(ex.Message);
                        return false;
                    }
            }

        /// <summary>
        /// Loads rows for release document iIdWydanie within production order _IdZlecProd. sWarunek
        /// is placed verbatim into the query text, so the caller must pass a fragment that fits the
        /// query at that position. This is the only method that forces true as the grid call's
        /// third argument.
        /// </summary>
        public static bool LoadReleaseItemGrid(Pelmeto.Utils.GridPodstawowy Grid, int _IdZlecProd, int iIdWydanie, string sWarunek)
            {
                // iIdWydanie is embedded in two places and _IdZlecProd in one. The
                // realized-quantity function and the WziIlosc subquery over the release item table
                // also appear twice, so keep both occurrences in step when changing one.
                string ss =
                    ResourceStrings.GetString(809373417) + GeneralUtils.SqlToken.Id +
                    ResourceStrings.GetString(809380988) + GeneralUtils.SqlClause.Symbol +
                    ResourceStrings.GetString(809397854) + GeneralUtils.Get(GeneralUtils.SqlClause.Symbol) +
                    ResourceStrings.GetString(809397794) + GeneralUtils.SqlToken.Nazwa +
                    ResourceStrings.GetString(809397854) + GeneralUtils.Get(GeneralUtils.SqlToken.Nazwa) +
                    ResourceStrings.GetString(809397794) + GeneralUtils.SqlToken.Ilosc +
                    ResourceStrings.GetString(809404574) + ColumnNames.fnZzzQaGartaro_IloscZrealizowana +
                    ResourceStrings.GetString(809373326) + GeneralUtils.SqlToken.Id +
                    ResourceStrings.GetString(809373334) + CuttingColumns.UuGiecie +
                    ResourceStrings.GetString(809399425) + ReleaseItemColumns.WziIlosc +
                    ResourceStrings.GetString(809388890) + eTabl.Zzzqa_Gartaro_WydanieZewnItem +
                    ResourceStrings.GetString(809373390) + ReleaseItemColumns.WziIdDokPoz +
                    ResourceStrings.GetString(809373392) + GeneralUtils.SqlToken.Id +
                    ResourceStrings.GetString(809373350) + ReleaseItemColumns.WziIdWydaniaZewn +
                    ResourceStrings.GetString(809372876) + iIdWydanie +
                    ResourceStrings.GetString(809405207) + GeneralUtils.SqlOperator.Towar +
                    ResourceStrings.GetString(809373334) + GeneralUtils.SqlOperator.Pozycja +
                    ResourceStrings.GetString(809373334) + GeneralUtils.SqlOperator.Usluga +
                    ResourceStrings.GetString(809373334) + eTabl.Zzzqa_Gartaro_UstUslug +
                    ResourceStrings.GetString(809373390) + GeneralUtils.SqlParameter.IdDokumentu +
                    ResourceStrings.GetString(809373392) + _IdZlecProd +
                    ResourceStrings.GetString(809373350) + GeneralUtils.SqlParameter.IdDokumentu +
                    ResourceStrings.GetString(809373392) + GeneralUtils.SqlToken.IdObiektu +
                    ResourceStrings.GetString(809373350) + GeneralUtils.SqlToken.Id +
                    ResourceStrings.GetString(809404457) + sWarunek +
                    ResourceStrings.GetString(809373350) + GeneralUtils.SqlClause.IdUslugi +
                    ResourceStrings.GetString(809373392) + GeneralUtils.SqlToken.IdUslugi +
                    ResourceStrings.GetString(809373350) + CuttingColumns.UuIdUslugi +
                    ResourceStrings.GetString(809373392) + GeneralUtils.SqlToken.IdUslugi +
                    ResourceStrings.GetString(809404474) + ColumnNames.fnZzzQaGartaro_IloscZrealizowana +
                    ResourceStrings.GetString(809373326) + GeneralUtils.SqlToken.Id +
                    ResourceStrings.GetString(809373334) + CuttingColumns.UuGiecie +
                    ResourceStrings.GetString(809404433) + ReleaseItemColumns.WziIlosc +
                    ResourceStrings.GetString(809388890) + eTabl.Zzzqa_Gartaro_WydanieZewnItem +
                    ResourceStrings.GetString(809373390) + ReleaseItemColumns.WziIdDokPoz +
                    ResourceStrings.GetString(809373392) + GeneralUtils.SqlToken.Id +
                    ResourceStrings.GetString(809373350) + ReleaseItemColumns.WziIdWydaniaZewn +
                    ResourceStrings.GetString(809372876) + iIdWydanie +
                    ResourceStrings.GetString(809404913) + GeneralUtils.SqlClause.Symbol +
                    ResourceStrings.GetString(809373334) + GeneralUtils.SqlToken.Nazwa;

                // A false result returns before any layout work. Unlike the first method, the
                // third argument is fixed at true.
                if (!MsSqlU.ExeComToGrid(ss, Grid, true)) return false;

                try
                    {
                        // The same as-cast rule applies: a null view throws on the first column
                        // lookup, and the catch reports it.
                        DevExpress.XtraGrid.Views.Grid.GridView views = (Grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView);

                        // The minimum here is 1, where the other two methods use 0, so the columns
                        // below do not accept values under 1. Null input is refused as well.
                        RepositoryItemSpinEdit n = new RepositoryItemSpinEdit();
                        n.AllowNullInput = DefaultBoolean.False;
                        n.MaxValue = int.MaxValue;
                        n.MinValue = 1;
                        n.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                        n.Mask.EditMask = ResourceStrings.GetString(809393269);
                        n.Mask.UseMaskAsDisplayFormat = true;
                        // Only these three resource-named columns get the editor. This grid has no
                        // computed column, progress bar, default values or minimum widths.
                        views.Columns[ResourceStrings.GetString(809404886)].ColumnEdit = n;
                        views.Columns[ResourceStrings.GetString(809391849)].ColumnEdit = n;
                        views.Columns[ResourceStrings.GetString(809394265)].ColumnEdit = n;

                        // Best fit and selection happen only after all three editors are assigned
                        // without an exception.
                        views.BestFitColumns();
                        Grid.Select();

                        return true;

                    }
                catch (Exception ex)
                    {
                        // The message is shown and false is returned, with the grid keeping the
                        // rows the query loaded.
                        MsgU.ErrorStandart(ex.Message);
                        return false;
                    }
            }
    }
