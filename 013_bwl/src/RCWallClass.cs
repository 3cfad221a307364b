/*
 * Managed class for the COM wall object. It implements the IRCWall and RCWall interfaces and the
 * _IRCWallEvents_Event event interface. Its methods have no bodies: each extern member is routed
 * by the runtime to the underlying COM instance, under the same dispatch ID as the interface
 * method.
 */
namespace bwl {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The Guid is the class ID the runtime uses to create the COM object when this class is
    /// instantiated. ComSourceInterfaces names _IRCWallEvents as the outgoing interface whose
    /// callbacks surface as managed events.
    /// </summary>
    [ComImport()]
    [ClassInterface(((short)(0)))]
    [Guid("8CC18511-65EE-4B66-AEDA-FDA96A55DAE8")]
    [ComSourceInterfaces(typeof(bwl._IRCWallEvents))]
    [TypeLibType(((short)(2)))]
    public class RCWallClass : IRCWall
        , bwl.RCWall
        , _IRCWallEvents_Event {
        
        /// <summary>
        /// These members are virtual extern with InternalCall, so calling one dispatches straight
        /// to the COM object. Their signatures and marshaling must match IRCWall exactly, or they
        /// will not line up with the interface slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void RunCalculations([In()] int nMode, [In()] [MarshalAs(UnmanagedType.BStr)] string file, [In()] bool bMakeNote) ;
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void ImportDDC([In()] [MarshalAs(UnmanagedType.BStr)] string file) ;
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void ExportDDC([In()] [MarshalAs(UnmanagedType.BStr)] string file) ;
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void Save() ;
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern bool CreateFromObjects([In()] [MarshalAs(UnmanagedType.BStr)] string selText) ;
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void Activate() ;
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern int Verify([In()] bool showErrors) ;
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        public virtual extern bool Calculate([In()] bool createReinforcement) ;
    }
}
