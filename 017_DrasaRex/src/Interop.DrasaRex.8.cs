/*
 * Declares four COM-imported dual interfaces through which managed code calls an unmanaged object
 * model: a layout with page and plot settings, a collection that creates, indexes, counts and
 * enumerates layouts, a line with geometry and editing operations, and a named line-type object.
 * No member has a managed body. An early-bound call goes through the runtime callable wrapper to
 * the matching native vtable slot, while a late-bound call is routed through IDispatch by its
 * DispId. Strings cross as BSTRs, points and other loose values as VARIANTs, and enums as
 * integers. The collection hands out layout objects through Add, its default indexer or foreach,
 * and any failing HRESULT surfaces as a managed exception.
 */
namespace DrasaRex
{

    /// <summary>
    ///ISelrozoAcadLayout Interface
    ///DrasaRex.ISelrozoAcadLayout
    ///<GUID>{6FE1476B-2BF1-48E7-AE2F-0690CA0022A1}</GUID>
    ///</summary>
    [System.Runtime.InteropServices.GuidAttribute(@"6FE1476B-2BF1-48E7-AE2F-0690CA0022A1")]
    [System.Runtime.InteropServices.ComImportAttribute]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface ISelrozoAcadLayout : DrasaRex.ISelrozoAcadPlotConfiguration
    {

        #region Methods and Properties

           /// <summary>
           /// Although this interface derives from another, the runtime builds a ComImport
           /// interface's vtable only from the members declared in it. That is why this getter is
           /// declared here: it takes the first slot after the three IUnknown and four IDispatch
           /// entries, slot 7 counting from zero. Slots follow declaration order, so moving,
           /// inserting or removing any member below shifts every later slot. Early-bound calls
           /// would then reach the wrong native function. The BSTR the COM object returns is
           /// converted into a managed string.
           /// </summary>
           [System.Runtime.InteropServices.DispIdAttribute(1)]
        string ObjectName { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                            [System.Runtime.InteropServices.DispIdAttribute(1)]
                            get; }

           /// <summary>
           /// No setter is declared, so this property takes a single vtable slot, slot 8, for its
           /// getter. Late-bound callers reach the same value as DispId 2.
           /// </summary>
           [System.Runtime.InteropServices.DispIdAttribute(2)]
        string Handle { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        [System.Runtime.InteropServices.DispIdAttribute(2)]
                        get; }

           /// <summary>
           /// The 32-bit integer is returned as-is with no conversion, so any value the COM object
           /// produces, including zero or a negative number, reaches the caller unchanged.
           /// </summary>
           [System.Runtime.InteropServices.DispIdAttribute(3)]
        int ObjectID { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                       [System.Runtime.InteropServices.DispIdAttribute(3)]
                       get; }

           /// <summary>
           /// The lower-case name is part of the C# contract and callers must spell it exactly so.
           /// The getter and the setter below share DispId 4; a late-bound caller distinguishes
           /// property get from property put by the invoke kind, not by a different id. Each
           /// accessor still takes its own vtable slot, getter first, here slots 10 and 11.
           /// </summary>
           [System.Runtime.InteropServices.DispIdAttribute(4)]
        string name { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                      [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                      [System.Runtime.InteropServices.DispIdAttribute(4)]
                      get;
                      // InAttribute marks the string as travelling only toward the COM object, so
                      // nothing is copied back. The runtime creates a BSTR for the call, and a
                      // null string is passed as a null BSTR rather than raising an error on the
                      // managed side.
                      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                      [System.Runtime.InteropServices.DispIdAttribute(4)]
                      [param: System.Runtime.InteropServices.InAttribute()]
                      [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                      set; }

           /// <summary>
           /// ComAliasName only records the type-library alias for tools. At run time the enum
           /// crosses as its underlying integer in both directions, with no managed range check, so
           /// a value outside the declared enum members passes through unchanged.
           /// </summary>
           [System.Runtime.InteropServices.DispIdAttribute(5)]
           [System.Runtime.InteropServices.ComAliasNameAttribute("DrasaRex.ESelrozoAcPlotPaperUnits")]
        DrasaRex.ESelrozoAcPlotPaperUnits PaperUnits { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                                                            [return: System.Runtime.InteropServices.ComAliasNameAttribute("DrasaRex.ESelrozoAcPlotPaperUnits")]
                                                            [System.Runtime.InteropServices.DispIdAttribute(5)]
                                                            get;
                                                            // Assigning this property calls the native setter
                                                            // once. Any value the COM object rejects comes back
                                                            // as a failing HRESULT, which the runtime raises as
                                                            // an exception from the assignment itself.
                                                            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                                                            [System.Runtime.InteropServices.DispIdAttribute(5)]
                                                            [param: System.Runtime.InteropServices.InAttribute()]
                                                            [param: System.Runtime.InteropServices.ComAliasNameAttribute("DrasaRex.ESelrozoAcPlotPaperUnits")]
                                                            set; }

           /// <summary>
           /// This property is marshaled exactly like PaperUnits: an integer-backed enum in both
           /// directions, with the alias recorded only for type-library tools.
           /// </summary>
           [System.Runtime.InteropServices.DispIdAttribute(6)]
           [System.Runtime.InteropServices.ComAliasNameAttribute("DrasaRex.ESelrozoAcPlotRotation")]
        DrasaRex.ESelrozoAcPlotRotation PlotRotation { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                                                            [return: System.Runtime.InteropServices.ComAliasNameAttribute("DrasaRex.ESelrozoAcPlotRotation")]
                                                            [System.Runtime.InteropServices.DispIdAttribute(6)]
                                                            get;
                                                            // The setter slot directly follows the getter.
                                                            // Swapping the two accessors would swap their vtable
                                                            // slots and break early-bound calls.
                                                            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                                                            [System.Runtime.InteropServices.DispIdAttribute(6)]
                                                            [param: System.Runtime.InteropServices.InAttribute()]
                                                            [param: System.Runtime.InteropServices.ComAliasNameAttribute("DrasaRex.ESelrozoAcPlotRotation")]
                                                            set; }

        /// <summary>
        /// Both results come back through out parameters, so the caller must supply two double
        /// variables. The native side writes through two pointers, and the runtime copies the
        /// values into those variables when the call returns. The scale arrives as a separate
        /// numerator and denominator, so a caller wanting a single ratio divides them itself. For
        /// example, 1 and 48 give about 0.0208; a denominator of 0 yields infinity or NaN in double
        /// arithmetic rather than throwing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetCustomScale(
                            out double pNumerator, 
                            out double pDenominator);

        /// <summary>
        /// This is the by-value counterpart of GetCustomScale, and both parameters are in-only.
        /// Whether zero or negative values are accepted is decided by the COM object; a rejection
        /// reported as a failing HRESULT throws here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCustomScale(
                            [System.Runtime.InteropServices.InAttribute()] double numerator, 
                            [System.Runtime.InteropServices.InAttribute()] double denominator);

        /// <summary>
        /// Each out parameter is marshaled as a VARIANT and arrives as a boxed managed object whose
        /// runtime type depends on what the COM object stored. Callers must test or cast it before
        /// use. An empty VARIANT arrives as null, so code that casts unconditionally can fail with
        /// a null reference.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetPaperMargins(
                            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pLowerLeft, 
                            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pUpperRight);

