namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotStructureEditToolsClass, whose default interface is IRobotStructureEditTools.
    /// </summary>
    [ComImport, Guid("E298E2D4-5331-4BE3-8C21-72B42CDECE9F"), CoClass(typeof(RobotStructureEditToolsClass))]
    public interface RobotStructureEditTools : IRobotStructureEditTools
    {
    }
}
