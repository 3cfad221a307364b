/*
 * Declares managed views of COM interfaces and the integer enums those interfaces take as
 * arguments. The runtime implements every member, so no managed code runs when they are called:
 * each call is forwarded to the COM object behind a runtime callable wrapper, and its result is
 * converted back. Every interface member in this namespace is marked InternalCall and has no body.
 * Objects flow between the interfaces: IRDimDetailedRes hands out definition objects, IRDimEffDef
 * is filled and read through write/read pairs keyed by enum values, and IRDimGroups creates,
 * fetches and saves the group objects that IRDimGroup edits.
 */
namespace RobotOM {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Read-only result view. The TypeLibType value 4160 is 4096 + 64, which is
    /// TypeLibTypeFlags.FDispatchable with FDual, so the interface can be reached both through
    /// IDispatch and through its vtable. Because ComImport binds vtable calls by slot, members must
    /// stay in their declared order: inserting, removing or reordering one shifts every later slot.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("EC806A03-1BE3-11D5-B065-00104B7DBED4")]
    [TypeLibTypeAttribute(((short)(4160)))]
    public interface IRDimDetailedRes {
        
        /// <summary>
        /// Dispatch ids run consecutively from 1610743808 up to 1610743841 across the properties
        /// and methods below. The id on a property and the id on its getter must be the same, or
        /// late-bound callers and early-bound callers would reach different members.
        /// </summary>
        [DispIdAttribute(1610743808)]
        int MemberUsrNo {
            
            // InternalCall with no body means the runtime supplies the call. The property has no
            // setter, so the value can only be read from the object.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743808)]
            get;
        }
        
        [DispIdAttribute(1610743809)]
        string ProfileName {
            
            // The string comes back as a BSTR. The interop layer copies it into a managed string
            // and frees the native buffer, so callers get an ordinary string.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743809)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispIdAttribute(1610743810)]
        string MaterialName {
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743810)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// This property has no MarshalAs, so its return value uses the default marshaling for
        /// IRDimMembCalcRetValue.
        /// </summary>
        [DispIdAttribute(1610743811)]
        IRDimMembCalcRetValue ResOfCalc {
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743811)]
            get;
        }
        
