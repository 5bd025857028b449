using System;
using System.Data;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Pelmeto;
using Pelmeto.Utils;

/// <summary>
/// Etykieta produkcyjna (100 x 60 mm) pozycji zlecenia produkcyjnego
/// </summary>
public sealed class ProductionLabelReport : Report0
{
	public ProductionLabelReport(int id, ReportDefinitions.LabelType type)
	{
		DataTable _wiersze = MsSqlU.WierszeTabeli(eTabl.Zzzqa_Ama_ZlecProdItem, AppSettings.PlanItemColumns.ZpiId, id);
		if (_wiersze.Rows.Count == 0)
			throw new Exception("Brak danych pozycji zlecenia " + id);
		DataRow _p = _wiersze.Rows[0];

		DisplayName = "Etykieta " + type + " " + id;
		PageWidth = 1000;
		PageHeight = 600;
		Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);
		PageFooter.Visible = false;
		ReportFooter.Visible = false;

		XRLabel _ilosc = new XRLabel();
		_ilosc.Text = "Ilość: " + Tekst(_p[AppSettings.PlanItemColumns.ZpiIlosc.ToString()]);
		_ilosc.Font = new Font("Tahoma", 16F, FontStyle.Bold);
		_ilosc.SizeF = new SizeF(900F, 90F);
		_ilosc.Borders = BorderSide.Bottom;

		XRLabel _dane = new XRLabel();
		_dane.Multiline = true;
		_dane.Text = string.Join(Environment.NewLine, _p.Table.Columns.Cast<DataColumn>().Select(k => k.Caption + ": " + Tekst(_p[k])));
		_dane.Font = new Font("Tahoma", 8F);
		_dane.LocationFloat = new PointFloat(0F, 110F);
		_dane.SizeF = new SizeF(900F, 380F);

		ReportHeaderBand _nag = new ReportHeaderBand();
		_nag.HeightF = 500F;
		_nag.Controls.AddRange(new XRControl[] { _ilosc, _dane });
		Bands.Add(_nag);
	}
}
