/*
 * Wraps a COM coclass whose one declared member, Get, takes an int index and returns an int. The
 * COM object is created by the runtime from the Guid, and Get forwards to it under its DispId.
 */
namespace RobotOM
{
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("847D0F01-CF44-11D3-B7C0-0050DA76755E")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RobotNumbersCollectionClass : IRobotNumbersCollection, RobotNumbersCollection
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        public virtual extern int Get([System.Runtime.InteropServices.InAttribute()] int idx);
    }
}
