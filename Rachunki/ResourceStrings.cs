using System.Collections.Generic;

/// <summary>
/// Tablica tekstów programu. Sama tablica nie jest częścią źródeł: bez niej każdy tekst jest pusty.
/// </summary>
public static class ResourceStrings
{
    static readonly Dictionary<int, string> tablica = new Dictionary<int, string>();

    public static string GetString(int numer)
    {
        string tekst;
        return tablica.TryGetValue(numer, out tekst) ? tekst : string.Empty;
    }

    public static string Get(int numer) { return GetString(numer); }
}
