/*
 * Holds a bar section in a COM object. It keeps numeric attributes keyed by
 * IRobotBarSectionDataValue, loads from a section database, and holds a list of non-standard
 * sections at relative positions along the bar. A non-standard entry is created at a relative
 * position and found again by position to get an index. That index is then used to fetch or remove
 * the entry, and a separate call computes the geometry of the stored entries. Aliases of the
 * section can be read by index or looked up by alias id, and a symbol can be drawn into a window.
 */
namespace RobotOM
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("FECA9F21-06B4-11D3-98B9-0080C86BE4DF")]
    public class RobotBarSectionDataClass : IRobotBarSectionData, RobotBarSectionData
    {
        /// <summary>
        /// LoadFromDBase takes only a section name and returns an int. LoadFromDBase2 also names
        /// the database and returns a bool, so their results are checked differently.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743815)]
        public extern virtual int LoadFromDBase([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string section_name);

        /// <summary>
        /// GetValue and SetValue share the IRobotBarSectionDataValue key, one attribute per call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743816)]
        public extern virtual double GetValue([System.Runtime.InteropServices.In] IRobotBarSectionDataValue _attribute);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743817)]
        public extern virtual void SetValue(
            [System.Runtime.InteropServices.In] IRobotBarSectionDataValue _attribute,
            [System.Runtime.InteropServices.In] double _value);

        /// <summary>
        /// Returns a RobotBarSectionNonstdData interface, whose values are then set with its own
        /// SetValue. FindNonstd with the same relative_pos gives the index that GetNonstd and
        /// RemoveNonstd expect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743818)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual RobotBarSectionNonstdData CreateNonstd([System.Runtime.InteropServices.In] double relative_pos);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743819)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual RobotBarSectionNonstdData GetNonstd([System.Runtime.InteropServices.In] int index);

        /// <summary>
        /// Turns a relative position into the int index used by GetNonstd and RemoveNonstd.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743820)]
        public extern virtual int FindNonstd([System.Runtime.InteropServices.In] double relative_pos);

        /// <summary>
        /// Removal works by index, not by position, so call FindNonstd first when only the position
        /// is known.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743821)]
        public extern virtual void RemoveNonstd([System.Runtime.InteropServices.In] int index);

        /// <summary>
        /// Takes no arguments, so it works on the non-standard entries already stored in this
        /// object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743822)]
        public extern virtual void CalcNonstdGeometry();

        /// <summary>
        /// Returns an alias by index as a BSTR. GetAliasEx returns the same text and also gives
        /// that alias's id through _alias_id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743830)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string GetAlias([System.Runtime.InteropServices.In] int _idx);

        /// <summary>
        /// The window handle is passed as an int, and the target rectangle as left, top, right,
        /// bottom, in that order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743831)]
        public extern virtual void DrawSymbol(
            [System.Runtime.InteropServices.In] int _window_handle,
            [System.Runtime.InteropServices.In] int _left,
            [System.Runtime.InteropServices.In] int _top,
            [System.Runtime.InteropServices.In] int _right,
            [System.Runtime.InteropServices.In] int _bottom);

        /// <summary>
        /// The section name comes before the database name. Both are BSTR strings, so swapping them
        /// still compiles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743832)]
        public extern virtual bool LoadFromDBase2(
            [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _section_name,
            [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _dbase_name);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743833)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string GetAliasEx(
            [System.Runtime.InteropServices.In] int _idx,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string _alias_id);

        /// <summary>
        /// Goes the other way from GetAliasEx, from an alias id to the alias text returned through
        /// the out BSTR, with a bool result from the COM side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743834)]
        public extern virtual bool FindAlias(
            [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _alias_id,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string _alias);
    }
}
