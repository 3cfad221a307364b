namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("BDB81E2D-7DC5-52B2-BD6E-B37362D301F1"), CoClass(typeof(RConcrMemberRequiredReinfEngineClass))]
    public interface RConcrMemberRequiredReinfEngine : IRConcrMemberRequiredReinfEngine
    {
    }
}
