/*
 * Empty sealed subclass of ConvertHelper with only a public parameterless constructor.
 */
using Pelmeto.Utils;

internal sealed class CoreUtilityShell : ConvertHelper
{
    public CoreUtilityShell()
    {
    }
}
