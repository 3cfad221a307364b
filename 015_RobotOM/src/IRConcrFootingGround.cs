/*
 * Holds two levels for a footing as a COM object: a soil level and a column or pier level. Both
 * are doubles that can be read and written.
 */
namespace RobotOM {
    using System.Runtime.InteropServices;
    
    [System.Runtime.InteropServices.GuidAttribute("7C346240-5BDC-4DF6-B90E-4EA310E49311")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRConcrFootingGround {
        
        /// <summary>
        /// The interface applies no unit and no ordering between the two levels; each setter passes
        /// its double straight to the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        double SoilLevel {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// This level and SoilLevel are set independently, so updating both takes two separate
        /// calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        double ColumnPierLevel {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }
}
