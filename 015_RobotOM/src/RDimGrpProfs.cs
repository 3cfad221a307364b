namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("0F7C696A-8346-521B-B892-A88B9177C528"), TypeLibType((short)4160)]
    public interface RDimGrpProfs
    {
    }
}
