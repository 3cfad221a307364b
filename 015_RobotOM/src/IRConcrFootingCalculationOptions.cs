/*
 * Holds a footing's calculation settings as a COM object; only the cover value is exposed,
 * readable and writable.
 */
namespace RobotOM {
    using System.Runtime.InteropServices;
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("3E43EBEC-5F77-4042-AB6D-2975CB911F51")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRConcrFootingCalculationOptions {
        
        /// <summary>
        /// Cover is a double with no unit or range stated here; whatever value is set goes to the
        /// server unchecked.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        double Cover {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }
}
