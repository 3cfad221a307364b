/*
 * Declares managed views of types exposed by the RobotOM COM server: integer enums whose explicit
 * values pass straight across the COM boundary, and ComImport interfaces that the runtime binds to
 * server objects by GUID. Each interface is marked dual and dispatchable, so a call can go through
 * the vtable in declaration order or late-bound through IDispatch by its DispId. Strings cross as
 * BSTRs, and object arguments and results cross as COM interface pointers held in runtime callable
 * wrappers. The types refer to one another: routes hand out per-segment factors, node servers take
 * node, case and mode numbers and return displacement data, and selections and labels are keyed by
 * the enums declared here.
 */
using System;
using System.Runtime.InteropServices;

namespace RobotOM
{
    /// <summary>
    /// The int base matches the 32-bit value sent to the server, and the values start at 1, so
    /// default(IRobotMeshRefinementType) is 0, which has no name here.
    /// </summary>
    public enum IRobotMeshRefinementType : int
    {
        I_MRT_DOUBLE = 1,
        I_MRT_TRIPLE = 2,
        I_MRT_SIMPLE = 3
    }

    /// <summary>
    /// Values run from 1 to 4, so an uninitialized field of this type holds 0, which matches no
    /// member.
    /// </summary>
    public enum IRobotMeshSurfaceFEType : int
    {
        I_MSFET_3NODE_TRIANG = 1,
        I_MSFET_4NODE_QUADRIL = 2,
        I_MSFET_6NODE_TRIANG = 3,
        I_MSFET_8NODE_QUADRIL = 4
    }

    /// <summary>
    /// The members are listed out of numeric order, but every value is explicit, so reordering them
    /// changes nothing; I_MT_COARSE is 0 and is therefore the default value.
    /// </summary>
    public enum IRobotMeshType : int
    {
        I_MT_FINE = 2,
        I_MT_COARSE = 0,
        I_MT_NORMAL = 1,
        I_MT_USER = 3
    }

    public enum IRobotMeshVolumetricFEType : int
    {
        I_MVFET_4NODE_TETRAHED = 1,
        I_MVFET_8NODE_HEXAHED = 2
    }

