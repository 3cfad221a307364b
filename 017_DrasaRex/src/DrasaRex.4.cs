/*
 * Declares COM interop bindings for a drawing server: three classes bound by GUID to COM objects,
 * and enums holding the integer codes their arguments and settings use. SelrozoRcadClass is the
 * entry point. Its getters return interface references to further services, one of them the
 * SelrozoDrawingContextMngr interface that SelrozoDrawingContextMngrClass implements. Through that
 * manager a caller creates documents, viewports and printouts, marks some as active or working,
 * and walks them with ISelrozoIterator objects. Every method is extern, so all behaviour lives in
 * the COM server; these declarations fix only names, dispatch ids, argument order and how each
 * value is marshalled.
 */
namespace DrasaRex {
    
    
    /// <summary>
    /// Bound to the COM class whose CLSID is this GUID. Writing new
    /// SelrozoDrawingContextMngrClass() asks COM to create that object, and it throws COMException
    /// if nothing is registered under the id. TypeLibType 2 is the FCanCreate flag. Every member is
    /// virtual extern with InternalCall, so each call is forwarded to the COM object and no managed
    /// body runs.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("E679B116-22C1-4BAE-B81E-122368DAF113")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(2)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SelrozoDrawingContextMngrClass : ISelrozoDrawingContextMngr, SelrozoDrawingContextMngr {
        
        /// <summary>
        /// pt is marshalled as a VARIANT, so any value the interop layer can wrap passes this
        /// declaration. A double[], for example, travels as a SAFEARRAY inside the VARIANT, and
        /// nothing here checks that its shape matches what the server reads. footHold crosses as
        /// the underlying int of its enum. DispId 1 is the number that late-bound IDispatch callers
        /// use to reach this member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern int CreatePrintoutViewport([System.Runtime.InteropServices.InAttribute()] int viewportId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object pt, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("DrasaRex.ESelrozoFootHold")] ESelrozoFootHold footHold);
        
        /// <summary>
        /// ptLeftBottom and ptRightTop are VARIANTs like pt in CreatePrintoutViewport, with the
        /// same absence of shape checks. parentViewportId, scaleFactor1 and scaleFactor2 are all
        /// plain ints, so swapping two of them compiles without complaint. A null viewName reaches
        /// the server as a null BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern int CreateViewport([System.Runtime.InteropServices.InAttribute()] int parentViewportId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string viewName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object ptLeftBottom, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object ptRightTop, [System.Runtime.InteropServices.InAttribute()] int scaleFactor1, [System.Runtime.InteropServices.InAttribute()] int scaleFactor2);
        
        /// <summary>
        /// Ids throughout this class are untyped ints. A document or printout id passed here
        /// compiles just as well as a viewport id, and only the server can reject it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern int DeleteViewport([System.Runtime.InteropServices.InAttribute()] int viewportId);
        
        /// <summary>
        /// Nothing is cached on the managed side. Each call to this getter, and to the other
        /// Get...Id members, goes to the COM object, because the class holds no fields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern int GetActiveViewportId();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern int GetWorkingViewportId();
        
        /// <summary>
        /// This is the only member of the class that returns a double. The value comes back as the
        /// server produced it, with no conversion in this layer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern double GetWorkingViewportScale();
        
        /// <summary>
        /// Each Set...Id method passes back the server's int untouched. This declaration gives that
        /// int no meaning, so check the server's convention before treating it as a success flag or
        /// as an id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern int SetActiveViewportId([System.Runtime.InteropServices.InAttribute()] int viewId);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern int SetWorkingViewportId([System.Runtime.InteropServices.InAttribute()] int viewId);
        
        /// <summary>
        /// GetPrintAcadViewportId, GetEditAcadVportId and GetRectSpaceId share one shape: an int
        /// viewId in and an int out. They differ only by dispatch ids 9, 10 and 11, so a late-bound
        /// caller that sends the wrong number reaches a different lookup with no type error.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern int GetPrintAcadViewportId([System.Runtime.InteropServices.InAttribute()] int viewId);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern int GetEditAcadVportId([System.Runtime.InteropServices.InAttribute()] int viewId);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern int GetRectSpaceId([System.Runtime.InteropServices.InAttribute()] int viewId);
        
