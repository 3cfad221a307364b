/*
 * Declares managed views of COM interfaces, plus the enums passed through them, for the RobotOM
 * object model. They cover load-case code combinations, command lists, component creation, generic
 * collections and labelled data objects. Every interface is marked ComImport with a fixed Guid, so
 * none of these members runs managed code: calls go through the runtime's COM wrappers to an
 * external object. Arguments cross the boundary as ints, enum values, doubles, shorts and BSTR
 * strings. Results that are other interfaces come back either as typed wrappers or as IDispatch
 * objects that the caller must cast.
 */
namespace RobotOM {
    /// <summary>
    /// TypeLibVar(64) is TypeLibVarFlags.FHidden, so GRILLAGE and SLAB_ANALYSIS are marked hidden
    /// in the type library but remain ordinary members in C#. TRAPEZOIDAL is 0, so it is also the
    /// value of an unset field of this type.
    /// </summary>
    public enum IRobotCladdingMethod{
        I_CM_TRAPEZOIDAL = 0,
        [System.Runtime.InteropServices.TypeLibVar(64)]
        I_CM_GRILLAGE = 1,
        [System.Runtime.InteropServices.TypeLibVar(64)]
        I_CM_SLAB_ANALYSIS = 2
    }

    /// <summary>
    /// XY is its own member, not a flag combination: I_CT_X | I_CT_Y is 0 | 1 = 1, which is I_CT_Y.
    /// Pass I_CT_XY (2) rather than OR-ing the other two.
    /// </summary>
    public enum IRobotCladdingType{
        I_CT_X = 0,
        I_CT_Y = 1,
        I_CT_XY = 2
    }

