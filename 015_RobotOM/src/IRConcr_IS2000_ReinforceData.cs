/*
 * COM dual interface for IS2000 reinforcement data. It extends IRConcrReinforceData with the main
 * direction pair, which returns the kind and writes the components, or sets both at once.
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

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("1386EB35-ABF0-410F-85C1-D84721771947")]
    public interface IRConcr_IS2000_ReinforceData : IRConcrReinforceData
    {
        /// <summary>
        /// The out arguments receive the direction vector, and the return value gives its kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000f)]
        IRConcrReinforceDirection GetMainDirection(out double _x, out double _y, out double _z);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020010)]
        void SetMainDirection([In] IRConcrReinforceDirection dir_type, [In] double _x, [In] double _y, [In] double _z);
    }
}
