/*
 * Describes a footing's bar pattern as a COM object. It holds two diameters and a minimum and
 * maximum spacing for each of two directions, numbered 1 and 2. All six values are doubles that
 * can be read and written one at a time, and each setter hands its value to the server without any
 * check in managed code.
 */
namespace RobotOM {
    using System.Runtime.InteropServices;
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("09C6D6D1-B927-42B9-AF10-0F94D27BC977")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRConcrFootingPattern {
        
        /// <summary>
        /// Diameter1 goes with Spacing1Min and Spacing1Max, matching by the suffix 1.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        double Diameter1 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Diameter2 goes with Spacing2Min and Spacing2Max, matching by the suffix 2.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        double Diameter2 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Min and Max spacings have separate setters, so a caller changing both makes two calls.
        /// Nothing in this interface requires Spacing1Min to stay at or below Spacing1Max.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        double Spacing1Min {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Like the direction 1 pair, Spacing2Min and Spacing2Max are set one at a time, with no
        /// managed check on their order or sign.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        double Spacing2Min {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Reading this after setting Spacing1Min returns whatever the server holds; this interface
        /// keeps no copy of either value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        double Spacing1Max {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// This is the last member, so it takes the highest dispatch ID in the interface, and its
        /// declared position fixes its vtable slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        double Spacing2Max {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }
}
