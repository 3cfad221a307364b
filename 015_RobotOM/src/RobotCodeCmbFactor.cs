namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("CD797C02-BDBF-52C6-959D-49A114B02649"), TypeLibType((short)4160)]
    public interface RobotCodeCmbFactor
    {
    }
}
