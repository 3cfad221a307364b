namespace bbm
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("E820AFF3-6D86-5742-8AE6-46FA0F437E53"), TypeLibType((short)4160)]
    public interface RCBeamLinearLoad
    {
    }
}
