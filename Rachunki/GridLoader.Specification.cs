/*
 * Loads DevExpress grids and a lookup editor with rows from MsSqlU queries. Each query is built as
 * text from ResourceStrings entries, GeneralUtils enum values, AppSettings columns and settings
 * values. LoadSpecificationGrid first reads the current user's settings row. It then derives
 * delivery dates and deadlines from the rows passed in, runs the main query and counts days in
 * stock for each row with two further queries. Finally it turns several columns into chained
 * DataColumn expressions. LoadIssueItemsGrid loads the items of one issue and sets up quantity
 * editing. Errors caught in the try blocks are shown through MsgU.ErrorStandart and make the
 * method return false.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Pelmeto.Utils;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;


internal sealed partial class GridLoader
{

    /// <summary>
    /// Fills a repository lookup item from a query and returns true, or shows the error and returns
    /// false. Each call adds one more column, so calling it twice on the same item leaves two
    /// columns.
    /// </summary>
    public static Boolean FillLookUpEdit(DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _relekcja)
    {
        string _com; DataTable _dt; bool _b;
        try
        {
            // The query text is joined from resource strings and GeneralUtils values, which
            // concatenation turns into text.
            _com = ResourceStrings.GetString(809373417) + (GeneralUtils.grt)0
                 + ResourceStrings.GetString(809380988) + (GeneralUtils.grt)1
                 + ResourceStrings.GetString(809380939) + (GeneralUtils.SqlOperator)25
                 + ResourceStrings.GetString(809380899) + (GeneralUtils.grt)1;
            _dt = MsSqlU.ExeComToDataTable(_com);
            _relekcja.Properties.DataSource = _dt;
            _relekcja.Properties.DisplayMember = ResourceStrings.GetString(809373174);
            _relekcja.Properties.ValueMember = ResourceStrings.GetString(809373354);

            // The single visible column uses the same resource id as DisplayMember (809373174), so
            // the list shows the display field at width 200.
            _relekcja.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(ResourceStrings.GetString(809373174), 200));
            _b = true;
        }
        catch (Exception ex)
        {
            // Any exception from the query or the binding ends here, and the editor may be left
            // partly set up.
            MsgU.ErrorStandart(ex.Message); _b = false;
        }
        return _b;
    }

    /// <summary>
    /// Returns the result of ExeComToGrid, turned to false if the post-processing throws. Work done
    /// before the ExeComToGrid call sits outside any try block, so a failure there reaches the
    /// caller: the settings query, the casts and the .Length reads on the four filter strings.
    /// </summary>
    public static Boolean LoadSpecificationGrid
                        (
                            Pelmeto.Utils.GridPodstawowy _grid
                          , Boolean WyszukiwarkaWlaczona
                          , Boolean ModyfikacjaDozwolona
                          , Pelmeto.eTabl _czyTylkoOkreslonaCzynność
                          , DataRow[] _tblIdPonKrajowyDrewno
                          , string _Dzrzewo
                          , string _Jakosc
                          , string _Dlugosc
                          , string _Filtr
                          , DateTime _DataOd
                          , DateTime _DataDo
                        )
    {
        // The negation is undone by the test below, so the saved layout is restored only when
        // WyszukiwarkaWlaczona is true.
        Boolean _czyEkranWyszukiwarki = !WyszukiwarkaWlaczona;
        if (!_czyEkranWyszukiwarki)
        {
            LoadVisibleCol(_czyTylkoOkreslonaCzynność, ((GridControl)_grid).MainView as GridView);
        }

        string _com;

        // Reads one settings row for the current user. The columns are then indexed by the text of
        // the UserInfo members.
        _com = ResourceStrings.GetString(809372699) + Pelmeto.eTabl.Zzzqa_Dratenex_Ustawienia
             + ResourceStrings.GetString(809373390) + AppSettings.UserInfo.UsId
             + ResourceStrings.GetString(809371206);
        DataRow _ustawienia = MsSqlU.ExeComToDataRow(_com);

        // Each of these four casts needs an int in its column, so DBNull or another type throws
        // InvalidCastException.
        int _iloscDniLot = (int)_ustawienia[Convert.ToString(AppSettings.UserInfo.UsIloscDniLot)];
        int _iloscDniMorze = (int)_ustawienia[Convert.ToString(AppSettings.UserInfo.UsIloscDniMorze)];
        int _marginesLot = (int)_ustawienia[Convert.ToString(AppSettings.UserInfo.UsMarginesLot)];
        int _marginesMorze = (int)_ustawienia[Convert.ToString(AppSettings.UserInfo.UsMarginesMorze)];

        // Both id lists start from the same resource string, and the tests after the loop compare
        // against it to find a type that received no ids.
        string _idLot = ResourceStrings.GetString(809373409);
        string _idMorze = ResourceStrings.GetString(809373409);
        string _formatDaty = ResourceStrings.GetString(809402066);

        DateTime _dzis = DateTime.Today;
        // 1900-01-01 is a floor, so the first real delivery date of each type replaces it and the
        // loop keeps the latest one.
        DateTime _dataLot = new DateTime(1900, 1, 1);
        DateTime _dataMorze = new DateTime(1900, 1, 1);
        // Deadlines are counted from today. With today on the 10th and _iloscDniLot = 14,
        // _terminLot falls on the 24th.
        DateTime _terminLot = _dzis.AddDays(_iloscDniLot);
        DateTime _terminMorze = _dzis.AddDays(_iloscDniMorze);

        string _kolDostawaLot = ResourceStrings.GetString(809402017);
        string _kolDostawaMorze = ResourceStrings.GetString(809401985);
        string _kolStanDoDostawyLot = ResourceStrings.GetString(809401955);
        // These two column names end with the formatted deadline date. They change from day to
        // day, and the expressions below must find the columns by exactly these strings.
        string _kolStanNaTerminLot = ResourceStrings.GetString(809401876) + _terminLot.ToString(_formatDaty);
        string _kolStanPoZamowieniuLot = ResourceStrings.GetString(809402233) + _terminLot.ToString(_formatDaty);
        string _kolStanNaTerminMorze = ResourceStrings.GetString(809401510);
        string _kolZamowienieLot = ResourceStrings.GetString(809401417);
        string _kolZamowienieMorze = ResourceStrings.GetString(809401366);

        // With a null array, both dates stay at 1900-01-01 and the delivery column names get no
        // date suffix. The main query then adds its extra null-case clause instead.
        if (_tblIdPonKrajowyDrewno != null)
        {
            foreach (DataRow _rekDostawa in _tblIdPonKrajowyDrewno)
            {
                // A type value of 1 feeds the Lot list and date, and 2 feeds the Morze ones. Any
                // other value is skipped, and a non-int value throws.
                if ((int)_rekDostawa[ResourceStrings.GetString(809400700)] == 1)
                {
                    // Each matching row appends a separator and its id to the list, which is later
                    // pasted into the query text.
                    _idLot = _idLot + ResourceStrings.GetString(809373334) + _rekDostawa[ResourceStrings.GetString(809373354)];
                    // Only a later date replaces the current one, so after the loop _dataLot holds
                    // the maximum Lot delivery date.
                    if ((DateTime)_rekDostawa[ResourceStrings.GetString(809401813)] > _dataLot)
                    {
                        _dataLot = (DateTime)_rekDostawa[ResourceStrings.GetString(809401813)];
                    }
                }
                else if ((int)_rekDostawa[ResourceStrings.GetString(809400700)] == 2)
                {
                    _idMorze = _idMorze + ResourceStrings.GetString(809373334) + _rekDostawa[ResourceStrings.GetString(809373354)];
                    if ((DateTime)_rekDostawa[ResourceStrings.GetString(809401813)] > _dataMorze)
                    {
                        _dataMorze = (DateTime)_rekDostawa[ResourceStrings.GetString(809401813)];
                    }
                }
            }

            // The list is unchanged only when no type-1 row was found. In that case the delivery
            // date becomes today, so the Lot day spans below start from zero.
            if (_idLot == ResourceStrings.GetString(809373409))
            {
                _dataLot = _dzis;
            }
            if (_idMorze == ResourceStrings.GetString(809373409))
            {
                _dataMorze = _dzis;
            }

            // These four headers get a separator and the delivery date. The same variables then
            // serve as column aliases in the query and as names in the expressions.
            _kolDostawaLot = _kolDostawaLot + ResourceStrings.GetString(809371211) + _dataLot.ToString(_formatDaty);
            _kolDostawaMorze = _kolDostawaMorze + ResourceStrings.GetString(809371211) + _dataMorze.ToString(_formatDaty);
            _kolStanDoDostawyLot = _kolStanDoDostawyLot + ResourceStrings.GetString(809371211) + _dataLot.ToString(_formatDaty);
            _kolStanNaTerminMorze = _kolStanNaTerminMorze + ResourceStrings.GetString(809371211) + _dataMorze.ToString(_formatDaty);
        }

        // Builds the main query. The id lists, column names, dates and warehouse id are written
        // into the text directly. The four user filters go in only as @Dlugosc, @Filtr, @Drzewo
        // and @Jakosc, each clause added only when its string is non-empty. The range end is
        // written as the day after _DataDo.
        _com = ResourceStrings.GetString(809373417) + (GeneralUtils.SqlClause)0
             + ResourceStrings.GetString(809380988) + (GeneralUtils.SqlClause)3
             + ResourceStrings.GetString(809397854) + GeneralUtils.Get((GeneralUtils.SqlClause)3)
             + ResourceStrings.GetString(809397794) + (GeneralUtils.SqlClause)4
             + ResourceStrings.GetString(809397854) + GeneralUtils.Get((GeneralUtils.SqlClause)4)
             + ResourceStrings.GetString(809401762) + (GeneralUtils.st)2
             + ResourceStrings.GetString(809398985) + (GeneralUtils.SqlToken)12
             + ResourceStrings.GetString(809388890) + (GeneralUtils.SqlOperator)5
             + ResourceStrings.GetString(809373334) + (GeneralUtils.SqlOperator)6
             + ResourceStrings.GetString(809373390) + (GeneralUtils.SqlParameter)0
             + ResourceStrings.GetString(809394741) + _idLot
             + ResourceStrings.GetString(809400660) + (GeneralUtils.SqlToken)4
             + ResourceStrings.GetString(809373392) + (GeneralUtils.SqlParameter)0
             + ResourceStrings.GetString(809373350) + (GeneralUtils.SqlToken)6
             + ResourceStrings.GetString(809373392) + (GeneralUtils.SqlClause)0
             + ResourceStrings.GetString(809397295) + _kolDostawaLot
             + ResourceStrings.GetString(809397310) + (GeneralUtils.SqlToken)12
             + ResourceStrings.GetString(809388890) + (GeneralUtils.SqlOperator)5
             + ResourceStrings.GetString(809373334) + (GeneralUtils.SqlOperator)6
             + ResourceStrings.GetString(809373390) + (GeneralUtils.SqlParameter)0
             + ResourceStrings.GetString(809394741) + _idMorze
             + ResourceStrings.GetString(809400660) + (GeneralUtils.SqlToken)4
             + ResourceStrings.GetString(809373392) + (GeneralUtils.SqlParameter)0
             + ResourceStrings.GetString(809373350) + (GeneralUtils.SqlToken)6
             + ResourceStrings.GetString(809373392) + (GeneralUtils.SqlClause)0
             + ResourceStrings.GetString(809397295) + _kolDostawaMorze
             + ResourceStrings.GetString(809398930) + _kolStanDoDostawyLot
             + ResourceStrings.GetString(809398930) + _kolStanNaTerminLot
             + ResourceStrings.GetString(809398930) + _kolZamowienieLot
             + ResourceStrings.GetString(809398930) + _kolStanPoZamowieniuLot
             + ResourceStrings.GetString(809398930) + _kolStanNaTerminMorze
             + ResourceStrings.GetString(809398930) + _kolZamowienieMorze
             + ResourceStrings.GetString(809398882) + (GeneralUtils.SqlClause)15
             + ResourceStrings.GetString(809398897) + (GeneralUtils.SqlOperator)38
             + ResourceStrings.GetString(809401319) + (GeneralUtils.st)0
             + ResourceStrings.GetString(809373392) + (GeneralUtils.SqlClause)0
             + ResourceStrings.GetString(809398811) + ConvertHelper.ToSqlDate(_DataOd)
             + ResourceStrings.GetString(809399252) + ConvertHelper.ToSqlDate(_DataDo.AddDays(1d))
             + ResourceStrings.GetString(809399223) + _ustawienia[Convert.ToString(AppSettings.UserInfo.UsIdMagazynu)]
             + ResourceStrings.GetString(809398524) + (GeneralUtils.st)1
             + ResourceStrings.GetString(809373392) + _ustawienia[Convert.ToString(AppSettings.UserInfo.UsIdMagazynu)]

             + ((_tblIdPonKrajowyDrewno == null) ? ResourceStrings.GetString(809373350) + (GeneralUtils.SqlClause)0 + ResourceStrings.GetString(809398433) : String.Empty)

             + ((_Dlugosc.Length != 0) ? ResourceStrings.GetString(809373350) + (GeneralUtils.SqlClause)28 + ResourceStrings.GetString(809398454) + "@Dlugosc" + ResourceStrings.GetString(809373292) : String.Empty)
             + ((_Filtr.Length != 0) ? ResourceStrings.GetString(809373350) + (GeneralUtils.SqlClause)0 + ResourceStrings.GetString(809398459) + (GeneralUtils.cht)1 + ResourceStrings.GetString(809373435) + (GeneralUtils.SqlOperator)34 + ResourceStrings.GetString(809373390) + (GeneralUtils.cht)2 + ResourceStrings.GetString(809394741) + "@Filtr" + ResourceStrings.GetString(809396736) : String.Empty)
             + ((_Dzrzewo.Length > 0) ? ResourceStrings.GetString(809373350) + (GeneralUtils.SqlClause)3 + ResourceStrings.GetString(809398409) + "@Drzewo" + ResourceStrings.GetString(809398370) : String.Empty)
             + ((_Jakosc.Length > 0) ? ResourceStrings.GetString(809373350) + (GeneralUtils.SqlClause)4 + ResourceStrings.GetString(809398409) + "@Jakosc" + ResourceStrings.GetString(809398370) : String.Empty)

             + ResourceStrings.GetString(809398377) + (GeneralUtils.SqlClause)0
             + ResourceStrings.GetString(809373334) + (GeneralUtils.SqlClause)3
             + ResourceStrings.GetString(809373334) + (GeneralUtils.SqlClause)4
             + ResourceStrings.GetString(809373334) + (GeneralUtils.st)2
             + ResourceStrings.GetString(809373334) + (GeneralUtils.SqlClause)15
             + ResourceStrings.GetString(809380899) + (GeneralUtils.SqlClause)3
             + ResourceStrings.GetString(809373334) + (GeneralUtils.SqlClause)4;

        // All four parameters are always passed, even when their clause was left out of the query
        // text.
        Boolean _b = MsSqlU.ExeComToGrid
                                        (_com
                                        , _grid
                                        , true
                                        , new System.Data.SqlClient.SqlParameter("@Dlugosc", _Dlugosc)
                                        , new System.Data.SqlClient.SqlParameter("@Filtr", _Filtr)
                                        , new System.Data.SqlClient.SqlParameter("@Drzewo", _Dzrzewo)
                                        , new System.Data.SqlClient.SqlParameter("@Jakosc", _Jakosc));
        // Post-processing runs only on a successful load.
        if (_b)
        {
            try
            {
                // The `as` casts give null for another view or data source type. The next use then
                // throws, and the catch turns that into false.
                GridView _view = ((GridControl)_grid).MainView as GridView;
                DataTable _tab = ((GridControl)_grid).DataSource as DataTable;

                // Each row costs two more queries, one for the opening stock and one for the
                // movements.
                foreach (DataRow _rek in _tab.Rows)
                {
                    // Counts days with stock above zero. Take _DataOd on the 1st and _DataDo on
                    // the 10th with an opening stock of 5, which gives 1. An outflow of 5 on the
                    // 4th adds 3 to make 4 and leaves stock 0. An inflow of 3 on the 7th adds 1 to
                    // make 5 and leaves stock 3. The tail from the 7th to the 10th adds 3, giving
                    // 8.
                    int _dniNaStanie = 0;

                    // The opening stock is read as of the day before _DataOd, formatted with a
                    // resource date format.
                    DataTable _tStan = MsSqlU.ExeComToDataTable(
                        ResourceStrings.GetString(809398392) + _rek[ResourceStrings.GetString(809373354)]
                        + ResourceStrings.GetString(809398323) + _DataOd.Date.AddDays(-1d).ToString(ResourceStrings.GetString(809398330))
                        + ResourceStrings.GetString(809370691));

                    DateTime _dataPoprzednia = _DataOd.Date;

                    // Movements are read from the day before _DataOd to the day before _DataDo.
                    // The loop takes differences between consecutive rows, so it depends on the
                    // order in which rows arrive.
                    DataTable _tRuchy = MsSqlU.ExeComToDataTable(
                        ResourceStrings.GetString(809398288) + _rek[ResourceStrings.GetString(809373354)]
                        + ResourceStrings.GetString(809398323) + _DataOd.Date.AddDays(-1d).ToString(ResourceStrings.GetString(809398330))
                        + ResourceStrings.GetString(809382313) + _DataDo.Date.AddDays(-1d).ToString(ResourceStrings.GetString(809398330))
                        + ResourceStrings.GetString(809398779));

                    decimal _stan = 0;
                    // Without a stock row the opening stock is zero. A returned value must be a
                    // decimal, or the cast throws.
                    if (_tStan.Rows.Count > 0)
                    {
                        _stan = (decimal)_tStan.Rows[0][ResourceStrings.GetString(809398721)];
                    }
                    if (_stan > 0)
                    {
                        _dniNaStanie++;
                    }

                    foreach (DataRow _ruch in _tRuchy.Rows)
                    {
                        // While stock is positive, every day since the previous movement counts.
                        // From zero stock, an inflow on that day counts as one day.
                        if (_stan > 0)
                        {
                            _dniNaStanie += ((DateTime)_ruch[ResourceStrings.GetString(809398741)] - _dataPoprzednia).Days;
                        }
                        else if ((decimal)_ruch[ResourceStrings.GetString(809398695)] > 0)
                        {
                            _dniNaStanie++;
                        }
                        _dataPoprzednia = (DateTime)_ruch[ResourceStrings.GetString(809398741)];
                        // The stock is updated only after counting, so the current movement's in
                        // and out affect the span up to the next movement.
                        _stan = _stan + (decimal)_ruch[ResourceStrings.GetString(809398695)] - (decimal)_ruch[ResourceStrings.GetString(809398696)];
                    }

                    if (_stan > 0)
                    {
                        _dniNaStanie += (_DataDo.Date - _dataPoprzednia).Days;
                    }

                    // The count is written into the bound DataTable, so the grid shows it without
                    // a reload.
                    _rek[ResourceStrings.GetString(809398714)] = _dniNaStanie;
                }

                // The spans are fixed numbers. With today Jan 10, _dataLot Jan 15, _terminLot Jan
                // 24, _dataMorze Jan 30 and _terminMorze Feb 9, they come to 5, 9, 6 and 10 days.
                int _dniDoDostawyLot = (_dataLot - _dzis).Days;
                int _dniOdDostawyLotDoTerminu = (_terminLot - _dataLot).Days;
                int _dniOdTerminuLotDoMorze = (_dataMorze - _terminLot).Days;
                int _dniOdDostawyMorzeDoTerminu = (_terminMorze - _dataMorze).Days;

                // Setting Expression makes the column computed by ADO.NET. If the query did not
                // return a column with this name, the indexer gives null and the line throws.
                _tab.Columns[ResourceStrings.GetString(809398635)].Expression = ResourceStrings.GetString(809398618);

                // Each expression below refers to earlier columns by name and has the day spans
                // written in as literal numbers. The chain runs from DostawaLot to
                // StanDoDostawyLot, then StanNaTerminLot, then ZamowienieLot, then
                // StanPoZamowieniuLot, and from there to StanNaTerminMorze and ZamowienieMorze.
                // Renaming a column breaks every link after it.
                _tab.Columns[_kolStanDoDostawyLot].Expression =
                    ResourceStrings.GetString(809399943) + _kolDostawaLot + ResourceStrings.GetString(809399921) + _dniDoDostawyLot
                    + ResourceStrings.GetString(809399870) + _kolDostawaLot + ResourceStrings.GetString(809399921) + _dniDoDostawyLot
                    + ResourceStrings.GetString(809400310);

                _tab.Columns[_kolStanNaTerminLot].Expression =
                    ResourceStrings.GetString(809394193) + _kolStanDoDostawyLot + ResourceStrings.GetString(809399921) + _dniOdDostawyLotDoTerminu
                    + ResourceStrings.GetString(809400315) + _kolStanDoDostawyLot + ResourceStrings.GetString(809399921) + _dniOdDostawyLotDoTerminu
                    + ResourceStrings.GetString(809400310);

                // The margin widens the span. With the spans above and _marginesLot = 3, the
                // number written in is 6 + 3 = 9.
                _tab.Columns[_kolZamowienieLot].Expression =
                    ResourceStrings.GetString(809400269) + (_dniOdTerminuLotDoMorze + _marginesLot) + ResourceStrings.GetString(809400202) + _kolStanNaTerminLot
                    + ResourceStrings.GetString(809400223) + (_dniOdTerminuLotDoMorze + _marginesLot) + ResourceStrings.GetString(809400202) + _kolStanNaTerminLot
                    + ResourceStrings.GetString(809400102);

                _tab.Columns[_kolStanPoZamowieniuLot].Expression =
                    ResourceStrings.GetString(809400106) + _kolStanNaTerminLot + ResourceStrings.GetString(809400114) + _kolZamowienieLot
                    + ResourceStrings.GetString(809400070);

                // The Morze stock builds on the Lot stock after the order, plus the Morze delivery
                // column.
                _tab.Columns[_kolStanNaTerminMorze].Expression =
                    ResourceStrings.GetString(809394193) + _kolDostawaMorze + ResourceStrings.GetString(809400114) + _kolStanPoZamowieniuLot + ResourceStrings.GetString(809399921) + _dniOdTerminuLotDoMorze
                    + ResourceStrings.GetString(809400315) + _kolDostawaMorze + ResourceStrings.GetString(809400114) + _kolStanPoZamowieniuLot + ResourceStrings.GetString(809399921) + _dniOdTerminuLotDoMorze
                    + ResourceStrings.GetString(809400310);

                // Same pattern as the Lot order, with _dniOdDostawyMorzeDoTerminu +
                // _marginesMorze, for example 10 + 2 = 12.
                _tab.Columns[_kolZamowienieMorze].Expression =
                    ResourceStrings.GetString(809400269) + (_dniOdDostawyMorzeDoTerminu + _marginesMorze) + ResourceStrings.GetString(809400202) + _kolStanNaTerminMorze
                    + ResourceStrings.GetString(809400223) + (_dniOdDostawyMorzeDoTerminu + _marginesMorze) + ResourceStrings.GetString(809400202) + _kolStanNaTerminMorze
                    + ResourceStrings.GetString(809400102);

                // One spin editor instance is shared by four columns, so a change to its mask
                // affects all of them.
                DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit _rmo50 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
                _rmo50.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                _rmo50.Mask.EditMask = ResourceStrings.GetString(809393269);
                // UseMaskAsDisplayFormat also applies the edit mask to values that are only being
                // displayed.
                _rmo50.Mask.UseMaskAsDisplayFormat = true;

                _view.Columns[ResourceStrings.GetString(809400078)].ColumnEdit = _rmo50;
                _view.Columns[ResourceStrings.GetString(809399529)].ColumnEdit = _rmo50;
                _view.Columns[_kolDostawaLot].ColumnEdit = _rmo50;
                _view.Columns[_kolDostawaMorze].ColumnEdit = _rmo50;

                // A separate editor with its own mask is used for the column given an expression
                // above.
                DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit _reporzadkowej = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
                _reporzadkowej.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                _reporzadkowej.Mask.EditMask = ResourceStrings.GetString(809381897);
                _reporzadkowej.Mask.UseMaskAsDisplayFormat = true;
                _view.Columns[ResourceStrings.GetString(809398635)].ColumnEdit = _reporzadkowej;

                // Column widths are fitted after the editors are assigned, so the masked display
                // is measured.
                _view.BestFitColumns();

                // The locking call allows edits only on columns that have a ColumnEdit, which
                // includes the five columns given editors just above.
                if (ModyfikacjaDozwolona)
                {
                    EkranZamTryb_1_LokujKolumny(_czyTylkoOkreslonaCzynność, _view);
                }

                // The column is hidden and also left out of the customization form, so the user
                // cannot bring it back.
                _view.Columns[ResourceStrings.GetString(809399517)].Visible = false;
                _view.Columns[ResourceStrings.GetString(809399517)].OptionsColumn.ShowInCustomizationForm = false;

                ((Control)_grid).Select();
            }
            catch (Exception ex)
            {
                // A failure after a successful load leaves the grid filled but returns false.
                MsgU.ErrorStandart(ex.Message); _b = false;
            }
        }
        // Returns false in two cases: the load itself failed, or the post-processing threw after
        // the grid was filled.
        return _b;
    }

    /// <summary>
    /// Loads the items of the issue with the given id, then sets default values, visibility and
    /// quantity editing. Returns false if the load fails or the setup throws.
    /// </summary>
    public static Boolean LoadIssueItemsGrid(Pelmeto.Utils.GridPodstawowy _tabElewNad, Int32 _Id)
    {
        String _com;

        // _Id is an Int32, so concatenation writes it as plain digits in both places where it
        // appears in the query.
        _com = ResourceStrings.GetString(809373417) + AppSettings.ReleaseItemColumns.WziId
             + ResourceStrings.GetString(809380988) + AppSettings.ReleaseItemColumns.WziIdDokPoz
             + ResourceStrings.GetString(809373334) + (GeneralUtils.SqlClause)4
             + ResourceStrings.GetString(809397854) + GeneralUtils.Get((GeneralUtils.SqlClause)4)
             + ResourceStrings.GetString(809397794) + (GeneralUtils.SqlToken)8
             + ResourceStrings.GetString(809397854) + GeneralUtils.Get((GeneralUtils.SqlToken)8)
             + ResourceStrings.GetString(809397794) + AppSettings.ReleaseItemColumns.WziIlosc
             + ResourceStrings.GetString(809397854) + AppSettings.GetColumnName(AppSettings.ReleaseItemColumns.WziIlosc)
             + ResourceStrings.GetString(809397794) + AppSettings.ReleaseItemColumns.WziIlosc
             + ResourceStrings.GetString(809397854) + AppSettings.GetColumnName(AppSettings.ReleaseItemColumns.WziIlosc)
             + ResourceStrings.GetString(809399467) + ColumnNames.fnZzzQaAma_IloscZrealizowana
             + ResourceStrings.GetString(809373326) + (GeneralUtils.SqlToken)0
             + ResourceStrings.GetString(809373334) + AppSettings.CuttingColumns.UuGiecie
             + ResourceStrings.GetString(809399425) + AppSettings.ReleaseItemColumns.WziIlosc
             + ResourceStrings.GetString(809388890) + Pelmeto.eTabl.Zzzqa_Ama_WydanieZewnItem
             + ResourceStrings.GetString(809373390) + AppSettings.ReleaseItemColumns.WziIdDokPoz
             + ResourceStrings.GetString(809373392) + (GeneralUtils.SqlToken)0
             + ResourceStrings.GetString(809373350) + AppSettings.ReleaseItemColumns.WziIdWydaniaZewn
             + ResourceStrings.GetString(809372876) + _Id
             + ResourceStrings.GetString(809399340) + Pelmeto.eTabl.Zzzqa_Ama_WydanieZewnItem
             + ResourceStrings.GetString(809373334) + (GeneralUtils.SqlOperator)6
             + ResourceStrings.GetString(809373334) + (GeneralUtils.SqlOperator)5
             + ResourceStrings.GetString(809373334) + (GeneralUtils.SqlOperator)33
             + ResourceStrings.GetString(809373334) + Pelmeto.eTabl.Zzzqa_Ama_UstUslug
             + ResourceStrings.GetString(809373390) + AppSettings.ReleaseItemColumns.WziIdWydaniaZewn
             + ResourceStrings.GetString(809373392) + _Id
             + ResourceStrings.GetString(809373350) + (GeneralUtils.SqlParameter)0
             + ResourceStrings.GetString(809373392) + (GeneralUtils.SqlToken)4
             + ResourceStrings.GetString(809373350) + (GeneralUtils.SqlParameter)1
             + ResourceStrings.GetString(809373392) + 16
             + ResourceStrings.GetString(809373350) + (GeneralUtils.SqlToken)0
             + ResourceStrings.GetString(809373392) + AppSettings.ReleaseItemColumns.WziIdDokPoz
             + ResourceStrings.GetString(809373350) + (GeneralUtils.SqlClause)0
             + ResourceStrings.GetString(809373392) + (GeneralUtils.SqlToken)6
             + ResourceStrings.GetString(809373350) + AppSettings.CuttingColumns.UuIdUslugi
             + ResourceStrings.GetString(809373392) + (GeneralUtils.SqlToken)6
             + ResourceStrings.GetString(809380899) + (GeneralUtils.SqlClause)4
             + ResourceStrings.GetString(809373334) + (GeneralUtils.SqlToken)8;

        // No SqlParameters are passed here, because every value is already part of the text.
        Boolean _b = MsSqlU.ExeComToGrid
            (_com
            , _tabElewNad
            , false);

        // The column setup below runs only after a successful load.
        if (_b)
        {
            try
            {
                GridView _view = (((GridControl)_tabElewNad).MainView) as GridView;
                DataTable _tblElew = (((GridControl)_tabElewNad).DataSource) as DataTable;

                // Rows added in the grid start with 0 in these three columns instead of DBNull.
                _tblElew.Columns[ResourceStrings.GetString(809373354)].DefaultValue = 0;
                _tblElew.Columns[AppSettings.GetColumnName(AppSettings.ReleaseItemColumns.WziIlosc)].DefaultValue = 0;
                _tblElew.Columns[AppSettings.GetColumnName(AppSettings.ReleaseItemColumns.WziIlosc) + ResourceStrings.GetString(809399745)].DefaultValue = 0;

                // The id column is found by the text of the enum member, while the quantity
                // columns use AppSettings.GetColumnName. Each name must match an alias the query
                // returned, or the indexer gives null and the line throws.
                _view.Columns[Convert.ToString(AppSettings.ReleaseItemColumns.WziIdDokPoz)].Visible = false;
                _view.Columns[Convert.ToString(AppSettings.ReleaseItemColumns.WziIdDokPoz)].OptionsColumn.ShowInCustomizationForm = false;

                _view.Columns[AppSettings.GetColumnName(AppSettings.ReleaseItemColumns.WziIlosc) + ResourceStrings.GetString(809399745)].Visible = false;
                _view.Columns[AppSettings.GetColumnName(AppSettings.ReleaseItemColumns.WziIlosc) + ResourceStrings.GetString(809399745)].OptionsColumn.ShowInCustomizationForm = false;

                // The quantity column is opened for editing explicitly.
                _view.Columns[AppSettings.GetColumnName(AppSettings.ReleaseItemColumns.WziIlosc)].OptionsColumn.AllowEdit = true;

                // The editor rejects empty input and limits values to between 0 and
                // Int32.MaxValue.
                DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit _tmpIlOdczyt = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
                _tmpIlOdczyt.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
                _tmpIlOdczyt.MaxValue = Int32.MaxValue;
                _tmpIlOdczyt.MinValue = 0;
                _tmpIlOdczyt.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                _tmpIlOdczyt.Mask.EditMask = ResourceStrings.GetString(809393269);
                _tmpIlOdczyt.Mask.UseMaskAsDisplayFormat = true;

                // The same editor instance serves all three quantity-related columns.
                _view.Columns[AppSettings.GetColumnName(AppSettings.ReleaseItemColumns.WziIlosc)].ColumnEdit = _tmpIlOdczyt;
                _view.Columns[ResourceStrings.GetString(809391849)].ColumnEdit = _tmpIlOdczyt;
                _view.Columns[ResourceStrings.GetString(809399766)].ColumnEdit = _tmpIlOdczyt;

                // MinWidth keeps these columns at 80 or wider when BestFitColumns would narrow
                // them.
                _view.Columns[AppSettings.GetColumnName(AppSettings.ReleaseItemColumns.WziIlosc)].MinWidth = 80;
                _view.Columns[ResourceStrings.GetString(809391849)].MinWidth = 80;
                _view.Columns[ResourceStrings.GetString(809399766)].MinWidth = 80;

                _view.BestFitColumns();

                ((Control)_tabElewNad).Select();
            }
            catch (Exception ex)
            {
                // Errors from the setup are shown, and the grid keeps the data already loaded.
                MsgU.ErrorStandart(ex.Message); _b = false;
            }
        }

        return _b;
    }

}
