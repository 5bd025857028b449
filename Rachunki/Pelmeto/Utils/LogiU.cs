namespace Pelmeto.Utils
{
    /// <summary>Bazowa klasa narzędzi logicznych (rozszerzana przez program)</summary>
    public class LogiU
    {
    }
}
