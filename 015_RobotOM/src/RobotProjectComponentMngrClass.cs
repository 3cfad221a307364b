/*
 * Forwards every member to a COM manager object. LevelCount gives an int, GetLevelName maps an int
 * to a level name, and Get and Create each take a component type with a name string. All strings
 * cross as BSTRs.
 */
namespace RobotOM
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("188DA890-99B6-11D2-9835-0080C86BE4DF")]
    public class RobotProjectComponentMngrClass : IRobotProjectComponentMngr, RobotProjectComponentMngr
    {
        /// <summary>
        /// The result is marshaled directly as the IRobotCollection interface, so it needs no cast.
        /// RobotProjectComponentCollectionClass.Get, by contrast, hands back a late-bound object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotCollection Get([In] IRobotProjectComponentType cmpnt_type, [MarshalAs(UnmanagedType.BStr), In] string level_name);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetLevelName([In] int level_idx);
        public virtual extern int LevelCount { get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotProjectComponent Create([In] IRobotProjectComponentType cmpnt_type, [MarshalAs(UnmanagedType.BStr), In] string cmpnt_name, [MarshalAs(UnmanagedType.BStr), In] string lavel_name);
    }
}
