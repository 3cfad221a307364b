/*
 * Reads and writes a column's cross-section on the COM side: one double per dimension key, a
 * section shape, and read-only shuttering area and concrete volume.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace RobotOM
{
    [Guid("E7D6841B-68B1-45D3-9FBD-6552AAA00C1A")]
    [TypeLibType((short)4160)]
    [ComImport]
    public interface IRConcrColumnGeometry
    {
        [DispId(1610743808)]
        [IndexerName("Dim")]
        double this[[In] IRConcrColumnDimensionType T]
		{
            [DispId(1610743808)]
            [MethodImpl(MethodImplOptions.InternalCall)]
			get;
            [DispId(1610743808)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
		}

        [DispId(1610743810)]
        IRConcrColumnSectionType Section
		{
            [DispId(1610743810)]
            [MethodImpl(MethodImplOptions.InternalCall)]
			get;
            [DispId(1610743810)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
		}

        [DispId(1610743812)]
        double ShutteringArea
        {
            [DispId(1610743812)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610743813)]
        double ConcreteVolume
        {
            [DispId(1610743813)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
