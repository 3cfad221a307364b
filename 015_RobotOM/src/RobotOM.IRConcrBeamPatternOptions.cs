/*
 * Declares a COM interface with a single read-write flag, SpanBySpan, read and written through
 * DispId 1610743808. The value is marshalled as a VARIANT_BOOL, and each access goes straight to
 * the COM object with no state kept on the .NET side.
 */
namespace RobotOM
{
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("23F11DBA-2977-4945-9C14-3E6779D66B49")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IRConcrBeamPatternOptions
    {
        
        /// <summary>
        /// true crosses as VARIANT_BOOL -1 and false as 0. Because nothing is cached, every read is
        /// a fresh call into the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        bool SpanBySpan
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
            set;
        }
    }
}
