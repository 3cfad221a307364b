namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("0836E87E-D637-5E96-BBB9-7A47367E1E44"), CoClass(typeof(RDimProfDefClass))]
    public interface RDimProfDef : IRDimProfDef
    {
    }
}
