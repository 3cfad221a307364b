namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("75F51A01-A064-11D3-9A65-00105AC6705D"), CoClass(typeof(RDimStreamClass))]
    public interface RDimStream : IRDimStream
    {
    }
}
