/*
 * COM dual interface for EC2 reinforcement data. Unlike the BS8110, IS2000 and PN interfaces, it
 * builds on IRConcrReinforceData2, and it adds the same main direction get and set pair with the
 * same dispatch IDs.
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

    [ComImport, Guid("C5522D66-6F69-447F-A728-E76EF72E106F"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRConcr_EC2_ReinforceData : IRConcrReinforceData2
    {
        /// <summary>
        /// Returns the direction kind and writes the vector components to _x, _y and _z.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000f)]
        IRConcrReinforceDirection GetMainDirection(out double _x, out double _y, out double _z);
        /// <summary>
        /// Sets the direction kind and its vector in one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020010)]
        void SetMainDirection([In] IRConcrReinforceDirection dir_type, [In] double _x, [In] double _y, [In] double _z);
    }
}
