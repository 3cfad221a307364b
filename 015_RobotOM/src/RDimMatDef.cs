namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; its members are those of the interface it
    /// extends.
    /// </summary>
    [ComImport, Guid("E43EB701-A03C-11D3-9A65-00105AC6705D"), TypeLibType((short)4160)]
    public interface RDimMatDef : IRDimMatDef
    {
    }
}
