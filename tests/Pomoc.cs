using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Pelmeto.Utils;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Wspólne przygotowanie testów: baza zastępcza (uruchomiona przez tests/run.sh) i automatyczne zamykanie okien modalnych
/// </summary>
public class Pomoc : IDisposable
{
    public static readonly string Serwer = "127.0.0.1," + (Environment.GetEnvironmentVariable("RACHUNKI_SQL_PORT") ?? "14331");
    /// <summary>Teksty okien, które zamknięto (komunikaty MsgU i inne okna modalne)</summary>
    public readonly List<string> Okna = new List<string>();
    /// <summary>Co zrobić z oknem modalnym innym niż komunikat (domyślnie Anuluj; okna logowania i ustawień, które
    /// otwierają zegary okna głównego po kilkunastu sekundach, zatwierdzane, bo anulowanie kończy program)</summary>
    public Func<Form, bool> Obsluz = f =>
    {
        if (!(f is LoginForm || f is FrmOpcje)) return false;
        f.DialogResult = DialogResult.OK;
        return true;
    };
    readonly Timer timer = new Timer { Interval = 50 };

    public Pomoc()
    {
        SaverConfigU.FileName = "/nonexistent/Rachunki.cfg";
        SaverConfigU.Serwer = Serwer;
        SaverConfigU.Baza = "Rfz";
        SaverConfigU.Login = "sa";
        SaverConfigU.Haslo = string.Empty;
        SaverConfigU.AutentWindows = false;
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Modal || !f.Visible) continue;
                var pole = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                string tekst = f.Text + ": " + (pole != null ? pole.GetValue(f) : string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
                if (!Obsluz(f))
                {
                    Okna.Add(tekst);
                    f.DialogResult = f.GetType().Name.Contains("MessageBox") ? DialogResult.OK : DialogResult.Cancel;
                    f.Close();
                }
            }
        };
        timer.Start();
        MsSqlU.Polacz(true);
    }

    /// <summary>Polecenie SQL na bazie zastępczej z parametrami @p0, @p1...</summary>
    public static object Sql(string polecenie, params object[] wartosci)
    {
        using (SqlCommand cmd = new SqlCommand(polecenie, MsSqlU.Polaczenie))
        {
            for (int i = 0; i < wartosci.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, wartosci[i] ?? DBNull.Value);
            return cmd.ExecuteScalar();
        }
    }

    public void Dispose()
    {
        timer.Stop();
        timer.Dispose();
    }
}

public static class Refleksja
{
    const System.Reflection.BindingFlags Wszystkie = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static
        | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic;

    /// <summary>Pole obiektu (także prywatne), np. kontrolka okna</summary>
    public static T Pole<T>(this object o, string nazwa)
    {
        return (T)o.GetType().GetField(nazwa, Wszystkie).GetValue(o);
    }

    /// <summary>Metoda obiektu (także prywatna), np. obsługa zdarzenia okna</summary>
    public static object Wywolaj(this object o, string nazwa, params object[] argumenty)
    {
        return o.GetType().GetMethod(nazwa, Wszystkie).Invoke(o, argumenty);
    }
}
