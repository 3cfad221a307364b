/*
 * Wraps a COM parameter object for inserting a file, holding an insertion point and three rotation
 * angles. Each triple is written with a Set call and read back through out parameters with the
 * matching Get call.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("C53C96F1-ECE2-11D2-989F-0080C86BE4DF")]
    public class RobotFileInsertParamsClass : IRobotFileInsertParams, RobotFileInsertParams
    {
        /// <summary>
        /// The point is passed as three separate doubles rather than as a point object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
        public virtual extern void SetInsertionPoint([In] double _x, [In] double _y, [In] double _z);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815)]
        public virtual extern void GetInsertionPoint(out double _x, out double _y, out double _z);

        /// <summary>
        /// Angles go in the order alpha, beta, gamma and come back in that same order from
        /// GetRotation.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
        public virtual extern void SetRotation([In] double _alpha, [In] double _beta, [In] double _gamma);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743817)]
        public virtual extern void GetRotation(out double _alpha, out double _beta, out double _gamma);
    }
}
