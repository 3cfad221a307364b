/*
 * COM dual interface for PN84 reinforcement data. It extends IRConcrReinforceData with the main
 * direction get and set pair, using the shared dispatch IDs 0x6002000f and 0x60020010.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    using BSTR = System.String;
    using method_result = System.Int32;
    using HRESULT = System.Int32;
    using RBSTR = System.String;
    using VBBOOL = System.Int16;
    using VBREAL = System.Double;

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("BF48F2C8-5180-11D4-B83E-0050DA76755E"), ComImport]
    public interface IRConcr_PN84_ReinforceData : IRConcrReinforceData
    {
        /// <summary>
        /// Returns the direction kind and fills the three out components.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000f)]
        IRConcrReinforceDirection GetMainDirection(out double _x, out double _y, out double _z);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020010)]
        void SetMainDirection([In] IRConcrReinforceDirection dir_type, [In] double _x, [In] double _y, [In] double _z);
    }
}
