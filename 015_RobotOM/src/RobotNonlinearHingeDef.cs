namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("BCEC3992-EF79-571E-9AC8-87909F8E5FFA"), TypeLibType((short)4160)]
    public interface RobotNonlinearHingeDef
    {
    }
}
