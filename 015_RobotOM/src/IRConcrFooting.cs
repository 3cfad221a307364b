/*
 * Gives .NET code one footing held by a COM server. It hands out sub-objects for geometry, ground,
 * loads, results, reinforcement, steel, concrete, calculation options and bar pattern, and keeps a
 * settable list of structure user numbers. It also offers calls to verify, calculate, create
 * reinforcement, draw, save, write a calculation note and build the footing from a node selection.
 * Every member forwards to the wrapped COM object, so all state lives in the server, and the
 * members' declared order must match the server's vtable.
 */
namespace RobotOM {
    using System.Runtime.InteropServices;
    
    [System.Runtime.InteropServices.GuidAttribute("15AD9A74-EF28-41AB-9D11-2FE487FB5EA1")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRConcrFooting {
        
        /// <summary>
        /// This getter, like every sub-object getter down to Pattern, has no setter. A caller
        /// changes a footing by editing the returned object, not by assigning a new one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        RobotOM.IRConcrFootingGeometry Geometry {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        RobotOM.IRConcrFootingGround Ground {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        RobotOM.IRConcrFootingLoads Loads {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        RobotOM.IRConcrFootingResults Results {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        RobotOM.IRConcrReinforcement Reinforcement {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        RobotOM.IRConcrSteel Steel {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        RobotOM.IRConcrConcrete Concrete {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        RobotOM.IRConcrFootingCalculationOptions CalculationOptions {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        RobotOM.IRConcrFootingPattern Pattern {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The count is a short and can be set. Indexes passed to the StructureUserNo indexer are
        /// shorts too, so the list cannot be addressed beyond 32767.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        short StructureUserNoCount {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// C# callers write footing[i] to read or write one user number as an int, while other .NET
        /// languages see this indexer as StructureUserNo. The interface checks no relation between
        /// i and StructureUserNoCount.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("StructureUserNo")]
        [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        int this[[System.Runtime.InteropServices.In()] short nIdx] {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Name is read-only on a footing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743821)]
        string Name {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743821)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
        bool IsActive {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
            get;
        }
        
        /// <summary>
        /// The unique ID is read-only and 32 bits wide.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743823)]
        int UniqueId {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743823)]
            get;
        }
        
        /// <summary>
        /// The file name crosses as a BSTR. A false result is the server's answer and raises no
        /// exception, whereas a failing HRESULT does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
        bool CreateCalculationNoteRtf([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _fileName);
        
        /// <summary>
        /// DisplayDrawing, Save, CreateReinforcement and Activate take no arguments and return
        /// nothing, so their only managed failure signal is an exception on a failing HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743825)]
        void DisplayDrawing();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
        void Save();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743827)]
        void CreateReinforcement();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
        void Activate();
        
        /// <summary>
        /// The flag is marshalled as a VARIANT_BOOL by default for COM bool parameters. The int
        /// result is the server's value and is passed back unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743829)]
        int Verify([System.Runtime.InteropServices.In()] bool _showErrors);
        
        /// <summary>
        /// The caller's flag is passed through as a VARIANT_BOOL. The bool result is the server's
        /// report, apart from any exception a failing HRESULT raises.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743830)]
        bool Calculate([System.Runtime.InteropServices.In()] bool _createReinforcement);
        
        /// <summary>
        /// The selection text is a BSTR, and the result reports whether the server built the
        /// footing from it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743831)]
        bool CreateFromNodes([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _selText);
    }
}
