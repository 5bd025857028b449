/*
 * Dialog that edits two item lists of one template, one per report scope: the primary scope in
 * gridLeft and the secondary scope in gridRight. Load fills both grids through GridLoader. The add
 * links open AccountSelectionForm with the ids already listed and append the rows checked there.
 * The delete links remove the selected rows from the grid only. Nothing reaches the database until
 * the form closes with OK; SaveGrid then brings each scope's item table in line with its grid, and
 * a failed save cancels the close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Grid;
using Pelmeto;
using Pelmeto.Utils;

public sealed class ContractTemplateForm : FrmStandart
{
    private SplitContainerControl splitContainer;
    private GridPodstawowy gridLeft;
    private GridPodstawowy gridRight;
    private DXValidationProvider validationProvider;
    private HyperLinkEdit linkDeleteLeft;
    private HyperLinkEdit linkAddLeft;
    private HyperLinkEdit linkDeleteRight;
    private HyperLinkEdit linkAddRight;
    public LabelControl labelLeftTitle;
    public LabelControl labelRightTitle;
    private DefaultToolTipController toolTipController;
    public LabelControl labelHeader;
    private int templateId = 0;
    /// <summary>
    /// relatedId is only handed on to AccountSelectionForm.
    /// </summary>
    private int relatedId = 0;
    private GridView viewLeft = null;
    private GridView viewRight = null;
    /// <summary>
    /// Replaced by the connection passed to the public constructor and used for loading and for the
    /// add dialog; SaveGrid goes through MsSqlU instead.
    /// </summary>
    private SqlConnection connection = new SqlConnection();
    private IContainer components = null;

    /// <summary>
    /// Both views get the same setup: no group panel, 20-pixel column header and footer rows, and
    /// multi-select so that several rows can be deleted at once.
    /// </summary>
    private ContractTemplateForm()
    {
        InitializeComponent();
        viewLeft = gridLeft.MainView as GridView;
        viewRight = gridRight.MainView as GridView;
        viewLeft.OptionsView.ShowGroupPanel = false;
        viewLeft.ColumnPanelRowHeight = 20;
        viewLeft.FooterPanelHeight = 20;
        viewLeft.OptionsSelection.MultiSelect = true;
        viewRight.OptionsView.ShowGroupPanel = false;
        viewRight.ColumnPanelRowHeight = 20;
        viewRight.FooterPanelHeight = 20;
        viewRight.OptionsSelection.MultiSelect = true;
    }

    /// <summary>
    /// Chains to the private constructor first, so the grids and views exist before the header
    /// label is set.
    /// </summary>
    public ContractTemplateForm(int templateId, string templateName, int relatedId, SqlConnection connection) : this()
    {
        this.templateId = templateId;
        this.connection = connection;
        this.relatedId = relatedId;
        labelHeader.Text = ResourceStrings.GetString(809371921) + templateName;
    }

    private void ContractTemplateForm_Load(object sender, EventArgs e)
    {
        GridLoader.LoadTemplateItems(gridLeft, templateId, DbSchema.ReportScope.Primary, connection);
        GridLoader.LoadTemplateItems(gridRight, templateId, DbSchema.ReportScope.Secondary, connection);
    }

    private void ContractTemplateForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Only an OK close saves; Cancel closes without writing anything.
        if (DialogResult == DialogResult.OK)
        {
            e.Cancel = !SaveAll();
        }
    }

    private bool SaveAll()
    {
        // The non-short-circuit & saves the secondary grid even when the primary save fails; the
        // result is true only if both succeeded.
        return SaveGrid(gridLeft, DbSchema.ReportScope.Primary) & SaveGrid(gridRight, DbSchema.ReportScope.Secondary);
    }

    /// <summary>
    /// For each grid row, counts the item rows that match this scope, this template and the row's
    /// id, and inserts one if there are none. The ids of rows that already existed or were inserted
    /// are collected in keptIds. A delete then removes this template's items in this scope whose id
    /// is not in that list, so rows removed from the grid disappear from the table.
    /// </summary>
    private bool SaveGrid(GridPodstawowy grid, DbSchema.ReportScope scope)
    {
        try
        {
            bool saved = true;
            // keptIds starts from a resource string, and each id is appended after a separator
            // string; ShowAddDialog builds currentIds the same way.
            string keptIds = ResourceStrings.GetString(809373409);
            foreach (DataRow row in (grid.DataSource as DataTable).Select())
            {
                string query = ResourceStrings.GetString(809373417) + AppSettings.PlanTemplateInfo.SkiId + ResourceStrings.GetString(809373435) + eTabl.Zzzqa_Anz_SzablonyKontItem
                    + ResourceStrings.GetString(809373390) + AppSettings.PlanTemplateInfo.SkiTypPlanuKont + ResourceStrings.GetString(809373392) + (int)scope
                    + ResourceStrings.GetString(809373350) + AppSettings.PlanTemplateInfo.SkiIdSzablonu + ResourceStrings.GetString(809373392) + templateId
                    + ResourceStrings.GetString(809373350) + AppSettings.PlanTemplateInfo.SkiIdPlanuKont + ResourceStrings.GetString(809373392) + row[ResourceStrings.GetString(809373354)];
                int count = MsSqlU.ExeComToInt(query);
                if (count == 0)
                {
                    query = ResourceStrings.GetString(809373361) + eTabl.Zzzqa_Anz_SzablonyKontItem + ResourceStrings.GetString(809373326)
                        + AppSettings.PlanTemplateInfo.SkiIdSzablonu + ResourceStrings.GetString(809373334) + AppSettings.PlanTemplateInfo.SkiTypPlanuKont + ResourceStrings.GetString(809373334) + AppSettings.PlanTemplateInfo.SkiIdPlanuKont
                        + ResourceStrings.GetString(809373341) + templateId + ResourceStrings.GetString(809373334) + (int)scope + ResourceStrings.GetString(809373334) + row[ResourceStrings.GetString(809373354)]
                        + ResourceStrings.GetString(809373292);
                    if (MsSqlU.ExeCom(query))
                    {
                        // A failed insert leaves its id out of the list and marks the save as
                        // failed, but the loop still goes on with the remaining rows.
                        keptIds = keptIds + ResourceStrings.GetString(809373334) + row[ResourceStrings.GetString(809373354)];
                    }
                    else
                    {
                        saved = false;
                    }
                }
                else
                {
                    // Existing rows are kept as they are, without being rewritten.
                    keptIds = keptIds + ResourceStrings.GetString(809373334) + row[ResourceStrings.GetString(809373354)];
                }
            }

            string deleteQuery = ResourceStrings.GetString(809373300) + eTabl.Zzzqa_Anz_SzablonyKontItem
                + ResourceStrings.GetString(809373390) + AppSettings.PlanTemplateInfo.SkiIdSzablonu + ResourceStrings.GetString(809373392) + templateId
                + ResourceStrings.GetString(809373350) + AppSettings.PlanTemplateInfo.SkiTypPlanuKont + ResourceStrings.GetString(809373392) + (int)scope
                + ResourceStrings.GetString(809373350) + AppSettings.PlanTemplateInfo.SkiIdPlanuKont + ResourceStrings.GetString(809373249) + keptIds
                + ResourceStrings.GetString(809373292);
            // The delete is evaluated first, so it runs even if an insert failed.
            return MsSqlU.ExeCom(deleteQuery) && saved;
        }
        catch (Exception ex)
        {
            // The error is shown to the user, and the false result keeps the form open through
            // FormClosing.
            MsgU.ErrorStandart(ex.Message);
            return false;
        }
    }

    private void linkAddLeft_OpenLink(object sender, OpenLinkEventArgs e)
    {
        ShowAddDialog(gridLeft, DbSchema.ReportScope.Primary);
    }

    /// <summary>
    /// Gathers the ids already in the grid and passes them to the selection dialog with the
    /// template, related id, scope and connection; only an OK result copies the checked rows in.
    /// </summary>
    private void ShowAddDialog(GridPodstawowy grid, DbSchema.ReportScope scope)
    {
        try
        {
            string currentIds = ResourceStrings.GetString(809373409);
            DataTable table = grid.DataSource as DataTable;
            foreach (DataRow row in table.Select())
            {
                currentIds = currentIds + ResourceStrings.GetString(809373334) + row[ResourceStrings.GetString(809373354)];
            }

            using (AccountSelectionForm dialog = new AccountSelectionForm(templateId, relatedId, currentIds, scope, connection))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    AddRows(dialog.CheckedRows(), grid);
                }
            }
        }
        catch (Exception ex)
        {
            MsgU.ErrorStandart(ex.Message);
        }
    }

    /// <summary>
    /// Copies three columns, the id column and two columns named by GeneralUtils.Get; the new rows
    /// live only in the DataTable until SaveGrid runs.
    /// </summary>
    private void AddRows(IEnumerable<DataRow> rows, GridPodstawowy grid)
    {
        DataTable table = grid.DataSource as DataTable;
        foreach (DataRow source in rows)
        {
            DataRow newRow = table.NewRow();
            newRow[ResourceStrings.GetString(809373354)] = source[ResourceStrings.GetString(809373354)];
            newRow[GeneralUtils.Get((GeneralUtils.ko)2)] = source[GeneralUtils.Get((GeneralUtils.ko)2)];
            newRow[GeneralUtils.Get((GeneralUtils.ko)3)] = source[GeneralUtils.Get((GeneralUtils.ko)3)];
            table.Rows.Add(newRow);
        }
    }

    private void linkDeleteLeft_OpenLink(object sender, OpenLinkEventArgs e)
    {
        DeleteSelectedRows(gridLeft);
    }

    private void linkAddRight_OpenLink(object sender, OpenLinkEventArgs e)
    {
        ShowAddDialog(gridRight, DbSchema.ReportScope.Secondary);
    }

    private void linkDeleteRight_OpenLink(object sender, OpenLinkEventArgs e)
    {
        DeleteSelectedRows(gridRight);
    }

    /// <summary>
    /// Only the grid data changes here; the database rows are removed by the delete query in
    /// SaveGrid when the form is closed with OK.
    /// </summary>
    private void DeleteSelectedRows(GridPodstawowy grid)
    {
        try
        {
            grid.ViewDeleteSelectedRows();
        }
        catch (Exception ex)
        {
            MsgU.ErrorStandart(ex.Message);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout: with Horizontal false, the panel holding gridLeft sits above the one
    /// holding gridRight. This method also wires the four link handlers and the Load and
    /// FormClosing handlers.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        splitContainer = new SplitContainerControl();
        labelLeftTitle = new LabelControl();
        linkDeleteLeft = new HyperLinkEdit();
        linkAddLeft = new HyperLinkEdit();
        gridLeft = new GridPodstawowy();
        labelRightTitle = new LabelControl();
        linkDeleteRight = new HyperLinkEdit();
        linkAddRight = new HyperLinkEdit();
        gridRight = new GridPodstawowy();
        validationProvider = new DXValidationProvider(components);
        toolTipController = new DefaultToolTipController(components);
        labelHeader = new LabelControl();
        ((ISupportInitialize)(splitContainer)).BeginInit();
        splitContainer.SuspendLayout();
        ((ISupportInitialize)(linkDeleteLeft.Properties)).BeginInit();
        ((ISupportInitialize)(linkAddLeft.Properties)).BeginInit();
        ((ISupportInitialize)(gridLeft)).BeginInit();
        ((ISupportInitialize)(linkDeleteRight.Properties)).BeginInit();
        ((ISupportInitialize)(linkAddRight.Properties)).BeginInit();
        ((ISupportInitialize)(gridRight)).BeginInit();
        ((ISupportInitialize)(validationProvider)).BeginInit();
        SuspendLayout();
        // 
        // btnOk
        // 
        btnOk.Location = new Point(556, 493);
        // 
        // btnCancel
        // 
        btnCancel.Location = new Point(639, 493);
        // 
        // splitContainer
        // 
        toolTipController.SetAllowHtmlText(splitContainer, DefaultBoolean.Default);
        splitContainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        splitContainer.FixedPanel = SplitFixedPanel.None;
        splitContainer.Horizontal = false;
        splitContainer.Location = new Point(12, 31);
        splitContainer.Name = ResourceStrings.GetString(809373265);
        splitContainer.Panel1.Controls.Add(labelLeftTitle);
        splitContainer.Panel1.Controls.Add(linkDeleteLeft);
        splitContainer.Panel1.Controls.Add(linkAddLeft);
        splitContainer.Panel1.Controls.Add(gridLeft);
        splitContainer.Panel1.Text = ResourceStrings.GetString(809373236);
        splitContainer.Panel2.Controls.Add(labelRightTitle);
        splitContainer.Panel2.Controls.Add(linkDeleteRight);
        splitContainer.Panel2.Controls.Add(linkAddRight);
        splitContainer.Panel2.Controls.Add(gridRight);
        splitContainer.Panel2.Text = ResourceStrings.GetString(809373191);
        splitContainer.Size = new Size(718, 455);
        splitContainer.SplitterPosition = 235;
        splitContainer.TabIndex = 769;
        splitContainer.Text = ResourceStrings.GetString(809373265);
        // 
        // labelLeftTitle
        // 
        labelLeftTitle.Appearance.Font = new Font(ResourceStrings.GetString(809373194), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        labelLeftTitle.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        labelLeftTitle.Location = new Point(3, 5);
        labelLeftTitle.Name = ResourceStrings.GetString(809373213);
        labelLeftTitle.Size = new Size(54, 13);
        labelLeftTitle.TabIndex = 770;
        labelLeftTitle.Text = ResourceStrings.GetString(809373673);
        // 
        // linkDeleteLeft
        // 
        linkDeleteLeft.EditValue = ResourceStrings.GetString(809373688);
        linkDeleteLeft.Location = new Point(114, 3);
        linkDeleteLeft.Name = ResourceStrings.GetString(809373641);
        linkDeleteLeft.Properties.Appearance.BackColor = Color.Transparent;
        linkDeleteLeft.Properties.Appearance.Options.UseBackColor = true;
        linkDeleteLeft.Properties.BorderStyle = BorderStyles.NoBorder;
        linkDeleteLeft.Size = new Size(30, 18);
        linkDeleteLeft.TabIndex = 790;
        linkDeleteLeft.OpenLink += new OpenLinkEventHandler(linkDeleteLeft_OpenLink);
        // 
        // linkAddLeft
        // 
        linkAddLeft.EditValue = ResourceStrings.GetString(809373601);
        linkAddLeft.Location = new Point(74, 3);
        linkAddLeft.Name = ResourceStrings.GetString(809373621);
        linkAddLeft.Properties.Appearance.BackColor = Color.Transparent;
        linkAddLeft.Properties.Appearance.Options.UseBackColor = true;
        linkAddLeft.Properties.BorderStyle = BorderStyles.NoBorder;
        linkAddLeft.Size = new Size(34, 18);
        linkAddLeft.TabIndex = 789;
        linkAddLeft.OpenLink += new OpenLinkEventHandler(linkAddLeft_OpenLink);
        // 
        // gridLeft
        // 
        gridLeft.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        gridLeft.Location = new Point(0, 22);
        gridLeft.Name = ResourceStrings.GetString(809373580);
        gridLeft.Size = new Size(718, 212);
        gridLeft.TabIndex = 764;
        // 
        // labelRightTitle
        // 
        labelRightTitle.Appearance.Font = new Font(ResourceStrings.GetString(809373194), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        labelRightTitle.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        labelRightTitle.Location = new Point(3, 4);
        labelRightTitle.Name = ResourceStrings.GetString(809373592);
        labelRightTitle.Size = new Size(36, 13);
        labelRightTitle.TabIndex = 791;
        labelRightTitle.Text = ResourceStrings.GetString(809373556);
        // 
        // linkDeleteRight
        // 
        linkDeleteRight.EditValue = ResourceStrings.GetString(809373688);
        linkDeleteRight.Location = new Point(114, 2);
        linkDeleteRight.Name = ResourceStrings.GetString(809373510);
        linkDeleteRight.Properties.Appearance.BackColor = Color.Transparent;
        linkDeleteRight.Properties.Appearance.Options.UseBackColor = true;
        linkDeleteRight.Properties.BorderStyle = BorderStyles.NoBorder;
        linkDeleteRight.Size = new Size(30, 18);
        linkDeleteRight.TabIndex = 792;
        linkDeleteRight.OpenLink += new OpenLinkEventHandler(linkDeleteRight_OpenLink);
        // 
        // linkAddRight
        // 
        linkAddRight.EditValue = ResourceStrings.GetString(809373601);
        linkAddRight.Location = new Point(74, 2);
        linkAddRight.Name = ResourceStrings.GetString(809373534);
        linkAddRight.Properties.Appearance.BackColor = Color.Transparent;
        linkAddRight.Properties.Appearance.Options.UseBackColor = true;
        linkAddRight.Properties.BorderStyle = BorderStyles.NoBorder;
        linkAddRight.Size = new Size(34, 18);
        linkAddRight.TabIndex = 791;
        linkAddRight.OpenLink += new OpenLinkEventHandler(linkAddRight_OpenLink);
        // 
        // gridRight
        // 
        gridRight.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        gridRight.Location = new Point(0, 21);
        gridRight.Name = ResourceStrings.GetString(809373493);
        gridRight.Size = new Size(718, 194);
        gridRight.TabIndex = 765;
        // 
        // toolTipController
        // 
        toolTipController.DefaultController.AutoPopDelay = 10000;
        // 
        // labelHeader
        // 
        labelHeader.Appearance.Font = new Font(ResourceStrings.GetString(809373194), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        labelHeader.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        labelHeader.Location = new Point(15, 12);
        labelHeader.Name = ResourceStrings.GetString(809373444);
        labelHeader.Size = new Size(61, 13);
        labelHeader.TabIndex = 771;
        labelHeader.Text = ResourceStrings.GetString(809373459);
        // 
        // ContractTemplateForm
        // 
        toolTipController.SetAllowHtmlText(this, DefaultBoolean.Default);
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(742, 529);
        Controls.Add(labelHeader);
        Controls.Add(splitContainer);
        FormBorderStyle = FormBorderStyle.Sizable;
        MaximizeBox = true;
        MinimumSize = new Size(600, 450);
        Name = ResourceStrings.GetString(809372898);
        ShowIcon = true;
        Text = ResourceStrings.GetString(809372925);
        Load += new EventHandler(ContractTemplateForm_Load);
        FormClosing += new FormClosingEventHandler(ContractTemplateForm_FormClosing);
        Controls.SetChildIndex(splitContainer, 0);
        Controls.SetChildIndex(btnOk, 0);
        Controls.SetChildIndex(btnCancel, 0);
        Controls.SetChildIndex(labelHeader, 0);
        ((ISupportInitialize)(splitContainer)).EndInit();
        splitContainer.ResumeLayout(false);
        ((ISupportInitialize)(linkDeleteLeft.Properties)).EndInit();
        ((ISupportInitialize)(linkAddLeft.Properties)).EndInit();
        ((ISupportInitialize)(gridLeft)).EndInit();
        ((ISupportInitialize)(linkDeleteRight.Properties)).EndInit();
        ((ISupportInitialize)(linkAddRight.Properties)).EndInit();
        ((ISupportInitialize)(gridRight)).EndInit();
        ((ISupportInitialize)(validationProvider)).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
