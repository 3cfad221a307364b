namespace bsf
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event interface of the source interface whose name it extends by _Event; named as a base
    /// and signature type only.
    /// </summary>
    [ComVisible(false), TypeLibType((short)16)]
    public interface _IRCFootEvents_Event
    {
    }
}
