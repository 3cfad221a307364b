/*
 * Describes a complex bar section built from component shapes, held in a COM object. A shape is
 * first obtained by index with GetShape and then used as the key for the other calls. These read
 * or set the database name and section name behind that component, and read one numeric attribute
 * of it selected by an IRobotBarSectionDataValue.
 */
namespace RobotOM
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("A90B6017-867A-4708-B8BA-67A6B289D6CA")]
    public class RobotBarSectionComplexDataClass : IRobotBarSectionComplexData, RobotBarSectionComplexData
    {
        /// <summary>
        /// The returned IRobotBarSectionComponentShape is the value to pass to Get, Set and
        /// GetValue for the same component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743813)]
        public extern virtual IRobotBarSectionComponentShape GetShape([System.Runtime.InteropServices.In] int _idx);

        /// <summary>
        /// Both names come back as BSTR out parameters, together with a bool result from the COM
        /// side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743814)]
        public extern virtual bool Get(
            [System.Runtime.InteropServices.In] IRobotBarSectionComponentShape _shape,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string _database_name,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string _section_name);

        /// <summary>
        /// The database name comes before the section name. Both are strings, so swapping them
        /// still compiles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743815)]
        public extern virtual bool Set(
            [System.Runtime.InteropServices.In] IRobotBarSectionComponentShape _shape,
            [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _database_name,
            [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _section_name);

        /// <summary>
        /// Uses the same IRobotBarSectionDataValue keys as RobotBarSectionDataClass.GetValue, but
        /// per component shape.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743816)]
        public extern virtual double GetValue(
            [System.Runtime.InteropServices.In] IRobotBarSectionComponentShape _shape,
            [System.Runtime.InteropServices.In] IRobotBarSectionDataValue _val_id);
    }
}
