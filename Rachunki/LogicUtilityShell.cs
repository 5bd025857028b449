/*
 * Empty sealed subclass of LogiU with only a public parameterless constructor.
 */
using Pelmeto.Utils;

internal sealed class LogicUtilityShell : LogiU
{
    public LogicUtilityShell()
    {
    }
}
