/*
 * Exposes one switch, TiesToBeam, on a column's pattern options COM object. The setter only passes
 * the bool in, and the getter reads it back from that object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace RobotOM
{
    [Guid("2F37DF9D-C689-43B5-B956-CF6AD8E76E9F")]
    [TypeLibType((short)4160)]
    [ComImport]
    public interface IRConcrColumnPatternOptions
    {
        [DispId(1610743808)]
        bool TiesToBeam
        {
            [DispId(1610743808)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743808)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
    }
}
