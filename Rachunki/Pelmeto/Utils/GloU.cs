/*
 * Builds two user-facing texts: the program name with its version, and the message shown when the
 * SQL server cannot be reached, which names the SaverConfigU settings file.
 */
using System.Windows.Forms;

namespace Pelmeto.Utils
{
    /// <summary>
    /// Informacje globalne programu
    /// </summary>
    public class GloU
    {
        public static string NazwaWersjaProg()
        {
            return Application.ProductName + " " + Application.ProductVersion;
        }

        public static string UstawienieServUstaw()
        {
            return "Brak połączenia z serwerem SQL." + System.Environment.NewLine
                + "Sprawdź ustawienia serwera w pliku: " + SaverConfigU.FileName;
        }
    }
}
