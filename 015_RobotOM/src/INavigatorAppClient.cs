namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("8E39C532-85FD-5846-AC17-F3E6C57626CD"), TypeLibType((short)4160)]
    public interface INavigatorAppClient
    {
    }
}
