namespace bbm
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("FAB85E56-505B-43FB-A22C-AE1A6A2F04CE"), CoClass(typeof(RCContinuousFootingClass))]
    public interface RCContinuousFooting : IRCContinuousFooting
    {
    }
}
