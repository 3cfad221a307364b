/*
 * Declares COM interfaces that managed code uses to call into a COM server: a coordinate-system
 * collection and its items, a user-input utility, an xline entity, and an application-settings
 * object. Each interface is ComImport with a fixed IID. Calls go through vtable slots in
 * declaration order, and the DispId values serve late-bound IDispatch callers. Most points,
 * prompts and results cross the boundary as VARIANTs typed as object, and strings travel as BSTRs.
 * No state is held on the managed side, so every property read or method call is a round trip to
 * the COM object.
 */
namespace DrasaRex{
  /// <summary>
  /// The Guid is the IID the runtime passes to QueryInterface when a COM object is cast to this
  /// interface, so a wrong value makes that cast fail. TypeLibType 4160 is TypeLibTypeFlags.FDual
  /// plus FDispatchable, so the interface can be reached both through its vtable and through
  /// IDispatch. Deriving from IEnumerable lets callers use foreach over the collection.
  /// </summary>
  [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("E5F468A8-57D1-4A16-926B-6B1D7514517E"), System.Runtime.InteropServices.TypeLibType((short)4160)]
  public interface ISelrozoAcadUCSs : ISelrozoAcadObject, System.Collections.IEnumerable
  {
    /// <summary>
    /// ObjectName is redeclared with new because the runtime does not place a base interface's
    /// members into a derived ComImport interface's vtable. Leaving it out would shift Add,
    /// GetEnumerator, the indexer and Count into the wrong slots.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1)]
    new string ObjectName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
    /// <summary>
    /// Handle is redeclared for the same slot-layout reason and must stay second, directly after
    /// ObjectName.
    /// </summary>
    [System.Runtime.InteropServices.DispId(2)]
    new string Handle { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(2)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
    /// <summary>
    /// ObjectID must stay third among the redeclared members, because the slots declared after it
    /// are numbered from this position.
    /// </summary>
    [System.Runtime.InteropServices.DispId(3)]
    new int ObjectID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(3)] get; }
    /// <summary>
    /// The origin and the two axis points are marshaled as VARIANTs (UnmanagedType.Struct), so
    /// their contents are checked by the COM server rather than by the compiler. The name goes as a
    /// BSTR, and the new coordinate system comes back as an interface pointer wrapped for managed
    /// use.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(4)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    ISelrozoAcadUCS Add([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Origin, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object xAxisPoint, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object yAxisPoint, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string name);
    /// <summary>
    /// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the IEnumVARIANT the server hands
    /// back in an IEnumerator, which is what makes foreach over this interface work. The new
    /// keyword hides IEnumerable.GetEnumerator so this interface's own slot is called.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(-4)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new System.Collections.IEnumerator GetEnumerator();
    /// <summary>
    /// DispId 0 is DISPID_VALUE, which makes this the default member for late-bound callers. The
    /// key is sent as a VARIANT, so the caller chooses its type and the server decides how to
    /// interpret it.
    /// </summary>
    [System.Runtime.InteropServices.DispId(0)]
    ISelrozoAcadUCS this[[System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object idx] { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
    /// <summary>
    /// Count is fetched from the server on every read and is not cached, so a count taken before an
    /// Add call is stale afterwards.
    /// </summary>
    [System.Runtime.InteropServices.DispId(5)]
    int Count { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(5)] get; }
  }
}
namespace DrasaRex{
  /// <summary>
  /// Describes a single coordinate system. Its settable properties use one DispId for both get and
  /// set, which IDispatch treats as a property get and put pair.
  /// </summary>
  [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("9CAB1431-6586-4BB2-B5A2-9150EFD2FCE9"), System.Runtime.InteropServices.TypeLibType((short)4160)]
  public interface ISelrozoAcadUCS : ISelrozoAcadObject
  {
    /// <summary>
    /// Redeclared so the three object-level members fill the first slots ahead of name, Origin,
    /// XVector, YVector and GetUCSMatrix.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1)]
    new string ObjectName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
    /// <summary>
    /// Handle keeps the second slot among the redeclared members.
    /// </summary>
    [System.Runtime.InteropServices.DispId(2)]
    new string Handle { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(2)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
    /// <summary>
    /// ObjectID keeps the third slot, and the members declared after it depend on that position.
    /// </summary>
    [System.Runtime.InteropServices.DispId(3)]
    new int ObjectID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(3)] get; }
    /// <summary>
    /// The property is declared in lowercase, so C# callers must write name. The setter sends the
    /// new value in as a BSTR.
    /// </summary>
    [System.Runtime.InteropServices.DispId(4)]
    string name { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(4)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(4)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
    /// <summary>
    /// Origin is read and written as a VARIANT. Whatever is assigned is passed straight to the
    /// server, which decides whether the value is acceptable.
    /// </summary>
    [System.Runtime.InteropServices.DispId(5)]
    object Origin { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(5)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(5)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] set; }
    /// <summary>
    /// XVector follows the same VARIANT get and put pattern as Origin, on DispId 6.
    /// </summary>
    [System.Runtime.InteropServices.DispId(6)]
    object XVector { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(6)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(6)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] set; }
    /// <summary>
    /// YVector uses DispId 7 and must stay after XVector to keep the vtable order.
    /// </summary>
    [System.Runtime.InteropServices.DispId(7)]
    object YVector { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(7)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(7)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] set; }
    /// <summary>
    /// GetUCSMatrix is a method with no setter counterpart. The only writable parts of this
    /// interface are name, Origin, XVector and YVector.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(8)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
    object GetUCSMatrix();
  }
}
namespace DrasaRex{
  /// <summary>
  /// Does not derive from ISelrozoAcadObject, so after the IDispatch members its vtable starts
  /// directly with InitializeUserInput. DispIds run from 1 to 13 in declaration order.
  /// </summary>
  [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("59CF3640-E0B3-4BD5-A26A-36EE910C5601"), System.Runtime.InteropServices.TypeLibType((short)4160)]
  public interface ISelrozoAcadUtility
  {
    /// <summary>
    /// bits is passed as a plain 32-bit integer. keyWordList is an optional VARIANT, so callers may
    /// leave it out.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1)]
    void InitializeUserInput([System.Runtime.InteropServices.In] int bits, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object keyWordList);
    /// <summary>
    /// Both point and prompt are optional VARIANTs, and the distance comes back as a double with no
    /// VARIANT wrapping.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(2)]
    double GetDistance([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object point, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object prompt);
    /// <summary>
    /// hasSpaces is declared as int rather than bool, so callers pass a number, which is sent as a
    /// 32-bit value. The result arrives as a BSTR.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(3)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    string GetString([System.Runtime.InteropServices.In] int hasSpaces, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object prompt);
    /// <summary>
    /// The only parameter is an optional prompt VARIANT, and the keyword is returned as a BSTR.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(4)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    string GetKeyword([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object prompt);
    /// <summary>
    /// Declared in lowercase and returning void. Unlike the prompt parameters elsewhere in this
    /// interface, message is a required BSTR and not an optional VARIANT.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(5)]
    void prompt([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string message);
    /// <summary>
    /// Both arguments are optional and the point is returned as a VARIANT, so the caller has to
    /// unpack the result's shape at run time.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(6)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
    object GetPoint([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object point, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object prompt);
    /// <summary>
    /// ppObject and pPickedPoint are out parameters filled by the server, so a C# caller has to
    /// supply out variables for them. The optional prompt comes last because parameter order is
    /// fixed by the COM signature.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(7)]
    void GetEntity([System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out ISelrozoAcadObject ppObject, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pPickedPoint, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object prompt);
    /// <summary>
    /// Both coordinate-system arguments are enums marshaled as their underlying integers.
    /// ComAliasName only records the type-library alias and does not change marshaling.
    /// displacement is a 32-bit int, and ocsNormal is optional.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(8)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
    object TranslateCoordinates([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object point, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("DrasaRex.ESelrozoAcCoordinateSystem")] DrasaRex.ESelrozoAcCoordinateSystem fromCoordSystem, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("DrasaRex.ESelrozoAcCoordinateSystem")] DrasaRex.ESelrozoAcCoordinateSystem toCoordSystem, [System.Runtime.InteropServices.In] int displacement, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ocsNormal);
    /// <summary>
    /// GetAngle mirrors GetDistance: it takes an optional base point and prompt as VARIANTs and
    /// returns a double.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(9)]
    double GetAngle([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object point, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object prompt);
    /// <summary>
    /// All three parameters are required. The angle is a double, unit is an enum passed as its
    /// integer value, and precision is a 32-bit int; the formatted text comes back as a BSTR.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(10)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    string AngleToString([System.Runtime.InteropServices.In] double angle, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("DrasaRex.ESelrozoAcAngleUnits")] DrasaRex.ESelrozoAcAngleUnits unit, [System.Runtime.InteropServices.In] int precision);
    /// <summary>
    /// The only parameter is an optional prompt, and the integer result is returned directly as a
    /// 32-bit value.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(11)]
    int GetInteger([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object prompt);
    /// <summary>
    /// GetReal takes the same single optional prompt as GetInteger but returns a double.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(12)]
    double GetReal([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object prompt);
    /// <summary>
    /// GetInput takes no arguments and occupies the last slot. Any new member has to be declared
    /// after it so the earlier slots keep their positions.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(13)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    string GetInput();
  }
}
namespace DrasaRex{
  /// <summary>
  /// This interface derives from ISelrozoAcadEntity, yet only the object-level members are
  /// redeclared with "new". Every member listed after them is this interface's own vtable slot, in
  /// library order.
  /// </summary>
  [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("92A0F9A1-C4AC-4180-8E71-464E98990A72"), System.Runtime.InteropServices.TypeLibType((short)4160)]
  public interface ISelrozoAcadXline : ISelrozoAcadEntity
  {
    /// <summary>
    /// DispIds in this interface run from 1 to 22 in declaration order, so each member's DispId
    /// also shows its position among the members declared here.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1)]
    new string ObjectName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
    [System.Runtime.InteropServices.DispId(2)]
    new string Handle { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(2)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
    [System.Runtime.InteropServices.DispId(3)]
    new int ObjectID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(3)] get; }
    /// <summary>
    /// Linetype is a BSTR property with a setter; the value is sent as an In parameter.
    /// </summary>
    [System.Runtime.InteropServices.DispId(4)]
    string Linetype { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(4)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(4)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
    /// <summary>
    /// Color is an enum marshaled as its underlying integer. The ComAliasName on the property and
    /// on both accessors only records the type-library name.
    /// </summary>
    [System.Runtime.InteropServices.ComAliasName("DrasaRex.ESelrozoAcadColor"), System.Runtime.InteropServices.DispId(5)]
    DrasaRex.ESelrozoAcadColor Color { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(5)] [return: System.Runtime.InteropServices.ComAliasName("DrasaRex.ESelrozoAcadColor")] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(5)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("DrasaRex.ESelrozoAcadColor")] set; }
    /// <summary>
    /// Layer uses the same BSTR get and put pattern as Linetype, on DispId 6.
    /// </summary>
    [System.Runtime.InteropServices.DispId(6)]
    string Layer { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(6)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(6)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
    /// <summary>
    /// Update takes no arguments and has no return value.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(7)]
    void Update();
    /// <summary>
    /// pObj is passed as a raw interface pointer, so any object wrapping an ISelrozoAcadObject can
    /// be given. The intersection result comes back as a VARIANT that the caller has to inspect.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(8)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
    object IntersectWith([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ISelrozoAcadObject pObj, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("DrasaRex.ESelrozoAcExtendOption")] DrasaRex.ESelrozoAcExtendOption option);
    /// <summary>
    /// Delete takes no arguments. Once it returns, later calls through this wrapper depend on how
    /// the server treats the deleted object.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(9)]
    void Delete();
    /// <summary>
    /// highlightFlag is a 32-bit int rather than a bool, so callers pass a number.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(10)]
    void Highlight([System.Runtime.InteropServices.In] int highlightFlag);
    /// <summary>
    /// Both points are VARIANTs, and the server decides what shape they must have.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(11)]
    void Move([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object fromPoint, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object toPoint);
    /// <summary>
    /// Both corners are out VARIANTs filled by the server, so a C# caller has to provide two out
    /// variables.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(12)]
    void GetBoundingBox([System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pMinPoint, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pMaxPoint);
    /// <summary>
    /// LinetypeScale is a double, which needs no MarshalAs because it has the same layout on both
    /// sides.
    /// </summary>
    [System.Runtime.InteropServices.DispId(13)]
    double LinetypeScale { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(13)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(13)] [param: System.Runtime.InteropServices.In] set; }
    /// <summary>
    /// The copy is returned typed as ISelrozoAcadObject. Casting it to ISelrozoAcadXline triggers a
    /// QueryInterface for this interface's IID.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(14)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    ISelrozoAcadObject Copy();
    /// <summary>
    /// The base point is sent as a VARIANT and the angle as a double.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(15)]
    void Rotate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object basePoint, [System.Runtime.InteropServices.In] double rotationAngle);
    /// <summary>
    /// Two VARIANT points and a double angle are passed in that order, matching the COM signature.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(16)]
    void Rotate3D([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object point1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object point2, [System.Runtime.InteropServices.In] double rotationAngle);
    /// <summary>
    /// Mirror returns the resulting object as an interface pointer typed as ISelrozoAcadObject.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(17)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    ISelrozoAcadObject Mirror([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object point1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object point2);
    /// <summary>
    /// Mirror3D takes three VARIANT points in order and returns an interface pointer, like Mirror.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(18)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    ISelrozoAcadObject Mirror3D([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object point1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object point2, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object point3);
    /// <summary>
    /// The base point goes as a VARIANT and the factor as a double.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(19)]
    void ScaleEntity([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object basePoint, [System.Runtime.InteropServices.In] double scaleFactor);
    /// <summary>
    /// The matrix is sent as a single VARIANT, so its dimensions are not checked on the managed
    /// side.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(20)]
    void TransformBy([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object transformationMatrix);
    /// <summary>
    /// TrueColor gets and sets an interface pointer rather than a value, so assigning it passes a
    /// reference to a COM color object.
    /// </summary>
    [System.Runtime.InteropServices.DispId(21)]
    ISelrozoAcadAcCmColor TrueColor { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(21)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(21)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] set; }
    /// <summary>
    /// The three counts are 32-bit ints and the three spacings are doubles, in that fixed order.
    /// The created objects come back in one VARIANT. This is the last slot.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(22)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
    object ArrayRectangular([System.Runtime.InteropServices.In] int NumberOfRows, [System.Runtime.InteropServices.In] int NumberOfColumns, [System.Runtime.InteropServices.In] int NumberOfLevels, [System.Runtime.InteropServices.In] double DistBetweenRows, [System.Runtime.InteropServices.In] double DistBetweenCols, [System.Runtime.InteropServices.In] double DistBetweenLevels);
  }
}
namespace DrasaRex{
  /// <summary>
  /// A standalone dual interface with DispIds 1 to 6 in declaration order. Every method returns its
  /// result as a BSTR.
  /// </summary>
  [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("99D329C9-F03F-47DB-A53F-F58A95642AAB"), System.Runtime.InteropServices.TypeLibType((short)4160)]
  public interface ISelrozoAppSet
  {
    /// <summary>
    /// pathName goes in as a BSTR, and typeDataFiles as a 32-bit int whose meaning is defined by
    /// the server.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    string GetAppPath([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pathName, [System.Runtime.InteropServices.In] int typeDataFiles);
    /// <summary>
    /// Takes a path and a file name as BSTRs plus the same typeDataFiles integer, and returns one
    /// string.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(2)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    string GetPathAndFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pathName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string fileName, [System.Runtime.InteropServices.In] int typeDataFiles);
    /// <summary>
    /// GetPathDataUser depends only on the typeDataFiles integer.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(3)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    string GetPathDataUser([System.Runtime.InteropServices.In] int typeDataFiles);
    /// <summary>
    /// GetPathDataOutput takes no arguments and returns a BSTR.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(4)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    string GetPathDataOutput();
    /// <summary>
    /// GetApplicationName takes no arguments, and its result comes back as a BSTR.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(5)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    string GetApplicationName();
    /// <summary>
    /// GetApplicationVersion takes no arguments and returns a string. It is the last slot, so any
    /// new member has to be declared after it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(6)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    string GetApplicationVersion();
  }
}
