/*
 * Exposes one readable and writable double, Cover, on a column's calculation options COM object;
 * both reads and writes use one shared DispId.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace RobotOM
{
    [Guid("ADA501BC-AE18-42B7-8FD9-E913657EACE2")]
    [TypeLibType((short)4160)]
    [ComImport]
    public interface IRConcrColumnCalcOptions
    {
        [DispId(1610743808)]
        double Cover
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
