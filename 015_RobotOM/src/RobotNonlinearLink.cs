namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotNonlinearLinkClass, whose default interface is IRobotNonlinearLink.
    /// </summary>
    [ComImport, Guid("42891CCF-96BB-45DA-869E-75D2DD427D28"), CoClass(typeof(RobotNonlinearLinkClass))]
    public interface RobotNonlinearLink : IRobotNonlinearLink
    {
    }
}
