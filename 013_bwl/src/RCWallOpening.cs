namespace bwl
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("56F850F4-CB55-5A01-92E6-C16AFBAFF53F"), TypeLibType((short)4160)]
    public interface RCWallOpening
    {
    }
}
