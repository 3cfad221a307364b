/*
 * Holds concrete bar section data in a COM object. Dimensions are set and read one at a time,
 * keyed by IRobotBarSectionConcreteDataValue. A second height _h2 marks the section as tapered,
 * and reduction coefficients for Ix, Iy and Iz can be switched on together with their values.
 * CalcGeometry takes no arguments, so any input it uses is the state set through the other calls,
 * which places it after those setters.
 */
namespace RobotOM
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("0D3F8D93-00CE-11D5-B8C3-0050DA76755E")]
    public class RobotBarSectionConcreteDataClass : IRobotBarSectionConcreteData, RobotBarSectionConcreteData
    {
        /// <summary>
        /// Each SetValue call changes one keyed parameter. GetValue with the same key reads it
        /// back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743812)]
        public extern virtual void SetValue(
            [System.Runtime.InteropServices.In] IRobotBarSectionConcreteDataValue _param,
            [System.Runtime.InteropServices.In] double _val);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743813)]
        public extern virtual double GetValue([System.Runtime.InteropServices.In] IRobotBarSectionConcreteDataValue _param);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743814)]
        public extern virtual void SetTapered([System.Runtime.InteropServices.In] double _h2);

        /// <summary>
        /// GetTapered returns a bool together with the _h2 height through its out parameter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743815)]
        public extern virtual bool GetTapered(out double _h2);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743816)]
        public extern virtual void CalcGeometry();

        /// <summary>
        /// The _set flag comes first, and all three coefficients are passed even when it is false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743817)]
        public extern virtual void SetReduction(
            [System.Runtime.InteropServices.In] bool _set,
            [System.Runtime.InteropServices.In] double _Ix_cf,
            [System.Runtime.InteropServices.In] double _Iy_cf,
            [System.Runtime.InteropServices.In] double _Iz_cf);

        /// <summary>
        /// Returns the coefficients in the same Ix, Iy, Iz order that SetReduction takes them, plus
        /// a bool result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743818)]
        public extern virtual bool GetReduction(out double _Ix_cf, out double _Iy_cf, out double _Iz_cf);
    }
}
