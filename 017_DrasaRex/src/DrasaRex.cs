/*
 * Declares managed views of COM interfaces so that code can drive a circle, a block reference, a
 * block collection and a database object that live in an unmanaged component. Each interface is
 * marked ComImport, so the runtime supplies every member body and forwards each call to the COM
 * object. Strings cross as BSTRs, points and results as VARIANTs, and objects as interface
 * pointers. A caller reaches the collection through ISelrozoAcadDatabase.Blocks, walks it with
 * foreach or the indexer, and changes entities through the circle and block reference interfaces.
 * Member order, GUIDs and DispIds must match the COM type exactly, because calls are bound by slot
 * position and by dispatch id.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace DrasaRex
{
    /// <summary>
    /// The flags value 0x1040 combines TypeLibTypeFlags.FDispatchable (0x1000) and FDual (0x40), so
    /// the interface is dual. Early-bound calls go through vtable slots taken from declaration
    /// order, while late-bound callers use each member's DispId. Reordering, inserting or removing
    /// a member here still compiles, but it shifts every later slot and sends calls to the wrong
    /// native method.
    /// </summary>
    [ComImport, Guid("0BBF59A1-F4CF-4704-A3B1-A28EE9EBE70D"), TypeLibType((short)0x1040)]
    public interface ISelrozoAcadCircle : ISelrozoAcadEntity
    {
        /// <summary>
        /// The runtime does not lay out members inherited from ISelrozoAcadEntity in this vtable.
        /// The base members are therefore declared again here, in the same order, ahead of the
        /// circle-specific ones.
        /// </summary>
        [DispId(1)]
        string ObjectName{ [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Handle arrives as a BSTR that the interop marshaler turns into a managed string, so the
        /// caller works only with that managed string.
        /// </summary>
        [DispId(2)]
        string Handle{ [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// ObjectID carries no marshaling attribute because a 32-bit int is blittable and crosses
        /// unchanged.
        /// </summary>
        [DispId(3)]
        int ObjectID{ [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        /// <summary>
        /// The [In] on the setter value means the BSTR is only sent to the COM object; nothing is
        /// copied back into the caller's string.
        /// </summary>
        [DispId(4)]
        string Linetype{ [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }

        /// <summary>
        /// ComAliasName only records the type-library alias. The value crosses as the enum's
        /// underlying integer, so a number with no named member still passes through unchecked.
        /// </summary>
        [DispId(5), ComAliasName("DrasaRex.ESelrozoAcadColor")]
        ESelrozoAcadColor Color{ [return: ComAliasName("DrasaRex.ESelrozoAcadColor")] [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In, ComAliasName("DrasaRex.ESelrozoAcadColor")] [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }

        [DispId(6)]
        string Layer{ [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }

        /// <summary>
        /// No member sets PreserveSig, so a failing HRESULT from Update, or from any other call
        /// here, is thrown as an exception instead of being returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        void Update();
        /// <summary>
        /// The result is a VARIANT unpacked into object, and its runtime type depends on what the
        /// COM object puts in it, so test it before casting. The other entity goes as an interface
        /// pointer and the option as its integer value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object IntersectWith([In, MarshalAs(UnmanagedType.Interface)] ISelrozoAcadObject pObj, [In, ComAliasName("DrasaRex.ESelrozoAcExtendOption")] ESelrozoAcExtendOption option);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Delete();
        /// <summary>
        /// The flag is passed by value, and any int reaches the COM object without a managed-side
        /// range check.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        void Highlight([In] int highlightFlag);
        /// <summary>
        /// Each point is wrapped in a VARIANT from whatever managed value the caller passes. An
        /// unsuitable shape is rejected only by the COM object, and that rejection surfaces as an
        /// exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        void Move([In, MarshalAs(UnmanagedType.Struct)] object fromPoint, [In, MarshalAs(UnmanagedType.Struct)] object toPoint);
        /// <summary>
        /// Both out VARIANTs are filled by the COM object and unpacked after the call returns. If
        /// the call fails, it throws before either value is assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object pMinPoint, [MarshalAs(UnmanagedType.Struct)] out object pMaxPoint);
        /// <summary>
        /// The double is passed by value in both directions.
        /// </summary>
        [DispId(13)]
        double LinetypeScale{ [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// Copy, Mirror and Mirror3D return the new object as ISelrozoAcadObject. Casting it to a
        /// narrower interface performs QueryInterface and throws InvalidCastException if the object
        /// does not support that interface.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcadObject Copy();
        /// <summary>
        /// The angle is passed as a plain double, so its unit is whatever the COM object expects,
        /// with no conversion here.
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Rotate([In, MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double rotationAngle);
        /// <summary>
        /// The two points travel as separate VARIANTs, followed by the angle as a double.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10)]
        void Rotate3D([In, MarshalAs(UnmanagedType.Struct)] object point1, [In, MarshalAs(UnmanagedType.Struct)] object point2, [In] double rotationAngle);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcadObject Mirror([In, MarshalAs(UnmanagedType.Struct)] object point1, [In, MarshalAs(UnmanagedType.Struct)] object point2);
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcadObject Mirror3D([In, MarshalAs(UnmanagedType.Struct)] object point1, [In, MarshalAs(UnmanagedType.Struct)] object point2, [In, MarshalAs(UnmanagedType.Struct)] object point3);
        /// <summary>
        /// The scale factor goes by value; a zero or negative factor is not screened on the managed
        /// side.
        /// </summary>
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ScaleEntity([In, MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double scaleFactor);
        /// <summary>
        /// The whole matrix travels as one VARIANT, so a managed array is wrapped as a SAFEARRAY
        /// inside it. Its required dimensions are checked only by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x14)]
        void TransformBy([In, MarshalAs(UnmanagedType.Struct)] object transformationMatrix);
        /// <summary>
        /// The getter hands back a runtime-callable wrapper around the colour object, and the
        /// setter passes an interface pointer to it.
        /// </summary>
        [DispId(0x15)]
        ISelrozoAcadAcCmColor TrueColor{ [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        /// <summary>
        /// All six counts and distances go by value, and the created copies come back packed into
        /// one VARIANT result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x16)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ArrayRectangular([In] int NumberOfRows, [In] int NumberOfColumns, [In] int NumberOfLevels, [In] double DistBetweenRows, [In] double DistBetweenCols, [In] double DistBetweenLevels);
        /// <summary>
        /// Dispatch ids are scoped per interface. On ISelrozoAcadBlockReference the same id 0x17
        /// names Explode, so a late-bound call by number depends on which interface it is made
        /// through.
        /// </summary>
        [DispId(0x17)]
        double Diameter{ [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x17)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x17)] set; }

        /// <summary>
        /// Center is read and written as a VARIANT in both directions, so the setter accepts any
        /// managed value and only the COM object validates it.
        /// </summary>
        [DispId(0x18)]
        object Center{ [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x18)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        /// <summary>
        /// Area is writable as well as readable; the setter sends a plain double by value.
        /// </summary>
        [DispId(0x19)]
        double Area{ [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// Normal is the last slot, so any new member for this interface must go after it to keep
        /// earlier slots in place.
        /// </summary>
        [DispId(0x1a)]
        object Normal{ [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
    }

    /// <summary>
    /// Dual interface for a block reference. Up to ArrayRectangular at 0x16 it repeats the circle's
    /// leading members with the same DispIds, then diverges with Explode at 0x17 and Normal at
    /// 0x18.
    /// </summary>
    [ComImport, TypeLibType((short)0x1040), Guid("FB35F6E8-FFBC-48C8-B2D2-BC2DF08DD08A")]
    public interface ISelrozoAcadBlockReference : ISelrozoAcadEntity
    {
        /// <summary>
        /// As with the circle, the inherited entity members are repeated first so they occupy the
        /// leading vtable slots of this interface.
        /// </summary>
        [DispId(1)]
        string ObjectName{ [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(2)]
        string Handle{ [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(3)]
        int ObjectID{ [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        [DispId(4)]
        string Linetype{ [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }

        [DispId(5), ComAliasName("DrasaRex.ESelrozoAcadColor")]
        ESelrozoAcadColor Color{ [return: ComAliasName("DrasaRex.ESelrozoAcadColor")] [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In, ComAliasName("DrasaRex.ESelrozoAcadColor")] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)] set; }

        [DispId(6)]
        string Layer{ [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        void Update();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object IntersectWith([In, MarshalAs(UnmanagedType.Interface)] ISelrozoAcadObject pObj, [In, ComAliasName("DrasaRex.ESelrozoAcExtendOption")] ESelrozoAcExtendOption option);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        void Delete();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        void Highlight([In] int highlightFlag);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        void Move([In, MarshalAs(UnmanagedType.Struct)] object fromPoint, [In, MarshalAs(UnmanagedType.Struct)] object toPoint);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object pMinPoint, [MarshalAs(UnmanagedType.Struct)] out object pMaxPoint);
        [DispId(13)]
        double LinetypeScale{ [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcadObject Copy();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        void Rotate([In, MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double rotationAngle);
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Rotate3D([In, MarshalAs(UnmanagedType.Struct)] object point1, [In, MarshalAs(UnmanagedType.Struct)] object point2, [In] double rotationAngle);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcadObject Mirror([In, MarshalAs(UnmanagedType.Struct)] object point1, [In, MarshalAs(UnmanagedType.Struct)] object point2);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcadObject Mirror3D([In, MarshalAs(UnmanagedType.Struct)] object point1, [In, MarshalAs(UnmanagedType.Struct)] object point2, [In, MarshalAs(UnmanagedType.Struct)] object point3);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x13)]
        void ScaleEntity([In, MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double scaleFactor);
        /// <summary>
        /// DispId 20 is the decimal form of 0x14, the same id TransformBy has on the circle, so
        /// both interfaces dispatch it identically.
        /// </summary>
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TransformBy([In, MarshalAs(UnmanagedType.Struct)] object transformationMatrix);
        [DispId(0x15)]
        ISelrozoAcadAcCmColor TrueColor{ [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x16)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ArrayRectangular([In] int NumberOfRows, [In] int NumberOfColumns, [In] int NumberOfLevels, [In] double DistBetweenRows, [In] double DistBetweenCols, [In] double DistBetweenLevels);
        /// <summary>
        /// Explode returns a VARIANT whose content the COM object decides, so callers should test
        /// its runtime type before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x17)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Explode();
        /// <summary>
        /// Here 0x18 names Normal, whereas on the circle 0x18 is Center and Normal is 0x1a.
        /// </summary>
        [DispId(0x18)]
        object Normal{ [return: MarshalAs(UnmanagedType.Struct)] [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
    }

    /// <summary>
    /// Inheriting IEnumerable lets foreach run over the collection, and the GetEnumerator declared
    /// below satisfies that contract through COM.
    /// </summary>
    [ComImport, TypeLibType((short)0x1040), Guid("66014B55-7C6B-4675-A9B8-6FE24730A280")]
    public interface ISelrozoAcadBlocks : ISelrozoAcadObject, IEnumerable
    {
        /// <summary>
        /// The members inherited from ISelrozoAcadObject are repeated first so they keep the
        /// leading vtable slots.
        /// </summary>
        [DispId(1)]
        string ObjectName{ [return: MarshalAs(UnmanagedType.BStr)] [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        [DispId(2)]
        string Handle{ [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(3)]
        int ObjectID{ [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        /// <summary>
        /// The insertion point goes as a VARIANT and the name as a BSTR, and the new block returns
        /// as an interface pointer. If the COM object refuses the name, for example an empty or
        /// duplicate one, that refusal arrives as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcadBlock Add([In, MarshalAs(UnmanagedType.Struct)] object insertionPoint, [In, MarshalAs(UnmanagedType.BStr)] string name);
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. The COM method returns IEnumVARIANT, and
        /// EnumeratorToEnumVariantMarshaler wraps it as an IEnumerator. Each element then comes out
        /// as object and needs a cast, for example in foreach (ISelrozoAcadBlock b in blocks).
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 is DISPID_VALUE, which makes this the collection's default member. The key
        /// travels as a VARIANT, so which key types are accepted is settled by the COM object.
        /// </summary>
        [DispId(0)]
        ISelrozoAcadBlock this[[In, MarshalAs(UnmanagedType.Struct)] object idx] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Count is fetched from the COM object on every read; nothing here caches it.
        /// </summary>
        [DispId(5)]
        int Count{ [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }

    /// <summary>
    /// With no base interface, the dual layout places Blocks in the first slot after the IUnknown
    /// and IDispatch methods. Any further member must be added in the COM type's own order.
    /// </summary>
    [ComImport, TypeLibType((short)0x1040), Guid("A011B99C-9B24-412E-9EBE-5D585894D0B3")]
    public interface ISelrozoAcadDatabase
    {
        /// <summary>
        /// Blocks is the way into the block collection, and each read returns an interface wrapper
        /// for it.
        /// </summary>
        [DispId(1)]
        ISelrozoAcadBlocks Blocks{ [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] get; }
    }
}
