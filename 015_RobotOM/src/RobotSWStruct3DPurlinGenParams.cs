namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("AC783AE6-B1D6-5B0A-924A-A972F87C0EB0"), TypeLibType((short)4160)]
    public interface RobotSWStruct3DPurlinGenParams
    {
    }
}
