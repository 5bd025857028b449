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
		DataTable wiersze = MsSqlU.WierszeTabeli(eTabl.Zzzqa_Ama_ZlecProdItem, AppSettings.PlanItemColumns.ZpiId, id);
		if (wiersze.Rows.Count == 0)
			throw new Exception("Brak danych pozycji zlecenia " + id);
		DataRow pozycja = wiersze.Rows[0];

		DisplayName = "Etykieta " + type + " " + id;
		PageWidth = 1000;
		PageHeight = 600;
		Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);
		PageFooter.Visible = false;
		ReportFooter.Visible = false;

		XRLabel ilosc = new XRLabel();
		ilosc.Text = "Ilość: " + Tekst(pozycja[AppSettings.PlanItemColumns.ZpiIlosc.ToString()]);
		ilosc.Font = new Font("Tahoma", 16F, FontStyle.Bold);
		ilosc.SizeF = new SizeF(900F, 90F);
		ilosc.Borders = BorderSide.Bottom;

		XRLabel dane = new XRLabel();
		dane.Multiline = true;
		dane.Text = string.Join(Environment.NewLine, pozycja.Table.Columns.Cast<DataColumn>().Select(k => k.Caption + ": " + Tekst(pozycja[k])));
		dane.Font = new Font("Tahoma", 8F);
		dane.LocationFloat = new PointFloat(0F, 110F);
		dane.SizeF = new SizeF(900F, 380F);

		ReportHeaderBand naglowek = new ReportHeaderBand();
		naglowek.HeightF = 500F;
		naglowek.Controls.AddRange(new XRControl[] { ilosc, dane });
		Bands.Add(naglowek);
	}
}
