/*
 * COM dual interface for BS8110 reinforcement data. It extends IRConcrReinforceData with a read
 * and write pair for the main reinforcement direction. There is no managed implementation, so
 * every call goes to the COM object.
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

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("4E96DFF9-A86F-42FF-99EE-5DE6074C4ADE")]
    public interface IRConcr_BS8110_ReinforceData : IRConcrReinforceData
    {
        /// <summary>
        /// Returns the direction kind and writes the three vector components to the out arguments.
        /// The dispatch IDs 0x6002000f and 0x60020010 are the same in every reinforce data
        /// interface in this set, and for a ComImport interface the declaration order fixes the
        /// vtable slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000f)]
        IRConcrReinforceDirection GetMainDirection(out double _x, out double _y, out double _z);
        /// <summary>
        /// Takes the direction kind and the vector in the same x, y, z order that GetMainDirection
        /// writes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020010)]
        void SetMainDirection([In] IRConcrReinforceDirection dir_type, [In] double _x, [In] double _y, [In] double _z);
    }
}
