/*
 * Declares three COM-imported interfaces, IRDimMatDef, IRDimMembCalc and IRDimMembDef, together
 * with the int-based enums they take as keys, options and results. IRDimMatDef reads and writes
 * single numbers under keys from three separate enums: doubles for two of them and ints for the
 * third. IRDimMembCalc receives definition objects through its Set methods and exposes
 * CalculBuckling and CalculMember, along with ratios, deflection results, a results interface and
 * numbered messages. IRDimMembDef is built from method pairs keyed by enum parameters, and it
 * exchanges bulk data through RDimStream arguments and IDispatch objects. Every call crosses into
 * native code through a runtime callable wrapper, and a failed HRESULT surfaces as an exception.
 */
namespace RobotOM
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The GUID is the interface ID the runtime asks the COM object for when a reference is cast to
    /// IRDimMatDef; if it changes, the cast throws InvalidCastException. The flags value 4160 is
    /// 4096 + 64, which TypeLibTypeFlags defines as FDispatchable and FDual.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("E43EB701-A03C-11D3-9A65-00105AC6705D")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
    public interface IRDimMatDef
    {
        
        /// <summary>
        /// Both arguments cross as BSTRs that the marshaler allocates for the call, and a C# null
        /// is sent as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020004)]
        void SetNames(
                            [System.Runtime.InteropServices.InAttribute()] 
                            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] 
                            string _name, 
                            [System.Runtime.InteropServices.InAttribute()] 
                            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] 
                            string second_name);
        
        /// <summary>
        /// Writes one double under a key from IRDimMatDefValType, the same key type that ReadValue
        /// takes. The two extra-value pairs below use their own enums, so a key from one enum
        /// cannot be passed to another pair without an explicit cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020005)]
        void WriteValue(
                            [System.Runtime.InteropServices.InAttribute()] 
                            IRDimMatDefValType _type, 
                            [System.Runtime.InteropServices.InAttribute()] 
                            double val);
        
        /// <summary>
        /// The key travels as its int value, so a cast such as (IRDimMatDefValType)0, which names
        /// no member, still compiles and is sent as 0.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020006)]
        double ReadValue(
                            [System.Runtime.InteropServices.InAttribute()] 
                            IRDimMatDefValType _type);
        
        /// <summary>
        /// The value crosses as a 32-bit int, keyed by IRDimMatDefLongExValType, whose members are
        /// 1 to 3.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020007)]
        void WriteLongExtraValue(
                            [System.Runtime.InteropServices.InAttribute()] 
                            IRDimMatDefLongExValType _type, 
                            [System.Runtime.InteropServices.InAttribute()] 
                            int val);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020008)]
        int ReadLongExtraValue(
                            [System.Runtime.InteropServices.InAttribute()] 
                            IRDimMatDefLongExValType _type);
        
        /// <summary>
        /// Keyed by IRDimMatDefDblExValType, whose only members are 4 and 5, unlike the 1-based
        /// runs of the other two key enums.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020009)]
        void WriteDoubleExtraValue(
                            [System.Runtime.InteropServices.InAttribute()] 
                            IRDimMatDefDblExValType _type, 
                            [System.Runtime.InteropServices.InAttribute()] 
                            double val);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000A)]
        double ReadDoubleExtraValue(
                            [System.Runtime.InteropServices.InAttribute()] 
                            IRDimMatDefDblExValType _type);
    }
    
    /// <summary>
    /// Numbering starts at 4, so a field of this type left at its default holds 0, which names
    /// neither member.
    /// </summary>
    public enum IRDimMatDefDblExValType
    {
        
        I_DMDDEVT_RETRAIT = 4,
        
        I_DMDDEVT_HUMIDITY = 5,
    }
    
    /// <summary>
    /// Members 1 to 3 are the keys that WriteLongExtraValue and ReadLongExtraValue accept by type;
    /// the default, 0, is not among them.
    /// </summary>
    public enum IRDimMatDefLongExValType
    {
        
        I_DMDLEVT_TIMB_TYPE = 1,
        
        I_DMDLEVT_CATEGORY = 2,
        
        I_DMDLEVT_NATURE = 3,
    }
    
    /// <summary>
    /// Unlike the key enums, 0 has a name here, so a default-initialised variable of this type
    /// reads as I_DMDT_NONE.
    /// </summary>
    public enum IRDimMatDefType
    {
        
        I_DMDT_NONE = 0,
        
        I_DMDT_STEEL = 1,
        
        I_DMDT_ALUMINIUM = 2,
        
        I_DMDT_WOOD = 3,
    }
    
    /// <summary>
    /// This interface has its own IID, separate from IRDimMatDef's, so a cast to IRDimMembCalc
    /// succeeds only if the native object answers QueryInterface for this GUID.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("45CAE2B1-A649-11D3-9A6F-00105AC6705D")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
    public interface IRDimMembCalc
    {
        
        /// <summary>
        /// The four Is...Set flags are get-only int properties, so C# code must compare them with a
        /// number rather than use them directly as conditions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020000)]
        int IsExtraMomentsSet1 {
            [System.Runtime.InteropServices.DispIdAttribute(0x60020000)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020001)]
        int IsExtraMomentsSet2 {
            [System.Runtime.InteropServices.DispIdAttribute(0x60020001)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020002)]
        int IsIntPointsMomentsSet1 {
            [System.Runtime.InteropServices.DispIdAttribute(0x60020002)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020003)]
        int IsIntPointsMomentsSet2 {
            [System.Runtime.InteropServices.DispIdAttribute(0x60020003)]
            get;
        }
        
        /// <summary>
        /// SetMembDef, SetMatDef, SetProfDef, SetEffDef and SetCalcState each marshal their
        /// argument as a COM interface pointer, so the object passed must be a COM object or a
        /// COM-callable managed one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020004)]
        void SetMembDef(
                            [System.Runtime.InteropServices.InAttribute()] 
                            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RDimMembDef memb_def);
        
        /// <summary>
        /// Read-only. It returns an IRDimMembCalcMatStrengthCode, which has members 1 and 2 and no
        /// member for 0.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020005)]
        RobotOM.IRDimMembCalcMatStrengthCode MatStrengthCode {
            [System.Runtime.InteropServices.DispIdAttribute(0x60020005)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020006)]
        void SetMatDef(
                            [System.Runtime.InteropServices.InAttribute()] 
                            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RDimMatDef mat_def);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020007)]
        void SetProfDef(
                            [System.Runtime.InteropServices.InAttribute()] 
                            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RDimProfDef prof_def);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020008)]
        void SetEffDef(
                            [System.Runtime.InteropServices.InAttribute()] 
                            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RDimEffDef eff_data);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020009)]
        void SetCalcState(
                            [System.Runtime.InteropServices.InAttribute()] 
                            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RDimCalcState st);
        
        /// <summary>
        /// CalculBuckling returns nothing, while CalculMember below reports its outcome as an
        /// IRDimMembCalcRetValue. A failing HRESULT from either one appears in .NET as a
        /// COMException or a mapped exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000A)]
        void CalculBuckling();
        
        /// <summary>
        /// The named results are -3, -2, 0 and 1, so among them a test (int)result &gt; 0 holds
        /// only for I_DMCRV_CORRECT, and (int)result &lt; 0 holds for the two negative members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000B)]
        RobotOM.IRDimMembCalcRetValue CalculMember();
        
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000C)]
        double GetRatio();
        
        /// <summary>
        /// This is another flag typed as int rather than bool, and it has only a getter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000D)]
        int IsClientLimitStateService {
            [System.Runtime.InteropServices.DispIdAttribute(0x6002000D)]
            get;
        }
        
        /// <summary>
        /// Both deflections cross by value as doubles. The method returns void, so it reports a
        /// failure only as an exception raised from its HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000E)]
        void SetAutoInitDeflections(
                            [System.Runtime.InteropServices.InAttribute()] 
                            double defl_y, 
                            [System.Runtime.InteropServices.InAttribute()] 
                            double defl_z);
        
        /// <summary>
        /// Returns a plain int rather than the IRDimMembCalcRetValue enum that CalculMember uses,
        /// so its result must be read as a raw number.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000F)]
        int CalculDeflDisp(
                            [System.Runtime.InteropServices.InAttribute()] 
                            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RDimDeflDisp dd);
        
        /// <summary>
        /// CoefY and CoefZ are passed by value as doubles, and the int result comes back as the
        /// method's return value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020010)]
        int ReCalculDeflForProf(
                            [System.Runtime.InteropServices.InAttribute()] 
                            double CoefY, 
                            [System.Runtime.InteropServices.InAttribute()] 
                            double CoefZ);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020011)]
        double GetDeflDispMaxRatio();
        
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper, which holds a
        /// COM reference until it is collected or passed to Marshal.ReleaseComObject.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020012)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.IRDimMembRes GetResultsInterface();
        
        /// <summary>
        /// Takes an IRDimMembCalcFinishType, whose members are 1, 2 and 3; a value of 0 can be
        /// passed only through an explicit cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020013)]
        void Finish(
                            [System.Runtime.InteropServices.InAttribute()] 
                            IRDimMembCalcFinishType fin);
        
        /// <summary>
        /// MessagesNum is get-only. GetMessage and GetMessageType both take a message_no, and
        /// GetMessage also takes an int Language and returns a BSTR, which the marshaler copies
        /// into a .NET string and then frees.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020014)]
        int MessagesNum {
            [System.Runtime.InteropServices.DispIdAttribute(0x60020014)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020015)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetMessage(
                            [System.Runtime.InteropServices.InAttribute()] 
                            int message_no, 
                            [System.Runtime.InteropServices.InAttribute()] 
                            int Language);
        
        /// <summary>
        /// Returns the kind for the same message_no that GetMessage takes, as
        /// IRDimMembCalcMessageType 1 or 2.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020016)]
        IRDimMembCalcMessageType GetMessageType(
                            [System.Runtime.InteropServices.InAttribute()] 
                            int message_no);
    }
    
    public enum IRDimMembCalcBuckType
    {
        
        I_DMCBC_Y = 1,
        
        I_DMCBC_Z = 2,
    }
    
    /// <summary>
    /// Three members, 1 to 3. The third, FINISH_ALL, is a separate value and not the sum of the
    /// other two as a bit combination would be, because the enum has no Flags attribute and 1 + 2 =
    /// 3 only by count.
    /// </summary>
    public enum IRDimMembCalcFinishType
    {
        
        I_DMCFT_ULTIMATE = 1,
        
        I_DMCFT_SERVICE = 2,
        
        I_DMCFT_FINISH_ALL = 3,
    }
    
    public enum IRDimMembCalcMatStrengthCode
    {
        
        I_DMCMSC_CHARAC = 1,
        
        I_DMCMSC_DESIGN = 2,
    }
    
    public enum IRDimMembCalcMessageType
    {
        
        I_DMCMT_MESSAGE = 1,
        
        I_DMCMT_ERROR = 2,
    }
    
    /// <summary>
    /// The members are declared out of numeric order (-2, -3, 0, 1). 0 is the enum's default, so an
    /// uninitialised variable of this type reads as I_DMCRV_INCORRECT.
    /// </summary>
    public enum IRDimMembCalcRetValue
    {
        
        I_DMCRV_INCORRECTDATA = -2,
        
        I_DMCRV_INSTABILITY = -3,
        
        I_DMCRV_INCORRECT = 0,
        
        I_DMCRV_CORRECT = 1,
    }
    
    /// <summary>
    /// Derives from IRDimMembDefData, so a reference of this type can be assigned to an
    /// IRDimMembDefData variable without a cast. Its GUID is distinct from those of the other
    /// interfaces here.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("EC7B6C10-7F98-11D2-990B-00201888053E")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
    public interface IRDimMembDef : RobotOM.IRDimMembDefData
    {
        
        /// <summary>
        /// Store and Retrieve share one signature: an RDimStream passed as an in-parameter
        /// interface pointer, and no return value. Neither hands back data directly; the stream
        /// object is the only thing exchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020000)]
        void Store(
                            [System.Runtime.InteropServices.InAttribute()] 
                            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RDimStream str);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020001)]
        void Retrieve(
                            [System.Runtime.InteropServices.InAttribute()] 
                            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RDimStream str);
        
        /// <summary>
        /// Setters and getters here are methods, not properties, and each is keyed by an enum
        /// parameter (IRDimMembDefLengthDataType for this pair). Each method of a pair takes its
        /// own vtable slot in declaration order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020006)]
        void SetLengthYZUV(
                            [System.Runtime.InteropServices.InAttribute()] 
                            RobotOM.IRDimMembDefLengthDataType Type, 
                            [System.Runtime.InteropServices.InAttribute()] 
                            double val);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020007)]
        double LengthYZUV(
                            [System.Runtime.InteropServices.InAttribute()] 
                            RobotOM.IRDimMembDefLengthDataType Type);
        
        /// <summary>
        /// SetDisplacementXY takes an int flag and IsDisplacementXY returns one, while
        /// SetDisplXYRelLimit and DisplXYRelLimit carry a double for the same
        /// IRDimMembDefDispDataType key.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020008)]
        void SetDisplacementXY(
                            [System.Runtime.InteropServices.InAttribute()] 
                            RobotOM.IRDimMembDefDispDataType Type, 
                            [System.Runtime.InteropServices.InAttribute()] 
                            int val);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020009)]
        int IsDisplacementXY(
                            [System.Runtime.InteropServices.InAttribute()] 
                            RobotOM.IRDimMembDefDispDataType Type);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000A)]
        void SetDisplXYRelLimit(
                            [System.Runtime.InteropServices.InAttribute()] 
                            RobotOM.IRDimMembDefDispDataType Type, 
                            [System.Runtime.InteropServices.InAttribute()] 
                            double val);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000B)]
        double DisplXYRelLimit(
                            [System.Runtime.InteropServices.InAttribute()] 
                            RobotOM.IRDimMembDefDispDataType Type);
        
        /// <summary>
        /// Same split as the displacement methods: an int flag pair and a double limit pair, keyed
        /// by IRDimMembDefDeflDataType.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000C)]
        void SetDeflectionYZ(
                            [System.Runtime.InteropServices.InAttribute()] 
                            RobotOM.IRDimMembDefDeflDataType Type, 
                            [System.Runtime.InteropServices.InAttribute()] 
                            int val);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000D)]
        int IsDeflectionYZ(
                            [System.Runtime.InteropServices.InAttribute()] 
                            RobotOM.IRDimMembDefDeflDataType Type);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000E)]
        void SetDeflYZRelLimit(
                            [System.Runtime.InteropServices.InAttribute()] 
                            RobotOM.IRDimMembDefDeflDataType Type, 
                            [System.Runtime.InteropServices.InAttribute()] 
                            double val);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000F)]
        double DeflYZRelLimit(
                            [System.Runtime.InteropServices.InAttribute()] 
                            RobotOM.IRDimMembDefDeflDataType Type);
        
        /// <summary>
        /// The getter has a Get prefix, unlike LengthYZUV and DeflYZRelLimit, but it works the same
        /// way: it takes the enum key and returns a double.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020012)]
        void SetUserInitDefl(
                            [System.Runtime.InteropServices.InAttribute()] 
                            RobotOM.IRDimMembDefUserInitDeflType Type, 
                            [System.Runtime.InteropServices.InAttribute()] 
                            double val);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020013)]
        double GetUserInitDefl(
                            [System.Runtime.InteropServices.InAttribute()] 
                            RobotOM.IRDimMembDefUserInitDeflType Type);
        
        /// <summary>
        /// Every IntPs method takes an IRDimMembDefIntPsDataType first, which selects the set it
        /// acts on. IntPsClear takes only that key and returns nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020014)]
        void IntPsClear(
                            [System.Runtime.InteropServices.InAttribute()] 
                            RobotOM.IRDimMembDefIntPsDataType Type);
        
        /// <summary>
        /// Returns an int count for the set chosen by the same enum key.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020015)]
        int IntPsCoordNum(
                            [System.Runtime.InteropServices.InAttribute()] 
                            RobotOM.IRDimMembDefIntPsDataType Type);
        
        /// <summary>
        /// IsRelValue is an int, not a bool, and IntPsCoordValueType returns it the same way.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020016)]
        void SetIntPsCoordValueType(
                            [System.Runtime.InteropServices.InAttribute()] 
                            RobotOM.IRDimMembDefIntPsDataType Type, 
                            [System.Runtime.InteropServices.InAttribute()] 
                            int IsRelValue);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020017)]
        int IntPsCoordValueType(
                            [System.Runtime.InteropServices.InAttribute()] 
                            RobotOM.IRDimMembDefIntPsDataType Type);
        
        /// <summary>
        /// SetIntPtValues sends coord and Coeff by value for entry no. IntPtValues hands the same
        /// pair back through out parameters, so a C# caller declares both, for example
        /// IntPtValues(t, 1, out double c, out double k).
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020018)]
        void SetIntPtValues(
                            [System.Runtime.InteropServices.InAttribute()] 
                            RobotOM.IRDimMembDefIntPsDataType Type, 
                            [System.Runtime.InteropServices.InAttribute()] 
                            int no, 
                            [System.Runtime.InteropServices.InAttribute()] 
                            double coord, 
                            [System.Runtime.InteropServices.InAttribute()] 
                            double Coeff);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020019)]
        void IntPtValues(
                            [System.Runtime.InteropServices.InAttribute()] 
                            RobotOM.IRDimMembDefIntPsDataType Type, 
                            [System.Runtime.InteropServices.InAttribute()] 
                            int no, 
                            [System.Runtime.InteropServices.OutAttribute()] 
                            out double coord, 
                            [System.Runtime.InteropServices.OutAttribute()] 
                            out double Coeff);
        
        /// <summary>
        /// The option flag follows the same in/out split: SetIntPtAddOption passes IsSet as an int,
        /// and IntPtAddOption returns it through an out int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002001A)]
        void SetIntPtAddOption(
                            [System.Runtime.InteropServices.InAttribute()] 
                            RobotOM.IRDimMembDefIntPsDataType Type, 
                            [System.Runtime.InteropServices.InAttribute()] 
                            RobotOM.IRDimMembDefIntPsOptionType option, 
                            [System.Runtime.InteropServices.InAttribute()] 
                            int IsSet);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x6002001B)]
        void IntPtAddOption(
                            [System.Runtime.InteropServices.InAttribute()] 
                            RobotOM.IRDimMembDefIntPsDataType Type, 
                            [System.Runtime.InteropServices.InAttribute()] 
                            RobotOM.IRDimMembDefIntPsOptionType option, 
                            [System.Runtime.InteropServices.OutAttribute()] 
                            out int IsSet);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x6002001C)]
        void StoreExpIntPs(
                            [System.Runtime.InteropServices.InAttribute()] 
                            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object @in);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x6002001D)]
        void RetrieveExpIntPs(
                            [System.Runtime.InteropServices.InAttribute()] 
                            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object @in);
        
        /// <summary>
        /// Returns two doubles through out parameters. End keeps the capitalisation it is declared
        /// with, so a named argument must use that exact name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002001F)]
        void RangeCoords(
                            [System.Runtime.InteropServices.OutAttribute()] 
                            out double beg, 
                            [System.Runtime.InteropServices.OutAttribute()] 
                            out double End);
        
        /// <summary>
        /// Methods keyed by IRDimMembDefBucklingDataType: is_sway crosses as an int, and
        /// IsStructureSwayYZ returns an int. StoreAdjoinParamsYZ and RetrieveAdjoinParamsYZ add an
        /// IDispatch object, as the ExpIntPs pair does.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020024)]
        void SetStructureSwayYZ(
                            [System.Runtime.InteropServices.InAttribute()] 
                            RobotOM.IRDimMembDefBucklingDataType Type, 
                            [System.Runtime.InteropServices.InAttribute()] 
                            int is_sway);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020025)]
        int IsStructureSwayYZ(
                            [System.Runtime.InteropServices.InAttribute()] 
                            RobotOM.IRDimMembDefBucklingDataType Type);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020026)]
        void StoreAdjoinParamsYZ(
                            [System.Runtime.InteropServices.InAttribute()] 
                            RobotOM.IRDimMembDefBucklingDataType Type, 
                            [System.Runtime.InteropServices.InAttribute()] 
                            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object @in);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020027)]
        void RetrieveAdjoinParamsYZ(
                            [System.Runtime.InteropServices.InAttribute()] 
                            RobotOM.IRDimMembDefBucklingDataType Type, 
                            [System.Runtime.InteropServices.InAttribute()] 
                            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object @in);
        
        /// <summary>
        /// From here the dispatch IDs move into the 0x6003 range. They remain unique within the
        /// interface, which late-bound IDispatch callers rely on to select the method.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60030005)]
        int IsBuckCoefConst(
                            [System.Runtime.InteropServices.InAttribute()] 
                            RobotOM.IRDimMembDefBucklingDataType Type);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60030006)]
        int IsClientBuckCoefServiceYZ(
                            [System.Runtime.InteropServices.InAttribute()] 
                            RobotOM.IRDimMembDefBucklingDataType Type);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60030007)]
        int AreAdjoinParamsYZ(
                            [System.Runtime.InteropServices.InAttribute()] 
                            RobotOM.IRDimMembDefBucklingDataType Type);
        
        /// <summary>
        /// Returns three enum values through out parameters and has no result. The first out
        /// parameter has the same name as the method, HowCalcul, which C# permits.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60030008)]
        void HowCalcul(
                            [System.Runtime.InteropServices.OutAttribute()] 
                            out RobotOM.IRDimMembDefAdjoinHowCalcul HowCalcul, 
                            [System.Runtime.InteropServices.OutAttribute()] 
                            out RobotOM.IRDimMembDefAdjoinWayOfCalcul WayOfCalculY, 
                            [System.Runtime.InteropServices.OutAttribute()] 
                            out RobotOM.IRDimMembDefAdjoinWayOfCalcul WayOfCalculZ);
        
        /// <summary>
        /// SetOption and CheckOption take the same IRDimMembDefOptionType key and an IDispatch
        /// object marked In. They differ only in IsSet, which is an in int for SetOption and an out
        /// int for CheckOption.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60030009)]
        void SetOption(
                            [System.Runtime.InteropServices.InAttribute()] 
                            RobotOM.IRDimMembDefOptionType Type, 
                            [System.Runtime.InteropServices.InAttribute()] 
                            int IsSet, 
                            [System.Runtime.InteropServices.InAttribute()] 
                            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object @in);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x6003000A)]
        void CheckOption(
                            [System.Runtime.InteropServices.InAttribute()] 
                            RobotOM.IRDimMembDefOptionType Type, 
                            [System.Runtime.InteropServices.OutAttribute()] 
                            out int IsSet, 
                            [System.Runtime.InteropServices.InAttribute()] 
                            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object @in);
        
        /// <summary>
        /// ConversionGlossary and ConversionValuesForKey exchange data only through their
        /// RDimStream argument. ConversionValuesForKey also takes a BSTR key and an int Set.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6003000B)]
        void ConversionGlossary(
                            [System.Runtime.InteropServices.InAttribute()] 
                            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RDimStream pVal);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x6003000C)]
        void ConversionValuesForKey(
                            [System.Runtime.InteropServices.InAttribute()] 
                            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string key, 
                            [System.Runtime.InteropServices.InAttribute()] 
                            int Set, 
                            [System.Runtime.InteropServices.InAttribute()] 
                            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RDimStream pVal);
    }
}
