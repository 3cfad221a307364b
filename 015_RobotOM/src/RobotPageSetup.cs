namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotPageSetupClass, whose default interface is IRobotPageSetup.
    /// </summary>
    [ComImport, Guid("0566D4A0-CCD5-11D3-B7BD-0050DA76755E"), CoClass(typeof(RobotPageSetupClass))]
    public interface RobotPageSetup : IRobotPageSetup
    {
    }
}
