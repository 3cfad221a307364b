/*
 * COM dual interface for the buckling adjoin service. It exposes the data type and edit window
 * type as read-only properties and hands out an RDimAdjoinParams object. It also accepts length
 * and second moments as write-only inputs and reports the calculation mode and buckling result.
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

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport, Guid("EB17B256-5405-4099-909A-33455250BAEA")]
    public interface IRDimAdjoinService
    {
        [DispId(0x60020000)]
        IRDimMembDefBucklingDataType DataType { [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60020001)]
        IRDimAdjoinServiceEditWndType EditWindowType { [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Returns the parameter object as a COM interface pointer. The caller then edits it
        /// through the IRDimAdjoinParams members.
        /// </summary>
        [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RDimAdjoinParams GetAdjoinParams();
        /// <summary>
        /// wasAccepted is an int, not a bool, so callers pass zero or non-zero.
        /// </summary>
        [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall)]
        void FinishEditAdjoinParams([In] int wasAccepted);
        /// <summary>
        /// Length, Iy and Iz have only setters, so this interface cannot read their values back.
        /// </summary>
        [DispId(0x60020004)]
        double Length { [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x60020005)]
        double Iy { [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x60020006)]
        double Iz { [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Returns three results at once through out arguments: the how mode, the way mode and an
        /// int flag named IsStrSway.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)]
        void HowCalcul(out IRDimMembDefAdjoinHowCalcul retH, out IRDimMembDefAdjoinWayOfCalcul retW, out int IsStrSway);
        /// <summary>
        /// Read-only. The result is a double with no setter.
        /// </summary>
        [DispId(0x60020008)]
        double CalculBuckling { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008)] get; }
    }
}
