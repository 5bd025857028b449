/*
 * Shows the plan of accounts of one fiscal year for a template and opens editing of the template's
 * items. The constructor only stores the ids and the connection and lays out the controls. On
 * Load, the template name is read into the header, and the plan grid is filled with scope Primary.
 * The link then opens the item editor with the same ids, the name and the connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Pelmeto;
using Pelmeto.Utils;

/// <summary>
/// Plan kont roku obrotowego szablonu i przejście do edycji pozycji szablonu
/// </summary>
public sealed class FiscalYearForm : FrmStandart
{
    private LabelControl labelHeader = new LabelControl();
    private HyperLinkEdit linkItems = new HyperLinkEdit();
    private GridPodstawowy gridPlan = new GridPodstawowy();
    private int templateId = 0;
    private int fiscalYearId = 0;
    private string templateName = string.Empty;
    private SqlConnection connection;

    public FiscalYearForm(int templateId, int fiscalYearId, SqlConnection connection)
    {
        this.templateId = templateId;
        this.fiscalYearId = fiscalYearId;
        this.connection = connection;
        Text = "Plan kont roku obrotowego";
        ClientSize = new Size(742, 529);
        MinimumSize = new Size(600, 450);
        labelHeader.Location = new Point(12, 12);
        labelHeader.Appearance.Font = new Font(Font, FontStyle.Bold);
        linkItems.EditValue = "Pozycje szablonu";
        linkItems.Location = new Point(600, 12);
        linkItems.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        linkItems.OpenLink += new OpenLinkEventHandler(linkItems_OpenLink);
        gridPlan.SetBounds(12, 36, 718, 445);
        gridPlan.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        btnOk.Location = new Point(556, 493);
        btnCancel.Location = new Point(639, 493);
        Controls.Add(labelHeader);
        Controls.Add(linkItems);
        Controls.Add(gridPlan);
        // Reads are deferred to Load, so the constructor does no database work.
        Load += new EventHandler(FiscalYearForm_Load);
    }

    private void FiscalYearForm_Load(object sender, EventArgs e)
    {
        try
        {
            // The template row is looked up by SkId; when there is no row the name stays empty,
            // and Convert.ToString turns a DBNull name into an empty string as well.
            DataTable szablon = MsSqlU.WierszeTabeli(eTabl.Zzzqa_Anz_SzablonyKont, CompanyInfo.SkId, templateId);
            templateName = szablon.Rows.Count > 0 ? Convert.ToString(szablon.Rows[0][CompanyInfo.SkNazwa.ToString()]) : string.Empty;
            labelHeader.Text = templateName;
        }
        catch (Exception ex)
        {
            MsgU.ErrorStandart(ex.Message);
        }
        // This runs even if the name read failed; its exceptions are not caught by the block
        // above, and its return value is not used.
        GridLoader.LoadPlanGrid(gridPlan, fiscalYearId, ResourceStrings.Get(809373409), DbSchema.ReportScope.Primary, connection);
    }

    private void linkItems_OpenLink(object sender, OpenLinkEventArgs e)
    {
        try
        {
            // The item editor gets the name read on Load, which stays empty if that read failed.
            // The using block disposes the modal form, which ShowDialog does not do by itself.
            using (ContractTemplateForm form = new ContractTemplateForm(templateId, templateName, fiscalYearId, connection))
            {
                form.ShowDialog();
            }
        }
        catch (Exception ex)
        {
            MsgU.ErrorStandart(ex.Message);
        }
    }
}
