/*
 * Declares the managed side of a COM type library, as interfaces the runtime binds to native
 * objects plus enums that supply the integer ids and codes those objects take. Most interfaces
 * share one typed get/set/clear/validate parameter API, where each value is addressed by an int
 * `param_id` taken from the matching enum cast to int. Dimension parameters, force data, member
 * data and results each use this API. Two IUnknown-based dialog interfaces take parameter objects
 * to show or reset. A collection interface exposes a list of doubles that can be indexed, counted,
 * enumerated, appended to and emptied.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    using System.Collections;

    /// <summary>
    /// Dimension-parameter set. It repeats every member of `IRBestParamSet` in the same order and
    /// with the same DispIds, because a ComImport interface does not inherit its base's slots. Its
    /// layout must stay identical to the base, member for member.
    /// </summary>
    [TypeLibType(4160), Guid("3E0368BD-B302-11D3-9977-0080C86BE4DF")]
    [ComImport]
    public interface IRBestDimParams : IRBestParamSet
    {
        /// <summary>
        /// Reads the double stored under `param_id` into `_value`. The int result comes back
        /// unchanged from the native call, so callers must check it themselves rather than expect
        /// an exception.
        /// </summary>
        [DispId(1610743808)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int GetDouble([In] int param_id, out double _value);
        /// <summary>
        /// Stores `_value` under `param_id`. The id is a plain int, so a cast from the wrong enum
        /// still compiles and goes to the native side unchecked.
        /// </summary>
        [DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int SetDouble([In] int param_id, [In] double _value);
        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int GetInteger([In] int param_id, out int _value);
        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int SetInteger([In] int param_id, [In] int _value);
        /// <summary>
        /// The string arrives as a BSTR, and the interop marshaler turns it into a managed string
        /// for `_value`.
        /// </summary>
        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int GetString([In] int param_id, [Out, MarshalAs(UnmanagedType.BStr)] out string _value);
        [DispId(1610743813)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int SetString([In] int param_id, [In, MarshalAs(UnmanagedType.BStr)] string _value);
        /// <summary>
        /// Takes no id, in contrast to the three per-type clear calls that follow, which each take
        /// a single `param_id`.
        /// </summary>
        [DispId(1610743814)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        [DispId(1610743815)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearInteger([In] int param_id);
        [DispId(1610743816)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearDouble([In] int param_id);
        [DispId(1610743817)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearString([In] int param_id);
        /// <summary>
        /// Passes an id and a candidate value and returns the component's int verdict, with nothing
        /// stored by this call.
        /// </summary>
        [DispId(1610743818)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int IsValidDouble([In] int param_id, [In] double _value);
        [DispId(1610743819)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int IsValidInteger([In] int param_id, [In] int _value);
        [DispId(1610743820)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int IsValidString([In] int param_id, [In, MarshalAs(UnmanagedType.BStr)] string _value);
    }

    /// <summary>
    /// Double-valued ids for `IRBestDimParams`, passed to `GetDouble`/`SetDouble` as `(int)` casts.
    /// Every member has an explicit value, so only these numbers matter across the boundary and
    /// reordering the declarations would not change them.
    /// </summary>
    public enum IRBestDimParamsDoubleValue
    {
        I_BDPDV_AS = 0,
        I_BDPDV_AS_TOP = 1,
        I_BDPDV_AS_BOTTOM = 2,
        I_BDPDV_AS_LEFT = 3,
        I_BDPDV_AS_RIGHT = 4,
        I_BDPDV_DIR_X = 5,
        I_BDPDV_DIR_Y = 6,
        I_BDPDV_DIR_Z = 7,
        I_BDPDV_DIR_ALPHA = 8,
        I_BDPDV_DIR_THETA = 9,
        I_BDPDV_DIR_R = 10,
        I_BDPDV_CONCRETE_FC = 11,
    }

    /// <summary>
    /// Integer-valued ids for `IRBestDimParams`. `I_BDPIV_USER_VALUE` sits among the others at 1000
    /// while the rest run from 0 to 10. Declaration order therefore differs from numeric order, and
    /// a new id must not reuse an existing number.
    /// </summary>
    public enum IRBestDimParamsIntegerValue
    {
        I_BDPIV_BEND_SIMPLE = 0,
        I_BDPIV_BEND_UNIAXIAL = 1,
        I_BDPIV_BEND_BIAXIAL = 2,
        I_BDPIV_SHEAR = 3,
        I_BDPIV_TORSION = 4,
        I_BDPIV_USER_VALUE = 1000,
        I_BDPIV_CALCULATION_TYPE = 7,
        I_BDPIV_DIR_Y = 5,
        I_BDPIV_DIR_Z = 6,
        I_BDPIV_DIRECTION = 8,
        I_BDPIV_BEND = 9,
        I_BDPIV_LEVEL = 10,
    }

    /// <summary>
    /// Three axis codes numbered 0 to 2, usable as an int value rather than as a `param_id`.
    /// </summary>
    public enum IRBestDirection
    {
        I_BD_X = 0,
        I_BD_Y = 1,
        I_BD_Z = 2,
    }

    /// <summary>
    /// Force-data parameter set with the same 13-member layout and DispIds as `IRBestParamSet`; any
    /// edit must be mirrored in every sibling interface.
    /// </summary>
    [TypeLibType(4160), Guid("3E0368BC-B302-11D3-9977-0080C86BE4DF")]
    [ComImport]
    public interface IRBestForceData : IRBestParamSet
    {
        [DispId(1610743808)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int GetDouble([In] int param_id, out double _value);
        [DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int SetDouble([In] int param_id, [In] double _value);
        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int GetInteger([In] int param_id, out int _value);
        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int SetInteger([In] int param_id, [In] int _value);
        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int GetString([In] int param_id, [Out, MarshalAs(UnmanagedType.BStr)] out string _value);
        [DispId(1610743813)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int SetString([In] int param_id, [In, MarshalAs(UnmanagedType.BStr)] string _value);
        [DispId(1610743814)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        [DispId(1610743815)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearInteger([In] int param_id);
        [DispId(1610743816)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearDouble([In] int param_id);
        [DispId(1610743817)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearString([In] int param_id);
        [DispId(1610743818)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int IsValidDouble([In] int param_id, [In] double _value);
        [DispId(1610743819)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int IsValidInteger([In] int param_id, [In] int _value);
        [DispId(1610743820)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int IsValidString([In] int param_id, [In, MarshalAs(UnmanagedType.BStr)] string _value);
    }

    /// <summary>
    /// The only id declared for double values of `IRBestForceData`, numbered 0.
    /// </summary>
    public enum IRBestForceDataDoubleValue
    {
        I_BFDDV_COEF_LONG = 0,
    }

    /// <summary>
    /// Two codes, 0 and 1, that fit an integer parameter's value.
    /// </summary>
    public enum IRBestLevel
    {
        I_BL_UP = 0,
        I_BL_DOWN = 1,
    }

    /// <summary>
    /// Member-data parameter set, again a full copy of the base layout. Its ids come from the three
    /// `IRBestMemberData*Value` enums that follow.
    /// </summary>
    [TypeLibType(4160), Guid("3E0368B9-B302-11D3-9977-0080C86BE4DF")]
    [ComImport]
    public interface IRBestMemberData : IRBestParamSet
    {
        [DispId(1610743808)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int GetDouble([In] int param_id, out double _value);
        [DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int SetDouble([In] int param_id, [In] double _value);
        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int GetInteger([In] int param_id, out int _value);
        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int SetInteger([In] int param_id, [In] int _value);
        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int GetString([In] int param_id, [Out, MarshalAs(UnmanagedType.BStr)] out string _value);
        [DispId(1610743813)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int SetString([In] int param_id, [In, MarshalAs(UnmanagedType.BStr)] string _value);
        [DispId(1610743814)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        [DispId(1610743815)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearInteger([In] int param_id);
        [DispId(1610743816)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearDouble([In] int param_id);
        [DispId(1610743817)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearString([In] int param_id);
        [DispId(1610743818)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int IsValidDouble([In] int param_id, [In] double _value);
        [DispId(1610743819)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int IsValidInteger([In] int param_id, [In] int _value);
        [DispId(1610743820)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int IsValidString([In] int param_id, [In, MarshalAs(UnmanagedType.BStr)] string _value);
    }

    /// <summary>
    /// Double ids numbered 0 to 5, plus a `USER_VALUE` entry at 1000 that leaves a gap above the
    /// regular ids.
    /// </summary>
    public enum IRBestMemberDataDoubleValue
    {
        I_BMDDV_LENGTH_Y = 0,
        I_BMDDV_LENGTH_Z = 1,
        I_BMDDV_BUCK_COEF_Y = 2,
        I_BMDDV_BUCK_COEF_Z = 3,
        I_BMDDV_SUPPORT_WIDTH_1 = 4,
        I_BMDDV_SUPPORT_WIDTH_2 = 5,
        I_BMDDV_USER_VALUE = 1000,
    }

    /// <summary>
    /// Integer ids are declared out of numeric order. `I_BMDIV_TYPE` is 0 and `CALC_AS_SLENDER_Z`
    /// is 2 but both come last, so read the numbers rather than the positions.
    /// </summary>
    public enum IRBestMemberDataIntegerValue
    {
        I_BMDIV_CALC_AS_SLENDER_Y = 1,
        I_BMDIV_SWAY_Y = 3,
        I_BMDIV_SWAY_Z = 4,
        I_BMDIV_USER_VALUE = 1000,
        I_BMDIV_TYPE = 0,
        I_BMDIV_CALC_AS_SLENDER_Z = 2,
    }

    /// <summary>
    /// String ids for member data, of which only a `USER_VALUE` entry at 1000 is declared.
    /// </summary>
    public enum IRBestMemberDataStringValue
    {
        I_BMDSV_USER_VALUE = 1000,
    }

    /// <summary>
    /// Unlike the dispatch-capable interfaces, this one is IUnknown-only and has no DispIds. Calls
    /// go purely by slot, so the order of its two methods must match the native interface exactly.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("3E0368B3-B302-11D3-9977-0080C86BE4DF"), ComImport]
    public interface IRBestMemberDlg
    {
        /// <summary>
        /// Hands the member-data object to the native dialog as a COM interface pointer. Whatever
        /// the dialog changes is visible through that same object afterwards, since it is shared
        /// rather than copied back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DoModal([In, MarshalAs(UnmanagedType.Interface)] RBestMemberData _params);
        /// <summary>
        /// Takes the same object type as `DoModal` and returns nothing; any effect shows only on
        /// the passed object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetStandard([In, MarshalAs(UnmanagedType.Interface)] RBestMemberData _params);
    }

    /// <summary>
    /// Member kind codes numbered 0 to 2, which fit the integer value stored under `I_BMDIV_TYPE`.
    /// </summary>
    public enum IRBestMemberType
    {
        I_BMT_BEAM = 0,
        I_BMT_COLUMN = 1,
        I_BMT_PLATE = 2,
    }

    /// <summary>
    /// Base parameter API. Values are kept per type (double, int, string) and addressed by int id,
    /// with get/set returning an int status and clear calls returning nothing. The DispIds run
    /// consecutively in declaration order, and each derived interface copies them exactly.
    /// </summary>
    [TypeLibType(4160), Guid("3E0368B5-B302-11D3-9977-0080C86BE4DF")]
    [ComImport]
    public interface IRBestParamSet
    {
        /// <summary>
        /// The `out` parameter has no `[Out]` attribute, but C# `out` already marshals the value
        /// back from the native side.
        /// </summary>
        [DispId(1610743808)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int GetDouble([In] int param_id, out double _value);
        [DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int SetDouble([In] int param_id, [In] double _value);
        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int GetInteger([In] int param_id, out int _value);
        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int SetInteger([In] int param_id, [In] int _value);
        /// <summary>
        /// BSTR out-parameter: the marshaler converts the native string into a managed one for
        /// `_value`.
        /// </summary>
        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int GetString([In] int param_id, [Out, MarshalAs(UnmanagedType.BStr)] out string _value);
        /// <summary>
        /// The managed string is sent as a BSTR, which the marshaler builds for the duration of the
        /// call.
        /// </summary>
        [DispId(1610743813)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int SetString([In] int param_id, [In, MarshalAs(UnmanagedType.BStr)] string _value);
        /// <summary>
        /// Clears without an id, whereas `ClearInteger`, `ClearDouble` and `ClearString` each
        /// target one `param_id` of their own type.
        /// </summary>
        [DispId(1610743814)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        [DispId(1610743815)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearInteger([In] int param_id);
        [DispId(1610743816)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearDouble([In] int param_id);
        [DispId(1610743817)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearString([In] int param_id);
        /// <summary>
        /// The three `IsValid*` calls mirror the three `Set*` calls, with the same id and value
        /// types, but they return a verdict instead of storing.
        /// </summary>
        [DispId(1610743818)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int IsValidDouble([In] int param_id, [In] double _value);
        [DispId(1610743819)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int IsValidInteger([In] int param_id, [In] int _value);
        [DispId(1610743820)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int IsValidString([In] int param_id, [In, MarshalAs(UnmanagedType.BStr)] string _value);
    }

    /// <summary>
    /// IUnknown-only dialog interface, so its two methods are bound by slot order alone, in the
    /// same way as `IRBestMemberDlg`.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("7E96FB42-780B-11D4-B84E-0050DA76755E"), ComImport]
    public interface IRBestPlateCalcParamsDlg
    {
        /// <summary>
        /// `label_name` is `[In, Out]` by `ref`: the caller's string goes in as a BSTR and the
        /// string returned by the dialog replaces the caller's variable. Pass an initialized
        /// string, not an unassigned one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DoModal([In, MarshalAs(UnmanagedType.Interface)] RBestCalcParamsData _params, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string label_name);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetStandard([In, MarshalAs(UnmanagedType.Interface)] RBestCalcParamsData _params);
    }

    /// <summary>
    /// Results parameter set with the shared 13-member layout. It is read through the
    /// `IRBestResults*Value` ids.
    /// </summary>
    [TypeLibType(4160), Guid("3E0368BA-B302-11D3-9977-0080C86BE4DF")]
    [ComImport]
    public interface IRBestResults : IRBestParamSet
    {
        [DispId(1610743808)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int GetDouble([In] int param_id, out double _value);
        [DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int SetDouble([In] int param_id, [In] double _value);
        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int GetInteger([In] int param_id, out int _value);
        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int SetInteger([In] int param_id, [In] int _value);
        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int GetString([In] int param_id, [Out, MarshalAs(UnmanagedType.BStr)] out string _value);
        [DispId(1610743813)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int SetString([In] int param_id, [In, MarshalAs(UnmanagedType.BStr)] string _value);
        [DispId(1610743814)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        [DispId(1610743815)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearInteger([In] int param_id);
        [DispId(1610743816)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearDouble([In] int param_id);
        [DispId(1610743817)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearString([In] int param_id);
        [DispId(1610743818)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int IsValidDouble([In] int param_id, [In] double _value);
        [DispId(1610743819)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int IsValidInteger([In] int param_id, [In] int _value);
        [DispId(1610743820)]
        [return: MarshalAs(UnmanagedType.I4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
        int IsValidString([In] int param_id, [In, MarshalAs(UnmanagedType.BStr)] string _value);
    }

    /// <summary>
    /// Result double ids whose declaration order differs from their numbers. For example,
    /// `I_BRDV_AS_MIN` is 4 but is declared after `USER_VALUE`, and ids 4 to 8 and 11 to 12 sit
    /// apart from the rest.
    /// </summary>
    public enum IRBestResultsDoubleValue
    {
        I_BRDV_AS_TOP = 0,
        I_BRDV_AS_BOTTOM = 1,
        I_BRDV_AS_LEFT = 2,
        I_BRDV_AS_RIGHT = 3,
        I_BRDV_STIRR_SPACE = 9,
        I_BRDV_STIRR_SPACE_MOD = 10,
        I_BRDV_LAMBDA_Y = 13,
        I_BRDV_LAMBDA_Z = 14,
        I_BRDV_CRACK_WIDTH = 15,
        I_BRDV_USER_VALUE = 1000,
        I_BRDV_AS_MIN = 4,
        I_BRDV_AS_MAX = 5,
        I_BRDV_RO = 6,
        I_BRDV_RO_MIN = 7,
        I_BRDV_RO_MAX = 8,
        I_BRDV_STIRR_SPACE_MIN = 11,
        I_BRDV_STIRR_SPACE_MAX = 12,
        I_BRDV_RIGIDITY = 16,
        I_BRDV_BAR_SPACING = 17,
    }

    /// <summary>
    /// Result integer ids cover three case indexes (0 to 2), three error numbers (3 to 5) and three
    /// warning numbers (6 to 8), all declared out of numeric order, plus `USER_VALUE` at 1000.
    /// </summary>
    public enum IRBestResultsIntegerValue
    {
        I_BRIV_BEND_CASE_IDX = 0,
        I_BRIV_BEND_ERROR_NUM = 3,
        I_BRIV_SHEAR_CASE_IDX = 1,
        I_BRIV_TORSION_CASE_IDX = 2,
        I_BRIV_USER_VALUE = 1000,
        I_BRIV_BEND_WARNING_NUM = 6,
        I_BRIV_SHEAR_WARNING_NUM = 7,
        I_BRIV_TORSION_WARNING_NUM = 8,
        I_BRIV_SHEAR_ERROR_NUM = 4,
        I_BRIV_TORSION_ERROR_NUM = 5,
    }

    /// <summary>
    /// String ids that pair with the integer ones: error names take 0 to 2 and warning names 3 to
    /// 5, in the same bend/shear/torsion order as the numbers.
    /// </summary>
    public enum IRBestResultsStringValue
    {
        I_BRSV_BEND_ERROR_NAME = 0,
        I_BRSV_BEND_WARNING_NAME = 3,
        I_BRSV_SHEAR_WARNING_NAME = 4,
        I_BRSV_TORSION_WARNING_NAME = 5,
        I_BRSV_SHEAR_ERROR_NAME = 1,
        I_BRSV_TORSION_ERROR_NAME = 2,
        I_BRSV_USER_VALUE = 1000,
    }

    /// <summary>
    /// A double collection that also implements `IEnumerable`, so it works with `foreach` as well
    /// as through `Count` and the indexer.
    /// </summary>
    [Guid("4FE840FB-0442-41DB-9A23-E40FD2065C36"), TypeLibType(4160), ComImport]
    public interface IRConcrBarDiameters : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM slot for a new enumerator. The custom marshaler wraps the
        /// native enumerator as an `IEnumerator`, so elements come back as boxed objects.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", MarshalCookie = "")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 makes this the COM default member. `IndexerName("item")` gives the indexer the
        /// name `item`, which callers outside C# see and call.
        /// </summary>
        [DispId(0)]
        [IndexerName("item")]
        double this[[In] int index]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            get;
        }

        /// <summary>
        /// Bounds for the indexer are set by the native side; this count is read live on each
        /// access rather than cached.
        /// </summary>
        [DispId(1610743810)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743810)]
            get;
        }

        /// <summary>
        /// Appends one diameter. Nothing here rejects duplicates or non-positive values, so any
        /// such check happens natively or nowhere.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        void Add([In] double _newDiam);

        /// <summary>
        /// Empties the collection, after which `Count` reads from the native object again.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        void RemoveAll();
    }

    /// <summary>
    /// Section shape codes run from 0 to 17, with no gaps, in two groups: 0 to 9 and 10 to 17,
    /// where each name in the second group adds a `U` prefix to a name in the first.
    /// </summary>
    public enum IRConcrBarSectionGeometryType
    {
        I_CBSGT_R = 0,
        I_CBSGT_L = 1,
        I_CBSGT_T = 2,
        I_CBSGT_TN = 3,
        I_CBSGT_I = 4,
        I_CBSGT_Z = 5,
        I_CBSGT_P = 6,
        I_CBSGT_C = 7,
        I_CBSGT_C2 = 8,
        I_CBSGT_C4 = 9,
        I_CBSGT_UR = 10,
        I_CBSGT_UL = 11,
        I_CBSGT_UT = 12,
        I_CBSGT_UZ = 13,
        I_CBSGT_UP = 14,
        I_CBSGT_UC = 15,
        I_CBSGT_UC2 = 16,
        I_CBSGT_UC4 = 17,
    }
}
