/*
 * Builds the about text: it reads the settings row for the user, then formats the licensee's
 * address, the decoded licence number, the tax id and the name, and puts the assembly name and
 * version first. It also holds AuditSequence, which AuditLogWriter writes into every journal row.
 */
using System;
using System.Data;
using System.Reflection;
using Pelmeto;
using Pelmeto.Utils;

public sealed class LicenseInfo : GloU
{
    /// <summary>
    /// Starts at 0; nothing shown here changes it, and AuditLogWriter reads it for each journal
    /// insert.
    /// </summary>
    public static int AuditSequence = 0;

    public LicenseInfo()
    {
    }

    #region funkcja informacja o programie
    public static string LoadLicenseText()
    {
        string cmdTekst = "SELECT * "
        + " FROM " + eTabl.Zzzqa_Rfz_Ustawienia
        + " WHERE " + AppSettings.UserInfo.UsId + ResourceStrings.GetString(809371206);
        DataRow dtrWierszUstw = MsSqlU.ExeComToDataRow(cmdTekst);
        return FormatLicenseText(dtrWierszUstw);
    }

    public static string FormatLicenseText(DataRow dtrWierszUstw)
    {
        //nazwa glowna
        string licLokal = dtrWierszUstw[AppSettings.UserInfo.UsLicNrLokalu.ToString()].ToString().Length > 0 ? ", " + dtrWierszUstw[AppSettings.UserInfo.UsLicNrLokalu.ToString()] : String.Empty;
        // When street, house number and unit are all empty, this is a single space, so the length
        // test below clears it instead of appending a separator.
        string licAdres = dtrWierszUstw[AppSettings.UserInfo.UsLicUlica.ToString()] + " " + dtrWierszUstw[AppSettings.UserInfo.UsLicNrDomu.ToString()] + licLokal;
        if (licAdres.Length > 1)
            licAdres += ", ";
        else
            licAdres = string.Empty;
        // The same trick applies here: if the earlier part was cleared and the postcode and town
        // are empty, only a single space is left, and it is cleared.
        licAdres = licAdres + dtrWierszUstw[AppSettings.UserInfo.UsLicKodPt.ToString()] + " " + dtrWierszUstw[AppSettings.UserInfo.UsLicMiejsc.ToString()];
        if (licAdres.Length == 1)
            licAdres = string.Empty;

        //licNr
        int licNr = int.Parse(SzyfrHaslaU.OdKoduj(dtrWierszUstw[AppSettings.UserInfo.UsLicNr.ToString()].ToString()));
        // Pads to six digits. For example, 42 becomes "000042" and gets no suffix, while 5000
        // becomes "005000", whose last three digits are "000", so it becomes "005000-000".
        string licNrRpt = licNr.ToString("000000");
        if (licNrRpt.Substring(3, 3) == "000")
        {
            licNrRpt += "-000";
        }

        //nip
        string nip = dtrWierszUstw[AppSettings.UserInfo.UsLicNip.ToString()].ToString();
        if (nip.Length > 0)
            nip = "\nNip: " + nip;

        //licNazwa
        string licNazwa = dtrWierszUstw[AppSettings.UserInfo.UsLicNazwa.ToString()].ToString();
        // An empty name gives fixed placeholder text with no address or tax id.
        if (licNazwa.Length == 0)
            licNazwa = "wersja ewaluacyjna";
        else
        {
            licNazwa += ", ";
            licNazwa = licNazwa + licAdres + nip;
        }

        // Version.ToString(3) shows only major.minor.build.
        string zwroc = "" + "MaPracaW: "
            + Assembly.GetExecutingAssembly().GetName().Name + " " + Assembly.GetExecutingAssembly().GetName().Version.ToString(3) + ResourceStrings.GetString(809388948) + Environment.NewLine
            + "Licencja: " + licNrRpt + Environment.NewLine
            + "Wydana dla: " + licNazwa;
        return zwroc;
    }
    #endregion
}