        /// <summary>
        /// Unlike the margins, width and height arrive as plain doubles, so no cast or null check
        /// is needed. Both values are filled in by one call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetPaperSize(
                            out double pWidth, 
                            out double pHeight);

           /// <summary>
           /// This property is read-only here because no setter is declared, so callers cannot
           /// assign an origin through this interface. Its VARIANT result needs the same type
           /// testing as the outputs of GetPaperMargins.
           /// </summary>
           [System.Runtime.InteropServices.DispIdAttribute(11)]
        object PlotOrigin { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
                            [System.Runtime.InteropServices.DispIdAttribute(11)]
                            get; }

           /// <summary>
           /// This is a readable and writable BSTR property at DispId 12. Its getter and setter
           /// take consecutive vtable slots, like every other settable property in this interface.
           /// </summary>
           [System.Runtime.InteropServices.DispIdAttribute(12)]
        string ConfigName { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                            [System.Runtime.InteropServices.DispIdAttribute(12)]
                            get;
                            // Assigning passes a BSTR toward the COM object only. If the object
                            // refuses the name, the failing HRESULT surfaces as an exception from
                            // the assignment statement.
                            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                            [System.Runtime.InteropServices.DispIdAttribute(12)]
                            [param: System.Runtime.InteropServices.InAttribute()]
                            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                            set; }

           /// <summary>
           /// This string property is marshaled like ConfigName: a BSTR out of the getter and an
           /// in-only BSTR into the setter, both sharing DispId 13.
           /// </summary>
           [System.Runtime.InteropServices.DispIdAttribute(13)]
        string CanonicalMediaName { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                                    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                                    [System.Runtime.InteropServices.DispIdAttribute(13)]
                                    get;
                                    // A null assignment is passed as a null BSTR, and the COM
                                    // object decides whether to accept it.
                                    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                                    [System.Runtime.InteropServices.DispIdAttribute(13)]
                                    [param: System.Runtime.InteropServices.InAttribute()]
                                    [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                                    set; }

           /// <summary>
           /// This enum property uses the same integer marshaling and alias-only ComAliasName as
           /// PaperUnits and PlotRotation, with no managed validation of the value.
           /// </summary>
           [System.Runtime.InteropServices.DispIdAttribute(14)]
           [System.Runtime.InteropServices.ComAliasNameAttribute("DrasaRex.ESelrozoAcPlotScale")]
        DrasaRex.ESelrozoAcPlotScale StandardScale { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                                                          [return: System.Runtime.InteropServices.ComAliasNameAttribute("DrasaRex.ESelrozoAcPlotScale")]
                                                          [System.Runtime.InteropServices.DispIdAttribute(14)]
                                                          get;
                                                          // The setter receives the enum's underlying integer,
                                                          // and any value the COM object refuses throws from
                                                          // the assignment.
                                                          [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                                                          [System.Runtime.InteropServices.DispIdAttribute(14)]
                                                          [param: System.Runtime.InteropServices.InAttribute()]
                                                          [param: System.Runtime.InteropServices.ComAliasNameAttribute("DrasaRex.ESelrozoAcPlotScale")]
                                                          set; }

           /// <summary>
           /// This is the last property of the layout interface, and its setter occupies the final
           /// declared vtable slot. A member added to the managed declaration has to match a native
           /// slot at that exact position, otherwise later early-bound calls go astray.
           /// </summary>
           [System.Runtime.InteropServices.DispIdAttribute(15)]
        string StyleSheet { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                            [System.Runtime.InteropServices.DispIdAttribute(15)]
                            get;
                            // This is an in-only BSTR setter at DispId 15; the runtime creates the
                            // BSTR for the call.
                            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                            [System.Runtime.InteropServices.DispIdAttribute(15)]
                            [param: System.Runtime.InteropServices.InAttribute()]
                            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                            set; }
        #endregion
    }

    /// <summary>
    ///ISelrozoAcadLayouts Interface
    ///DrasaRex.ISelrozoAcadLayouts
    ///<GUID>{2524175B-BC69-488A-B00B-4EDC7CB6E095}</GUID>
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute]
    [System.Runtime.InteropServices.GuidAttribute(@"2524175B-BC69-488A-B00B-4EDC7CB6E095")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface ISelrozoAcadLayouts : DrasaRex.ISelrozoAcadObject, System.Collections.IEnumerable
    {

        #region Methods and Properties

           /// <summary>
           /// The collection interface restates the same three leading members at DispIds 1 to 3 so
           /// that they sit at the start of its own vtable, ahead of Add and the enumeration
           /// members. Reordering them would shift every slot that follows.
           /// </summary>
           [System.Runtime.InteropServices.DispIdAttribute(1)]
        string ObjectName { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                            [System.Runtime.InteropServices.DispIdAttribute(1)]
                            get; }

           /// <summary>
           /// This getter is read-only, so it takes a single vtable slot, and its BSTR result is
           /// converted into a managed string.
           /// </summary>
           [System.Runtime.InteropServices.DispIdAttribute(2)]
        string Handle { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        [System.Runtime.InteropServices.DispIdAttribute(2)]
                        get; }

           /// <summary>
           /// The integer result is passed straight through from the COM object without conversion.
           /// </summary>
           [System.Runtime.InteropServices.DispIdAttribute(3)]
        int ObjectID { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                       [System.Runtime.InteropServices.DispIdAttribute(3)]
                       get; }

        /// <summary>
        /// Takes a name and returns a layout: the name crosses as an in-only BSTR, and the returned
        /// interface pointer is wrapped by the runtime and exposed as ISelrozoAcadLayout. Any name
        /// the COM object rejects comes back as a failing HRESULT and throws, so no wrapper is
        /// returned in that case.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        DrasaRex.ISelrozoAcadLayout Add(
                            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string name);

        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The COM object returns an enumerator, which
        /// the named custom marshaler converts into a managed IEnumerator; that conversion lets
        /// foreach walk the collection through the IEnumerable base. Each element arrives as a
        /// boxed object, so a loop variable typed as ISelrozoAcadLayout casts every element. The
        /// marshaler name is joined at compile time from three literals into one assembly-qualified
        /// name, and editing any piece changes which type the runtime loads.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
            "tomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        System.Collections.IEnumerator GetEnumerator();

           /// <summary>
           /// DispId 0 is DISPID_VALUE, the default member, so late-bound callers can index the
           /// collection directly. The key is passed as an in-only VARIANT, so any boxed value
           /// compiles. Which kinds of key are accepted, and what counts as no match, is decided by
           /// the COM object. A failing HRESULT throws instead of returning null.
           /// </summary>
           [System.Runtime.InteropServices.DispIdAttribute(0)]
        DrasaRex.ISelrozoAcadLayout this[
                            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object idx] { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                                                                                                                                                                                                     [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
                                                                                                                                                                                                     [System.Runtime.InteropServices.DispIdAttribute(0)]
                                                                                                                                                                                                     get; }

           /// <summary>
           /// The count is read from the COM object on every access, with no managed caching. A
           /// value saved in a local before a call to Add does not reflect the layout that was
           /// added afterward.
           /// </summary>
           [System.Runtime.InteropServices.DispIdAttribute(5)]
        int Count { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                    [System.Runtime.InteropServices.DispIdAttribute(5)]
                    get; }
        #endregion
    }

    /// <summary>
    ///ISelrozoAcadLine Interface
    ///DrasaRex.ISelrozoAcadLine
    ///<GUID>{822DA3B3-B954-47BC-A628-44500E6EBC3F}</GUID>
    ///</summary>
    [System.Runtime.InteropServices.GuidAttribute(@"822DA3B3-B954-47BC-A628-44500E6EBC3F")]
    [System.Runtime.InteropServices.ComImportAttribute]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface ISelrozoAcadLine : DrasaRex.ISelrozoAcadEntity
    {

        #region Methods and Properties

           /// <summary>
           /// The line interface restates the same three members at DispIds 1 to 3, then declares
           /// general members from DispId 4 to 22, and ends with three point-valued properties at
           /// 23 to 25. Its vtable follows exactly this declaration order.
           /// </summary>
           [System.Runtime.InteropServices.DispIdAttribute(1)]
        string ObjectName { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                            [System.Runtime.InteropServices.DispIdAttribute(1)]
                            get; }

           /// <summary>
           /// This read-only getter returns a BSTR, which is converted into a managed string.
           /// </summary>
           [System.Runtime.InteropServices.DispIdAttribute(2)]
        string Handle { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        [System.Runtime.InteropServices.DispIdAttribute(2)]
                        get; }

           /// <summary>
           /// The integer result is passed straight through from the COM object without conversion.
           /// </summary>
           [System.Runtime.InteropServices.DispIdAttribute(3)]
        int ObjectID { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                       [System.Runtime.InteropServices.DispIdAttribute(3)]
                       get; }

           /// <summary>
           /// The line type is exchanged as a plain string. Nothing in this interface ties it to an
           /// ISelrozoAcadLineType object, which exposes its own separate name property.
           /// </summary>
           [System.Runtime.InteropServices.DispIdAttribute(4)]
        string Linetype { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                          [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                          [System.Runtime.InteropServices.DispIdAttribute(4)]
                          get;
                          // The setter is in-only and passes a null string as a null BSTR; whether
                          // the COM object accepts the name is reported back through its HRESULT.
                          [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                          [System.Runtime.InteropServices.DispIdAttribute(4)]
                          [param: System.Runtime.InteropServices.InAttribute()]
                          [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                          set; }

           /// <summary>
           /// This enum property crosses as its underlying integer, and ComAliasName records only
           /// the type-library alias for tools.
           /// </summary>
           [System.Runtime.InteropServices.DispIdAttribute(5)]
           [System.Runtime.InteropServices.ComAliasNameAttribute("DrasaRex.ESelrozoAcadColor")]
        DrasaRex.ESelrozoAcadColor Color { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                                                [return: System.Runtime.InteropServices.ComAliasNameAttribute("DrasaRex.ESelrozoAcadColor")]
                                                [System.Runtime.InteropServices.DispIdAttribute(5)]
                                                get;
                                                // An enum value outside the declared members is not
                                                // checked on the managed side; the COM object
                                                // decides whether to accept it.
                                                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                                                [System.Runtime.InteropServices.DispIdAttribute(5)]
                                                [param: System.Runtime.InteropServices.InAttribute()]
                                                [param: System.Runtime.InteropServices.ComAliasNameAttribute("DrasaRex.ESelrozoAcadColor")]
                                                set; }

           /// <summary>
           /// This string property is marshaled as a BSTR in both directions, with the getter and
           /// setter sharing DispId 6.
           /// </summary>
           [System.Runtime.InteropServices.DispIdAttribute(6)]
        string Layer { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                       [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                       [System.Runtime.InteropServices.DispIdAttribute(6)]
                       get;
                       // Assigning makes a single native call, and a refusal from the COM object
                       // surfaces as an exception from the assignment.
                       [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                       [System.Runtime.InteropServices.DispIdAttribute(6)]
                       [param: System.Runtime.InteropServices.InAttribute()]
                       [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                       set; }

        /// <summary>
        /// Takes no arguments and returns nothing, so success is signalled only by the absence of
        /// an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Update();

        /// <summary>
        /// Takes another object as an interface pointer and an integer-backed enum option, and
        /// returns its result as a VARIANT. The caller receives a boxed object whose shape must be
        /// checked before use, and an empty VARIANT arrives as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object IntersectWith(
                            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] DrasaRex.ISelrozoAcadObject pObj, 
                            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("DrasaRex.ESelrozoAcExtendOption")] DrasaRex.ESelrozoAcExtendOption option);

        /// <summary>
        /// Deleting does not release the managed wrapper, and the caller's reference remains a
        /// valid .NET object. Any later call through it is handled, or rejected with an exception,
        /// by the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete();

        /// <summary>
        /// The flag is passed as a plain 32-bit integer. Its meaning and its accepted values are
        /// decided entirely by the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Highlight(
                            [System.Runtime.InteropServices.InAttribute()] int highlightFlag);

        /// <summary>
        /// Both points are in-only VARIANTs, so any boxed value compiles. A value the COM object
        /// cannot interpret is rejected at run time with an exception, not caught at compile time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Move(
                            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object fromPoint, 
                            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object toPoint);

        /// <summary>
        /// Like GetPaperMargins, each corner is returned through an out VARIANT. Callers must test
        /// or cast the boxed result, which is null when the VARIANT is empty.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetBoundingBox(
                            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pMinPoint, 
                            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pMaxPoint);

           /// <summary>
           /// This double property is passed by value in both directions with no conversion.
           /// </summary>
           [System.Runtime.InteropServices.DispIdAttribute(13)]
        double LinetypeScale { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                               [System.Runtime.InteropServices.DispIdAttribute(13)]
                               get;
                               // The setter takes the double as an in-only argument. Out-of-range
                               // values are judged by the COM object, not by managed code.
                               [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                               [System.Runtime.InteropServices.DispIdAttribute(13)]
                               [param: System.Runtime.InteropServices.InAttribute()]
                               set; }

           /// <summary>
           /// The copy is returned as the base ISelrozoAcadObject interface. Casting it to
           /// ISelrozoAcadLine makes the runtime query the COM object for that interface, and the
           /// cast fails if the object does not support it.
           /// </summary>
           [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        DrasaRex.ISelrozoAcadObject Copy();

        /// <summary>
        /// Takes the base point as a VARIANT and the angle as a double. The angle's unit and sign
        /// convention are defined by the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Rotate(
                            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object basePoint, 
                            [System.Runtime.InteropServices.InAttribute()] double rotationAngle);

        /// <summary>
        /// The axis is given by two VARIANT points, followed by the angle. All three arguments are
        /// in-only, so nothing is written back into them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Rotate3D(
                            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object point1, 
                            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object point2, 
                            [System.Runtime.InteropServices.InAttribute()] double rotationAngle);

        /// <summary>
        /// Two VARIANT points define the mirror. The result is returned as the base object
        /// interface and, like the result of Copy, needs a cast to reach line members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        DrasaRex.ISelrozoAcadObject Mirror(
                            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object point1, 
                            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object point2);

        /// <summary>
        /// This takes three points instead of two and returns the same base object interface as
        /// Mirror.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        DrasaRex.ISelrozoAcadObject Mirror3D(
                            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object point1, 
                            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object point2, 
                            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object point3);

        /// <summary>
        /// Takes a VARIANT base point and a double factor. Whether zero or negative factors are
        /// accepted is left to the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ScaleEntity(
                            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object basePoint, 
                            [System.Runtime.InteropServices.InAttribute()] double scaleFactor);

        /// <summary>
        /// The matrix travels as a single in-only VARIANT. Its required layout is defined by the
        /// COM object, and a malformed value throws through the returned HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void TransformBy(
                            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object transformationMatrix);

           /// <summary>
           /// Unlike Color, this property exchanges an interface pointer, so the getter returns a
           /// runtime wrapper exposed as ISelrozoAcadAcCmColor rather than a plain value.
           /// </summary>
           [System.Runtime.InteropServices.DispIdAttribute(21)]
        DrasaRex.ISelrozoAcadAcCmColor TrueColor { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                                                        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
                                                        [System.Runtime.InteropServices.DispIdAttribute(21)]
                                                        get;
                                                        // The setter passes an interface pointer toward the
                                                        // COM object; a null reference is passed as a null
                                                        // pointer.
                                                        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                                                        [System.Runtime.InteropServices.DispIdAttribute(21)]
                                                        [param: System.Runtime.InteropServices.InAttribute()]
                                                        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
                                                        set; }

        /// <summary>
        /// Takes three integer counts and three double spacings, all in-only, and returns a VARIANT
        /// that the caller must test before use.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object ArrayRectangular(
                            [System.Runtime.InteropServices.InAttribute()] int NumberOfRows, 
                            [System.Runtime.InteropServices.InAttribute()] int NumberOfColumns, 
                            [System.Runtime.InteropServices.InAttribute()] int NumberOfLevels, 
                            [System.Runtime.InteropServices.InAttribute()] double DistBetweenRows, 
                            [System.Runtime.InteropServices.InAttribute()] double DistBetweenCols, 
                            [System.Runtime.InteropServices.InAttribute()] double DistBetweenLevels);

           /// <summary>
           /// This point is a VARIANT in both directions. The getter returns a boxed object, and
           /// the setter accepts any boxed value, leaving validation to the COM object.
           /// </summary>
           [System.Runtime.InteropServices.DispIdAttribute(23)]
        object StartPoint { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
                            [System.Runtime.InteropServices.DispIdAttribute(23)]
                            get;
                            // The setter is in-only, and a value the COM object rejects throws
                            // from the assignment.
                            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                            [System.Runtime.InteropServices.DispIdAttribute(23)]
                            [param: System.Runtime.InteropServices.InAttribute()]
                            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
                            set; }

           /// <summary>
           /// This property is marshaled exactly like StartPoint, as a VARIANT get and put sharing
           /// DispId 24.
           /// </summary>
           [System.Runtime.InteropServices.DispIdAttribute(24)]
        object EndPoint { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                          [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
                          [System.Runtime.InteropServices.DispIdAttribute(24)]
                          get;
                          // The setter is in-only, and a value the COM object rejects throws from
                          // the assignment.
                          [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                          [System.Runtime.InteropServices.DispIdAttribute(24)]
                          [param: System.Runtime.InteropServices.InAttribute()]
                          [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
                          set; }

           /// <summary>
           /// This VARIANT property is declared in the same way as the two point properties above,
           /// sharing DispId 25 between its getter and setter.
           /// </summary>
           [System.Runtime.InteropServices.DispIdAttribute(25)]
        object Normal { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        [System.Runtime.InteropServices.DispIdAttribute(25)]
                        get;
                        // This setter occupies the last declared vtable slot of the line
                        // interface, so any change here affects no earlier slot.
                        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                        [System.Runtime.InteropServices.DispIdAttribute(25)]
                        [param: System.Runtime.InteropServices.InAttribute()]
                        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        set; }
        #endregion
    }

    /// <summary>
    ///ISelrozoAcadLineType Interface
    ///DrasaRex.ISelrozoAcadLineType
    ///<GUID>{A8A0E534-5C9A-4CC3-BCCC-A31167A4BC28}</GUID>
    ///</summary>
    [System.Runtime.InteropServices.GuidAttribute(@"A8A0E534-5C9A-4CC3-BCCC-A31167A4BC28")]
    [System.Runtime.InteropServices.ComImportAttribute]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface ISelrozoAcadLineType : DrasaRex.ISelrozoAcadObject
    {

        #region Methods and Properties

           /// <summary>
           /// The line-type interface restates the same three leading members at DispIds 1 to 3 and
           /// adds only a writable name. That keeps its vtable to five declared slots after
           /// IDispatch.
           /// </summary>
           [System.Runtime.InteropServices.DispIdAttribute(1)]
        string ObjectName { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                            [System.Runtime.InteropServices.DispIdAttribute(1)]
                            get; }

           /// <summary>
           /// This read-only getter returns a BSTR, which is converted into a managed string.
           /// </summary>
           [System.Runtime.InteropServices.DispIdAttribute(2)]
        string Handle { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        [System.Runtime.InteropServices.DispIdAttribute(2)]
                        get; }

           /// <summary>
           /// The integer result is passed straight through from the COM object without conversion.
           /// </summary>
           [System.Runtime.InteropServices.DispIdAttribute(3)]
        int ObjectID { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                       [System.Runtime.InteropServices.DispIdAttribute(3)]
                       get; }

           /// <summary>
           /// As in the layout interface, this property is spelled in lower case, and its getter
           /// and setter share DispId 4, distinguished by invoke kind.
           /// </summary>
           [System.Runtime.InteropServices.DispIdAttribute(4)]
        string name { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                      [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                      [System.Runtime.InteropServices.DispIdAttribute(4)]
                      get;
                      // The setter is in-only, a null string passes as a null BSTR, and any name
                      // the COM object refuses throws from the assignment.
                      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                      [System.Runtime.InteropServices.DispIdAttribute(4)]
                      [param: System.Runtime.InteropServices.InAttribute()]
                      [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                      set; }
        #endregion
    }
}
