namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("A4A350A4-7A70-11D4-B851-0050DA76755E"), CoClass(typeof(RobotViewBarMapsClass))]
    public interface RobotViewBarMaps : IRobotViewBarMaps
    {
    }
}
