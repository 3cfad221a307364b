namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("DFCDC8B5-A030-11D3-9A65-00105AC6705D"), CoClass(typeof(RDimEffDefClass))]
    public interface RDimEffDef : IRDimEffDef
    {
    }
}
