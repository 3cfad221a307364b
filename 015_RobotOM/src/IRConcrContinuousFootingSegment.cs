/*
 * Pairs a footing section kind with its dimensions. SectionType picks an
 * IRConcrContinuousFootingSectionType, and the Dim indexer reads or writes one double per
 * IRConcrContinuousFootingSectionDimType key.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace RobotOM
{
    [Guid("DCA74C6B-E767-4A05-8EA6-AE92B2EEC138")]
    [TypeLibType((short)4160)]
    [ComImport]
    public interface IRConcrContinuousFootingSegment
    {
        [DispId(1610743808)]
        IRConcrContinuousFootingSectionType SectionType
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
        [IndexerName("Dim")]
        double this[[In] IRConcrContinuousFootingSectionDimType nType]
		{
            [DispId(1610743810)]
            [MethodImpl(MethodImplOptions.InternalCall)]
			get;
            [DispId(1610743810)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
		}
    }
}
