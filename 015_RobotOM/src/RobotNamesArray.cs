namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("419B03C1-B850-11D3-B7AB-0050DA76755E"), CoClass(typeof(RobotNamesArrayClass))]
    public interface RobotNamesArray : IRobotNamesArray
    {
    }
}
