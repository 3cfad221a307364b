/*
 * Holds five boolean switches for importing columns on the COM side: combinations, grouping by
 * geometry, grouping by level, running the calculation automatically and showing a dialog. Each
 * switch is a get/set pair under one DispId. Every read or write is forwarded to the COM object,
 * and no value is kept in .NET.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace RobotOM
{
    [Guid("E993C0F3-4150-423C-916F-C9184A03A7BC")]
    [TypeLibType((short)4160)]
    [ComImport]
    public interface IRConcrColumnImportOptions
    {
        /// <summary>
        /// Each setter marks its bool as In, so the value is only sent to the COM object and is not
        /// read back by the call.
        /// </summary>
        [DispId(1610743808)]
        bool ImportCombinations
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
        bool GroupByGeometry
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
        bool GroupByLevel
        {
            [DispId(1610743812)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743812)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610743814)]
        bool RunCalcAuto
        {
            [DispId(1610743814)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743814)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610743816)]
        bool ShowDialog
        {
            [DispId(1610743816)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743816)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
    }
}
