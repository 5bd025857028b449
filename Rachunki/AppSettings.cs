/*
 * Holds enums whose member names, through ToString(), serve as database column names, together
 * with screen headers for some of those columns. GetColumnName returns the header when there is
 * one and the member name otherwise. Other files use the same enums to build SQL text, read
 * DataRow fields and find grid columns.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Nazwy kolumn tabel programu oraz ich nagłówki w tabelach na ekranie
/// </summary>
public class AppSettings
{
    /// <summary>
    /// Member names of these enums are used verbatim as column names, so renaming a member changes
    /// the SQL text and the DataRow field names that other code builds from it.
    /// </summary>
    public enum ParamNames { PaId, PaIdView, PaLook1, PaLook2, PaLook3, PaDate1, PaDate2, PaCheckedCombo1, PaCheckedCombo2, PaTxt1, PaTxt2 }
    public enum UserInfo { UsId, UsKatalog, UsIdMagazynu, UsIloscDniLot, UsIloscDniMorze, UsKategoriaLot, UsKategoriaMorze, UsMarginesLot, UsMarginesMorze, UsLicNr, UsLicNazwa, UsLicUlica, UsLicNrDomu, UsLicNrLokalu, UsLicKodPt, UsLicMiejsc, UsLicNip }
    public enum CompanyInfo { SkId, SkNazwa, SkSymbolRokObrotowy, SkRewSerwer, SkRewBaza, SkRewLogin, SkRewHaslo, SkRewAutent }
    public enum PlanTemplateInfo { SkiId, SkiIdSzablonu, SkiTypPlanuKont, SkiIdPlanuKont }
    public enum PlanItemColumns { ZpiId, ZpiIdZlecProd, ZpiIdDokPoz, ZpiIlosc, ZpiIloscDodatk, ZpiIloscZrealiz, ZpiUwzgledniac }
    public enum ProductionOrderColumns { ZpId, ZpNumerPelny, ZpData, ZpDataPoczRealiz, ZpDataKoncRealiz, ZpRodzaj, ZpTypCiecia, ZpIdPracownika }
    public enum ReleaseColumns { WzId, WzNumerPelny, WzData, WzIdPracownika }
    public enum ReleaseItemColumns { WziId, WziIdWydaniaZewn, WziIdDokPoz, WziIlosc }
    public enum CuttingColumns { UuIdUslugi, UuCiecie, UuGiecie }
    /// <summary>Kolumny dziennika operacji</summary>
    public enum JournalColumns { DzId, DzIdPracownika, DzIdWiersza1, DzIdWiersza2, DzOperacja, DzPolecenie, DzTabela }

    /// <summary>
    /// Keys are boxed enum values, and equality checks both the enum type and the value, so
    /// ReleaseColumns.WzNumerPelny and ProductionOrderColumns.ZpNumerPelny are separate keys that
    /// both map to "Numer". A duplicate key would throw when the type is first used, because the
    /// initializer calls Add.
    /// </summary>
    static readonly Dictionary<Enum, string> naglowki = new Dictionary<Enum, string>
    {
        { CompanyInfo.SkNazwa, "Nazwa" },
        { CompanyInfo.SkSymbolRokObrotowy, "Rok obrotowy" },
        { CompanyInfo.SkRewSerwer, "Serwer" },
        { CompanyInfo.SkRewBaza, "Baza" },
        { CompanyInfo.SkRewLogin, "Login" },
        { CompanyInfo.SkRewAutent, "Autentykacja Windows" },
        { ProductionOrderColumns.ZpNumerPelny, "Numer" },
        { ProductionOrderColumns.ZpData, "Data" },
        { ProductionOrderColumns.ZpDataPoczRealiz, "Początek realizacji" },
        { ProductionOrderColumns.ZpDataKoncRealiz, "Koniec realizacji" },
        { ProductionOrderColumns.ZpRodzaj, "Rodzaj" },
        { ProductionOrderColumns.ZpTypCiecia, "Typ cięcia" },
        { ReleaseColumns.WzNumerPelny, "Numer" },
        { ReleaseColumns.WzData, "Data" },
        { PlanItemColumns.ZpiIlosc, "Ilość" },
        { PlanItemColumns.ZpiIloscDodatk, "Ilość dodatkowa" },
        { PlanItemColumns.ZpiIloscZrealiz, "Ilość zrealizowana" },
        { PlanItemColumns.ZpiUwzgledniac, "Uwzględniać" },
        { ReleaseItemColumns.WziIlosc, "Ilość wydana" },
    };

    /// <summary>Nagłówek kolumny w tabeli na ekranie (alias w poleceniu SQL); bez nagłówka sama nazwa kolumny</summary>
    public static string GetColumnName(Enum kolumna)
    {
        string naglowek;
        // A column without an entry falls back to its member name: ZpData gives "Data", while ZpId
        // and SkRewHaslo give "ZpId" and "SkRewHaslo".
        return naglowki.TryGetValue(kolumna, out naglowek) ? naglowek : kolumna.ToString();
    }
}
