/*
 * Wraps a creatable COM class that holds internal-force data. The data consists of six force
 * components, moment sets per IRDimEffDefDirType direction, per-point sets keyed by
 * IRDimEffDefIntPsType, and extra values keyed by direction and value type. Write methods pass a
 * group of values in one call, while each Read_ method returns a single field for a given key. No
 * managed state exists, and every call is an InternalCall forwarded to the COM object.
 */
namespace RobotOM {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// The class Wrapper for CoClass RDimEffDef
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("5BA2AF33-A3F6-11D3-9A6C-00105AC6705D")]
    [ComImport()]
    public class RDimEffDefClass : IRDimEffDef, RDimEffDef {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        public virtual extern void Clear();
        
        /// <summary>
        /// Setter paired with Get_x_0_1 below. Both move a single double and take no key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        public virtual extern void Set_x_0_1([In()] double val);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        public virtual extern double Get_x_0_1();
        
        /// <summary>
        /// Parameters are ints keyed by IRDimEffDefParamType. ReadParam takes the same key and
        /// returns the int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743817)]
        public virtual extern void WriteParam([In()] IRDimEffDefParamType _type, [In()] int val);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743818)]
        public virtual extern int ReadParam([In()] IRDimEffDefParamType _type);
        
        /// <summary>
        /// Takes the six components in the order N, QY, QZ, MX, MY, MZ. The arguments are
        /// positional doubles, so swapping two of them compiles but passes the wrong values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743819)]
        public virtual extern void WriteForces([In()] double N, [In()] double QY, [In()] double QZ, [In()] double MX, [In()] double MY, [In()] double MZ);
        
        /// <summary>
        /// One call stores M1, M2 and M12 for a direction. Read_M1, Read_M2 and Read_M12 each
        /// return one of them for the same IRDimEffDefDirType.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743820)]
        public virtual extern void WriteValuesSet1([In()] IRDimEffDefDirType _type, [In()] double M1, [In()] double M2, [In()] double M12);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743821)]
        public virtual extern double Read_M1([In()] IRDimEffDefDirType _type);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743822)]
        public virtual extern double Read_M2([In()] IRDimEffDefDirType _type);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743823)]
        public virtual extern double Read_M12([In()] IRDimEffDefDirType _type);
        
        /// <summary>
        /// Stores five positional doubles for a direction. Each value has its own Read_ method
        /// below that takes the same direction key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743824)]
        public virtual extern void WriteValuesSet2([In()] IRDimEffDefDirType _type, [In()] double MP_MAX, [In()] double MN_MAX, [In()] double M_MID, [In()] double M_1P4L, [In()] double M_3P4L);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743825)]
        public virtual extern double Read_MP_MAX([In()] IRDimEffDefDirType _type);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743826)]
        public virtual extern double Read_MN_MAX([In()] IRDimEffDefDirType _type);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743827)]
        public virtual extern double Read_M_MID([In()] IRDimEffDefDirType _type);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743828)]
        public virtual extern double Read_M_1P4L([In()] IRDimEffDefDirType _type);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743829)]
        public virtual extern double Read_M_3P4L([In()] IRDimEffDefDirType _type);
        
        /// <summary>
        /// Writes a range from x_beg to x_end with a coefficient for one point type.
        /// ReadIntPsRangeCoeff returns all three values through out parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743830)]
        public virtual extern void WriteIntPsRangeCoeff([In()] IRDimEffDefIntPsType _type, [In()] double x_beg, [In()] double x_end, [In()] double Coeff);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743831)]
        public virtual extern void ReadIntPsRangeCoeff([In()] IRDimEffDefIntPsType _type, out double x_beg, out double x_end, out double Coeff);
        
        /// <summary>
        /// Counterpart of WriteValuesSet1, but keyed by IRDimEffDefIntPsType. The matching getters
        /// are Read_IntPsEff_M1, Read_IntPsEff_M2 and Read_IntPsEff_M12.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743832)]
        public virtual extern void WriteIntPsEffSet1([In()] IRDimEffDefIntPsType _type, [In()] double M1, [In()] double M2, [In()] double M12);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743833)]
        public virtual extern double Read_IntPsEff_M1([In()] IRDimEffDefIntPsType _type);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743834)]
        public virtual extern double Read_IntPsEff_M2([In()] IRDimEffDefIntPsType _type);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743835)]
        public virtual extern double Read_IntPsEff_M12([In()] IRDimEffDefIntPsType _type);
        
        /// <summary>
        /// Counterpart of WriteValuesSet2, keyed by point type. Each of its five values has its own
        /// Read_IntPsEff_ getter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743836)]
        public virtual extern void WriteIntPsEffSet2([In()] IRDimEffDefIntPsType _type, [In()] double MP_MAX, [In()] double MN_MAX, [In()] double M_MID, [In()] double M_1P4L, [In()] double M_3P4L);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743837)]
        public virtual extern double Read_IntPsEff_MP_MAX([In()] IRDimEffDefIntPsType _type);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743838)]
        public virtual extern double Read_IntPsEff_MN_MAX([In()] IRDimEffDefIntPsType _type);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743839)]
        public virtual extern double Read_IntPsEff_M_MID([In()] IRDimEffDefIntPsType _type);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743840)]
        public virtual extern double Read_IntPsEff_M_1P4L([In()] IRDimEffDefIntPsType _type);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743841)]
        public virtual extern double Read_IntPsEff_M_3P4L([In()] IRDimEffDefIntPsType _type);
        
        /// <summary>
        /// Extra values take two keys: direction and value type. Reading one needs both keys, and
        /// the result comes back through an out parameter rather than as a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743842)]
        public virtual extern void WriteExtraValue([In()] IRDimEffDefDirType _dirType, [In()] IRDimEffDefExtValType _valType, [In()] double val);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743843)]
        public virtual extern void ReadExtraValue([In()] IRDimEffDefDirType _dirType, [In()] IRDimEffDefExtValType _valType, out double ret);
        
        /// <summary>
        /// Same two-key scheme, but the first key is the point type instead of the direction.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743844)]
        public virtual extern void WriteIntPsExtExtraValue([In()] IRDimEffDefIntPsType _type, [In()] IRDimEffDefExtValType _valType, [In()] double val);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743845)]
        public virtual extern void ReadIntPsExtExtraValue([In()] IRDimEffDefIntPsType _type, [In()] IRDimEffDefExtValType _valType, out double ret);
    }
}
