/*
 * Maps table identifiers to the name of their row-identifier column and defines the plan-scope
 * values and the name constants of database functions. IdColumn returns the ToString() of a member
 * of the AppSettings enums, so it stays in step with the names used in queries.
 */
using Pelmeto;

/// <summary>
/// Zakresy planu kont szablonu oraz kolumny identyfikatorów tabel
/// </summary>
public class DbSchema
{
    /// <summary>
    /// The values are explicit, from 1 to 3, so a cast from a stored number gives the same member
    /// even if the members are reordered.
    /// </summary>
    public enum ReportScope { Primary = 1, Secondary = 2, Mechanika = 3 }

    /// <summary>Kolumna identyfikatora wiersza tabeli</summary>
    public static string IdColumn(eTabl tabela)
    {
        // For example, Zzzqa_Ama_WydanieZewn yields "WzId" and Zzzqa_Anz_SzablonyKont yields
        // "SkId"; the SkId value is also what FiscalYearForm passes when it reads a template row.
        switch (tabela)
        {
            case eTabl.Zzzqa_Anz_SzablonyKont: return CompanyInfo.SkId.ToString();
            case eTabl.Zzzqa_Anz_SzablonyKontItem: return PlanTemplateInfo.SkiId.ToString();
            case eTabl.Zzzqa_Ama_ZlecProdItem: return PlanItemColumns.ZpiId.ToString();
            case eTabl.Zzzqa_Ama_WydanieZewn: return ReleaseColumns.WzId.ToString();
            case eTabl.Zzzqa_Ama_WydanieZewnItem: return ReleaseItemColumns.WziId.ToString();
            case eTabl.Zzzqa_Ama_Dziennik: return JournalColumns.DzId.ToString();
            case eTabl.Zzzqa_Rfz_Pamietanie: return ParamNames.PaId.ToString();
            case eTabl.Zzzqa_Rfz_Ustawienia: return UserInfo.UsId.ToString();
            // Any table not listed, including ones added to eTabl later, falls back to the plain
            // name "Id".
            default: return "Id";
        }
    }
}

/// <summary>Rodzaje drukowanych dokumentów</summary>
public enum PrintKind { WydanieZewn, Zlecenie, ZlecenieNaklejka }

/// <summary>Nazwy funkcji bazy użytych w zapytaniach</summary>
public class ColumnNames
{
    /// <summary>
    /// Each constant's value equals its own name, so the query text refers to the function exactly
    /// as spelled here.
    /// </summary>
    public const string fnBrareTecGartaro_WykonanoPozZk = "fnBrareTecGartaro_WykonanoPozZk";
    public const string fnZzzQaAma_IloscZrealizowana = "fnZzzQaAma_IloscZrealizowana";
    public const string fnZzzQaGartaro_IloscZrealizowana = "fnZzzQaGartaro_IloscZrealizowana";
}
