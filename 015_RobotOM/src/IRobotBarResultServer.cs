/*
 * Declares a dual COM interface that takes a bar number and returns a RobotBarDeflectionData
 * object from GeoImperfections; the runtime supplies the call, so the method has no managed body.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;

namespace RobotOM
{
    [ComImport, Guid("1B0E6EE0-D30F-11D2-9871-0080C86BE4DF"), TypeLibType((short) 0x1040)]
    public interface IRobotBarResultServer
    {
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        RobotBarDeflectionData GeoImperfections([In] int _bar);
    }
}
