/*
 * Wraps the collection returned by the result server's MultiMinValue and MultiMaxValue, holding
 * one extreme value per requested result type. An entry can be looked up either by the result type
 * itself or by position.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("3480B123-6393-4659-A36F-467DAE9B47A5")]
    public class RobotFeMultiExtremeValueClass : IRobotFeMultiExtremeValue, RobotFeMultiExtremeValue
    {
        /// <summary>
        /// The entry comes back as a COM interface pointer that the runtime wraps for managed use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotFeExtremeValue GetByResType([In] IRobotFeResultType _result_type);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotFeExtremeValue Get([In] int _idx);
    }
}
