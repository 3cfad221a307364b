namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RConcrMemberRequiredReinfEngineClass, whose default interface is IRConcrMemberRequiredReinfEngine.
    /// </summary>
    [ComImport, Guid("BDB81E2D-7DC5-52B2-BD6E-B37362D301F1"), CoClass(typeof(RConcrMemberRequiredReinfEngineClass))]
    public interface RConcrMemberRequiredReinfEngine : IRConcrMemberRequiredReinfEngine
    {
    }
}
