/*
 * Empty sealed subclass of GeneralUtils with only a public parameterless constructor.
 */
using Pelmeto.Utils;

internal sealed class GtuUtilityShell : GeneralUtils
{
    public GtuUtilityShell()
    {
    }
}
