namespace bbm
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("7C653FB2-13BA-5BE3-BDAE-7A3F5E14D7E8"), TypeLibType((short)4160)]
    public interface RCBeamPointLoad
    {
    }
}
