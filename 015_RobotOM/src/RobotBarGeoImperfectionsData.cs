namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("435E8A17-B4E3-5CBF-B261-F0DD07C2FA7C"), CoClass(typeof(RobotBarGeoImperfectionsDataClass))]
    public interface RobotBarGeoImperfectionsData : IRobotBarGeoImperfectionsData
    {
    }
}
