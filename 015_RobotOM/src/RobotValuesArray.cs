namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("39FB394B-804A-58DD-833C-9A2EFCCAEE8B"), TypeLibType((short)4160)]
    public interface RobotValuesArray
    {
    }
}
