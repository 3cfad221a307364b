namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; its members are those of the interface it
    /// extends.
    /// </summary>
    [ComImport, Guid("EC7B6C10-7F98-11D2-990B-00201888053E"), TypeLibType((short)4160)]
    public interface RDimMembDef : IRDimMembDef
    {
    }
}
