namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("947BFF1C-1565-46D1-A1B6-2C7CD9884A52"), CoClass(typeof(RobotFiniteElementDataClass))]
    public interface RobotFiniteElementData : IRobotFiniteElementData
    {
    }
}
