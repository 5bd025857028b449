/*
 * Reaches into GridPodstawowy, GridView and GridControl through reflection, with Ukryte also
 * admitting non-public members. It checks two behaviours: a custom footer sum that adds each lp
 * value's amount once while the cells of rows sharing an lp merge, and the row popup menu of the
 * invoice register. Nowy builds DevExpress objects through non-public constructors to fake the
 * popup event.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Pelmeto;
using Pelmeto.Utils;
using Xunit;

public class GridTests
{
    const BindingFlags Ukryte = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    static object Nowy(Type typ, params object[] argumenty)
    {
        return Activator.CreateInstance(typ, Ukryte, null, argumenty, null);
    }

    [Fact]
    public void StopkaSumujeKazdeLpRazAKomorkiTegoSamegoLpSaScalone()
    {
        using (Pomoc p = new Pomoc())
        using (MainForm f = new MainForm(new string[0]))
        {
            DataTable t = new DataTable();
            t.Columns.Add("lp", typeof(int));
            t.Columns.Add("kwota", typeof(decimal));
            // Rows 0 and 1 share lp 1 with kwota 5 and row 2 has lp 2 with kwota 7, so the custom
            // sum is 5 + 7 = 12, not 17.
            t.Rows.Add(1, 5m);
            t.Rows.Add(1, 5m);
            t.Rows.Add(2, 7m);
            f.Show();
            GridPodstawowy grid = f.Pole<GridPodstawowy>("mainGrid");
            grid.DataSource = t;
            GridView v = f.Pole<GridView>("gridView");
            v.OptionsView.ShowFooter = true;
            // Sync runs before the summary type is switched to Custom and UpdateFooter runs after
            // it, so the totals field read below reflects the custom sum.
            grid.GetType().GetMethod("Sync", Ukryte).Invoke(grid, null);
            GridColumn kwota = v.Columns["kwota"];
            kwota.SummaryItem.SummaryType = SummaryItemType.Custom;
            grid.GetType().GetMethod("UpdateFooter", Ukryte).Invoke(grid, null);
            var stopka = (Dictionary<GridColumn, string>)typeof(DevExpress.XtraGrid.GridControl).GetField("totals", Ukryte).GetValue(grid);
            Assert.Equal("12", stopka[kwota]);
            MethodInfo scal = typeof(GridView).GetMethod("Merges", Ukryte);
            // Row 1 repeats lp 1 of row 0 and must merge; row 2 starts lp 2 and must not.
            Assert.True((bool)scal.Invoke(v, new object[] { 1, kwota }));
            Assert.False((bool)scal.Invoke(v, new object[] { 2, kwota }));
        }
    }

    [Fact]
    public void MenuWierszaRejestruFaktur()
    {
        using (Pomoc p = new Pomoc())
        using (MainForm f = new MainForm(new string[0]))
        {
            f.LoadTable(eTabl.Zest_Rfz_RejestrFaktur);
            GridHitInfo trafienie = (GridHitInfo)Nowy(typeof(GridHitInfo));
            typeof(GridHitInfo).GetProperty("InRow").SetValue(trafienie, true);
            DXPopupMenu menu = new DXPopupMenu();
            var e = (PopupMenuShowingEventArgs)Nowy(typeof(PopupMenuShowingEventArgs), menu, trafienie);
            f.Wywolaj("AddPopupMenuItems", f.Pole<GridView>("gridView"), e);
            Assert.Equal(new[] { "Faktury korygujące", "Faktury w całości" }, menu.Items.Cast<DXMenuItem>().Select(i => i.Caption).ToArray());
        }
    }
}
