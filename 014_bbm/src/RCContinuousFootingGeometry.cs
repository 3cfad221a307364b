namespace bbm
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RCContinuousFootingGeometryClass, whose default interface is IRCContinuousFootingGeometry.
    /// </summary>
    [ComImport, Guid("9AD42150-7003-4890-A814-7BECCFE467D3"), CoClass(typeof(RCContinuousFootingGeometryClass))]
    public interface RCContinuousFootingGeometry : IRCContinuousFootingGeometry
    {
    }
}
