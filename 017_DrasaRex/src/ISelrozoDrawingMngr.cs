/*
 * Declares four COM dual interfaces imported by GUID: one that opens and closes documents and
 * viewports by int id, the iterator that the Create methods of ISelrozoDrawingContextMngr return,
 * a store of int and string values looked up by two string names, and an entity interface that
 * extends ISelrozoAcadEntity with one extra member. Each is called through a runtime callable
 * wrapper, with vtable slots following declaration order and DispIds serving late-bound callers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using ComTypes=System.Runtime.InteropServices.ComTypes;
namespace DrasaRex
{

    [Guid("2CEEBDB1-2531-4B52-B8D5-80E079CDDC0B")]
    [TypeLibType(((System.Int16)(TypeLibTypeFlags.FDual) |
        (System.Int16)(TypeLibTypeFlags.FDispatchable)))]
    [ComImport()]
    public interface ISelrozoDrawingMngr
    {
        /// <summary>
        /// The Open methods return an int, while CloseDocument and CloseViewport return void, so a
        /// failing close shows up only as a COMException raised from its HRESULT.
        /// </summary>
        [DispId(1)]
        int OpenCurrentDocument();
        [DispId(2)]
        void CloseDocument(int docId);
        [DispId(3)]
        int OpenActiveViewport(int docId);
        [DispId(4)]
        void CloseViewport(int viewId);
    }

    [Guid("C0DC19F7-DB8E-4847-8CA9-85E5A039689B")]
    [TypeLibType(((System.Int16)(TypeLibTypeFlags.FDual) |
        (System.Int16)(TypeLibTypeFlags.FDispatchable)))]
    [ComImport()]
    public interface ISelrozoIterator
    {
        [DispId(1)]
        void Reset();
        /// <summary>
        /// IsEnd returns an int rather than a bool, so callers compare its value instead of using
        /// it directly as a condition; Get returns the current element as an int.
        /// </summary>
        [DispId(2)]
        int IsEnd();
        [DispId(3)]
        void Next();
        [DispId(4)]
        int Get();
    }

    [Guid("4E24E723-E7A2-4505-81D5-9B031796AE76")]
    [TypeLibType(((System.Int16)(TypeLibTypeFlags.FDual) |
        (System.Int16)(TypeLibTypeFlags.FDispatchable)))]
    [ComImport()]
    public interface ISelrozoPreferencesData
    {
        /// <summary>
        /// Each value is addressed by the pair aName and vName, and the Get and Set methods come in
        /// matching int and string versions.
        /// </summary>
        [DispId(1)]
        int GetLongValue([MarshalAs(UnmanagedType.BStr)] [In] string aName, [MarshalAs(UnmanagedType.BStr)] [In] string vName);
        /// <summary>
        /// The returned BSTR is copied into a managed string and freed by the marshaller.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(2)]
        string GetStringValue([MarshalAs(UnmanagedType.BStr)] [In] string aName, [MarshalAs(UnmanagedType.BStr)] [In] string vName);
        [DispId(3)]
        int SetLongValue([MarshalAs(UnmanagedType.BStr)] [In] string aName, [MarshalAs(UnmanagedType.BStr)] [In] string vName, int value);
        [DispId(4)]
        int SetStringValue([MarshalAs(UnmanagedType.BStr)] [In] string aName, [MarshalAs(UnmanagedType.BStr)] [In] string vName, [MarshalAs(UnmanagedType.BStr)] [In] string value);
    }
    /// <summary>
    /// Redeclares every inherited ISelrozoAcadEntity member with new and the same DispIds. In a
    /// ComImport interface, C# interface inheritance does not supply the base vtable slots, so they
    /// must be listed again here, in the base order, ahead of the extra member.
    /// </summary>
    [Guid("7E4A32E8-780C-4352-9CC1-B1CB7304A1FA")]
    [TypeLibType(((System.Int16)(TypeLibTypeFlags.FDual) |
        (System.Int16)(TypeLibTypeFlags.FDispatchable)))]
    [ComImport()]
    public interface ISelrozoRbcrRcadEntity : ISelrozoAcadEntity
    {
        /// <summary>
        /// A read-only property like this one occupies one vtable slot, for its getter.
        /// </summary>
        [DispId(1)]
        new string ObjectName
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1)]
            get;
        }
        [DispId(2)]
        new string Handle
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(2)]
            get;
        }
        [DispId(3)]
        new int ObjectID
        {
            [DispId(3)]
            get;
        }
        /// <summary>
        /// A read-write property occupies two consecutive slots, getter then setter, so removing
        /// the set here would shift every later member.
        /// </summary>
        [DispId(4)]
        new string Linetype
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(4)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(4)]
            set;
        }
        /// <summary>
        /// ComAliasName only records the type library name of the enum; the value still crosses as
        /// its underlying integer.
        /// </summary>
        [DispId(5)]
        [ComAliasName("DrasaRex.ESelrozoAcadColor")]
        new ESelrozoAcadColor Color
        {
            [return: ComAliasName("DrasaRex.ESelrozoAcadColor")]
            [DispId(5)]
            get;
            [param: In]
            [param: ComAliasName("DrasaRex.ESelrozoAcadColor")]
            [DispId(5)]
            set;
        }
        [DispId(6)]
        new string Layer
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(6)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(6)]
            set;
        }
        [DispId(7)]
        new void Update();
        /// <summary>
        /// IntersectWith takes the other object as an interface pointer and returns its result as a
        /// VARIANT, which reaches managed code as object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(8)]
        new object IntersectWith([MarshalAs(UnmanagedType.Interface)] [In] ISelrozoAcadObject pObj, [ComAliasName("DrasaRex.ESelrozoAcExtendOption")] [In] ESelrozoAcExtendOption option);
        [DispId(9)]
        new void Delete();
        [DispId(10)]
        new void Highlight(int highlightFlag);
        [DispId(11)]
        new void Move([MarshalAs(UnmanagedType.Struct)] [In] object fromPoint, [MarshalAs(UnmanagedType.Struct)] [In] object toPoint);
        /// <summary>
        /// GetBoundingBox returns nothing directly; its two points come back through out VARIANT
        /// parameters, both assigned by the call.
        /// </summary>
        [DispId(12)]
        new void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object pMinPoint, [MarshalAs(UnmanagedType.Struct)] out object pMaxPoint);
        [DispId(13)]
        new double LinetypeScale
        {
            [DispId(13)]
            get;
            [param: In]
            [DispId(13)]
            set;
        }
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(14)]
        new ISelrozoAcadObject Copy();
        [DispId(15)]
        new void Rotate([MarshalAs(UnmanagedType.Struct)] [In] object basePoint, double rotationAngle);
        [DispId(16)]
        new void Rotate3D([MarshalAs(UnmanagedType.Struct)] [In] object point1, [MarshalAs(UnmanagedType.Struct)] [In] object point2, double rotationAngle);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(17)]
        new ISelrozoAcadObject Mirror([MarshalAs(UnmanagedType.Struct)] [In] object point1, [MarshalAs(UnmanagedType.Struct)] [In] object point2);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(18)]
        new ISelrozoAcadObject Mirror3D([MarshalAs(UnmanagedType.Struct)] [In] object point1, [MarshalAs(UnmanagedType.Struct)] [In] object point2, [MarshalAs(UnmanagedType.Struct)] [In] object point3);
        [DispId(19)]
        new void ScaleEntity([MarshalAs(UnmanagedType.Struct)] [In] object basePoint, double scaleFactor);
        [DispId(20)]
        new void TransformBy([MarshalAs(UnmanagedType.Struct)] [In] object transformationMatrix);
        /// <summary>
        /// TrueColor passes ISelrozoAcadAcCmColor interface pointers in both directions, so the
        /// setter takes a COM object rather than a plain color value.
        /// </summary>
        [DispId(21)]
        new ISelrozoAcadAcCmColor TrueColor
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(21)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            [DispId(21)]
            set;
        }
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(22)]
        new object ArrayRectangular([In] int NumberOfRows, [In] int NumberOfColumns, [In] int NumberOfLevels, [In] double DistBetweenRows, [In] double DistBetweenCols, [In] double DistBetweenLevels);
        /// <summary>
        /// ObjectType, DispId 23, follows the redeclared DispIds 1 to 22 and is a method rather
        /// than a property, so it takes a single slot after the TrueColor getter and setter and
        /// after ArrayRectangular.
        /// </summary>
        [return: ComAliasName("DrasaRex.ERbcrObjectType")]
        [DispId(23)]
        new ERbcrObjectType ObjectType();
    }
}
