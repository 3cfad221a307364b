namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("D064BC90-C516-11D3-B7B6-0050DA76755E"), CoClass(typeof(RobotRtfViewClass))]
    public interface RobotRtfView : IRobotRtfView
    {
    }
}
