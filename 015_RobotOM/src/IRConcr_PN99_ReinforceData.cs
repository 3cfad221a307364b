/*
 * COM dual interface for PN99 reinforcement data. It extends IRConcrReinforceData with the main
 * direction pair: the getter returns the kind and writes the vector, and the setter takes both.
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

    [ComImport, Guid("B72CDD22-5415-11D4-B841-0050DA76755E"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRConcr_PN99_ReinforceData : IRConcrReinforceData
    {
        /// <summary>
        /// Keep this member ahead of SetMainDirection, because a ComImport interface takes its
        /// vtable layout from declaration order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000f)]
        IRConcrReinforceDirection GetMainDirection(out double _x, out double _y, out double _z);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020010)]
        void SetMainDirection([In] IRConcrReinforceDirection dir_type, [In] double _x, [In] double _y, [In] double _z);
    }
}
