/*
 * Declares COM interop contracts for a native host: dual interfaces (reachable both through a
 * vtable and through IDispatch by DispId) and creatable coclasses whose extern members the runtime
 * forwards to the native object. Control enters through a coclass such as SelrozoCadClass, created
 * with new, whose GetRcad and GetAutoCAD hand out further objects. From ISelrozoRcad,
 * GetDbEditService returns SelrozoDbEditService, which SelrozoDbEditServiceClass implements; its
 * CreateVBAEditor and CreateSymbolStyleIterator return the editor and iterator interfaces declared
 * here. ISelrozoRcad also returns the synchronization, unit and regeneration interfaces declared
 * here. Strings cross as BSTR, loosely typed values as VARIANT, and failing HRESULTs surface as
 * exceptions.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DrasaRex {
    /// <summary>
    /// Service accessor hub with DispIds 1 to 28 in order. Because the interface is dual, the
    /// declaration order must match the native vtable. Reordering or inserting a member would break
    /// early-bound calls, even though late-bound calls by DispId would still resolve.
    /// </summary>
    [Guid("D4B57B9B-D0AD-4359-BE3E-736F6E369B28")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISelrozoRcad {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SelrozoDrawingContextMngr GetDrawingContextMngr();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoSynchronizationMngr GetSynchronizationMngr();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SelrozoDbEditService GetDbEditService();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoPreferencesData GetPreferencesData([In] ESelrozoAppplication app);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcGeService GetAcGeService();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoUnitUtil GetUnitUtil([In] ESelrozoAppplication app);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void CallRcadHelp([In] ESelrozoAppplication contextType, [In] int Lang, [In] uint topic);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        int IsCurDbRbcs();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        int IsCurDbSelrozo();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        int IsCurDbRbcx();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        int IsCurDbRbcr();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAppSet GetAppSet([In] ESelrozoAppplication contextType);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAppSet GetCurrentAppSet();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRbcrDbEditService GetReinforcementDbEditService();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRbcrJobSettings GetReinforcementJobSettings();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRbcrElEditService GetReinforcementElEditService();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelroZoFamilyManager GetSteelFamilyManager();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRbCSDbEditService GetSteelDbEditService();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRbCSMaterialDictionary GetSteelMaterialDictionary();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRbCSProfileCSStorage GetSteelProfileCSStorage();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRbCSConnectionCopyHolder GetSteelConnectionCopyHolder();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRbCSProjectSettings GetSteelProjectSettings();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRegenerationControler GetSteelRegenerationControler();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRbCSTools GetSteelTools();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoDBUserObjService GetSteelDBUserObjService();
        /// <summary>
        /// The method has no PreserveSig, so the int is the native retval and a failing HRESULT
        /// raises a COMException instead of being returned. The managed string is marshaled into a
        /// BSTR for the duration of the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        int QueueCommand([In, MarshalAs(UnmanagedType.BStr)] string commandName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        int SendCommandToExecute([In, MarshalAs(UnmanagedType.BStr)] string commandName);
        /// <summary>
        /// pArex is marshaled as an IDispatch pointer, so the argument must be an object that can
        /// be exposed to COM through IDispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        int RunArexCmd([In, MarshalAs(UnmanagedType.IDispatch)] object pArex);
    }

    /// <summary>
    /// Declares DispIds 1 to 6, with the name property holding DispId 4 between the methods. Vtable
    /// position, not DispId, decides early-bound dispatch, so the member order has to stay as
    /// declared.
    /// </summary>
    [Guid("C1119B8D-5DED-4C3F-9262-87CE28BDC254")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISelrozoSymbolStyleIterator {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        int IsEnd();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void Next();
        /// <summary>
        /// This property is get-only, so an assignment to it does not compile. The BSTR result
        /// becomes a managed string.
        /// </summary>
        [DispId(4)]
        string name {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoData GetData();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoData GetDefaultData();
    }

    /// <summary>
    /// Window and thread identifiers are passed as plain 32-bit ints. Activated is a read-only
    /// property placed among the methods, and it keeps its vtable slot by its position here.
    /// </summary>
    [Guid("DFB40CE4-43C6-4BDC-8817-23E75F9046CE")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISelrozoSynchronizationMngr {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void PumpInMessages();
        [DispId(2)]
        int Activated {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void SetForegroundThreadWindow([In] int threadId);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void SetForegroundWindow([In] int macroHWND);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void SetActiveWindow([In] int macroHWND);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void SetFocus([In] int macroHWND);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void SetRcadForegroundWindow();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void SetRcadActiveWindow();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        void SetRcadFocus();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void RedrawRcadDwgView();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        void BeginWaitCursor();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        void EndWaitCursor();
    }

    /// <summary>
    /// The conversion methods use the out-parameter pattern described on Numeric2String.
    /// IsImperialUnitModeOn returns an int rather than a bool.
    /// </summary>
    [Guid("D41E3880-6169-418B-B11B-EB4697B74A36")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISelrozoUnitUtil {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        int IsImperialUnitModeOn();
        /// <summary>
        /// Conversion result comes back through the out parameter, and the int return is a status
        /// flag. unitType defaults to UT_NONE. luprec defaults to -1 as a declared default value,
        /// so callers that omit it pass -1 rather than 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        int Numeric2String([In] double value, [MarshalAs(UnmanagedType.BStr)] out string pStr, [In] ESelrozoUnitsType unitType = ESelrozoUnitsType.UT_NONE, [In] int luprec = -1);
        /// <summary>
        /// This is the reverse of Numeric2String: the parsed number arrives through pValue and the
        /// int return carries the status. The UT_NONE default is compiled into each calling
        /// assembly, so changing it here affects only callers that are recompiled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        int String2Numeric([In, MarshalAs(UnmanagedType.BStr)] string sValue, out double pValue, [In] ESelrozoUnitsType unitType = ESelrozoUnitsType.UT_NONE);
    }

    /// <summary>
    /// Instances come from SelrozoDbEditServiceClass.CreateVBAEditor. Note that GetData here
    /// returns ISelrozoDataEx, not the ISelrozoData returned by the symbol style iterator.
    /// </summary>
    [Guid("690FFBF4-8D2A-4FFE-8B4B-3D2C0CAA6A1E")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISelrozoVBAEditor {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        int Create();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void SetId([In] int id);
        /// <summary>
        /// forWrite is declared as an int, not a bool, so callers pass an integer flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        int Open([In] int forWrite);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoDataEx GetData();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        int Erase();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Close();
    }

    /// <summary>
    /// Instances come from ISelrozoRcad.GetSteelRegenerationControler.
    /// </summary>
    [Guid("9AF2C2EE-D678-40F2-B8D1-C65F2C073917")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRegenerationControler {
        /// <summary>
        /// The getter and setter share DispId 1. Late-bound callers tell them apart by the dispatch
        /// flag: property get versus property put.
        /// </summary>
        [DispId(1)]
        int RegenEnabled {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            get;
            // The [param: In] attribute applies to the implicit value parameter of the setter, so
            // the value is marshaled only toward the native side.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [param: In]
            set;
        }
    }

    /// <summary>
    /// Because of ComImport with this Guid, new SelrozoAutoCADClass() creates the native object
    /// from this CLSID, and it throws a COMException if that class is not registered.
    /// ComSourceInterfaces names the event source as a null-separated list ended by a double null.
    /// Through the DiSelrozoAutoCADEvents_Event interface, that source is exposed as managed
    /// events.
    /// </summary>
    [Guid("9B13667F-9C97-4D79-8A71-C500A80C3601")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("DrasaRex.DiSelrozoAutoCADEvents\0\0")]
    [ComImport]
    public class SelrozoAutoCADClass : ISelrozoAutoCAD, SelrozoAutoCAD, DiSelrozoAutoCADEvents_Event {
        /// <summary>
        /// Being extern virtual, these members have no managed body: each call goes through the
        /// runtime to the native object. The returned interface pointer is wrapped in a runtime
        /// callable wrapper.
        /// </summary>
        [DispId(1)]
        public virtual extern ISelrozoAcadDocument ActiveDocument {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(2)]
        public virtual extern ISelrozoAcadPreferences Preferences {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// This value is returned as a raw IDispatch object with no typed interface, so callers
        /// have to use late binding or cast it themselves.
        /// </summary>
        [DispId(3)]
        public virtual extern object AcadApplication {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void ZoomExtents();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void Update();
        /// <summary>
        /// Both corners are marshaled as VARIANTs. A managed array passed here arrives natively as
        /// a SAFEARRAY inside the VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void ZoomWindow([In, MarshalAs(UnmanagedType.Struct)] object lowerLeft, [In, MarshalAs(UnmanagedType.Struct)] object upperRight);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void ZoomPrevious();
    }

    /// <summary>
    /// This is the entry coclass: constructing it with new activates the native object by CLSID,
    /// and its two getters lead to the remaining services.
    /// </summary>
    [Guid("26C7E6C5-5C7C-485B-9724-639390AF2B90")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class SelrozoCadClass : ISelrozoCad, SelrozoCad {
        /// <summary>
        /// The result is typed as SelrozoRcad, which is a separate type from the ISelrozoRcad
        /// interface declared above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SelrozoRcad GetRcad();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SelrozoAutoCAD GetAutoCAD();
    }

    /// <summary>
    /// Implements the SelrozoDbEditService type that ISelrozoRcad.GetDbEditService returns. Each
    /// Create method is a factory for editors or iterators, chosen by enum arguments.
    /// </summary>
    [Guid("2CE04BFC-E28F-46C0-A4FF-2F235627DEFD")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class SelrozoDbEditServiceClass : ISelrozoDbEditService, SelrozoDbEditService {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRbcrDbEditor CreateReinforcementEditor([In] ERbcrObjectType objType, [In] ERbcrEditorType edType);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRbCSDbEditor CreateSteelEditor([In] eRbCSObjectType objType, [In] eRbCSEditorType edType);
        /// <summary>
        /// typeName is marshaled as a BSTR. The returned editor exposes the Create, SetId, Open,
        /// GetData, Erase and Close members declared above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISelrozoVBAEditor CreateVBAEditor([In, MarshalAs(UnmanagedType.BStr)] string typeName, [In] ESelrozoVBAEditorType edType);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISelrozoDbEditor CreateEditor([In] ESelrozoObjectType objType, [In] ESelrozoEditorType edType);
        /// <summary>
        /// Returns the iterator interface declared above, with StyleName passed to the native side
        /// as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISelrozoSymbolStyleIterator CreateSymbolStyleIterator([In, MarshalAs(UnmanagedType.BStr)] string StyleName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetLayerName([In] ESelrozoRCADLayerType layType);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void InsertEntities([In, MarshalAs(UnmanagedType.BStr)] string name);
        /// <summary>
        /// entityArray crosses as a VARIANT, so a managed array is wrapped as a SAFEARRAY. The
        /// element type the native side accepts is decided on that side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void SelectEntities([In, MarshalAs(UnmanagedType.Struct)] object entityArray);
    }
}
