namespace bsf
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RCFootClass, whose default interface is IRCFoot.
    /// </summary>
    [ComImport, Guid("F458BE64-8535-11D2-AF81-0080C86BDF8D"), CoClass(typeof(RCFootClass))]
    public interface RCFoot : IRCFoot
    {
    }
}
