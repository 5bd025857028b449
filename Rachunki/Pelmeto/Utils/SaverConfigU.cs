using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Pelmeto.Utils
{
    /// <summary>
    /// Ustawienia połączenia zapisane w pliku tekstowym (klucz=wartość), wskazanym argumentem startowym Config
    /// </summary>
    public class SaverConfigU
    {
        public static string FileName = Path.Combine(Application.StartupPath, Application.ProductName + ".cfg");
        public static string Serwer = "127.0.0.1";
        public static string Baza = string.Empty;
        public static bool AutentWindows = false;
        public static string Login = string.Empty;
        public static string Haslo = string.Empty;

        /// <summary>Czyta argumenty postaci Klucz=Wartość (także /Klucz=Wartość) i plik ustawień</summary>
        public static void ReadStartArgs(string[] args)
        {
            foreach (string arg in args)
            {
                string[] para = arg.TrimStart('/', '-').Split(new char[] { '=' }, 2);
                if (para.Length == 2 && string.Equals(para[0], eArgKeys.Config.ToString(), StringComparison.OrdinalIgnoreCase))
                    FileName = Path.GetFullPath(para[1].Trim('"'));
            }
            if (File.Exists(FileName))
                Wczytaj();
        }

        public static void Wczytaj()
        {
            Dictionary<string, string> ustawienia = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string linia in File.ReadAllLines(FileName))
            {
                string[] para = linia.Split(new char[] { '=' }, 2);
                if (para.Length == 2)
                    ustawienia[para[0].Trim()] = para[1].Trim();
            }
            string wartosc;
            if (ustawienia.TryGetValue("Serwer", out wartosc)) Serwer = wartosc;
            if (ustawienia.TryGetValue("Baza", out wartosc)) Baza = wartosc;
            if (ustawienia.TryGetValue("AutentWindows", out wartosc)) AutentWindows = wartosc == "1" || wartosc.ToLower() == "true";
            if (ustawienia.TryGetValue("Login", out wartosc)) Login = wartosc;
            if (ustawienia.TryGetValue("Haslo", out wartosc)) Haslo = SzyfrHaslaU.OdKoduj(wartosc);
        }

        public static void Zapisz()
        {
            File.WriteAllLines(FileName, new string[] {
                "Serwer=" + Serwer, "Baza=" + Baza, "AutentWindows=" + AutentWindows, "Login=" + Login,
                "Haslo=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(Haslo)) });
        }

        /// <summary>Argumenty startowe odtwarzające bieżące ustawienia</summary>
        public static string ConfigToArgsString()
        {
            return eArgKeys.Config + "=\"" + FileName + "\"";
        }
    }
}
