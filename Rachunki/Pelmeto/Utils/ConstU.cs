/*
 * Holds the placeholder texts shared by combo boxes, the startup argument key enum, and the
 * refresh callback signature, which takes an eTabl value.
 */
namespace Pelmeto.Utils
{
    public class ConstU
    {
        public const string BrakCombo = "<brak>";
        public const string NieWybrCombo = "<nie wybrano>";
    }

    /// <summary>Klucze argumentów startowych programu</summary>
    public enum eArgKeys { Config }

    public delegate void RefreshHandler(eTabl tabela);
}
