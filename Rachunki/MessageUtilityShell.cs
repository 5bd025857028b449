/*
 * Empty sealed subclass of MsgU with only a public parameterless constructor.
 */
using Pelmeto.Utils;

internal sealed class MessageUtilityShell : MsgU
{
    public MessageUtilityShell()
    {
    }
}
