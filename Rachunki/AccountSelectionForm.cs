/*
 * Shows a plan-of-accounts list in a dialog and lets the user tick the rows to add. On Load,
 * GridLoader.LoadPlanGrid fills the grid from relatedId, currentIds, scope and the given
 * connection. When that call reports success, a boolean selection column is put first and the grid
 * is rebound so the view shows it. After the dialog closes, the caller reads the ticked rows
 * through CheckedRows, which works on the same DataTable the grid is bound to.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Pelmeto.Utils;

/// <summary>
/// Wybór kont planu kont (roku obrotowego) do dodania do szablonu
/// </summary>
public sealed class AccountSelectionForm : FrmStandart
{
    /// <summary>
    /// One name serves both for adding the selection column on Load and for filtering on it in
    /// CheckedRows, so the two always refer to the same column.
    /// </summary>
    private const string kolumnaWybor = "Wybor";
    private GridPodstawowy grid = new GridPodstawowy();
    private int relatedId = 0;
    private string currentIds = string.Empty;
    private DbSchema.ReportScope scope;
    private SqlConnection connection;

    public AccountSelectionForm(int templateId, int relatedId, string currentIds, DbSchema.ReportScope scope, SqlConnection connection)
    {
        this.relatedId = relatedId;
        this.currentIds = currentIds;
        this.scope = scope;
        this.connection = connection;
        Text = "Wybierz konta";
        ClientSize = new Size(600, 450);
        MinimumSize = new Size(400, 300);
        grid.SetBounds(12, 12, 576, 390);
        grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        btnOk.Location = new Point(432, 415);
        btnCancel.Location = new Point(513, 415);
        Controls.Add(grid);
        // Loading waits for the Load event instead of running in the constructor, so a failure
        // there ends in a message box rather than a failed constructor.
        Load += new EventHandler(AccountSelectionForm_Load);
    }

    private void AccountSelectionForm_Load(object sender, EventArgs e)
    {
        try
        {
            // The selection column is added only when LoadPlanGrid returns true; otherwise the
            // grid is left as that call set it, and CheckedRows returns no rows.
            if (GridLoader.LoadPlanGrid(grid, relatedId, currentIds, scope, connection))
            {
                // kolumna wyboru na początku
                DataTable table = grid.DataSource as DataTable;
                // SetOrdinal(0) moves the new column to the front, so the checkbox becomes the
                // first grid column.
                table.Columns.Add(kolumnaWybor, typeof(bool)).SetOrdinal(0);
                // A newly added column holds DBNull in every existing row; setting false makes
                // unticked rows show as unchecked and keeps them out of the "= true" filter in
                // CheckedRows.
                foreach (DataRow row in table.Rows)
                    row[kolumnaWybor] = false;
                GridView view = grid.MainView as GridView;
                // Detaching the source and clearing the columns makes the view build its columns
                // again from the table, which picks up the new first column.
                grid.DataSource = null;
                view.Columns.Clear();
                grid.DataSource = table;
                // The view stays editable so the checkbox can be clicked, but every column is
                // locked first; only the selection column is then set up by UstawColCheck.
                view.OptionsBehavior.Editable = true;
                foreach (GridColumn column in view.Columns)
                    column.OptionsColumn.AllowEdit = false;
                MsSqlU.UstawColCheck(view.Columns[kolumnaWybor]);
                view.Columns[kolumnaWybor].Caption = "Wybierz";
            }
        }
        catch (Exception ex)
        {
            MsgU.ErrorStandart(ex.Message);
        }
    }

    /// <summary>Zaznaczone wiersze</summary>
    public IEnumerable<DataRow> CheckedRows()
    {
        DataTable table = grid.DataSource as DataTable;
        // If the load failed, or LoadPlanGrid returned false, there is no table or no selection
        // column, and an empty array comes back instead of an exception.
        if (table == null || !table.Columns.Contains(kolumnaWybor))
            return new DataRow[0];
        // EndEdit commits any pending row edit, so a tick that was just clicked is counted by
        // Select; for example, with three rows and only the second ticked, one row comes back.
        foreach (DataRow row in table.Rows)
            row.EndEdit();
        return table.Select(kolumnaWybor + " = true");
    }
}
