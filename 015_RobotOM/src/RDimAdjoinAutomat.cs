namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("D6F78622-7FAC-4890-B376-2A42638C78F5"), CoClass(typeof(RDimAdjoinAutomatClass))]
    public interface RDimAdjoinAutomat : IRDimAdjoinAutomat
    {
    }
}
