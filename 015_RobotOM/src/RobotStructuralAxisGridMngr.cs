namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotStructuralAxisGridMngrClass, whose default interface is IRobotStructuralAxisGridMngr.
    /// </summary>
    [ComImport, Guid("F2893C2A-7E5E-4DAF-A9AA-766A907D99DA"), CoClass(typeof(RobotStructuralAxisGridMngrClass))]
    public interface RobotStructuralAxisGridMngr : IRobotStructuralAxisGridMngr
    {
    }
}
