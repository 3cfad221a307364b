/*
 * Wraps a creatable COM class that stores calculation state as int flags and double values, each
 * addressed by an enum key, and that moves client data through an RDimStream. Every method is an
 * InternalCall extern, so the COM object created from the Guid does the work and the managed class
 * holds no state.
 */
namespace RobotOM {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// The class Wrapper for CoClass RDimCalcState
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("C363DEE1-B43A-11D9-869E-0050DA7675E2")]
    [ComImport()]
    public class RDimCalcStateClass : IRDimCalcState, RDimCalcState {
        
        /// <summary>
        /// Flags travel as int, not bool, to match the COM signature. IsFlagSet returns that int
        /// for the same IRDimCalcStateFlagType key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743808)]
        public virtual extern void SetFlag([In()] IRDimCalcStateFlagType _type, [In()] int val);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        public virtual extern int IsFlagSet([In()] IRDimCalcStateFlagType _type);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        public virtual extern void SetParamValue([In()] IRDimCalcStateValueType _type, [In()] double val);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        public virtual extern double GetParamValue([In()] IRDimCalcStateValueType _type);
        
        /// <summary>
        /// WriteClientData and ReadClientData both take a caller-supplied stream. The read returns
        /// void, so its data can reach the caller only through the stream object passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        public virtual extern void WriteClientData([In()] [MarshalAs(UnmanagedType.Interface)] RDimStream val);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        public virtual extern void ReadClientData([In()] [MarshalAs(UnmanagedType.Interface)] RDimStream ret);
    }
}
