/*
 * Holds a bar's geometric imperfection settings in a COM object, kept separately for each
 * IRobotBarGeoImperfectionsAxis. For each axis, a setting can be automatic with a coefficient or a
 * user value, and a separate minus flag can also be set. Each setter has a getter that takes only
 * the axis and returns one value.
 */
namespace RobotOM
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("5BF2E844-1929-4535-A009-45B6CEE53F0F")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotBarGeoImperfectionsDataClass : IRobotBarGeoImperfectionsData, RobotBarGeoImperfectionsData
    {
        /// <summary>
        /// Both trailing arguments have defaults. SetAutomatic(axis) sends true and 1.0, and
        /// SetAutomatic(axis, false) still sends coefficient 1.0 with it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743808)]
        public extern virtual void SetAutomatic(
            [System.Runtime.InteropServices.In] IRobotBarGeoImperfectionsAxis _axis,
            [System.Runtime.InteropServices.In] bool _automatic = true,
            [System.Runtime.InteropServices.In] double _coeff = 1d);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        public extern virtual bool IsAutomatic([System.Runtime.InteropServices.In] IRobotBarGeoImperfectionsAxis _axis);

        /// <summary>
        /// GetBucklingCoeff returns a per-axis double. SetAutomatic is the only setter here that
        /// takes a coefficient argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743810)]
        public extern virtual double GetBucklingCoeff([System.Runtime.InteropServices.In] IRobotBarGeoImperfectionsAxis _axis);

        /// <summary>
        /// SetUser stores a per-axis double that GetUser reads back. How it relates to the
        /// automatic flag is decided on the COM side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743811)]
        public extern virtual void SetUser(
            [System.Runtime.InteropServices.In] IRobotBarGeoImperfectionsAxis _axis,
            [System.Runtime.InteropServices.In] double _val);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743812)]
        public extern virtual double GetUser([System.Runtime.InteropServices.In] IRobotBarGeoImperfectionsAxis _axis);

        /// <summary>
        /// _minus defaults to true, so clearing the flag needs an explicit false, as in
        /// SetMinus(axis, false).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743813)]
        public extern virtual void SetMinus(
            [System.Runtime.InteropServices.In] IRobotBarGeoImperfectionsAxis _axis,
            [System.Runtime.InteropServices.In] bool _minus = true);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743814)]
        public extern virtual bool IsMinus([System.Runtime.InteropServices.In] IRobotBarGeoImperfectionsAxis _axis);
    }
}
