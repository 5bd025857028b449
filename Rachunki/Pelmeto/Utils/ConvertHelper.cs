/*
 * Turns .NET values into SQL literal text and parses integers, falling back to zero.
 */
using System;

namespace Pelmeto.Utils
{
    /// <summary>
    /// Konwersje wartości do postaci literałów SQL i liczb
    /// </summary>
    public class ConvertHelper
    {
        public static string ToSqlString(object wartosc)
        {
            if (wartosc == null || wartosc == DBNull.Value)
                return "NULL";
            // Each apostrophe is doubled so it stays inside the quoted Unicode literal, e.g.
            // O'Neil becomes N'O''Neil'.
            return "N'" + wartosc.ToString().Replace("'", "''") + "'";
        }

        public static string ToSqlDate(DateTime data)
        {
            return "'" + data.ToString("yyyy-MM-ddTHH:mm:ss") + "'";
        }

        public static int StrToInt(string tekst)
        {
            int wynik;
            // Null, empty or unparsable text gives 0, so a real 0 can't be told apart from a
            // failed parse.
            return int.TryParse(tekst, out wynik) ? wynik : 0;
        }
    }
}
