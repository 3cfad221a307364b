#pragma warning disable CS1591

namespace RobotOM
{
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("CE4DE4E5-1114-11D4-B7F6-0050DA76755E")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RobotCmdListClass : global::RobotOM.IRobotCmdList, global::RobotOM.RobotCmdList
    {
        /// <summary>
        /// Passes cmd_id and cmd_name to the COM object and returns the int it hands back. The name
        /// is converted to a BSTR for the call and, being marked In only, nothing is copied back
        /// into the managed string; a null cmd_name crosses as a null BSTR, and how nulls or
        /// repeated ids are treated is decided by the server. Because the class is ComImport with a
        /// Guid, constructing it with new makes the runtime create the COM object by that class ID,
        /// and FCanCreate records that the class is creatable.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        public virtual extern int New([global::System.Runtime.InteropServices.InAttribute()] int cmd_id, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string cmd_name);
        
        /// <summary>
        /// Returns the RobotCmdInfo the server holds for idx. MarshalAs Interface means an
        /// interface pointer comes back and the runtime wraps it in a runtime callable wrapper,
        /// which keeps the COM object referenced until the wrapper is released or collected. The
        /// index base and valid range are decided by the server; if it fails the call for an index,
        /// the failure is raised as an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        public virtual extern global::RobotOM.RobotCmdInfo Get([global::System.Runtime.InteropServices.InAttribute()] int idx);
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("2E0F6BB5-5190-11D4-B83E-0050DA76755E")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RobotCodeCmbActionServerClass : global::RobotOM.IRobotCodeCmbActionServer, global::RobotOM.RobotCodeCmbActionServer
    {
        /// <summary>
        /// Writes coeff_val for the pair of idx and coeff_type. GetCoeff takes the same two
        /// arguments, so a value set here is addressed by passing the same idx and coeff_type
        /// there. All three arguments are In only, and the double is passed by value, so nothing
        /// flows back from this call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        public virtual extern void SetCoeff([global::System.Runtime.InteropServices.InAttribute()] int idx, [global::System.Runtime.InteropServices.InAttribute()] global::RobotOM.IRobotCodeCmbActionCoeffType coeff_type, [global::System.Runtime.InteropServices.InAttribute()] double coeff_val);
        
        /// <summary>
        /// Reads the double stored for idx and coeff_type. The DispId values give the identifiers
        /// used when a member is invoked late-bound through IDispatch; the same numbers recur
        /// across classes because identifiers are scoped per interface, so they are not meant to be
        /// unique in this file and must match the server's type information.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        public virtual extern double GetCoeff([global::System.Runtime.InteropServices.InAttribute()] int idx, [global::System.Runtime.InteropServices.InAttribute()] global::RobotOM.IRobotCodeCmbActionCoeffType coeff_type);
        
        /// <summary>
        /// Creates an entry from a case nature and a name and returns an int. The other members of
        /// this class address entries by an int idx; nothing here ties New's result to that idx, so
        /// the mapping is whatever the server defines. The name is sent as a BSTR.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        public virtual extern int New([global::System.Runtime.InteropServices.InAttribute()] global::RobotOM.IRobotCaseNature case_nature, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _name);
        
        /// <summary>
        /// Removes the entry at idx. Whether later indexes shift after a removal is up to the
        /// server, so indexes obtained before the call should not be assumed to point at the same
        /// entries afterwards.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        public virtual extern void Remove([global::System.Runtime.InteropServices.InAttribute()] int idx);
        
        /// <summary>
        /// Returns the IRobotCaseNature stored for idx, marshaled as an interface. It reads the
        /// value that SetNature writes for the same idx and that New supplied at creation.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        public virtual extern global::RobotOM.IRobotCaseNature GetNature([global::System.Runtime.InteropServices.InAttribute()] int idx);
        
        /// <summary>
        /// Replaces the case nature stored for idx with case_nat. The argument is In only, so no
        /// changes are copied back to the caller's value after the call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        public virtual extern void SetNature([global::System.Runtime.InteropServices.InAttribute()] int idx, [global::System.Runtime.InteropServices.InAttribute()] global::RobotOM.IRobotCaseNature case_nat);
        
        /// <summary>
        /// Returns the name for idx. The server's BSTR is copied into a managed string and the
        /// marshaler frees the BSTR, so the caller has nothing to release; a null BSTR arrives as
        /// null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        public virtual extern string GetName([global::System.Runtime.InteropServices.InAttribute()] int idx);
        
        /// <summary>
        /// Replaces the name for idx with _name, sent as a BSTR. It writes the same value GetName
        /// reads back for that idx.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        public virtual extern void SetName([global::System.Runtime.InteropServices.InAttribute()] int idx, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _name);
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("5056BB20-5D72-11D4-B84A-0050DA76755E")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RobotCodeCmbActiveCaseCollectionClass : global::RobotOM.IRobotCollection, global::RobotOM.RobotCodeCmbActiveCaseCollection
    {
        /// <summary>
        /// Number of elements the COM collection reports, read on each access rather than cached.
        /// Together with Get it allows walking the collection; which index value is first depends
        /// on the server.
        /// </summary>
        public virtual extern int Count { get; }

        /// <summary>
        /// Returns the element at idx as a plain object marshaled from an IDispatch pointer. The
        /// caller has to cast it to the interface it expects or call it late-bound; a cast makes
        /// the runtime query the COM object for that interface and throws InvalidCastException when
        /// the object does not support it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern object Get([global::System.Runtime.InteropServices.InAttribute()] int idx);
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("2E0F6BB7-5190-11D4-B83E-0050DA76755E")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RobotCodeCmbCombsClass : global::RobotOM.IRobotCodeCmbCombs, global::RobotOM.RobotCodeCmbCombs
    {
        /// <summary>
        /// Creates a combination from a limit state, a combination type, a name and four short
        /// coefficients, and returns an int. Each coefficient must fit in a 16-bit short, from
        /// -32768 to 32767; an int constant outside that range does not compile without a cast, and
        /// an unchecked cast wraps, so (short)40000 becomes 40000 - 65536 = -25536 before it ever
        /// reaches the server.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        public virtual extern int New([global::System.Runtime.InteropServices.InAttribute()] global::RobotOM.IRobotLimitState lim_state, [global::System.Runtime.InteropServices.InAttribute()] global::RobotOM.IRobotCodeCmbCombType cmb_type, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _name, [global::System.Runtime.InteropServices.InAttribute()] short dead_coeff, [global::System.Runtime.InteropServices.InAttribute()] short live_coeff, [global::System.Runtime.InteropServices.InAttribute()] short acc_coeff, [global::System.Runtime.InteropServices.InAttribute()] short seis_coeff);
        
        /// <summary>
        /// Reads back the seven fields for idx through out parameters, in the same order New and
        /// Set take them after idx, so the values can be passed straight into Set for a
        /// read-modify-write. The runtime assigns the outs after the call returns; the name arrives
        /// as a BSTR converted to a managed string. If the call throws, the outs are not usable.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        public virtual extern void Get([global::System.Runtime.InteropServices.InAttribute()] int idx, out global::RobotOM.IRobotLimitState limit_state, out global::RobotOM.IRobotCodeCmbCombType cmb_type, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string _name, out short dead_coef, out short live_coef, out short acc_coef, out short seis_coef);
        
        /// <summary>
        /// Overwrites every field of the combination at idx in one call; there is no member for
        /// changing a single field, so an update starts from Get and passes all seven values back.
        /// The short coefficients follow the same 16-bit range as in New.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        public virtual extern void Set([global::System.Runtime.InteropServices.InAttribute()] int idx, [global::System.Runtime.InteropServices.InAttribute()] global::RobotOM.IRobotLimitState limit_state, [global::System.Runtime.InteropServices.InAttribute()] global::RobotOM.IRobotCodeCmbCombType cmb_type, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _name, [global::System.Runtime.InteropServices.InAttribute()] short dead_coef, [global::System.Runtime.InteropServices.InAttribute()] short live_coef, [global::System.Runtime.InteropServices.InAttribute()] short acc_coef, [global::System.Runtime.InteropServices.InAttribute()] short seis_coef);
        
        /// <summary>
        /// Removes the combination at idx. As with other index-based removals here, whether later
        /// indexes move is decided by the server.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        public virtual extern void Remove([global::System.Runtime.InteropServices.InAttribute()] int idx);
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("90DF0B35-37CD-11D4-B819-0050DA76755E")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RobotCodeCmbComponentClass : global::RobotOM.IRobotCodeCmbComponent, global::RobotOM.RobotCodeCmbComponent
    {
        /// <summary>
        /// Returns the RobotCodeCmbFactor at idx as an interface pointer wrapped by the runtime.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        public virtual extern global::RobotOM.RobotCodeCmbFactor Get([global::System.Runtime.InteropServices.InAttribute()] int idx);
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("0F7217B3-2743-11D4-B808-0050DA76755E")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RobotCodeCmbComponentMngrClass : global::RobotOM.IRobotCodeCmbComponentMngr, global::RobotOM.RobotCodeCmbComponentMngr
    {
        /// <summary>
        /// Returns the RobotCodeCmbComponent for cmb_idx. Since RobotCodeCmbComponentClass.Get in
        /// turn yields RobotCodeCmbFactor objects, reaching a factor takes two calls: this one with
        /// a combination index, then Get on the returned component with a factor index.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        public virtual extern global::RobotOM.RobotCodeCmbComponent Get([global::System.Runtime.InteropServices.InAttribute()] int cmb_idx);
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("2E0F6BB9-5190-11D4-B83E-0050DA76755E")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RobotCodeCmbGenerationParamsClass : global::RobotOM.IRobotCodeCmbGenerationParams, global::RobotOM.RobotCodeCmbGenerationParams
    {
        /// <summary>
        /// Turns selection of the deciding value dvalue on or off according to _select. In COM
        /// interop a bool parameter is marshaled as VARIANT_BOOL by default;
        /// IsDecidingValueSelected reads back the state for the same dvalue.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743826)]
        public virtual extern void SelectDecidingValue([global::System.Runtime.InteropServices.InAttribute()] global::RobotOM.IRobotCodeCmbDecidingValueType dvalue, [global::System.Runtime.InteropServices.InAttribute()] bool _select);
        
        /// <summary>
        /// Reports whether dvalue is currently selected, as a bool converted from the server's
        /// VARIANT_BOOL.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743827)]
        public virtual extern bool IsDecidingValueSelected([global::System.Runtime.InteropServices.InAttribute()] global::RobotOM.IRobotCodeCmbDecidingValueType dvalue);
        
        /// <summary>
        /// Turns selection of the combination at cmb_idx on or off. Selection is kept per index on
        /// the COM object; IsCombinationSelected reads it for an int index of the same kind.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743828)]
        public virtual extern void SelectCombination([global::System.Runtime.InteropServices.InAttribute()] int cmb_idx, [global::System.Runtime.InteropServices.InAttribute()] bool _select);
        
        /// <summary>
        /// Reports whether the combination at cmd_idx is selected. The parameter is an int index
        /// like SelectCombination's cmb_idx, so the two are used with the same index values.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743829)]
        public virtual extern bool IsCombinationSelected([global::System.Runtime.InteropServices.InAttribute()] int cmd_idx);
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("2E0F6BBB-5190-11D4-B83E-0050DA76755E")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RobotCodeCmbGroupClass : global::RobotOM.IRobotCodeCmbGroup, global::RobotOM.RobotCodeCmbGroup
    {
        /// <summary>
        /// Passes case_num to the group and returns a bool. That bool is an ordinary result, not an
        /// error: an exception only arises when the server returns a failure HRESULT, so the
        /// outcome is lost unless the caller checks the returned value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        public virtual extern bool Add([global::System.Runtime.InteropServices.InAttribute()] int case_num);
        
        /// <summary>
        /// Takes no arguments and returns nothing; its effect can only be seen through other
        /// members of the group, and failures arrive as exceptions.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        public virtual extern void AddAll();
        
        /// <summary>
        /// Returns a bool computed by the server for the group's current state; it reflects
        /// whatever Add and AddAll have done before it is called.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        public virtual extern bool IsFull();
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("2E0F6BBF-5190-11D4-B83E-0050DA76755E")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RobotCodeCmbGroupRelationClass : global::RobotOM.IRobotCodeCmbGroupRelation, global::RobotOM.RobotCodeCmbGroupRelation
    {
        /// <summary>
        /// Returns how many groups the row at row_idx holds. Walking a row means calling GetGroup
        /// with grp_idx across this count, starting from the base index the server uses.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        public virtual extern int GetGroupCount([global::System.Runtime.InteropServices.InAttribute()] int row_idx);
        
        /// <summary>
        /// Returns the group number stored at position grp_idx in the row row_idx.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        public virtual extern int GetGroup([global::System.Runtime.InteropServices.InAttribute()] int row_idx, [global::System.Runtime.InteropServices.InAttribute()] int grp_idx);
        
        /// <summary>
        /// Writes grp_number at position grp_idx in row row_idx. All three arguments are ints, so
        /// swapping them still compiles and only the server can notice; the order is row, position,
        /// group number, matching GetGroup's first two arguments.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        public virtual extern void SetGroup([global::System.Runtime.InteropServices.InAttribute()] int row_idx, [global::System.Runtime.InteropServices.InAttribute()] int grp_idx, [global::System.Runtime.InteropServices.InAttribute()] int grp_number);
        
        /// <summary>
        /// Appends grp_number to the row at row_idx, unlike SetGroup which overwrites an existing
        /// position; after it succeeds, GetGroupCount for that row reports the new total from the
        /// server.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        public virtual extern void AddGroup([global::System.Runtime.InteropServices.InAttribute()] int row_idx, [global::System.Runtime.InteropServices.InAttribute()] int grp_number);
        
        /// <summary>
        /// Stores oper_id as the operator for the row at row_idx; GetOperator reads it back.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        public virtual extern void SetOperator([global::System.Runtime.InteropServices.InAttribute()] int row_idx, [global::System.Runtime.InteropServices.InAttribute()] global::RobotOM.IRobotCodeCmbOperator oper_id);
        
        /// <summary>
        /// Returns the operator stored for row_idx, of the same type NewRow and SetOperator take.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        public virtual extern global::RobotOM.IRobotCodeCmbOperator GetOperator([global::System.Runtime.InteropServices.InAttribute()] int row_idx);
        
        /// <summary>
        /// Creates a row with the operator oper_id and returns an int. Nothing here links that int
        /// to the row_idx the other members take, so the relation is whatever the server defines.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        public virtual extern int NewRow([global::System.Runtime.InteropServices.InAttribute()] global::RobotOM.IRobotCodeCmbOperator oper_id);
        
        /// <summary>
        /// Removes the row at row_idx; indexes of rows after it may change, as decided by the
        /// server.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        public virtual extern void RemoveRow([global::System.Runtime.InteropServices.InAttribute()] int row_idx);
        
        /// <summary>
        /// Takes no arguments; it acts on the whole relation object on the server side rather than
        /// on one row.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        public virtual extern void Clear();
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("2E0F6BC1-5190-11D4-B83E-0050DA76755E")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RobotCodeCmbGroupRelationServerClass : global::RobotOM.IRobotCodeCmbGroupRelationServer, global::RobotOM.RobotCodeCmbGroupRelationServer
    {
        /// <summary>
        /// Returns the group relation held for rel_nature as an interface pointer. The returned
        /// object exposes the row and group members of RobotCodeCmbGroupRelationClass for reading
        /// and editing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        public virtual extern global::RobotOM.RobotCodeCmbGroupRelation Get([global::System.Runtime.InteropServices.InAttribute()] global::RobotOM.IRobotCaseNature rel_nature);
        
        /// <summary>
        /// Takes a RobotCodeCmbGroupRelation, the same type Get returns, so a relation obtained
        /// from Get can be edited and passed back here. Whether edits take effect without this call
        /// is decided by the server. A null rel_def crosses as a null interface pointer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        public virtual extern void Set([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::RobotOM.RobotCodeCmbGroupRelation rel_def);
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("2E0F6BBD-5190-11D4-B83E-0050DA76755E")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RobotCodeCmbGroupServerClass : global::RobotOM.IRobotCodeCmbGroupServer, global::RobotOM.RobotCodeCmbGroupServer
    {
        /// <summary>
        /// Creates a group from a case nature, an operator and a case list string and returns an
        /// int. The string is passed unchanged as a BSTR; its format is parsed by the server, so a
        /// malformed list is only reported back by the server, through an exception if it fails the
        /// call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        public virtual extern int New([global::System.Runtime.InteropServices.InAttribute()] global::RobotOM.IRobotCaseNature grp_nature, [global::System.Runtime.InteropServices.InAttribute()] global::RobotOM.IRobotCodeCmbOperator oper, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string case_list);
        
        /// <summary>
        /// Returns the group identified by the pair of grp_nature and grp_number, wrapped as a
        /// runtime callable wrapper around the server's interface pointer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        public virtual extern global::RobotOM.RobotCodeCmbGroup Get([global::System.Runtime.InteropServices.InAttribute()] global::RobotOM.IRobotCaseNature grp_nature, [global::System.Runtime.InteropServices.InAttribute()] int grp_number);
        
        /// <summary>
        /// Looks up a group by case_num and returns an int. What the int holds when no group
        /// matches is decided by the server.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        public virtual extern int FindByCase([global::System.Runtime.InteropServices.InAttribute()] int case_num);
        
        /// <summary>
        /// Returns the number of groups the server holds for grp_nature; counts are kept per
        /// nature, so each nature is queried separately.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        public virtual extern int GetCount([global::System.Runtime.InteropServices.InAttribute()] global::RobotOM.IRobotCaseNature grp_nature);
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("0F7217B5-2743-11D4-B808-0050DA76755E")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RobotCodeCombinationClass : global::RobotOM.IRobotCodeCombination, global::RobotOM.RobotCodeCombination
    {
        /// <summary>
        /// Looks up a combination by cmb_flag and returns an int; what comes back when nothing
        /// matches is defined by the server.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809349)]
        public virtual extern int FindByFlag([global::System.Runtime.InteropServices.InAttribute()] global::RobotOM.IRobotCodeCmbFlag cmb_flag);
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("63DEEDA3-4113-11D4-B822-0050DA76755E")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RobotCodeCombinationEngineClass : global::RobotOM.IRobotCodeCombinationEngine, global::RobotOM.RobotCodeCombinationEngine
    {
        /// <summary>
        /// Takes no arguments and returns nothing, so any result of generation has to be read
        /// through other objects afterwards, and only a failure HRESULT is reported, as an
        /// exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        public virtual extern void Generate();
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("498EB681-CF3B-11D3-B7C0-0050DA76755E")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RobotCodeRegistrarClass : global::RobotOM.IRobotCodeRegistrar, global::RobotOM.RobotCodeRegistrar
    {
        /// <summary>
        /// Takes no arguments and returns nothing. This class also carries FCanCreate, so it can be
        /// constructed with new before this call is made.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        public virtual extern void Register();
        
        /// <summary>
        /// Counterpart of Register with the same empty signature; the effect lives entirely on the
        /// COM side.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        public virtual extern void Unregister();
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("6DE0ABA3-D580-11D4-B89D-0050DA76755E")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RobotComponentFactoryClass : global::RobotOM.IRobotComponentFactory, global::RobotOM.RobotComponentFactory
    {
        /// <summary>
        /// Creates a component of _cmpnt_type and returns it as an object marshaled from IDispatch.
        /// The caller casts it to the interface expected for that type; a wrong cast throws
        /// InvalidCastException after the runtime's interface query fails.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        public virtual extern object Create([global::System.Runtime.InteropServices.InAttribute()] global::RobotOM.IRobotComponentType _cmpnt_type);
        
        /// <summary>
        /// Variant of Create taking a name string and the type as a plain int rather than
        /// IRobotComponentType, so any int value compiles and only the server can reject it. The
        /// result is an IDispatch-based object that needs a cast, as with Create.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        public virtual extern object CreateExt([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _extmdl_name, [global::System.Runtime.InteropServices.InAttribute()] int _cmpnt_type);
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("EF73E2C5-24EE-409E-B847-1CF785098C58")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RobotDynamicAnalysisDampingClass : global::RobotOM.IRobotDynamicAnalysisDamping, global::RobotOM.RobotDynamicAnalysisDamping
    {
        /// <summary>
        /// Stores _damp_value as the damping for mode _mode. GetModeDamping reads and
        /// RemoveModeDamping deletes the value for the same mode number.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        public virtual extern void SetModeDamping([global::System.Runtime.InteropServices.InAttribute()] int _mode, [global::System.Runtime.InteropServices.InAttribute()] double _damp_value);
        
        /// <summary>
        /// Returns the damping value stored for _mode as a double.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        public virtual extern double GetModeDamping([global::System.Runtime.InteropServices.InAttribute()] int _mode);
        
        /// <summary>
        /// Deletes the damping set for _mode; afterwards GetModes reports the modes the server
        /// still holds.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        public virtual extern void RemoveModeDamping([global::System.Runtime.InteropServices.InAttribute()] int _mode);
        
        /// <summary>
        /// Returns the modes as a System.Array whose element type and bounds are not fixed at
        /// compile time. Loops should run from GetLowerBound(0) to GetUpperBound(0) rather than
        /// from 0: an array with lower bound 1 and length 3 has valid indexes 1, 2 and 3, and index
        /// 0 throws IndexOutOfRangeException. Elements come back as object and need casting.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        public virtual extern global::System.Array GetModes();
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("976214D7-3DDF-11D4-B820-0050DA76755E")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RobotEigenvaluesServerClass : global::RobotOM.IRobotEigenvaluesServer, global::RobotOM.RobotEigenvaluesServer
    {
        /// <summary>
        /// Returns eigenvalue results for case_num and mode_num as an interface pointer. Both
        /// arguments are ints in the order case then mode, so swapping them still compiles.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        public virtual extern global::RobotOM.RobotEigenvalues Value([global::System.Runtime.InteropServices.InAttribute()] int case_num, [global::System.Runtime.InteropServices.InAttribute()] int mode_num);
        
        /// <summary>
        /// Like Value, but selects the result by a mode combination type in place of a single mode
        /// number.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        public virtual extern global::RobotOM.RobotEigenvalues CombValue([global::System.Runtime.InteropServices.InAttribute()] int case_num, [global::System.Runtime.InteropServices.InAttribute()] global::RobotOM.IRobotModeCombinationType mode_cmb);
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("3516D053-54B1-11D4-B842-0050DA76755E")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RobotEigenvectorsServerClass : global::RobotOM.IRobotEigenvectorsServer, global::RobotOM.RobotEigenvectorsServer
    {
        /// <summary>
        /// Returns displacement data for node_num, case_num and mode_num. The node comes first here
        /// while the eigenvalue server starts with the case, and all three are ints, so a mistaken
        /// order compiles and is only caught, if at all, by the server.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        public virtual extern global::RobotOM.IRobotDisplacementData Value([global::System.Runtime.InteropServices.InAttribute()] int node_num, [global::System.Runtime.InteropServices.InAttribute()] int case_num, [global::System.Runtime.InteropServices.InAttribute()] int mode_num);
        
        /// <summary>
        /// Like Value, but the third argument picks a mode combination type instead of a mode
        /// number; node and case keep the same order.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        public virtual extern global::RobotOM.IRobotDisplacementData CombValue([global::System.Runtime.InteropServices.InAttribute()] int node_num, [global::System.Runtime.InteropServices.InAttribute()] int case_num, [global::System.Runtime.InteropServices.InAttribute()] global::RobotOM.IRobotModeCombinationType mode_cmb);
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("16B9C9C0-422B-4128-BD48-2D67F69B0EF2")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RobotEurocodeSteelConnectionFactorsClass : global::RobotOM.IRobotEurocodeSteelConnectionFactors, global::RobotOM.RobotEurocodeSteelConnectionFactors
    {
        /// <summary>
        /// Loads the factor set identified by _code_number and returns a bool. A false result is a
        /// normal return, not an exception, so callers need to check it to know whether the load
        /// happened.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743828)]
        public virtual extern bool LoadFromCodeNumber([global::System.Runtime.InteropServices.InAttribute()] int _code_number);
        
        /// <summary>
        /// Same as LoadFromCodeNumber but selects the code by a name sent as a BSTR; the name is
        /// matched by the server, and its outcome is again reported only through the bool.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743829)]
        public virtual extern bool LoadFromCode([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _code_name);
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("C0C7C606-8E97-4D58-ACB8-C9DDC9D9D3AE")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RobotEurocodeSteelDesignFactorsClass : global::RobotOM.IRobotEurocodeSteelDesignFactors, global::RobotOM.RobotEurocodeSteelDesignFactors
    {
        /// <summary>
        /// Loads the design factor set for _code_number and returns a bool; it mirrors the
        /// connection factors class but works on a different COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        public virtual extern bool LoadFromCodeNumber([global::System.Runtime.InteropServices.InAttribute()] int _code_number);
        
        /// <summary>
        /// Loads the design factor set by _code_name, sent as a BSTR; the bool result has to be
        /// checked, since a false value raises no exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        public virtual extern bool LoadFromCode([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _code_name);
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("777D1DF7-C379-40A7-BA1D-B6D63F69C1B4")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RobotExtremeResultServerClass : global::RobotOM.IRobotExtremeResultServer, global::RobotOM.RobotExtremeResultServer
    {
        /// <summary>
        /// Returns the minimum for the criteria in _params. The parameters object is passed as an
        /// interface pointer, so the server reads its current state at call time; a null _params
        /// crosses as a null pointer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        public virtual extern global::RobotOM.RobotExtremeValue MinValue([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::RobotOM.RobotExtremeParams _params);
        
        /// <summary>
        /// Returns the maximum for the same kind of parameters object as MinValue, so one
        /// RobotExtremeParams instance can be passed to both calls to get both ends of a range.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        public virtual extern global::RobotOM.RobotExtremeValue MaxValue([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::RobotOM.RobotExtremeParams _params);
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("07649178-5F40-4C48-9913-58F154CF2094")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RobotFRFResultServerClass : global::RobotOM.IRobotFRFResultServer, global::RobotOM.RobotFRFResultServer
    {
        /// <summary>
        /// Returns FRF results for _node, _case and _step as an interface pointer. All three are
        /// ints in node, case, step order, so an argument mix-up compiles and is only detectable by
        /// the server.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        public virtual extern global::RobotOM.RobotFRFResults Value([global::System.Runtime.InteropServices.InAttribute()] int _node, [global::System.Runtime.InteropServices.InAttribute()] int _case, [global::System.Runtime.InteropServices.InAttribute()] int _step);
    }
}
