/*
 * Tests of dialogs and form actions that end in a modal window. Pomoc's timer closes each such
 * window and appends its text to Okna, so the assertions count the windows that appeared. Okna is
 * cleared after setup, so only windows from the action under test are counted. Obsluz is replaced
 * when a dialog must be filled in and accepted rather than cancelled.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Pelmeto;
using Pelmeto.Utils;
using Xunit;

public class OknaTests
{
    [Fact]
    public void OknaLogowaniaIUstawienPoStarcie()
    {
        using (Pomoc p = new Pomoc())
        using (MainForm f = new MainForm(new string[0]))
        {
            // The config file is pointed at a fresh temporary path, so the settings saved by the
            // options window can be read back without touching any other file.
            SaverConfigU.FileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".cfg");
            p.Okna.Clear();
            // The settings window gets database name Rfz2 and is accepted, and the login window is
            // accepted as is. Any other window returns false, so Pomoc records it in Okna and
            // closes it.
            p.Obsluz = okno =>
            {
                if (okno is FrmOpcje) okno.Pole<TextBox>("txtBaza").Text = "Rfz2";
                else if (!(okno is LoginForm)) return false;
                okno.AcceptButton.PerformClick();
                return true;
            };
            // Both timers start enabled, and each tick handler is expected to disable the timer
            // passed as sender, as the assertion checks for both.
            Timer t1 = new Timer { Enabled = true }, t2 = new Timer { Enabled = true };
            f.Wywolaj("OnShortTimerTick", t1, EventArgs.Empty);
            f.Wywolaj("OnLongTimerTick", t2, EventArgs.Empty);
            Assert.False(t1.Enabled || t2.Enabled);
            Assert.Contains("Baza=Rfz2", File.ReadAllLines(SaverConfigU.FileName));
            // An empty Okna shows that no window other than login and settings appeared.
            Assert.Empty(p.Okna);
        }
    }

    [Fact]
    public void LogowanieZlymHaslemZostawiaOknoOtwarte()
    {
        using (Pomoc p = new Pomoc())
        using (LoginForm okno = new LoginForm("sa"))
        {
            // A wrong password must record a window containing the server's login failure text and
            // leave DialogResult unchanged. An empty password then matches the sa password Pomoc
            // configures and gives OK.
            okno.Pole<TextBox>("txtHaslo").Text = "zle";
            okno.Wywolaj("btnOk_Click", null, EventArgs.Empty);
            Assert.NotEqual(DialogResult.OK, okno.DialogResult);
            Assert.Contains(p.Okna, t => t.Contains("Login failed for user 'sa'"));
            okno.Pole<TextBox>("txtHaslo").Text = "";
            okno.Wywolaj("btnOk_Click", null, EventArgs.Empty);
            Assert.Equal(DialogResult.OK, okno.DialogResult);
        }
    }

    /// <summary>Okno z widokiem i jednym wierszem w tabeli (dane widoku są z ukrytej tablicy tekstów)</summary>
    static MainForm ZWierszem(Pomoc p, eTabl widok, string numer)
    {
        MainForm f = new MainForm(new string[0]);
        f.LoadTable(widok);
        DataTable t = new DataTable();
        t.Columns.Add("Numer");
        t.Rows.Add(numer);
        f.Pole<GridPodstawowy>("mainGrid").DataSource = t;
        // Okna is cleared only after the view and grid are set up, so callers count just the
        // windows from the action they invoke.
        p.Okna.Clear();
        return f;
    }

    [Fact]
    public void DrukDokumentowWydanKonczySieObslugaBledu()
    {
        using (Pomoc p = new Pomoc())
        using (MainForm f = ZWierszem(p, eTabl.Zzzqa_Ama_WydanieZewn, "WZ 1"))
        {
            // OpenPrint is invoked with null sender and arguments, and exactly one window must
            // have been recorded.
            f.Wywolaj("OpenPrint", null, null);
            // wybór wierszy do druku jest warunkiem z ukrytej tablicy tekstów
            Assert.Single(p.Okna);
        }
    }

    [Fact]
    public void OtwarcieDokumentuKonczySieKomunikatem()
    {
        using (Pomoc p = new Pomoc())
        using (MainForm f = ZWierszem(p, eTabl.Zest_Rfz_RejestrFaktur, "FV 1"))
        {
            f.Wywolaj("OpenDocument", null, null);
            Assert.Single(p.Okna);
        }
    }

    [Fact]
    public void EdytorPozycjiSzablonuNieZamykaSieGdyZapisSieNieUdal()
    {
        using (Pomoc p = new Pomoc())
        using (ContractTemplateForm okno = new ContractTemplateForm(1, "Szablon", 1, MsSqlU.Polaczenie))
        {
            DataTable t = new DataTable();
            t.Columns.Add("Id", typeof(int));
            t.Rows.Add(5);
            okno.Pole<GridPodstawowy>("gridLeft").DataSource = t;
            // The right grid gets a copy, so the two grids do not share one DataTable; both hold a
            // single row with Id 5.
            okno.Pole<GridPodstawowy>("gridRight").DataSource = t.Copy();
            // DialogResult is set to OK before the closing handler runs, so the handler takes its
            // saving path instead of closing plainly.
            okno.DialogResult = DialogResult.OK;
            FormClosingEventArgs e = new FormClosingEventArgs(CloseReason.UserClosing, false);
            okno.Wywolaj("ContractTemplateForm_FormClosing", null, e);
            // polecenia zapisu są z ukrytej tablicy tekstów: zapis się nie udał, więc okno zostaje otwarte
            Assert.True(e.Cancel);
            Assert.NotEmpty(p.Okna);
        }
    }
}
