/*
 * Declares the COM interface for reading and writing per-direction settings of node support data
 * through the runtime's COM interop. Every direction argument is an
 * IRobotNodeSupportFixingDirection sent as a 32-bit integer, so the enum's numeric values, not its
 * names, reach the native side. Getters and setters come in pairs: IsFixed/SetFixed,
 * GetOneDir/SetOneDir and GetAdvanced/SetAdvanced. The advanced pair also carries two doubles.
 */
#pragma warning disable 1591

namespace RobotOM
{
    using System.Runtime.CompilerServices;

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("B4598F11-C5BE-11D2-9860-0080C86BE4DF")]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    public interface IRobotNodeSupportData
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743856)]
        System.Int32 IsFixed([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] 
        RobotOM.IRobotNodeSupportFixingDirection _direction);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743857)]
        void SetFixed([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        RobotOM.IRobotNodeSupportFixingDirection _direction, [System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        System.Int32 @fixed);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743858)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
        RobotOM.IRobotNodeSupportOneDirectionFixingType GetOneDir([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] 
        RobotOM.IRobotNodeSupportFixingDirection _direction);

        /// <summary>
        /// how_blocked is an IRobotNodeSupportOneDirectionFixingType marshalled as I4, so
        /// I_NSODFT_MINUS reaches native code as -1, I_NSODFT_NONE as 0 and I_NSODFT_PLUS as 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743859)]
        void SetOneDir([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        RobotOM.IRobotNodeSupportFixingDirection _direction, [System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        RobotOM.IRobotNodeSupportOneDirectionFixingType how_blocked);

        /// <summary>
        /// SetAdvanced stores a type together with two doubles, _b and _h. GetAdvanced returns the
        /// type and hands back the same two values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743860)]
        void SetAdvanced([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        RobotOM.IRobotAdvancedSupportType _type, [System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.R8)] 
        System.Double _b, [System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.R8)] 
        System.Double _h);

        /// <summary>
        /// The out parameters carry OutAttribute, so the runtime copies the two doubles from native
        /// memory into the caller's variables after the call. A call looks like GetAdvanced(out
        /// double b, out double h).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743861)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
        RobotOM.IRobotAdvancedSupportType GetAdvanced([System.Runtime.InteropServices.OutAttribute()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.R8)] 
        out System.Double _b, [System.Runtime.InteropServices.OutAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.R8)] 
        out System.Double _h);
    }
}
