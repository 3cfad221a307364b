#pragma warning disable CS1591

namespace RobotOM
{
    using System.Runtime.InteropServices;


    /// <summary>
    /// Read-only result set: every member is a getter-only double or int fetched from the COM
    /// object on each access, with nothing cached on the managed side. The GUID must equal the
    /// server's interface ID or the cast to this type fails. With no InterfaceType attribute the
    /// interface is treated as dual, so early-bound calls go through vtable slots in declaration
    /// order after the IDispatch methods. Moving, inserting or deleting a member therefore shifts
    /// every later slot.
    /// </summary>
    [ComImport()]
    [Guid("17CD58EF-719B-4EBD-9B44-C929083D0E0E")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRDimCodeResLRFD
    {

        /// <summary>
        /// 1610743808 is 0x60020000, and each later property here adds one (0x60020001, 0x60020002
        /// and so on). Late-bound callers, such as code using dynamic, find a member by this DispId
        /// rather than by its position, so the number on the property and the one on its getter
        /// must stay the same.
        /// </summary>
        [DispId(1610743808)]
        double BuckSlendY
        {
            // InternalCall on a ComImport member means the runtime supplies the call into the COM
            // object instead of a C# body. Each getter in this file carries the same attribute
            // pair for that reason.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            get;
        }

        [DispId(1610743809)]
        double BuckSlendZ
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743809)]
            get;
        }

        [DispId(1610743810)]
        double BuckColSlendParamLamcY
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743810)]
            get;
        }

        [DispId(1610743811)]
        double BuckColSlendParamLamcZ
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743811)]
            get;
        }

        /// <summary>
        /// Unlike the double properties around it, this one and SecWebClass return int. The numbers
        /// are whatever the server reports, and no managed enum is declared here to name them.
        /// </summary>
        [DispId(1610743812)]
        int SecFlangeClass
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743812)]
            get;
        }
        [DispId(1610743813)]
        int SecWebClass
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743813)]
            get;
        }

        /// <summary>
        /// The X1/X2 pair and the later B1/B2, T/T2 and H1/H2 names are separate properties, each
        /// with its own consecutive DispId. Reading one never fills or changes another.
        /// </summary>
        [DispId(1610743814)]
        double SecUppUppFlangeLocSlendX1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743814)]
            get;
        }

        [DispId(1610743815)]
        double SecLowUppFlangeLocSlendX2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743815)]
            get;
        }

        [DispId(1610743816)]
        double SecUppFlangeWidthB
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743816)]
            get;
        }

        [DispId(1610743817)]
        double SecFlangeDepthInMidSpanB1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743817)]
            get;
        }

        [DispId(1610743818)]
        double SecLowFlangeDepthB2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743818)]
            get;
        }

        [DispId(1610743819)]
        double SecHightD
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743819)]
            get;
        }

        [DispId(1610743820)]
        double SecUppFlangeThickT
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743820)]
            get;
        }

        [DispId(1610743821)]
        double SecUppFlangeThickT2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743821)]
            get;
        }

        [DispId(1610743822)]
        double SecWebHightH
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743822)]
            get;
        }

        [DispId(1610743823)]
        double SecHightAtMembBegH1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743823)]
            get;
        }

        [DispId(1610743824)]
        double SecHightAtMembBegH2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743824)]
            get;
        }

        [DispId(1610743825)]
        double SecWebThickTW
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743825)]
            get;
        }


        /// <summary>
        /// Two blank lines come before this entry, but the DispId sequence carries on unbroken from
        /// 1610743825 to 1610743826, so the spacing has no effect on binding.
        /// </summary>
        [DispId(1610743826)]
        double SecFlangeLocSlendX
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743826)]
            get;
        }

        [DispId(1610743827)]
        double SecWebLocSlendX
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743827)]
            get;
        }

        [DispId(1610743828)]
        double LimWidthThickParamKC
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743828)]
            get;
        }

        [DispId(1610743829)]
        double RedFactForSlendCompElemQ
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743829)]
            get;
        }

        [DispId(1610743830)]
        double LatBuckUnbracedLengthLB
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743830)]
            get;
        }

        [DispId(1610743831)]
        double LatBuckBendCoefCB
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743831)]
            get;
        }

        [DispId(1610743832)]
        double LatBuckLimPlastUnbracedLengthLpY
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743832)]
            get;
        }

        [DispId(1610743833)]
        double LatBuckLimPlastUnbracedLengthLpZ
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743833)]
            get;
        }

        [DispId(1610743834)]
        double LatBuckLimUnbracedLengthLrY
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743834)]
            get;
        }

        [DispId(1610743835)]
        double LatBuckLimUnbracedLengthLrZ
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743835)]
            get;
        }

        [DispId(1610743836)]
        double LatBuckLimMomentMrY
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743836)]
            get;
        }

        [DispId(1610743837)]
        double LatBuckLimMomentMrZ
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743837)]
            get;
        }

        /// <summary>
        /// From here the Y/Z-suffixed properties come in adjacent pairs with consecutive DispIds, Y
        /// first. A caller that wants both axes makes two separate cross-boundary calls.
        /// </summary>
        [DispId(1610743838)]
        double StrengthAxTensPT
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743838)]
            get;
        }

        [DispId(1610743839)]
        double StrengthAxCompPA
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743839)]
            get;
        }

        [DispId(1610743840)]
        double StrengthAxTensCompPn
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743840)]
            get;
        }

        [DispId(1610743841)]
        double StrengthShearVnY
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743841)]
            get;
        }

        [DispId(1610743842)]
        double StrengthShearVnZ
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743842)]
            get;
        }

        [DispId(1610743843)]
        double StrengthFlexMnY
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743843)]
            get;
        }

        [DispId(1610743844)]
        double StrengthFlexMnZ
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743844)]
            get;
        }

        [DispId(1610743845)]
        double PlastBendMomMpY
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743845)]
            get;
        }

        [DispId(1610743846)]
        double PlastBendMomMpZ
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743846)]
            get;
        }

        /// <summary>
        /// Each read is a full COM call, so code that uses one value in a loop should copy it to a
        /// local first rather than read the property on every pass.
        /// </summary>
        [DispId(1610743847)]
        double CritElastMomMcrY
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743847)]
            get;
        }

        [DispId(1610743848)]
        double CritElastMomMcrZ
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743848)]
            get;
        }

        [DispId(1610743849)]
        double CompResidulStressFR
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743849)]
            get;
        }

        [DispId(1610743850)]
        double CritStressFCR
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743850)]
            get;
        }

        [DispId(1610743851)]
        double SecPlastModulusWplY
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743851)]
            get;
        }

        [DispId(1610743852)]
        double SecPlastModulusWplZ
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743852)]
            get;
        }

        [DispId(1610743853)]
        double SecElastModulusWelY
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743853)]
            get;
        }

        [DispId(1610743854)]
        double SecElastModulusWelZ
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743854)]
            get;
        }

        /// <summary>
        /// This property and the next, SecTensElastModulusWelYC, share the YC suffix but are
        /// distinct slots (1610743855 and 1610743856). Code must pick between them by the name it
        /// calls, because their suffixes do not tell them apart.
        /// </summary>
        [DispId(1610743855)]
        double SecCompElastModulusWelYC
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743855)]
            get;
        }

        [DispId(1610743856)]
        double SecTensElastModulusWelYC
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743856)]
            get;
        }

        /// <summary>
        /// The last three getters are the final vtable slots of this interface. A new member added
        /// below them would sit after them in the slot order.
        /// </summary>
        [DispId(1610743857)]
        double MaxEffRatio
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743857)]
            get;
        }

        [DispId(1610743858)]
        double EffShearRatioY
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743858)]
            get;
        }

        [DispId(1610743859)]
        double EffShearRatioZ
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610743859)]
            get;
        }

    }


    /// <summary>
    /// Service interface whose methods build, edit and return design-definition and calculation
    /// objects. Its DispIds restart at 1610743808, because DispIds only have to be unique within
    /// one interface.
    /// </summary>
    [ComImport()]
    [Guid("9AAB28A1-F0B4-11D2-999B-00201888053E")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRDimCodeService
    {

        /// <summary>
        /// The return is marshaled as an interface pointer and wrapped as RDimMembDef. That is the
        /// same type EditMembDef takes as val, so a default obtained here can be passed straight to
        /// the editor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610743808)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RDimMembDef GetDefaultMembDef([In()] IRDimMembDefType _type);

        /// <summary>
        /// All three leading parameters are 32-bit ints, parentHWND included. A window handle held
        /// as IntPtr has to be narrowed to int before the call, for example with handle.ToInt32().
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        void EditMembDef([In()] int inModalWindow, [In()] int testMembNo, [In()] int parentHWND, [In()] [MarshalAs(UnmanagedType.Interface)] RDimMembDef val);

        /// <summary>
        /// Takes no arguments and returns the calculation object as an interface pointer wrapped as
        /// IRDimMembCalc.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRDimMembCalc GetMembCalc();

        /// <summary>
        /// The second argument is marshaled as an interface, so it must be a COM-visible object of
        /// type IRDimManCalcPar. The result type has no MarshalAs attribute and uses the default
        /// marshaling for IRDimManParRetValue.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        IRDimManParRetValue ModalEditManualParams([In()] int parentHWND, [In()] [MarshalAs(UnmanagedType.Interface)] IRDimManCalcPar val);

        /// <summary>
        /// The result comes back as a plain int. What its values mean is left to the server, since
        /// no enum is declared for it here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        int ModalEditCalcConfigParams([In()] int parentHWND, [In()] [MarshalAs(UnmanagedType.Interface)] IRDimCalcConf val);
    }

    /// <summary>
    /// Plain managed enum passed as an int. Its numbering does not begin at zero: the user-defined
    /// entry is -1, and the standard diagrams run from 0 to 5.
    /// </summary>
    public enum IRDimCoefOfMomentDistrDiagramBS59_2000
    {
        /// <summary>
        /// Because -1 lies outside 0..5, code that uses these values as array indexes or loop
        /// bounds must handle this member on its own. Indexing with it would read position -1.
        /// </summary>
        I_DCOMDDB2_USER_DEFINED = -1,
        /// <summary>
        /// 0 is also default(IRDimCoefOfMomentDistrDiagramBS59_2000), so a field of this type that
        /// is never assigned holds UNIFORM_MOMENT rather than USER_DEFINED.
        /// </summary>
        I_DCOMDDB2_UNIFORM_MOMENT = 0,
        I_DCOMDDB2_UNIFORM_LOADS = 1,
        I_DCOMDDB2_CONCENTRATED_FORCE_MIDDLE = 2,
        I_DCOMDDB2_TWO_CONCENTRATED_FORCES = 3,
        I_DCOMDDB2_CONCENTRATED_FORCE_1_PER_3_LENGTH = 4,
        I_DCOMDDB2_MOMENTS_AT_ENDS_TRANSVERSAL_LOAD = 5,
    }

    /// <summary>
    /// Connection interface that gives access to a set of related server objects, each returned as
    /// an interface pointer. Its DispIds start at 1610743810 rather than 1610743808.
    /// </summary>
    [ComImport()]
    [Guid("AAA46CB3-2DD0-11D5-882B-0050DA7675E2")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRDimConnection
    {
        
        /// <summary>
        /// Each getter marshals its result as an interface pointer, so the caller gets a
        /// runtime-callable wrapper typed to the declared class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RDimMembSrv GetMembSrv();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RDimUnits GetUnits();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RDimStream GetStream();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RDimInternalPoints GetInternalPoints();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RDimAdjoinParams GetAdjoinParams();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RDimAdjoinAutomat GetAdjoinAutomat();
        
        /// <summary>
        /// Unlike the other getters, this result is marshaled as IDispatch and typed as object. The
        /// caller must cast it to a known COM interface or use late binding, for example through
        /// dynamic.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetKernel();
        
        /// <summary>
        /// msg travels as an int chosen from IRDimConnectionMsg. dat is marshaled as IDispatch, so
        /// whatever is passed must be exposable to COM through IDispatch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610743817)]
        void SendMessage([In()] IRDimConnectionMsg msg, [In()] [MarshalAs(UnmanagedType.IDispatch)] object dat);
        
        /// <summary>
        /// Last slot of the connection interface, returning the group-profile object as an
        /// interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610743818)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RDimGrpProfs GetGrpProfs();
    }

    /// <summary>
    /// Message codes for SendMessage. Numbering begins at 1, so default(IRDimConnectionMsg), which
    /// is 0, names no member.
    /// </summary>
    public enum IRDimConnectionMsg
    {
        /// <summary>
        /// Both messages are sent through the same SendMessage slot; msg is the only thing that
        /// tells them apart.
        /// </summary>
        I_DCM_DETAILED_ANALYZE_RTF_PRINT = 1,
        I_DCM_SHOW_LOADCASES_DIALOG = 2,
    }

    /// <summary>
    /// Query interface for deflection and displacement. Init takes a selector and a value,
    /// case-based methods take a case number, and Value returns one result for the
    /// IRDimDeflDispType it is given. Its DispIds are not contiguous: after Init they resume at
    /// 1610743811 and later jump from 1610743817 to 1610743823. Late binding uses these numbers
    /// exactly as written, while early binding uses declaration order.
    /// </summary>
    [ComImport()]
    [Guid("01C241D4-03BC-11D4-86D6-0050DA7675E2")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRDimDeflDisp
    {
        
        /// <summary>
        /// Type is an IRDimDeflDispInitType (1 or 2) and val is a single int. Which of the two
        /// members is passed decides how val is read, as a member number or as a case number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610743808)]
        void Init([In()] IRDimDeflDispInitType Type, [In()] int val);
        /// <summary>
        /// Every case query from here to CombCompNum takes case_no as its first argument. Each call
        /// is a separate round trip, so looking at one case several ways means several calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        int CaseUserNo([In()] int case_no);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        IRDimDeflDispCaseType CaseType([In()] int case_no);

        /// <summary>
        /// The string comes back as a BSTR, which the marshaler turns into a managed string and
        /// then frees on the native side. comp_index and with_def are plain ints with no range
        /// checked on the managed side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string CaseName([In()] int case_no, [In()] int comp_index, [In()] int with_def);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        IRDimDeflDispSimpleCaseNature CaseNature([In()] int case_no);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        int CaseClass([In()] int case_no);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        int CodeCombCompNum([In()] int case_no);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610743817)]
        int CombCompNum([In()] int case_no, [In()] int comp_index);

        /// <summary>
        /// Returns one double per call. The IRDimDeflDispType argument, 0 to 5, picks which
        /// quantity comes back, so reading all six means six calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610743823)]
        double Value([In()] IRDimDeflDispType Type);

        /// <summary>
        /// Two results come back through out parameters: the case number and a double. C# requires
        /// neither to be set before the call, and both are assigned when it returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610743824)]
        void CombCompParam([In()] int index, out int case_no, out double cv);

        /// <summary>
        /// The result arrives through ref, not as a return value, so C# requires the variable to be
        /// assigned before the call. Its starting value is sent to the server and replaced with
        /// whatever the server writes back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610743825)]
        void CodeCombType(int case_no, int comp_index, ref IRDimDeflDispCodeCombType ret);

        /// <summary>
        /// Like CodeCombType, this writes its double through ref ret. The caller must initialise
        /// ret, for example to 0, before calling, and reads the answer from it afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610743826)]
        void Regulations(IRDimDeflDispSimpleCaseNature Nature, IRDimDeflDispRegulationsCoeff reg_coeff, ref double ret);
    }

    /// <summary>
    /// Values returned by IRDimDeflDisp.CaseType, 0 to 3.
    /// </summary>
    public enum IRDimDeflDispCaseType
    {
        /// <summary>
        /// NONE is 0 and also default(IRDimDeflDispCaseType), so an unassigned variable of this
        /// type already reads as NONE.
        /// </summary>
        I_DDDCT_NONE = 0,
        I_DDDCT_SIMPLE = 1,
        I_DDDCT_COMBINATION = 2,
        I_DDDCT_CODECOMBINATION = 3,
    }

    /// <summary>
    /// Returned through the ref parameter of CodeCombType and numbered 0 to 15 without gaps. A
    /// value outside that range can still be held in the enum, because C# does not check enum
    /// conversions.
    /// </summary>
    public enum IRDimDeflDispCodeCombType
    {
        /// <summary>
        /// STD at 0 is the default value, and it is what a caller's ref variable holds when it
        /// starts as default before the call.
        /// </summary>
        I_DDDCCT_STD = 0,
        I_DDDCCT_SEI = 1,
        I_DDDCCT_ACC = 2,
        I_DDDCCT_BAR = 3,
        I_DDDCCT_FRE = 4,
        I_DDDCCT_QPR = 5,
        I_DDDCCT_USR = 6,
        I_DDDCCT_FUN = 7,
        I_DDDCCT_SIM = 8,
        I_DDDCCT_EXT = 9,
        I_DDDCCT_STAB1 = 10,
        I_DDDCCT_STAB2 = 11,
        I_DDDCCT_EC7_A = 12,
        I_DDDCCT_EC7_B = 13,
        I_DDDCCT_EC7_C = 14,
        I_DDDCCT_SEISHEAR = 15,
    }

    /// <summary>
    /// Selector for IRDimDeflDisp.Init. Numbering begins at 1, so 0, the default, names no member.
    /// </summary>
    public enum IRDimDeflDispInitType
    {
        /// <summary>
        /// Passing this member tells Init to read val as a member number; I_DDDIT_CASE_NO has it
        /// read val as a case number.
        /// </summary>
        I_DDDIT_MEMBER_NO = 1,
        I_DDDIT_CASE_NO = 2,
    }

    /// <summary>
    /// Coefficient selector for Regulations, numbered 0 to 13 with no gaps. The paired MAX/MIN
    /// entries are separate values, so a caller who wants both makes two calls.
    /// </summary>
    public enum IRDimDeflDispRegulationsCoeff
    {
        I_DDDRC_COEFF_GU_MAX = 0,
        I_DDDRC_COEFF_GU_MIN = 1,
        I_DDDRC_COEFF_GS = 2,
        I_DDDRC_COEFF_GA = 3,
        I_DDDRC_COEFF_PSI01 = 4,
        I_DDDRC_COEFF_PSI02 = 5,
        I_DDDRC_COEFF_PSI03 = 6,
        I_DDDRC_COEFF_PSI0N = 7,
        I_DDDRC_COEFF_PSI1 = 8,
        I_DDDRC_COEFF_PSI21 = 9,
        I_DDDRC_COEFF_PSI2N = 10,
        I_DDDRC_COEFF_PSIK = 11,
        I_DDDRC_COEFF_KSI_MAX = 12,
        I_DDDRC_COEFF_KSI_MIN = 13,
    }

    /// <summary>
    /// Used both as the return type of CaseNature and as the first argument to Regulations, so a
    /// nature read from one call can be passed straight into the other.
    /// </summary>
    public enum IRDimDeflDispSimpleCaseNature
    {
        I_DDDSCN_PERM = 0,
        I_DDDSCN_EXPL = 1,
        I_DDDSCN_TEMP = 2,
        I_DDDSCN_WIND = 3,
        I_DDDSCN_SNOW = 4,
        I_DDDSCN_ACCI = 5,
        I_DDDSCN_SEIS = 6,
        /// <summary>
        /// NON, at 7, is the highest value and the last member.
        /// </summary>
        I_DDDSCN_NON = 7,
    }

    /// <summary>
    /// Quantity selector for IRDimDeflDisp.Value: DEFL entries 0 to 3, then DISP entries 4 and 5.
    /// </summary>
    public enum IRDimDeflDispType
    {
        I_DDDT_DEFL_Y = 0,
        I_DDDT_DEFL_Z = 1,
        I_DDDT_DEFL_MAX_Y = 2,
        I_DDDT_DEFL_MAX_Z = 3,
        I_DDDT_DISP_X = 4,
        I_DDDT_DISP_Y = 5,
    }
}

#pragma warning restore CS1591
