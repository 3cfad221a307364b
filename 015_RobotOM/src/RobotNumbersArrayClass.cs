/*
 * Holds an int array in a COM object, sized with SetSize and read or written by index with Get and
 * Set; RobotNodeServerClass.GetConnectedBars returns this type.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeLibTypeFlags.FCanCreate marks this class as creatable in its type library, which sets it
    /// apart from the other classes here.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("419B03C5-B850-11D3-B7AB-0050DA76755E")]
    public class RobotNumbersArrayClass : IRobotNumbersArray, RobotNumbersArray
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020001)]
        public virtual extern void SetSize([In] int Count);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002)]
        public virtual extern int Get([In] int idx);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)]
        public virtual extern void Set([In] int idx, [In] int val);
    }
}
