/*
 * Describes a continuous footing's layout on the COM side. It exposes read-only concrete volume
 * and shuttering area, a writable span count, and a short-indexed accessor to each span object. It
 * also holds cantilever flags for both ends and switches for automatic span and support naming.
 * UpdateInternalGeometryData is the only method; it takes no arguments and returns nothing.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace RobotOM
{
    [Guid("E082A95B-34E2-4AFA-8CC2-A24879813B98")]
    [TypeLibType((short)4160)]
    [ComImport]
    public interface IRConcrContinuousFootingGeometry
    {
        [DispId(1610743808)]
        double ConcreteVolume
        {
            [DispId(1610743808)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610743809)]
        double ShutteringArea
        {
            [DispId(1610743809)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610743810)]
        short SpanNumber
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
        [IndexerName("Span")]
        IRConcrContinuousFootingSpan this[[In] short nSpanNo]
		{
            [DispId(1610743812)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

        [DispId(1610743813)]
        bool LeftCantilever
        {
            [DispId(1610743813)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743813)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610743815)]
        bool RightCantilever
        {
            [DispId(1610743815)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743815)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610743817)]
        bool AutoNameSpans
		{
            [DispId(1610743817)]
            [MethodImpl(MethodImplOptions.InternalCall)]
			get;
            [DispId(1610743817)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
		}

        [DispId(1610743819)]
        bool AutoNameSupports
		{
            [DispId(1610743819)]
            [MethodImpl(MethodImplOptions.InternalCall)]
			get;
            [DispId(1610743819)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
		}

        [DispId(1610743821)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateInternalGeometryData();
    }
}
