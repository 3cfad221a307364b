/*
 * Declares managed views of COM interfaces, and the enum values passed to them, so .NET code can
 * call a COM server through runtime callable wrappers. Each interface is bound to its COM identity
 * by its Guid and each member by its DispId. The runtime supplies every method body, turning
 * strings into BSTRs and object results into interface pointers. Several members return or accept
 * other COM-backed types, so callers move from one wrapper to related ones through getters and
 * setters. Enum values cross the boundary as plain integers, so the numbers, not member names or
 * order, are what the COM side receives.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RobotOM
{
    /// <summary>
    /// The Guid is the interface identifier used when a wrapper is cast to this type, so changing
    /// it makes that cast fail at runtime rather than at compile time. No member uses PreserveSig,
    /// so a failing HRESULT arrives as an exception, and the declared int is the method's own
    /// result.
    /// </summary>
    [ComImport]
    [Guid("D064BC90-C516-11D3-B7B6-0050DA76755E")]
    [TypeLibType((short)4160)]
    public interface IRobotRtfView
    {
        /// <summary>
        /// InternalCall leaves the body to the runtime, which forwards the call to the COM object;
        /// the path goes across as a BSTR built from the string, and a null string goes across as a
        /// null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        int LoadFromFile([In] [MarshalAs(UnmanagedType.BStr)] string file_path);

        /// <summary>
        /// as_template is a plain int, not a bool, so the COM side receives exactly the number
        /// passed, for example 1 or 0, with no VARIANT_BOOL conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        int SaveToFile([In] [MarshalAs(UnmanagedType.BStr)] string file_path, [In] int as_template);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        int AppendFromFile([In] [MarshalAs(UnmanagedType.BStr)] string file_path);

        /// <summary>
        /// Evaluate has no arguments and no result on the managed side, so its only way to report
        /// failure to the caller is an exception raised from a failing HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        void Evaluate();
    }

    /// <summary>
    /// Both properties are get-only, so assigning InsertParams or Params does not compile; the two
    /// methods take the file path as their first argument.
    /// </summary>
    [ComImport]
    [Guid("7BA1C5F2-1DF5-11D5-B8E4-FFFFFF000000")]
    [TypeLibType((short)4160)]
    public interface IRobotSTRFileAnalyser
    {
        /// <summary>
        /// The getter marshals its result as an interface pointer, so callers receive a runtime
        /// callable wrapper over the COM object rather than a copy of its data.
        /// </summary>
        [DispId(1610743808)]
        RobotFileInsertParams InsertParams
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610743809)]
        RobotSTRParams Params
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743809)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// On a COM interface, bool parameters and results default to VARIANT_BOOL, so any non-zero
        /// value returned by the COM side reads back as true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        bool ReadParams([In] [MarshalAs(UnmanagedType.BStr)] string _file_path);

        /// <summary>
        /// The order is fixed by the COM signature: path, then _ignore_warnings, then
        /// _only_geometry; swapping the two flags still compiles because both are bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        bool InsertToProject([In] [MarshalAs(UnmanagedType.BStr)] string _file_path, [In] bool _ignore_warnings, [In] bool _only_geometry);
    }

    /// <summary>
    /// Values run from 1 to 8 with no 0 member, so default(IRobotSTRParamType), the value of any
    /// unset field, prints as 0 rather than as a name. Example: an int 5 from the COM side casts to
    /// I_STR_PT_DOUBLE_3, while 9 still casts, because C# does not range-check enum casts.
    /// </summary>
    public enum IRobotSTRParamType
    {
        I_STR_PT_INTEGER = 1,
        I_STR_PT_DOUBLE = 2,
        I_STR_PT_TEXT = 3,
        I_STR_PT_SELECTION = 4,
        I_STR_PT_DOUBLE_3 = 5,
        I_STR_PT_TEXT_LIST = 6,
        I_STR_PT_SECTION = 7,
        I_STR_PT_GROUP = 8,
    }

    /// <summary>
    /// GetParameter takes an int index and FindParameter returns an int; the interop layer checks
    /// neither against any range, so every value reaches the COM object unchanged.
    /// </summary>
    [ComImport]
    [TypeLibType((short)4160)]
    [Guid("C53C96F2-ECE2-11D2-989F-0080C86BE4DF")]
    public interface IRobotSTRParams
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotSTRParameter GetParameter([In] int idx);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        int FindParameter([In] [MarshalAs(UnmanagedType.BStr)] string param_name);
    }

    /// <summary>
    /// Like the other EC enums here, values start at 1, so 0 names no member and
    /// default(IRobotSWCodeECCdType) has no name.
    /// </summary>
    public enum IRobotSWCodeECCdType
    {
        I_SWCECCT_TYPE_I = 1,
        I_SWCECCT_TYPE_II = 2,
        I_SWCECCT_TYPE_III = 3,
    }

    public enum IRobotSWCodeECGroundType
    {
        I_SWCECGT_TYPE_I = 1,
        I_SWCECGT_TYPE_II = 2,
        I_SWCECGT_TYPE_III = 3,
        I_SWCECGT_TYPE_IV = 4,
    }

    /// <summary>
    /// Each coefficient has a getter and a setter, both keyed by _bar_num; the coefficient crosses
    /// as a double and the bar number as a 32-bit int.
    /// </summary>
    [ComImport]
    [Guid("73D09B84-24D7-427F-BA8F-E33B88FBF058")]
    [TypeLibType((short)4160)]
    public interface IRobotSWCodeECParams
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743898)]
        double WindBarCoeffGet([In] int _bar_num);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743899)]
        void WindBarCoeffSet([In] int _bar_num, [In] double _coeff);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743900)]
        double SnowBarCoeffGet([In] int _bar_num);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743901)]
        void SnowBarCoeffSet([In] int _bar_num, [In] double _coeff);
    }

    public enum IRobotSWCodeECSiteType
    {
        I_SWCECST_TYPE_I = 1,
        I_SWCECST_TYPE_II = 2,
        I_SWCECST_TYPE_III = 3,
        I_SWCECST_TYPE_IV = 4,
        I_SWCECST_TYPE_V = 5,
        I_SWCECST_TYPE_VI = 6,
    }

    [ComImport]
    [TypeLibType((short)4160)]
    [Guid("1925AC12-3DDA-11D4-B820-0050DA76755E")]
    public interface IRobotSWCodeFRParams
    {
        /// <summary>
        /// Same Get/Set shape as the EC parameters, but with its own Guid and DispIds, so an object
        /// cast to one interface can be used through the other only if it also implements that one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743909)]
        double WindBarCoeffGet([In] int bar_num);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743910)]
        void WindBarCoeffSet([In] int bar_num, [In] double _coeff);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743911)]
        double SnowBarCoeffGet([In] int bar_num);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743912)]
        void SnowBarCoeffSet([In] int bar_num, [In] double _coeff);

        /// <summary>
        /// _relative crosses as a VARIANT_BOOL; the setter takes _location before _relative, so
        /// argument order differs between the two location calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743913)]
        double IsolatedRoofGetLocation([In] int bar_num, [In] bool _relative);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743914)]
        void IsolatedRoofSetLocation([In] int bar_num, [In] double _location, [In] bool _relative);
    }

    /// <summary>
    /// I_SWCFRST_NORMAL_AND_ACCIDENTAL is listed last but holds 0, so both
    /// (IRobotSWCodeFRSnowType)0 and the default value give it, while 1 gives I_SWCFRST_NORMAL.
    /// </summary>
    public enum IRobotSWCodeFRSnowType
    {
        I_SWCFRST_NORMAL = 1,
        I_SWCFRST_ACCIDENTAL = 2,
        I_SWCFRST_NORMAL_AND_ACCIDENTAL = 0,
    }

    /// <summary>
    /// Shares the I_SWCFRST prefix with the snow enum without clashing, since each name is scoped
    /// by its enum; the same integer means different things, for example 1 is I_SWCFRST_NORMAL
    /// there but I_SWCFRST_FOLDED_OR_CORRUGATED here.
    /// </summary>
    public enum IRobotSWCodeFRSurfaceType
    {
        I_SWCFRST_SMOOTH_OR_CORRUGATED = 0,
        I_SWCFRST_FOLDED_OR_CORRUGATED = 1,
        I_SWCFRST_RIBBED = 2,
    }

    public enum IRobotSWCodeFRWindSite
    {
        I_SWCFRWS_OBSCURED = 0,
        I_SWCFRWS_NORMAL = 1,
        I_SWCFRWS_EXPOSED = 2,
    }

    public enum IRobotSWCodeFRWindType
    {
        I_SWCFRWT_NORMAL = 0,
        I_SWCFRWT_EXTREME = 1,
    }

    /// <summary>
    /// Parameter names vary between members, bar_coeff in WindBarCoeffSet but bar_coef in
    /// SnowBarCoeffSet, so calls using C# named arguments must match each member's own spelling.
    /// </summary>
    [ComImport]
    [TypeLibType((short)4160)]
    [Guid("D34BD232-3619-11D4-B817-0050DA76755E")]
    public interface IRobotSWCodePLParams
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743853)]
        double WindBarCoeffGet([In] int bar_num);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743854)]
        void WindBarCoeffSet([In] int bar_num, [In] double bar_coeff);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743855)]
        double SnowBarCoeffGet([In] int bar_num);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743856)]
        void SnowBarCoeffSet([In] int bar_num, [In] double bar_coef);

        /// <summary>
        /// The setter names its flag _relative while the getter names it Relative, so a named
        /// argument valid for one does not compile for the other.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743857)]
        void IsolatedRoofSetLocation([In] int bar_num, [In] double loc, [In] bool _relative);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743858)]
        double IsolatedRoofGetLocation([In] int bar_num, [In] bool Relative);
    }

    /// <summary>
    /// Values start at 0, so I_SWCPLSZ_I is also what an unset field of this type holds.
    /// </summary>
    public enum IRobotSWCodePLSnowZone
    {
        I_SWCPLSZ_I = 0,
        I_SWCPLSZ_II = 1,
        I_SWCPLSZ_III = 2,
        I_SWCPLSZ_IV = 3,
    }

    public enum IRobotSWCodePLWindPressDistribType
    {
        I_SWCPLWPDT_CONSTANT = 0,
        I_SWCPLWPDT_VARIABLE = 1,
    }

    public enum IRobotSWCodePLWindSite
    {
        I_SWCPLWS_A = 0,
        I_SWCPLWS_B = 1,
        I_SWCPLWS_C = 2,
    }

    /// <summary>
    /// I_SWCPLWZ_IIA and I_SWCPLWZ_IIB take 2 and 3, which makes I_SWCPLWZ_III equal 4: the integer
    /// is a position in this list, not the zone numeral.
    /// </summary>
    public enum IRobotSWCodePLWindZone
    {
        I_SWCPLWZ_I = 0,
        I_SWCPLWZ_II = 1,
        I_SWCPLWZ_IIA = 2,
        I_SWCPLWZ_IIB = 3,
        I_SWCPLWZ_III = 4,
    }

    /// <summary>
    /// GetFrame and SetFrame address frames by the same _frame_idx; SetFrame passes _frame as an
    /// interface pointer, so it must be a COM-visible object, such as one returned by GetFrame.
    /// </summary>
    [ComImport]
    [Guid("FF11392C-D171-49F6-9AFE-2900F5869BA2")]
    [TypeLibType((short)4160)]
    public interface IRobotSWStruct3D
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotSWStruct3DFrame GetFrame([In] int _frame_idx);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        void SetFrame([In] int _frame_idx, [In] [MarshalAs(UnmanagedType.Interface)] RobotSWStruct3DFrame _frame);
    }

    /// <summary>
    /// In a ComImport interface, declaration order fixes each member's vtable slot, so reordering
    /// SetElem and GetElem would swap the slots early-bound calls use, even though it still
    /// compiles.
    /// </summary>
    [ComImport]
    [TypeLibType((short)4160)]
    [Guid("4196599B-6FB2-4728-BE6D-CA621DAE8757")]
    public interface IRobotSWStruct3DFrame
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        void SetElem([In] int _elem_idx, [In] [MarshalAs(UnmanagedType.Interface)] RobotSWStruct3DElement _elem);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotSWStruct3DElement GetElem([In] int _elem_idx);
    }

    /// <summary>
    /// Purlin definitions are keyed by _bar_num; SetPurlins takes the number first and the
    /// definition object second, marshaled as an interface pointer.
    /// </summary>
    [ComImport]
    [TypeLibType((short)4160)]
    [Guid("48325303-04D3-47F0-B065-68C81192812E")]
    public interface IRobotSWStruct3DGenParams
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743819)]
        void SetPurlins([In] int _bar_num, [In] [MarshalAs(UnmanagedType.Interface)] RobotSWStruct3DPurlinGenParams _purlins_def);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743820)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotSWStruct3DPurlinGenParams GetPurlins([In] int _bar_num);
    }

    /// <summary>
    /// Get returns a BSTR that the marshaler copies into a managed string and then frees; Get works
    /// by index, while Remove and Find take a name.
    /// </summary>
    [ComImport]
    [Guid("3BE0D394-1144-11D4-B7F6-0050DA76755E")]
    [TypeLibType((short)4160)]
    public interface IRobotScreenCaptureMngr
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Get([In] int idx);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        void Remove([In] [MarshalAs(UnmanagedType.BStr)] string sc_name);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        int Find([In] [MarshalAs(UnmanagedType.BStr)] string sc_name);
    }

    /// <summary>
    /// Load takes a database name and LoadFromFile a file path, each returning an int from the COM
    /// side; GetAll hands back a wrapper over a names collection.
    /// </summary>
    [ComImport]
    [Guid("56AFE682-C294-11D3-B7B3-0050DA76755E")]
    [TypeLibType((short)4160)]
    public interface IRobotSectionDatabase
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotNamesArray GetAll();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        int Load([In] [MarshalAs(UnmanagedType.BStr)] string db_name);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        int LoadFromFile([In] [MarshalAs(UnmanagedType.BStr)] string file_path);
    }

    /// <summary>
    /// Get, ChangeIndex, Remove and GetDatabase work by index, while Find, Add and AddFromFile take
    /// a name or path; ChangeIndex takes the current index first and the target second.
    /// </summary>
    [ComImport]
    [TypeLibType((short)4160)]
    [Guid("56AFE686-C294-11D3-B7B3-0050DA76755E")]
    public interface IRobotSectionDatabaseList
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Get([In] int idx);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        int Find([In] [MarshalAs(UnmanagedType.BStr)] string db_name);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        void ChangeIndex([In] int cur_idx, [In] int new_idx);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        int Add([In] [MarshalAs(UnmanagedType.BStr)] string db_name);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        int AddFromFile([In] [MarshalAs(UnmanagedType.BStr)] string file_path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        void Remove([In] int idx);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotSectionDatabase GetDatabase([In] int idx);
    }

    /// <summary>
    /// Each seismic enum below is its own type, even where prefixes such as I_SAST_ repeat, so a
    /// value from one reaches a parameter of another only through an explicit cast.
    /// </summary>
    public enum IRobotSeismicAnalysisDirectionType
    {
        I_SADT_HORIZONTAL = 0,
        I_SADT_VERTICAL = 1,
    }

    public enum IRobotSeismicAnalysisSpectrumType
    {
        I_SAST_DIMENSIONING = 0,
        I_SAST_ELASITC = 1,
    }

    public enum IRobotSeismicAnalysis_AFPS_90_SiteType
    {
        I_SAST_AFPS_90_S0 = 0,
        I_SAST_AFPS_90_S1 = 1,
        I_SAST_AFPS_90_S2 = 2,
        I_SAST_AFPS_90_S3 = 3,
    }

    public enum IRobotSeismicAnalysis_AFPS_90_StructureType
    {
        I_SAST_AFPS_90_A = 0,
        I_SAST_AFPS_90_B = 1,
        I_SAST_AFPS_90_C = 2,
    }

    public enum IRobotSeismicAnalysis_AFPS_90_ZoneType
    {
        I_SAZT_AFPS_90_IA = 0,
        I_SAZT_AFPS_90_IB = 1,
        I_SAZT_AFPS_90_II = 2,
        I_SAZT_AFPS_90_III = 3,
    }

    public enum IRobotSeismicAnalysis_CHINESE_DesignType
    {
        I_SADT_CHINESE_A = 0,
        I_SADT_CHINESE_B = 1,
    }

    public enum IRobotSeismicAnalysis_CHINESE_EarthquakeType
    {
        I_SAET_CHINESE_NEAR = 0,
        I_SAET_CHINESE_FAR = 1,
    }

    public enum IRobotSeismicAnalysis_CHINESE_IntensityType
    {
        I_SAIT_CHINESE_6 = 0,
        I_SAIT_CHINESE_7 = 1,
        I_SAIT_CHINESE_8 = 2,
        I_SAIT_CHINESE_9 = 3,
    }

    public enum IRobotSeismicAnalysis_CHINESE_SiteType
    {
        I_SAST_CHINESE_I = 0,
        I_SAST_CHINESE_II = 1,
        I_SAST_CHINESE_III = 2,
        I_SAST_CHINESE_IV = 3,
    }

    public enum IRobotSeismicAnalysis_CHINESE_StructureType
    {
        I_SAST_CHINESE_SPECIAL = 0,
        I_SAST_CHINESE_BUILDINGS = 1,
        I_SAST_CHINESE_BRIDGES = 2,
        I_SAST_CHINESE_HARBOR_BUILDINGS = 3,
    }

    public enum IRobotSeismicAnalysis_CIRSOC_103_SoilType
    {
        I_SAST_CIRSOC_103_I = 0,
        I_SAST_CIRSOC_103_II = 1,
        I_SAST_CIRSOC_103_III = 2,
    }

    public enum IRobotSeismicAnalysis_CIRSOC_103_StructureType
    {
        I_SAST_CIRSOC_103_A0 = 0,
        I_SAST_CIRSOC_103_A = 1,
        I_SAST_CIRSOC_103_B = 2,
    }

    public enum IRobotSeismicAnalysis_CIRSOC_103_ZoneType
    {
        I_SAZT_CIRSOC_103_0 = 0,
        I_SAZT_CIRSOC_103_1 = 1,
        I_SAZT_CIRSOC_103_2 = 2,
        I_SAZT_CIRSOC_103_3 = 3,
        I_SAZT_CIRSOC_103_4 = 4,
    }

    public enum IRobotSeismicAnalysis_DM_16_1_96_ProtectionCoeffType
    {
        I_SAPCT_DM_16_1_96_1 = 0,
        I_SAPCT_DM_16_1_96_12 = 1,
        I_SAPCT_DM_16_1_96_14 = 2,
    }

    public enum IRobotSeismicAnalysis_EAK_2000_GroundCategoryType
    {
        I_SAGCT_EAK_2000_ALPHA = 0,
        I_SAGCT_EAK_2000_BETA = 1,
        I_SAGCT_EAK_2000_GAMMA = 2,
        I_SAGCT_EAK_2000_DELTA = 3,
    }

    public enum IRobotSeismicAnalysis_EAK_2000_ImportanceFactorType
    {
        I_SAIFT_EAK_2000_SIGMA1 = 0,
        I_SAIFT_EAK_2000_SIGMA2 = 1,
        I_SAIFT_EAK_2000_SIGMA3 = 2,
        I_SAIFT_EAK_2000_SIGMA4 = 3,
    }

    public enum IRobotSeismicAnalysis_EAK_2000_ZoneType
    {
        I_SAZT_EAK_2000_I = 0,
        I_SAZT_EAK_2000_II = 1,
        I_SAZT_EAK_2000_III = 2,
        I_SAZT_EAK_2000_IV = 3,
    }

    public enum IRobotSeismicAnalysis_EC_8_SoilType
    {
        I_SAST_EC_8_SOIL_A = 0,
        I_SAST_EC_8_SOIL_B = 1,
        I_SAST_EC_8_SOIL_C = 2,
    }

    public enum IRobotSeismicAnalysis_EC_8_StructureType
    {
        I_SAST_EC_8_B = 0,
        I_SAST_EC_8_C = 1,
        I_SAST_EC_8_D = 2,
    }

    public enum IRobotSeismicAnalysis_EC_8_ZoneType
    {
        I_SAZT_EC_8_IA = 0,
        I_SAZT_EC_8_IB = 1,
        I_SAZT_EC_8_II = 2,
        I_SAZT_EC_8_III = 3,
    }

    /// <summary>
    /// The IBC 2000 and IBC 2006 site-class enums both map A to F onto 0 to 5 but are distinct
    /// types; casting between them keeps the number, so A stays A.
    /// </summary>
    public enum IRobotSeismicAnalysis_IBC_2000_SiteClassType
    {
        I_SASCT_IBC_2000_A = 0,
        I_SASCT_IBC_2000_B = 1,
        I_SASCT_IBC_2000_C = 2,
        I_SASCT_IBC_2000_D = 3,
        I_SASCT_IBC_2000_E = 4,
        I_SASCT_IBC_2000_F = 5,
    }

    public enum IRobotSeismicAnalysis_IBC_2006_SiteClassType
    {
        I_SASCT_IBC_2006_A = 0,
        I_SASCT_IBC_2006_B = 1,
        I_SASCT_IBC_2006_C = 2,
        I_SASCT_IBC_2006_D = 3,
        I_SASCT_IBC_2006_E = 4,
        I_SASCT_IBC_2006_F = 5,
    }

    public enum IRobotSeismicAnalysis_ITALY_ORDINANZA_Direction
    {
        I_SAD_ITALY_ORDINANZA_HORIZONTAL = 0,
        I_SAD_ITALY_ORDINANZA_VERTICAL = 1,
    }

    public enum IRobotSeismicAnalysis_ITALY_ORDINANZA_SoilType
    {
        I_SAST_ITALY_ORDINANZA_A = 0,
        I_SAST_ITALY_ORDINANZA_B = 1,
        I_SAST_ITALY_ORDINANZA_C = 2,
        I_SAST_ITALY_ORDINANZA_D = 3,
        I_SAST_ITALY_ORDINANZA_E = 4,
    }

    public enum IRobotSeismicAnalysis_ITALY_ORDINANZA_Spectrum
    {
        I_SAS_ITALY_ORDINANZA_DESIGN = 0,
        I_SAS_ITALY_ORDINANZA_ELASTIC = 1,
    }

    public enum IRobotSeismicAnalysis_ITALY_ORDINANZA_ZoneType
    {
        I_SAZT_ITALY_ORDINANZA_1 = 0,
        I_SAZT_ITALY_ORDINANZA_2 = 1,
        I_SAZT_ITALY_ORDINANZA_3 = 2,
        I_SAZT_ITALY_ORDINANZA_4 = 3,
    }

    /// <summary>
    /// Values start at 0, so I_SADT_PS_69_NORMAL is what an unset field of this type holds.
    /// </summary>
    public enum IRobotSeismicAnalysis_PS_69_DampingType
    {
        I_SADT_PS_69_NORMAL = 0,
        I_SADT_PS_69_AVERAGE = 1,
        I_SADT_PS_69_WEAK = 2,
    }

    public enum IRobotSeismicAnalysis_PS_69_SoilType
    {
        I_SAST_PS_69_RIGID = 0,
        I_SAST_PS_69_FLEXIBLE = 1,
    }

    /// <summary>
    /// The site argument crosses as its enum's integer value, and IsActive returns a bool marshaled
    /// as VARIANT_BOOL for that one site.
    /// </summary>
    [ComImport]
    [TypeLibType((short)4160)]
    [Guid("93540F72-A55F-4014-ADEE-F33C07D12B66")]
    public interface IRobotSeismicAnalysis_PS_92_2008_SiteEnvelope
    {
        /// <summary>
        /// _is_active = true is a C# optional parameter: the compiler writes true into each call
        /// that omits it, so SetActive(site) passes true, and changing the default affects only
        /// callers recompiled afterward.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743808)]
        void SetActive([In] IRobotSeismicAnalysis_PS_92_2008_SiteType _site, [In] bool _is_active = true);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        bool IsActive([In] IRobotSeismicAnalysis_PS_92_2008_SiteType _site);
    }
}
