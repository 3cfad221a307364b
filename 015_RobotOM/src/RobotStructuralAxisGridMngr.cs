namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("F2893C2A-7E5E-4DAF-A9AA-766A907D99DA"), CoClass(typeof(RobotStructuralAxisGridMngrClass))]
    public interface RobotStructuralAxisGridMngr : IRobotStructuralAxisGridMngr
    {
    }
}
