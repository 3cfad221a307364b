/*
 * Declares managed wrappers for COM coclasses. Each class is marked ComImport with a fixed Guid,
 * so creating or casting an instance goes through the COM runtime. Each extern method marked
 * InternalCall has no managed body; the runtime forwards the call to the unmanaged object, and the
 * DispId attributes bind members to their dispatch identifiers. The classes keep no managed
 * fields, so any state lives in the COM object they wrap. The joint classes share a SetToRobot and
 * GetFromRobot pair over an RJointConnectionInfo, while the rest expose application, kernel,
 * authentication, bar and result-server calls.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// Each class in this file is declared with ClassInterfaceType.None. No class interface is
    /// generated, so callers reach members through the listed interfaces. This class implements
    /// both IRJointGussetSimple and RJointGussetSimple, so one instance can be used through either
    /// type.
    /// </summary>
    [ComImport()]
    [Guid("01410339-4B49-11D4-B832-0050DA76755E")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RJointGussetSimpleClass : IRJointGussetSimple, RJointGussetSimple
    {

        /// <summary>
        /// SetToRobot and GetFromRobot have the same signature, one RJointConnectionInfo marked
        /// [In] and passed as an interface pointer. Both return void, so any data exchanged moves
        /// through calls on that object, and the signature does not show which way the data flows.
        /// </summary>
        [DispId(0x60020003)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetToRobot([In] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);

        [DispId(0x60020004)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetFromRobot([In] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);
    }

    /// <summary>
    /// Knee joint coclass with the same SetToRobot/GetFromRobot pair and the same dispatch
    /// identifiers as the gusset class. Code written against one joint works the same way on the
    /// other.
    /// </summary>
    [ComImport()]
    [Guid("1C8C9F91-AE18-11D3-9972-0080C86BE4DF")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RJointKneeClass : IRJointKnee, RJointKnee
    {

        [DispId(0x60020003)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetToRobot([In] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);

        [DispId(0x60020004)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetFromRobot([In] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);
    }

    /// <summary>
    /// Pinned column base coclass. Besides the shared joint pair, it adds material-name accessors
    /// and three bolt queries.
    /// </summary>
    [ComImport()]
    [Guid("64A3D935-144A-11D4-B7F8-0050DA76755E")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RJointPinnedColumnBaseClass : IRJointPinnedColumnBase, RJointPinnedColumnBase
    {

        [DispId(0x60020003)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetToRobot([In] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);

        [DispId(0x60020004)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetFromRobot([In] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);

        /// <summary>
        /// The material name is read per IRJointColumnBElementType. The returned BStr is marshaled
        /// into a managed string, so the caller receives a string instance and not a native
        /// pointer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x60030015)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string GetMaterialName([In] IRJointColumnBElementType Type);

        /// <summary>
        /// The setter takes the same element type key as GetMaterialName, so a name written for one
        /// element type is read back by passing that same type.
        /// </summary>
        [DispId(0x60030016)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetMaterialName([In] IRJointColumnBElementType Type, [In] [MarshalAs(UnmanagedType.BStr)] string input);

        /// <summary>
        /// The three bolt queries all take one int, from_anchors_base. Each result is a new COM
        /// interface reference: the names and classes come back as RobotNamesArray, and the
        /// dimensions as RobotValuesArray.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030020)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern RobotNamesArray BoltsDimensionNamesVector([In] int from_anchors_base);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030021)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern RobotNamesArray BoltsClassVector([In] int from_anchors_base);

        /// <summary>
        /// Unlike the two name-returning queries, this one returns numbers in a RobotValuesArray.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030022)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern RobotValuesArray BoltsDimensionsVector([In] int from_anchors_base);
    }

    /// <summary>
    /// Profile joint coclass. It has no SetToRobot/GetFromRobot pair; it exposes only editing entry
    /// points, keyed by a connection type or a component type.
    /// </summary>
    [ComImport()]
    [Guid("0F2ADCA2-C1F0-11D3-B7B2-0050DA76755E")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RJointProfileClass : IRJointProfile, RJointProfile
    {

        [DispId(0x60020008)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Edit([In] IRJointConnectionType ctype);

        /// <summary>
        /// EditComponent takes an IRJointComponentType and not the IRJointConnectionType that Edit
        /// takes, so passing the wrong enumeration does not compile.
        /// </summary>
        [DispId(0x6002000B)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EditComponent([In] IRJointComponentType ctype);
    }

    [ComImport()]
    [Guid("CFF9DD55-35FF-11D4-B817-0050DA76755E")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RJointTubeClass : IRJointTube, RJointTube
    {

        [DispId(0x60020003)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetToRobot([In] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);

        [DispId(0x60020004)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetFromRobot([In] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);
    }

    [ComImport()]
    [Guid("C135B0E9-2714-11D4-B808-0050DA76755E")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RJointWithAnglesClass : IRJointWithAngles, RJointWithAngles
    {

        [DispId(0x60020003)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetToRobot([In] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);

        [DispId(0x60020004)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetFromRobot([In] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);
    }

    /// <summary>
    /// Add-in manager coclass with a single method that takes an add-in id and a command id and
    /// returns an int.
    /// </summary>
    [ComImport()]
    [Guid("D46F4971-E2C0-11D2-9892-0080C86BE4DF")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotAddInMngrClass : IRobotAddInMngr, RobotAddInMngr
    {

        [DispId(0x60020000)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int InstallCommand([In] int add_in_id, [In] int cmd_id);
    }

    /// <summary>
    /// FCanCreate marks the coclass as creatable, so a client can instantiate it directly rather
    /// than only receiving it from another call.
    /// </summary>
    [ComImport()]
    [Guid("49F36B03-24CC-11D4-B804-0050DA76755E")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotAddInRegistrarClass : IRobotAddInRegistrar, RobotAddInRegistrar
    {

        /// <summary>
        /// Register reports its outcome as a bool. Unregister returns nothing, so a caller learns
        /// no result from it through this signature.
        /// </summary>
        [DispId(0x60020008)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Register();

        [DispId(0x60020009)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Unregister();

        /// <summary>
        /// InstallMenu pairs a menu name string with a RobotCmdList of options and returns a bool
        /// outcome.
        /// </summary>
        [DispId(0x6002000A)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool InstallMenu([In] [MarshalAs(UnmanagedType.BStr)] string menu_name, [In] [MarshalAs(UnmanagedType.Interface)] RobotCmdList options);
    }

    /// <summary>
    /// Result server with one query that returns a RobotFootfallResults object for a node number
    /// and a case number.
    /// </summary>
    [ComImport()]
    [Guid("5D2C16E3-41F0-11D4-B823-0050DA76755E")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotAdvancedResultServerClass : IRobotAdvancedResultServer, RobotAdvancedResultServer
    {

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020006)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern RobotFootfallResults FootfallValue([In] int _node, [In] int _case);
    }

    /// <summary>
    /// FHidden hides this coclass from type-library browsers, although it can still be bound
    /// through its interfaces.
    /// </summary>
    [ComImport()]
    [Guid("938F2032-20CE-4717-864B-28497715B8F3")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotAppAuthenticateServiceClass : IRobotAuthenticateService, RobotAppAuthenticateService
    {

        /// <summary>
        /// Hello is the only member here that yields a _client_id, which OpenSession and
        /// CloseSession both take. A caller therefore calls Hello first, then opens and later
        /// closes a session with that id. All three results of Hello come back through out
        /// parameters, and the challenge string is marshaled from a BStr.
        /// </summary>
        [DispId(0x60020000)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Hello([In] [MarshalAs(UnmanagedType.BStr)] string client_name, out int _client_id, out int _key_idx, [MarshalAs(UnmanagedType.BStr)] out string _challenge);

        /// <summary>
        /// OpenSession returns void, so any refusal can only reach the caller as an exception
        /// raised from the failing COM call.
        /// </summary>
        [DispId(0x60020001)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OpenSession([In] int _client_id, [In] [MarshalAs(UnmanagedType.BStr)] string _passwd);

        [DispId(0x60020002)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CloseSession([In] int _client_id);
    }

    /// <summary>
    /// Hidden kernel coclass holding project lifecycle calls. Creation and opening report a bool,
    /// while both save calls return void.
    /// </summary>
    [ComImport()]
    [Guid("DCC52080-0D6C-11D5-B8D2-0050DA76755E")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotAppKernelClass : IRobotKernel, RobotAppKernel
    {

        [DispId(0x60020007)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool ProjectNew([In] IRobotProjectType _prj_type);

        /// <summary>
        /// ProjectOpen and ProjectSaveAs take a file path as a BStr, and ProjectSave takes none.
        /// </summary>
        [DispId(0x60020008)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool ProjectOpen([In] [MarshalAs(UnmanagedType.BStr)] string _file_path);

        [DispId(0x60020009)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ProjectSave();

        [DispId(0x6002000A)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ProjectSaveAs([In] [MarshalAs(UnmanagedType.BStr)] string _file_path);

        /// <summary>
        /// GetExtension returns an IDispatch marshaled as object. A caller must cast or late-bind
        /// the result, and the shown signature does not say what type comes back for a given
        /// _extmdl_name.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(0x6002000B)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object GetExtension([In] [MarshalAs(UnmanagedType.BStr)] string _extmdl_name);

        /// <summary>
        /// ProjectNewFromTemplate takes a template file path, while ProjectNew takes an
        /// IRobotProjectType; both return a bool.
        /// </summary>
        [DispId(0x6002000D)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool ProjectNewFromTemplate([In] [MarshalAs(UnmanagedType.BStr)] string _tmpl_file);
    }

    /// <summary>
    /// Creatable application coclass. It also implements INavigatorAppClient, whose Connect method
    /// is declared alongside the application members.
    /// </summary>
    [ComImport()]
    [Guid("F7870790-CDE5-11D1-8FF1-00A02447BAAE")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotApplicationClass : IRobotApplication, RobotApplication, INavigatorAppClient
    {

        /// <summary>
        /// Quit takes an IRobotQuitOption to choose how the application ends, and it returns void.
        /// </summary>
        [DispId(0x60020008)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Quit([In] IRobotQuitOption quit_option);

        /// <summary>
        /// The Project, ProgramVersion and Preferences properties are read-only. Each getter
        /// carries a return marshaling attribute and no DispId.
        /// </summary>
        public virtual extern RobotProject Project { [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Interactive is typed as an int with both get and set, not as a bool.
        /// </summary>
        public virtual extern int Interactive { get; set; }

        public virtual extern string ProgramVersion { [return: MarshalAs(UnmanagedType.BStr)] get; }

        public virtual extern IRobotPreferences Preferences { [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// In Connect, Embeded is optional and defaults to true when omitted. pInput is optional
        /// and has no default value attribute. NavigatorApplication and pInput are both passed as
        /// IDispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Connect([In] [MarshalAs(UnmanagedType.IDispatch)] object NavigatorApplication, [In] [MarshalAs(UnmanagedType.BStr)] string ProductId, [In] [MarshalAs(UnmanagedType.BStr)] string Caption, [In] [Optional] [DefaultParameterValue(true)] bool Embeded, [In] [Optional] [MarshalAs(UnmanagedType.IDispatch)] object pInput);
    }

    /// <summary>
    /// Buckling result server with two queries. CriticalCoef takes a case and a mode, and
    /// EigenValue also needs a bar number.
    /// </summary>
    [ComImport()]
    [Guid("203AE943-C29D-11D3-B7B3-0050DA76755E")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotBarBucklingServerClass : IRobotBarBucklingServer, RobotBarBucklingServer
    {

        /// <summary>
        /// CriticalCoef returns a plain double, while EigenValue returns a RobotBarBucklingData
        /// object.
        /// </summary>
        [DispId(0x60020000)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double CriticalCoef([In] int case_num, [In] int mode_num);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020001)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern RobotBarBucklingData EigenValue([In] int bar_num, [In] int case_num, [In] int mode_num);
    }

    /// <summary>
    /// Bar coclass. Its label members are all keyed by IRobotLabelType, and its geometry members
    /// change or query section, offset and orientation.
    /// </summary>
    [ComImport()]
    [Guid("97185C22-BC4A-11D2-9854-0080C86BE4DF")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotBarClass : IRobotBar, RobotBar
    {

        [DispId(0x60020001)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetLabel([In] IRobotLabelType lab_type, [In] [MarshalAs(UnmanagedType.BStr)] string lab_name);

        /// <summary>
        /// HasLabel returns an int and not a bool, so callers test the value rather than use it
        /// directly as a condition.
        /// </summary>
        [DispId(0x60020002)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int HasLabel([In] IRobotLabelType lab_type);

        [DispId(0x60020003)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveLabel([In] IRobotLabelType lab_type);

        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x60020004)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string GetLabelName([In] IRobotLabelType lab_type);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020005)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IRobotLabel GetLabel([In] IRobotLabelType lab_type);

        /// <summary>
        /// GetLabels returns an IRobotCollection, the interface that RobotBarCollectionClass in
        /// this file also implements.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020006)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IRobotCollection GetLabels();

        /// <summary>
        /// SetSection and SetOffset share a shape: a name as a BStr plus a _reverse bool.
        /// </summary>
        [DispId(0x60030010)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetSection([In] [MarshalAs(UnmanagedType.BStr)] string _section_name, [In] bool _reverse);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030017)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern RobotSelection GetSimpleBars();

        [DispId(0x6003001A)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetOffset([In] [MarshalAs(UnmanagedType.BStr)] string _offset_name, [In] bool _reverse);

        [DispId(0x6003001B)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ChangeOrientation();

        [DispId(0x6003001C)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetOrientation([In] IRobotGeoCoordinateAxisSense _dir);

        /// <summary>
        /// GetLocalMtx returns nine doubles through out parameters named _m00 to _m22, a
        /// three-by-three matrix indexed by the two digits. Every argument must be supplied as an
        /// out variable.
        /// </summary>
        [DispId(0x6003001F)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetLocalMtx(out double _m00, out double _m01, out double _m02, out double _m10, out double _m11, out double _m12, out double _m20, out double _m21, out double _m22);

        /// <summary>
        /// CalcGamma takes the three components of a local Z vector and returns one double.
        /// </summary>
        [DispId(0x60030020)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double CalcGamma([In] double _local_Z_x, [In] double _local_Z_y, [In] double _local_Z_z);

        /// <summary>
        /// GetElemsData returns void and fills the RobotBarElementDataSet passed as _ret_data, so
        /// the caller must create that object before the call.
        /// </summary>
        [DispId(0x60030024)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetElemsData([In] [MarshalAs(UnmanagedType.Interface)] RobotBarElementDataSet _ret_data);
    }

    /// <summary>
    /// Collection coclass. It implements IRobotCollection together with RobotBarCollection.
    /// </summary>
    [ComImport()]
    [Guid("97185C23-BC4A-11D2-9854-0080C86BE4DF")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotBarCollectionClass : IRobotCollection, RobotBarCollection
    {
        public virtual extern int Count { get; }


        /// <summary>
        /// Get returns an IDispatch as object, so callers cast each element to the wrapper they
        /// expect. Count is the only size information exposed.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object Get([In] int idx);
    }

    /// <summary>
    /// Deflection result server. Every query returns a RobotBarDeflectionData, and they differ only
    /// in which of bar, case, mode, position, combination and case component they take.
    /// </summary>
    [ComImport()]
    [Guid("7E348603-B787-11D3-B7AA-0050DA76755E")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotBarDeflectionServerClass : IRobotBarDeflectionServer, RobotBarDeflectionServer
    {

        /// <summary>
        /// Value samples a bar at a double position pos, while MaxValue drops pos and takes only
        /// the bar and case.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020000)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern RobotBarDeflectionData Value([In] int bar_num, [In] int case_num, [In] double pos);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020001)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern RobotBarDeflectionData MaxValue([In] int bar_num, [In] int case_num);

        /// <summary>
        /// The Dyn variants add a mode_num. The DynComb variants replace the mode with an
        /// IRobotModeCombinationType.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020002)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern RobotBarDeflectionData DynValue([In] int bar_num, [In] int case_num, [In] int mode_num, [In] double pos);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020003)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern RobotBarDeflectionData DynCombValue([In] int bar_num, [In] int case_num, [In] double pos, [In] IRobotModeCombinationType cmb);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020004)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern RobotBarDeflectionData DynMaxValue([In] int bar_num, [In] int case_num, [In] int mode_num);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020005)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern RobotBarDeflectionData DynCombMaxValue([In] int bar_num, [In] int case_num, [In] IRobotModeCombinationType cmb);

        /// <summary>
        /// ValueEx and MaxValueEx extend Value and MaxValue with an int case_cmpnt placed after
        /// case_num.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020006)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern RobotBarDeflectionData ValueEx([In] int bar_num, [In] int case_num, [In] int case_cmpnt, [In] double pos);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020007)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern RobotBarDeflectionData MaxValueEx([In] int bar_num, [In] int case_num, [In] int case_cmpnt);
    }
}
