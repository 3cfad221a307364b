/*
 * COM dual interface for SNIP reinforcement data. Like the EC2 one, it extends
 * IRConcrReinforceData2, and it adds the main direction get and set pair with the shared dispatch
 * IDs.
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

    [ComImport, Guid("2AEF7EDA-EFEB-446F-A997-2C8A598A9CD1"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRConcr_SNIP_ReinforceData : IRConcrReinforceData2
    {
        /// <summary>
        /// Gives the direction kind as the result and the vector through three out doubles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000f)]
        IRConcrReinforceDirection GetMainDirection(out double _x, out double _y, out double _z);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020010)]
        void SetMainDirection([In] IRConcrReinforceDirection dir_type, [In] double _x, [In] double _y, [In] double _z);
    }
}
