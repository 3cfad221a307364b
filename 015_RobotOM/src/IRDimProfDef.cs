namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("0836E87E-D637-5E96-BBB9-7A47367E1E44"), TypeLibType((short)4160)]
    public interface IRDimProfDef
    {
    }
}
