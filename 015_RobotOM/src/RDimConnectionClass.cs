/*
 * Wraps a creatable COM class that serves as an access point. Each Get method hands back another
 * COM object: the member service, units, stream, internal points, adjoin parameters, adjoin
 * automat, group profiles or kernel. SendMessage passes a message code plus a data object. No
 * managed state is kept, and every call is forwarded through InternalCall.
 */
namespace RobotOM {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// The class Wrapper for CoClass RDimConnection
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("8BA7F639-2DDA-11D5-882B-0050DA7675E2")]
    [ComImport()]
    public class RDimConnectionClass : IRDimConnection, RDimConnection {
        
        /// <summary>
        /// The return attribute makes the runtime wrap the returned interface pointer in a runtime
        /// callable wrapper typed as RDimMembSrv. The other typed getters do the same with their
        /// own types.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RDimMembSrv GetMembSrv();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RDimUnits GetUnits();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RDimStream GetStream();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RDimInternalPoints GetInternalPoints();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RDimAdjoinParams GetAdjoinParams();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RDimAdjoinAutomat GetAdjoinAutomat();
        
        /// <summary>
        /// Unlike the typed getters, the kernel comes back as an IDispatch wrapped in object.
        /// Callers must cast it or use late binding.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetKernel();
        
        /// <summary>
        /// dat is marshaled as IDispatch, so it must be a COM-visible object. msg selects the
        /// IRDimConnectionMsg code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743817)]
        public virtual extern void SendMessage([In()] IRDimConnectionMsg msg, [In()] [MarshalAs(UnmanagedType.IDispatch)] object dat);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743818)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RDimGrpProfs GetGrpProfs();
    }
}
