namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RJointGussetFlangeClass, whose default interface is IRJointGussetFlange.
    /// </summary>
    [ComImport, Guid("0141034C-4B49-11D4-B832-0050DA76755E"), CoClass(typeof(RJointGussetFlangeClass))]
    public interface RJointGussetFlange : IRJointGussetFlange
    {
    }
}
