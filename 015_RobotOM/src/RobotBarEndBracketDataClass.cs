/*
 * Stores the parameters of a bar-end bracket in a COM object, each selected by an
 * IRobotBarEndBracketDataValue key. A number is stored together with an int flag telling whether
 * it is relative. The number and the flag are read back by two separate calls, so a reader needs
 * both to interpret a value.
 */
namespace RobotOM
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("704C42A1-C5D2-11D3-B7B7-0050DA76755E")]
    public class RobotBarEndBracketDataClass : IRobotBarEndBracketData, RobotBarEndBracketData
    {
        /// <summary>
        /// Relative is an int, not a bool, and is stored with the value in the same call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743810)]
        public extern virtual void SetValue(
            [System.Runtime.InteropServices.In] IRobotBarEndBracketDataValue _param,
            [System.Runtime.InteropServices.In] double _value,
            [System.Runtime.InteropServices.In] int Relative);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743811)]
        public extern virtual double GetValue([System.Runtime.InteropServices.In] IRobotBarEndBracketDataValue _param);

        /// <summary>
        /// The flag comes back as an int, matching the int Relative argument that SetValue takes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743812)]
        public extern virtual int IsValueRelative([System.Runtime.InteropServices.In] IRobotBarEndBracketDataValue _param);
    }
}
