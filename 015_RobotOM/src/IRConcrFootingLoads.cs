namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("8AA16110-7F6C-5C4C-8161-F63029E0C53C"), TypeLibType((short)4160)]
    public interface IRConcrFootingLoads
    {
    }
}
