/*
 * Groups enums whose member names are written out by ToString, and maps a few of them to Polish
 * captions for display. Get looks up a caption in the opisy dictionary and falls back to the
 * member's own name when there is none. Named members that follow numbered ItemN members start at
 * 100, so their values stay apart from the ItemN ones.
 */
using System;
using System.Collections.Generic;

namespace Pelmeto.Utils
{
    /// <summary>
    /// Nazwy obiektów bazy systemu ERP używane w poleceniach SQL oraz ich opisy (nagłówki kolumn)
    /// </summary>
    public class GeneralUtils
    {
        public enum FiscalYearColumns { Id, Symbol }
        public enum GroupColumns { Id, Name }
        public enum SqlCheck { Id, Name }
        /// <summary>
        /// Members after an explicit value keep counting from it, so Symbol is 101.
        /// </summary>
        public enum SqlClause { IdUslugi = 100, Symbol }
        public enum SqlDictionary { Item0 = 0, Item1 = 1 }
        public enum SqlExpression { Item0 = 0, Item3 = 3 }
        /// <summary>
        /// Aktywny is 100 and the rest follow in order, e.g. Cena 101 and adr_TypAdresu 109.
        /// </summary>
        public enum SqlField { Item1 = 1, Item2 = 2, Item4 = 4, Aktywny = 100, Cena, Code, IdObiektu, Kind, Name, OwnerId, adr_IdObiektu, adr_Nazwa, adr_TypAdresu }
        public enum SqlFlag { Id, Name, Owner, flg_Id, flg_Text }
        public enum SqlFlagValue { flw_IdFlagi, flw_IdObiektu, flw_Komentarz, flw_TypID }
        public enum SqlItemColumn { Item0 = 0, Item1 = 1, Item2 = 2, Item3 = 3 }
        public enum SqlKeyword { Filter, Id, Name }
        public enum SqlMode { Code, Id, Name }
        public enum SqlOperator { Item0 = 0, Item1 = 1, Item5 = 5, Item6 = 6, Item18 = 18, Item22 = 22, Item25 = 25, Characteristics = 100, CodeTable, Dokument, FiscalYears, GroupTable, Groups, In, ItemTable, KindTable, ListTable, MemberTable, Pozycja, SectionTable, Towar, TypeTable, Usluga, adr__Ewid, dok_Pozycja, dok__Dokument, fl_Wartosc, fl__Flagi, pd_Uzytkownik }
        public enum SqlOption { Id }
        /// <summary>
        /// DocumentNumber is 100 and the rest count up from it, e.g. dok_NrPelny 107 and dok_Typ
        /// 111.
        /// </summary>
        public enum SqlParameter { Item0 = 0, Item1 = 1, Item2 = 2, Item6 = 6, Item8 = 8, Item12 = 12, Item16 = 16, Item17 = 17, Item38 = 38, Item39 = 39, Item40 = 40, Item50 = 50, Item53 = 53, Item68 = 68, Item72 = 72, DocumentNumber = 100, IdDokumentu, IdObiektu, Jednostka, Typ, dok_DataWyst, dok_Id, dok_NrPelny, dok_OdbiorcaId, dok_Status, dok_TerminRealizacji, dok_Typ }
        public enum SqlPart { Description, Filter, Id, Name, OrderBy, Select, Where, uz_Id, uz_Imie, uz_Nazwisko }
        /// <summary>
        /// Id is 100 and the rest count up from it, so ob_Ilosc is 107.
        /// </summary>
        public enum SqlToken { Item4 = 4, Item12 = 12, Id = 100, IdObiektu, IdUslugi, Ilosc, Nazwa, ob_DokHanId, ob_Id, ob_Ilosc }
        public enum SqlView { Item0 = 0, Item1 = 1, Id = 100, Name }
        public enum cht { }
        public enum grt { }
        public enum ko { }
        public enum st { }
        /// <summary>Statusy zamówienia od klienta (wartości z bazy ERP)</summary>
        public enum eStatusZk { Nowe = 5, WRealizacji = 6, Wstrzymane = 7, Zrealizowane = 8 }

        /// <summary>
        /// Keys are boxed enum values, and Enum equality compares type as well as number, so
        /// SqlParameter.dok_NrPelny (107) and SqlToken.ob_Ilosc (107) are separate keys. A
        /// duplicate key would make Add throw while the type is initialised.
        /// </summary>
        static readonly Dictionary<Enum, string> opisy = new Dictionary<Enum, string>
        {
            { SqlParameter.dok_NrPelny, "Numer" },
            { SqlParameter.DocumentNumber, "Numer" },
            { SqlParameter.dok_OdbiorcaId, "Odbiorca" },
            { SqlParameter.dok_DataWyst, "Data wystawienia" },
            { SqlParameter.dok_TerminRealizacji, "Termin realizacji" },
            { SqlParameter.dok_Status, "Status" },
            { SqlToken.ob_Ilosc, "Ilość" },
            { eStatusZk.Nowe, "Nowe" },
            { eStatusZk.WRealizacji, "W realizacji" },
            { eStatusZk.Wstrzymane, "Wstrzymane" },
            { eStatusZk.Zrealizowane, "Zrealizowane" },
        };

        /// <summary>Opis (nagłówek kolumny) dla nazwy z bazy; bez opisu zwraca samą nazwę</summary>
        public static string Get(Enum nazwa)
        {
            string opis;
            // Values without an entry return their member name, e.g. SqlParameter.dok_Typ gives
            // "dok_Typ". A null argument makes the dictionary lookup throw.
            return opisy.TryGetValue(nazwa, out opis) ? opis : nazwa.ToString();
        }
    }
}
