namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("87F73842-D429-408F-856F-2FFD2DD90EA0"), CoClass(typeof(RobotFeMultiResultTypeClass))]
    public interface RobotFeMultiResultType : IRobotFeMultiResultType
    {
    }
}
