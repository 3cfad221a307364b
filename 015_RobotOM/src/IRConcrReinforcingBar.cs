namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("0FC9B3D3-B7A1-5763-8001-859F4028BC7A"), TypeLibType((short)4160)]
    public interface IRConcrReinforcingBar
    {
    }
}
