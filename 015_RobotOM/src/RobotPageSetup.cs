namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("0566D4A0-CCD5-11D3-B7BD-0050DA76755E"), CoClass(typeof(RobotPageSetupClass))]
    public interface RobotPageSetup : IRobotPageSetup
    {
    }
}
