/*
 * Lets .NET code work with one span object behind COM. Plain settings cross as Int16, double,
 * string and bool values, while segments and supports come back as further interfaces from this
 * group and are edited through their own properties. Segments are reached by number through a
 * read-only indexer, and the two support objects through read-only properties, so neither can be
 * replaced from here, only changed through what is returned. Every accessor forwards to the COM
 * object, and nothing is cached on the .NET side.
 */
namespace RobotOM
{
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A00B6B2A-EB53-42DA-A938-61FE216C2D84")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IRConcrBeamSpan
    {
        
        /// <summary>
        /// SegmentNumber and the indexer's nSegmentNumber are both Int16 values marshalled as I2. A
        /// loop that uses an int counter therefore needs a cast, such as this[(short)i], before it
        /// can index segments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        System.Int16 SegmentNumber
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I2)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I2)]
            set;
        }
        
        /// <summary>
        /// IndexerName("segment") names the accessor get_segment outside C#. The indexer has only a
        /// getter, so segments are changed through the returned IRConcrBeamSegment rather than by
        /// assignment, and the result arrives as an interface pointer wrapped by the runtime.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("segment")]
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        RobotOM.IRConcrBeamSegment this[[System.Runtime.InteropServices.InAttribute()]System.Int16 nSegmentNumber]
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            get;
        }
        
        /// <summary>
        /// Length is a read-write R8 double. CalculationLength below is a separate read-only
        /// double, so Length is the only length this interface lets a caller set.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        double Length
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)]
            set;
        }
        
        /// <summary>
        /// LeftSupport and RightSupport return IRConcrBeamSupport interfaces and have no setters.
        /// To change a support's width, type, name or material, set those properties on the
        /// returned object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        RobotOM.IRConcrBeamSupport LeftSupport
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        RobotOM.IRConcrBeamSupport RightSupport
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
            get;
        }
        
        /// <summary>
        /// Name crosses as a BSTR in both directions, and the interop marshaller converts it to and
        /// from a .NET string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        string Name
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// CalculationLength has only a getter and a single DispId, 1610743817, after which
        /// HasOpenings takes 1610743818. Read-write properties in this interface take two ids each.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        double CalculationLength
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
            get;
        }
        
        /// <summary>
        /// HasOpenings is read-only and comes back as a VARIANT_BOOL, -1 for true and 0 for false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        bool HasOpenings
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
            get;
        }
    }
}
