/*
 * Declares a COM interface with two argument-free void methods that move settings between this
 * parameters object and stored preferences, one in each direction. Neither method returns a
 * result; a failing HRESULT surfaces only as a COMException.
 */
#pragma warning disable 1591

namespace RobotOM
{
    using System.Runtime.CompilerServices;

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("1291AB32-BA23-11D4-B883-0050DA76755E")]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    public interface IRobotNonlinearAnalysisParams
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743844)]
        void GetSettingsFromPreferences();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743845)]
        void SaveSettingsInPreferences();
    }
}
