namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RJointConcreteColumnClass, whose default interface is IRJointConcreteColumn.
    /// </summary>
    [ComImport, Guid("1D07CA2C-1C33-11D4-B7FF-0050DA76755E"), CoClass(typeof(RJointConcreteColumnClass))]
    public interface RJointConcreteColumn : IRJointConcreteColumn
    {
    }
}