        /// <summary>
        /// positionId and documentTemplateId are adjacent ints, so swapping them compiles.
        /// CreatePositionIterator and CreateDocumentTemplateIterator are the members that hand out
        /// ISelrozoIterator objects for those two kinds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern int CreateTemplateDocument([System.Runtime.InteropServices.InAttribute()] int positionId, [System.Runtime.InteropServices.InAttribute()] int documentTemplateId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string docName);
        
        /// <summary>
        /// Takes an ESelrozoDocumentType code where CreateTemplateDocument takes a template id. The
        /// enum is sent as its underlying integer, so a value cast from an int outside the declared
        /// members is still sent unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern int CreateDocument([System.Runtime.InteropServices.InAttribute()] int positionId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("DrasaRex.ESelrozoDocumentType")] ESelrozoDocumentType docType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string docName);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern int GetActiveDocumentId();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        public virtual extern int GetWorkingDocumentId();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        public virtual extern int SetActiveDocumentId([System.Runtime.InteropServices.InAttribute()] int docId);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        public virtual extern int SetWorkingDocumentId([System.Runtime.InteropServices.InAttribute()] int docId);
        
        /// <summary>
        /// Returns void, so a failure can only surface as an exception raised from the COM call's
        /// failed HRESULT, never as a result code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        public virtual extern void SynchroniseNewPaperLayout([System.Runtime.InteropServices.InAttribute()] int paperLayoutId);
        
        /// <summary>
        /// ActivatePrintout selects a printout by name, while SetActivePrintoutId selects one by
        /// int id. They are separate server calls with no managed link between them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        public virtual extern int CreatePrintout([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string printName);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        public virtual extern int GetActivePrintoutId();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        public virtual extern int SetActivePrintoutId([System.Runtime.InteropServices.InAttribute()] int printId);
        
        /// <summary>
        /// The argument order is documentId then printId, and AddViewportToPrintout takes vportId
        /// then printId. All of them are ints, so a reversed call compiles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        public virtual extern int AddDocumentViewportsToPrintout([System.Runtime.InteropServices.InAttribute()] int documentId, [System.Runtime.InteropServices.InAttribute()] int printId);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        public virtual extern int AddViewportToPrintout([System.Runtime.InteropServices.InAttribute()] int vportId, [System.Runtime.InteropServices.InAttribute()] int printId);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        public virtual extern void ActivatePrintout([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string name);
        
        /// <summary>
        /// Activate defaults to 1, so InsertPrintLayout(fileName, layoutName, targetName) sends 1,
        /// and any other value must be passed explicitly. C# copies the default into each calling
        /// assembly, so changing it here reaches callers only after they are rebuilt.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        public virtual extern int InsertPrintLayout([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string fileName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string layoutName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string targetName, [System.Runtime.InteropServices.InAttribute()] int Activate = 1);
        
        /// <summary>
        /// Each Create...Iterator member returns a runtime callable wrapper around an
        /// ISelrozoIterator interface pointer. The wrapper keeps a COM reference until it is
        /// garbage-collected or released with Marshal.ReleaseComObject.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ISelrozoIterator CreatePositionIterator();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ISelrozoIterator CreateDocumentTemplateIterator();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ISelrozoIterator CreateDocumentIterator();
        
        /// <summary>
        /// CreatePositionDocumentIterator, CreateViewportIterator, CreateDocumentEntityIterator and
        /// CreateViewportEntityIterator each take a parent id as an int. All of them return the
        /// same ISelrozoIterator type, so the interface type alone does not tell which kind of item
        /// an iterator yields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ISelrozoIterator CreatePositionDocumentIterator([System.Runtime.InteropServices.InAttribute()] int positionId);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ISelrozoIterator CreateViewportIterator([System.Runtime.InteropServices.InAttribute()] int documentId);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ISelrozoIterator CreateDocumentEntityIterator([System.Runtime.InteropServices.InAttribute()] int documentId);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ISelrozoIterator CreateViewportEntityIterator([System.Runtime.InteropServices.InAttribute()] int vportId);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ISelrozoIterator CreatePrintoutIterator();
        
