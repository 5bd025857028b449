/*
 * Exercises the program's printed reports and its print path. The monthly summary report is built
 * from a grid's DataTable, and the test checks the per-group and overall sums in its header table.
 * The external issue report is built from rows inserted with Pomoc.Sql, and the licence text is
 * formatted from a user-info row. The invoice register is printed to PDF files by replacing
 * p.Obsluz, so that it fills in and accepts the FrmSposobDruku dialog and hands every other window
 * to the handler it replaced.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using Pelmeto.Utils;
using Xunit;

public class DrukTests
{
    /// <summary>
    /// Rows 1 and 3 share DokumentMagazynID 7 in group Druga and repeat its Ilosc Suma Netto,
    /// Wartość Netto and Wartość Brutto (10, 100, 123) and its Sprzedaz values (2, 3), while their
    /// Ilosc differs (1 and 5).
    /// </summary>
    static DataTable Zestawienie()
    {
        DataTable t = new DataTable();
        t.Columns.Add("EwidencjaTowaroID", typeof(string));
        t.Columns.Add("DokumentMagazynID", typeof(int));
        t.Columns.Add("Grupa", typeof(string));
        foreach (string k in new[] { "Ilosc", "Ilosc Suma Netto", "Wartość Netto", "Wartość Brutto", "Sprzedaz Nadmiar", "Sprzedaz KFN" })
            t.Columns.Add(k, typeof(decimal));
        // dwa wiersze tego samego magazynu w grupie B: wartości magazynu liczone raz
        t.Rows.Add("B - druga", 7, "Druga", 1m, 10m, 100m, 123m, 2m, 3m);
        t.Rows.Add("A - pierwsza", 5, "Pierwsza", 4m, 20m, 200m, 246m, 1m, 1m);
        t.Rows.Add("B - druga", 7, "Druga", 5m, 10m, 100m, 123m, 2m, 3m);
        return t;
    }

    static string[] Wiersz(XRTable t, int i)
    {
        return t.Rows[i].Cells.Select(c => c.Text).ToArray();
    }

    [Fact]
    public void ZestawienieMiesieczneSumyGrupISumaOgolna()
    {
        using (Pomoc p = new Pomoc())
        {
            GridPodstawowy grid = new GridPodstawowy { DataSource = Zestawienie() };
            MonthlySummaryReport r = new MonthlySummaryReport(grid, new DateTime(2026, 1, 1), new DateTime(2026, 1, 31), 1);
            XRTable t = r.Bands.OfType<ReportHeaderBand>().SelectMany(b => b.Controls.OfType<XRTable>()).Single();
            string[] sumaA = t.Rows.Cast<XRTableRow>().Select(w => w.Cells.Select(c => c.Text).ToArray()).First(w => w[0].EndsWith("pierwsza:"));
            // Commas are replaced with dots before comparing, so the test passes whichever decimal
            // separator the current culture uses; the report is expected to show three decimals.
            Assert.Equal(new[] { "4.000", "20.000", "200.000", "246.000", "1.000", "1.000" }, sumaA.Skip(1).Select(s => s.Replace(",", ".")).ToArray());
            string[] sumaB = t.Rows.Cast<XRTableRow>().Select(w => w.Cells.Select(c => c.Text).ToArray()).First(w => w[0].EndsWith("druga:"));
            // Group B: Ilosc adds both rows (1 + 5 = 6). The three per-document columns count
            // document 7 once (10, 100, 123). Both Sprzedaz columns add both rows (2 + 2 = 4, 3 +
            // 3 = 6).
            Assert.Equal(new[] { "6.000", "10.000", "100.000", "123.000", "4.000", "6.000" }, sumaB.Skip(1).Select(s => s.Replace(",", ".")).ToArray());
            string[] ogolem = Wiersz(t, t.Rows.Count - 1).Select(s => s.Replace(",", ".")).ToArray();
            // Grand total: Ilosc 10 = 4 + 6; the per-document columns give 30 = 20 + 10, 300 = 200
            // + 100 and 369 = 246 + 123; Sprzedaz gives 5 = 1 + 4 and 7 = 1 + 6. The first cell is
            // empty.
            Assert.Equal(new[] { "", "10.000", "30.000", "300.000", "369.000", "5.000", "7.000" }, ogolem);
            Assert.Contains("wersja ewaluacyjna", r.Pole<XRLabel>("lblWygenerowano").Text);
            // A report over an empty clone of the table (same columns, no rows) with a one-day
            // range must build without throwing; nothing else is asserted.
            new MonthlySummaryReport(new GridPodstawowy { DataSource = Zestawienie().Clone() }, DateTime.Today, DateTime.Today, 1);
        }
    }

    [Fact]
    public void DokumentWydaniaZPozycjamiIKopia()
    {
        using (Pomoc p = new Pomoc())
        {
            // The id is read back with SELECT MAX(WzId) in the same batch as the insert, and the
            // two items below are attached to it.
            int id = Convert.ToInt32(Pomoc.Sql("INSERT INTO Zzzqa_Ama_WydanieZewn(WzNumerPelny, WzData) VALUES (@p0, @p1); SELECT MAX(WzId) FROM Zzzqa_Ama_WydanieZewn", "WZ 7/2026", new DateTime(2026, 1, 2)));
            Pomoc.Sql("INSERT INTO Zzzqa_Ama_WydanieZewnItem(WziIdWydaniaZewn, WziIlosc) VALUES (@p0, 2.5), (@p0, 1)", id);
            ExternalIssueReport r = new ExternalIssueReport(id, 2);
            Assert.Equal("Wydanie zewnętrzne WZ 7/2026 kopia 2", r.DisplayName);
            XRTable t = r.Bands.OfType<ReportHeaderBand>().SelectMany(b => b.Controls.OfType<XRTable>()).Single();
            // Two items give three table rows, and row 1 must show the first item's quantity 2.5
            // as 2.500.
            Assert.Equal(3, t.Rows.Count);
            Assert.Contains("2.500", Wiersz(t, 1).Select(s => s.Replace(",", ".")));
            // Assert.Throws requires exactly Exception, not a subclass, for an id that was not
            // inserted.
            Assert.Throws<Exception>(() => new ExternalIssueReport(id + 1, 1));
        }
    }

    [Fact]
    public void TekstLicencjiPosiadaczaIEwaluacyjny()
    {
        DataTable t = new DataTable();
        // One column per AppSettings.UserInfo member, each set to an empty string, so every field
        // the formatter may read exists even when it is not set below.
        foreach (AppSettings.UserInfo k in Enum.GetValues(typeof(AppSettings.UserInfo)))
            t.Columns.Add(k.ToString());
        DataRow w = t.Rows.Add();
        foreach (DataColumn k in t.Columns) w[k] = string.Empty;
        w["UsLicNr"] = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("123000"));
        // UsLicNr is stored Base64-encoded. The number 123000 with empty holder fields gives
        // 123000-000 and the evaluation text, while 4567 below is shown as 004567.
        Assert.Contains("Licencja: 123000-000" + Environment.NewLine + "Wydana dla: wersja ewaluacyjna", LicenseInfo.FormatLicenseText(w));
        w["UsLicNr"] = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("4567"));
        w["UsLicNazwa"] = "Firma";
        w["UsLicUlica"] = "Polna";
        w["UsLicNrDomu"] = "3";
        w["UsLicNrLokalu"] = "4";
        w["UsLicKodPt"] = "00-950";
        w["UsLicMiejsc"] = "Warszawa";
        w["UsLicNip"] = "5260001246";
        // The holder line joins name, street with house number, flat number, postal code and town.
        // The NIP follows after a bare \n, not Environment.NewLine.
        Assert.EndsWith("Licencja: 004567" + Environment.NewLine + "Wydana dla: Firma, Polna 3, 4, 00-950 Warszawa\nNip: 5260001246", LicenseInfo.FormatLicenseText(w));
    }

    [Fact]
    public void RejestrFakturDrukowanyDoPliku()
    {
        string katalog = Path.Combine(Path.GetTempPath(), "rachunki_druk_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(katalog);
        using (Pomoc p = new Pomoc())
        using (MainForm f = new MainForm(new string[0]))
        {
            f.LoadTable(Pelmeto.eTabl.Zest_Rfz_RejestrFaktur);
            f.Pole<GridPodstawowy>("mainGrid").DataSource = Zestawienie();
            // The previous handler is kept so that every window other than FrmSposobDruku still
            // gets the default handling.
            Func<Form, bool> domyslnie = p.Obsluz;
            p.Obsluz = okno =>
            {
                if (!(okno is FrmSposobDruku)) return domyslnie(okno);
                okno.Pole<RadioButton>("rbPlik").Checked = true;
                okno.Pole<TextBox>("txtKatalog").Text = katalog;
                okno.Pole<NumericUpDown>("nudKopie").Value = 2;
                okno.DialogResult = DialogResult.OK;
                return true;
            };
            f.Wywolaj("PrintInvoiceRegister", null, null);
            string[] pliki = Directory.GetFiles(katalog).Select(Path.GetFileName).OrderBy(n => n).ToArray();
            // Two copies give two files. The names are sorted because Directory.GetFiles
            // guarantees no order.
            Assert.Equal(new[] { "Raport 1.pdf", "Raport 2.pdf" }, pliki);
            Assert.Equal("%PDF", File.ReadAllText(Path.Combine(katalog, pliki[0])).Substring(0, 4));
        }
        Directory.Delete(katalog, true);
    }
}
