namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("70561D4E-EA31-4D97-8E9D-A779B44DD555"), CoClass(typeof(RobotNonlinearLinkParamsCustomClass))]
    public interface RobotNonlinearLinkParamsCustom : IRobotNonlinearLinkParamsCustom
    {
    }
}
