/*
 * Exposes a COM server that returns internal forces for a bar as RobotBarForceData. Every query
 * takes a bar number and a case number, then picks the place on the bar in one of two ways. The
 * first is a double position. The second is a point index among no_points points spread over the
 * bar. These two shapes appear in four families: a plain form, an Ex form that adds a case
 * component, a Dyn form that adds a mode, and a DynComb form that adds an
 * IRobotModeCombinationType.
 */
namespace RobotOM
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("1B0E6EE4-D30F-11D2-9871-0080C86BE4DF")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotBarForceServerClass : IRobotBarForceServer, RobotBarForceServer
    {
        /// <summary>
        /// The position comes last here. In the displacement server's Value it comes second, before
        /// the case number, so calls cannot be copied between the two servers unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743808)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual RobotBarForceData Value(
            [System.Runtime.InteropServices.In] int bar_num,
            [System.Runtime.InteropServices.In] int case_num,
            [System.Runtime.InteropServices.In] double Point);

        /// <summary>
        /// The point is named by index among no_points rather than by coordinate. For example,
        /// no_points 5 and Point 2 ask for point 2 of five, as the server counts them. Both are
        /// ints, so swapping them still compiles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual RobotBarForceData ValueByNPoints(
            [System.Runtime.InteropServices.In] int bar_num,
            [System.Runtime.InteropServices.In] int case_num,
            [System.Runtime.InteropServices.In] int no_points,
            [System.Runtime.InteropServices.In] int Point);

        /// <summary>
        /// ValueEx is Value with case_cmpnt inserted before Point. The plain Value has no component
        /// argument at all, unlike the displacement server's Value, whose component defaults to 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743810)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual RobotBarForceData ValueEx(
            [System.Runtime.InteropServices.In] int bar_num,
            [System.Runtime.InteropServices.In] int case_num,
            [System.Runtime.InteropServices.In] int case_cmpnt,
            [System.Runtime.InteropServices.In] double Point);

        /// <summary>
        /// The order is case_cmpnt, then no_points, then Point. All three are ints, so the compiler
        /// cannot catch a mix-up.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743811)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual RobotBarForceData ValueByNPointsEx(
            [System.Runtime.InteropServices.In] int bar_num,
            [System.Runtime.InteropServices.In] int case_num,
            [System.Runtime.InteropServices.In] int case_cmpnt,
            [System.Runtime.InteropServices.In] int no_points,
            [System.Runtime.InteropServices.In] int Point);

        /// <summary>
        /// DynValue puts _mode where ValueEx puts case_cmpnt. Both are ints, so a call meant for
        /// one compiles just as well against the other.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743812)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual RobotBarForceData DynValue(
            [System.Runtime.InteropServices.In] int bar_num,
            [System.Runtime.InteropServices.In] int case_num,
            [System.Runtime.InteropServices.In] int _mode,
            [System.Runtime.InteropServices.In] double _point);

        /// <summary>
        /// Same shape as ValueByNPointsEx, with _mode in place of the case component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743813)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual RobotBarForceData DynValueByNPoints(
            [System.Runtime.InteropServices.In] int bar_num,
            [System.Runtime.InteropServices.In] int case_num,
            [System.Runtime.InteropServices.In] int _mode,
            [System.Runtime.InteropServices.In] int no_points,
            [System.Runtime.InteropServices.In] int _point);

        /// <summary>
        /// The combination type is passed as an enum value in the place of the mode number, so
        /// DynComb calls cannot take a plain int there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743814)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual RobotBarForceData DynCombValue(
            [System.Runtime.InteropServices.In] int bar_num,
            [System.Runtime.InteropServices.In] int case_num,
            [System.Runtime.InteropServices.In] IRobotModeCombinationType mode_cmb,
            [System.Runtime.InteropServices.In] double _point);

        /// <summary>
        /// Point-index counterpart of DynCombValue, with no_points before the point index, as in
        /// the other ByNPoints forms.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743815)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual RobotBarForceData DynCombValueByNPoints(
            [System.Runtime.InteropServices.In] int bar_num,
            [System.Runtime.InteropServices.In] int case_num,
            [System.Runtime.InteropServices.In] IRobotModeCombinationType mode_cmb,
            [System.Runtime.InteropServices.In] int no_points,
            [System.Runtime.InteropServices.In] int _point);
    }
}
