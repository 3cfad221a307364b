namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("AC176263-64CD-5156-A79B-60D90807E362"), TypeLibType((short)4160)]
    public interface IRConcrReinforcement
    {
    }
}
