/*
 * Maps program enums, along with operation and table values from the shared library, to the Polish
 * labels shown to users. GetText looks up one shared dictionary and falls back to the value's own
 * name. GetTableName is the same lookup limited to table identifiers.
 */
using System;
using System.Collections.Generic;
using Pelmeto;

/// <summary>
/// Słowniki programu i ich opisy
/// </summary>
public class EnumTexts
{
    /// <summary>
    /// Numbering starts at 1, so Giecie is 2 and CiecieGiecie is 3; the service-kind editor in
    /// GridLoader stores these numbers as item values.
    /// </summary>
    public enum ServiceKind { Ciecie = 1, Giecie, CiecieGiecie }
    /// <summary>
    /// Wszystkie is 0 and is skipped when GridLoader builds the cut-type editor, which leaves only
    /// Proste (1) and Ukosne (2).
    /// </summary>
    public enum TypCiecia { Wszystkie = 0, Proste, Ukosne }
    /// <summary>
    /// These two filter enums have no entries in the dictionary, so GetText returns their member
    /// names, such as "NotRealized".
    /// </summary>
    public enum OrderStatusFilter { All, NotRealized, Realized }
    public enum DeadlineFilter { All, NotOverdue, Overdue }
    public enum RodzajTransportu { Morski = 1, Lotniczy }

    /// <summary>
    /// Keys of several enum types share one dictionary; equality compares the type as well as the
    /// value, so for example ServiceKind.Ciecie (1) and TypCiecia.Proste (1) do not clash.
    /// </summary>
    static readonly Dictionary<Enum, string> opisy = new Dictionary<Enum, string>
    {
        { ServiceKind.Ciecie, "Cięcie" },
        { ServiceKind.Giecie, "Gięcie" },
        { ServiceKind.CiecieGiecie, "Cięcie i gięcie" },
        { TypCiecia.Wszystkie, "Wszystkie" },
        { TypCiecia.Proste, "Proste" },
        { TypCiecia.Ukosne, "Ukośne" },
        { RodzajTransportu.Morski, "Morski" },
        { RodzajTransportu.Lotniczy, "Lotniczy" },
        { eOperacje.Dodaj, "Dodanie" },
        { eOperacje.Edytuj, "Edycja" },
        { eOperacje.Usun, "Usunięcie" },
        { eOperacje.Powiel, "Powielenie" },
        { eTabl.NieWybrano, "Wybierz zestawienie" },
        { eTabl.Zest_Rfz_RejestrFaktur, "Rejestr faktur" },
        { eTabl.Zzzqa_Anz_SzablonyKont, "Szablony planu kont" },
        { eTabl.Zzzqa_Ama_WydanieZewn, "Wydania zewnętrzne" },
        { eTabl.Zzzqa_Ama_Dziennik, "Dziennik operacji" },
        { eTabl.Zzzqa_Ama_UstUslug, "Ustawienia usług" },
        { eTabl.Zzzqa_Rfz_Pamietanie, "Zestawienie roczne" },
    };

    public static string GetText(Enum wartosc)
    {
        string opis;
        // A value without a label returns its name, so an eTabl member that is not listed is shown
        // as its identifier.
        return opisy.TryGetValue(wartosc, out opis) ? opis : wartosc.ToString();
    }

    public static string GetTableName(eTabl tabela) { return GetText(tabela); }
}
