namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotBarGeoImperfectionsDataClass, whose default interface is IRobotBarGeoImperfectionsData.
    /// </summary>
    [ComImport, Guid("435E8A17-B4E3-5CBF-B261-F0DD07C2FA7C"), CoClass(typeof(RobotBarGeoImperfectionsDataClass))]
    public interface RobotBarGeoImperfectionsData : IRobotBarGeoImperfectionsData
    {
    }
}
