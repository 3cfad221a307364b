/*
 * Exposes a footing's geometry as a COM object. Shape and type are settable enums, shuttering area
 * and concrete volume are read-only results, and GetDim and SetDim read and write single
 * dimensions chosen by an IRConcrFootingDimType value.
 */
namespace RobotOM {
    using System.Runtime.InteropServices;
    
    [System.Runtime.InteropServices.GuidAttribute("FE16239E-CBF0-4F1F-9A5F-57F210043A6D")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRConcrFootingGeometry {
        
        /// <summary>
        /// Shape and Type pass their enum's int value, so a cast value outside the declared members
        /// reaches the server without a managed check.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        RobotOM.IRConcrFootingShapeType Shape {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        RobotOM.IRConcrFootingType Type {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// ShutteringArea and ConcreteVolume have getters only; callers can read these values but
        /// cannot assign them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        double ShutteringArea {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        double ConcreteVolume {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
            get;
        }
        
        /// <summary>
        /// The dimension selector goes in as an int-based enum value, and the double comes back
        /// from the server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        double GetDim([System.Runtime.InteropServices.In()] RobotOM.IRConcrFootingDimType _dimType);
        
        /// <summary>
        /// Each call sets one dimension, so changing several takes one call per
        /// IRConcrFootingDimType value; no range check on the double happens before the server
        /// receives it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        void SetDim([System.Runtime.InteropServices.In()] RobotOM.IRConcrFootingDimType _dimType, [System.Runtime.InteropServices.In()] double _val);
    }
}
