/*
 * Tests of MainForm against the SQL Server connection that Pomoc opens. Each test creates a Pomoc
 * before the MainForm: its constructor sets the connection settings and connects, and its timer
 * closes any modal windows the form opens while it is built. The private controls are read by name
 * through the reflection helper Pole.
 */
using System;
using System.Data;
using DevExpress.XtraEditors;
using Pelmeto;
using Pelmeto.Utils;
using Xunit;

public class MainFormTests
{
    [Fact]
    public void StartLaczyZSerweremITytul()
    {
        using (Pomoc p = new Pomoc())
        using (MainForm f = new MainForm(new string[0]))
        {
            Assert.Equal(GloU.NazwaWersjaProg(), f.Text);
            Assert.Equal(ConnectionState.Open, MsSqlU.Polaczenie.State);
            // Only the prefix of the status bar caption is checked, so the server address that
            // follows it does not matter.
            Assert.StartsWith("MsSql Server:", f.Pole<DevExpress.XtraBars.BarStaticItem>("connectionStatusItem").Caption);
        }
    }

    [Fact]
    public void FiltryWidokuZapamietaneMiedzyWidokami()
    {
        using (Pomoc p = new Pomoc())
        using (MainForm f = new MainForm(new string[0]))
        {
            // The inserted category name is what the primary lookup is expected to show when the
            // journal view is loaded again at the end.
            Pomoc.Sql("INSERT INTO sl_KategoriaProduktu(kp_Nazwa) VALUES (@p0)", "Drewno");
            f.LoadTable(eTabl.Zzzqa_Ama_Dziennik);
            DateEdit od = f.Pole<DateEdit>("DateFrom");
            od.DateTime = new DateTime(2025, 3, 1);
            DataTable t = new DataTable();
            t.Columns.Add("kolumna_ukladu");
            f.Pole<Pelmeto.Utils.GridPodstawowy>("mainGrid").DataSource = t;
            string uklad = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Rachunki", "Uklad_Zzzqa_Ama_Dziennik.xml");
            // The layout file is deleted first, so its existence after the switch proves that
            // leaving the view saved the grid layout, including the added column.
            if (System.IO.File.Exists(uklad)) System.IO.File.Delete(uklad);
            f.LoadTable(eTabl.Zest_Rfz_RejestrFaktur);
            Assert.Contains("kolumna_ukladu", System.IO.File.ReadAllText(uklad));
            Assert.Equal("Rejestr faktur", f.Pole<LabelControl>("LabelTitle").Text);
            // The invoice register resets the shared date editor to the first day of the current
            // month; for example, any day in May 2026 gives 1 May 2026.
            Assert.Equal(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), od.DateTime);
            // The date chosen for the journal view is stored in Zzzqa_Rfz_Pamietanie under the
            // view's numeric id, and reloading that view restores it.
            Assert.Equal(new DateTime(2025, 3, 1), Convert.ToDateTime(Pomoc.Sql(
                "SELECT PaDate1 FROM Zzzqa_Rfz_Pamietanie WHERE PaIdView = @p0", (int)eTabl.Zzzqa_Ama_Dziennik)));
            f.LoadTable(eTabl.Zzzqa_Ama_Dziennik);
            Assert.Equal(new DateTime(2025, 3, 1), od.DateTime);
            Assert.Equal("Drewno", f.Pole<LookUpEdit>("LookUpPrimary").EditValue);
        }
    }

    [Fact]
    public void DaneWidokuKonczaSieKomunikatemProgramu()
    {
        using (Pomoc p = new Pomoc())
        using (MainForm f = new MainForm(new string[0]))
        {
            // Windows closed while the form was being built are dropped, so the assertion sees
            // only those opened by the load.
            p.Okna.Clear();
            f.LoadTable(eTabl.Zzzqa_Anz_SzablonyKont);
            Assert.NotEmpty(p.Okna);
            Assert.Equal(eTabl.Zzzqa_Anz_SzablonyKont, f.GetCurrentTable());
        }
    }
}
