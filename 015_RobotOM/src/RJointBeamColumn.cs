namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("EF36EE95-2731-4928-8603-B36A77A82E17"), CoClass(typeof(RJointBeamColumnClass))]
    public interface RJointBeamColumn : IRJointBeamColumn
    {
    }
}
