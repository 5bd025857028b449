/*
 * Keeps the column layout of a GridView in an XML file per eTabl value under the user's
 * application data folder. The layout is saved only from a view that has columns and restored only
 * when the file exists. Also clears a view before a reload, allows edits only on columns that have
 * an editor, and fills a LookUpEdit from a database view's nazwa column.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Pelmeto;
using Pelmeto.Utils;

internal sealed partial class GridLoader
{
    /// <summary>Plik układu tabeli danego widoku (w katalogu danych użytkownika)</summary>
    static string LayoutFile(eTabl table)
    {
        // The folder is created when it is missing. For eTabl.Zest_Rfz_RejestrFaktur the file name
        // is Uklad_Zest_Rfz_RejestrFaktur.xml.
        string katalog = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.ProductName);
        Directory.CreateDirectory(katalog);
        return Path.Combine(katalog, "Uklad_" + table + ".xml");
    }

    /// <summary>Zapisuje układ kolumn tabeli widoku</summary>
    public static void SaveGridLayout(eTabl table, GridView view)
    {
        try
        {
            // A view with no columns is not saved, so an existing layout file is not overwritten
            // by an empty one.
            if (view.Columns.Count > 0)
                view.SaveLayoutToXml(LayoutFile(table));
        }
        catch (Exception ex)
        {
            MsgU.ErrorStandart(ex.Message);
        }
    }

    /// <summary>Przywraca zapisany układ kolumn tabeli widoku</summary>
    public static void RestoreGridLayout(eTabl table, GridView view)
    {
        try
        {
            string plik = LayoutFile(table);
            // Without a saved file the view keeps its current layout.
            if (File.Exists(plik))
                view.RestoreLayoutFromXml(plik);
        }
        catch (Exception ex)
        {
            MsgU.ErrorStandart(ex.Message);
        }
    }

    /// <summary>Przygotowuje widok tabeli do wczytania nowych danych</summary>
    public static void PrepareGridView(eTabl table, GridView view)
    {
        view.GroupSummary.Clear();
        view.Columns.Clear();
        // The footer is switched on only for Zest_Rfz_RejestrFaktur and off for every other table.
        view.OptionsView.ShowFooter = table == eTabl.Zest_Rfz_RejestrFaktur;
    }

    /// <summary>Widoczne kolumny widoku: układ zapisany dla widoku</summary>
    public static void LoadVisibleCol(eTabl table, GridView view)
    {
        RestoreGridLayout(table, view);
    }

    /// <summary>Tryb edycji: kolumny bez edycji są blokowane, edytowalne pozostają</summary>
    public static void EkranZamTryb_1_LokujKolumny(eTabl table, GridView view)
    {
        view.OptionsBehavior.Editable = true;
        foreach (GridColumn column in view.Columns)
            column.OptionsColumn.AllowEdit = column.ColumnEdit != null;
    }

    /// <summary>Wypełnia listę wyboru nazwami z widoku bazy (kolumna nazwa)</summary>
    public static bool FillLookUpFromView(LookUpEdit control, string viewName, object selected)
    {
        DataTable dt = MsSqlU.ExeComToDataTable("SELECT nazwa FROM " + viewName + " ORDER BY nazwa");
        // A null result returns false and leaves the control untouched.
        if (dt == null)
            return false;
        // The old source is detached before the columns are cleared and rebound.
        control.Properties.DataSource = null;
        control.Properties.Columns.Clear();
        control.Properties.DataSource = dt;
        control.Properties.DisplayMember = "nazwa";
        control.Properties.ValueMember = "nazwa";
        control.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("nazwa", 0));
        control.EditValue = selected;
        // If the selected value is not in the list, the index is -1, so the first item is selected
        // instead.
        if (control.ItemIndex < 0)
            control.ItemIndex = 0;
        control.Visible = true;
        return true;
    }
}
