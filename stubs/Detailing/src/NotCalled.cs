// Stand-in for the detailing program (not the real program): the interface members that no part
// calls. The interfaces require them; they are left unimplemented.
using System;
using System.Collections;
using DrasaRex;

namespace Detailing.Stub
{
    public partial class AlignedDimension
    {
        string ISelrozoAcadDimAligned.TextOverride { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        double ISelrozoAcadDimAligned.TextHeight { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        double ISelrozoAcadDimAligned.TextGap { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        double ISelrozoAcadDimAligned.LinearScaleFactor { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }

    public partial class AppSet
    {
        string ISelrozoAppSet.GetPathAndFile(string pathName, string fileName, int typeDataFiles) { throw new NotImplementedException(); }
        string ISelrozoAppSet.GetPathDataOutput() { throw new NotImplementedException(); }
        string ISelrozoAppSet.GetApplicationName() { throw new NotImplementedException(); }
        string ISelrozoAppSet.GetApplicationVersion() { throw new NotImplementedException(); }
    }

    public partial class CadApplication
    {
        void ISelrozoAutoCAD.Update() { throw new NotImplementedException(); }
        void ISelrozoAutoCAD.ZoomPrevious() { throw new NotImplementedException(); }
    }

    public partial class CadDocument
    {
        void ISelrozoAcadDocument.SetVariable(string name, object value) { throw new NotImplementedException(); }
        ISelrozoAcadObject ISelrozoAcadDocument.HandleToObject(string handleStr) { throw new NotImplementedException(); }
        void ISelrozoAcadDocument.Regen(ESelrozoAcRegenType whichViewports) { throw new NotImplementedException(); }
        void ISelrozoAcadDocument.StartUndoMark() { throw new NotImplementedException(); }
        void ISelrozoAcadDocument.EndUndoMark() { throw new NotImplementedException(); }
        void ISelrozoAcadDocument.Wblock(string fileName, ISelrozoAcadSelectionSet pSelectionSet) { throw new NotImplementedException(); }
        void ISelrozoAcadDocument.Export(string fileName, string Extension, ISelrozoAcadSelectionSet pSelectionSet) { throw new NotImplementedException(); }
        object ISelrozoAcadDocument.GetAcadDocument() { throw new NotImplementedException(); }
        void ISelrozoAcadDocument.Activate() { throw new NotImplementedException(); }
        ISelrozoAcadDocument ISelrozoAcadDocument.New(string templateFileName) { throw new NotImplementedException(); }
        ISelrozoAcadDocument ISelrozoAcadDocument.Open(string FullName, object password) { throw new NotImplementedException(); }
        void ISelrozoAcadDocument.Close(object saveChanges, object fileName) { throw new NotImplementedException(); }
        void ISelrozoAcadDocument.Save() { throw new NotImplementedException(); }
        void ISelrozoAcadDocument.SaveAs(string fullFileName, object SaveAsType, object vSecurityParams) { throw new NotImplementedException(); }
        ISelrozoAcadBlocks ISelrozoAcadDocument.Blocks { get { throw new NotImplementedException(); } }
        ISelrozoAcadDimStyles ISelrozoAcadDocument.DimStyles { get { throw new NotImplementedException(); } }
        ISelrozoAcadDimStyle ISelrozoAcadDocument.ActiveDimStyle { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool ISelrozoAcadDocument.ObjectSnapMode { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        ISelrozoAcadSelectionSet ISelrozoAcadDocument.ActiveSelectionSet { get { throw new NotImplementedException(); } }
        ISelrozoAcadUCS ISelrozoAcadDocument.ActiveUCS { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        ISelrozoAcadUCSs ISelrozoAcadDocument.UserCoordinateSystems { get { throw new NotImplementedException(); } }
        ESelrozoAcActiveSpace ISelrozoAcadDocument.ActiveSpace { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        ISelrozoAcadLayout ISelrozoAcadDocument.ActiveLayout { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        ISelrozoAcadLayouts ISelrozoAcadDocument.Layouts { get { throw new NotImplementedException(); } }
        ISelrozoAcadPaperSpace ISelrozoAcadDocument.PaperSpace { get { throw new NotImplementedException(); } }
        string ISelrozoAcadDocument.FullName { get { throw new NotImplementedException(); } }
        string ISelrozoAcadDocument.name { get { throw new NotImplementedException(); } }
        string ISelrozoAcadDocument.Path { get { throw new NotImplementedException(); } }
        bool ISelrozoAcadDocument.ReadOnly { get { throw new NotImplementedException(); } }
        bool ISelrozoAcadDocument.Saved { get { throw new NotImplementedException(); } }
        bool ISelrozoAcadDocument.Active { get { throw new NotImplementedException(); } }
        ISelrozoAcadBlocks ISelrozoAcadDatabase.Blocks { get { throw new NotImplementedException(); } }
    }

    public partial class CadPreferences
    {
        SelrozoAutoCAD ISelrozoAcadPreferences.Application { get { throw new NotImplementedException(); } }
        ISelrozoAcadPreferencesSystem ISelrozoAcadPreferences.System { get { throw new NotImplementedException(); } }
        ISelrozoAcadPreferencesUser ISelrozoAcadPreferences.User { get { throw new NotImplementedException(); } }
        ISelrozoAcadPreferencesDisplay ISelrozoAcadPreferences.Display { get { throw new NotImplementedException(); } }
    }

    public partial class CircleEntity
    {
        double ISelrozoAcadCircle.Diameter { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        object ISelrozoAcadCircle.Center { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        double ISelrozoAcadCircle.Area { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        object ISelrozoAcadCircle.Normal { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }

    public partial class DbEditService
    {
        ISelrozoVBAEditor ISelrozoDbEditService.CreateVBAEditor(string typeName, ESelrozoVBAEditorType edType) { throw new NotImplementedException(); }
        void ISelrozoDbEditService.InsertEntities(string name) { throw new NotImplementedException(); }
        void ISelrozoDbEditService.SelectEntities(object entityArray) { throw new NotImplementedException(); }
    }

    public partial class DrawingContext
    {
        int ISelrozoDrawingContextMngr.CreatePrintoutViewport(int viewportId, object pt, ESelrozoFootHold footHold) { throw new NotImplementedException(); }
        int ISelrozoDrawingContextMngr.CreateViewport(int parentViewportId, string viewName, object ptLeftBottom, object ptRightTop, int scaleFactor1, int scaleFactor2) { throw new NotImplementedException(); }
        int ISelrozoDrawingContextMngr.DeleteViewport(int viewportId) { throw new NotImplementedException(); }
        int ISelrozoDrawingContextMngr.GetActiveViewportId() { throw new NotImplementedException(); }
        int ISelrozoDrawingContextMngr.GetWorkingViewportId() { throw new NotImplementedException(); }
        int ISelrozoDrawingContextMngr.SetActiveViewportId(int viewId) { throw new NotImplementedException(); }
        int ISelrozoDrawingContextMngr.SetWorkingViewportId(int viewId) { throw new NotImplementedException(); }
        int ISelrozoDrawingContextMngr.GetPrintAcadViewportId(int viewId) { throw new NotImplementedException(); }
        int ISelrozoDrawingContextMngr.GetEditAcadVportId(int viewId) { throw new NotImplementedException(); }
        int ISelrozoDrawingContextMngr.GetRectSpaceId(int viewId) { throw new NotImplementedException(); }
        int ISelrozoDrawingContextMngr.CreateTemplateDocument(int positionId, int documentTemplateId, string docName) { throw new NotImplementedException(); }
        int ISelrozoDrawingContextMngr.CreateDocument(int positionId, ESelrozoDocumentType docType, string docName) { throw new NotImplementedException(); }
        int ISelrozoDrawingContextMngr.GetActiveDocumentId() { throw new NotImplementedException(); }
        int ISelrozoDrawingContextMngr.GetWorkingDocumentId() { throw new NotImplementedException(); }
        int ISelrozoDrawingContextMngr.SetActiveDocumentId(int docId) { throw new NotImplementedException(); }
        int ISelrozoDrawingContextMngr.SetWorkingDocumentId(int docId) { throw new NotImplementedException(); }
        void ISelrozoDrawingContextMngr.SynchroniseNewPaperLayout(int paperLayoutId) { throw new NotImplementedException(); }
        int ISelrozoDrawingContextMngr.CreatePrintout(string printName) { throw new NotImplementedException(); }
        int ISelrozoDrawingContextMngr.GetActivePrintoutId() { throw new NotImplementedException(); }
        int ISelrozoDrawingContextMngr.SetActivePrintoutId(int printId) { throw new NotImplementedException(); }
        int ISelrozoDrawingContextMngr.AddDocumentViewportsToPrintout(int documentId, int printId) { throw new NotImplementedException(); }
        int ISelrozoDrawingContextMngr.AddViewportToPrintout(int vportId, int printId) { throw new NotImplementedException(); }
        void ISelrozoDrawingContextMngr.ActivatePrintout(string name) { throw new NotImplementedException(); }
        int ISelrozoDrawingContextMngr.InsertPrintLayout(string fileName, string layoutName, string targetName, int Activate) { throw new NotImplementedException(); }
        ISelrozoIterator ISelrozoDrawingContextMngr.CreatePositionIterator() { throw new NotImplementedException(); }
        ISelrozoIterator ISelrozoDrawingContextMngr.CreateDocumentTemplateIterator() { throw new NotImplementedException(); }
        ISelrozoIterator ISelrozoDrawingContextMngr.CreateDocumentIterator() { throw new NotImplementedException(); }
        ISelrozoIterator ISelrozoDrawingContextMngr.CreatePositionDocumentIterator(int positionId) { throw new NotImplementedException(); }
        ISelrozoIterator ISelrozoDrawingContextMngr.CreateViewportIterator(int documentId) { throw new NotImplementedException(); }
        ISelrozoIterator ISelrozoDrawingContextMngr.CreateDocumentEntityIterator(int documentId) { throw new NotImplementedException(); }
        ISelrozoIterator ISelrozoDrawingContextMngr.CreateViewportEntityIterator(int vportId) { throw new NotImplementedException(); }
        ISelrozoIterator ISelrozoDrawingContextMngr.CreatePrintoutIterator() { throw new NotImplementedException(); }
        void ISelrozoDrawingContextMngr.RegenAll() { throw new NotImplementedException(); }
    }

    public partial class ElementEditor
    {
        int IRbcrElEditor.RemoveMember(int id) { throw new NotImplementedException(); }
        IRbcrEl3dSolid IRbcrElEditor.Get3dSolid() { throw new NotImplementedException(); }
        int IRbcrElGroupEditor.Create(int dicId) { throw new NotImplementedException(); }
        IRbcrEl3dSolid IRbcrSteelEditor.Get3dSolid() { throw new NotImplementedException(); }
    }

    public partial class ElementEditService
    {
        int IRbcrElEditService.GetRootGroup(int Create) { throw new NotImplementedException(); }
        IRbcrElEntityEditor IRbcrElEditService.CreateElementEntityEditor(ERbcrElEntityType entityType, ERbcrElEditorType edType) { throw new NotImplementedException(); }
        IRbcrElDuidMngr IRbcrElEditService.GetDuidMngr() { throw new NotImplementedException(); }
        ISelrozoIterator IRbcrElEditService.CreateSteelIdIterator() { throw new NotImplementedException(); }
    }

    public partial class Group
    {
        IEnumerator ISelrozoAcadGroup.GetEnumerator() { throw new NotImplementedException(); }
        string ISelrozoAcadGroup.ObjectName { get { throw new NotImplementedException(); } }
        string ISelrozoAcadObject.ObjectName { get { throw new NotImplementedException(); } }
        IEnumerator IEnumerable.GetEnumerator() { throw new NotImplementedException(); }
    }

    public partial class GroupCollection
    {
        string ISelrozoAcadGroups.ObjectName { get { throw new NotImplementedException(); } }
        string ISelrozoAcadGroups.Handle { get { throw new NotImplementedException(); } }
        int ISelrozoAcadGroups.ObjectID { get { throw new NotImplementedException(); } }
        string ISelrozoAcadObject.ObjectName { get { throw new NotImplementedException(); } }
        string ISelrozoAcadObject.Handle { get { throw new NotImplementedException(); } }
        int ISelrozoAcadObject.ObjectID { get { throw new NotImplementedException(); } }
    }

    public partial class HatchEntity
    {
        object ISelrozoAcadHatch.Normal { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }

    public partial class JobSettings
    {
        IRbcrBarDisplayJobSettings IRbcrJobSettings.BarDisplay { get { throw new NotImplementedException(); } }
    }

    public partial class Kernel
    {
        ISelrozoAcGeService ISelrozoRcad.GetAcGeService() { throw new NotImplementedException(); }
        void ISelrozoRcad.CallRcadHelp(ESelrozoAppplication contextType, int Lang, uint topic) { throw new NotImplementedException(); }
        int ISelrozoRcad.IsCurDbRbcs() { throw new NotImplementedException(); }
        int ISelrozoRcad.IsCurDbSelrozo() { throw new NotImplementedException(); }
        int ISelrozoRcad.IsCurDbRbcx() { throw new NotImplementedException(); }
        ISelrozoAppSet ISelrozoRcad.GetCurrentAppSet() { throw new NotImplementedException(); }
        ISelroZoFamilyManager ISelrozoRcad.GetSteelFamilyManager() { throw new NotImplementedException(); }
        IRbCSDbEditService ISelrozoRcad.GetSteelDbEditService() { throw new NotImplementedException(); }
        IRbCSMaterialDictionary ISelrozoRcad.GetSteelMaterialDictionary() { throw new NotImplementedException(); }
        IRbCSConnectionCopyHolder ISelrozoRcad.GetSteelConnectionCopyHolder() { throw new NotImplementedException(); }
        IRbCSProjectSettings ISelrozoRcad.GetSteelProjectSettings() { throw new NotImplementedException(); }
        IRegenerationControler ISelrozoRcad.GetSteelRegenerationControler() { throw new NotImplementedException(); }
        ISelrozoDBUserObjService ISelrozoRcad.GetSteelDBUserObjService() { throw new NotImplementedException(); }
        int ISelrozoRcad.QueueCommand(string commandName) { throw new NotImplementedException(); }
        int ISelrozoRcad.SendCommandToExecute(string commandName) { throw new NotImplementedException(); }
    }

    public partial class LineType
    {
        string ISelrozoAcadLineType.ObjectName { get { throw new NotImplementedException(); } }
        string ISelrozoAcadObject.ObjectName { get { throw new NotImplementedException(); } }
    }

    public partial class LineTypeCollection
    {
        string ISelrozoAcadObject.ObjectName { get { throw new NotImplementedException(); } }
        string ISelrozoAcadObject.Handle { get { throw new NotImplementedException(); } }
        int ISelrozoAcadObject.ObjectID { get { throw new NotImplementedException(); } }
    }

    public partial class MaterialsSettings
    {
        string IRbcrMaterialsJobSettings.DistReinfSteelClass { get { throw new NotImplementedException(); } }
        short IRbcrMaterialsJobSettings.LongReinfSteelSymbol { get { throw new NotImplementedException(); } }
        short IRbcrMaterialsJobSettings.TranReinfSteelSymbol { get { throw new NotImplementedException(); } }
        short IRbcrMaterialsJobSettings.DistReinfSteelSymbol { get { throw new NotImplementedException(); } }
        short IRbcrMaterialsJobSettings.MeshDataBaseNumber { get { throw new NotImplementedException(); } }
        double IRbcrMaterialsJobSettings.ReinforcementCoverBS { get { throw new NotImplementedException(); } }
    }

    public partial class ModelSpace
    {
        string ISelrozoAcadObject.ObjectName { get { throw new NotImplementedException(); } }
        string ISelrozoAcadObject.Handle { get { throw new NotImplementedException(); } }
        int ISelrozoAcadObject.ObjectID { get { throw new NotImplementedException(); } }
    }

    public partial class NormsSettings
    {
        string IRbcrNormsJobSettings.Drawing { get { throw new NotImplementedException(); } }
        short IRbcrNormsJobSettings.ReinforceNumb { get { throw new NotImplementedException(); } }
        short IRbcrNormsJobSettings.DrawingNumb { get { throw new NotImplementedException(); } }
        short IRbcrNormsJobSettings.ReinforceSeismic { get { throw new NotImplementedException(); } }
    }

    public partial class PolylineEntity
    {
        void ISelrozoAcadPolyline.AppendVertex(object vertex) { throw new NotImplementedException(); }
        double ISelrozoAcadPolyline.GetBulge(int index) { throw new NotImplementedException(); }
        void ISelrozoAcadPolyline.SetBulge(int index, double bulge) { throw new NotImplementedException(); }
        object ISelrozoAcadPolyline.Offset(double Distance) { throw new NotImplementedException(); }
        object ISelrozoAcadPolyline.Explode() { throw new NotImplementedException(); }
        bool ISelrozoAcadPolyline.Closed { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        object ISelrozoAcadPolyline.Coordinates { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        object ISelrozoAcadPolyline.Normal { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        double ISelrozoAcadPolyline.Elevation { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        double ISelrozoAcadPolyline.Area { get { throw new NotImplementedException(); } }
    }

    public partial class PreferencesData
    {
        string ISelrozoPreferencesData.GetStringValue(string aName, string vName) { throw new NotImplementedException(); }
        int ISelrozoPreferencesData.SetLongValue(string aName, string vName, int value) { throw new NotImplementedException(); }
        int ISelrozoPreferencesData.SetStringValue(string aName, string vName, string value) { throw new NotImplementedException(); }
    }

    public partial class ProfileStorage
    {
        void IRbCSProfileCSStorage.RemoveSection(int lIndex) { throw new NotImplementedException(); }
        void IRbCSProfileCSStorage.AddSection(ref string pDB, ref string pType, ref string pSize) { throw new NotImplementedException(); }
        string IRbCSProfileCSStorage.GetSectionDBName(int lIndex) { throw new NotImplementedException(); }
        int IRbCSProfileCSStorage.GetSectionTypeID(int lIndex) { throw new NotImplementedException(); }
    }

    public partial class SelectionSet
    {
        IEnumerator ISelrozoAcadSelectionSet.GetEnumerator() { throw new NotImplementedException(); }
        void ISelrozoAcadSelectionSet.SelectByPolygon(ESelrozoAcSelect mode, object pointsList, object filterType, object filterData) { throw new NotImplementedException(); }
        void ISelrozoAcadSelectionSet.Highlight(bool bFlag) { throw new NotImplementedException(); }
        void ISelrozoAcadSelectionSet.Clear() { throw new NotImplementedException(); }
        void ISelrozoAcadSelectionSet.SelectOnScreen(object filterType, object filterData) { throw new NotImplementedException(); }
        IEnumerator IEnumerable.GetEnumerator() { throw new NotImplementedException(); }
    }

    public partial class SelectionSetCollection
    {
        IEnumerator ISelrozoAcadSelectionSets.GetEnumerator() { throw new NotImplementedException(); }
        ISelrozoAcadSelectionSet ISelrozoAcadSelectionSets.this[object idx] { get { throw new NotImplementedException(); } }
        int ISelrozoAcadSelectionSets.Count { get { throw new NotImplementedException(); } }
        IEnumerator IEnumerable.GetEnumerator() { throw new NotImplementedException(); }
    }

    public partial class SteelObjectEditor
    {
        void IRbCSDbEditor.Create() { throw new NotImplementedException(); }
        IRbCSData IRbCSDbEditor.GetData() { throw new NotImplementedException(); }
        IRbCSData IRbCSDbEditor.GetEntityData(int lIndex) { throw new NotImplementedException(); }
        int IRbCSDbEditor.RefreshEntity(int lIndex) { throw new NotImplementedException(); }
        int IRbCSDbEditor.Accept() { throw new NotImplementedException(); }
        void IRbCSDbEditor.Cancel() { throw new NotImplementedException(); }
        int IRbCSDbEditor.get_AttributeNumber(object vAttrName) { throw new NotImplementedException(); }
        void IRbCSDbEditor.set_AttributeNumber(object vAttrName, int pVal) { throw new NotImplementedException(); }
        int IRbCSDbEditor.get_ParamNum(object vAttrName, int lAttrNum, object vParamName) { throw new NotImplementedException(); }
        void IRbCSDbEditor.set_ParamNum(object vAttrName, int lAttrNum, object vParamName, int pVal) { throw new NotImplementedException(); }
        object IRbCSDbEditor.this[object vAttrName, int lAttrNum, object vParamName, int lParamNum] { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }

    public partial class Synchronization
    {
        void ISelrozoSynchronizationMngr.PumpInMessages() { throw new NotImplementedException(); }
        void ISelrozoSynchronizationMngr.SetForegroundThreadWindow(int threadId) { throw new NotImplementedException(); }
        void ISelrozoSynchronizationMngr.SetForegroundWindow(int macroHWND) { throw new NotImplementedException(); }
        void ISelrozoSynchronizationMngr.SetActiveWindow(int macroHWND) { throw new NotImplementedException(); }
        void ISelrozoSynchronizationMngr.SetFocus(int macroHWND) { throw new NotImplementedException(); }
        void ISelrozoSynchronizationMngr.RedrawRcadDwgView() { throw new NotImplementedException(); }
        int ISelrozoSynchronizationMngr.Activated { get { throw new NotImplementedException(); } }
    }

    public partial class TextEntity
    {
        double ISelrozoAcadText.Rotation { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        double ISelrozoAcadText.ObliqueAngle { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }

    public partial class TextStyle
    {
        string ISelrozoAcadTextStyle.ObjectName { get { throw new NotImplementedException(); } }
        double ISelrozoAcadTextStyle.height { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        string ISelrozoAcadObject.ObjectName { get { throw new NotImplementedException(); } }
    }

    public partial class TextStyleCollection
    {
        string ISelrozoAcadTextStyles.ObjectName { get { throw new NotImplementedException(); } }
        string ISelrozoAcadTextStyles.Handle { get { throw new NotImplementedException(); } }
        int ISelrozoAcadTextStyles.ObjectID { get { throw new NotImplementedException(); } }
        string ISelrozoAcadObject.ObjectName { get { throw new NotImplementedException(); } }
        string ISelrozoAcadObject.Handle { get { throw new NotImplementedException(); } }
        int ISelrozoAcadObject.ObjectID { get { throw new NotImplementedException(); } }
    }

    public partial class Utility
    {
        double ISelrozoAcadUtility.GetDistance(object point, object prompt) { throw new NotImplementedException(); }
        string ISelrozoAcadUtility.GetKeyword(object prompt) { throw new NotImplementedException(); }
        void ISelrozoAcadUtility.prompt(string message) { throw new NotImplementedException(); }
        object ISelrozoAcadUtility.GetPoint(object point, object prompt) { throw new NotImplementedException(); }
        void ISelrozoAcadUtility.GetEntity(out ISelrozoAcadObject ppObject, out object pPickedPoint, object prompt) { throw new NotImplementedException(); }
        object ISelrozoAcadUtility.TranslateCoordinates(object point, ESelrozoAcCoordinateSystem fromCoordSystem, ESelrozoAcCoordinateSystem toCoordSystem, int displacement, object ocsNormal) { throw new NotImplementedException(); }
        double ISelrozoAcadUtility.GetAngle(object point, object prompt) { throw new NotImplementedException(); }
        string ISelrozoAcadUtility.AngleToString(double angle, ESelrozoAcAngleUnits unit, int precision) { throw new NotImplementedException(); }
        int ISelrozoAcadUtility.GetInteger(object prompt) { throw new NotImplementedException(); }
        double ISelrozoAcadUtility.GetReal(object prompt) { throw new NotImplementedException(); }
        string ISelrozoAcadUtility.GetInput() { throw new NotImplementedException(); }
    }
}
