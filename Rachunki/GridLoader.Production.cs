/*
 * Fills a master-detail grid with document rows read between two dates and narrowed by optional
 * status, deadline and flag conditions. The ids of the returned rows then restrict two further
 * reads, of rows shaped by ProductionOrderColumns and by ReleaseColumns. The three tables go into
 * one DataSet, linked by two relations on those ids, and are shown in the grid's main view and its
 * views 1 and 2. Those views then get editors, hidden columns and computed progress columns. The
 * method returns true only when every read yields a table and no step throws; any exception shows
 * a message and returns false.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Pelmeto;
using Pelmeto.Utils;

internal sealed partial class GridLoader
{
    /// <summary>
    /// The table argument serves only as the key for saving and restoring the layout; flagId 0
    /// means no flag filter. The grid must hold at least three views, because views 1 and 2 are
    /// used by index.
    /// </summary>
    public static bool FillProductionGrid(GridPodstawowy grid, bool saveLayout, bool restoreLayout, eTabl table,
        EnumTexts.OrderStatusFilter statusFilter, EnumTexts.DeadlineFilter deadlineFilter, int flagId,
        DateTime dateFrom, DateTime dateTo)
    {
        if (saveLayout)
        {
            // This runs before the try block, so an exception here is not caught by this method
            // and the grid is left untouched.
            SaveGridLayout(table, grid.MainView as GridView);
        }

        try
        {
            string statusCondition;
            // All adds no condition; Realized places the single value 8 after the status column;
            // any other value, NotRealized or an undefined cast, places 5, 6 and 7, each separated
            // by the same fragment 809373334 that later separates the ids.
            switch (statusFilter)
            {
                case EnumTexts.OrderStatusFilter.All:
                    statusCondition = string.Empty;
                    break;
                case EnumTexts.OrderStatusFilter.Realized:
                    statusCondition = string.Concat(
                        ResourceStrings.Get(809394722), GeneralUtils.SqlParameter.dok_Status,
                        ResourceStrings.Get(809373392), 8,
                        ResourceStrings.Get(809373292));
                    break;
                default:
                    statusCondition = string.Concat(
                        ResourceStrings.Get(809394722), GeneralUtils.SqlParameter.dok_Status,
                        ResourceStrings.Get(809394741), 5,
                        ResourceStrings.Get(809373334), 6,
                        ResourceStrings.Get(809373334), 7,
                        ResourceStrings.Get(809396736));
                    break;
            }

            string deadlineCondition = string.Empty;
            // The comparison is against DateTime.Today at midnight. NotOverdue uses fragment
            // 809394775, the one placed before dateFrom in the main query, and Overdue uses
            // 809394780, the one placed before the shifted dateTo.
            if (deadlineFilter != EnumTexts.DeadlineFilter.All)
            {
                deadlineCondition = string.Concat(
                    ResourceStrings.Get(809394722), GeneralUtils.SqlParameter.dok_TerminRealizacji,
                    deadlineFilter == EnumTexts.DeadlineFilter.NotOverdue ? ResourceStrings.Get(809394775) : ResourceStrings.Get(809394780),
                    ConvertHelper.ToSqlDate(DateTime.Today),
                    ResourceStrings.Get(809373292));
            }

            string flagCondition = string.Empty;
            // flagId goes into the text as a number that matches a flag row on the document id;
            // with flagId 0 the condition string stays empty and adds nothing.
            if (flagId != 0)
            {
                flagCondition = string.Concat(
                    ResourceStrings.Get(809394745), GeneralUtils.SqlFlagValue.flw_IdFlagi,
                    ResourceStrings.Get(809373435), GeneralUtils.SqlOperator.fl_Wartosc,
                    ResourceStrings.Get(809373390), GeneralUtils.SqlFlagValue.flw_TypID,
                    ResourceStrings.Get(809382721), GeneralUtils.SqlFlagValue.flw_IdObiektu,
                    ResourceStrings.Get(809373392), GeneralUtils.SqlParameter.dok_Id,
                    ResourceStrings.Get(809394708), flagId,
                    ResourceStrings.Get(809373292));
            }

            // Each document column is written as its raw name followed by GeneralUtils.Get of that
            // name. Those second names are the column names that later lookups use, such as the
            // status editor and the hidden ob_Ilosc column. The upper date bound is dateTo moved
            // one day forward, so it lies a full day past the chosen end date. The three optional
            // conditions follow the date range and come before the ordering on dok_DataWyst.
            string query = string.Concat(
                ResourceStrings.Get(809373417), GeneralUtils.SqlParameter.dok_Id,
                ResourceStrings.Get(809380988), GeneralUtils.SqlParameter.dok_NrPelny,
                ResourceStrings.Get(809397854), GeneralUtils.Get(GeneralUtils.SqlParameter.dok_NrPelny),
                ResourceStrings.Get(809397794), GeneralUtils.SqlParameter.dok_OdbiorcaId,
                ResourceStrings.Get(809397854), GeneralUtils.Get(GeneralUtils.SqlParameter.dok_OdbiorcaId),
                ResourceStrings.Get(809397794), GeneralUtils.SqlParameter.dok_DataWyst,
                ResourceStrings.Get(809397854), GeneralUtils.Get(GeneralUtils.SqlParameter.dok_DataWyst),
                ResourceStrings.Get(809397794), GeneralUtils.SqlParameter.dok_TerminRealizacji,
                ResourceStrings.Get(809397854), GeneralUtils.Get(GeneralUtils.SqlParameter.dok_TerminRealizacji),
                ResourceStrings.Get(809397794), GeneralUtils.SqlParameter.dok_Status,
                ResourceStrings.Get(809397854), GeneralUtils.Get(GeneralUtils.SqlParameter.dok_Status),
                ResourceStrings.Get(809397376), GeneralUtils.SqlFlag.flg_Text,
                ResourceStrings.Get(809373435), GeneralUtils.SqlOperator.fl_Wartosc,
                ResourceStrings.Get(809373334), GeneralUtils.SqlOperator.fl__Flagi,
                ResourceStrings.Get(809373390), GeneralUtils.SqlFlagValue.flw_TypID,
                ResourceStrings.Get(809382721), GeneralUtils.SqlFlag.flg_Id,
                ResourceStrings.Get(809373392), GeneralUtils.SqlFlagValue.flw_IdFlagi,
                ResourceStrings.Get(809373350), GeneralUtils.SqlFlagValue.flw_IdObiektu,
                ResourceStrings.Get(809373392), GeneralUtils.SqlParameter.dok_Id,
                ResourceStrings.Get(809397406), GeneralUtils.SqlFlagValue.flw_Komentarz,
                ResourceStrings.Get(809373435), GeneralUtils.SqlOperator.fl_Wartosc,
                ResourceStrings.Get(809373390), GeneralUtils.SqlFlagValue.flw_TypID,
                ResourceStrings.Get(809382721), GeneralUtils.SqlFlagValue.flw_IdObiektu,
                ResourceStrings.Get(809373392), GeneralUtils.SqlParameter.dok_Id,
                ResourceStrings.Get(809397361), GeneralUtils.SqlToken.ob_Ilosc,
                ResourceStrings.Get(809388890), GeneralUtils.SqlOperator.dok_Pozycja,
                ResourceStrings.Get(809373390), GeneralUtils.SqlToken.ob_DokHanId,
                ResourceStrings.Get(809373392), GeneralUtils.SqlParameter.dok_Id,
                ResourceStrings.Get(809397295), GeneralUtils.Get(GeneralUtils.SqlToken.ob_Ilosc),
                ResourceStrings.Get(809397310), AppSettings.PlanItemColumns.ZpiIloscDodatk,
                ResourceStrings.Get(809386323), AppSettings.PlanItemColumns.ZpiUwzgledniac,
                ResourceStrings.Get(809388890), eTabl.Braretec_Gartaro_ZlecProdItem,
                ResourceStrings.Get(809373334), GeneralUtils.SqlOperator.dok_Pozycja,
                ResourceStrings.Get(809373390), AppSettings.PlanItemColumns.ZpiIdDokPoz,
                ResourceStrings.Get(809373392), GeneralUtils.SqlToken.ob_Id,
                ResourceStrings.Get(809373350), GeneralUtils.SqlToken.ob_DokHanId,
                ResourceStrings.Get(809373392), GeneralUtils.SqlParameter.dok_Id,
                ResourceStrings.Get(809397265), AppSettings.ReleaseItemColumns.WziIlosc,
                ResourceStrings.Get(809388890), eTabl.Braretec_Gartaro_WydanieZewnItem,
                ResourceStrings.Get(809373334), GeneralUtils.SqlOperator.dok_Pozycja,
                ResourceStrings.Get(809373390), AppSettings.ReleaseItemColumns.WziIdDokPoz,
                ResourceStrings.Get(809373392), GeneralUtils.SqlToken.ob_Id,
                ResourceStrings.Get(809373350), GeneralUtils.SqlToken.ob_DokHanId,
                ResourceStrings.Get(809373392), GeneralUtils.SqlParameter.dok_Id,
                ResourceStrings.Get(809397648), ColumnNames.fnBrareTecGartaro_WykonanoPozZk,
                ResourceStrings.Get(809373326), GeneralUtils.SqlToken.ob_Id,
                ResourceStrings.Get(809394885), GeneralUtils.SqlOperator.dok_Pozycja,
                ResourceStrings.Get(809373390), GeneralUtils.SqlToken.ob_DokHanId,
                ResourceStrings.Get(809373392), GeneralUtils.SqlParameter.dok_Id,
                ResourceStrings.Get(809394902), GeneralUtils.SqlToken.ob_Id,
                ResourceStrings.Get(809388890), GeneralUtils.SqlOperator.dok_Pozycja,
                ResourceStrings.Get(809373390), GeneralUtils.SqlToken.ob_DokHanId,
                ResourceStrings.Get(809373392), GeneralUtils.SqlParameter.dok_Id,
                ResourceStrings.Get(809394837), GeneralUtils.SqlOperator.dok__Dokument,
                ResourceStrings.Get(809398225), GeneralUtils.SqlParameter.dok_Typ,
                ResourceStrings.Get(809373392), 16,
                ResourceStrings.Get(809394757), GeneralUtils.SqlParameter.dok_DataWyst,
                ResourceStrings.Get(809394775), ConvertHelper.ToSqlDate(dateFrom),
                ResourceStrings.Get(809394757), GeneralUtils.SqlParameter.dok_DataWyst,
                ResourceStrings.Get(809394780), ConvertHelper.ToSqlDate(dateTo.AddDays(1d)),
                ResourceStrings.Get(809373292),
                statusCondition,
                deadlineCondition,
                flagCondition,
                ResourceStrings.Get(809380899), GeneralUtils.SqlParameter.dok_DataWyst);

            // A null result ends the load with false and no message here; the grid keeps its
            // previous data.
            DataTable ordersTable = MsSqlU.ExeComToDataTable(query);
            if (ordersTable == null)
            {
                return false;
            }

            // An extra string column is appended to the query result; nothing fills it, and it is
            // later set up as the check column.
            ordersTable.Columns.Add(new DataColumn(ResourceStrings.Get(809394713), typeof(string)));

            // The id list is an opening fragment, then for each row the separator fragment and the
            // row id, then a closing fragment; ids 3 and 7 give opening, sep, 3, sep, 7, closing.
            // With no rows, only the opening and closing fragments remain.
            string orderIds = ResourceStrings.Get(809395176);
            foreach (DataRow row in ordersTable.Rows)
            {
                orderIds = string.Concat(orderIds, ResourceStrings.Get(809373334), row[ResourceStrings.Get(809373354)]);
            }
            orderIds += ResourceStrings.Get(809373292);

            // Reads rows keyed by ZpId whose fields are aliased through GetColumnName, for example
            // ZpTypCiecia as "Typ cięcia". Item quantities are joined in, the rows are limited to
            // the ids collected above, and the user name is matched on ZpIdPracownika.
            query = string.Concat(
                ResourceStrings.Get(809395199), AppSettings.ProductionOrderColumns.ZpId,
                ResourceStrings.Get(809380988), GeneralUtils.SqlParameter.dok_Id,
                ResourceStrings.Get(809395144), AppSettings.ProductionOrderColumns.ZpRodzaj,
                ResourceStrings.Get(809397854), AppSettings.GetColumnName(AppSettings.ProductionOrderColumns.ZpRodzaj),
                ResourceStrings.Get(809397794), AppSettings.ProductionOrderColumns.ZpTypCiecia,
                ResourceStrings.Get(809397854), AppSettings.GetColumnName(AppSettings.ProductionOrderColumns.ZpTypCiecia),
                ResourceStrings.Get(809397794), AppSettings.ProductionOrderColumns.ZpNumerPelny,
                ResourceStrings.Get(809397854), AppSettings.GetColumnName(AppSettings.ProductionOrderColumns.ZpNumerPelny),
                ResourceStrings.Get(809397794), AppSettings.ProductionOrderColumns.ZpData,
                ResourceStrings.Get(809397854), AppSettings.GetColumnName(AppSettings.ProductionOrderColumns.ZpData),
                ResourceStrings.Get(809397794), AppSettings.ProductionOrderColumns.ZpDataPoczRealiz,
                ResourceStrings.Get(809397854), AppSettings.GetColumnName(AppSettings.ProductionOrderColumns.ZpDataPoczRealiz),
                ResourceStrings.Get(809397794), AppSettings.ProductionOrderColumns.ZpDataKoncRealiz,
                ResourceStrings.Get(809397854), AppSettings.GetColumnName(AppSettings.ProductionOrderColumns.ZpDataKoncRealiz),
                ResourceStrings.Get(809397794), GeneralUtils.SqlPart.uz_Imie,
                ResourceStrings.Get(809370948), GeneralUtils.SqlPart.uz_Nazwisko,
                ResourceStrings.Get(809395108), AppSettings.PlanItemColumns.ZpiIlosc,
                ResourceStrings.Get(809393276), AppSettings.PlanItemColumns.ZpiIloscDodatk,
                ResourceStrings.Get(809388890), eTabl.Braretec_Gartaro_ZlecProdItem,
                ResourceStrings.Get(809373390), AppSettings.PlanItemColumns.ZpiIdZlecProd,
                ResourceStrings.Get(809373392), AppSettings.ProductionOrderColumns.ZpId,
                ResourceStrings.Get(809395072), AppSettings.PlanItemColumns.ZpiIloscZrealiz,
                ResourceStrings.Get(809388890), eTabl.Braretec_Gartaro_ZlecProdItem,
                ResourceStrings.Get(809373390), AppSettings.PlanItemColumns.ZpiIdZlecProd,
                ResourceStrings.Get(809373392), AppSettings.ProductionOrderColumns.ZpId,
                ResourceStrings.Get(809395013), eTabl.Zest_Rfz_RejestrFaktur,
                ResourceStrings.Get(809373334), eTabl.Braretec_Gartaro_ZlecProdItem,
                ResourceStrings.Get(809373334), GeneralUtils.SqlOperator.dok__Dokument,
                ResourceStrings.Get(809373334), GeneralUtils.SqlOperator.dok_Pozycja,
                ResourceStrings.Get(809373334), GeneralUtils.SqlOperator.pd_Uzytkownik,
                ResourceStrings.Get(809373390), AppSettings.ProductionOrderColumns.ZpId,
                ResourceStrings.Get(809373392), AppSettings.PlanItemColumns.ZpiIdZlecProd,
                ResourceStrings.Get(809373350), AppSettings.PlanItemColumns.ZpiIdDokPoz,
                ResourceStrings.Get(809373392), GeneralUtils.SqlToken.ob_Id,
                ResourceStrings.Get(809373350), GeneralUtils.SqlToken.ob_DokHanId,
                ResourceStrings.Get(809373392), GeneralUtils.SqlParameter.dok_Id,
                ResourceStrings.Get(809373350), GeneralUtils.SqlParameter.dok_Id,
                ResourceStrings.Get(809394374), orderIds,
                ResourceStrings.Get(809373350), GeneralUtils.SqlPart.uz_Id,
                ResourceStrings.Get(809373392), AppSettings.ProductionOrderColumns.ZpIdPracownika);

            // Returning here leaves ordersTable unbound, because the grid has not been switched
            // yet.
            DataTable productionOrdersTable = MsSqlU.ExeComToDataTable(query);
            if (productionOrdersTable == null)
            {
                return false;
            }
            // The table gets its own resource-supplied name before it joins the shared DataSet.
            productionOrdersTable.TableName = ResourceStrings.Get(809394379);

            // The same pattern is applied to rows keyed by WzId, adding the address name through
            // dok_OdbiorcaId and an address-type condition and the user name through
            // WzIdPracownika, again limited to the collected ids.
            query = string.Concat(
                ResourceStrings.Get(809395199), AppSettings.ReleaseColumns.WzId,
                ResourceStrings.Get(809380988), GeneralUtils.SqlParameter.dok_Id,
                ResourceStrings.Get(809395144), AppSettings.ReleaseColumns.WzNumerPelny,
                ResourceStrings.Get(809397854), AppSettings.GetColumnName(AppSettings.ReleaseColumns.WzNumerPelny),
                ResourceStrings.Get(809397794), AppSettings.ReleaseColumns.WzData,
                ResourceStrings.Get(809397854), AppSettings.GetColumnName(AppSettings.ReleaseColumns.WzData),
                ResourceStrings.Get(809397794), GeneralUtils.SqlField.adr_Nazwa,
                ResourceStrings.Get(809394386), GeneralUtils.SqlPart.uz_Imie,
                ResourceStrings.Get(809370948), GeneralUtils.SqlPart.uz_Nazwisko,
                ResourceStrings.Get(809394354), eTabl.Braretec_Gartaro_WydanieZewn,
                ResourceStrings.Get(809373334), eTabl.Braretec_Gartaro_WydanieZewnItem,
                ResourceStrings.Get(809373334), GeneralUtils.SqlOperator.dok__Dokument,
                ResourceStrings.Get(809373334), GeneralUtils.SqlOperator.dok_Pozycja,
                ResourceStrings.Get(809373334), GeneralUtils.SqlOperator.pd_Uzytkownik,
                ResourceStrings.Get(809373334), GeneralUtils.SqlOperator.adr__Ewid,
                ResourceStrings.Get(809373390), AppSettings.ReleaseColumns.WzId,
                ResourceStrings.Get(809373392), AppSettings.ReleaseItemColumns.WziIdWydaniaZewn,
                ResourceStrings.Get(809373350), AppSettings.ReleaseItemColumns.WziIdDokPoz,
                ResourceStrings.Get(809373392), GeneralUtils.SqlToken.ob_Id,
                ResourceStrings.Get(809373350), GeneralUtils.SqlToken.ob_DokHanId,
                ResourceStrings.Get(809373392), GeneralUtils.SqlParameter.dok_Id,
                ResourceStrings.Get(809373350), GeneralUtils.SqlParameter.dok_Id,
                ResourceStrings.Get(809394374), orderIds,
                ResourceStrings.Get(809373350), GeneralUtils.SqlPart.uz_Id,
                ResourceStrings.Get(809373392), AppSettings.ReleaseColumns.WzIdPracownika,
                ResourceStrings.Get(809373350), GeneralUtils.SqlField.adr_IdObiektu,
                ResourceStrings.Get(809373392), GeneralUtils.SqlParameter.dok_OdbiorcaId,
                ResourceStrings.Get(809373350), GeneralUtils.SqlField.adr_TypAdresu,
                ResourceStrings.Get(809371206));

            // This is the last read; after it no early return is left except through an exception.
            DataTable releasesTable = MsSqlU.ExeComToDataTable(query);
            if (releasesTable == null)
            {
                return false;
            }

            DataSet dataSet = new DataSet();
            dataSet.Tables.Add(ordersTable);
            dataSet.Tables.Add(productionOrdersTable);
            dataSet.Tables.Add(releasesTable);
            // Both relations use the id column of ordersTable as parent and column 809394326 of
            // each detail table as child; with the default constraints, a duplicate parent id or a
            // child id missing from ordersTable throws and ends in the catch block.
            dataSet.Relations.Add(ResourceStrings.Get(809370991), ordersTable.Columns[ResourceStrings.Get(809373354)], productionOrdersTable.Columns[ResourceStrings.Get(809394326)]);
            dataSet.Relations.Add(ResourceStrings.Get(809371883), ordersTable.Columns[ResourceStrings.Get(809373354)], releasesTable.Columns[ResourceStrings.Get(809394326)]);

            // Detaching the source and clearing the columns makes the main view build its columns
            // fresh from ordersTable instead of keeping those from an earlier load.
            grid.DataSource = null;
            (grid.MainView as GridView).Columns.Clear();
            grid.DataSource = ordersTable;

            GridView ordersView = grid.MainView as GridView;
            // PopulateColumns builds the detail views' columns right away, so the column lookups
            // on them below find their columns before any detail is expanded.
            GridView productionOrdersView = grid.ViewCollection[1] as GridView;
            productionOrdersView.PopulateColumns(productionOrdersTable);
            GridView releasesView = grid.ViewCollection[2] as GridView;
            releasesView.PopulateColumns(releasesTable);

            // The helper both hides a column and removes it from the customization form, so the
            // user cannot show it again; the named column must exist in the view, or the load ends
            // in the catch block.
            Action<GridView, string> hideColumn = (view, columnName) =>
            {
                view.Columns[columnName].Visible = false;
                view.Columns[columnName].OptionsColumn.ShowInCustomizationForm = false;
            };

            // The id and link columns used by the relations are hidden in every view; the extra
            // columns of the orders view, including ob_Ilosc, stay in the table so the expression
            // below can still read them.
            hideColumn(ordersView, ResourceStrings.Get(809373354));
            hideColumn(productionOrdersView, ResourceStrings.Get(809373354));
            hideColumn(productionOrdersView, ResourceStrings.Get(809394326));
            hideColumn(releasesView, ResourceStrings.Get(809373354));
            hideColumn(releasesView, ResourceStrings.Get(809394326));
            hideColumn(ordersView, GeneralUtils.Get(GeneralUtils.SqlToken.ob_Ilosc));
            hideColumn(ordersView, ResourceStrings.Get(809394330));
            hideColumn(ordersView, ResourceStrings.Get(809394265));
            hideColumn(ordersView, ResourceStrings.Get(809379529));

            // The expression refers to the ob_Ilosc display name twice. Setting it makes the
            // column computed and read-only, and the column must already come from the query, or
            // the indexer yields null and this line throws.
            ordersTable.Columns[ResourceStrings.Get(809394234)].Expression = string.Concat(
                ResourceStrings.Get(809394193),
                GeneralUtils.Get(GeneralUtils.SqlToken.ob_Ilosc),
                ResourceStrings.Get(809394661),
                GeneralUtils.Get(GeneralUtils.SqlToken.ob_Ilosc),
                ResourceStrings.Get(809394538));

            // One progress-bar editor is shared by the orders column and the matching
            // production-order column at 704.
            RepositoryItemProgressBar progressEdit = new RepositoryItemProgressBar();
            progressEdit.ShowTitle = true;
            ordersView.Columns[ResourceStrings.Get(809394234)].ColumnEdit = progressEdit;

            // The images are added in the order 01, 03 to 10, then 02, so each image's list index
            // is what the combo items below point to.
            ImageList kindImages = new ImageList();
            kindImages.Images.Add(ImageResources.Image01());
            kindImages.Images.Add(ImageResources.Image03());
            kindImages.Images.Add(ImageResources.Image04());
            kindImages.Images.Add(ImageResources.Image05());
            kindImages.Images.Add(ImageResources.Image06());
            kindImages.Images.Add(ImageResources.Image07());
            kindImages.Images.Add(ImageResources.Image08());
            kindImages.Images.Add(ImageResources.Image09());
            kindImages.Images.Add(ImageResources.Image10());
            kindImages.Images.Add(ImageResources.Image02());

            RepositoryItemImageComboBox kindEdit = new RepositoryItemImageComboBox();
            // Item value i+1 shows image i, so kind 1 shows Image01, kind 2 shows Image03, and
            // kind 10 shows Image02; the descriptions are empty, so only the centred glyph
            // appears.
            for (int imageIndex = 0; imageIndex < 10; imageIndex++)
            {
                kindEdit.Items.Add(new ImageComboBoxItem(string.Empty, imageIndex + 1, imageIndex));
            }
            kindEdit.GlyphAlignment = HorzAlignment.Center;
            kindEdit.SmallImages = kindImages;
            ordersView.Columns[ResourceStrings.Get(809379568)].ColumnEdit = kindEdit;

            RepositoryItemImageComboBox statusEdit = new RepositoryItemImageComboBox();
            // Every status value becomes an item with its GeneralUtils text and no image (index
            // -1); the column is found by the same display name the main query gave it.
            foreach (GeneralUtils.eStatusZk status in Enum.GetValues(typeof(GeneralUtils.eStatusZk)))
            {
                statusEdit.Items.Add(new ImageComboBoxItem(GeneralUtils.Get(status), (int)status, -1));
            }
            ordersView.Columns[GeneralUtils.Get(GeneralUtils.SqlParameter.dok_Status)].ColumnEdit = statusEdit;

            RepositoryItemLookUpEdit customerEdit = new RepositoryItemLookUpEdit();
            // The customer editor's list and settings come from ConfigureRepositoryLookUp; here it
            // is only attached to the recipient-id column.
            ConfigureRepositoryLookUp(customerEdit);
            ordersView.Columns[GeneralUtils.Get(GeneralUtils.SqlParameter.dok_OdbiorcaId)].ColumnEdit = customerEdit;

            RepositoryItemImageComboBox cutTypeEdit = new RepositoryItemImageComboBox();
            foreach (EnumTexts.TypCiecia cutType in Enum.GetValues(typeof(EnumTexts.TypCiecia)))
            {
                // Wszystkie (0) is left out, so the editor holds Proste (1) and Ukośne (2); the
                // column is found by the "Typ cięcia" header that GetColumnName put into the
                // second query.
                if (cutType != EnumTexts.TypCiecia.Wszystkie)
                {
                    cutTypeEdit.Items.Add(new ImageComboBoxItem(EnumTexts.GetText(cutType), (int)cutType, -1));
                }
            }
            productionOrdersView.Columns[AppSettings.GetColumnName(AppSettings.ProductionOrderColumns.ZpTypCiecia)].ColumnEdit = cutTypeEdit;

            RepositoryItemImageComboBox serviceKindEdit = new RepositoryItemImageComboBox();
            // All three service kinds (1 to 3) become items labelled through EnumTexts.GetText,
            // which matches the numbers stored in ZpRodzaj.
            foreach (EnumTexts.ServiceKind serviceKind in Enum.GetValues(typeof(EnumTexts.ServiceKind)))
            {
                serviceKindEdit.Items.Add(new ImageComboBoxItem(EnumTexts.GetText(serviceKind), (int)serviceKind, -1));
            }
            productionOrdersView.Columns[AppSettings.GetColumnName(AppSettings.ProductionOrderColumns.ZpRodzaj)].ColumnEdit = serviceKindEdit;

            // The detail table's progress column gets its own resource expression, and the two
            // columns hidden just after remain in the table.
            productionOrdersTable.Columns[ResourceStrings.Get(809394234)].Expression = ResourceStrings.Get(809394435);
            productionOrdersView.Columns[ResourceStrings.Get(809394234)].ColumnEdit = progressEdit;
            hideColumn(productionOrdersView, ResourceStrings.Get(809387599));
            hideColumn(productionOrdersView, ResourceStrings.Get(809391849));

            // Widths are fitted before the layout is restored, so a restored layout overrides them
            // on the orders view; the detail views always keep the fitted widths.
            ordersView.BestFitColumns();
            productionOrdersView.BestFitColumns();
            releasesView.BestFitColumns();

            if (restoreLayout)
            {
                RestoreGridLayout(table, ordersView);
            }

            // Every orders column, the appended check column included, becomes read-only before
            // the check column gets its editor.
            foreach (GridColumn column in ordersView.Columns)
            {
                column.OptionsColumn.AllowEdit = false;
            }

            MsSqlU.UstawColCheck(ordersView.Columns[ResourceStrings.Get(809394713)]);
            ordersView.Columns[ResourceStrings.Get(809394713)].Caption = ResourceStrings.Get(809371211);
            // AllowEdit is turned off again after UstawColCheck, so the check column stays
            // read-only whatever that call changed.
            ordersView.Columns[ResourceStrings.Get(809394713)].OptionsColumn.AllowEdit = false;
            // Focus moves to the grid once everything is bound and configured.
            grid.Select();
            return true;
        }
        catch (Exception ex)
        {
            // A failure after the data source was switched leaves the grid showing the new data
            // with only part of its setup.
            MsgU.ErrorStandart(ex.Message);
            return false;
        }
    }
}
