namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("17808F2C-96B4-58EE-BDAA-FA144C1D1573"), CoClass(typeof(RobotBarElementDataClass))]
    public interface RobotBarElementData : IRobotBarElementData
    {
    }
}
