/*
 * Declares the COM interface for one segment object, which the segment indexer of IRConcrBeamSpan
 * returns. It holds an IRConcrBeamSectionType value plus one double for each
 * IRConcrBeamSectionDimType key, and every access goes straight through to the COM object.
 */
namespace RobotOM
{
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("293CF336-DD11-4F08-ACF7-5A2C9CEFBC1C")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IRConcrBeamSegment
    {
        
        /// <summary>
        /// SectionType crosses as a 32-bit I4 holding an IRConcrBeamSectionType number.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        RobotOM.IRConcrBeamSectionType SectionType
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
            set;
        }
        
        /// <summary>
        /// The indexer is keyed by an IRConcrBeamSectionDimType value rather than a position, and
        /// IndexerName("Dim") names its accessors get_Dim and set_Dim for other .NET languages.
        /// Getter and setter share DispId 1610743810. For example,
        /// segment[IRConcrBeamSectionDimType.I_BSD_BEAM_SECTION_DIM_L] = 0.3 sends key 1 as an I4
        /// together with 0.3 as an R8.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("Dim")]
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        double this[[System.Runtime.InteropServices.InAttribute()]RobotOM.IRConcrBeamSectionDimType nType]
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)]
            set;
        }
    }
}
