/*
 * Declares a COM collection of Int16 span numbers, which the Spans property of both load
 * interfaces returns. It can be walked with foreach, read by index, counted, appended to and
 * cleared. All of its contents live in the COM object, so every call reaches across the interop
 * boundary.
 */
namespace RobotOM
{
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C46AC902-D6B0-47E8-84C4-53F50A85055D")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IRConcrBeamSpanNumbers : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// DispId -4 is the standard COM new-enum id. The custom marshaler wraps the object's
        /// IEnumVARIANT as an IEnumerator, so foreach yields each number as object and needs a
        /// cast. The new keyword hides the GetEnumerator inherited from IEnumerable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// DispId 0 makes this indexer the default member. It takes an int index and returns a
        /// 16-bit value, and the declaration does not say whether the first index is 0 or 1.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("item")]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        System.Int16 this[[System.Runtime.InteropServices.InAttribute()] int index]
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I2)]
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        int Count
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            get;
        }
        
        /// <summary>
        /// Add sends one Int16 in. Together with RemoveAll it is the only way to change the
        /// collection, since Spans has no setter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        void Add([System.Runtime.InteropServices.InAttribute()] System.Int16 _newVal);
        
        /// <summary>
        /// To replace the whole set of span numbers, call RemoveAll first and then call Add for
        /// each new number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        void RemoveAll();
    }
}
