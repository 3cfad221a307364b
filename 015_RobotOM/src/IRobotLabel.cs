namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("847B2F65-F149-5624-8F51-65CB9949311B"), TypeLibType((short)4160)]
    public interface IRobotLabel
    {
    }
}