    /// <summary>
    /// In a ComImport interface, declaration order sets the vtable slots for early-bound calls, so
    /// inserting or reordering members changes which server method a call reaches.
    /// </summary>
    [ComImport]
    [Guid("61642592-E89C-11D4-B8AB-0050DA76755E")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotMobileCase : IRobotCase
    {
        /// <summary>
        /// The DispId identifies the member for late-bound IDispatch calls and must match the
        /// server's type library, so it stays with its method if the declaration moves.
        /// </summary>
        [DispId(1610809347)]
        int FindByFlag([In] IRobotMobileCaseFlag _mc_flag);

        /// <summary>
        /// GetRoute and SetRoute exchange the same route type, so a route can be read, changed and
        /// passed back.
        /// </summary>
        [DispId(1610809354)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotMobileCaseRoute GetRoute();
        
        [DispId(1610809355)]
        void SetRoute([In][MarshalAs(UnmanagedType.Interface)] RobotMobileCaseRoute _route);
        
        /// <summary>
        /// The argument is a plain int rather than an enum, so the compiler does not check which
        /// values are passed.
        /// </summary>
        [DispId(1610809359)]
        void SetNatureExt([In] int _rgl_action);
    }

    /// <summary>
    /// Values are 1 and 2, so the default value 0 names neither mode.
    /// </summary>
    public enum IRobotMobileCaseApplicationPlaneType : int
    {
        I_MCAPT_AUTOMATIC = 1,
        I_MCAPT_SELECTION = 2
    }

    [ComImport]
    [Guid("61642594-E89C-11D4-B8AB-0050DA76755E")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotMobileCaseComponentMngr
    {
        /// <summary>
        /// The result is a COM interface pointer for the component at the given index, wrapped for
        /// managed use.
        /// </summary>
        [DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotMobileCaseComponent Get([In] int _cmpnt_idx);
    }

    /// <summary>
    /// I_MCF_MAIN is 0, so a field of this type that was never set reads as MAIN.
    /// </summary>
    public enum IRobotMobileCaseFlag : int
    {
        I_MCF_MAIN = 0,
        I_MCF_MAX = 1,
        I_MCF_MIN = 2
    }

    [ComImport]
    [Guid("14267019-37AD-44ED-88B8-4BC236E47F9D")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotMobileCaseRoute
    {
        /// <summary>
        /// Factors are read and written per segment number, pairing with SetFactors below.
        /// </summary>
        [DispId(1610743819)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotMobileCaseSegmentFactors GetFactors([In] int segment);

        [DispId(1610743820)]
        void SetFactors([In] int segment, [In][MarshalAs(UnmanagedType.Interface)] RobotMobileCaseSegmentFactors _factors);
    }

    /// <summary>
    /// There are eight contiguous values, 0 to 7, with X, Y and Z first, as in
    /// IRobotMobilePointForceRecordValues, which stops at 5.
    /// </summary>
    public enum IRobotMobileDistributedRecordValues : int
    {
        I_MDRV_X = 0,
        I_MDRV_Y = 1,
        I_MDRV_Z = 2,
        I_MDRV_PX = 3,
        I_MDRV_PY = 4,
        I_MDRV_PZ = 5,
        I_MDRV_DX = 6,
        I_MDRV_DY = 7
    }

    public enum IRobotMobilePointForceRecordValues : int
    {
        I_MPFRV_X = 0,
        I_MPFRV_Y = 1,
        I_MPFRV_Z = 2,
        I_MPFRV_FX = 3,
        I_MPFRV_FY = 4,
        I_MPFRV_FZ = 5
    }

    /// <summary>
    /// I_MAA_BLOCK_SUBSPACE_ITERATION is 0 and so is the default value of this enum.
    /// </summary>
    public enum IRobotModalAnalysisAlgorithm : int
    {
        I_MAA_BLOCK_SUBSPACE_ITERATION = 0,
        I_MAA_SUBSPACE_ITERATION = 1,
        I_MAA_LANCZOS = 2,
        I_MAA_BASE_REDUCTION = 3,
        I_MAA_PCG_RITZ = 4,
        I_MAA_PCG = 5
    }

    [ComImport]
    [Guid("8460B0D2-9842-11D4-A395-00105ADE99A8")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotModalAnalysisBase
    {
        /// <summary>
        /// The node list goes in as one BSTR together with three direction flags, and the call
        /// returns an int.
        /// </summary>
        [DispId(1610743808)]
        int Add([In][MarshalAs(UnmanagedType.BStr)] string _nodes, [In] bool _ux, [In] bool _uy, [In] bool _uz);

        [DispId(1610743809)]
        bool Delete([In] int _idx);
        
        /// <summary>
        /// Add takes the three flags as bool, but they come back here as out int, so read them as
        /// integers rather than as true or false.
        /// </summary>
        [DispId(1610743810)]
        void Get([In] int _idx, [MarshalAs(UnmanagedType.BStr)] out string _nodes, out int _ux, out int _uy, out int _uz);
        
        /// <summary>
        /// Count is a method, not a property, so each call crosses the COM boundary again; cache it
        /// when looping.
        /// </summary>
        [DispId(1610743811)]
        int Count();
    }

    public enum IRobotModalAnalysisLimitType : int
    {
        I_MALT_PULSATION = 0,
        I_MALT_FREQUENCY = 1,
        I_MALT_PERIOD = 2
    }

    [ComImport]
    [Guid("9147DC32-A0DD-11D4-A3A2-00105ADE99A8")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotModalAnalysisLimits
    {
        /// <summary>
        /// A limit is defined by one double paired with one of the three limit types: pulsation,
        /// frequency or period.
        /// </summary>
        [DispId(1610743811)]
        void DefineLimits([In] IRobotModalAnalysisLimitType _limit_type, [In] double _value);
    }

    public enum IRobotModalAnalysisMassMatrixType : int
    {
        /// <summary>
        /// I_MAMMT_CONSISTENT is 0, the default value.
        /// </summary>
        I_MAMMT_CONSISTENT = 0,
        I_MAMMT_LUMPED_WITH_ROTATIONS = 1,
        I_MAMMT_LUMPED = 2
    }

    public enum IRobotModalAnalysisMode : int
    {
        /// <summary>
        /// I_MAM_MODAL is 0, so a field of this type that was never set means modal.
        /// </summary>
        I_MAM_MODAL = 0,
        I_MAM_SEISMIC = 1,
        I_MAM_SEISMIC_PSEUDO = 2
    }

    [ComImport]
    [Guid("9147DC34-A0DD-11D4-A3A2-00105ADE99A8")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotModalAnalysisShifts
    {
        [DispId(1610743810)]
        void SetDefault();
    }

    /// <summary>
    /// The base members come from IRobotModalAnalysisParams; the three methods here add the
    /// static-state parameters and building from a static case.
    /// </summary>
    [ComImport]
    [Guid("23B1A842-D01C-11D4-B897-0050DA76755E")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotModalWithStaticForcesAnalysisParams : IRobotModalAnalysisParams
    {
        [DispId(1610809346)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotNonlinearAnalysisParams GetStaticStateParams();
        
        [DispId(1610809347)]
        void SetStaticStateParams([In][MarshalAs(UnmanagedType.Interface)] RobotNonlinearAnalysisParams _params);
        
        /// <summary>
        /// Takes a case number and returns a bool result.
        /// </summary>
        [DispId(1610809348)]
        bool CreateFromStatic([In] int _static_case_num);
    }

    /// <summary>
    /// I_MCT_NONE (-1) and I_MCT_ALL (-2) are negative, outside the 0 to 3 range of the other
    /// members, so a loop from 0 to 3 never visits them; the default value is SRSS (0), not NONE.
    /// </summary>
    public enum IRobotModeCombinationType : int
    {
        I_MCT_NONE = -1,
        I_MCT_SRSS = 0,
        I_MCT_CQC = 1,
        I_MCT_10P = 2,
        I_MCT_2SM = 3,
        I_MCT_ALL = -2
    }

    public enum IRobotModeSelectionType : int
    {
        /// <summary>
        /// Values start at 1, so 0 names no selection type.
        /// </summary>
        I_MST_NONE = 1,
        I_MST_ALL = 2,
        I_MST_SINGLE = 3,
        I_MST_FIRST_N = 4
    }

    [ComImport]
    [Guid("79173860-0C32-11D3-98BF-0080C86BE4DF")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotMultiSelection
    {
        /// <summary>
        /// Exist returns an int, not a bool, for the given object type.
        /// </summary>
        [DispId(1610743808)]
        int Exist([In] IRobotObjectType obj_type);

        /// <summary>
        /// Set and Get both key the stored selection by IRobotObjectType, one selection per object
        /// type.
        /// </summary>
        [DispId(1610743809)]
        void Set([In] IRobotObjectType obj_type, [In][MarshalAs(UnmanagedType.Interface)] RobotSelection sel);

        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotSelection Get([In] IRobotObjectType obj_type);
    }

    [ComImport]
    [Guid("419B03C1-B850-11D3-B7AB-0050DA76755E")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotNamesArray
    {
        /// <summary>
        /// The size parameter is named Count; Get and Set below address entries by an int index.
        /// </summary>
        [DispId(1610743809)]
        void SetSize([In] int Count);
        
        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Get([In] int idx);
        
        [DispId(1610743811)]
        void Set([In] int idx, [In][MarshalAs(UnmanagedType.BStr)] string text);

        /// <summary>
        /// The second argument is the index to start from, so a search can go on after an earlier
        /// result.
        /// </summary>
        [DispId(1610743812)]
        int Find([In][MarshalAs(UnmanagedType.BStr)] string _to_find, [In] int _start_idx);
    }

    [ComImport]
    [Guid("BC4268D0-B46D-11D2-984A-0080C86BE4DF")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotNode : IRobotDataObject
    {
        /// <summary>
        /// Each label method here is keyed by IRobotLabelType: SetLabel assigns by name,
        /// GetLabelName returns the name and GetLabel returns the label object.
        /// </summary>
        [DispId(1610743809)]
        void SetLabel([In] IRobotLabelType lab_type, [In][MarshalAs(UnmanagedType.BStr)] string lab_name);

        /// <summary>
        /// HasLabel returns an int rather than a bool.
        /// </summary>
        [DispId(1610743810)]
        int HasLabel([In] IRobotLabelType lab_type);
        
        [DispId(1610743811)]
        void RemoveLabel([In] IRobotLabelType lab_type);
        
        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLabelName([In] IRobotLabelType lab_type);
        
        [DispId(1610743813)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotLabel GetLabel([In] IRobotLabelType lab_type);
        
        [DispId(1610743814)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotCollection GetLabels();

        /// <summary>
        /// SetEmitter, GetEmitter and RemoveEmitter manage the node's emitter object.
        /// </summary>
        [DispId(1610809352)]
        void SetEmitter([In][MarshalAs(UnmanagedType.Interface)] RobotEmitter emit);
        
        [DispId(1610809353)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotEmitter GetEmitter();
        
        [DispId(1610809354)]
        void RemoveEmitter();
        
        [DispId(1610809359)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotNodeSupportData GetCalcSupport();
    }

    /// <summary>
    /// The values jump from I_NARV_NR (6) to I_NARV_ALPHA (8); casting 7 to this type gives a value
    /// with no name.
    /// </summary>
    public enum IRobotNodeAuxiliaryRecordValues : int
    {
        I_NARV_FX = 0,
        I_NARV_FY = 1,
        I_NARV_FZ = 2,
        I_NARV_CX = 3,
        I_NARV_CY = 4,
        I_NARV_CZ = 5,
        I_NARV_NR = 6,
        I_NARV_ALPHA = 8,
        I_NARV_BETA = 9,
        I_NARV_GAMMA = 10
    }

    [ComImport]
    [Guid("203AE946-C29D-11D3-B7B3-0050DA76755E")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotNodeBucklingServer
    {
        /// <summary>
        /// EigenVector takes a single mode number, while EigenVectorCmb takes a mode combination
        /// type and may receive the negative NONE or ALL values.
        /// </summary>
        [DispId(1610743808)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotDisplacementData EigenVector([In] int node_num, [In] int case_num, [In] int mode_num);

        [DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotDisplacementData EigenVectorCmb([In] int node_num, [In] int _case, [In] IRobotModeCombinationType mode_cmb);
    }

    [ComImport]
    [Guid("07E84B04-C6AA-11D4-B890-0050DA76755E")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotNodeCompatibilityServer
    {
        /// <summary>
        /// Leaving out the second argument starts the search at definition index 1.
        /// </summary>
        [DispId(1610743809)]
        int FindMain([In] int _main_node, [In] int _start_def_idx = 1);
        
        /// <summary>
        /// The bar list and label name both go across as BSTRs, and the call returns a bool.
        /// </summary>
        [DispId(1610743810)]
        bool Set([In] int _node, [In][MarshalAs(UnmanagedType.BStr)] string _bar_list, [In][MarshalAs(UnmanagedType.BStr)] string _label_name);
        
        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotNodeCompatibilityDef Get([In] int _def_idx);
        
        [DispId(1610743812)]
        void Remove([In] int _def_idx);
        
        [DispId(1610743813)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotLabel GetLabel([In] int _def_idx);
        
        [DispId(1610743814)]
        int FindCompatible([In] int _compatible_node);
        
        [DispId(1610743815)]
        int Find([In] int _node, [In] int _start_def_idx = 1);
        
        [DispId(1610743816)]
        int FindLabel([In][MarshalAs(UnmanagedType.BStr)] string _label_name, [In] int _start_def_idx = 1);
    }

    /// <summary>
    /// Values 6 and 7 are unused: the translations and rotations take 0 to 5, and the angles start
    /// at 8.
    /// </summary>
    public enum IRobotNodeDisplacementRecordValues : int
    {
        I_NDRV_UX = 0,
        I_NDRV_UY = 1,
        I_NDRV_UZ = 2,
        I_NDRV_RX = 3,
        I_NDRV_RY = 4,
        I_NDRV_RZ = 5,
        I_NDRV_ALPHA = 8,
        I_NDRV_BETA = 9,
        I_NDRV_GAMMA = 10
    }

    [ComImport]
    [Guid("85EF7901-D2DB-11D2-9871-0080C86BE4DF")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotNodeDisplacementServer
    {
        [DispId(1610743808)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotDisplacementData Value([In] int node_num, [In] int case_num);
        
        /// <summary>
        /// ValueEx adds a case component argument that defaults to 1; Value takes no component.
        /// </summary>
        [DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotDisplacementData ValueEx([In] int node_num, [In] int _case, [In] int case_cmpnt = 1);
        
        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotDisplacementData DynValue([In] int node_num, [In] int case_num, [In] int _mode);
        
        /// <summary>
        /// DynValue takes one mode number, while DynCombValue takes a combination type.
        /// </summary>
        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotDisplacementData DynCombValue([In] int node_num, [In] int case_num, [In] IRobotModeCombinationType mode_cmb);
    }

    /// <summary>
    /// Values 6 and 7 are unused, and the point coordinates follow the angles at 11 to 13.
    /// </summary>
    public enum IRobotNodeForceInPointRecordValues : int
    {
        I_NFIPRV_FX = 0,
        I_NFIPRV_FY = 1,
        I_NFIPRV_FZ = 2,
        I_NFIPRV_MX = 3,
        I_NFIPRV_MY = 4,
        I_NFIPRV_MZ = 5,
        I_NFIPRV_ALPHA = 8,
        I_NFIPRV_BETA = 9,
        I_NFIPRV_GAMMA = 10,
        I_NFIPRV_POINT_X = 11,
        I_NFIPRV_POINT_Y = 12,
        I_NFIPRV_POINT_Z = 13
    }

    /// <summary>
    /// As in the displacement enum, 6 and 7 are unused, so the angles start at 8.
    /// </summary>
    public enum IRobotNodeForceRecordValues : int
    {
        I_NFRV_FX = 0,
        I_NFRV_FY = 1,
        I_NFRV_FZ = 2,
        I_NFRV_CX = 3,
        I_NFRV_CY = 4,
        I_NFRV_CZ = 5,
        I_NFRV_ALPHA = 8,
        I_NFRV_BETA = 9,
        I_NFRV_GAMMA = 10
    }

    [ComImport]
    [Guid("C0EB8034-BAD3-11D4-B884-0050DA76755E")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotNodeRigidLinkServer
    {
        /// <summary>
        /// One master node and a BSTR list of slave nodes are set under a label name, and the call
        /// returns a bool.
        /// </summary>
        [DispId(1610743809)]
        bool Set([In] int _master, [In][MarshalAs(UnmanagedType.BStr)] string _slaves, [In][MarshalAs(UnmanagedType.BStr)] string _label_name);
        
        [DispId(1610743810)]
        void RemoveSlave([In] int _slave);
        
        [DispId(1610743811)]
        int FindMaster([In] int _master);
        
        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotNodeRigidLinkDef Get([In] int _def_idx);
        
        [DispId(1610743813)]
        void Remove([In] int _def_idx);
        
        [DispId(1610743814)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotLabel GetLabel([In] int _def_idx);
        
        [DispId(1610743815)]
        int FindSlave([In] int _slave_node);
        
        [DispId(1610743816)]
        int Find([In] int _node_num);
        
        /// <summary>
        /// Leaving out the start index searches from definition 1, as in FindLabel on
        /// IRobotNodeCompatibilityServer.
        /// </summary>
        [DispId(1610743817)]
        int FindLabel([In][MarshalAs(UnmanagedType.BStr)] string _label_name, [In] int _start_def_idx = 1);
    }
}