        /// <summary>
        /// RegenAll takes no id, unlike most members here, and returns void. Late-bound callers
        /// reach it as dispatch id 34, the highest in this class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        public virtual extern void RegenAll();
    }
    
    /// <summary>
    /// Bound to its own CLSID, separate from the context-manager class. Its four members open and
    /// close documents and viewports, passing int ids and using the same forwarding to the COM
    /// object.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("965B7C88-E558-4862-BCE9-1E38B6CFAB68")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(2)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SelrozoDrawingMngrClass : ISelrozoDrawingMngr, SelrozoDrawingMngr {
        
        /// <summary>
        /// The int returned here has the same type that CloseDocument and OpenActiveViewport take
        /// as docId. No type ties them together, so the caller must track which int came from which
        /// call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern int OpenCurrentDocument();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void CloseDocument([System.Runtime.InteropServices.InAttribute()] int docId);
        
        /// <summary>
        /// Takes a docId and returns an int, while CloseViewport takes a viewId int. Nothing in the
        /// signatures ties the two together.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern int OpenActiveViewport([System.Runtime.InteropServices.InAttribute()] int docId);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void CloseViewport([System.Runtime.InteropServices.InAttribute()] int viewId);
    }
    
    /// <summary>
    /// The entry class. Most members return a service interface, and four of them take an
    /// ESelrozoAppplication code: GetPreferencesData, GetUnitUtil, CallRcadHelp and GetAppSet.
    /// Dispatch ids run from 1 to 28 without gaps.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("6F0FFDC2-5251-4C42-A419-C7BB4B7324AE")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(2)]
    public class SelrozoRcadClass : ISelrozoRcad, SelrozoRcad {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern SelrozoDrawingContextMngr GetDrawingContextMngr();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ISelrozoSynchronizationMngr GetSynchronizationMngr();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern SelrozoDbEditService GetDbEditService();
        
        /// <summary>
        /// The ComAliasName spelling "ESelrozoAppplication" must match the type library name as it
        /// stands, so it cannot be corrected in this file alone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ISelrozoPreferencesData GetPreferencesData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("DrasaRex.ESelrozoAppplication")] ESelrozoAppplication app);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ISelrozoAcGeService GetAcGeService();
        
        /// <summary>
        /// app crosses as the underlying int of its enum. The same kind of code selects the target
        /// for GetPreferencesData, GetAppSet and CallRcadHelp.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ISelrozoUnitUtil GetUnitUtil([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("DrasaRex.ESelrozoAppplication")] ESelrozoAppplication app);
        
        /// <summary>
        /// Lang is a signed int and topic an unsigned one, both marshalled as 32-bit values. A
        /// negative int cast to uint for topic wraps; -1, for example, becomes 4294967295.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern void CallRcadHelp([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("DrasaRex.ESelrozoAppplication")] ESelrozoAppplication contextType, [System.Runtime.InteropServices.InAttribute()] int Lang, [System.Runtime.InteropServices.InAttribute()] uint topic);
        
        /// <summary>
        /// The four IsCurDb... members return int rather than bool. C# will not accept the result
        /// directly as an if condition, so compare it explicitly against the value the server uses.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern int IsCurDbRbcs();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern int IsCurDbSelrozo();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern int IsCurDbRbcx();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern int IsCurDbRbcr();
        
        /// <summary>
        /// GetAppSet takes an application code, while GetCurrentAppSet takes none and leaves the
        /// choice to the server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ISelrozoAppSet GetAppSet([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("DrasaRex.ESelrozoAppplication")] ESelrozoAppplication contextType);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ISelrozoAppSet GetCurrentAppSet();
        
        /// <summary>
        /// Dispatch ids 14 to 16 return Rbcr-named services, and ids 17 to 25 return Steel-named
        /// ones. Each getter is a separate COM call, so a caller that needs a service repeatedly
        /// can keep the returned reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IRbcrDbEditService GetReinforcementDbEditService();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IRbcrJobSettings GetReinforcementJobSettings();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IRbcrElEditService GetReinforcementElEditService();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ISelroZoFamilyManager GetSteelFamilyManager();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IRbCSDbEditService GetSteelDbEditService();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IRbCSMaterialDictionary GetSteelMaterialDictionary();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IRbCSProfileCSStorage GetSteelProfileCSStorage();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IRbCSConnectionCopyHolder GetSteelConnectionCopyHolder();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IRbCSProjectSettings GetSteelProjectSettings();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IRegenerationControler GetSteelRegenerationControler();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IRbCSTools GetSteelTools();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ISelrozoDBUserObjService GetSteelDBUserObjService();
        
        /// <summary>
        /// QueueCommand and SendCommandToExecute have the same signature, a BStr command name in
        /// and an int out. They differ only in dispatch ids 26 and 27, so calling one in place of
        /// the other compiles and binds without any warning.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        public virtual extern int QueueCommand([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string commandName);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        public virtual extern int SendCommandToExecute([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string commandName);
        
        /// <summary>
        /// pArex is marshalled as an IDispatch pointer. A managed object passed here is exposed to
        /// COM through a wrapper, so the server can use it only through IDispatch calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        public virtual extern int RunArexCmd([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pArex);
    }

    /// <summary>
    /// SELROZO_A_MAX = 5 equals the number of members declared before it. The range 0 &lt;= x &lt;
    /// SELROZO_A_MAX therefore covers each of the five real codes.
    /// </summary>
    public enum __MIDL___MIDL_itf_SELROZOComServer_0000_0000_0001 {
        
        SELROZO_A_SELROZO = 0,
        
        SELROZO_A_RBCR = 1,
        
        SELROZO_A_RBCS = 2,
        
        SELROZO_A_RBCX = 3,
        
        SELROZO_A_DRAW = 4,
        
        SELROZO_A_MAX = 5,
    }
    
    /// <summary>
    /// This enum and the three that follow each hold one value, 0, plus a _MAX of 1. For each of
    /// them, default(T) is that 0 member.
    /// </summary>
    public enum __MIDL___MIDL_itf_SELROZOComServer_0000_0000_0002 {
        
        SELROZO_VT_RBCR_DEFAULT = 0,
        
        SELROZO_VT_MAX = 1,
    }

    public enum __MIDL___MIDL_itf_SELROZOComServer_0000_0000_0003 {
        
        SELROZO_DT_RBCR_DEFAULT = 0,
        
        SELROZO_DT_MAX = 1,
    }

    public enum __MIDL___MIDL_itf_SELROZOComServer_0000_0000_0004 {
        
        VET_DEFAULT = 0,
        
        VET_MAX = 1,
    }
    
    public enum __MIDL___MIDL_itf_SELROZOComServer_0000_0000_0005 {
        
        TET_DEFAULT = 0,
        
        TET_MAX = 1,
    }
    
    /// <summary>
    /// TOT_NULL = 0 is also default(T), so an unassigned field of this type reads as TOT_NULL. The
    /// symbol codes run from 1 to 4, and TOT_MAX is 5.
    /// </summary>
    public enum __MIDL___MIDL_itf_SELROZOComServer_0000_0000_0006 {
        
        TOT_NULL = 0,
        
        TOT_SYMBOL_AXIS = 1,
        
        TOT_SYMBOL_SECTION_DESC = 2,
        
        TOT_SYMBOL_SECTION_MARK = 3,
        
        TOT_SYMBOL_COTE = 4,

        TOT_MAX = 5,
    }
    
    /// <summary>
    /// Three codes from 0 to 2, with RLT_MAX = 3 bounding them the same way the other _MAX members
    /// do.
    /// </summary>
    public enum __MIDL___MIDL_itf_SELROZOComServer_0000_0000_0007 {
        
        RLT_FORMWORK = 0,
        
        RLT_DIMENSIONS = 1,
        
        RLT_SYMBOLS = 2,
        
        RLT_MAX = 3,
    }
    
    /// <summary>
    /// The codes form a 3 by 3 grid read row by row, where value = row * 3 + column, with row 0 at
    /// the top and column 0 on the left. F_RIGHT_CENTER, for example, is 1 * 3 + 2 = 5. Going the
    /// other way, row = value / 3 and column = value % 3, so 7 gives row 2 (bottom) and column 1
    /// (center). F_MAX = 9 is the cell count.
    /// </summary>
    public enum __MIDL___MIDL_itf_SELROZOComServer_0000_0000_0008 {
        
        F_LEFT_TOP = 0,
        
        F_CENTER_TOP = 1,
        
        F_RIGHT_TOP = 2,
        
        F_LEFT_CENTER = 3,
        
        F_CENTER_CENTER = 4,
        
        F_RIGHT_CENTER = 5,
        
        F_LEFT_BOTTOM = 6,
        
        F_CENTER_BOTTOM = 7,
        
        F_RIGHT_BOTTOM = 8,

        F_MAX = 9,
    }
    
    /// <summary>
    /// Model space is 1 and paper space is 0, so default(T), and any unset field of this type,
    /// means selrozo_acPaperSpace. The declaration order does not match the value order.
    /// </summary>
    public enum __MIDL___MIDL_itf_SELROZOComServer_0000_0000_0009 {

        selrozo_acModelSpace = 1,
        
        selrozo_acPaperSpace = 0,
    }

    /// <summary>
    /// Values 1 to 7 are contiguous, and selrozo_acByLayer jumps to 256. As with any C# enum,
    /// casting a number from 8 to 255 to this type works even though no member carries that value.
    /// </summary>
    public enum __MIDL___MIDL_itf_SELROZOComServer_0000_0000_0010 {
        
        selrozo_acByBlock = 0,
        
        selrozo_acRed = 1,
        
        selrozo_acYellow = 2,
        
        selrozo_acGreen = 3,
        
        selrozo_acCyan = 4,
        
        selrozo_acBlue = 5,
        
        selrozo_acMagenta = 6,
        
        selrozo_acWhite = 7,
        
        selrozo_acByLayer = 256,
    }
    
    public enum __MIDL___MIDL_itf_SELROZOComServer_0000_0000_0011 {
        
        /// <summary>
        /// 0 means scale to fit. 1 to 15 are imperial scales, 16 to 26 are reduction ratios and 27
        /// to 31 are enlargements. For example, selrozo_ac1_100 = 26 draws one unit per hundred.
        /// </summary>
        selrozo_acScaleToFit = 0,
        
        selrozo_ac1_128in_1ft = 1,
        
        selrozo_ac1_64in_1ft = 2,
        
        selrozo_ac1_32in_1ft = 3,
        
        selrozo_ac1_16in_1ft = 4,
        
        selrozo_ac3_32in_1ft = 5,
        
        selrozo_ac1_8in_1ft = 6,
        
        selrozo_ac3_16in_1ft = 7,
        
        selrozo_ac1_4in_1ft = 8,
        
        selrozo_ac3_8in_1ft = 9,
        
        selrozo_ac1_2in_1ft = 10,
        
        selrozo_ac3_4in_1ft = 11,
        
        selrozo_ac1in_1ft = 12,
        
        selrozo_ac3in_1ft = 13,
        
        selrozo_ac6in_1ft = 14,
        
        selrozo_ac1ft_1ft = 15,
        
        /// <summary>
        /// The scale values are contiguous from 0 to 31 with no gaps, so any int in that range,
        /// once cast, names a member. Here the reduction group starts at 1 to 1.
        /// </summary>
        selrozo_ac1_1 = 16,
        
        selrozo_ac1_2 = 17,
        
        selrozo_ac1_4 = 18,
        
        selrozo_ac1_8 = 19,
        
        selrozo_ac1_10 = 20,
        
        selrozo_ac1_16 = 21,
        
        selrozo_ac1_20 = 22,
        
        selrozo_ac1_30 = 23,
        
        selrozo_ac1_40 = 24,
        
        selrozo_ac1_50 = 25,
        
        selrozo_ac1_100 = 26,
        
        selrozo_ac2_1 = 27,
        
        selrozo_ac4_1 = 28,
        
        selrozo_ac8_1 = 29,
        
        selrozo_ac10_1 = 30,
        
        selrozo_ac100_1 = 31,
    }

    /// <summary>
    /// The members are declared alphabetically, yet their values cover 0 to 14 with no gap. The
    /// nine grid alignments start at 6 and go row by row, giving value = 6 + row * 3 + column.
    /// MiddleCenter, for example, is 6 + 3 + 1 = 10, and BottomCenter is 6 + 6 + 1 = 13.
    /// </summary>
    public enum __MIDL___MIDL_itf_SELROZOComServer_0000_0000_0012 {
        
        selrozo_acAlignmentAligned = 3,
        
        selrozo_acAlignmentBottomCenter = 13,
        
        selrozo_acAlignmentBottomLeft = 12,
        
        selrozo_acAlignmentBottomRight = 14,
        
        selrozo_acAlignmentCenter = 1,
        
        selrozo_acAlignmentFit = 5,
        
        selrozo_acAlignmentLeft = 0,
        
        selrozo_acAlignmentMiddle = 4,
        
        selrozo_acAlignmentMiddleCenter = 10,
        
        selrozo_acAlignmentMiddleLeft = 9,
        
        selrozo_acAlignmentMiddleRight = 11,
        
        selrozo_acAlignmentRight = 2,
        
        selrozo_acAlignmentTopCenter = 7,
        
        selrozo_acAlignmentTopLeft = 6,
        
        selrozo_acAlignmentTopRight = 8,
    }

    /// <summary>
    /// selrozo_acDegrees is 0 although it is declared second. Rely on the explicit values, not on
    /// declaration order.
    /// </summary>
    public enum __MIDL___MIDL_itf_SELROZOComServer_0000_0000_0013 {
        
        selrozo_acDegreeMinuteSeconds = 1,
        
        selrozo_acDegrees = 0,
        
        selrozo_acGrads = 2,
        
        selrozo_acRadians = 3,
    }
    
    /// <summary>
    /// Values 0 to 4 are contiguous even though they are declared out of order. selrozo_acWorld = 0
    /// is default(T).
    /// </summary>
    public enum __MIDL___MIDL_itf_SELROZOComServer_0000_0000_0014 {
        
        selrozo_acDisplayDCS = 2,
        
        selrozo_acOCS = 4,
        
        selrozo_acPaperSpaceDCS = 3,
        
        selrozo_acUCS = 1,
        
        selrozo_acWorld = 0,
    }
    
    /// <summary>
    /// selrozo_acDimLineWithText = 0 is default(T), so an unset value of this type selects it.
    /// </summary>
    public enum __MIDL___MIDL_itf_SELROZOComServer_0000_0000_0015 {
        
        selrozo_acDimLineWithText = 0,
        
        selrozo_acMoveTextAddLeader = 1,
        
        selrozo_acMoveTextNoLeader = 2,
    }

    /// <summary>
    /// selrozo_acExtendBoth = 3 equals ExtendThisEntity | ExtendOtherEntity (1 | 2). The enum has
    /// no Flags attribute, so the bitwise reading holds only because of these particular numbers.
    /// </summary>
    public enum __MIDL___MIDL_itf_SELROZOComServer_0000_0000_0016 {
        
        selrozo_acExtendBoth = 3,
        
        selrozo_acExtendNone = 0,
        
        selrozo_acExtendOtherEntity = 2,
        
        selrozo_acExtendThisEntity = 1,
    }
    
    /// <summary>
    /// selrozo_acKeyboardRunningObjSnap = 0 is declared last but is default(T). The other two
    /// members are 1 and 2.
    /// </summary>
    public enum __MIDL___MIDL_itf_SELROZOComServer_0000_0000_0017 {
        
        selrozo_acKeyboardEntry = 1,
        
        selrozo_acKeyboardEntryExceptScripts = 2,
        
        selrozo_acKeyboardRunningObjSnap = 0,
    }
}
