namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotAppAuthenticateServiceClass, whose default interface is IRobotAuthenticateService.
    /// </summary>
    [ComImport, Guid("0798A808-9209-483A-99C8-D59A36A861A1"), CoClass(typeof(RobotAppAuthenticateServiceClass))]
    public interface RobotAppAuthenticateService : IRobotAuthenticateService
    {
    }
}
