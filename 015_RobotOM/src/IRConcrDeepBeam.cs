/*
 * Lets .NET code work with a deep beam held by a COM server. It reaches the beam's reinforcement,
 * steel, concrete and geometry sub-objects through read-only properties and reads its name, active
 * flag and unique ID. It can also ask the server to write a calculation note, save, create the
 * beam from a selection text, or activate it. All members forward to the wrapped COM object by
 * dispatch ID and by vtable order.
 */
namespace RobotOM {
    using System.Runtime.InteropServices;
    
    [System.Runtime.InteropServices.GuidAttribute("C41A7A3F-B5A1-4903-8928-D34BEB966B9A")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRConcrDeepBeam {
        
        /// <summary>
        /// Reinforcement, Steel, Concrete and Geometry have getters only: callers edit the returned
        /// objects rather than replace them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        RobotOM.IRConcrReinforcement Reinforcement {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        RobotOM.IRConcrSteel Steel {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        RobotOM.IRConcrConcrete Concrete {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Name is read-only here, unlike the settable Name on a footing span or support.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        string Name {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Only a getter is declared, so this interface offers no way to clear the flag; Activate
        /// is the only member that names activation.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        bool IsActive {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        RobotOM.IRConcrDeepBeamGeometry Geometry {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The ID comes back as a 32-bit int, and nothing here lets a caller assign it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        int UniqueId {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
            get;
        }
        
        /// <summary>
        /// The file name travels as a BSTR. The bool result is the server's own success report, so
        /// a false return raises no exception, while a failing HRESULT does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        bool CreateCalculationNoteRtf([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _fileName);
        
        /// <summary>
        /// Save takes no arguments and returns nothing, so its outcome shows only through an
        /// exception on a failing HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        void Save();
        
        /// <summary>
        /// The selection text is passed as a BSTR; the bool result reports the server's verdict on
        /// whether the beam was created.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        bool CreateFromObjects([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _selText);
        
        /// <summary>
        /// Activate takes no arguments and returns nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        void Activate();
    }
}