        /// <summary>
        /// Returned as an int rather than a bool, so callers test the integer value themselves. The
        /// marshaler does no boolean conversion here.
        /// </summary>
        [DispIdAttribute(1610743812)]
        int IsLimitStateUltimate {
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743812)]
            get;
        }
        
        /// <summary>
        /// The suffixes _uy, _uz, _vx and _vy recur as parallel families below: an
        /// IsLimitStateService, a RelLimit, a GovernCaseName and a GetGovernCase member for each
        /// suffix. Changing one family usually means touching all four members that share its
        /// suffix.
        /// </summary>
        [DispIdAttribute(1610743813)]
        int IsLimitStateService_uy {
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743813)]
            get;
        }
        
        [DispIdAttribute(1610743814)]
        int IsLimitStateService_uz {
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743814)]
            get;
        }
        
        [DispIdAttribute(1610743815)]
        int IsLimitStateService_vx {
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743815)]
            get;
        }
        
        [DispIdAttribute(1610743816)]
        int IsLimitStateService_vy {
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743816)]
            get;
        }
        
        /// <summary>
        /// Lay and Laz are a pair of plain double getters. Neither takes a direction argument,
        /// unlike the IRDimEffDef readers.
        /// </summary>
        [DispIdAttribute(1610743817)]
        double Lay {
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743817)]
            get;
        }
        
        [DispIdAttribute(1610743818)]
        double Laz {
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743818)]
            get;
        }
        
        [DispIdAttribute(1610743819)]
        double Ratio {
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743819)]
            get;
        }
        
        /// <summary>
        /// A single governing-case name with no suffix, separate from the four suffixed
        /// GovernCaseName properties further down.
        /// </summary>
        [DispIdAttribute(1610743820)]
        string GovernCaseName {
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743820)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// UY and UZ are upper case, while vx and vy below are lower case. C# is case-sensitive, so
        /// callers must use each spelling exactly as declared.
        /// </summary>
        [DispIdAttribute(1610743821)]
        double UY {
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743821)]
            get;
        }
        
        [DispIdAttribute(1610743822)]
        double UZ {
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743822)]
            get;
        }
        
        [DispIdAttribute(1610743823)]
        double vx {
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743823)]
            get;
        }
        
        [DispIdAttribute(1610743824)]
        double vy {
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743824)]
            get;
        }
        
        /// <summary>
        /// One double per suffix, read independently. Nothing in this interface ties a RelLimit
        /// value to its IsLimitStateService flag.
        /// </summary>
        [DispIdAttribute(1610743825)]
        double RelLimit_uy {
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743825)]
            get;
        }
        
        [DispIdAttribute(1610743826)]
        double RelLimit_uz {
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743826)]
            get;
        }
        
        [DispIdAttribute(1610743827)]
        double RelLimit_vx {
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743827)]
            get;
        }
        
        [DispIdAttribute(1610743828)]
        double RelLimit_vy {
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743828)]
            get;
        }
        
        /// <summary>
        /// Gives the governing case for a suffix as text. The matching GetGovernCase method gives
        /// the same kind of information as two integers.
        /// </summary>
        [DispIdAttribute(1610743829)]
        string GovernCaseName_uy {
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743829)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispIdAttribute(1610743830)]
        string GovernCaseName_uz {
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743830)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispIdAttribute(1610743831)]
        string GovernCaseName_vx {
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743831)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispIdAttribute(1610743832)]
        string GovernCaseName_vy {
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743832)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Both results come back through out parameters, so callers need not initialise them.
        /// Without PreserveSig, a failing HRESULT surfaces as a COMException, and in that case the
        /// out values must not be relied on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743833)]
        void GetGovernCase_uy(out int case_usr_no, out int comp_index);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743834)]
        void GetGovernCase_uz(out int case_usr_no, out int comp_index);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743835)]
        void GetGovernCase_vx(out int case_usr_no, out int comp_index);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743836)]
        void GetGovernCase_vy(out int case_usr_no, out int comp_index);
        
        /// <summary>
        /// Marshaled as an interface pointer, so the caller receives a runtime callable wrapper
        /// typed as RDimMembDef. MatDef, ProfDef and EffDef follow the same pattern.
        /// </summary>
        [DispIdAttribute(1610743837)]
        RDimMembDef MembDef {
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743837)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(1610743838)]
        RDimMatDef MatDef {
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743838)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(1610743839)]
        RDimProfDef ProfDef {
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743839)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// EffDef returns an object of the type whose interface IRDimEffDef is declared below. It
        /// can be filled or read with the write and read pairs there.
        /// </summary>
        [DispIdAttribute(1610743840)]
        RDimEffDef EffDef {
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743840)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Typed only as object and marshaled as IDispatch. Callers have to cast it to a known
        /// interface or call it late-bound, for example through dynamic.
        /// </summary>
        [DispIdAttribute(1610743841)]
        object CodeResults {
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743841)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
    }
    
    /// <summary>
    /// Holds a set of values that are written and read back in matching pairs, most of them keyed
    /// by one of the enums below. The TypeLibType value 4160 again marks it as dual and
    /// dispatchable, and its declaration order fixes the vtable slots.
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute(((short)(4160)))]
    [GuidAttribute("DFCDC8B5-A030-11D3-9A65-00105AC6705D")]
    public interface IRDimEffDef {
        
        /// <summary>
        /// Takes no arguments and returns nothing. What it resets is decided by the COM object, not
        /// by this declaration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743814)]
        void Clear();
        
        /// <summary>
        /// Set_x_0_1 and Get_x_0_1 form a plain setter/getter pair for a single double.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743815)]
        void Set_x_0_1([In()] double val);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743816)]
        double Get_x_0_1();
        
        /// <summary>
        /// The value kind is chosen by an IRDimEffDefParamType member, which is passed as its
        /// integer value, for example I_DEDPT_CASE_NO as 4. ReadParam takes the same enum member to
        /// fetch the int back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743817)]
        void WriteParam([In()] IRDimEffDefParamType _type, [In()] int val);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743818)]
        int ReadParam([In()] IRDimEffDefParamType _type);
        
        /// <summary>
        /// Six doubles passed by position, in the order N, QY, QZ, MX, MY, MZ. The compiler cannot
        /// catch swapped arguments, so callers must keep this order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743819)]
        void WriteForces([In()] double N, [In()] double QY, [In()] double QZ, [In()] double MX, [In()] double MY, [In()] double MZ);
        
        /// <summary>
        /// Writes three values for one direction. Read_M1, Read_M2 and Read_M12 then fetch them one
        /// at a time for the same IRDimEffDefDirType, which is I_DEDDT_Y = 1 or I_DEDDT_Z = 2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743820)]
        void WriteValuesSet1([In()] IRDimEffDefDirType _type, [In()] double M1, [In()] double M2, [In()] double M12);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743821)]
        double Read_M1([In()] IRDimEffDefDirType _type);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743822)]
        double Read_M2([In()] IRDimEffDefDirType _type);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743823)]
        double Read_M12([In()] IRDimEffDefDirType _type);
        
        /// <summary>
        /// Five positional doubles for one direction, read back one by one through the five
        /// matching Read_ methods below. As with WriteForces, wrong argument order compiles without
        /// complaint.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743824)]
        void WriteValuesSet2([In()] IRDimEffDefDirType _type, [In()] double MP_MAX, [In()] double MN_MAX, [In()] double M_MID, [In()] double M_1P4L, [In()] double M_3P4L);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743825)]
        double Read_MP_MAX([In()] IRDimEffDefDirType _type);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743826)]
        double Read_MN_MAX([In()] IRDimEffDefDirType _type);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743827)]
        double Read_M_MID([In()] IRDimEffDefDirType _type);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743828)]
        double Read_M_1P4L([In()] IRDimEffDefDirType _type);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743829)]
        double Read_M_3P4L([In()] IRDimEffDefDirType _type);
        
        /// <summary>
        /// Same range-and-coefficient triple keyed by IRDimEffDefIntPsType. The reader returns all
        /// three values through out parameters rather than a return value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743830)]
        void WriteIntPsRangeCoeff([In()] IRDimEffDefIntPsType _type, [In()] double x_beg, [In()] double x_end, [In()] double Coeff);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743831)]
        void ReadIntPsRangeCoeff([In()] IRDimEffDefIntPsType _type, out double x_beg, out double x_end, out double Coeff);
        
        /// <summary>
        /// Mirrors WriteValuesSet1, but the key is an IRDimEffDefIntPsType such as
        /// I_DEDIPT_BUCKLING_Y = 1 instead of a direction. The Read_IntPsEff_ readers take the same
        /// key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743832)]
        void WriteIntPsEffSet1([In()] IRDimEffDefIntPsType _type, [In()] double M1, [In()] double M2, [In()] double M12);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743833)]
        double Read_IntPsEff_M1([In()] IRDimEffDefIntPsType _type);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743834)]
        double Read_IntPsEff_M2([In()] IRDimEffDefIntPsType _type);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743835)]
        double Read_IntPsEff_M12([In()] IRDimEffDefIntPsType _type);
        
        /// <summary>
        /// The IntPs counterpart of WriteValuesSet2: the same five doubles in the same order, keyed
        /// by IRDimEffDefIntPsType.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743836)]
        void WriteIntPsEffSet2([In()] IRDimEffDefIntPsType _type, [In()] double MP_MAX, [In()] double MN_MAX, [In()] double M_MID, [In()] double M_1P4L, [In()] double M_3P4L);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743837)]
        double Read_IntPsEff_MP_MAX([In()] IRDimEffDefIntPsType _type);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743838)]
        double Read_IntPsEff_MN_MAX([In()] IRDimEffDefIntPsType _type);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743839)]
        double Read_IntPsEff_M_MID([In()] IRDimEffDefIntPsType _type);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743840)]
        double Read_IntPsEff_M_1P4L([In()] IRDimEffDefIntPsType _type);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743841)]
        double Read_IntPsEff_M_3P4L([In()] IRDimEffDefIntPsType _type);
        
        /// <summary>
        /// Keyed by two enums at once, so each combination of direction and IRDimEffDefExtValType
        /// addresses its own value. For example, (I_DEDDT_Z, I_DEDEVT_N1) is sent as (2, 10).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743842)]
        void WriteExtraValue([In()] IRDimEffDefDirType _dirType, [In()] IRDimEffDefExtValType _valType, [In()] double val);
        
        /// <summary>
        /// Unlike Read_M1 and the other readers, this one returns nothing and delivers its value
        /// through the out parameter ret.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743843)]
        void ReadExtraValue([In()] IRDimEffDefDirType _dirType, [In()] IRDimEffDefExtValType _valType, out double ret);
        
        /// <summary>
        /// Same two-key scheme as WriteExtraValue, with the first key taken from
        /// IRDimEffDefIntPsType instead of a direction. ReadIntPsExtExtraValue reads the value back
        /// through an out parameter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743844)]
        void WriteIntPsExtExtraValue([In()] IRDimEffDefIntPsType _type, [In()] IRDimEffDefExtValType _valType, [In()] double val);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743845)]
        void ReadIntPsExtExtraValue([In()] IRDimEffDefIntPsType _type, [In()] IRDimEffDefExtValType _valType, out double ret);
    }
    
    /// <summary>
    /// The values are explicit and start at 1, so default(IRDimEffDefDirType) is 0, which is not a
    /// named member. A field left at its default would pass 0 to the COM calls above.
    /// </summary>
    public enum IRDimEffDefDirType {
        
        I_DEDDT_Y = 1,
        
        I_DEDDT_Z = 2,
    }
    
    /// <summary>
    /// The values run from 0 to 12, so the default value is I_DEDEVT_M_1P3L. M_1P3L appears twice:
    /// once plain (0) and once with the RNG prefix (8), and the two are distinct keys.
    /// </summary>
    public enum IRDimEffDefExtValType {
        
        I_DEDEVT_M_1P3L = 0,
        
        I_DEDEVT_RNG_M1 = 1,
        
        I_DEDEVT_RNG_M2 = 2,
        
        I_DEDEVT_RNG_M12 = 3,
        
        I_DEDEVT_RNG_MP_MAX = 4,
        
        I_DEDEVT_RNG_MN_MAX = 5,
        
        I_DEDEVT_RNG_M_MID = 6,
        
        I_DEDEVT_RNG_M_1P4L = 7,
        
        I_DEDEVT_RNG_M_1P3L = 8,
        
        I_DEDEVT_RNG_M_3P4L = 9,
        
        I_DEDEVT_N1 = 10,
        
        I_DEDEVT_N2 = 11,
        
        I_DEDEVT_N_MID = 12,
    }
    
    /// <summary>
    /// Starts at 1, so the zero default is unnamed here too. This enum is the key for every IntPs
    /// method of IRDimEffDef.
    /// </summary>
    public enum IRDimEffDefIntPsType {
        
        I_DEDIPT_BUCKLING_Y = 1,
        
        I_DEDIPT_BUCKLING_Z = 2,
        
        I_DEDIPT_LBUCKLING_U = 3,
        
        I_DEDIPT_LBUCKLING_L = 4,
        
        I_DEDIPT_BUCKLING_Y_IP_Z = 5,
        
        I_DEDIPT_BUCKLING_Z_IP_Y = 6,
    }
    
    /// <summary>
    /// Selects the slot for WriteParam and ReadParam. Values 1 to 10 are named, and casting any
    /// other int to this type compiles without error.
    /// </summary>
    public enum IRDimEffDefParamType {
        
        I_DEDPT_ACC = 1,
        
        I_DEDPT_ELEM_NO = 2,
        
        I_DEDPT_MEMB_NO = 3,
        
        I_DEDPT_CASE_NO = 4,
        
        I_DEDPT_COMP_NO = 5,
        
        I_DEDPT_POINTS_NUM = 6,
        
        I_DEDPT_POINT_NO = 7,
        
        I_DEDPT_LOADCLASS = 8,
        
        I_DEDPT_MEMB_USER_NO = 9,
        
        I_DEDPT_CASE_USER_NO = 10,
    }
    
    /// <summary>
    /// I_DEUMDB_USER_DEFINED is declared first but has the value 1000. Because every value is
    /// explicit, declaration order does not matter, and default(...) is I_DEUMDB_1_0 because its
    /// value is 0.
    /// </summary>
    public enum IRDimEqUniformMomentDiagramBS59 {
        
        I_DEUMDB_USER_DEFINED = 1000,
        
        I_DEUMDB_1_0 = 0,
        
        I_DEUMDB_UNIFORM_MOMENT = 1,
        
        I_DEUMDB_UNIFORM_LOADS = 2,
    }
    
    /// <summary>
    /// Zero is I_FMP_CB71_AUTOMATIC, so an unset value of this type means the automatic choice.
    /// </summary>
    public enum IRDimFireMemberPositionsCB71 {
        
        I_FMP_CB71_AUTOMATIC = 0,
        
        I_FMP_CB71_VERTICAL = 1,
        
        I_FMP_CB71_HORIZONTAL = 2,
    }
    
    /// <summary>
    /// Two named values, 0 and 1. C# does not range-check enum casts, so any other integer cast to
    /// this type still reaches the callee.
    /// </summary>
    public enum IRDimFireProtectionTimesCB71 {
        
        I_FPT_CB71_LESS = 0,
        
        I_FPT_CB71_MORE = 1,
    }
    
    /// <summary>
    /// Edits one group through stream and profile objects. Every method returns void and takes a
    /// caller-supplied object, so the Get methods can only deliver data by acting on the object
    /// passed in.
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute(((short)(4160)))]
    [GuidAttribute("E0BF722B-15D5-4BEF-8871-2BE5F8698227")]
    public interface IRDimGroup {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743813)]
        void GetMembList([In()] [MarshalAs(UnmanagedType.Interface)] RDimStream @in);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743814)]
        void SetMembList([In()] [MarshalAs(UnmanagedType.Interface)] RDimStream @in);
        
        /// <summary>
        /// GetProfs and SetProfs work with an RDimGrpProfs object, while the member list and the
        /// parametric profiles use RDimStream.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743815)]
        void GetProfs([In()] [MarshalAs(UnmanagedType.Interface)] RDimGrpProfs @in);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743816)]
        void SetProfs([In()] [MarshalAs(UnmanagedType.Interface)] RDimGrpProfs @in);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743817)]
        void GetParamProfs([In()] [MarshalAs(UnmanagedType.Interface)] RDimStream @in);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743818)]
        void SetParamProfs([In()] [MarshalAs(UnmanagedType.Interface)] RDimStream @in);
    }
    
    /// <summary>
    /// Manages a collection of groups: it looks them up, creates, saves and deletes them, and
    /// passes dispatch objects to the pattern and generation calls. It is dual and dispatchable,
    /// like the interfaces above.
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute(((short)(4160)))]
    [GuidAttribute("5E86FA70-D32D-4B7E-98C8-D0FFC075F059")]
    public interface IRDimGroups {
        
        /// <summary>
        /// Takes a parameter named index, while Get and Delete take a parameter named no. The two
        /// kinds of argument should not be assumed to be interchangeable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743809)]
        int UserNo([In()] int index);
        
        /// <summary>
        /// Returns an RDimGroup wrapper, which can be edited through the IRDimGroup methods and
        /// passed to Save.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RDimGroup Get([In()] int no);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743811)]
        void Save([In()] [MarshalAs(UnmanagedType.Interface)] RDimGroup val);
        
        /// <summary>
        /// Takes two integers, like_no and new_no, and returns the resulting group object as an
        /// interface wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RDimGroup New([In()] int like_no, [In()] int new_no);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743813)]
        void Delete([In()] int no);
        
        /// <summary>
        /// The argument is marshaled as IDispatch, so whatever is passed must be exposable to COM
        /// as a dispatch interface. The same holds for the two pattern methods below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743814)]
        void Generate([In()] [MarshalAs(UnmanagedType.IDispatch)] object @in);
        
        /// <summary>
        /// GetParamProfsPattern and SetParamProfsPattern form a pair that each take one dispatch
        /// object and return nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743815)]
        void GetParamProfsPattern([In()] [MarshalAs(UnmanagedType.IDispatch)] object @in);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743816)]
        void SetParamProfsPattern([In()] [MarshalAs(UnmanagedType.IDispatch)] object @in);
    }
}
