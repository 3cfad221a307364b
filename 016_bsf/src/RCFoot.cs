namespace bsf
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("F458BE64-8535-11D2-AF81-0080C86BDF8D"), CoClass(typeof(RCFootClass))]
    public interface RCFoot : IRCFoot
    {
    }
}
