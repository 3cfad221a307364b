/*
 * Wraps a creatable COM class for a group. Member lists and parameter profiles move through
 * RDimStream objects, and profiles move through an RDimGrpProfs object, all supplied by the
 * caller. Every method returns void and is an InternalCall forwarded to the COM object.
 */
namespace RobotOM {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// The class Wrapper for CoClass RDimGroup
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("C44CA0A9-E9A8-4353-A393-C8B61C37E60D")]
    [ComImport()]
    public class RDimGroupClass : IRDimGroup, RDimGroup {
        
        /// <summary>
        /// Returns void, so the list can reach the caller only through the stream passed in. The
        /// stream must be obtained before calling.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        public virtual extern void GetMembList([In()] [MarshalAs(UnmanagedType.Interface)] RDimStream @in);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        public virtual extern void SetMembList([In()] [MarshalAs(UnmanagedType.Interface)] RDimStream @in);
        
        /// <summary>
        /// Same pattern for profiles: the caller supplies the RDimGrpProfs object for both the
        /// getter and the setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        public virtual extern void GetProfs([In()] [MarshalAs(UnmanagedType.Interface)] RDimGrpProfs @in);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        public virtual extern void SetProfs([In()] [MarshalAs(UnmanagedType.Interface)] RDimGrpProfs @in);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743817)]
        public virtual extern void GetParamProfs([In()] [MarshalAs(UnmanagedType.Interface)] RDimStream @in);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743818)]
        public virtual extern void SetParamProfs([In()] [MarshalAs(UnmanagedType.Interface)] RDimStream @in);
    }
}
