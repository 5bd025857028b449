/*
 * Checks the ERP link of MainForm. Connecting through SferaBatch after clearing SferaU.Sesja must
 * put the operator and the company on the status bar. Running EnableInternetShop over a two-row
 * template table must end in one Sfera error per row and leave ErpItemShop empty.
 */
using System.Data;
using System.Linq;
using DevExpress.XtraBars;
using Pelmeto;
using Pelmeto.Utils;
using Xunit;

public class ErpTests
{
    static DataTable Szablony()
    {
        DataTable t = new DataTable();
        t.Columns.Add("SkId", typeof(int));
        t.Rows.Add(1);
        t.Rows.Add(2);
        return t;
    }

    [Fact]
    public void StatusPolaczeniaErpNaPaskuStanu()
    {
        using (Pomoc p = new Pomoc())
        using (MainForm f = new MainForm(new string[0]))
        {
            SferaU.Sesja = null;
            Assert.NotNull(SferaBatch.Connect());
            // With the stub ErpSession, Operator is the connection string's user ID and Company is
            // the database name, so sa and Rfz come from the test connection.
            Assert.Equal("Operator: sa | Podmiot: Rfz | Firma: Rfz", f.Pole<BarStaticItem>("StatusItem").Caption);
        }
    }

    [Fact]
    public void SklepInternetowyNaZaznaczonychWierszachKonczySieObslugaBledu()
    {
        using (Pomoc p = new Pomoc())
        using (MainForm f = new MainForm(new string[0]))
        {
            f.LoadTable(eTabl.Zzzqa_Anz_SzablonyKont);
            f.Pole<GridPodstawowy>("mainGrid").DataSource = Szablony();
            p.Okna.Clear();
            f.Wywolaj("EnableInternetShop", null, null);
            // każdy wiersz: kolumna identyfikatora pochodzi z ukrytej tablicy tekstów
            Assert.Equal(2, p.Okna.Count(o => o.Contains("Błąd Sfery")));
            Assert.Equal(0, System.Convert.ToInt32(Pomoc.Sql("SELECT COUNT(*) FROM ErpItemShop")));
        }
    }
}
