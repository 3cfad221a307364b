/*
 * Declares, for managed callers, the layout of an existing COM dual interface for a diametric
 * dimension object, so the runtime can call the native object through a runtime callable wrapper.
 * Each member is an InternalCall stub that the runtime forwards to the matching native vtable
 * slot. Strings are marshaled as BSTR, object-typed points and results as VARIANT, and object
 * references as interface pointers. Slot positions follow declaration order, and each DispId names
 * the same member for late-bound IDispatch callers, so inserting or reordering a member shifts
 * every later slot and breaks early-bound calls. DispIds 1 to 22 cover identity, appearance and
 * geometric edits; 23 to 26 cover the dimension text.
 */
namespace DrasaRex {
    using System.Runtime.CompilerServices;

    /// <summary>
    /// ComImport means only native code implements this interface. Casting a COM object to it makes
    /// the runtime call QueryInterface with the Guid below, and an unsupported IID raises
    /// InvalidCastException. The value 4160 is TypeLibTypeFlags FDual (0x40) plus FDispatchable
    /// (0x1000). The runtime builds a ComImport interface's vtable only from its own declared
    /// members, placed after the IDispatch slots, so the full member list appears here in slot
    /// order.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("BB7DCE69-66D3-4714-A31D-DBDCA99E730B")]
    public interface ISelrozoAcadDimDiametric : ISelrozoAcadDimension {
        
        /// <summary>
        /// Only a getter is declared, so ObjectName takes one slot and has no setter slot.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        string ObjectName {
            // The marshaler converts the returned BSTR to a managed string and frees the native
            // copy; a null BSTR arrives as null.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispId(1)]
            get;
        }
        
