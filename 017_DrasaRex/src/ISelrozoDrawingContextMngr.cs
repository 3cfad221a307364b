/*
 * Declares a COM dual interface for managing viewports, documents and printouts by int id and for
 * getting iterators over them; managed code calls it through a runtime callable wrapper. Strings
 * cross as BSTR, point-like arguments as VARIANT, and enum arguments as their declared enum types.
 * Because the interface is dual, early-bound calls use vtable slots taken from member declaration
 * order, while late-bound callers use the DispId values.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using ComTypes=System.Runtime.InteropServices.ComTypes;
namespace DrasaRex
{

    /// <summary>
    /// The Guid must equal the IID the component answers to in QueryInterface; if they differ,
    /// casting the COM object to this interface fails with InvalidCastException.
    /// </summary>
    [Guid("9D5318C2-AD4F-4F1D-A20D-1A0D64861C77")]
    [TypeLibType(((System.Int16)(TypeLibTypeFlags.FDual) |
        (System.Int16)(TypeLibTypeFlags.FDispatchable)))]
    [ComImport()]
    public interface ISelrozoDrawingContextMngr
    {
        /// <summary>
        /// UnmanagedType.Struct marshals each object argument as a VARIANT, so the interop layer
        /// converts the boxed value or array passed here, and the component decides which shapes it
        /// accepts.
        /// </summary>
        [DispId(1)]
        int CreatePrintoutViewport(int viewportId, [MarshalAs(UnmanagedType.Struct)] [In] object pt, [ComAliasName("DrasaRex.ESelrozoFootHold")] [In] ESelrozoFootHold footHold);
        [DispId(2)]
        int CreateViewport(int parentViewportId, [MarshalAs(UnmanagedType.BStr)] [In] string viewName, [MarshalAs(UnmanagedType.Struct)] [In] object ptLeftBottom, [MarshalAs(UnmanagedType.Struct)] [In] object ptRightTop, int scaleFactor1, int scaleFactor2);
        /// <summary>
        /// DeleteViewport and the Set methods return int like the Create methods; a failing HRESULT
        /// instead surfaces as a COMException, since none of these members is marked PreserveSig.
        /// </summary>
        [DispId(3)]
        int DeleteViewport(int viewportId);
        [DispId(4)]
        int GetActiveViewportId();
        [DispId(5)]
        int GetWorkingViewportId();
        /// <summary>
        /// GetWorkingViewportScale is the only member here that returns a double.
        /// </summary>
        [DispId(6)]
        double GetWorkingViewportScale();
        [DispId(7)]
        int SetActiveViewportId(int viewId);
        [DispId(8)]
        int SetWorkingViewportId(int viewId);
        [DispId(9)]
        int GetPrintAcadViewportId(int viewId);
        [DispId(10)]
        int GetEditAcadVportId(int viewId);
        [DispId(11)]
        int GetRectSpaceId(int viewId);
        [DispId(12)]
        int CreateTemplateDocument(int positionId, int documentTemplateId, [MarshalAs(UnmanagedType.BStr)] [In] string docName);
        [DispId(13)]
        int CreateDocument(int positionId, [ComAliasName("DrasaRex.ESelrozoDocumentType")] [In] ESelrozoDocumentType docType, [MarshalAs(UnmanagedType.BStr)] [In] string docName);
        [DispId(14)]
        int GetActiveDocumentId();
        [DispId(15)]
        int GetWorkingDocumentId();
        [DispId(16)]
        int SetActiveDocumentId(int docId);
        [DispId(17)]
        int SetWorkingDocumentId(int docId);
        [DispId(18)]
        void SynchroniseNewPaperLayout(int paperLayoutId);
        [DispId(19)]
        int CreatePrintout([MarshalAs(UnmanagedType.BStr)] [In] string printName);
        [DispId(20)]
        int GetActivePrintoutId();
        [DispId(21)]
        int SetActivePrintoutId(int printId);
        [DispId(22)]
        int AddDocumentViewportsToPrintout(int documentId, int printId);
        [DispId(23)]
        int AddViewportToPrintout(int vportId, int printId);
        [DispId(24)]
        void ActivatePrintout([MarshalAs(UnmanagedType.BStr)] [In] string name);
        /// <summary>
        /// Activate defaults to 1 only for C# callers; the default is compiled into each call site,
        /// so the component always receives an explicit value.
        /// </summary>
        [DispId(25)]
        int InsertPrintLayout([MarshalAs(UnmanagedType.BStr)] [In] string fileName, [MarshalAs(UnmanagedType.BStr)] [In] string layoutName, [MarshalAs(UnmanagedType.BStr)] [In] string targetName, [In] int Activate = 1);
        /// <summary>
        /// The returned iterator is marshalled as an interface pointer. Each Create call returns
        /// its own ISelrozoIterator for the caller to walk with Reset, IsEnd, Next and Get.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(26)]
        ISelrozoIterator CreatePositionIterator();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(27)]
        ISelrozoIterator CreateDocumentTemplateIterator();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(28)]
        ISelrozoIterator CreateDocumentIterator();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(29)]
        ISelrozoIterator CreatePositionDocumentIterator(int positionId);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(30)]
        ISelrozoIterator CreateViewportIterator(int documentId);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(31)]
        ISelrozoIterator CreateDocumentEntityIterator(int documentId);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(32)]
        ISelrozoIterator CreateViewportEntityIterator(int vportId);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(33)]
        ISelrozoIterator CreatePrintoutIterator();
        /// <summary>
        /// Inserting a member anywhere above this one would shift the vtable slot of every later
        /// member and break early-bound calls, so new members belong after RegenAll.
        /// </summary>
        [DispId(34)]
        void RegenAll();
    }
}
