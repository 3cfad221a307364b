namespace bbm
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RCContinuousFootingClass, whose default interface is IRCContinuousFooting.
    /// </summary>
    [ComImport, Guid("FAB85E56-505B-43FB-A22C-AE1A6A2F04CE"), CoClass(typeof(RCContinuousFootingClass))]
    public interface RCContinuousFooting : IRCContinuousFooting
    {
    }
}
