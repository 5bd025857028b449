/*
 * Builds the printout of one external issue document from two reads: the document row and its item
 * rows. Everything goes into a single report-header band: a title, an original/copy mark, the
 * issue date, and a bordered table with one caption row and then one row per item. The copy number
 * decides both the mark and the display name. The footer labels inherited from the base report get
 * a receiver line and the licence text.
 */
using System;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Pelmeto;
using Pelmeto.Utils;

/// <summary>
/// Wydruk wydania zewnętrznego: nagłówek dokumentu, oznaczenie egzemplarza i tabela pozycji
/// </summary>
public sealed class ExternalIssueReport : Report0
{
	public ExternalIssueReport(int id, int copy)
	{
		DataTable dokument = MsSqlU.WierszeTabeli(eTabl.Zzzqa_Ama_WydanieZewn, AppSettings.ReleaseColumns.WzId, id);
		DataTable pozycje = MsSqlU.WierszeTabeli(eTabl.Zzzqa_Ama_WydanieZewnItem, AppSettings.ReleaseItemColumns.WziIdWydaniaZewn, id);
		// A missing document stops construction with an exception; an issue with no items still
		// prints, with only the caption row.
		if (dokument.Rows.Count == 0)
			throw new Exception("Brak danych wydania zewnętrznego " + id);
		DataRow wydanie = dokument.Rows[0];

		string numer = wydanie[AppSettings.ReleaseColumns.WzNumerPelny.ToString()].ToString();
		// The suffix is added only above 1: copy 1 gives "Wydanie zewnętrzne N", and copy 2 gives
		// "... kopia 2".
		DisplayName = "Wydanie zewnętrzne " + numer + (copy > 1 ? " kopia " + copy : string.Empty);

		ReportHeaderBand naglowek = new ReportHeaderBand();
		naglowek.HeightF = 200F;
		naglowek.Controls.Add(Etykieta("Wydanie zewnętrzne " + numer, 0F, 70F, 14F, TextAlignment.TopCenter));
		// Copy 1 prints "Oryginał", and every other number, 0 included, prints "Kopia"; so copy 0
		// gets the copy mark but no suffix in the display name.
		naglowek.Controls.Add(Etykieta(copy == 1 ? "Oryginał" : "Kopia", 70F, 45F, 9F, TextAlignment.TopRight));
		// It shares the same top (70) and height as the copy mark; left versus right alignment
		// keeps the two texts apart on one line.
		naglowek.Controls.Add(Etykieta("Data wydania: " + Tekst(wydanie[AppSettings.ReleaseColumns.WzData.ToString()]), 70F, 45F, 9F, TextAlignment.TopLeft));

		XRTable tabela = new XRTable();
		tabela.Borders = BorderSide.All;
		tabela.Font = new Font("Tahoma", 8F);
		tabela.TextAlignment = TextAlignment.MiddleLeft;
		// The padding is given at 254 dpi, so 10 and 5 units are 1 mm left and right and 0.5 mm
		// top and bottom.
		tabela.Padding = new PaddingInfo(10, 10, 5, 5, 254F);
		tabela.LocationFloat = new PointFloat(0F, 140F);
		tabela.SizeF = new SizeF(1900F, 5F);
		XRTableRow wiersz = new XRTableRow();
		tabela.Rows.Add(wiersz);
		// Captions come from DataColumn.Caption, which equals the column name unless it was set,
		// so the header row follows whatever columns the item read returns, in the same order as
		// the cells below.
		foreach (DataColumn kolumna in pozycje.Columns)
			wiersz.Cells.Add(new XRTableCell { Text = kolumna.Caption, Font = new Font("Tahoma", 8F, FontStyle.Bold) });
		foreach (DataRow pozycja in pozycje.Rows)
		{
			wiersz = new XRTableRow();
			tabela.Rows.Add(wiersz);
			foreach (object wartosc in pozycja.ItemArray)
			{
				XRTableCell komorka = new XRTableCell { Text = Tekst(wartosc) };
				// Only boxed decimal and int values are aligned right; other numeric types and
				// DBNull stay left-aligned.
				if (wartosc is decimal || wartosc is int)
					komorka.TextAlignment = TextAlignment.MiddleRight;
				wiersz.Cells.Add(komorka);
			}
		}
		naglowek.Controls.Add(tabela);

		// The table sits inside the header band at y = 140, so all item rows print as part of the
		// header rather than a detail band.
		Bands.Add(naglowek);
		lblSporzadzil.Text += "          Odebrał: ............................................";
		lblWygenerowano.Text = LicenseInfo.LoadLicenseText();
	}

	/// <summary>
	/// Returns a bold, full-width (1900) label at the given top; only the height, font size and
	/// alignment differ between callers.
	/// </summary>
	static XRLabel Etykieta(string tekst, float gora, float wysokosc, float rozmiar, TextAlignment wyrownanie)
	{
		XRLabel etykieta = new XRLabel();
		etykieta.Text = tekst;
		etykieta.Font = new Font("Tahoma", rozmiar, FontStyle.Bold);
		etykieta.LocationFloat = new PointFloat(0F, gora);
		etykieta.SizeF = new SizeF(1900F, wysokosc);
		etykieta.TextAlignment = wyrownanie;
		return etykieta;
	}
}
