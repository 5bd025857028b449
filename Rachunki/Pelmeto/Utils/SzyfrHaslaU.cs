namespace Pelmeto.Utils
{
    /// <summary>
    /// Odkodowanie haseł i numerów zapisanych w bazie (Base64 tekstu UTF-8)
    /// </summary>
    public class SzyfrHaslaU
    {
        public static string OdKoduj(string zakodowany)
        {
            return UtilsU.DecodeFrom64(zakodowany);
        }
    }
}
