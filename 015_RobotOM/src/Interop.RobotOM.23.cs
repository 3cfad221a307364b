/*
 * Declares COM-imported classes whose methods have no managed bodies. Each method is extern with
 * InternalCall, so the runtime forwards every call to the COM object behind the class's Guid,
 * through the interfaces the class lists. Strings cross as BSTRs, object arguments and results as
 * COM interface pointers wrapped by the runtime, and enums, ints, doubles and bools by value.
 * Several classes hand out objects of other classes: the selection factory returns selections, the
 * section database list returns databases, and the 3D structure returns frames that return
 * elements. No method sets PreserveSig, so a failing HRESULT becomes an exception rather than a
 * return value.
 */
namespace RobotOM {
    /// <summary>
    /// ComImport with this Guid ties the class to a COM class. ClassInterfaceType.None means the
    /// runtime makes no class interface of its own, so callers reach the object only through
    /// IRobotResultServer or RobotResultServer.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("DDF180C4-D17B-11D2-986F-0080C86BE4DF")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotResultServerClass : RobotOM.IRobotResultServer, RobotOM.RobotResultServer {
        /// <summary>
        /// Both arguments go in as [In] interface pointers, and the row set is handed over as an
        /// existing object rather than returned, so the caller must create it before calling. The
        /// result is an IRobotResultQueryReturnType value that the runtime converts from the
        /// integer the COM side reports. The DispId names the member for IDispatch callers, so
        /// changing it breaks late-bound code even when early-bound code still compiles.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        virtual public extern RobotOM.IRobotResultQueryReturnType Query([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotResultQueryParams _params, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotResultRowSet _ret_results);
    }

    /// <summary>
    /// Unlike most classes here, this one carries TypeLibTypeFlags.FCanCreate, which marks it in
    /// the type information as creatable. Together with ComImport, a plain new of this class asks
    /// COM for an instance with this Guid.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("D064BC91-C516-11D3-B7B6-0050DA76755E")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotRtfViewClass : RobotOM.IRobotRtfView, RobotOM.RobotRtfView {
        /// <summary>
        /// The path is marshaled as a BSTR, and the int result is the method's logical return
        /// value. Because the signature is not PreserveSig, a failure arrives as an exception
        /// rather than as this integer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        virtual public extern int LoadFromFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string file_path);

        /// <summary>
        /// as_template is declared as an int, not a bool, so callers pass a number. What each value
        /// means is decided on the COM side, and nothing here limits the range.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        virtual public extern int SaveToFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string file_path, [global::System.Runtime.InteropServices.InAttribute()] int as_template);

        /// <summary>
        /// Has the same signature as LoadFromFile but a separate DispId, so late-bound callers tell
        /// the two apart by id. Keep the ids distinct if either member changes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        virtual public extern int AppendFromFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string file_path);

        /// <summary>
        /// Takes and returns nothing. The only outcome a caller can observe through this wrapper is
        /// whether an exception is thrown.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        virtual public extern void Evaluate();
    }

    /// <summary>
    /// Gives two ways in: FindParameter maps a name to an int, and GetParameter maps an int to a
    /// parameter object wrapped by the runtime.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("C53C96F4-ECE2-11D2-989F-0080C86BE4DF")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotSTRParamsClass : RobotOM.IRobotSTRParams, RobotOM.RobotSTRParams {
        /// <summary>
        /// The returned RobotSTRParameter is marshaled as an interface pointer, so the caller
        /// receives a runtime wrapper around the COM object, not a managed copy of its data.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        virtual public extern RobotOM.RobotSTRParameter GetParameter([global::System.Runtime.InteropServices.InAttribute()] int idx);

        /// <summary>
        /// The name crosses as a BSTR. The int that comes back is whatever the COM side reports for
        /// that name; this declaration sets no range on it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        virtual public extern int FindParameter([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string param_name);
    }

    /// <summary>
    /// Holds per-bar wind and snow coefficients as two getter and setter pairs keyed by an int bar
    /// number, and each pair uses consecutive DispIds. Parameter names here carry a leading
    /// underscore, which C# callers using named arguments must match exactly.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("A0C9F758-7BD5-4EF4-85F8-AD99167A3B14")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotSWCodeECParamsClass : RobotOM.IRobotSWCodeECParams, RobotOM.RobotSWCodeECParams {
        /// <summary>
        /// The bar number goes in by value and the coefficient comes back as a plain double, with
        /// no wrapper or conversion.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743898)]
        virtual public extern double WindBarCoeffGet([global::System.Runtime.InteropServices.InAttribute()] int _bar_num);

        /// <summary>
        /// Takes the same bar number as WindBarCoeffGet plus the new value. A call such as
        /// WindBarCoeffSet(5, 0.8) passes 5 and 0.8 by value in that order.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743899)]
        virtual public extern void WindBarCoeffSet([global::System.Runtime.InteropServices.InAttribute()] int _bar_num, [global::System.Runtime.InteropServices.InAttribute()] double _coeff);

        /// <summary>
        /// Same shape as WindBarCoeffGet but a different DispId, so late-bound code selects snow or
        /// wind only by id.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743900)]
        virtual public extern double SnowBarCoeffGet([global::System.Runtime.InteropServices.InAttribute()] int _bar_num);

        /// <summary>
        /// Mirrors WindBarCoeffSet: the bar number first, the coefficient second, both by value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743901)]
        virtual public extern void SnowBarCoeffSet([global::System.Runtime.InteropServices.InAttribute()] int _bar_num, [global::System.Runtime.InteropServices.InAttribute()] double _coeff);
    }

    /// <summary>
    /// Has the same four coefficient members as the EC variant, plus a getter and setter for an
    /// isolated-roof location that take a bool selecting relative or absolute form. Unlike the EC
    /// class, the bar-number parameter is named bar_num without an underscore.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("1925AC13-3DDA-11D4-B820-0050DA76755E")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotSWCodeFRParamsClass : RobotOM.IRobotSWCodeFRParams, RobotOM.RobotSWCodeFRParams {
        /// <summary>
        /// The name bar_num differs from _bar_num in the EC class, so code that switches between
        /// the two through named arguments must change the argument name as well.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743909)]
        virtual public extern double WindBarCoeffGet([global::System.Runtime.InteropServices.InAttribute()] int bar_num);

        /// <summary>
        /// The coefficient parameter keeps the underscore (_coeff) while the bar number does not. A
        /// named call must spell each one exactly as declared here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743910)]
        virtual public extern void WindBarCoeffSet([global::System.Runtime.InteropServices.InAttribute()] int bar_num, [global::System.Runtime.InteropServices.InAttribute()] double _coeff);

        /// <summary>
        /// Reads the snow coefficient for one bar number, returned as a double by value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743911)]
        virtual public extern double SnowBarCoeffGet([global::System.Runtime.InteropServices.InAttribute()] int bar_num);

        /// <summary>
        /// Writes the snow coefficient, taking the same argument order as WindBarCoeffSet.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743912)]
        virtual public extern void SnowBarCoeffSet([global::System.Runtime.InteropServices.InAttribute()] int bar_num, [global::System.Runtime.InteropServices.InAttribute()] double _coeff);

        /// <summary>
        /// The bool has no MarshalAs, so COM interop passes it in its default VARIANT_BOOL form.
        /// The getter takes (bar, relative), while the setter places the location between them.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743913)]
        virtual public extern double IsolatedRoofGetLocation([global::System.Runtime.InteropServices.InAttribute()] int bar_num, [global::System.Runtime.InteropServices.InAttribute()] bool _relative);

        /// <summary>
        /// The argument order is bar number, location, then relative flag. For example,
        /// IsolatedRoofSetLocation(3, 0.5, true) sends 3, 0.5 and a true VARIANT_BOOL, and
        /// IsolatedRoofGetLocation(3, true) asks in the same relative form.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743914)]
        virtual public extern void IsolatedRoofSetLocation([global::System.Runtime.InteropServices.InAttribute()] int bar_num, [global::System.Runtime.InteropServices.InAttribute()] double _location, [global::System.Runtime.InteropServices.InAttribute()] bool _relative);
    }

    /// <summary>
    /// Offers the same operations as the FR variant, but with different parameter names (bar_coeff,
    /// bar_coef, loc, Relative). Here the isolated-roof setter has the lower DispId and comes
    /// before the getter.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("D34BD233-3619-11D4-B817-0050DA76755E")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotSWCodePLParamsClass : RobotOM.IRobotSWCodePLParams, RobotOM.RobotSWCodePLParams {
        /// <summary>
        /// Same signature as the FR WindBarCoeffGet, so positional calls carry over between the two
        /// classes unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743853)]
        virtual public extern double WindBarCoeffGet([global::System.Runtime.InteropServices.InAttribute()] int bar_num);

        /// <summary>
        /// The value parameter is named bar_coeff, which a named-argument call must use instead of
        /// _coeff.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743854)]
        virtual public extern void WindBarCoeffSet([global::System.Runtime.InteropServices.InAttribute()] int bar_num, [global::System.Runtime.InteropServices.InAttribute()] double bar_coeff);

        /// <summary>
        /// Returns the snow coefficient for one bar number as a double.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743855)]
        virtual public extern double SnowBarCoeffGet([global::System.Runtime.InteropServices.InAttribute()] int bar_num);

        /// <summary>
        /// The value parameter is spelled bar_coef, with one f, unlike bar_coeff in
        /// WindBarCoeffSet. Named-argument callers have to use each spelling as declared.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743856)]
        virtual public extern void SnowBarCoeffSet([global::System.Runtime.InteropServices.InAttribute()] int bar_num, [global::System.Runtime.InteropServices.InAttribute()] double bar_coef);

        /// <summary>
        /// The location is named loc here. The order is still bar number, location, relative flag,
        /// and the bool crosses as VARIANT_BOOL.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743857)]
        virtual public extern void IsolatedRoofSetLocation([global::System.Runtime.InteropServices.InAttribute()] int bar_num, [global::System.Runtime.InteropServices.InAttribute()] double loc, [global::System.Runtime.InteropServices.InAttribute()] bool _relative);

        /// <summary>
        /// The flag is named Relative with a capital R, so a named argument must be written
        /// Relative:, not _relative:.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743858)]
        virtual public extern double IsolatedRoofGetLocation([global::System.Runtime.InteropServices.InAttribute()] int bar_num, [global::System.Runtime.InteropServices.InAttribute()] bool Relative);
    }

    /// <summary>
    /// Marked FCanCreate, so new creates the COM object directly. It gives frames by int index,
    /// each frame gives elements by index, and together they form a two-level path from the
    /// structure down to single elements.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("CFCB2870-6B08-474E-A316-795863F6D2DB")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotSWStruct3DClass : RobotOM.IRobotSWStruct3D, RobotOM.RobotSWStruct3D {
        /// <summary>
        /// The frame comes back as an interface pointer wrapped by the runtime. The caller works on
        /// the COM object through that wrapper.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        virtual public extern RobotOM.RobotSWStruct3DFrame GetFrame([global::System.Runtime.InteropServices.InAttribute()] int _frame_idx);

        /// <summary>
        /// Takes an index and a frame object. The frame is passed as an interface pointer, so the
        /// argument must be a RobotSWStruct3DFrame COM object, not an arbitrary managed class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        virtual public extern void SetFrame([global::System.Runtime.InteropServices.InAttribute()] int _frame_idx, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotSWStruct3DFrame _frame);
    }

    /// <summary>
    /// Reached through RobotSWStruct3DClass.GetFrame and holds elements by int index. Here the
    /// setter has the lower DispId, the reverse of the frame accessors on the structure class.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("A19D6BF7-0DCB-4E47-9218-3E0697FA1B2C")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotSWStruct3DFrameClass : RobotOM.IRobotSWStruct3DFrame, RobotOM.RobotSWStruct3DFrame {
        /// <summary>
        /// Takes the element index first and the element object second, passed as an interface
        /// pointer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        virtual public extern void SetElem([global::System.Runtime.InteropServices.InAttribute()] int _elem_idx, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotSWStruct3DElement _elem);

        /// <summary>
        /// Returns the element at _elem_idx as a runtime-wrapped interface. What an out-of-range
        /// index does is left to the COM side, which may report it as an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        virtual public extern RobotOM.RobotSWStruct3DElement GetElem([global::System.Runtime.InteropServices.InAttribute()] int _elem_idx);
    }

    /// <summary>
    /// Marked FCanCreate like the structure class. It stores purlin generation settings per bar
    /// number through a setter and a getter with adjacent DispIds.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("0154759D-3EE3-49C1-99DD-304C273699F3")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotSWStruct3DGenParamsClass : RobotOM.IRobotSWStruct3DGenParams, RobotOM.RobotSWStruct3DGenParams {
        /// <summary>
        /// Associates a purlin definition object with a bar number. The definition is passed as an
        /// interface pointer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        virtual public extern void SetPurlins([global::System.Runtime.InteropServices.InAttribute()] int _bar_num, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotSWStruct3DPurlinGenParams _purlins_def);

        /// <summary>
        /// Returns the purlin definition for the given bar number as a runtime-wrapped interface.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        virtual public extern RobotOM.RobotSWStruct3DPurlinGenParams GetPurlins([global::System.Runtime.InteropServices.InAttribute()] int _bar_num);
    }

    /// <summary>
    /// Gives access by int index to strings, and by name to removal and a lookup that returns an
    /// int.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("3BE0D395-1144-11D4-B7F6-0050DA76755E")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotScreenCaptureMngrClass : RobotOM.IRobotScreenCaptureMngr, RobotOM.RobotScreenCaptureMngr {
        /// <summary>
        /// The BSTR result is converted into a managed string by the runtime, which also releases
        /// the native BSTR, so the caller gets an ordinary string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        virtual public extern string Get([global::System.Runtime.InteropServices.InAttribute()] int idx);

        /// <summary>
        /// Removes by name rather than by index, unlike Remove on the section database list, which
        /// takes an int.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        virtual public extern void Remove([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sc_name);

        /// <summary>
        /// The name crosses as a BSTR, and the int result is the value the COM side reports.
        /// Nothing here fixes what a missing name yields.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        virtual public extern int Find([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sc_name);
    }

    /// <summary>
    /// Exposes a list of names through GetAll and two ways to load: by database name or by file
    /// path. Both loaders return an int.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("56AFE683-C294-11D3-B7B3-0050DA76755E")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotSectionDatabaseClass : RobotOM.IRobotSectionDatabase, RobotOM.RobotSectionDatabase {
        /// <summary>
        /// Returns a RobotNamesArray COM object rather than a managed string array, so the caller
        /// reads the names through that object's own members.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        virtual public extern RobotOM.RobotNamesArray GetAll();

        /// <summary>
        /// Loads by name. The int result is passed back as reported, and a failure HRESULT becomes
        /// an exception instead of a return code.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        virtual public extern int Load([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string db_name);

        /// <summary>
        /// Loads from a file path instead of a name, with the same int-return and exception
        /// behavior as Load.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        virtual public extern int LoadFromFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string file_path);
    }

    /// <summary>
    /// Manages an ordered list of section databases, keyed by int index and by name. Get and Find
    /// translate between index and name, ChangeIndex reorders entries, Add and AddFromFile insert
    /// entries, Remove deletes by index, and GetDatabase hands back the database object itself.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("56AFE687-C294-11D3-B7B3-0050DA76755E")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotSectionDatabaseListClass : RobotOM.IRobotSectionDatabaseList, RobotOM.RobotSectionDatabaseList {
        /// <summary>
        /// Maps an index to a name, returned as a managed string converted from a BSTR.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        virtual public extern string Get([global::System.Runtime.InteropServices.InAttribute()] int idx);

        /// <summary>
        /// Maps a name back to an int, the reverse direction of Get.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        virtual public extern int Find([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string db_name);

        /// <summary>
        /// Takes the current and the target index as two separate ints. Which entries shift is
        /// decided on the COM side.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        virtual public extern void ChangeIndex([global::System.Runtime.InteropServices.InAttribute()] int cur_idx, [global::System.Runtime.InteropServices.InAttribute()] int new_idx);

        /// <summary>
        /// Adds a database by name and returns an int. Nothing here prevents adding a name that is
        /// already in the list.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        virtual public extern int Add([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string db_name);

        /// <summary>
        /// Adds a database by file path and returns an int, paralleling LoadFromFile on
        /// RobotSectionDatabaseClass.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        virtual public extern int AddFromFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string file_path);

        /// <summary>
        /// Removes by index, unlike the screen-capture manager's Remove, which takes a name.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        virtual public extern void Remove([global::System.Runtime.InteropServices.InAttribute()] int idx);

        /// <summary>
        /// Returns a RobotSectionDatabaseClass-compatible interface, so GetAll, Load and
        /// LoadFromFile can then be called on the returned object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        virtual public extern RobotOM.RobotSectionDatabase GetDatabase([global::System.Runtime.InteropServices.InAttribute()] int idx);
    }

    /// <summary>
    /// Holds an on or off state per site type, set by SetActive and read by IsActive. Its DispIds
    /// start one lower than in most other classes here, so ids cannot be copied between classes.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("C1C68E32-5298-47CC-9EDD-FF271DCA78B1")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotSeismicAnalysis_PS_92_2008_SiteEnvelopeClass : RobotOM.IRobotSeismicAnalysis_PS_92_2008_SiteEnvelope, RobotOM.RobotSeismicAnalysis_PS_92_2008_SiteEnvelope {
        /// <summary>
        /// _is_active is marked Optional with a default of true. A C# call of SetActive(site)
        /// therefore compiles as SetActive(site, true), and only SetActive(site, false) turns a
        /// site off. The enum argument crosses as its integer value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        virtual public extern void SetActive([global::System.Runtime.InteropServices.InAttribute()] RobotOM.IRobotSeismicAnalysis_PS_92_2008_SiteType _site, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(true)] bool _is_active);

        /// <summary>
        /// Returns the state for the given site type. The bool comes back from its VARIANT_BOOL
        /// form.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        virtual public extern bool IsActive([global::System.Runtime.InteropServices.InAttribute()] RobotOM.IRobotSeismicAnalysis_PS_92_2008_SiteType _site);
    }

    /// <summary>
    /// Has the same shape as the 2008 envelope class but takes the separate
    /// IRobotSeismicAnalysis_PS_92_SiteType enum, so site values from one class cannot be passed to
    /// the other without a cast.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("88331845-9392-4462-B2A3-F88D67239736")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotSeismicAnalysis_PS_92_SiteEnvelopeClass : RobotOM.IRobotSeismicAnalysis_PS_92_SiteEnvelope, RobotOM.RobotSeismicAnalysis_PS_92_SiteEnvelope {
        /// <summary>
        /// As in the 2008 class, omitting _is_active sends true, so SetActive(site) and
        /// SetActive(site, true) are the same call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        virtual public extern void SetActive([global::System.Runtime.InteropServices.InAttribute()] RobotOM.IRobotSeismicAnalysis_PS_92_SiteType _site, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(true)] bool _is_active);

        /// <summary>
        /// Reads the state for one site type. It pairs with SetActive, which uses the same enum.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        virtual public extern bool IsActive([global::System.Runtime.InteropServices.InAttribute()] RobotOM.IRobotSeismicAnalysis_PS_92_SiteType _site);
    }

    /// <summary>
    /// Operates on a selection of objects in three forms: as text (FromText, ToText and the *Text
    /// methods), as another selection object (Add, Exclude, And), and as single object numbers
    /// (AddOne, ExcludeOne, Contains). Get reads entries by int index. DispId 1610743815 is not
    /// used between And and AddOne, so late-bound code must use each member's own id.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("3097A520-D0C7-11D2-986D-0080C86BE4DF")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotSelectionClass : RobotOM.IRobotSelection, RobotOM.RobotSelection {
        /// <summary>
        /// The text crosses as a BSTR. Unlike AddText, which has the same argument type, this
        /// method has a separate DispId.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        virtual public extern void FromText([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sel_text);

        /// <summary>
        /// Returns the selection as a managed string converted from a BSTR, which a caller can pass
        /// back into FromText or the *Text methods.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        virtual public extern string ToText();

        /// <summary>
        /// Takes no arguments, so it acts only on this selection's own state.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        virtual public extern void Clear();

        /// <summary>
        /// Takes another selection as an interface pointer, so the argument must be a
        /// RobotSelection COM object, such as one from RobotSelectionFactoryClass.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        virtual public extern void Add([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotSelection sel);

        /// <summary>
        /// Has the same argument form as Add: another selection passed as an interface pointer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        virtual public extern void Exclude([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotSelection sel);

        /// <summary>
        /// Has the same argument form as Add and Exclude, which lets the three be swapped at a call
        /// site without other changes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        virtual public extern void And([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotSelection sel);

        /// <summary>
        /// Works on a single object number passed by value, the one-object counterpart of Add.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        virtual public extern void AddOne([global::System.Runtime.InteropServices.InAttribute()] int _obj_num);

        /// <summary>
        /// Works on a single object number, the one-object counterpart of Exclude.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        virtual public extern void ExcludeOne([global::System.Runtime.InteropServices.InAttribute()] int _obj_num);

        /// <summary>
        /// Checks one object number. The result crosses back from VARIANT_BOOL as a managed bool.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        virtual public extern bool Contains([global::System.Runtime.InteropServices.InAttribute()] int _obj_num);

        /// <summary>
        /// The argument is an index and the result is an int. The result is read from the
        /// selection, not passed in, which is the reverse of Contains.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        virtual public extern int Get([global::System.Runtime.InteropServices.InAttribute()] int _idx);

        /// <summary>
        /// Takes selection text as a BSTR, parallel to Add but with text in place of a selection
        /// object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        virtual public extern void AddText([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _sel_text);

        /// <summary>
        /// The text counterpart of Exclude, with the same BSTR argument form as AddText.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743821)]
        virtual public extern void ExcludeText([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _sel_text);

        /// <summary>
        /// The text counterpart of And, and the last of the three text operations, with DispIds
        /// 1610743820 through 1610743822.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743822)]
        virtual public extern void AndText([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _sel_text);
    }

    /// <summary>
    /// Makes the selection objects that RobotSelectionClass methods expect. Each method returns a
    /// runtime-wrapped interface, and every method except CreateMulti takes an object type, a
    /// predefined-selection value, or a type together with a label or storey.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("D9C5A8B0-95E0-11D3-9954-0080C86BE4DF")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotSelectionFactoryClass : RobotOM.IRobotSelectionFactory, RobotOM.RobotSelectionFactory {
        /// <summary>
        /// The object type is an enum passed by its integer value. The new selection comes back as
        /// an interface pointer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        virtual public extern RobotOM.RobotSelection Create([global::System.Runtime.InteropServices.InAttribute()] RobotOM.IRobotObjectType object_type);

        /// <summary>
        /// The only factory method with no arguments. It returns a RobotMultiSelection rather than
        /// a RobotSelection.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        virtual public extern RobotOM.RobotMultiSelection CreateMulti();

        /// <summary>
        /// Has the same signature as Create (an object type in, a selection out) but a different
        /// DispId, so late-bound callers can tell the two apart only by id.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        virtual public extern RobotOM.RobotSelection Get([global::System.Runtime.InteropServices.InAttribute()] RobotOM.IRobotObjectType obj_type);

        /// <summary>
        /// Also takes only an object type and returns a RobotSelection, like Create and Get.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        virtual public extern RobotOM.RobotSelection CreateFull([global::System.Runtime.InteropServices.InAttribute()] RobotOM.IRobotObjectType obj_type);

        /// <summary>
        /// Takes an IRobotPredefinedSelection enum value instead of an object type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        virtual public extern RobotOM.RobotSelection CreatePredefined([global::System.Runtime.InteropServices.InAttribute()] RobotOM.IRobotPredefinedSelection predefined_sel);

        /// <summary>
        /// Takes three arguments: an object type, a label type enum, and a label name as a BSTR.
        /// All three go in by value or as a string, and one selection comes back.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        virtual public extern RobotOM.RobotSelection CreateByLabel([global::System.Runtime.InteropServices.InAttribute()] RobotOM.IRobotObjectType _obj_type, [global::System.Runtime.InteropServices.InAttribute()] RobotOM.IRobotLabelType _label_type, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _label_name);

        /// <summary>
        /// Takes an object type and a storey given as a BSTR string rather than a number, and
        /// returns a RobotSelection like the other factory methods.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        virtual public extern RobotOM.RobotSelection CreateByStorey([global::System.Runtime.InteropServices.InAttribute()] RobotOM.IRobotObjectType _obj_type, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _storey);
    }
}
