namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("42891CCF-96BB-45DA-869E-75D2DD427D28"), CoClass(typeof(RobotNonlinearLinkClass))]
    public interface RobotNonlinearLink : IRobotNonlinearLink
    {
    }
}
