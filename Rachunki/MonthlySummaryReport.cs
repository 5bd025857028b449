/*
 * Builds a landscape report table from the grid's DataTable. Rows are sorted by the
 * EwidencjaTowaroID key so each group is contiguous, then written one table row per data row into
 * the report header band. While walking the rows, the constructor keeps two GroupTotals: one for
 * the current group and one for the whole report. It calls Podsumowanie whenever the key changes,
 * once more for the last group and last for the grand total. Row-level amounts are summed on every
 * row, while store-level amounts are summed once per DokumentMagazynID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;

using DevExpress.XtraReports.UI;
using DevExpress.Utils;
using System.Text.RegularExpressions;
using Pelmeto.Utils;
using DevExpress.XtraPrinting;


/// <summary>
/// Raport wyświetla zestawienie pozycji pogrupowanych, z podsumowaniem każdej grupy oraz sumą ogólną
/// </summary>
public sealed partial class MonthlySummaryReport : Report0
{
	private FormattingRule formattingRule1;
	private XRControlStyle xrControlStyle1;
	/// <summary>
	/// Header band that holds both labels and, once the constructor finishes, the generated table.
	/// </summary>
	private ReportHeaderBand Naglowek;
	private XRLabel lblTytul;
	private XRLabel lblInfo;
	private System.ComponentModel.IContainer components = null;

	/// <summary>
	/// grid.DataSource must be a DataTable with an int DokumentMagazynID, a string
	/// EwidencjaTowaroID and the decimal amount columns read below; the direct casts throw on other
	/// types or DBNull. kopia only affects the display name.
	/// </summary>
	public MonthlySummaryReport(GridPodstawowy grid, DateTime dataOd, DateTime dataDo, int kopia)
	{

		InitializeComponent();

		DisplayName = "Raport " + kopia;

		// posortowanie DataTable według grupy
		DataTable dane = grid.DataSource as DataTable;
		// OrderBy is stable, so rows sharing a key keep their grid order; the group-change test
		// below relies on equal keys being adjacent.
		var dane_wiersze = dane.Select().OrderBy(r => r["EwidencjaTowaroID"]);
		// CopyToDataTable throws on an empty sequence, so an empty source becomes an empty clone
		// with the same columns; then no data rows are written, only zero summaries.
		dane = dane_wiersze.Any() ? dane_wiersze.CopyToDataTable() : dane.Clone();

		lblInfo.Text = "adekwatnie dla zestawienia zawierającego dokumenty od " + dataOd.ToString(_data) + " do " + dataDo.ToString(_data);

		// Starts the table 25 units below the bottom of lblInfo so it does not overlap the labels.
		DevExpress.XtraReports.UI.XRTable t = UtworzTabele(lblInfo.TopF + lblInfo.HeightF + 25);

		XRTableRow hRow = new XRTableRow();
		hRow.Dpi = 254F;
		hRow.Weight = 2.5;
		t.Rows.Add(hRow);

		// najpierw dodanie nagłówków
		foreach (DataColumn kolumna in (grid.DataSource as DataTable).Columns)
		{
			// opuszczenie pola, które nie ma nam potem nic do wyświetlenia
			if (kolumna.Caption != "DokumentMagazynID" && kolumna.Caption != "EwidencjaTowaroID")
			{
				XRTableCell hCell = new XRTableCell();
				hCell.Dpi = 254F;
				hCell.Text = kolumna.Caption;
				hCell.Weight = 1;
				// Grupa is 2.5 times as wide as other cells, matching the data rows.
				if (kolumna.Caption == "Grupa")
				{
					hCell.Weight = 2.5;
				}
				hCell.Font = new Font(hCell.Font, FontStyle.Bold);
				hRow.Cells.Add(hCell);
			}
		}

		// podsumowania w strukturze, żeby nie invokować LINQ zbyt wiele razy
		GroupTotals ps = new GroupTotals();
		// ps is reset at every group change; psc never is, so it yields the grand total.
		GroupTotals psc = new GroupTotals();

		string Podsumowanie_DokumentOpis = string.Empty;
		int Podsumowanie_MagazynID = 0;

		for (int z = 0; z < dane.Rows.Count; z++)
		{
			// Previous row's group key, captured before Podsumowanie_DokumentOpis may change, so a
			// group change at this row can be seen when hiding repeated cells.
			string Poprzedni_DokumentOpis = Podsumowanie_DokumentOpis;
			DataRow wiersz = dane.Rows[z];
			int MagazynID = (int)wiersz["DokumentMagazynID"];

			// dane następnego wiersza, aby powtarzające się komórki nie miały dolnej krawędzi
			int Nastepny_MagazynID = 0;
			string Nastepny_DokumentOpis = string.Empty;
			// For the last row the next-row values stay 0 and empty, so its cells keep full
			// borders.
			if (z + 1 < dane.Rows.Count)
			{
				Nastepny_MagazynID = (int)dane.Rows[z + 1]["DokumentMagazynID"];
				Nastepny_DokumentOpis = (string)dane.Rows[z + 1]["EwidencjaTowaroID"];
			}
			string DokumentOpis = (string)wiersz["EwidencjaTowaroID"];

			// jeżeli grupa jest inna niż poprzednia, to wyświetlane jest podsumowanie
			if (Podsumowanie_DokumentOpis == string.Empty)
			{
				// Only taken while no group has started; a row whose key is itself empty is
				// therefore never seen as a group change.
				Podsumowanie_DokumentOpis = DokumentOpis;
			}
			else if (Podsumowanie_DokumentOpis != DokumentOpis)
			{
				// The label is TranslateLabel of the first non-whitespace run, then " - ", then
				// the text after the first "- "; for the key "K1 - Nazwa" that is
				// TranslateLabel("K1") + " - Nazwa".
				Podsumowanie(t, dane, ps, GridLoader.TranslateLabel(System.Text.RegularExpressions.Regex.Match(Podsumowanie_DokumentOpis, @"[^\s]*").Value) + " - " + System.Text.RegularExpressions.Regex.Match(Podsumowanie_DokumentOpis, @"(?<=-\s).*$").Value, DevExpress.XtraPrinting.BorderSide.None);

				Podsumowanie_DokumentOpis = DokumentOpis;

				// Reset comes only after the summary row has been written from ps.
				ps.Reset();
			}

			hRow = new XRTableRow();
			hRow.Dpi = 254F;
			hRow.Weight = 1;
			t.Rows.Add(hRow);

			ps.TotalAmount += (decimal)wiersz["Ilosc"];
			ps.TotalCost += (decimal)wiersz["Sprzedaz Nadmiar"];
			ps.TotalMargin += (decimal)wiersz["Sprzedaz KFN"];

			psc.TotalAmount += (decimal)wiersz["Ilosc"];
			psc.TotalCost += (decimal)wiersz["Sprzedaz Nadmiar"];
			psc.TotalMargin += (decimal)wiersz["Sprzedaz KFN"];

			// Store-level columns repeat on each row of a store, so they are added once per
			// distinct DokumentMagazynID; three rows of store 5 with Wartość Netto 100 add 100,
			// not 300. psc keeps its own list across groups, so a store in two groups counts once
			// in the grand total.
			if (!ps.StoreIds.Contains(MagazynID))
			{
				ps.StoreIds.Add(MagazynID);
				ps.StoreAmount += (decimal)wiersz["Ilosc Suma Netto"];
				ps.StoreCount += (decimal)wiersz["Wartość Netto"];
				ps.StoreMargin += (decimal)wiersz["Wartość Brutto"];
			}

			if (!psc.StoreIds.Contains(MagazynID))
			{
				psc.StoreIds.Add(MagazynID);
				psc.StoreAmount += (decimal)wiersz["Ilosc Suma Netto"];
				psc.StoreCount += (decimal)wiersz["Wartość Netto"];
				psc.StoreMargin += (decimal)wiersz["Wartość Brutto"];
			}

			// y counts only displayed columns, so 1..6 are the second to seventh visible cells.
			int y = 0;
			foreach (DataColumn kolumna in dane.Columns)
			{
				// opuszczenie pól, które nie mają nam potem niczego do wyświetlenia
				if (kolumna.Caption != "DokumentMagazynID" && kolumna.Caption != "EwidencjaTowaroID")
				{
					XRTableCell hCell = new XRTableCell();
					// Cells 1..6 stay empty when this row repeats the previous row's store within
					// the same group; a group's first row always shows them.
					hCell.Dpi = 254F;

					// wartości powtarzające się w obrębie tego samego magazynu i grupy nie są wyświetlane ponownie
					if (MagazynID != Podsumowanie_MagazynID || Podsumowanie_DokumentOpis != Poprzedni_DokumentOpis || y < 1 || y > 6)
					{
						if (wiersz[kolumna] is DateTime)
						{
							hCell.Text = ((DateTime)wiersz[kolumna]).ToString(_data);
						}
						else if (wiersz[kolumna] is decimal)
						{
							hCell.Text = ((decimal)wiersz[kolumna]).ToString("N3");
							hCell.TextAlignment = TextAlignment.MiddleRight;
						}
						else
						{
							hCell.Text = wiersz[kolumna].ToString();
						}
					}

					// When the next row continues the same store and group, cells 1..6 lose their
					// top and bottom borders so the block reads as one cell.
					if (MagazynID == Nastepny_MagazynID && Podsumowanie_DokumentOpis == Nastepny_DokumentOpis && y >= 1 && y <= 6)
					{
						hCell.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right;
					}

					hCell.Weight = 1;
					if (kolumna.Caption == "Grupa")
					{
						hCell.Weight = 2.5;
					}
					hRow.Cells.Add(hCell);
					y++;
				}
			}
			// Lets the next row tell whether it repeats this store.
			Podsumowanie_MagazynID = MagazynID;
		}

		// Closes the last group; with no rows this still writes a summary with zero totals.
		Podsumowanie(t, dane, ps, GridLoader.TranslateLabel(System.Text.RegularExpressions.Regex.Match(Podsumowanie_DokumentOpis, @"[^\s]*").Value) + " - " + System.Text.RegularExpressions.Regex.Match(Podsumowanie_DokumentOpis, @"(?<=-\s).*$").Value, DevExpress.XtraPrinting.BorderSide.None);
		// Grand total row, with an empty label, thick borders on all sides and no separator row.
		Podsumowanie(t, dane, psc, string.Empty, DevExpress.XtraPrinting.BorderSide.All);

		Naglowek.Controls.Add(t);

		lblWygenerowano.Text = LicenseInfo.LoadLicenseText();

	}

	/// <summary>
	/// Appends one bold, right-aligned summary row and, for BorderSide.None, a thin separator row
	/// after it. ContractorID and ContractorName are also skipped, so if they exist this row has
	/// fewer cells than a data row.
	/// </summary>
	void Podsumowanie(DevExpress.XtraReports.UI.XRTable t, DataTable dane, GroupTotals ps, string opis, DevExpress.XtraPrinting.BorderSide obramowanie)
	{
		string Podsumowanie_FormatNumber = "N3";
		XRTableRow hRow = new XRTableRow();
		hRow.Dpi = 254F;
		hRow.Weight = 1;
		t.Rows.Add(hRow);

		if (obramowanie == DevExpress.XtraPrinting.BorderSide.None)
		{
			XRTableRow sRow = new XRTableRow();
			sRow.Dpi = 254F;
			sRow.Weight = 0.3;
			t.Rows.Add(sRow);
			XRTableCell hCel = new XRTableCell();
			hCel.Dpi = 254F;
			hCel.Weight = 1;
			hCel.Text = " - ";
			// The 1-point font keeps the separator row low; its bottom border draws the line under
			// the group.
			hCel.Font = new Font(hCel.Font.FontFamily, 1f, FontStyle.Regular);
			hCel.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;

			sRow.Cells.Add(hCel);
		}

		foreach (DataColumn kolumna in dane.Columns)
		{
			if (kolumna.Caption != "DokumentMagazynID" && kolumna.Caption != "EwidencjaTowaroID"
					&& kolumna.Caption != "ContractorID" && kolumna.Caption != "ContractorName")
			{
				XRTableCell hCell = new XRTableCell();
				hCell.Dpi = 254F;
				hCell.Weight = 1;

				if (kolumna.Caption == "Grupa")
				{
					// The Grupa branch below sets the final weight to 2, replacing this 3.5.
					hCell.Weight = 3.5;
				}
				if (kolumna.Caption == "Ilosc")
				{
					hCell.Text = ps.TotalAmount.ToString(Podsumowanie_FormatNumber);
				}
				else if (kolumna.Caption == "Ilosc Suma Netto")
				{
					hCell.Text = ps.StoreAmount.ToString(Podsumowanie_FormatNumber);
				}
				else if (kolumna.Caption == "Sprzedaz Nadmiar")
				{
					hCell.Text = ps.TotalCost.ToString(Podsumowanie_FormatNumber);
				}
				else if (kolumna.Caption == "Sprzedaz KFN")
				{
					hCell.Text = ps.TotalMargin.ToString(Podsumowanie_FormatNumber);
				}
				else if (kolumna.Caption == "Wartość Netto")
				{
					hCell.Text = ps.StoreCount.ToString(Podsumowanie_FormatNumber);
				}
				else if (kolumna.Caption == "Wartość Brutto")
				{
					hCell.Text = ps.StoreMargin.ToString(Podsumowanie_FormatNumber);
				}
				else if (kolumna.Caption == "Grupa")
				{
					// The colon is added only to a non-empty label, so the grand total's Grupa
					// cell stays blank.
					hCell.Text = opis + (opis.Length > 0 ? ":" : string.Empty);
					hCell.Weight = 2;
				}
				else if (kolumna.Caption == "DokumentID")
				{
					hCell.Text = "do sumy sprzedaży nadmiaru";
				}

				hCell.Font = new Font(hCell.Font, FontStyle.Bold);
				hCell.Borders = obramowanie;
				if (obramowanie == DevExpress.XtraPrinting.BorderSide.All)
				{
					hCell.BorderWidth = 2;
				}
				hCell.TextAlignment = TextAlignment.MiddleRight;
				hRow.Cells.Add(hCell);
			}
		}

	}

	/// <summary>
	/// The StylePriority flags are off, so the table's own borders, font and alignment apply
	/// instead of a style's.
	/// </summary>
	DevExpress.XtraReports.UI.XRTable UtworzTabele(float gora)
	{
		DevExpress.XtraReports.UI.XRTable t = new DevExpress.XtraReports.UI.XRTable();
		t.Borders = DevExpress.XtraPrinting.BorderSide.All;
		t.Dpi = 254F;
		t.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
		t.LocationFloat = new PointFloat(10F, gora);
		t.SizeF = new SizeF(2593.83F, 5F);
		t.StylePriority.UseBorders = false;
		t.StylePriority.UseFont = false;
		t.StylePriority.UseTextAlignment = false;
		t.TextAlignment = TextAlignment.MiddleLeft;
		t.Padding = new PaddingInfo(13, 13, 13, 13, 254F);
		return t;
	}

	/// <summary>
	/// Builds a cross table with a header, one row per DataRow holding a label cell and 13 value
	/// cells, and at Detail level a totals row. Detail reads its label from columns 1 and 2 and its
	/// values from columns 3 to 15; otherwise it reads column 0 and columns 1 to 13. dane needs at
	/// least startFrom + 13 columns.
	/// </summary>
	void PodsumowanieTabela(DevExpress.XtraReports.UI.XRTable t, DataTable dane, SummaryLevel wartosc)
	{
		// i[y] sums value column y over all rows.
		decimal[] i = new decimal[13];

		// Dodanie headera
		XRTableRow hRow = new XRTableRow();
		hRow.Dpi = 254F;
		hRow.Weight = 1;
		t.Rows.Add(hRow);
		XRTableCell hCell = new XRTableCell();
		hCell.Dpi = 254F;
		if (wartosc == SummaryLevel.Detail)
		{
			hCell.Text = dane.Columns[1].ColumnName + " - " + dane.Columns[2].ColumnName;
		}
		else
		{
			hCell.Text = dane.Columns[0].ColumnName;
		}
		hCell.Weight = 3;
		hCell.Font = new Font(hCell.Font, FontStyle.Bold);
		hRow.Cells.Add(hCell);

		// Miesiące
		int startFrom = 1;
		if (wartosc == SummaryLevel.Detail)
		{
			startFrom = 3;
		}
		int b = startFrom;
		int y = 0;
		// The bound is inclusive, so it spans 13 columns, e.g. 3..15 at Detail.
		while (b <= startFrom + 12)
		{
			hCell = new XRTableCell();
			hCell.Dpi = 254F;
			hCell.Text = dane.Columns[b].ColumnName;
			hCell.Weight = 1;
			hCell.Font = new Font(hRow.Cells[0].Font, FontStyle.Bold);
			hRow.Cells.Add(hCell);
			b++;
			y++;
		}

		foreach (DataRow wiersz in dane.Rows)
		{
			hRow = new XRTableRow();
			hRow.Dpi = 254F;
			hRow.Weight = 1;
			t.Rows.Add(hRow);
			hCell = new XRTableCell();
			hCell.Dpi = 254F;
			if (wartosc == SummaryLevel.Detail)
			{
				hCell.Text = wiersz[1] + " - " + wiersz[2];
			}
			else
			{
				hCell.Text = wiersz[0].ToString();
			}
			hCell.Weight = 3;
			hRow.Cells.Add(hCell);

			b = startFrom;
			y = 0;
			while (b <= startFrom + 12)
			{
				hCell = new XRTableCell();
				hCell.Dpi = 254F;
				// Non-decimal values such as DBNull leave the cell empty and add nothing to the
				// sum.
				if (wiersz[b] is decimal)
				{
					hCell.Text = ((decimal)wiersz[b]).ToString("N3");
					i[y] = i[y] + (decimal)wiersz[b];
				}
				hCell.Weight = 1;
				hCell.TextAlignment = TextAlignment.MiddleRight;
				hRow.Cells.Add(hCell);
				b++;
				y++;
			}
		}

		// At Detail level startfrom2 is 0, so all 13 sums i[0]..i[12] print under their columns.
		if (wartosc == SummaryLevel.Detail)
		{
			hRow = new XRTableRow();
			hRow.Dpi = 254F;
			hRow.Weight = 1;
			t.Rows.Add(hRow);
			hCell = new XRTableCell();
			hCell.Dpi = 254F;
			hCell.Text = "Wartość towarów sprzedanych";
			hCell.Weight = 3;
			if (wartosc == SummaryLevel.Detail)
			{
				hCell.Weight = 3;
			}
			else
			{
				hCell.Weight = 15;
			}
			hCell.TextAlignment = TextAlignment.MiddleRight;
			hRow.Cells.Add(hCell);

			int startfrom2 = 0;
			if (wartosc == SummaryLevel.Total)
			{
				startfrom2 = 12;
			}
			else
			{
				startfrom2 = 0;
			}
			b = startfrom2;
			while (b < 13)
			{
				hCell = new XRTableCell();
				hCell.Dpi = 254F;
				hCell.Weight = 1;
				hCell.Text = i[b].ToString("N3");
				hCell.TextAlignment = TextAlignment.MiddleRight;
				hRow.Cells.Add(hCell);
				b++;
			}
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Sets the footer label positions, places the title and lblInfo in Naglowek and sets a
	/// landscape page; the constructor later adds the data table below lblInfo.
	/// </summary>
	private void InitializeComponent()
	{
		this.formattingRule1 = new DevExpress.XtraReports.UI.FormattingRule();
		this.xrControlStyle1 = new DevExpress.XtraReports.UI.XRControlStyle();
		this.Naglowek = new DevExpress.XtraReports.UI.ReportHeaderBand();
		this.lblInfo = new DevExpress.XtraReports.UI.XRLabel();
		this.lblTytul = new DevExpress.XtraReports.UI.XRLabel();
		((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
		// 
		// lblWygenerowano
		// 
		this.lblWygenerowano.LocationFloat = new DevExpress.Utils.PointFloat(10.58313F, 24.99993F);
		this.lblWygenerowano.SizeF = new System.Drawing.SizeF(2256.414F, 67.64574F);
		this.lblWygenerowano.StylePriority.UseFont = false;
		this.lblWygenerowano.StylePriority.UseForeColor = false;
		this.lblWygenerowano.StylePriority.UseTextAlignment = false;
		// 
		// lblSporzadzil
		// 
		this.lblSporzadzil.LocationFloat = new DevExpress.Utils.PointFloat(10.58313F, 0F);
		this.lblSporzadzil.SizeF = new System.Drawing.SizeF(1729.834F, 51.43484F);
		this.lblSporzadzil.StylePriority.UseTextAlignment = false;
		this.lblSporzadzil.Visible = false;
		// 
		// Detail
		// 
		this.Detail.HeightF = 0F;
		// 
		// xrPageInfo1
		// 
		this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(2266.997F, 52.64569F);
		this.xrPageInfo1.SizeF = new System.Drawing.SizeF(337.42F, 39.99998F);
		this.xrPageInfo1.StylePriority.UseTextAlignment = false;
		// 
		// xrLine1
		// 
		this.xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(10.58313F, 9.999958F);
		this.xrLine1.SizeF = new System.Drawing.SizeF(2593.833F, 5F);
		this.xrLine1.StylePriority.UseForeColor = false;
		// 
		// ReportFooter
		// 
		this.ReportFooter.HeightF = 51.43485F;
		// 
		// formattingRule1
		// 
		this.formattingRule1.Name = "formattingRule1";
		// 
		// xrControlStyle1
		// 
		this.xrControlStyle1.Name = "xrControlStyle1";
		this.xrControlStyle1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
		// 
		// Naglowek
		// 
		this.Naglowek.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.lblInfo,
			this.lblTytul});
		this.Naglowek.Dpi = 254F;
		this.Naglowek.HeightF = 188.654F;
		this.Naglowek.Name = "Naglowek";
		// 
		// lblInfo
		// 
		this.lblInfo.Dpi = 254F;
		this.lblInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lblInfo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 59.00819F);
		this.lblInfo.Name = "lblInfo";
		this.lblInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
		this.lblInfo.SizeF = new System.Drawing.SizeF(2593.833F, 47.83666F);
		this.lblInfo.StylePriority.UseFont = false;
		this.lblInfo.StylePriority.UseTextAlignment = false;
		this.lblInfo.Text = "lblInfo";
		this.lblInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
		// 
		// lblTytul
		// 
		this.lblTytul.Dpi = 254F;
		this.lblTytul.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lblTytul.LocationFloat = new DevExpress.Utils.PointFloat(10.58305F, 0F);
		this.lblTytul.Multiline = true;
		this.lblTytul.Name = "lblTytul";
		this.lblTytul.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
		this.lblTytul.SizeF = new System.Drawing.SizeF(2593.833F, 59.00818F);
		this.lblTytul.StylePriority.UseFont = false;
		this.lblTytul.StylePriority.UseTextAlignment = false;
		this.lblTytul.Text = "Zestawienie";
		this.lblTytul.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
		// 
		// MonthlySummaryReport
		// 
		this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
			this.Detail,
			this.Naglowek,
			this.PageFooter,
			this.ReportFooter});
		this.FormattingRuleSheet.AddRange(new DevExpress.XtraReports.UI.FormattingRule[] {
			this.formattingRule1});
		this.Landscape = true;
		this.Margins = new System.Drawing.Printing.Margins(249, 101, 150, 100);
		this.PageHeight = 2101;
		this.PageWidth = 2969;
		this.StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] {
			this.xrControlStyle1});
		this.Version = "11.2";
		this.Controls.SetChildIndex(this.ReportFooter, 0);
		this.Controls.SetChildIndex(this.PageFooter, 0);
		this.Controls.SetChildIndex(this.Naglowek, 0);
		this.Controls.SetChildIndex(this.Detail, 0);
		((System.ComponentModel.ISupportInitialize)(this)).EndInit();
	}

	private sealed partial class GroupTotals
	{
		/// <summary>
		/// DokumentMagazynID values already counted, so store-level sums grow once per store.
		/// </summary>
		public List<int> StoreIds = new List<int>();
		/// <summary>
		/// Store-level sums: StoreCount holds Wartość Netto, StoreMargin holds Wartość Brutto and
		/// StoreAmount holds Ilosc Suma Netto.
		/// </summary>
		public decimal StoreCount = 0;
		public decimal StoreMargin = 0;
		public decimal StoreAmount = 0;
		/// <summary>
		/// Row-level sums, added on every row: TotalMargin from Sprzedaz KFN, TotalAmount from
		/// Ilosc and TotalCost from Sprzedaz Nadmiar.
		/// </summary>
		public decimal TotalMargin = 0;
		public decimal TotalAmount = 0;
		public decimal TotalCost = 0;
	}
}
