namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("88095825-77C9-5084-83A2-4AD0B59B1D17"), CoClass(typeof(RobotBarElementDataSetClass))]
    public interface RobotBarElementDataSet : IRobotBarElementDataSet
    {
    }
}
