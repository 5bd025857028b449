/*
 * Fills DevExpress look-up editors from SQL queries. Each method builds a query string by joining
 * resource strings with names from GeneralUtils, loads the result into a DataTable through
 * MsSqlU.ExeComToDataTable, and binds that table to the editor, with one column for display and
 * one for the value. The LookUpEdit fillers may first put a placeholder row with value 0 at the
 * top, then reset the editor's binding and columns, set the selection from the selected argument,
 * and fall back to the first row when nothing matches. The two repository-item methods only bind
 * the table and add one column. Every method catches any exception, shows its message through
 * MsgU.ErrorStandart and returns false, so true means the editor was bound.
 */
using System;
using System.Text;
using DevExpress.XtraEditors.Repository;
using System.Data;
using Pelmeto.Utils;

internal sealed partial class GridLoader
{

    /// <param name="control">Kontrolka</param>
    /// <param name="extraText">String dodatkowy. Przewaznie "Brak"</param>
    /// <param name="selected">Id elementu zaznaczonego</param>
    /// <returns>True/False</returns>
    public static bool FillLookUpWithOptionalRow(DevExpress.XtraEditors.LookUpEdit control, string extraText, object selected)
    {

        try
        {
            // The query is built only by concatenation. The result must have columns named by
            // ResourceStrings.GetString(809373354) and (809373174), because the placeholder row
            // and the display and value members use those names; a missing column makes the
            // indexer throw, and the method returns false.
            string sql = ResourceStrings.GetString(809373417) + GeneralUtils.SqlKeyword.Id
            + ResourceStrings.GetString(809380988) + GeneralUtils.SqlKeyword.Name
            + ResourceStrings.GetString(809380939) + GeneralUtils.SqlOperator.KindTable
            + ResourceStrings.GetString(809373390) + GeneralUtils.SqlKeyword.Filter
            + ResourceStrings.GetString(809397467) + GeneralUtils.SqlKeyword.Name;


            DataTable dt = MsSqlU.ExeComToDataTable(sql);

            // The placeholder row is added only when extraText is not empty. It gets value 0 and
            // goes in at index 0, so it sits above the query rows. A null extraText throws here
            // and ends in the catch.
            if (extraText.Length > 0)
            {
                DataRow ndr = dt.NewRow();
                ndr[ResourceStrings.GetString(809373354)] = 0;
                ndr[ResourceStrings.GetString(809373174)] = extraText;
                dt.Rows.InsertAt(ndr, 0);
            }

            // int.TryParse leaves id at 0 when selected is not an integer. For example, "abc"
            // selects the placeholder row if one was added, while "7" selects the row whose value
            // is 7. A null selected throws on ToString and is reported by the catch.
            int id = 0; int.TryParse(selected.ToString(), out id);
            // The data source is cleared before the columns are cleared and added again, so the
            // method can be called again on the same editor without piling up columns from earlier
            // calls.
            control.Properties.DataSource = null;
            control.Properties.Columns.Clear();
            control.Properties.DataSource = dt;
            control.Properties.DisplayMember = ResourceStrings.GetString(809373174);
            control.Properties.ValueMember = ResourceStrings.GetString(809373354);
            // Only the display column is listed in the drop-down, and it is given width 0.
            control.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(ResourceStrings.GetString(809373174), 0));
            control.EditValue = id;
            // When EditValue matches no row, ItemIndex is negative and the first row is chosen
            // instead. That is the placeholder when it exists, otherwise the first query row; for
            // example, selected "99" with no such id lands on row 0.
            if (control.ItemIndex < 0)
            {
                control.ItemIndex = 0;
            }
            // The editor is shown only after a successful bind; on failure its visibility stays as
            // it was.
            control.Visible = true;

            return true;
        }
        catch (Exception ex)
        {
            // Any failure, from the query, a missing column or a null argument, ends here with a
            // message and false, and the editor may be left partly configured.
            MsgU.ErrorStandart(ex.Message);
            return false;
        }
    }


    /// <param name="control">Kontrolka</param>
    /// <param name="extraText">String dodatkowy</param>
    /// <param name="selected">Zaznaczony element (WYMAGANY)</param>
    /// <param name="filterId">Id filtra</param>
    /// <returns>True/False</returns>
    public static bool FillLookUpFiltered(DevExpress.XtraEditors.LookUpEdit control, string extraText, object selected, int filterId)
    {
        try
        {
            // filterId enters the query through its default integer-to-string conversion.
            // Everything else mirrors FillLookUpWithOptionalRow, including the optional
            // placeholder and the fall-back to the first row.
            string sql = ResourceStrings.GetString(809373417) + GeneralUtils.SqlFlag.Id
            + ResourceStrings.GetString(809380988) + GeneralUtils.SqlFlag.Name
            + ResourceStrings.GetString(809380939) + GeneralUtils.SqlOperator.ItemTable
            + ResourceStrings.GetString(809373390) + GeneralUtils.SqlFlag.Owner
            + ResourceStrings.GetString(809373392) + filterId
            + ResourceStrings.GetString(809380899) + GeneralUtils.SqlFlag.Name;


            DataTable dt = MsSqlU.ExeComToDataTable(sql);

            if (extraText.Length > 0)
            {
                DataRow ndr = dt.NewRow();
                ndr[ResourceStrings.GetString(809373354)] = 0;
                ndr[ResourceStrings.GetString(809373174)] = extraText;
                dt.Rows.InsertAt(ndr, 0);
            }

            // selected is required even when no selection is wanted, because ToString is called on
            // it every time.
            int id = 0; int.TryParse(selected.ToString(), out id);
            control.Properties.DataSource = null;
            control.Properties.Columns.Clear();
            control.Properties.DataSource = dt;
            control.Properties.DisplayMember = ResourceStrings.GetString(809373174);
            control.Properties.ValueMember = ResourceStrings.GetString(809373354);
            control.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(ResourceStrings.GetString(809373174), 0));
            control.EditValue = id;
            if (control.ItemIndex < 0)
            {
                control.ItemIndex = 0;
            }
            control.Visible = true;

            return true;
        }
        catch (Exception ex)
        {
            MsgU.ErrorStandart(ex.Message);
            return false;
        }
        
    }

    /// <param name="control">Kontrolka</param>
    /// <param name="selected">Id elementu zaznaczonego</param>
    /// <returns>True/False</returns>
    public static bool FillLookUpWithEmptyOption(DevExpress.XtraEditors.LookUpEdit control, object selected)
    {
        try
        {

            string sql = ResourceStrings.GetString(809373417) + GeneralUtils.SqlCheck.Id
            + ResourceStrings.GetString(809380988) + GeneralUtils.SqlCheck.Name
            + ResourceStrings.GetString(809380939) + GeneralUtils.SqlOperator.ListTable
            + ResourceStrings.GetString(809380899) + GeneralUtils.SqlCheck.Name;


            DataTable dt = MsSqlU.ExeComToDataTable(sql);

            // The placeholder row is always added here, with text ConstU.BrakCombo and value 0, so
            // a zero or non-numeric selected lands on it.
            DataRow ndr = dt.NewRow();
            ndr[ResourceStrings.GetString(809373354)] = 0;
            ndr[ResourceStrings.GetString(809373174)] = ConstU.BrakCombo;
            dt.Rows.InsertAt(ndr, 0);

            int id = 0; int.TryParse(selected.ToString(), out id);
            control.Properties.DataSource = null;
            control.Properties.Columns.Clear();
            control.Properties.DataSource = dt;
            control.Properties.DisplayMember = ResourceStrings.GetString(809373174);
            control.Properties.ValueMember = ResourceStrings.GetString(809373354);
            control.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(ResourceStrings.GetString(809373174), 0));
            // A value that matches no row is caught by the ItemIndex check below, which moves the
            // selection to the BrakCombo row.
            control.EditValue = id;

            if (control.ItemIndex < 0)
            {
                control.ItemIndex = 0;
            }
            control.Visible = true;

            return true;
        }
        catch (Exception ex)
        {
            MsgU.ErrorStandart(ex.Message);
            return false;
        }
    }

    /// <param name="control">Kontrolka</param>
    /// <param name="selected">Id elementu zaznaczonego</param>
    /// <returns>True/False</returns>
    public static bool FillLookUpWithNoSelectionOption(DevExpress.XtraEditors.LookUpEdit control, object selected)
    {
        try { 
        // The query reads three fields from GeneralUtils.SqlMode (Id, Code and Name), so the
        // drop-down can show the code next to the name.
        string sql = ResourceStrings.GetString(809373417) + GeneralUtils.SqlMode.Id
        + ResourceStrings.GetString(809380988) + GeneralUtils.SqlMode.Code
        + ResourceStrings.GetString(809398214) + GeneralUtils.SqlMode.Name
        + ResourceStrings.GetString(809380939) + GeneralUtils.SqlOperator.CodeTable
        + ResourceStrings.GetString(809380899) + GeneralUtils.SqlMode.Code
        + ResourceStrings.GetString(809373334) + GeneralUtils.SqlMode.Name;


        DataTable dt = MsSqlU.ExeComToDataTable(sql);

        // The placeholder row sets only the value and name columns; its code column gets no value.
        DataRow ndr = dt.NewRow();
        ndr[ResourceStrings.GetString(809373354)] = 0;
        ndr[ResourceStrings.GetString(809373174)] = ConstU.NieWybrCombo;
        dt.Rows.InsertAt(ndr, 0);

        control.Properties.DataSource = null;
        control.Properties.Columns.Clear();
        control.Properties.DataSource = dt;
        control.Properties.DisplayMember = ResourceStrings.GetString(809373174);
        control.Properties.ValueMember = ResourceStrings.GetString(809373354);

        // Two columns are listed, 50 and 150 wide. The first is named by
        // ResourceStrings.GetString(809393821), which has to match a column in the result.
        control.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(ResourceStrings.GetString(809393821), 50));
        control.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(ResourceStrings.GetString(809373174), 150));
        // ConvertHelper.StrToInt is used here instead of int.TryParse; the ItemIndex fallback
        // below still covers a value that matches no row.
        control.EditValue = ConvertHelper.StrToInt(selected.ToString());

        if (control.ItemIndex < 0)
        {
            control.ItemIndex = 0;
        }
        control.Visible = true;

        return true;
        }
        catch (Exception ex)
        {
            MsgU.ErrorStandart(ex.Message);
            return false;
        }
    }

    /// <param name="control">Kontrolka</param>
    /// <param name="selected">Id elementu zaznaczonego</param>
    /// <returns>True/False</returns>
    public static bool SelectLookUpValue(DevExpress.XtraEditors.LookUpEdit control, object selected)
    {
        try
        {
            string sql = ResourceStrings.GetString(809373417) + GeneralUtils.SqlView.Id
            + ResourceStrings.GetString(809380988) + GeneralUtils.SqlView.Name
            + ResourceStrings.GetString(809380939) + GeneralUtils.SqlOperator.TypeTable
            + ResourceStrings.GetString(809380899) + GeneralUtils.SqlView.Name;


            DataTable dt = MsSqlU.ExeComToDataTable(sql);

            // The name suggests only selecting, but this method also runs its own query, adds a
            // BrakCombo row with value 0 and rebinds the editor before it sets the value.
            DataRow ndr = dt.NewRow();
            ndr[ResourceStrings.GetString(809373354)] = 0;
            ndr[ResourceStrings.GetString(809373174)] = ConstU.BrakCombo;
            dt.Rows.InsertAt(ndr, 0);

            control.Properties.DataSource = null;
            control.Properties.Columns.Clear();
            control.Properties.DataSource = dt;
            control.Properties.DisplayMember = ResourceStrings.GetString(809373174);
            control.Properties.ValueMember = ResourceStrings.GetString(809373354);
            control.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(ResourceStrings.GetString(809373174), 0));
            // Selection follows the same path as the method above: convert selected, assign it,
            // and fall back to row 0 if nothing matches.
            control.EditValue = ConvertHelper.StrToInt(selected.ToString());

            if (control.ItemIndex < 0)
            {
                control.ItemIndex = 0;
            }
            control.Visible = true;

            return true;
        }
        catch (Exception ex)
        {
            MsgU.ErrorStandart(ex.Message);
            return false;
        }
    }


    /// <param name="control">Repro Look up Edit</param>
    /// <returns></returns>
    public static bool ConfigureRepositoryLookUp(DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit control)
    {
        try
        {
            // The Code and Name fields are each followed by the GeneralUtils.Get value of the same
            // field. The Get value for Name is what the display member and the column use below,
            // so the query and the binding have to stay in step.
            string sql = ResourceStrings.GetString(809373417) + GeneralUtils.SqlOption.Id
            + ResourceStrings.GetString(809380988) + GeneralUtils.SqlField.Code
            + ResourceStrings.GetString(809397854) + GeneralUtils.Get(GeneralUtils.SqlField.Code)
            + ResourceStrings.GetString(809397794) + GeneralUtils.SqlField.Name
            + ResourceStrings.GetString(809397854) + GeneralUtils.Get(GeneralUtils.SqlField.Name)
            + ResourceStrings.GetString(809397800) + GeneralUtils.SqlOperator.GroupTable
            + ResourceStrings.GetString(809373334) + GeneralUtils.SqlOperator.MemberTable
            + ResourceStrings.GetString(809373390) + GeneralUtils.SqlField.OwnerId
            + ResourceStrings.GetString(809373392) + GeneralUtils.SqlOption.Id
            + ResourceStrings.GetString(809373350) + GeneralUtils.SqlField.Kind
            + ResourceStrings.GetString(809397430) + GeneralUtils.Get(GeneralUtils.SqlField.Code)
            + ResourceStrings.GetString(809370691);


            DataTable dt = MsSqlU.ExeComToDataTable(sql);

            // Columns are not cleared first, so each further call on the same repository item adds
            // another column. No placeholder row is added and no value is selected.
            control.Properties.DataSource = dt;
            control.Properties.DisplayMember = GeneralUtils.Get(GeneralUtils.SqlField.Name);
            control.Properties.ValueMember = ResourceStrings.GetString(809373354);
            // One column, 130 wide, shows the field named by GeneralUtils.Get(SqlField.Name).
            control.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GeneralUtils.Get(GeneralUtils.SqlField.Name), 130));
            return true;
        }
        catch (Exception ex)
        {
            MsgU.ErrorStandart(ex.Message);
            return false;
        }
    }


    /// <param name="control">Repro Look up Edit</param>
    /// <returns></returns>
    public static bool ConfigureRepositoryLookUpSimple(DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit control)
    {
        try
        {
            // The query reads Id, Name and Description from GeneralUtils.SqlPart, but only the
            // name column is bound for display.
            string sql = ResourceStrings.GetString(809373417) + GeneralUtils.SqlPart.Id
            + ResourceStrings.GetString(809380988) + GeneralUtils.SqlPart.Name
            + ResourceStrings.GetString(809370948) + GeneralUtils.SqlPart.Description
            + ResourceStrings.GetString(809380939) + GeneralUtils.SqlOperator.SectionTable
            + ResourceStrings.GetString(809373390) + GeneralUtils.SqlPart.Filter
            + ResourceStrings.GetString(809398053) + GeneralUtils.SqlPart.Name
            + ResourceStrings.GetString(809373334) + GeneralUtils.SqlPart.Description;


            DataTable dt = MsSqlU.ExeComToDataTable(sql);

            // As in ConfigureRepositoryLookUp, nothing is reset before binding, so calling it
            // twice on one item gives two columns.
            control.Properties.DataSource = dt;
            control.Properties.DisplayMember = ResourceStrings.GetString(809373174);
            control.Properties.ValueMember = ResourceStrings.GetString(809373354);
            // The single display column is 200 wide.
            control.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(ResourceStrings.GetString(809373174), 200));
            return true;
        }
        catch (Exception ex)
        {
            // Returns false after showing the message, and the repository item keeps whatever it
            // had before the call.
            MsgU.ErrorStandart(ex.Message);
            return false;
        }


    }

}
