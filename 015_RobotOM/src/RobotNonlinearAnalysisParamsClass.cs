/*
 * Wraps a COM object with two parameterless calls, GetSettingsFromPreferences and
 * SaveSettingsInPreferences, which pass no data and return nothing; a failing HRESULT surfaces as
 * an exception.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("1291AB33-BA23-11D4-B883-0050DA76755E")]
    public class RobotNonlinearAnalysisParamsClass : IRobotNonlinearAnalysisParams, RobotNonlinearAnalysisParams
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020024)]
        public virtual extern void GetSettingsFromPreferences();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020025)]
        public virtual extern void SaveSettingsInPreferences();
    }
}
