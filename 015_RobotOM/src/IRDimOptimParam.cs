namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("0E38037A-59BE-5DEC-8DDF-9F45710E5FCE"), TypeLibType((short)4160)]
    public interface IRDimOptimParam
    {
    }
}
