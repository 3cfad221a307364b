namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("AAA46CB3-2DD0-11D5-882B-0050DA7675E2"), CoClass(typeof(RDimConnectionClass))]
    public interface RDimConnection : IRDimConnection
    {
    }
}
