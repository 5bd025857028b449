namespace Pelmeto
{
    /// <summary>
    /// Tabele i widoki programu (nazwa = nazwa obiektu w bazie, wartość = numer widoku)
    /// </summary>
    public enum eTabl
    {
        NieWybrano = 0,
        Zest_Rfz_RejestrFaktur,
        Zzzqa_Anz_SzablonyKont,
        Zzzqa_Anz_SzablonyKontItem,
        Zzzqa_Ama_WydanieZewn,
        Zzzqa_Ama_WydanieZewnItem,
        Zzzqa_Ama_ZlecProdItem,
        Zzzqa_Ama_Dziennik,
        Zzzqa_Ama_UstUslug,
        Zzzqa_Rfz_Pamietanie,
        Zzzqa_Rfz_Ustawienia,
        Zzzqa_Dratenex_Ustawienia,
        Zzzqa_Gartaro_UstUslug,
        Zzzqa_Gartaro_WydanieZewnItem,
        Zzzqa_Gartaro_ZlecProdItem,
        Braretec_Gartaro_WydanieZewn,
        Braretec_Gartaro_WydanieZewnItem,
        Braretec_Gartaro_ZlecProdItem,
    }

    /// <summary>Operacje zapisywane w dzienniku</summary>
    public enum eOperacje : byte
    {
        Dodaj = 1,
        Edytuj,
        Usun,
        Powiel,
    }
}
