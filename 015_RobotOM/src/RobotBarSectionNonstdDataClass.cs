/*
 * Holds one non-standard section entry in a COM object, of the kind RobotBarSectionDataClass
 * creates with CreateNonstd and returns from GetNonstd. Its values are set and read one attribute
 * at a time as doubles, keyed by IRobotBarSectionNonstdDataValue.
 */
namespace RobotOM
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("37B08341-127C-11D3-98C6-0080C86BE4DF")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotBarSectionNonstdDataClass : IRobotBarSectionNonstdData, RobotBarSectionNonstdData
    {
        /// <summary>
        /// Each call sets one keyed attribute. GetValue with the same key reads it back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        public extern virtual void SetValue(
            [System.Runtime.InteropServices.In] IRobotBarSectionNonstdDataValue _attribute,
            [System.Runtime.InteropServices.In] double _value);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743810)]
        public extern virtual double GetValue([System.Runtime.InteropServices.In] IRobotBarSectionNonstdDataValue _attribute);
    }
}
