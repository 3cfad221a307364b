namespace bbm
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("9AD42150-7003-4890-A814-7BECCFE467D3"), CoClass(typeof(RCContinuousFootingGeometryClass))]
    public interface RCContinuousFootingGeometry : IRCContinuousFootingGeometry
    {
    }
}
