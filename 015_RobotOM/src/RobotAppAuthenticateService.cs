namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("0798A808-9209-483A-99C8-D59A36A861A1"), CoClass(typeof(RobotAppAuthenticateServiceClass))]
    public interface RobotAppAuthenticateService : IRobotAuthenticateService
    {
    }
}
