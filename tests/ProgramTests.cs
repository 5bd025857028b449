/*
 * Tests of program-level helpers: audit logging, shortcut creation, reading start arguments, tray
 * hiding, and the second-instance message handler. Tests that need the database or a form use
 * Pomoc. The shortcut and start-argument tests work only on the static SaverConfigU and temporary
 * files. SaverConfigU is static, so a FileName set here stays set until the next Pomoc resets it.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Pelmeto;
using Pelmeto.Utils;
using Xunit;

public class ProgramTests
{
    [Fact]
    public void DziennikWykonujePolecenieAZapisJestUkryty()
    {
        using (Pomoc p = new Pomoc())
        {
            p.Okna.Clear();
            // WriteAuditLog returns false, yet the INSERT is still executed, as the count of rows
            // named Dziennik shows, and exactly one window is recorded.
            Assert.False(AuditLogWriter.WriteAuditLog("INSERT INTO Zzzqa_Anz_SzablonyKont(SkNazwa) VALUES (N'Dziennik')", eTabl.Zzzqa_Anz_SzablonyKont, eOperacje.Dodaj));
            Assert.Equal(1, Convert.ToInt32(Pomoc.Sql("SELECT COUNT(*) FROM Zzzqa_Anz_SzablonyKont WHERE SkNazwa = @p0", "Dziennik")));
            Assert.Single(p.Okna);
            // A statement on a missing table also returns false and adds a second recorded window,
            // giving a count of 2.
            Assert.False(AuditLogWriter.WriteAuditLog("INSERT INTO BrakTabeli VALUES (1)", eTabl.Zzzqa_Anz_SzablonyKont, eOperacje.Usun, 5));
            Assert.Equal(2, p.Okna.Count);
        }
    }

    [Fact]
    public void SkrotDoProgramuZArgumentamiUstawien()
    {
        string plik = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".lnk");
        // The path contains a space, so the argument string must quote it.
        SaverConfigU.FileName = "/tmp/a b.cfg";
        ShortcutManager.CreateShortcut(plik, "/opt/prog/Rachunki.exe", SaverConfigU.ConfigToArgsString());
        byte[] b = File.ReadAllBytes(plik);
        // The first four bytes are read as one Int32 and compared with a fixed header value. The
        // target path is then searched as a null-terminated string in the default encoding.
        Assert.Equal(0x4C, BitConverter.ToInt32(b, 0));
        Assert.Contains("/opt/prog/Rachunki.exe\0", Encoding.Default.GetString(b));
        // The arguments are decoded as UTF-16 from offset 1 and from offset 0, so the quoted
        // Config argument is found whether it starts at an odd or an even byte.
        Assert.Contains("Config=\"/tmp/a b.cfg\"", Encoding.Unicode.GetString(b, 1, b.Length - 1) + Encoding.Unicode.GetString(b));
    }

    [Fact]
    public void ArgumentStartowyWskazujePlikUstawien()
    {
        string plik = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".cfg");
        // The password is stored as base64 of its UTF-8 bytes, and ReadStartArgs must yield the
        // decoded text.
        File.WriteAllLines(plik, new[] { "Serwer=127.0.0.1,1", "Baza=Inna", "Login=jan", "Haslo=" + Convert.ToBase64String(Encoding.UTF8.GetBytes("tajne")) });
        SaverConfigU.ReadStartArgs(new[] { "/Config=\"" + plik + "\"" });
        Assert.Equal(plik, SaverConfigU.FileName);
        Assert.Equal("Inna", SaverConfigU.Baza);
        Assert.Equal("tajne", SaverConfigU.Haslo);
        // Only the Config argument is produced, with the file path in quotes.
        Assert.Equal("Config=\"" + plik + "\"", SaverConfigU.ConfigToArgsString());
    }

    [Fact]
    public void ZasobnikUkrywaIPrzywracaOkno()
    {
        using (Pomoc p = new Pomoc())
        using (MainForm f = new MainForm(new string[0]))
        {
            NotifyIcon ikona = f.Pole<NotifyIcon>("trayIcon");
            ikona.Visible = true;
            // With the tray icon visible, showing the form and pumping messages is expected to
            // leave it hidden. A left click on the icon must then make it visible.
            f.Show();
            Application.DoEvents();
            Assert.False(f.Visible);
            f.Wywolaj("ActivateOnLeftClick", ikona, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.True(f.Visible);
            // The icon is hidden again so it does not remain in the tray after the form is
            // disposed.
            ikona.Visible = false;
        }
    }

    [Fact]
    public void DrugaInstancjaPytaONazweBazy()
    {
        using (Pomoc p = new Pomoc())
        {
            IntPtr tekst = Marshal.StringToHGlobalUni("Rfz");
            // This builds a COPYDATASTRUCT of three pointer-sized slots: a zero data id, a byte
            // count of 6 (three UTF-16 characters of Rfz, with no terminator), and a pointer to
            // the text.
            IntPtr cds = Marshal.AllocHGlobal(IntPtr.Size * 3);
            Marshal.WriteIntPtr(cds, IntPtr.Zero);
            Marshal.WriteInt32(cds, IntPtr.Size, 6);
            Marshal.WriteIntPtr(cds, IntPtr.Size * 2, tekst);
            // The handler is expected to return 1 because Rfz matches the database name Pomoc sets
            // in SaverConfigU.Baza.
            Assert.Equal((IntPtr)1, MsSqlU.TestWndProcMsg(cds));
            // Both blocks are unmanaged memory, so they are freed by hand once the call returns.
            Marshal.FreeHGlobal(cds);
            Marshal.FreeHGlobal(tekst);
        }
    }
}
