/*
 * Grid control whose main view numbers data rows in the indicator column, so row handle 0 shows as
 * 1. Negative handles, used for group and other special rows, keep their default text. A 40-pixel
 * indicator leaves room for multi-digit numbers.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace Pelmeto.Utils
{
    /// <summary>
    /// Podstawowa tabela programu: numery wierszy w kolumnie wskaźnika
    /// </summary>
    public class GridPodstawowy : GridControl
    {
        public GridPodstawowy()
        {
            GridView widok = new GridView();
            widok.IndicatorWidth = 40;
            widok.CustomDrawRowIndicator += mainView_CustomDrawRowIndicator;
            MainView = widok;
        }

        public void mainView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
        }

        /// <summary>Usuwa zaznaczone wiersze widoku głównego</summary>
        public void ViewDeleteSelectedRows()
        {
            (MainView as GridView).DeleteSelectedRows();
        }
    }
}