    /// <summary>
    /// ComImport with this Guid binds the interface to an existing COM interface ID.
    /// TypeLibType(4160) is 0x1040, which is FDispatchable | FDual, so the object can be reached
    /// through its vtable or through IDispatch. The runtime maps declared members to vtable slots
    /// in source order, so reordering or inserting members here shifts every later call.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("CE4DE4E4-1114-11D4-B7F6-0050DA76755E")]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    public interface IRobotCmdList{
        /// <summary>
        /// Both parameters are inbound only; cmd_name is marshaled as a BSTR. The int result comes
        /// straight from the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        int New(
            [System.Runtime.InteropServices.In()]int cmd_id,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string cmd_name
        );
        
        /// <summary>
        /// The returned pointer is marshaled as an interface and wrapped in a runtime callable
        /// wrapper typed as RobotCmdInfo. idx selects the entry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743810)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotCmdInfo Get([System.Runtime.InteropServices.In()]int idx);
        
    }

    /// <summary>
    /// Contiguous values 0 to 13. These values form the second key of SetCoeff and GetCoeff, so
    /// each action can hold one double per member here.
    /// </summary>
    public enum IRobotCodeCmbActionCoeffType{
        I_CCACT_GU_MAX = 0,
        I_CCACT_GU_MIN = 1,
        I_CCACT_GS = 2,
        I_CCACT_GA = 3,
        I_CCACT_PSI0_1 = 4,
        I_CCACT_PSI0_2 = 5,
        I_CCACT_PSI0_3 = 6,
        I_CCACT_PSI0_N = 7,
        I_CCACT_PSI1 = 8,
        I_CCACT_PSI2_1 = 9,
        I_CCACT_PSI2_N = 10,
        I_CCACT_PSIK = 11,
        I_CCACT_KSI_MAX = 12,
        I_CCACT_KSI_MIN = 13
    }

    /// <summary>
    /// Actions are addressed by an int idx. For each idx the interface exposes a nature, a name,
    /// and a double keyed by IRobotCodeCmbActionCoeffType.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("2E0F6BB4-5190-11D4-B83E-0050DA76755E")]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    public interface IRobotCodeCmbActionServer{
        /// <summary>
        /// The pair (idx, coeff_type) selects one coefficient slot. Because the enum is int-based,
        /// passing I_CCACT_GS sends the integer 2 across the boundary.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        void SetCoeff(
            [System.Runtime.InteropServices.In()]int idx,
            [System.Runtime.InteropServices.In()]IRobotCodeCmbActionCoeffType coeff_type,
            [System.Runtime.InteropServices.In()]double coeff_val
        );
        
        /// <summary>
        /// Reads with the same two keys that SetCoeff writes with; the double is returned by value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743810)]
        double GetCoeff(
            [System.Runtime.InteropServices.In()]int idx,
            [System.Runtime.InteropServices.In()]IRobotCodeCmbActionCoeffType coeff_type
        );
        
        /// <summary>
        /// Creates an action from a case nature and a BSTR name and returns an int. The other
        /// members of this interface are addressed by an int idx.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743811)]
        int New(
            [System.Runtime.InteropServices.In()]IRobotCaseNature case_nature,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string _name
        );
        
        /// <summary>
        /// Takes only the index. Nothing is returned, so a failure can surface only as a COM
        /// exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743812)]
        void Remove([System.Runtime.InteropServices.In()]int idx);
        
        /// <summary>
        /// GetNature and SetNature form a read and write pair over the same idx.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743813)]
        IRobotCaseNature GetNature([System.Runtime.InteropServices.In()]int idx);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743814)]
        void SetNature(
            [System.Runtime.InteropServices.In()]int idx,
            [System.Runtime.InteropServices.In()]IRobotCaseNature case_nat
        );
        
        /// <summary>
        /// The returned BSTR is converted to a managed string, and the marshaler frees the native
        /// copy.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743815)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetName([System.Runtime.InteropServices.In()]int idx);
        
        /// <summary>
        /// Mirrors GetName; _name goes inbound as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743816)]
        void SetName(
            [System.Runtime.InteropServices.In()]int idx,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string _name
        );
        
    }

    /// <summary>
    /// The four categories appear in the same order as the four short coefficient parameters of
    /// IRobotCodeCmbCombs.New: dead, live, accidental, seismic.
    /// </summary>
    public enum IRobotCodeCmbCombPartType{
        I_CCCPT_DEAD = 0,
        I_CCCPT_LIVE = 1,
        I_CCCPT_ACCIDENTAL = 2,
        I_CCCPT_SEISMIC = 3
    }

    /// <summary>
    /// Numbering starts at 1, so 0, which is the default of an unset field, matches no member, and
    /// Enum.IsDefined returns false for it. Always assign a value explicitly.
    /// </summary>
    public enum IRobotCodeCmbCombType{
        I_CCCT_STANDARD = 1,
        I_CCCT_SEISMIC = 2,
        I_CCCT_ACCIDENTAL = 3,
        I_CCCT_RARE = 4,
        I_CCCT_FREQUENT = 5,
        I_CCCT_QUASI_PERM = 6,
        I_CCCT_USER = 7,
        I_CCCT_FUNDAMENTAL = 8,
        I_CCCT_SIMPLIFIED = 9,
        I_CCCT_EXTREMAL = 10
    }

    /// <summary>
    /// Combinations are addressed by int idx. Get and Set exchange the same seven values, so an
    /// edit is Get, change the fields, then Set with the same idx.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("2E0F6BB6-5190-11D4-B83E-0050DA76755E")]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    public interface IRobotCodeCmbCombs{
        /// <summary>
        /// The four coefficients are 16-bit shorts, range -32768 to 32767. An int variable needs an
        /// explicit cast, for example (short)2. lim_state and cmb_type travel as their integer
        /// values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        int New(
            [System.Runtime.InteropServices.In()]IRobotLimitState lim_state,
            [System.Runtime.InteropServices.In()]IRobotCodeCmbCombType cmb_type,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string _name,
            [System.Runtime.InteropServices.In()]short dead_coeff,
            [System.Runtime.InteropServices.In()]short live_coeff,
            [System.Runtime.InteropServices.In()]short acc_coeff,
            [System.Runtime.InteropServices.In()]short seis_coeff
        );
        
        /// <summary>
        /// All seven results are out parameters, so the caller declares locals for each. The C#
        /// compiler treats them as assigned after the call, and _name arrives as a converted BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743810)]
        void Get(
            [System.Runtime.InteropServices.In()]int idx,
            out IRobotLimitState limit_state,
            out IRobotCodeCmbCombType cmb_type,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]out string _name,
            out short dead_coef,
            out short live_coef,
            out short acc_coef,
            out short seis_coef
        );
        
        /// <summary>
        /// Takes idx followed by the same seven fields that Get returns, in the same order, so
        /// values read by Get can be passed straight back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743811)]
        void Set(
            [System.Runtime.InteropServices.In()]int idx,
            [System.Runtime.InteropServices.In()]IRobotLimitState limit_state,
            [System.Runtime.InteropServices.In()]IRobotCodeCmbCombType cmb_type,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string _name,
            [System.Runtime.InteropServices.In()]short dead_coef,
            [System.Runtime.InteropServices.In()]short live_coef,
            [System.Runtime.InteropServices.In()]short acc_coef,
            [System.Runtime.InteropServices.In()]short seis_coef
        );
        
        /// <summary>
        /// Removes by index only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743812)]
        void Remove([System.Runtime.InteropServices.In()]int idx);
        
    }

    /// <summary>
    /// A single Get(idx) returns a RobotCodeCmbFactor wrapper, marshaled as an interface pointer.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("90DF0B34-37CD-11D4-B819-0050DA76755E")]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    public interface IRobotCodeCmbComponent{
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotCodeCmbFactor Get([System.Runtime.InteropServices.In()]int idx);
        
    }

    /// <summary>
    /// This is the first step of a two-step lookup. Get(cmb_idx) returns a RobotCodeCmbComponent,
    /// whose own Get(idx) then yields factors.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("0F7217B2-2743-11D4-B808-0050DA76755E")]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    public interface IRobotCodeCmbComponentMngr{
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotCodeCmbComponent Get([System.Runtime.InteropServices.In()]int cmb_idx);
        
    }

    /// <summary>
    /// Source order is not numeric order: REACTIONS is 35 and sits between SXX_MAX (12) and SIGMA_X
    /// (13). Values 15 to 34 and 0 have no member. Only the numbers cross the COM boundary, so
    /// renumbering breaks callers.
    /// </summary>
    public enum IRobotCodeCmbDecidingValueType{
        I_CCDVT_FX = 1,
        I_CCDVT_FY = 2,
        I_CCDVT_FZ = 3,
        I_CCDVT_MX = 4,
        I_CCDVT_MY = 5,
        I_CCDVT_MZ = 6,
        I_CCDVT_UX = 7,
        I_CCDVT_UY = 8,
        I_CCDVT_UZ = 9,
        I_CCDVT_FXX_MAX = 10,
        I_CCDVT_MXX_MAX = 11,
        I_CCDVT_SXX_MAX = 12,
        I_CCDVT_REACTIONS = 35,
        I_CCDVT_SIGMA_X = 13,
        I_CCDVT_DEFLECTION = 14
    }

    /// <summary>
    /// MAIN is 3 while MAX is 0 and MIN is 1; 2 has no member. An unset field therefore reads as
    /// I_CCF_MAX.
    /// </summary>
    public enum IRobotCodeCmbFlag{
        I_CCF_MAIN = 3,
        I_CCF_MAX = 0,
        I_CCF_MIN = 1
    }

    /// <summary>
    /// Two select/query pairs, one keyed by deciding value type and one by combination index. In
    /// COM interop a bool parameter or return marshals as VARIANT_BOOL by default.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("2E0F6BB8-5190-11D4-B83E-0050DA76755E")]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    public interface IRobotCodeCmbGenerationParams{
        /// <summary>
        /// _select true or false sets the state for one deciding value; IsDecidingValueSelected
        /// reads it back with the same key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743826)]
        void SelectDecidingValue(
            [System.Runtime.InteropServices.In()]IRobotCodeCmbDecidingValueType dvalue,
            [System.Runtime.InteropServices.In()]bool _select
        );
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743827)]
        bool IsDecidingValueSelected([System.Runtime.InteropServices.In()]IRobotCodeCmbDecidingValueType dvalue);
        
        /// <summary>
        /// Keyed by an int combination index rather than an enum; IsCombinationSelected queries the
        /// same kind of index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743828)]
        void SelectCombination(
            [System.Runtime.InteropServices.In()]int cmb_idx,
            [System.Runtime.InteropServices.In()]bool _select
        );
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743829)]
        bool IsCombinationSelected([System.Runtime.InteropServices.In()]int cmd_idx);
        
    }

    /// <summary>
    /// NONE is 0, so an unset field of this type means no generation.
    /// </summary>
    public enum IRobotCodeCmbGenerationType{
        I_CCGT_NONE = 0,
        I_CCGT_SIMPLIFIED = 1,
        I_CCGT_FULL = 2
    }

    /// <summary>
    /// Add(case_num) reports a bool result per case, AddAll takes no arguments, and IsFull returns
    /// a bool. All three act on the group this wrapper was obtained for.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("2E0F6BBA-5190-11D4-B83E-0050DA76755E")]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    public interface IRobotCodeCmbGroup{
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743812)]
        bool Add([System.Runtime.InteropServices.In()]int case_num);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743813)]
        void AddAll();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743814)]
        bool IsFull();
        
    }

    /// <summary>
    /// Organised as rows, each with one operator and a list of groups. Row-level members take
    /// row_idx; within a row, grp_idx is a position and grp_number is the value stored at that
    /// position.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("2E0F6BBE-5190-11D4-B83E-0050DA76755E")]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    public interface IRobotCodeCmbGroupRelation{
        /// <summary>
        /// Gives the number of group positions in a row, which bounds the grp_idx used by GetGroup
        /// and SetGroup.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743810)]
        int GetGroupCount([System.Runtime.InteropServices.In()]int row_idx);
        
        /// <summary>
        /// Returns the int stored at position grp_idx of row row_idx. This is the same kind of
        /// value that SetGroup and AddGroup take as grp_number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743811)]
        int GetGroup(
            [System.Runtime.InteropServices.In()]int row_idx,
            [System.Runtime.InteropServices.In()]int grp_idx
        );
        
        /// <summary>
        /// Overwrites the value at an existing position, whereas AddGroup takes no position and
        /// appends a group number to the row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743812)]
        void SetGroup(
            [System.Runtime.InteropServices.In()]int row_idx,
            [System.Runtime.InteropServices.In()]int grp_idx,
            [System.Runtime.InteropServices.In()]int grp_number
        );
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743813)]
        void AddGroup(
            [System.Runtime.InteropServices.In()]int row_idx,
            [System.Runtime.InteropServices.In()]int grp_number
        );
        
        /// <summary>
        /// SetOperator and GetOperator read and write the one operator held per row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743814)]
        void SetOperator(
            [System.Runtime.InteropServices.In()]int row_idx,
            [System.Runtime.InteropServices.In()]IRobotCodeCmbOperator oper_id
        );
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743815)]
        IRobotCodeCmbOperator GetOperator([System.Runtime.InteropServices.In()]int row_idx);
        
        /// <summary>
        /// A row starts with an operator; its int result is returned from the COM object, and
        /// groups are added afterwards with AddGroup.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743816)]
        int NewRow([System.Runtime.InteropServices.In()]IRobotCodeCmbOperator oper_id);
        
        /// <summary>
        /// RemoveRow deletes one row by index, while Clear takes no arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743817)]
        void RemoveRow([System.Runtime.InteropServices.In()]int row_idx);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743818)]
        void Clear();
        
    }

    /// <summary>
    /// Get returns the relation for a case nature. Set takes an object of that same
    /// RobotCodeCmbGroupRelation type, so relations can be read, edited through their row members,
    /// and passed back.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("2E0F6BC0-5190-11D4-B83E-0050DA76755E")]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    public interface IRobotCodeCmbGroupRelationServer{
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743808)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotCodeCmbGroupRelation Get([System.Runtime.InteropServices.In()]IRobotCaseNature rel_nature);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        void Set([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]RobotCodeCmbGroupRelation rel_def);
        
    }

    /// <summary>
    /// Groups are keyed by nature plus number: New takes a nature, an operator and a case_list
    /// string and returns an int, and Get takes a nature and grp_number.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("2E0F6BBC-5190-11D4-B83E-0050DA76755E")]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    public interface IRobotCodeCmbGroupServer{
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743808)]
        int New(
            [System.Runtime.InteropServices.In()]IRobotCaseNature grp_nature,
            [System.Runtime.InteropServices.In()]IRobotCodeCmbOperator oper,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string case_list
        );
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotCodeCmbGroup Get(
            [System.Runtime.InteropServices.In()]IRobotCaseNature grp_nature,
            [System.Runtime.InteropServices.In()]int grp_number
        );
        
        /// <summary>
        /// Takes a case number and returns an int, so it goes from a case to a group rather than
        /// the other way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743810)]
        int FindByCase([System.Runtime.InteropServices.In()]int case_num);
        
        /// <summary>
        /// The count is per nature, matching the nature-plus-number key used by Get.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743811)]
        int GetCount([System.Runtime.InteropServices.In()]IRobotCaseNature grp_nature);
        
    }

    /// <summary>
    /// AND is 0, so an unset operator field reads as AND.
    /// </summary>
    public enum IRobotCodeCmbOperator{
        I_CCO_AND = 0,
        I_CCO_EXCLUSIVE_OR = 1,
        I_CCO_AND_OR = 2
    }

    /// <summary>
    /// Derives from IRobotCase, so a wrapper of this type can be used wherever IRobotCase is
    /// expected. FindByFlag adds a lookup that takes an IRobotCodeCmbFlag and returns an int.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("0F7217B4-2743-11D4-B808-0050DA76755E")]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    public interface IRobotCodeCombination : IRobotCase{
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809349)]
        int FindByFlag([System.Runtime.InteropServices.In()]IRobotCodeCmbFlag cmb_flag);
        
    }

    /// <summary>
    /// Generate takes no arguments and returns nothing. Whatever it reads and produces lives in the
    /// COM object's state and has to be read through the other interfaces.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("63DEEDA2-4113-11D4-B822-0050DA76755E")]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    public interface IRobotCodeCombinationEngine{
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        void Generate();
        
    }

    /// <summary>
    /// Register and Unregister take no arguments and return nothing; any failure surfaces as a COM
    /// exception.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("498EB680-CF3B-11D3-B7C0-0050DA76755E")]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    public interface IRobotCodeRegistrar{
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743818)]
        void Register();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743819)]
        void Unregister();
        
    }

    /// <summary>
    /// CODE_COMBINATIONS is 9 but is listed before SNOW_WIND_LOADS (6); the values run 0 to 9 with
    /// no gap. Compare by value, not by declaration position.
    /// </summary>
    public enum IRobotCodeType{
        I_CT_STEEL_STRUCTURES = 0,
        I_CT_STEEL_CONNECTIONS = 1,
        I_CT_TIMBER_STRUCTURES = 2,
        I_CT_RC_REAL_REINF = 3,
        I_CT_RC_THEORETICAL_REINF = 4,
        I_CT_FOUNDATIONS_DESIGN = 5,
        I_CT_CODE_COMBINATIONS = 9,
        I_CT_SNOW_WIND_LOADS = 6,
        I_CT_SEISMIC_LOADS = 7,
        I_CT_MOVING_LOADS = 8
    }

    /// <summary>
    /// A generic indexed collection whose Get has a fixed DispId of 2 and returns items as
    /// IDispatch objects.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("93ED3020-A634-11D2-9840-0080C86BE4DF")]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    public interface IRobotCollection{
        /// <summary>
        /// The item comes back as a plain object wrapping IDispatch. The caller must cast it to the
        /// expected interface, and a cast to an interface the object does not support throws
        /// InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object Get([System.Runtime.InteropServices.In()]int idx);
        
        // Called by the parts; the id is not known.
        int Count { get; }
    }

    /// <summary>
    /// Names share values: EFF and ULS are both 0, DEP and SLS both 1, ACC and ALS both 2. The
    /// first three carry the hidden flag. Because of the shared values, I_CBT_EFF == I_CBT_ULS is
    /// true, and ToString on 0 may return either name, so do not key on the text.
    /// </summary>
    public enum IRobotCombinationType{
        [System.Runtime.InteropServices.TypeLibVar(64)]
        I_CBT_EFF = 0,
        [System.Runtime.InteropServices.TypeLibVar(64)]
        I_CBT_DEP = 1,
        [System.Runtime.InteropServices.TypeLibVar(64)]
        I_CBT_ACC = 2,
        I_CBT_SPC = 3,
        I_CBT_ULS = 0,
        I_CBT_SLS = 1,
        I_CBT_ALS = 2
    }

    /// <summary>
    /// Builds components on request and returns them as IDispatch objects, which the caller casts
    /// to the interface matching the requested type.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("6DE0ABA2-D580-11D4-B89D-0050DA76755E")]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    public interface IRobotComponentFactory{
        /// <summary>
        /// Takes an IRobotComponentType value; for example, I_CT_GEO_POINT_3D sends 6.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743808)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object Create([System.Runtime.InteropServices.In()]IRobotComponentType _cmpnt_type);
        
        /// <summary>
        /// _cmpnt_type is a plain int rather than IRobotComponentType, so numbers with no enum
        /// member can be passed. The meaning of those numbers depends on _extmdl_name, which goes
        /// inbound as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object CreateExt(
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string _extmdl_name,
            [System.Runtime.InteropServices.In()]int _cmpnt_type
        );
        
    }

    /// <summary>
    /// Values are grouped in three blocks: 1 to 19, 29 to 57, and the joint loads at 201 to 211. No
    /// member exists for 0, for 20 to 28, or for 58 to 200, so a default field of this type holds
    /// an unnamed value.
    /// </summary>
    public enum IRobotComponentType{
        I_CT_VALUES_ARRAY = 1,
        I_CT_NUMBERS_ARRAY = 2,
        I_CT_NAMES_ARRAY = 3,
        I_CT_OBJECTS_ARRAY = 4,
        I_CT_GEO_POINT_2D = 5,
        I_CT_GEO_POINT_3D = 6,
        I_CT_GEO_CURVE_DIV = 7,
        I_CT_GEO_SEGMENT = 8,
        I_CT_GEO_SEGMENT_LINE = 9,
        I_CT_GEO_SEGMENT_ARC = 10,
        I_CT_GEO_OBJECT = 11,
        I_CT_GEO_POLYLINE = 12,
        I_CT_GEO_CONTOUR = 13,
        I_CT_GEO_ARC = 14,
        I_CT_GEO_CIRCLE = 15,
        I_CT_GEO_SEGMENT_COLLECTION = 16,
        I_CT_GEO_POINT_3D_COLLECTION = 17,
        I_CT_GEO_LAYER = 18,
        I_CT_EMITTER = 19,
        I_CT_JOINT_LOAD = 201,
        I_CT_JOINT_KNEE_LOAD = 202,
        I_CT_JOINT_ANGLE_LOAD = 203,
        I_CT_JOINT_TUBE_LOAD = 204,
        I_CT_JOINT_PINNED_LOAD = 205,
        I_CT_JOINT_FIXED_LOAD = 206,
        I_CT_JOINT_GUSSET_SIMPLE_LOAD = 207,
        I_CT_JOINT_GUSSET_CROSS_LOAD = 208,
        I_CT_JOINT_GUSSET_FLANGE_LOAD = 209,
        I_CT_JOINT_BEAM_GIRDER_LOAD = 210,
        I_CT_JOINT_CONCRETED_LOAD = 211,
        I_CT_MODIF_EXTRUSION = 29,
        I_CT_MODIF_LATHE = 30,
        I_CT_MODIF_PYRAMID = 31,
        I_CT_OPER_TRANSLATION = 32,
        I_CT_OPER_SCALING = 33,
        I_CT_OPER_ROTATION = 34,
        I_CT_OPER_MESHING = 35,
        I_CT_SPECTRAL_ANALYSIS_POINTS_COLLECTION = 36,
        I_CT_SPECTRAL_ANALYSIS_SPECTRUM = 37,
        I_CT_CASE_ANALYSIS_MODES_FILTER = 38,
        I_CT_FE_RESULT_PARAMS = 39,
        I_CT_RTF_VIEW = 40,
        I_CT_POINTS_ARRAY = 41,
        I_CT_EXTREME_PARAMS = 42,
        I_CT_STRUCTURE_GEO_ANALYSER = 43,
        I_CT_FE_EXTREME_PARAMS = 44,
        I_CT_FE_MULTI_RESULT_TYPE = 45,
        I_CT_SW_STRUCT3D_GEN_PARAMS = 46,
        I_CT_SW_STRUCT3D_PURLIN_GEN_PARAMS = 47,
        I_CT_SW_STRUCT3D = 48,
        I_CT_SW_STRUCT3D_FRAME = 49,
        I_CT_SW_STRUCT3D_ELEMENT = 50,
        I_CT_VIEW_SCREEN_CAPTURE_PARAMS = 51,
        I_CT_HTML_VIEW = 52,
        I_CT_STRUCTURE_MERGE_DATA = 53,
        I_CT_NUMBERS_DICTIONARY = 54,
        I_CT_TABLE_SCREEN_CAPTURE_PARAMS = 55,
        I_CT_PARAM_DEF = 56,
        I_CT_RESULT_QUERY_PARAMS = 57
    }

    /// <summary>
    /// Labels are attached per IRobotLabelType, and every label member takes that type as its key.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("B9E29FE0-AB0D-11D2-9845-0080C86BE4DF")]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    public interface IRobotDataObject{
        /// <summary>
        /// Assigns a label by type and name; lab_name goes inbound as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        void SetLabel(
            [System.Runtime.InteropServices.In()]IRobotLabelType lab_type,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string lab_name
        );
        
        /// <summary>
        /// Returns an int, not a bool, so test the result explicitly rather than treating it as a
        /// boolean.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743810)]
        int HasLabel([System.Runtime.InteropServices.In()]IRobotLabelType lab_type);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743811)]
        void RemoveLabel([System.Runtime.InteropServices.In()]IRobotLabelType lab_type);
        
        /// <summary>
        /// GetLabelName returns only the name as a string, while GetLabel returns the IRobotLabel
        /// interface for the same key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743812)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetLabelName([System.Runtime.InteropServices.In()]IRobotLabelType lab_type);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743813)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IRobotLabel GetLabel([System.Runtime.InteropServices.In()]IRobotLabelType lab_type);
        
        /// <summary>
        /// Returns an IRobotCollection, whose items come back as IDispatch objects and must be cast
        /// by the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743814)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IRobotCollection GetLabels();
        
    }

}
