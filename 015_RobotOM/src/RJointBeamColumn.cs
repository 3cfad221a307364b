namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RJointBeamColumnClass, whose default interface is IRJointBeamColumn.
    /// </summary>
    [ComImport, Guid("EF36EE95-2731-4928-8603-B36A77A82E17"), CoClass(typeof(RJointBeamColumnClass))]
    public interface RJointBeamColumn : IRJointBeamColumn
    {
    }
}
