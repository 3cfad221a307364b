/*
 * Declares a COM interface for a group that exposes its members as a new RobotSelection or
 * IRobotCollection and provides Read and Store calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RobotOM
{
  [ComImport]
  [Guid("24A518D7-EEE2-442E-BB52-826434CA8C05")]
  [TypeLibType(0x1040)]
  public interface IRobotGroup
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020008)]
    [return: MarshalAs(UnmanagedType.Interface)]
    RobotSelection CreateSelection();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020009)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IRobotCollection CreateCollection();

    /// <summary>
    /// Read and Store take no arguments and return nothing, so a failure surfaces only as an
    /// exception raised from the HRESULT.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x6002000A)]
    void Read();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x6002000B)]
    void Store();
  }
}
