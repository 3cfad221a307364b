/*
 * Wraps a creatable COM class that reads and writes per-member data keyed by IRDimAdjoinMembNo: a
 * user number, moment of inertia, length, position and support condition. It also holds two
 * value-and-flag pairs, one for the main member and one for the adjoining members. The class has
 * no managed state. Every method is an extern marked MethodImplOptions.InternalCall, so each call
 * is forwarded to the COM object that is created from the Guid when the class is instantiated with
 * new.
 */
namespace RobotOM {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// The class Wrapper for CoClass RDimAdjoinParams
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("30E4D896-EED7-414C-8FC8-A745359F4FA7")]
    [ComImport()]
    public class RDimAdjoinParamsClass : IRDimAdjoinParams, RDimAdjoinParams {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743808)]
        public virtual extern void Clear();
        
        /// <summary>
        /// The user number is an int returned for the member key; SetMemberUserNo below takes the
        /// same key type together with the new int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        public virtual extern int GetMemberUserNo([In()] IRDimAdjoinMembNo no);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        public virtual extern void SetMemberUserNo([In()] IRDimAdjoinMembNo no, [In()] int usr_no);
        
        /// <summary>
        /// The @ prefix escapes the C# keyword in. The RDimStream argument is marshaled as a COM
        /// interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        public virtual extern void SetMomLenByMembList([In()] IRDimAdjoinMembNo no, [In()] [MarshalAs(UnmanagedType.Interface)] RDimStream @in);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        public virtual extern double GetMomentOfInertia([In()] IRDimAdjoinMembNo no);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        public virtual extern void SetMomentOfInertia([In()] IRDimAdjoinMembNo no, [In()] double val);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        public virtual extern double GetLength([In()] IRDimAdjoinMembNo no);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        public virtual extern void SetLength([In()] IRDimAdjoinMembNo no, [In()] double val);
        
        /// <summary>
        /// Position and support condition are passed as IRDimAdjoinMembPos and
        /// IRDimAdjoinMembSuppCond values. Each getter pairs with the setter that follows it, and
        /// both take the same member key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        public virtual extern IRDimAdjoinMembPos GetMemberPosition([In()] IRDimAdjoinMembNo no);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743817)]
        public virtual extern void SetMemberPosition([In()] IRDimAdjoinMembNo no, [In()] IRDimAdjoinMembPos pos);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743818)]
        public virtual extern IRDimAdjoinMembSuppCond GetMemberSuppCond([In()] IRDimAdjoinMembNo no);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743819)]
        public virtual extern void SetMemberSuppCond([In()] IRDimAdjoinMembNo no, [In()] IRDimAdjoinMembSuppCond suppcond);
        
        /// <summary>
        /// Both results come back through out parameters, so the caller need not initialize them.
        /// The int isRel is returned next to the double, and SetMainMembEqMInertiaCoord takes the
        /// same double-then-int pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743824)]
        public virtual extern void GetMainMembEqMInertiaCoord(out double ret, out int isRel);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743825)]
        public virtual extern void SetMainMembEqMInertiaCoord([In()] double val, [In()] int isRel);
        
        /// <summary>
        /// Same out-parameter pair as GetMainMembEqMInertiaCoord, but for the adjoining members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743830)]
        public virtual extern void GetAdjoinMembEqMInertiaCoord(out double ret, out int isRel);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743831)]
        public virtual extern void SetAdjoinMembEqMInertiaCoord([In()] double val, [In()] int isRel);
        
        /// <summary>
        /// The argument is marshaled as IDispatch, so it must be a COM-visible object, and the COM
        /// side reaches its members through late binding.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743838)]
        public virtual extern void Edit([In()] [MarshalAs(UnmanagedType.IDispatch)] object @in);
    }
}
