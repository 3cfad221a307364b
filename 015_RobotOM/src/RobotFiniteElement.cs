namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotFiniteElementClass, whose default interface is IRobotFiniteElement.
    /// </summary>
    [ComImport, Guid("78AFC7B2-C43A-11D4-B88D-0050DA76755E"), CoClass(typeof(RobotFiniteElementClass))]
    public interface RobotFiniteElement : IRobotFiniteElement
    {
    }
}