        /// <summary>
        /// Handle is read-only like ObjectName and takes a single getter slot.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        string Handle {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispId(2)]
            get;
        }
        
        /// <summary>
        /// ObjectID needs no marshaling attribute because a 32-bit int is blittable and passes
        /// unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        int ObjectID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(3)]
            get;
        }
        
        /// <summary>
        /// Linetype's getter and setter fill two consecutive slots in that order; swapping the
        /// accessors would send reads to the native setter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        string Linetype {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispId(4)]
            get;
            // An In-only BSTR is allocated for the duration of the call and freed afterwards, so
            // nothing the native side writes into it comes back.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(4)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// ComAliasName only records the type library's name for the enum; the value still crosses
        /// as the enum's underlying integer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("DrasaRex.ESelrozoAcadColor")]
        ESelrozoAcadColor Color {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("DrasaRex.ESelrozoAcadColor")]
            [System.Runtime.InteropServices.DispId(5)]
            get;
            // The setter passes the enum by value through the same integer representation the
            // getter returns.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(5)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.ComAliasNameAttribute("DrasaRex.ESelrozoAcadColor")]
            set;
        }
        
        /// <summary>
        /// Layer follows the same get-then-set BSTR pattern as Linetype.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        string Layer {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispId(6)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(6)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// PreserveSig is not set, so a failing HRESULT from this or any other stub surfaces as a
        /// managed exception rather than a return code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        void Update();
        
        /// <summary>
        /// The VARIANT result becomes a plain object, and the caller must check its runtime type; a
        /// SAFEARRAY of doubles, for instance, arrives as double[]. A null pObj is passed as a null
        /// interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.InteropServices.DispId(8)]
        object IntersectWith(
            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ISelrozoAcadObject pObj, 
            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("DrasaRex.ESelrozoAcExtendOption")] ESelrozoAcExtendOption option);
        
        /// <summary>
        /// Delete acts on the native object only; the managed wrapper still holds its reference
        /// until it is released or collected.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        void Delete();
        
        /// <summary>
        /// highlightFlag is passed by value as a 32-bit integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        void Highlight(
            [System.Runtime.InteropServices.InAttribute()] int highlightFlag);
        
        /// <summary>
        /// Both points travel as VARIANTs; a managed double[] is wrapped as a one-dimensional
        /// SAFEARRAY of doubles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        void Move(
            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object fromPoint, 
            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object toPoint);
        
        /// <summary>
        /// OutAttribute means nothing is sent in: native code fills both VARIANTs and the marshaler
        /// converts them to objects only after the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        void GetBoundingBox(
            [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pMinPoint, 
            [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pMaxPoint);
        
        /// <summary>
        /// LinetypeScale is a blittable double with a getter slot followed by a setter slot.
        /// </summary>
        [System.Runtime.InteropServices.DispId(13)]
        double LinetypeScale {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(13)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(13)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// The copy comes back typed as ISelrozoAcadObject. Reaching the diameter members needs a
        /// cast, which the runtime turns into a QueryInterface call on the new object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispId(14)]
        ISelrozoAcadObject Copy();
        
        /// <summary>
        /// The base point is sent as a VARIANT and the angle as a raw double with no conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(15)]
        void Rotate(
            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object basePoint, 
            [System.Runtime.InteropServices.InAttribute()] double rotationAngle);
        
        /// <summary>
        /// Two VARIANT points and one double are passed in that order, and all three are input
        /// only.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(16)]
        void Rotate3D(
            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object point1, 
            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object point2, 
            [System.Runtime.InteropServices.InAttribute()] double rotationAngle);
        
        /// <summary>
        /// Like Copy, Mirror returns the base object interface, so a further cast (another
        /// QueryInterface) is needed to reach dimension members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispId(17)]
        ISelrozoAcadObject Mirror(
            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object point1, 
            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object point2);
        
        /// <summary>
        /// All three points are input VARIANTs, and the result is an interface pointer wrapped in a
        /// new runtime callable wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispId(18)]
        ISelrozoAcadObject Mirror3D(
            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object point1, 
            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object point2, 
            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object point3);
        
        /// <summary>
        /// The scale factor is a raw double, and the base point is a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(19)]
        void ScaleEntity(
            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object basePoint, 
            [System.Runtime.InteropServices.InAttribute()] double scaleFactor);
        
        /// <summary>
        /// A managed rectangular array such as double[,] is marshaled inside the VARIANT as a
        /// two-dimensional SAFEARRAY.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(20)]
        void TransformBy(
            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object transformationMatrix);
        
        /// <summary>
        /// TrueColor is interface-valued: reads and writes move COM interface pointers, not copies
        /// of color values.
        /// </summary>
        [System.Runtime.InteropServices.DispId(21)]
        ISelrozoAcadAcCmColor TrueColor {
            // The getter returns an interface pointer that the runtime wraps in a runtime callable
            // wrapper for ISelrozoAcadAcCmColor.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.DispId(21)]
            get;
            // The setter hands the native side the interface pointer behind the managed reference
            // passed in.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(21)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// The three counts and three distances are passed by value; the VARIANT result arrives as
        /// an object whose runtime type the caller must check.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.InteropServices.DispId(22)]
        object ArrayRectangular(
            [System.Runtime.InteropServices.InAttribute()] int NumberOfRows, 
            [System.Runtime.InteropServices.InAttribute()] int NumberOfColumns, 
            [System.Runtime.InteropServices.InAttribute()] int NumberOfLevels, 
            [System.Runtime.InteropServices.InAttribute()] double DistBetweenRows, 
            [System.Runtime.InteropServices.InAttribute()] double DistBetweenCols, 
            [System.Runtime.InteropServices.InAttribute()] double DistBetweenLevels);
        
        /// <summary>
        /// TextOverride is a BSTR property with a getter slot followed by a setter slot, like
        /// Layer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(23)]
        string TextOverride {
            // A null BSTR from the native getter comes back as a null string.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispId(23)]
            get;
            // The managed string is copied into a temporary BSTR that is freed after the call.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(23)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// TextMovement crosses the boundary as the underlying integer of
        /// ESelrozoAcDimTextMovement.
        /// </summary>
        [System.Runtime.InteropServices.DispId(24)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("DrasaRex.ESelrozoAcDimTextMovement")]
        ESelrozoAcDimTextMovement TextMovement {
            // The alias is metadata only and does not change marshaling.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("DrasaRex.ESelrozoAcDimTextMovement")]
            [System.Runtime.InteropServices.DispId(24)]
            get;
            // An integer outside the enum's named values can still be passed, because the
            // marshaler does not validate enum values.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(24)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.ComAliasNameAttribute("DrasaRex.ESelrozoAcDimTextMovement")]
            set;
        }
        
        /// <summary>
        /// TextHeight is a blittable double with getter and setter slots in that order.
        /// </summary>
        [System.Runtime.InteropServices.DispId(25)]
        double TextHeight {
            // The value is returned unchanged as a double.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(25)]
            get;
            // The value is passed unchanged as a double.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(25)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// TextGap fills the last two slots, so any member added to the native interface must be
        /// declared after it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(26)]
        double TextGap {
            // The value is returned unchanged as a double.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(26)]
            get;
            // The value is passed unchanged as a double.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(26)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
    }
}
