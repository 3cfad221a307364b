namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotCodeCmbGroupRelationClass, whose default interface is IRobotCodeCmbGroupRelation.
    /// </summary>
    [ComImport, Guid("2E0F6BBE-5190-11D4-B83E-0050DA76755E"), CoClass(typeof(RobotCodeCmbGroupRelationClass))]
    public interface RobotCodeCmbGroupRelation : IRobotCodeCmbGroupRelation
    {
    }
}
