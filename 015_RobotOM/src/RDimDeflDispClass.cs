/*
 * Wraps a creatable COM class for deflection and displacement data. Init takes an
 * IRDimDeflDispInitType and an int. The case queries take a case number, and the combination
 * queries add a component index. Results reach the caller as return values or through out and ref
 * parameters. Everything is an InternalCall extern, so the COM object does all the work.
 */
namespace RobotOM {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// The class Wrapper for CoClass RDimDeflDisp
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7A5C5FA2-03FD-11D4-86D6-0050DA7675E2")]
    [ComImport()]
    public class RDimDeflDispClass : IRDimDeflDisp, RDimDeflDisp {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743808)]
        public virtual extern void Init([In()] IRDimDeflDispInitType Type, [In()] int val);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        public virtual extern int CaseUserNo([In()] int case_no);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        public virtual extern IRDimDeflDispCaseType CaseType([In()] int case_no);
        
        /// <summary>
        /// The result comes back as a BSTR that the marshaler converts to a managed string.
        /// with_def is an int flag, not a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string CaseName([In()] int case_no, [In()] int comp_index, [In()] int with_def);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        public virtual extern IRDimDeflDispSimpleCaseNature CaseNature([In()] int case_no);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        public virtual extern int CaseClass([In()] int case_no);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        public virtual extern int CodeCombCompNum([In()] int case_no);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743817)]
        public virtual extern int CombCompNum([In()] int case_no, [In()] int comp_index);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743823)]
        public virtual extern double Value([In()] IRDimDeflDispType Type);
        
        /// <summary>
        /// The case number and coefficient come back through out parameters for the given component
        /// index, so neither needs to be assigned first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743824)]
        public virtual extern void CombCompParam([In()] int index, out int case_no, out double cv);
        
        /// <summary>
        /// ret is passed by ref, so C# requires the caller to assign it before the call. The COM
        /// side can then overwrite it with the combination type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743825)]
        public virtual extern void CodeCombType(int case_no, int comp_index, ref IRDimDeflDispCodeCombType ret);
        
        /// <summary>
        /// Same ref pattern as CodeCombType: the result lands in ret, so ret must be initialized,
        /// for example to 0.0, before calling.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743826)]
        public virtual extern void Regulations(IRDimDeflDispSimpleCaseNature Nature, IRDimDeflDispRegulationsCoeff reg_coeff, ref double ret);
    }
}
