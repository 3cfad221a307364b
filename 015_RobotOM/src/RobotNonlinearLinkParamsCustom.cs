namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotNonlinearLinkParamsCustomClass, whose default interface is IRobotNonlinearLinkParamsCustom.
    /// </summary>
    [ComImport, Guid("70561D4E-EA31-4D97-8E9D-A779B44DD555"), CoClass(typeof(RobotNonlinearLinkParamsCustomClass))]
    public interface RobotNonlinearLinkParamsCustom : IRobotNonlinearLinkParamsCustom
    {
    }
}
