namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotCodeCmbComponentClass, whose default interface is IRobotCodeCmbComponent.
    /// </summary>
    [ComImport, Guid("90DF0B34-37CD-11D4-B819-0050DA76755E"), CoClass(typeof(RobotCodeCmbComponentClass))]
    public interface RobotCodeCmbComponent : IRobotCodeCmbComponent
    {
    }
}
