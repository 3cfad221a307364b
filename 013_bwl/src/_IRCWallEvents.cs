/*
 * Declares the outgoing event interface that the wall object calls back through, along with one
 * parameterless delegate type per callback. The sink helper implements this interface, and the
 * delegates carry managed handlers into it.
 */
namespace bwl {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [InterfaceType(((short)(2)))]
    [Guid("9F1D21B5-A018-48D4-A7F8-F7CD619D79AB")]
    [TypeLibType(((short)(4096)))]
    public interface _IRCWallEvents {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void GeometryModified();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void LoadsModified();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void ReinforcementModified();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void ResultsModified();
    }
    
    /// <summary>
    /// The delegate types are hidden from COM, since only managed code uses them. Each one matches
    /// the no-argument, void signature of its callback so that the sink helper can invoke it
    /// directly.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IRCWallEvents_GeometryModifiedEventHandler();
    
    [ComVisible(false)]
    public delegate void _IRCWallEvents_LoadsModifiedEventHandler();
    
    [ComVisible(false)]
    public delegate void _IRCWallEvents_ReinforcementModifiedEventHandler();
    
    [ComVisible(false)]
    public delegate void _IRCWallEvents_ResultsModifiedEventHandler();
}
