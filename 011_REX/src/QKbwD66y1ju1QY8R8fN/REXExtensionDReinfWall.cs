/*
 * Turns the walls selected in the active Revit document into generated reinforcement and removes
 * reinforcement made earlier. It gathers walls from the selection, from groups, and from the hosts
 * of selected rebar or area reinforcement, then sorts earlier reinforcement into four
 * pending-delete lists. SetDialogData rebuilds the wall geometry and splits the wall face into
 * horizontal and vertical strips held in two grid lists, which FillGeometryData later reads, so
 * each run uses the strips from the last SetDialogData call. OnRun deletes the pending
 * reinforcement, builds one shared bar table through the Fill methods, and either hands it to the
 * drawing module or creates and checks bars. SaveReinforcementIds then stores the new element ids
 * on each wall, which is what later lets OnCreate and OnClear find that reinforcement again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Parameters;
using Autodesk.Revit.Structural;
using Autodesk.Revit.Structural.Enums;
using Autodesk.Revit.Symbols;
using Autodesk.REX.Common;
using REX.Common;
using REX.Common.Revit.Geometry;
using REX.Common.Robot.Design;
using REX.DReinfWall;
using REX.DReinfWall.Resources.Strings;
using Rcad.Common;
using App.Geometry;
using App.Geometry2;
using App.Levels;
using App.Models;
using WallReinforcement;
using BarShapes;
using BarShapes2;
using Connectors;
using CoverDistances;
using DataRecords;
using DrawingElements;
using ElementAnalysis;
using ExtensionHooks;
using GeometryPanel;
using MaterialData;
using Materials;
using Materials2;
using ProfileData;
using RcadDrawing;
using RebarData;
using RebarData2;
using RebarFields;
using RebarHooks;
using RebarLayouts;
using RebarPlacement;
using RebarProperties;
using RebarShapeModel;
using RebarShapes;
using RebarShapes3;
using RebarSpecs;
using ReinforcementUi;
using RunStates;
using SectionAnalysis;
using SectionDesign;
using StatusFlags;
using Toggles;
using VectorArrays;
using Visibility;
using WallReinforcement.Extension;

namespace QKbwD66y1ju1QY8R8fN {
    using Element = Autodesk.Revit.Element;
    using Rebar = Autodesk.Revit.Elements.Rebar;

    /// <summary>
    /// Class REXExtensionDReinfWall
    /// </summary>    
    internal class REXExtensionDReinfWall : REXExtensionObject, IExtensionHandler {

        /// <summary>
        /// const
        /// </summary>
        const double K2 = 0.00001;
        /// <summary>
        /// Two comparison tolerances: K2 (1e-5) is used for bar properties, hook angles and strip
        /// edges; K19 (1e-4) is used for grid lines, opening clamping and direction checks.
        /// </summary>
        const double K19 = 0.0001;

        /// <summary>
        /// Parameter read from an area reinforcement to get the id of its host wall; every
        /// area-to-wall match in this class goes through it.
        /// </summary>
        private const BuiltInParameter AreaReinforcementHostParameter = unchecked((BuiltInParameter)(-1002108));
        /// <summary>
        /// Read as an integer from each reported rebar and stored as MaterialCount in
        /// ExportHostedRebarData.
        /// </summary>
        private const BuiltInParameter RebarQuantityParameter = unchecked((BuiltInParameter)(-1017012));
        /// <summary>
        /// Read as a double from each reported rebar and converted from interface length units into
        /// MaterialDensity.
        /// </summary>
        private const BuiltInParameter RebarLengthParameter = unchecked((BuiltInParameter)(-1017013));
        /// <summary>
        /// Strategy value for horizontal groups that always get Position and Diameter as their
        /// start and end fields, whatever the alternation has reached.
        /// </summary>
        private const RunState SplitRunState = (RunState)4;

        /// <summary>
        /// Bar, hook and rebar factory; the constructor links it to HostSource, so its lookups and
        /// created rebars follow the same host walls.
        /// </summary>
        protected RebarShapeCalculator Catalog;
        /// <summary>
        /// Holds the host walls in entry order; index i here matches index i of every
        /// ParameterState array passed between methods.
        /// </summary>
        protected ElementGroupAnalyzer HostSource;
        /// <summary>
        /// When false, OnRun and the delete and create steps skip showing the progress bar, but
        /// deletion still calls Step for each element.
        /// </summary>
        protected bool ShowProgress;
        /// <summary>
        /// Group count used to size the progress bar; CheckSeismicReinforcement sets it to 1
        /// afterwards.
        /// </summary>
        protected int BarCount;
        protected Document Document;
        /// <summary>
        /// Horizontal strips of the wall face built by BuildContourGrid; FillGeometryData copies
        /// them into RebarShapeData.Vertices.
        /// </summary>
        private List<GridCell> m_vListContourFace;
        /// <summary>
        /// Vertical strips of the wall face built by BuildContourGrid; FillGeometryData copies them
        /// into RebarShapeData.Normals.
        /// </summary>
        private List<GridCell> m_vWholeGeomFaceCoord;
        /// <summary>
        /// Rebar found through stored ids or on walls whose parameter state is valid; deleted by
        /// DeleteExistingReinforcement.
        /// </summary>
        private List<Rebar> m_vRebarDeleting;
        /// <summary>
        /// Rebar on walls whose parameter state is Missing or Other; a non-empty list can trigger
        /// the question in ConfirmReinforcementInfo.
        /// </summary>
        private List<Rebar> m_vRebarDelete;
        /// <summary>
        /// Rebar hosted by a selected wall that is not already in the deleting list; each one is
        /// reported as a material entry rather than deleted.
        /// </summary>
        private List<Rebar> m_vrRebar_To_remove_by_not_found_exist;
        /// <summary>
        /// Area reinforcement found through stored ids or on walls with a valid state; deleted
        /// together with the rebar lists.
        /// </summary>
        private List<AreaReinforcement> m_vAreaForRemove;
        /// <summary>
        /// Area reinforcement on walls whose parameter state is Missing or Other.
        /// </summary>
        private List<AreaReinforcement> m_vAreaDeleting;
        /// <summary>
        /// Iterator over every element of the active document; CollectExistingReinforcement resets
        /// it, and ExportHostedRebarData continues from wherever it stands.
        /// </summary>
        private ElementIterator elementIterator;
        /// <summary>
        /// Selection taken once at construction, so later changes to the selection are not seen by
        /// this object.
        /// </summary>
        private ElementSet elementsSet;
        private ExternalCommandData m_vCommandData;
        private REX.Common.Robot.RobotReinfSettings m_vRobotSettings;
        /// <summary>
        /// Chooses the imperial bar-name pattern in FormatBarName; the constructor sets it false.
        /// </summary>
        private bool m_bRePasport;

        /// <summary>
        /// Cell of the grid laid over the wall face
        /// </summary>
        private class GridCell {

            /// <summary>
            /// The two flags do double duty: they mark a cell as excluded (degenerate or inside an
            /// opening), and they mark it as already absorbed into a horizontal or vertical strip.
            /// </summary>
            public bool IsRowMerged;
            public bool IsColumnMerged;
            /// <summary>
            /// X holds the face X and Y holds the face Z coordinate, because BuildContourGrid
            /// creates cells as (x, z, 0).
            /// </summary>
            public XYZ  StartPoint;
            public XYZ  EndPoint;

            /// <summary>
            /// Flattens the cell into six numbers, start point then end point, in the layout
            /// RebarShapeData expects for one strip.
            /// </summary>
            public double[] ToCoordinateArray() {
                double[] coord = new double[6];
                coord[0] = StartPoint.X;
                coord[1] = StartPoint.Y;
                coord[2] = StartPoint.Z;
                coord[3] = EndPoint.X;
                coord[4] = EndPoint.Y;
                coord[5] = EndPoint.Z;
                return coord;
            }

        }


        /// <summary>
        /// Constructor REXExtensionDReinfWall
        /// </summary>
        /// <param name="Extension"></param>
        public REXExtensionDReinfWall(REXExtension Extension) : base(Extension) {
            // The document, the element iterator and the selection are captured here once, so this
            // object works on one active document for its lifetime.
            m_vCommandData=Extension.Revit.CommandData();
            elementIterator=m_vCommandData.Application.ActiveDocument.Elements;
            elementsSet=m_vCommandData.Application.ActiveDocument.Selection.Elements;
            Document=m_vCommandData.Application.ActiveDocument;
            m_vListContourFace=new List<GridCell>();
            m_vWholeGeomFaceCoord=new List<GridCell>();
            m_vRebarDeleting=new List<Rebar>(); 
            m_vRebarDelete=new List<Rebar>(); 
            m_vrRebar_To_remove_by_not_found_exist=new List<Rebar>();
            m_vAreaForRemove=new List<AreaReinforcement>();       
            m_vAreaDeleting=new List<AreaReinforcement>();   

            // Catalog must be created before HostSource is attached to it, and every later bar
            // lookup goes through this pair.
            Catalog=new RebarShapeCalculator(Extension);

            HostSource=new ElementGroupAnalyzer(Extension, BarShapeKind.Spiral);
            Catalog.SetElementCollection(HostSource);
            m_bRePasport=false;

            ShowProgress= true;
        }

        /// <summary>
        /// OnCreate
        /// </summary>
        public virtual void OnCreate( ) {
            // Stays true until the newer-data question is asked; after the first answer it is
            // never asked again in this loop.
            bool vrdcOnDataLoaded=true;
            WallReinforcementExtension vDataBase= (WallReinforcementExtension) ThisExtension;
            // CollectSelectedWalls fills HostSource, so EntryCount below counts the walls it
            // accepted, and stops everything when nothing usable was selected.
            if (CollectSelectedWalls()) {
                REXParameter.ParameterState[] vRebar_state=new REXParameter.ParameterState[HostSource.EntryCount];
                for (int vrIndex=0;vrIndex<HostSource.EntryCount;vrIndex++) {
                    Element vElem=HostSource.GetFamilyInstanceAt(vrIndex);
                    // The state array is filled in HostSource order so the classify methods can
                    // read it by the same host index.
                    vRebar_state[vrIndex]=vDataBase.Revit.Parameters.State(vElem);   
                    List<Element> exist_element=new List<Element>();
                    List<string> vExt_id=ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(vElem, ref exist_element);
                    // Only walls already tagged with this extension's name whose stored data fails
                    // to load need the checks below; walls with loadable data pass straight
                    // through.
                    if (vExt_id.Contains(ThisApplication.Context2.Extension.Name) && !vDataBase.Revit.Parameters.LoadFromHost(vElem)) {
                        if (vDataBase.WallData().Status==REXExtensionData.OperationStatus.OperationStatusNewExtension || 
                            vDataBase.WallData().Status==REXExtensionData.OperationStatus.OperationStatusErrorData) {
                            // The confirmation is asked only once: a true answer returns at once,
                            // a false answer makes later walls of the same status skip both the
                            // question and the return.
                            if (vrdcOnDataLoaded) {
                                vrdcOnDataLoaded=vDataBase.ConfirmNewerDataVersion();
                            }
                            if (vrdcOnDataLoaded) { 
                                return;
                            }
                        } else if (vDataBase.WallData().Status==REXExtensionData.OperationStatus.OperationStatusDiffrentGeometry) {
                            // A geometry or parameter mismatch stops OnCreate with a warning
                            // before any earlier reinforcement is collected.
                            vDataBase.AddErrorMessage(Texts.ErrorCheckGeomText(), REXErrorLevel.Warning);
                            return;
                        } else if (vDataBase.WallData().Status==REXExtensionData.OperationStatus.OperationStatusDiffrentParams) {
                            vDataBase.AddErrorMessage(Texts.ErrorCheckReinfText(), REXErrorLevel.Warning);
                            return;
                        } 
                    }
                }
                // Reached only when no wall returned early; it collects existing reinforcement and
                // may ask about walls without extension data.
                ProcessRebarStates(vRebar_state);
            }
        }

        /// <summary>
        /// OnDataLoaded
        /// </summary>
        /// <param name="fFromHost"></param>
        /// <returns></returns>
        public virtual bool OnDataLoaded(bool fFromHost ) {
            WallReinforcementExtension vDataBase= (WallReinforcementExtension) ThisExtension;
            // Succeeds only for data loaded from the host whose rebuilt geometry UpdateGeometry
            // reports as unchanged; in every other case an error is added and false is returned.
            if (fFromHost && UpdateGeometry(vDataBase.WallData())) {
                vDataBase.WallData().Geometry.Validate();
                vDataBase.WallData().Section.Validate();
                vDataBase.WallData().Stirrups.Validate();
                vDataBase.WallData().Mesh.Validate();
                vDataBase.WallData().Loads.Validate();
               return true;
            }
            vDataBase.AddErrorMessage(Texts.ErrorLoadFilesDataText(), REXErrorLevel.Error);
            return false;
        }

        /// <summary>
        /// OnSetDialogs
        /// </summary>
        public virtual void OnSetDialogs( ) {
            WallReinforcementExtension vDataBase= (WallReinforcementExtension) ThisExtension;
            // Prepares the dialog catalogs and the face grid that a following OnRun reads.
            SetDialogData(vDataBase.WallData());
        }   

        /// <summary>
        /// OnRun
        /// </summary>
        /// <returns></returns>
        public virtual void OnRun( ) {
            WallReinforcementExtension vDataBase= (WallReinforcementExtension) ThisExtension;
            // At the Enveloped level, walls with openings are refused with an information box and
            // nothing is created.
            if (vDataBase.System.Level==(REXLevel.Enveloped) && vDataBase.WallData().WallGeometry.NumberOpening!=0) {
                System.Windows.Forms.MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), 
                    Texts.DemoVersionInfo1Text(), Texts.ModuleDescriptionText(), 
                    System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }

            WallStudControls.StudPanelControl val1;
            ReinforcementSpecControl val2;
            // At the Enveloped level, pin and seismic options are always cleared and mesh and
            // loads disabled; the message is shown only when one was switched on.
            if (vDataBase.System.Level==(REXLevel.Enveloped)) {
                val1=vDataBase.GetPinsPage();
                val2=vDataBase.GetSeismicPage();
                if (val1.IsIncluded() || val2.IsEnabledChecked()) {
                    System.Windows.Forms.MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), 
                        Texts.DemoVersionInfo2Text(), Texts.ModuleDescriptionText(), 
                        System.Windows.Forms.MessageBoxButtons.OK);
                }
                val1.ClearIncluded(false);
                val2.ClearEnabled(false);
                vDataBase.WallData().Mesh.IsEnabled = vDataBase.WallData().Loads.IsEnabled = false;
            }

            // All deletion and creation below runs inside one SuspendUpdating scope over the
            // document.
            using (new SuspendUpdating(Document))
            {

            // Inside the drawing module nothing is deleted from the Revit document.
            if (vDataBase.ExtensionContext.Control.RunContext!="RCad") {
                DeleteExistingReinforcement(vDataBase);
            }

            RCAD_DB_Bar[] vDbBar=null;
            ElementModels.ElementSet2 vSteelParam = default(ElementModels.ElementSet2);
            VectorArrayMath vVectors = new VectorArrayMath();
            RebarShapeData vGeomParam = default(RebarShapeData);
            LayoutParameters vLayoutParam = default(LayoutParameters);

            // The Fill calls share vSteelParam and vDbBar: each appends bars and stores their
            // table indexes in vLayoutParam, which the builder and GetBarTypes later resolve
            // through Snapshots.
            FillGeometryData(ref vGeomParam, ref vLayoutParam, ref vVectors, vDataBase);
            FillMainBarData(ref vLayoutParam, ref vSteelParam, ref vDbBar, vDataBase);
            FillStirrupData(ref vLayoutParam, ref vSteelParam, ref vDbBar, vDataBase);
            FillMeshData(ref vLayoutParam, ref vSteelParam, ref vDbBar, vDataBase);
            FillLoadData(ref vLayoutParam, ref vSteelParam, ref vDbBar, vDataBase);

            // Turns the geometry, layout and bar table into the groups of points that
            // CreateReinforcement walks.
            SectionLayoutBuilder vBuilder = new SectionLayoutBuilder(vGeomParam, vLayoutParam, vSteelParam);
            ProfileCollections vReinfObjects = vBuilder.Build();

            // In the drawing module the data is drawn there and the run ends, so no rebar is
            // created and no ids are saved.
            if (RunInRcad(vGeomParam, vLayoutParam, vReinfObjects, vSteelParam, vDbBar, vDataBase)) {
                vDataBase.System.SystemBase.Tools.Prograss.Hide();
                return;
            }

            // With auto sizing on, bars are neither created nor checked, but the id saving below
            // still runs.
            if (!vDataBase.WallData().IsAutoSized) {
                CreateReinforcement(vReinfObjects, vSteelParam, vDataBase);
                CheckSeismicReinforcement(vLayoutParam, vSteelParam, vDataBase);
            }

            // Stores the ids of everything Catalog created on each host, which later OnCreate and
            // OnClear calls use to find it.
            SaveReinforcementIds(vDataBase);
            if (ShowProgress) vDataBase.System.SystemBase.Tools.Prograss.Hide();
            }
        }

        /// <summary>
        /// OnClear
        /// </summary>
        public virtual bool OnClear( ) {
            WallReinforcementExtension vDataBase= (WallReinforcementExtension) ThisExtension;
            List<Wall> vListWall;
            // Only the walls named by the selection are cleared.
            vListWall = ReturnAllWall();
            REXParameter.ParameterState[] vRebar_state= new REXParameter.ParameterState[vListWall.Count];

            for (int iElements=0;iElements<vListWall.Count;iElements++) {
                Element vElem;
                vElem= vListWall[iElements]; 

                vRebar_state[iElements]=vDataBase.Revit.Parameters.State(vElem);      

                List<Element> exist_element=new List<Element>();
                List<string> vExt_id=ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(vElem, ref exist_element);
                // Only walls tagged with this extension's name are touched; their reinforcement is
                // collected through stored ids only when their data loads.
                if (vExt_id.Contains(ThisApplication.Context2.Extension.Name)) {
                    vDataBase.WallData().LoadedCount=0;

                    if (vDataBase.Revit.Parameters.LoadFromHost(vElem)) {
                        CollectWallReinforcement(vElem, vDataBase);
                    }
                    // The stored data is removed from the wall whether or not it could be loaded.
                    vDataBase.Revit.Parameters.RemoveFromHost(vElem);
                }              
            }
            
            bool val=vDataBase.WallData().IsAutoSized;
            // Read before DeleteExistingReinforcement, because that call empties the lists this
            // count is built from.
            int num=PendingDeleteCount;
            DeleteExistingReinforcement(vDataBase);
            vDataBase.System.SystemBase.Tools.Prograss.Hide();
            
            // Returns true when something was deleted or the data was marked auto sized, false
            // when there was nothing to clear.
            if (num!=0 || val) {return true;}

            return false;
        }


        /// <summary>
        /// NumberWindow
        /// </summary>
        public virtual int NumberWindow {
            get {
                // Counts the active opening groups of the first host only.
                return HostSource.GetFirstSections().CountActiveGroups();
            }
        }

        /// <summary>
        /// ResetState
        /// </summary>
        public virtual void ResetState() {
            WallReinforcementExtension vDataBase= (WallReinforcementExtension) ThisExtension;
            vDataBase.WallData().Geometry.Validate();
            vDataBase.WallData().Section.Validate();
            vDataBase.WallData().Stirrups.Validate();
            vDataBase.WallData().Mesh.Validate();
            vDataBase.WallData().Loads.Validate();

            // Rebuilds the stored wall geometry from the current first host after the parts are
            // validated.
            vDataBase.WallData().WallGeometry=BuildWallGeometry();
        }

        #region /* PRIVATE */ ==================================================================

        /// <summary>
        /// methods
        /// </summary>
        protected void ClearRebarLists( ) {
            // Clears only the two rebar lists; the area lists and the hosted-rebar report list are
            // kept.
            m_vRebarDeleting.Clear();
            m_vRebarDelete.Clear();
        }

        /// <summary>
        /// Collects existing reinforcement for the walls, then asks about walls without extension
        /// data; CollectExistingReinforcement always returns true here.
        /// </summary>
        protected void  ProcessRebarStates(REXParameter.ParameterState[] pvRebar_state ) {
            WallReinforcementExtension vDataBase= (WallReinforcementExtension) ThisExtension;
            if (CollectExistingReinforcement(pvRebar_state, vDataBase)) {
                ConfirmReinforcementInfo(pvRebar_state);
            }
        }

        protected void PurgeMissingHostedRebars() {
            // Walks backwards so removing an entry does not shift the entries still to be checked.
            int irb=m_vrRebar_To_remove_by_not_found_exist.Count-1;           
            for (int i=irb;i>=0 ;i--) {
                Element vObj=m_vrRebar_To_remove_by_not_found_exist[i];
                REX.Common.Revit.Parameters.REXParameters vParameters=ThisExtension.Revit.Parameters;
                // Keeps null entries and rebar whose state is Missing; every other rebar leaves
                // the report list.
                if (vObj!=null && vParameters.State(vObj)!=REXParameter.ParameterState.Missing) {
                    m_vrRebar_To_remove_by_not_found_exist.Remove(m_vrRebar_To_remove_by_not_found_exist[i]);
                }
            }
            // Then drops rebar that are already going to be deleted, so none is both deleted and
            // reported.
            RemoveDuplicateHostedRebars();
        }

        protected void RemoveDuplicateHostedRebars() {
            // For each rebar in the deleting list, removes at most one entry with the same id from
            // the report list.
            if (m_vRebarDeleting.Count!=0) {
                for (int i=0;i<m_vRebarDeleting.Count;i++) {
                    for (int ib=0;ib<m_vrRebar_To_remove_by_not_found_exist.Count ;ib++) {
                        if (m_vRebarDeleting[i].Id.Value==m_vrRebar_To_remove_by_not_found_exist[ib].Id.Value) {
                            m_vrRebar_To_remove_by_not_found_exist.Remove(m_vrRebar_To_remove_by_not_found_exist[ib]);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds the rebar to the report list when its host is one of the selected walls; a rebar
        /// matching no host is left out and false is returned.
        /// </summary>
        protected bool TryAddHostedRebar(Rebar vObj) {
            for (int i=0;i<HostSource.EntryCount;i++) {
                if (vObj.Host.Id.Value==HostSource.GetFamilyInstanceAt(i).Id.Value ) {
                    m_vrRebar_To_remove_by_not_found_exist.Add(vObj);
                    return true;
                }
            }
            return false;
        }

        protected void CollectReinforcementByIds() {
            WallReinforcementExtension vDataBase= (WallReinforcementExtension) ThisExtension;

            // The stored id list from the loaded data; null means there is nothing recorded.
            ReinforcementSettingsData.UnitLibrary data = vDataBase.WallData().Units;
            if (data!=null) {

                for (int i=0;i<data.IdCount();i++) {                    
                    ElementId vIds =new ElementId();
                    // Each stored id is tried both as rebar and as area reinforcement, because the
                    // list holds the ids of both kinds.
                    vIds.Value=data.GetId(i);

                    Rebar vRebar = m_vCommandData.Application.ActiveDocument.get_Element(ref vIds) as Rebar;
                    if (vRebar!=null) {
                        // A rebar is queued only when its host is one of the selected walls.
                        for (int ih=0;ih<HostSource.EntryCount;ih++) {
                            if (vRebar.Host.Id.Value==HostSource.GetFamilyInstanceAt(ih).Id.Value ) {
                                m_vRebarDeleting.Add(vRebar);
                                break;
                            }
                        }                
                    }

                    AreaReinforcement vArea = m_vCommandData.Application.ActiveDocument.get_Element(ref vIds) as AreaReinforcement;
                    // Area reinforcement found by id is queued without checking its host.
                    if (vArea!=null) {
                        m_vAreaForRemove.Add(vArea);
                    }
                }
            }
        }


        /// <summary>
        /// True when the rebar's host id equals the id of any wall in HostSource.
        /// </summary>
        protected bool IsHostedRebar(Rebar vObj) {

            for (int i=0;i<HostSource.EntryCount;i++) {
                if (vObj.Host.Id.Value==HostSource.GetFamilyInstanceAt(i).Id.Value ) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Finds the host index of the rebar and sorts it by that wall's state; rebar on unselected
        /// walls is ignored.
        /// </summary>
        protected void ClassifyRebar(Rebar vObj, REXParameter.ParameterState[] pExist) {
            for (int i=0;i<HostSource.EntryCount;i++) {
                if (vObj.Host.Id.Value==HostSource.GetFamilyInstanceAt(i).Id.Value ) {
                    if (pExist[i]==(REXParameter.ParameterState.Missing) || pExist[i]==REXParameter.ParameterState.Other) {
                        m_vRebarDelete.Add(vObj);
                    } else {
                        m_vRebarDeleting.Add(vObj);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Same sorting as ClassifyRebar, with the host taken from the area reinforcement's host
        /// parameter.
        /// </summary>
        protected void ClassifyAreaReinforcement(AreaReinforcement vObj, REXParameter.ParameterState[] pExist) {
            for (int i=0;i<HostSource.EntryCount;i++) {
                if (GeometryMath.GetParameterElementId(vObj, AreaReinforcementHostParameter).Value==HostSource.GetFamilyInstanceAt(i).Id.Value ) {
                    if (pExist[i]==(REXParameter.ParameterState.Missing)  || pExist[i]==REXParameter.ParameterState.Other) {
                        m_vAreaDeleting.Add(vObj);
                    } else {
                        m_vAreaForRemove.Add(vObj);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Called per wall from OnClear after that wall's data loads; only ids whose element is
        /// hosted by this wall are queued.
        /// </summary>
        protected void CollectWallReinforcement(Element vObjExcel, WallReinforcementExtension vDataBase) {
            ReinforcementSettingsData.UnitLibrary data = vDataBase.WallData().Units;
            if (data!=null) {
                for (int i=0;i<data.IdCount();i++) {                    
                    ElementId vIds = new ElementId();
                    vIds.Value=data.GetId(i);

                    Rebar vRebar = m_vCommandData.Application.ActiveDocument.get_Element(ref vIds) as Rebar;
                    if (vRebar!=null && vRebar.Host.Id.Value==vObjExcel.Id.Value) {
                        m_vRebarDeleting.Add(vRebar);
                    }

                    AreaReinforcement vArea = m_vCommandData.Application.ActiveDocument.get_Element(ref vIds) as AreaReinforcement;
                    if (vArea!=null) {
                        if (GeometryMath.GetParameterElementId(vArea, AreaReinforcementHostParameter).Value==vObjExcel.Id.Value) {
                            m_vAreaForRemove.Add(vArea);
                        }                        
                    }
                }
            
            }
        }

        /// <summary>
        /// Compares by element id value, so the same wall reached through the selection, a group
        /// and a rebar is listed once.
        /// </summary>
        protected void AddWallIfAbsent(List<Wall> pvListWall, Wall vWall) {
            foreach(Wall wll in pvListWall) {
                if (wll.Id.Value==vWall.Id.Value) {
                    return;
                }                
            }
            pvListWall.Add(vWall);
        }

        protected bool InitializeWallOpenings(List<Wall> pvListWall) {
            if (pvListWall.Count!=0) {
                for (int i=0;i<pvListWall.Count;i++) {   
                    // HostSource decides which walls become entries; EntryCount can stay 0 even
                    // when walls were passed.
                    HostSource.TryAddElement(pvListWall[i]);
                }
                if (HostSource.EntryCount!=0) {
                    // Catalog is initialized only when host validation succeeds, and the issues of
                    // both are shown either way.
                    bool ret = HostSource.Validate(true, ConnectorKind.Single) && ((RebarBuilder) Catalog).Initialize();
                    ((WallReinforcementExtension) ThisExtension).ShowValidationErrors(HostSource.Issues);
                    ((WallReinforcementExtension) ThisExtension).ShowValidationErrors(Catalog.GetIssues());
                    return ret;
                }
                ((WallReinforcementExtension) ThisExtension).AddErrorMessage(Texts.ErrorElementText(), REXErrorLevel.Error);
                return false;
            }
            ((WallReinforcementExtension) ThisExtension).AddErrorMessage(Texts.ErrorSelectTypeText(), REXErrorLevel.Error);
            return false;
        }

        /// <summary>
        /// Method returns DataGeometry data
        /// </summary>
        /// <returns></returns>
        protected DataGeometry   BuildWallGeometry() {
            // Reads the first host only: thickness and length from the base cut, height and
            // outline from the along cut, and one outline per active opening.
            DataGeometry geom=new DataGeometry();
            ParamSection paramSection_cut_base=HostSource.GetFirstSection(REXSectionTypeCut.BASE);
            ParamSection paramSection_cut_along=HostSource.GetFirstSection(REXSectionTypeCut.ALONG);
            ElementSectionSet value_Reinf = HostSource.GetFirstSections();
            geom.GeomT=paramSection_cut_base.Dimens.h;
            geom.GeomL=paramSection_cut_base.Dimens.b;
            geom.GeomH=paramSection_cut_along.Dimens.h;
            geom.OutlineWall=paramSection_cut_along.dblContour;
            geom.NumberOpening=value_Reinf.CountActiveGroups();
            for (int i=0;i<geom.NumberOpening;i++) {
                ParamSection paramSection_cut_opening_along=value_Reinf.GetParamSection(i,REXSectionTypeCut.ALONG);
                // Opening contours are in model coordinates; the inverse of the along cut's face
                // transform brings them into the wall's face coordinates used by OutlineWall.
                XYZArray valuearray=GeometryMath.InverseTransformPoints(paramSection_cut_opening_along.rvtContourFaceCoord, paramSection_cut_along.transformFace);
                geom.OutlineWindow.Add(GeometryMath.ToDoubleArray(valuearray));
            }
            return geom;
        }

        /// <summary>
        /// Method fills the bar, hook and cover catalogs used by the dialog comboboxes
        /// </summary>
        protected void LoadDialogCatalogs( ) {
            WallReinforcementExtension vDataBase= (WallReinforcementExtension) ThisExtension;

            ReadOnlyCollection<RebarBarType> vRebarBarType = Catalog.GetBarTypes();
            ReadOnlyCollection<RebarHookType> vRebarHookType = Catalog.GetStandardHookTypes();
            ReadOnlyCollection<RebarCoverType> vRebarCoverType = HostSource.CoverTypes;


            // The three catalogs are rebuilt from scratch each time, so the dialog shows exactly
            // the types present in the document now.
            vDataBase.WallData().Units.ClearCategories();
            vDataBase.WallData().Units.ClearDefinitions();
            vDataBase.WallData().Units.ClearOptions();


            for (int i=0;i<vRebarBarType.Count;i++) {
                Material2 vMaterial=Catalog.ConvertMaterialType(vRebarBarType[i]);
                // A bar type without a usable material gets a placeholder material name;
                // FindOrAddBar later swaps that placeholder for the bar's category name.
                if (null==vMaterial || vMaterial.Name()=="") {
                    vMaterial =new Material2();
                    vMaterial.SetName(Texts.FormTypeMaterialNullText());
                }
                // The same bar offset is passed for all three BarParameters values.
                BarParameters vBarParameters= new BarParameters(Catalog.GetBarOffset(vRebarBarType[i]) , 
                    Catalog.GetBarOffset(vRebarBarType[i]), 
                    Catalog.GetBarOffset(vRebarBarType[i]), 
                    vMaterial);
                RebarSpec vRebarSpec= new RebarSpec(
                    vRebarBarType[i].Name , 
                    Catalog.GetBarDiameter(vRebarBarType[i]), 
                    vBarParameters);
                vDataBase.WallData().Units.AddCategory(vRebarSpec);
            }

            // Entry 0 is always the empty hook with angle 0, so the hook of definition i is
            // standard hook type i - 1.
            RebarHook vAngle = new RebarHook(Texts.ComboNullText(), 0, 0d);
            vDataBase.WallData().Units.AddDefinition(vAngle);
            for (int i=1;i<=vRebarHookType.Count;i++) {
                vAngle = new RebarHook(vRebarHookType[i-1].Name, Catalog.GetHookBendFactor(vRebarHookType[i-1]), Catalog.GetHookLengthFactor(vRebarHookType[i-1]));
                vDataBase.WallData().Units.AddDefinition(vAngle);
            }
            // Names of the covers the first host currently uses for three properties; the matching
            // cover types become the preselected cover options.
            string vstrName_base_rebar= HostSource.GetCoverNameFor(HostSource.GetFirstGeometry(), RebarProperty.Diameter);
            string vstrName_along_rebar= HostSource.GetCoverNameFor(HostSource.GetFirstGeometry(), RebarProperty.Grade);
            string vstrName_transversal_rebar= HostSource.GetCoverNameFor(HostSource.GetFirstGeometry(), RebarProperty.Color);
            for (int i=0;i<vRebarCoverType.Count;i++) {
                // The cover distance is converted by the catalog helper before it is stored with
                // the cover name.
                CoverDistance vConfigCover = new CoverDistance(vRebarCoverType[i].Name, RebarLibrary.RebarCatalogHelper.BaseSectionCharacteristic(ThisContext, vRebarCoverType[i].CoverDistance));
                vDataBase.WallData().Units.AddOption(vConfigCover);
                // A match for the first cover also sets the base unit and resets the defaults from
                // it.
                if (vConfigCover.GetFamilyName()==vstrName_base_rebar) {
                    vDataBase.WallData().Section.CoverOption1=vConfigCover;
                    vDataBase.WallData().BaseUnit=vConfigCover.Distance;
                    vDataBase.WallData().SetDefaults();
                }
                if (vConfigCover.GetFamilyName()==vstrName_along_rebar) {
                    vDataBase.WallData().Section.CoverOption2=vConfigCover;
                }
                if (vConfigCover.GetFamilyName()==vstrName_transversal_rebar) {
                    vDataBase.WallData().Section.CoverOption3=vConfigCover;
                }
            }
        }

        /// <summary>
        /// Method creates the rebars of all reinforcement groups and checks their placement
        /// </summary>
        private void CreateReinforcement(ProfileCollections pReinfObjects, ElementModels.ElementSet2 pSteelParam, WallReinforcementExtension pvDataBase) {
            // Runs four passes (horizontal, vertical, studs, seismic); each pass records its own
            // warning if any dimension check failed, and then the flag is reset for the next pass.
            RebarBarType vBarType=null;
            RebarHookType vStartHook=null;
            RebarHookType vEndHook=null;
            RebarField vStartField = RebarField.Name;
            RebarField vEndField = RebarField.Name;

            try {
                GeometryControl vGeometryPage = pvDataBase.GetGeometryPage();
                // Progress steps are groups times walls, for example 5 groups on 2 walls give 10
                // steps.
                BarCount = CountReinforcementGroups(pReinfObjects, vGeometryPage, pvDataBase);
                if (ShowProgress) {
                    Catalog.SetReportProgress(true);
                    int vSteps = BarCount * HostSource.EntryCount;
                    pvDataBase.System.SystemBase.Tools.Prograss.Show(vSteps);
                    pvDataBase.System.SystemBase.Tools.Prograss.Header = Texts.ProgressHeaderText();
                    pvDataBase.System.SystemBase.Tools.Prograss.Text = Texts.ProgressGeneratedText();
                    pvDataBase.System.SystemBase.Tools.Prograss.Steps = vSteps;
                }

                int vRebarId = 0;
                bool vValid = true;

                // horizontal bars
                if (pReinfObjects.outerPoints != null) {
                    vStartField = RebarField.Name;
                    vEndField = RebarField.Name;
                    for (int index = 0; index < pReinfObjects.outerPoints.Count; index++) {
                        DrawingElementGroup vGroup = pReinfObjects.outerPoints[index] as DrawingElementGroup;
                        vStartField = vStartField == RebarField.Diameter ? RebarField.Position : RebarField.Diameter;
                        vEndField = vEndField == RebarField.Position ? RebarField.Diameter : RebarField.Position;
                        if (vGroup == null) {
                            continue;
                        }
                        // Revision is an index into the bar table that the Fill methods built,
                        // giving the bar and hook types for this group.
                        GetBarTypes(pSteelParam, vGroup.Revision, out vBarType, out vStartHook, out vEndHook);
                        TrajectoryState vFirst = vGroup.Elements[0];
                        double[] vDirection = ((ComputationState) vGroup).Weights;
                        _ = ((ComputationState) vGroup).DimensionSet?[0];
                        // Groups shown as Visible stand alone; others come in pairs, so the skip
                        // below passes over the partner too.
                        int vPairStep = vGroup.Policy == VisibilityState.Visible ? 1 : 2;
                        if (((ComputationState) vGroup).DimensionSet == null) {
                            continue;
                        }
                        // With geometry options on, a Running group creates no bar and also skips
                        // its partner when paired; for example at index 4 with a step of 2 the
                        // loop goes on at index 6.
                        if (vGroup.Strategy == RunState.Running && pvDataBase.WallData().Geometry.IsEnabled) {
                            index += vPairStep - 1;
                        } else if (vGroup.Strategy == SplitRunState) {
                            // SplitRunState groups always get Position then Diameter, ignoring the
                            // alternation.
                            vRebarId = Catalog.AddPathRebarSpec(SwapYZ(vFirst.Origin), SwapYZ(vDirection), vBarType, vStartHook, vEndHook, RebarField.Position, RebarField.Diameter);
                            if (!ValidateDimensions(vRebarId, ((ComputationState) vGroup).DimensionSet)) {
                                vValid = false;
                            }
                        } else {
                            vRebarId = Catalog.AddPathRebarSpec(SwapYZ(vFirst.Origin), SwapYZ(vDirection), vBarType, vStartHook, vEndHook, vStartField, vEndField);
                            if (!ValidateDimensions(vRebarId, ((ComputationState) vGroup).DimensionSet)) {
                                vValid = false;
                            }
                        }
                    }
                }
                if (!vValid) {
                    pvDataBase.AddErrorMessage(Texts.ErrorReinfHText(), REXErrorLevel.Warning);
                }
                vValid = true;

                // vertical bars
                if (pReinfObjects.innerPoints != null) {
                    // Vertical groups alternate the other way round: (Position, Diameter) first,
                    // then (Diameter, Position).
                    vStartField = RebarField.Name;
                    vEndField = RebarField.Name;
                    for (int index = 0; index < pReinfObjects.innerPoints.Count; index++) {
                        DrawingElementGroup vGroup = pReinfObjects.innerPoints[index] as DrawingElementGroup;
                        vStartField = vStartField == RebarField.Position ? RebarField.Diameter : RebarField.Position;
                        vEndField = vEndField == RebarField.Diameter ? RebarField.Position : RebarField.Diameter;
                        if (vGroup == null) {
                            continue;
                        }
                        GetBarTypes(pSteelParam, vGroup.Revision, out vBarType, out vStartHook, out vEndHook);
                        TrajectoryState vFirst = vGroup.Elements[0];
                        double[] vDirection = ((ComputationState) vGroup).Weights;
                        _ = ((ComputationState) vGroup).DimensionSet?[0];
                        int vPairStep = vGroup.Policy == VisibilityState.Visible ? 1 : 2;
                        if (((ComputationState) vGroup).DimensionSet == null) {
                            continue;
                        }
                        // With geometry options on, a Paused vertical group creates no bar and
                        // skips its partner when paired.
                        if (vGroup.Strategy == RunState.Paused && pvDataBase.WallData().Geometry.IsEnabled) {
                            index += vPairStep - 1;
                        } else {
                            vRebarId = Catalog.AddPathRebarSpec(SwapYZ(vFirst.Origin), SwapYZ(vDirection), vBarType, vStartHook, vEndHook, vStartField, vEndField);
                            if (!ValidateDimensions(vRebarId, ((ComputationState) vGroup).DimensionSet)) {
                                vValid = false;
                            }
                        }
                    }
                }
                if (!vValid) {
                    pvDataBase.AddErrorMessage(Texts.ErrorReinfVText(), REXErrorLevel.Warning);
                }
                vValid = true;

                // studs
                if (pReinfObjects.cornerPoints != null) {
                    // Every non-null stud group creates one bar with fixed Position and Diameter
                    // fields.
                    for (int index = 0; index < pReinfObjects.cornerPoints.Count; index++) {
                        DrawingElementGroup vGroup = pReinfObjects.cornerPoints[index] as DrawingElementGroup;
                        if (vGroup == null) {
                            continue;
                        }
                        GetBarTypes(pSteelParam, vGroup.Revision, out vBarType, out vStartHook, out vEndHook);
                        TrajectoryState vFirst = vGroup.Elements[0];
                        double[] vDirection = ((ComputationState) vGroup).Weights;
                        _ = ((ComputationState) vGroup).DimensionSet[0];
                        vRebarId = Catalog.AddPathRebarSpec(SwapYZ(vFirst.Origin), SwapYZ(vDirection), vBarType, vStartHook, vEndHook, RebarField.Position, RebarField.Diameter);
                        if (!ValidateDimensions(vRebarId, ((ComputationState) vGroup).DimensionSet)) {
                            vValid = false;
                        }
                    }
                }
                if (!vValid) {
                    pvDataBase.AddErrorMessage(Texts.ErrorStudText(), REXErrorLevel.Warning);
                }
                vValid = true;

                // seismic bars
                if (pReinfObjects.pointArrays != null) {
                    // Each seismic entry is an array of states; each state is either a straight
                    // group or a curve set and is handled by its type.
                    for (int index = 0; index < pReinfObjects.pointArrays.Count; index++) {
                        ComputationState[] vStates = pReinfObjects.pointArrays[index];
                        for (int ib = 0; ib < vStates.Length; ib++) {
                            DrawingElementGroup vGroup = vStates[ib] as DrawingElementGroup;
                            RebarCurveSet vCurves = vStates[ib] as RebarCurveSet;
                            if (vGroup != null) {
                                GetBarTypes(pSteelParam, vGroup.Revision, out vBarType, out vStartHook, out vEndHook);
                                TrajectoryState vFirst = vGroup.Elements[0];
                                double[] vEnd = vFirst.Intersection;
                                // Cancelled seismic groups are only checked as segments; no bar is
                                // created for them.
                                if (vGroup.Strategy == RunState.Cancelled) {
                                    if (!Catalog.CheckSegments(SwapYZ(vFirst.Origin), vEnd, 0d, vBarType, vStartHook, vEndHook, RebarField.Name, RebarField.Name)) {
                                        vValid = false;
                                    }
                                } else {
                                    vRebarId = Catalog.AddPathRebarSpec(SwapYZ(vFirst.Origin), SwapYZ(vEnd), vBarType, vStartHook, vEndHook, RebarField.Diameter, RebarField.Position);
                                    if (!ValidateDimensions(vRebarId, ((ComputationState) vGroup).DimensionSet)) {
                                        vValid = false;
                                    }
                                }
                            } else if (vCurves != null) {
                                GetBarTypes(pSteelParam, ((ComputationState) vCurves).Revision, out vBarType, out vStartHook, out vEndHook);
                                RebarLayoutData vLayout = vCurves.Curves[0];
                                double[] vDirection = vCurves.Weights;
                                _ = ((ComputationState) vCurves).DimensionSet[0];
                                // Curve sets take their start from the positions of the first
                                // layout curve.
                                vRebarId = Catalog.AddPathRebarSpec(SwapYZ(vLayout.Positions), SwapYZ(vDirection), vBarType, vStartHook, vEndHook, RebarField.Position, RebarField.Diameter);
                                if (!ValidateDimensions(vRebarId, ((ComputationState) vCurves).DimensionSet)) {
                                    vValid = false;
                                }
                            }
                        }
                    }
                }
                if (!vValid) {
                    pvDataBase.AddErrorMessage(Texts.ErrorSeismicText(), REXErrorLevel.Warning);
                }
            } catch {}
        }

        /// <summary>
        /// Method reads the bar and hook types stored for one bar entry
        /// </summary>
        private void GetBarTypes(ElementModels.ElementSet2 pSteelParam, int pIndex, out RebarBarType pBarType, out RebarHookType pStartHook, out RebarHookType pEndHook) {
            // Reads back the three objects that FindOrAddBar stored: Source holds the bar type,
            // Target the start hook and Owner the end hook.
            pBarType = pSteelParam.Snapshots[pIndex].Source as RebarBarType;
            pStartHook = pSteelParam.Snapshots[pIndex].Target as RebarHookType;
            pEndHook = pSteelParam.Snapshots[pIndex].Owner as RebarHookType;
        }

        /// <summary>
        /// Method checks every distribution of a created bar, returns false if any check fails
        /// </summary>
        private bool ValidateDimensions(int pRebarId, IEnumerable<Dimensions> pDimensions) {
            bool vValid = true;
            // Every dimension is checked even after a failure, so each check runs once.
            foreach (Dimensions vDimension in pDimensions) {
                if (!Catalog.ValidateSecondaryPath(pRebarId, vDimension.Width, vDimension.Depth, vDimension.Index)) {
                    vValid = false;
                }
            }
            return vValid;
        }

        /// <summary>
        /// Method checks the seismic reinforcement along the wall
        /// </summary>
        private void CheckSeismicReinforcement(LayoutParameters pLayout, ElementModels.ElementSet2 pSteelParam, WallReinforcementExtension pvDataBase) {
            try {
                ReinforcementSettingsData.GeometryOptions vGeometry = pvDataBase.WallData().Geometry;
                ReinforcementSettingsData.SectionParameters vSection = pvDataBase.WallData().Section;
                // Resets the progress size, and the check below runs only when geometry options
                // are enabled.
                BarCount = 1;
                if (vGeometry.IsEnabled) {
                    double[] vDirection = new double[3];
                    vDirection[1] = 1d;
                    // An Active location mode means one layer of hooked bars, any other mode means
                    // two.
                    int vLayers = vSection.LocationMode == StatusFlag.Active ? 1 : 2;
                    RebarBarType vTopBar = Catalog.FindBarType(vSection.TopCategory);
                    RebarBarType vBottomBar = Catalog.FindBarType(vSection.BottomCategory);
                    RebarHookType vTopHook = Catalog.FindHookType(vSection.TopDefinition, RebarStyle.Standard);
                    RebarHookType vBottomHook = Catalog.FindHookType(vSection.BottomDefinition, RebarStyle.Standard);
                    ParamSection vAlong = HostSource.GetFirstSection(REXSectionTypeCut.ALONG);
                    // Checks hooked bars along the face contour of the first host in the Y
                    // direction, using the layout's top margin and scale.
                    if (!Catalog.CheckHookedSegments(vAlong.dblContourFaceCoord, vDirection, pLayout.TopMargin, pLayout.Scale, vTopBar, vBottomBar, vTopHook, vBottomHook, vLayers)) {
                        pvDataBase.AddErrorMessage(Texts.ErrorSeismicText(), REXErrorLevel.Warning);
                    }
                }
            } catch {}
        }

        /// <summary>
        /// Method passes the data to the drawing module when running inside it
        /// </summary>
        private bool RunInRcad(RebarShapeData pGeomParam, LayoutParameters pLayout, ProfileCollections pReinfObjects, ElementModels.ElementSet2 pSteelParam, RCAD_DB_Bar[] pDbBar, WallReinforcementExtension pvDataBase) {
            // The run context string decides the target; only the exact value RCad takes this
            // path.
            if (pvDataBase.ExtensionContext.Control.RunContext=="RCad") {
                if (ShowProgress) {
                    pvDataBase.System.SystemBase.Tools.Prograss.Show(0);
                    pvDataBase.System.SystemBase.Tools.Prograss.Header = Texts.ProgressHeaderText();
                    pvDataBase.System.SystemBase.Tools.Prograss.Text = Texts.ProgressGeneratedText();
                }
                // The drawing module receives the data under these four fixed keys.
                SortedList vParams=new SortedList();
                vParams.Add("GEOMPARAM", pGeomParam);
                vParams.Add("STEELPARAM", pSteelParam);
                vParams.Add("REINFOBJ", pReinfObjects);
                vParams.Add("BARDBASE", pDbBar);
                RcadDrawWallExtension vDrawing = new RcadDrawWallExtension(pvDataBase);
                vDrawing.DrawWalls(vParams);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Method returns number of reinforcement groups for the progress bar
        /// </summary>
        private int CountReinforcementGroups(ProfileCollections pReinfObjects, GeometryControl pGeometryPage, WallReinforcementExtension pvDataBase) {
            int vCount = 0;
            // With geometry options on, horizontal and vertical groups are counted as pairs, so 7
            // horizontal groups count as 3.
            if (pvDataBase.WallData().Geometry.IsEnabled) {
                vCount += pReinfObjects.outerPoints.Count / 2;
                vCount += pReinfObjects.innerPoints.Count / 2;
            } else {
                vCount += pReinfObjects.outerPoints.Count;
                vCount += pReinfObjects.innerPoints.Count;
            }
            // Studs and seismic entries always count one each; a seismic entry counts once however
            // many states it holds.
            vCount += pReinfObjects.cornerPoints.Count;
            vCount += pReinfObjects.pointArrays.Count;
            return vCount;
        }

        /// <summary>
        /// Method fills geometry data of the wall and sets covers of the hosts
        /// </summary>
        private void FillGeometryData(ref RebarShapeData pGeomParam, ref LayoutParameters pLayout, ref VectorArrayMath pVectors, WallReinforcementExtension pvDataBase) {
            ReinforcementSettingsData vDataFormWin = pvDataBase.WallData();
            ReinforcementSettingsData.SectionParameters vSection = pvDataBase.WallData().Section;
            REXElement vElement = HostSource.GetFirstGeometry();
            HostSource.GetFirstSection(REXSectionTypeCut.ALONG);

            // Each default cover is built from the numeric cover and named by GetCoverName; a
            // chosen cover option replaces it and is named the same way when its family name is
            // empty.
            CoverDistance vArrayData = new CoverDistance(GetCoverName(vSection.TopCover), vSection.TopCover);
            if (vSection.CoverOption1!=null) {
                if (vSection.CoverOption1.GetFamilyName()==""){
                    vSection.CoverOption1.SetFamilyName(GetCoverName(vSection.CoverOption1.Distance));
                }
                vArrayData=vSection.CoverOption1;
            }

            CoverDistance vArrayData1 = new CoverDistance(GetCoverName(vSection.BottomCover), vSection.BottomCover);
            if (vSection.CoverOption2!=null) {
                if (vSection.CoverOption2.GetFamilyName()==""){
                    vSection.CoverOption2.SetFamilyName(GetCoverName(vSection.CoverOption2.Distance));
                }
                vArrayData1=vSection.CoverOption2;
            }

            CoverDistance vArrayData2 = new CoverDistance(GetCoverName(vSection.SideCover), vSection.SideCover);
            if (vSection.CoverOption3!=null) {
                if (vSection.CoverOption3.GetFamilyName()==""){
                    vSection.CoverOption3.SetFamilyName(GetCoverName(vSection.CoverOption3.Distance));
                }
                vArrayData2=vSection.CoverOption3;
            }

            // The order passes top cover, two nulls, side cover, then bottom cover to every host
            // entry.
            HostSource.ApplyToEntries(vArrayData, null, null, vArrayData2, vArrayData1);

            pGeomParam.Coordinates = vDataFormWin.WallGeometry.OutlineWall;
            // IsClosed and each opening's flag record whether the polygon passes GeometryMath's
            // validity check.
            pGeomParam.IsClosed = GeometryMath.IsPolygonValid(pGeomParam.Coordinates);
            pGeomParam.Segments = new double[vDataFormWin.WallGeometry.NumberOpening][];
            pGeomParam.Flags = new bool[vDataFormWin.WallGeometry.NumberOpening];
            for (int i = 0; i < vDataFormWin.WallGeometry.NumberOpening; i++) {
                pGeomParam.Segments[i] = vDataFormWin.WallGeometry.OutlineWindow[i];
                pGeomParam.Flags[i] = GeometryMath.IsPolygonValid(pGeomParam.Segments[i]);
            }
            // The strip arrays take whatever BuildContourGrid left in the two grid lists, and stay
            // empty when it has not run.
            pGeomParam.Vertices = new double[m_vListContourFace.Count][];
            pGeomParam.Normals = new double[m_vWholeGeomFaceCoord.Count][];
            pGeomParam.Spacing = vDataFormWin.WallGeometry.GeomT;
            pGeomParam.Length = vDataFormWin.WallGeometry.GeomH;
            pGeomParam.Thickness = vDataFormWin.WallGeometry.GeomL;
            // Taken from the Z of the first host's start point.
            pGeomParam.Weight = vElement.rvtStartPoint.Z;
            for (int ik = 0; ik < m_vListContourFace.Count; ik++) {
                pGeomParam.Vertices[ik] = m_vListContourFace[ik].ToCoordinateArray();
            }
            for (int ik = 0; ik < m_vWholeGeomFaceCoord.Count; ik++) {
                pGeomParam.Normals[ik] = m_vWholeGeomFaceCoord[ik].ToCoordinateArray();
            }
        }

        /// <summary>
        /// Method fills data of the main bars
        /// </summary>
        private void FillMainBarData(ref LayoutParameters pLayout, ref ElementModels.ElementSet2 pSteelParam, ref RCAD_DB_Bar[] pDbBar, WallReinforcementExtension pvDataBase) {
            pvDataBase.WallData();
            ReinforcementSettingsData.SectionParameters vSection = pvDataBase.WallData().Section;

            // Top and bottom bars each get an index in the shared bar table; the layout stores
            // them in RowCount and StartIndex.
            RebarBarType vBarType = Catalog.FindBarType(vSection.TopCategory);
            RebarHookType vStartHook = Catalog.FindHookType(vSection.TopDefinition, RebarStyle.Standard);
            RebarHookType vEndHook = Catalog.FindHookType(vSection.TopDefinition, RebarStyle.Standard);
            // The style comes from the start hook, or from the end hook when the start hook is
            // null.
            RebarStyle vStyle = Catalog.GetHookStyle(vStartHook);
            if (vStartHook == null) {
                vStyle = Catalog.GetHookStyle(vEndHook);
            }
            Material2 vMaterial = vSection.TopSelection.Material;
            // A null material is passed as an empty name, which FindOrAddBar replaces with the
            // empty-material text.
            string vMaterialName = null != vMaterial ? vMaterial.Name() : "";
            pLayout.RowCount = FindOrAddBar(ref pSteelParam, ref pDbBar, vMaterialName, vStyle, vBarType, vStartHook, vEndHook);

            vBarType = Catalog.FindBarType(vSection.BottomCategory);
            vStartHook = Catalog.FindHookType(vSection.BottomDefinition, RebarStyle.Standard);
            vEndHook = Catalog.FindHookType(vSection.BottomDefinition, RebarStyle.Standard);
            vStyle = Catalog.GetHookStyle(vStartHook);
            if (vStartHook == null) {
                vStyle = Catalog.GetHookStyle(vEndHook);
            }
            vMaterial = vSection.BottomSelection.Material;
            vMaterialName = null != vMaterial ? vMaterial.Name() : "";
            pLayout.StartIndex = FindOrAddBar(ref pSteelParam, ref pDbBar, vMaterialName, vStyle, vBarType, vStartHook, vEndHook);

            double nGeoTop = 0d;
            double nGeoBot = 0d;
            // Adds the thickness of non-structural layers to the covers, so bars are measured from
            // the wall faces rather than the core.
            GetCoreOffsets(out nGeoTop, out nGeoBot);
            // For example a bottom cover of 0.03 plus 0.02 of layers before the core gives a
            // Height of 0.05.
            pLayout.Height = vSection.BottomCover + nGeoTop;
            pLayout.Depth = vSection.SideCover + nGeoBot;
            pLayout.Width = vSection.TopCover;
            pLayout.LeftMargin = vSection.BottomExtension;
            pLayout.RightMargin = vSection.TopExtension;
            pLayout.TopMargin = vSection.VerticalSpacing;
            pLayout.BottomMargin = vSection.EdgeSpacing;
            pLayout.OffsetX = vSection.StartExtension;
            pLayout.OffsetY = vSection.EndExtension;
            pLayout.Scale = vSection.HorizontalSpacing;
            pLayout.Status = vSection.LocationMode;
            pLayout.StartPoint = vSection.TopAnchor;
            pLayout.EndPoint = vSection.BottomAnchor;
        }

        /// <summary>
        /// Method fills data of the stirrups
        /// </summary>
        private void FillStirrupData(ref LayoutParameters pLayout, ref ElementModels.ElementSet2 pSteelParam, ref RCAD_DB_Bar[] pDbBar, WallReinforcementExtension pvDataBase) {
            ReinforcementSettingsData vDataFormWin = pvDataBase.WallData();
            ReinforcementSettingsData.StirrupParameters vStirrups = vDataFormWin.Stirrups;

            // Main and extra stirrup bars become table entries, stored in ColumnCount and
            // EndIndex.
            RebarBarType vBarType = Catalog.FindBarType(vStirrups.MainCategory);
            RebarHookType vStartHook = Catalog.FindHookType(vStirrups.MainHook, RebarStyle.Standard);
            RebarHookType vEndHook = Catalog.FindHookType(vStirrups.MainHook, RebarStyle.Standard);
            RebarStyle vStyle = Catalog.GetHookStyle(vStartHook);
            if (vStartHook == null) {
                vStyle = Catalog.GetHookStyle(vEndHook);
            }
            Material2 vMaterial = vStirrups.MainBar.Material;
            string vMaterialName = null != vMaterial ? vMaterial.Name() : "";
            pLayout.ColumnCount = FindOrAddBar(ref pSteelParam, ref pDbBar, vMaterialName, vStyle, vBarType, vStartHook, vEndHook);

            vBarType = Catalog.FindBarType(vStirrups.ExtraCategory);
            vStartHook = Catalog.FindHookType(vStirrups.ExtraHook, RebarStyle.Standard);
            vEndHook = Catalog.FindHookType(vStirrups.ExtraHook, RebarStyle.Standard);
            vStyle = Catalog.GetHookStyle(vStartHook);
            if (vStartHook == null) {
                vStyle = Catalog.GetHookStyle(vEndHook);
            }
            vMaterial = vStirrups.ExtraBar.Material;
            vMaterialName = null != vMaterial ? vMaterial.Name() : "";
            pLayout.EndIndex = FindOrAddBar(ref pSteelParam, ref pDbBar, vMaterialName, vStyle, vBarType, vStartHook, vEndHook);

            pLayout.LineSpacing = vStirrups.StirrupSpacing;
            pLayout.CellWidth = vStirrups.StirrupCoverStart;
            pLayout.Rotation = vStirrups.StirrupCoverEnd;
            pLayout.CellHeight = vStirrups.StirrupCoverSide;
            pLayout.BorderWidth = vStirrups.StirrupCoverTop;
            pLayout.BorderHeight = vStirrups.StirrupCoverBottom;
            pLayout.PrimaryColor = vStirrups.StartStatus;
            pLayout.SecondaryColor = vStirrups.MiddleStatus;
            pLayout.BorderColor = vStirrups.EndStatus;
        }

        /// <summary>
        /// Method fills data of the mesh
        /// </summary>
        private void FillMeshData(ref LayoutParameters pLayout, ref ElementModels.ElementSet2 pSteelParam, ref RCAD_DB_Bar[] pDbBar, WallReinforcementExtension pvDataBase) {
            ReinforcementSettingsData vDataFormWin = pvDataBase.WallData();
            ReinforcementSettingsData.MeshParameters vDataFreeLine = vDataFormWin.Mesh;

            RebarBarType vBarType = Catalog.FindBarType(vDataFreeLine.Category);
            // Mesh bars always use a 180 degree hook (π) whose length factor is mesh spacing over
            // bar diameter, for example 0.15 / 0.01 = 15.
            RebarHook vHook = new RebarHook(GetHookName(180), Math.PI, vDataFreeLine.MeshSpacing / Catalog.GetBarDiameter(vBarType));
            // The hook description is resolved to a hook type, and both ends use that same type.
            RebarHookType vStartHook = Catalog.ResolveHookType(vHook, RebarStyle.Standard);
            RebarHookType vEndHook = vStartHook;
            RebarStyle vStyle = Catalog.GetHookStyle(vStartHook);
            if (vStartHook == null) {
                vStyle = Catalog.GetHookStyle(vEndHook);
            }
            Material2 vMaterial = vDataFreeLine.Bar.Material;
            string vMaterialName = null != vMaterial ? vMaterial.Name() : "";

            pLayout.IsVisible = vDataFreeLine.IsEnabled;
            pLayout.Kind = vDataFreeLine.Mode;
            pLayout.Font = vDataFreeLine.Display;
            pLayout.Priority = vDataFreeLine.LayersX;
            pLayout.Order = vDataFreeLine.LayersY;
            pLayout.Weight = vDataFreeLine.MeshCoverX;
            pLayout.Tolerance = vDataFreeLine.MeshCoverY;
            pLayout.Padding = vDataFreeLine.Offset;
            pLayout.ShadowOffset = vDataFreeLine.MeshSpacing;
            pLayout.Opacity = vDataFreeLine.Overlap;
            // Registered last, after the layout fields are set; its table index goes into Level.
            pLayout.Level = FindOrAddBar(ref pSteelParam, ref pDbBar, vMaterialName, vStyle, vBarType, vStartHook, vEndHook);
        }

        /// <summary>
        /// Method fills data of the load bars
        /// </summary>
        private void FillLoadData(ref LayoutParameters pLayout, ref ElementModels.ElementSet2 pSteelParam, ref RCAD_DB_Bar[] pDbBar, WallReinforcementExtension pvDataBase) {
            ReinforcementSettingsData vDataFormWin = pvDataBase.WallData();
            ReinforcementSettingsData.LoadParameters vLoads = vDataFormWin.Loads;

            // Three load bars are registered: the first bar type and hook, the second bar type
            // with the Definition hook, and the same second bar type with SecondHook.
            RebarBarType vBarType = Catalog.FindBarType(vLoads.FirstCategory);
            RebarHookType vStartHook = Catalog.FindHookType(vLoads.FirstHook, RebarStyle.Standard);
            RebarHookType vEndHook = Catalog.FindHookType(vLoads.FirstHook, RebarStyle.Standard);
            RebarStyle vStyle = Catalog.GetHookStyle(vStartHook);
            if (vStartHook == null) {
                vStyle = Catalog.GetHookStyle(vEndHook);
            }
            Material2 vMaterial = vLoads.FirstBar.Material;
            string vMaterialName = null != vMaterial ? vMaterial.Name() : "";
            pLayout.Count = FindOrAddBar(ref pSteelParam, ref pDbBar, vMaterialName, vStyle, vBarType, vStartHook, vEndHook);

            vBarType = Catalog.FindBarType(vLoads.SecondCategory);
            vEndHook = Catalog.FindHookType(vLoads.Definition, RebarStyle.Standard);
            vStartHook = Catalog.FindHookType(vLoads.Definition, RebarStyle.Standard);
            // For this entry the style is taken from the start hook only, with no end-hook
            // fallback.
            vStyle = Catalog.GetHookStyle(vStartHook);
            vMaterial = vLoads.SecondBar.Material;
            vMaterialName = null != vMaterial ? vMaterial.Name() : "";
            pLayout.Index = FindOrAddBar(ref pSteelParam, ref pDbBar, vMaterialName, vStyle, vBarType, vStartHook, vEndHook);

            vEndHook = Catalog.FindHookType(vLoads.SecondHook, RebarStyle.Standard);
            vStartHook = Catalog.FindHookType(vLoads.SecondHook, RebarStyle.Standard);
            vStyle = Catalog.GetHookStyle(vStartHook);
            if (vStartHook == null) {
                vStyle = Catalog.GetHookStyle(vEndHook);
            }
            // Reuses the second bar type and material name from above, so only the hook differs
            // from the Index entry.
            pLayout.Mode = FindOrAddBar(ref pSteelParam, ref pDbBar, vMaterialName, vStyle, vBarType, vStartHook, vEndHook);

            // The style is always Low regardless of the load settings.
            pLayout.Style = Level2.Low;
            pLayout.Brush = vLoads.State;
            pLayout.IsLocked = vLoads.IsEnabled;
            pLayout.Angle = vLoads.LoadValue;
            pLayout.Elevation = vLoads.LoadSpacing;
            pLayout.Flags = vLoads.BarCount;
            pLayout.Tag = vLoads.RowCount;
        }

        /// <summary>
        /// Method returns thickness of the layers above and below the structural core
        /// </summary>
        private void GetCoreOffsets(out double nGeoTop, out double nGeoBot) {
            // Core layers add to lnCoverBot, layers before the first core layer add to lnCoverTop,
            // and the first non-core layer after the core stops both.
            double lnCoverTop=0;
            double lnCoverBot=0;
            double lnTotalThick=0;
            bool    vblnBreak=false;
            nGeoTop=0;
            nGeoBot=0;

            Wall vWall1 = HostSource.GetFirstFamilyInstance() as Wall;
            if (vWall1!=null) {
                WallType  vwallType   = vWall1.WallType;
                if (vwallType!=null) {
                    CompoundStructure vCompStruc = vwallType.CompoundStructure; 
                    // A single-layer structure leaves both offsets at 0.
                    if (vCompStruc.Layers.Size>1) {   
                        foreach(CompoundStructureLayer vstruc in vCompStruc.Layers) {
                            if (!vblnBreak) {
                                if (vstruc.Function==CompoundStructureLayerFunction.Structure) { //Core
                                    lnCoverBot += vstruc.Thickness;
                                } else if (lnCoverBot==0) {
                                    lnCoverTop += vstruc.Thickness;
                                } else {
                                    vblnBreak=true;
                                }
                            }                       
                            // Every layer counts toward the total, including those after the stop.
                            lnTotalThick += vstruc.Thickness;
                        }
                        // Without any structural layer both offsets stay 0.
                        if (lnCoverBot==0) {
                            return;
                        }
                        nGeoTop = lnCoverTop;
                        // Everything outside the core and not before it: layers 0.02 finish, 0.2
                        // core, 0.05 and 0.01 give top 0.02 and bottom 0.28 − 0.22 = 0.06.
                        nGeoBot = lnTotalThick - (lnCoverBot + lnCoverTop);
                    }
                }
            }
        }

        /// <summary>
        /// Registers a bar-table entry for every trajectory and layout item and writes its index
        /// into Phase or Flags; the input lists are then refilled with the updated items in the
        /// same order.
        /// </summary>
        private void RegisterBarShapes(ref List<TrajectoryState> pvOClist, ref List<RebarLayoutData> pvAClist, ref List<MaterialData2> pvReinfUserObject, ref ElementModels.ElementSet2 pSteelParam, ref RCAD_DB_Bar[] pvDbBar ) {
            RebarBarType vRebarBarType;
            RebarHookType vRebarHookType1Data = null;
            RebarHookType vRebarHookType2Data = null;
            List<TrajectoryState> vOngClist = new List<TrajectoryState>();
            List<RebarLayoutData> vAngClistAngle = new List<RebarLayoutData>();
            RebarSpec vRebarSpec = null;
            RebarHook vStartAngle = null;
            RebarHook vEndAngle = null;
            TrajectoryState vNewState;
            string vAuxDimName;
            MaterialData2 vMaterial;
            BarParameters vBarParameters;
            string vBarName;
            string vStartHookName;
            string vEndHookName;
            foreach (TrajectoryState iobjC in pvOClist) {
                vRebarHookType2Data=null;
                vRebarHookType1Data=null; 
                vNewState= iobjC; 
                vAuxDimName= iobjC.Label;
                // The label names both the material to look up and the bar family used by
                // GetBarName.
                vMaterial = FindMaterial(pvReinfUserObject, vAuxDimName);
                vBarParameters = new BarParameters(iobjC.Scale, iobjC.Scale, iobjC.Scale, (Material2) vMaterial);              
                vBarName= GetBarName(iobjC.Magnitude, vAuxDimName);
                vStartHookName = GetHookName(iobjC.EndHook);
                vEndHookName = GetHookName(iobjC.Revision);
                vRebarSpec = new RebarSpec(vBarName, iobjC.Magnitude, vBarParameters);
                // The hook length factor is the item's length over its diameter; a zero diameter
                // leaves the hook description unset for that item.
                if (iobjC.Magnitude !=0d) {
                    vStartAngle = new RebarHook(vStartHookName, iobjC.EndHook, iobjC.Axis / iobjC.Magnitude);
                }
                if (iobjC.Magnitude !=0d) {
                    vEndAngle = new RebarHook(vEndHookName, iobjC.Revision, iobjC.Tolerance / iobjC.Magnitude);
                }
                // The specifications are turned into Revit bar and hook types before the table
                // lookup.
                vRebarBarType = Catalog.ResolveBarType(vRebarSpec);
                vRebarHookType2Data = Catalog.ResolveHookType(vStartAngle, RebarStyle.Standard);
                vRebarHookType1Data = Catalog.ResolveHookType(vEndAngle, RebarStyle.Standard);       
                vNewState.Phase = FindOrAddBar(ref pSteelParam, ref pvDbBar, vAuxDimName, RebarStyle.Standard, vRebarBarType, vRebarHookType1Data, vRebarHookType2Data);
                vOngClist.Add(vNewState);
            }             
            RebarLayoutData vAClist;
            string vLayoutName;
            MaterialData2 vLayoutMaterial;
            BarParameters vLayoutParameters;
            string vLayoutBarName;
            string vLayoutStartHookName; 
            string vLayoutEndHookName; 
            foreach (RebarLayoutData vInserAClist in pvAClist) { 
                // Layout items reset both hook descriptions first, so a zero ratio leaves them
                // null.
                vStartAngle = null;                   
                vEndAngle = null;          
                vAClist = vInserAClist; 
                vLayoutName = vInserAClist.Label; 
                vLayoutMaterial = FindMaterial(pvReinfUserObject, vLayoutName);
                vLayoutParameters = new BarParameters(vInserAClist.Cover, vInserAClist.Cover, vInserAClist.Cover, (Material2) vLayoutMaterial);
                vLayoutBarName = GetBarName(vInserAClist.Ratio, vLayoutName);
                vLayoutStartHookName = GetHookName(vInserAClist.Rows);
                vLayoutEndHookName = GetHookName(vInserAClist.Sections);
                vRebarSpec = new RebarSpec(vLayoutBarName, vInserAClist.Ratio, vLayoutParameters);
                if (vInserAClist.Ratio !=0d) {
                    vStartAngle = new RebarHook(vLayoutStartHookName, vInserAClist.Rows, vInserAClist.Height / vInserAClist.Ratio);
                }
                if (vInserAClist.Ratio !=0d) {
                    vEndAngle = new RebarHook(vLayoutEndHookName, vInserAClist.Sections, vInserAClist.Width / vInserAClist.Ratio);
                }
                vRebarBarType = Catalog.ResolveBarType(vRebarSpec);
                vRebarHookType2Data = Catalog.ResolveHookType(vStartAngle, RebarStyle.Standard);
                vRebarHookType1Data = Catalog.ResolveHookType(vEndAngle, RebarStyle.Standard);

                vAClist.Flags = FindOrAddBar(ref pSteelParam, ref pvDbBar, vLayoutName, RebarStyle.Standard, vRebarBarType, vRebarHookType1Data, vRebarHookType2Data);
                vAngClistAngle.Add(vAClist);
            }
            // The lists are cleared and refilled so callers see the items that carry the new
            // indexes.
            pvAClist.Clear();
            pvOClist.Clear();
            foreach (var itm in vOngClist) {
                pvOClist.Add(itm);
            }
            foreach (var itm  in vAngClistAngle) {
                pvAClist.Add(itm);
            }
        }

        /// <summary>
        /// Applies the same material to every host entry, by entry index.
        /// </summary>
        private void ApplyMaterialToAll(ref MaterialState pMaterial) {
            for (int i = 0; i < HostSource.EntryCount; i++) {
                HostSource.ApplyMaterialAt(i, pMaterial);
            }
        }

        /// <summary>
        /// Method returns index of the bar in the bar database, the bar is added when not found
        /// </summary>
        private int FindOrAddBar(ref ElementModels.ElementSet2 pSteelParam, ref RCAD_DB_Bar[] pDbBar, string pMaterialName, RebarStyle pStyle, RebarBarType pBarType, RebarHookType pStartHook, RebarHookType pEndHook) {
            // The placeholder from LoadDialogCatalogs is swapped for the bar's category name, and
            // an empty name for the empty-material text, so equal bars compare with equal titles.
            if (pMaterialName == Texts.FormTypeMaterialNullText()) {
                pMaterialName = Catalog.GetBarCategoryName(pBarType);
            }
            if (pMaterialName == "") {
                pMaterialName = Texts.EmptyMaterialText();
            }
            double vDiameter = Catalog.GetBarDiameter(pBarType);
            double vOffsetX = Catalog.GetBarOffsetForStyle(pBarType, pStyle);
            double vOffsetY = vOffsetX;
            // Hook bend factors are radians and are stored as whole degrees, so π/2 becomes 90.
            int vStartAngle = (int) Math.Round(Catalog.GetHookBendFactor(pStartHook) * 180d / Math.PI);
            int vEndAngle = (int) Math.Round(Catalog.GetHookBendFactor(pEndHook) * 180d / Math.PI);
            if (pSteelParam.Snapshots != null) {
                for (int i = 0; i < pSteelParam.Snapshots.Length; i++) {
                    RebarSnapshot vBar = pSteelParam.Snapshots[i];
                    // A bar is reused when diameter, both offsets and both angles agree within K2
                    // and the titles match exactly; the first match wins.
                    if (Math.Abs(vBar.Scale - vDiameter) < K2 && Math.Abs(vBar.OffsetX - vOffsetX) < K2 && Math.Abs(vBar.OffsetY - vOffsetY) < K2 &&
                        Math.Abs(vBar.Rows - vStartAngle) < K2 && Math.Abs(vBar.Columns - vEndAngle) < K2 && vBar.Title == pMaterialName) {
                        return i;
                    }
                }
            }
            // The table has as many entries as pDbBar, and Snapshots is copied by the same
            // indexes, so both arrays grow together by one each call.
            int vIndex = pDbBar != null ? pDbBar.Length : 0;
            RCAD_DB_Bar[] vNewDbBar = new RCAD_DB_Bar[vIndex + 1];
            RebarSnapshot[] vNewBars = new RebarSnapshot[vIndex + 1];
            for (int i = 0; i < vIndex; i++) {
                vNewDbBar[i] = pDbBar[i];
                vNewBars[i] = pSteelParam.Snapshots[i];
            }
            vNewBars[vIndex].Scale = vDiameter;
            vNewBars[vIndex].OffsetX = vOffsetX;
            vNewBars[vIndex].OffsetY = vOffsetY;
            vNewBars[vIndex].Title = pMaterialName;
            vNewBars[vIndex].Target = pStartHook;
            vNewBars[vIndex].Owner = pEndHook;
            vNewBars[vIndex].Source = pBarType;
            vNewBars[vIndex].Rows = vStartAngle;
            vNewBars[vIndex].Columns = vEndAngle;
            // The database record uses the start hook, or the end hook when there is no start
            // hook.
            if (pStartHook != null) {
                FillDbBar(ref vNewDbBar[vIndex], pMaterialName, pStyle, pBarType, pStartHook);
            } else {
                FillDbBar(ref vNewDbBar[vIndex], pMaterialName, pStyle, pBarType, pEndHook);
            }
            pDbBar = vNewDbBar;
            pSteelParam.Snapshots = vNewBars;
            // The new entry is last, so its index equals the old table length: 0 for the first
            // bar, 1 for the second, and so on.
            return vIndex;
        }

        /// <summary>
        /// Method fills one record of the bar database
        /// </summary>
        private void FillDbBar(ref RCAD_DB_Bar pDbBar, string pMaterialName, RebarStyle pStyle, RebarBarType pBarType, RebarHookType pHook) {
            double vDiameter = Catalog.GetBarDiameter(pBarType);
            // A zero diameter leaves the record untouched.
            if (vDiameter != 0d) {
                MaterialData2 vMaterial = Catalog.ConvertMaterialType(pBarType);
                // Diameter goes to millimetres: 0.012 becomes 12.
                pDbBar.Diameter = ConvertUnitValue(vDiameter, "UC_SectionDiam");
                pDbBar.BarBendFormerDiam = ConvertUnitValue(Catalog.GetBarOffsetForStyle(pBarType, pStyle), "UC_Coeff");
                pDbBar.StirrupBendFormerDiam = pDbBar.BarBendFormerDiam;
                pDbBar.HookBendFormerDiam = ConvertUnitValue(Catalog.GetBarOffsetForStyle(pBarType, pStyle), "UC_Coeff");
                pDbBar.Steel = pMaterialName;
                // Cross-section area π d²/4, for example 0.012 m gives about 1.131e-4 m².
                double vArea = Math.PI * vDiameter * vDiameter / 4d;
                // Mass per length is the material's DampingRatio value times the area, or 0
                // without a material.
                pDbBar.Mass = vMaterial != null ? vMaterial.DampingRatio() : 0d;
                pDbBar.Mass = ConvertUnitValue(pDbBar.Mass * vArea, "UC_ForceDistLen");
                pDbBar.BarHookLen90 = GetHookLength90(pBarType, pHook, vDiameter);
                pDbBar.BarHookLen180 = GetHookLength180(pBarType, pHook, vDiameter);
                pDbBar.BarHookLen135 = GetHookLength135(pBarType, pHook, vDiameter);
            }
        }

        /// <summary>
        /// Method returns length of the 180 degree hook
        /// </summary>
        private double GetHookLength180(RebarBarType pBarType, RebarHookType pHook, double pDiameter) {
            // Uses the given hook when its bend is π within K2, otherwise the first standard hook
            // with that bend; the length is that hook's ratio times the diameter.
            double vAngle = Math.PI;
            if (pHook != null) {
                double vHookAngle = Catalog.GetHookBendFactor(pHook);
                if (Math.Abs(vHookAngle - vAngle) < K2) {
                    return Catalog.CalculateHookRatio(pBarType, pHook) * pDiameter;
                }
            }
            foreach (RebarHookType vHook in Catalog.GetStandardHookTypes()) {
                if (Math.Abs(Catalog.GetHookBendFactor(vHook) - vAngle) < K2) {
                    return Catalog.CalculateHookRatio(pBarType, vHook) * pDiameter;
                }
            }
            // No hook with a 180 degree bend was found.
            return 0d;
        }

        /// <summary>
        /// Method returns length of the 135 degree hook
        /// </summary>
        private double GetHookLength135(RebarBarType pBarType, RebarHookType pHook, double pDiameter) {
            if (pHook != null) {
                // Matches a bend of π/4 or, after adding π/2, 3π/4, first on the given hook and
                // then on the standard hooks.
                double vAngle = Math.PI / 4;
                double vHookAngle = Catalog.GetHookBendFactor(pHook);
                if (Math.Abs(vHookAngle - vAngle) < K2) {
                    return Catalog.CalculateHookRatio(pBarType, pHook) * pDiameter;
                }
                vAngle += Math.PI / 2;
                if (Math.Abs(vHookAngle - vAngle) < K2) {
                    return Catalog.CalculateHookRatio(pBarType, pHook) * pDiameter;
                }
            }
            foreach (RebarHookType vHook in Catalog.GetStandardHookTypes()) {
                double vAngle = Math.PI / 4;
                double vHookAngle = Catalog.GetHookBendFactor(vHook);
                if (Math.Abs(vHookAngle - vAngle) < K2) {
                    return Catalog.CalculateHookRatio(pBarType, vHook) * pDiameter;
                }
                vAngle += Math.PI / 2;
                if (Math.Abs(vHookAngle - vAngle) < K2) {
                    return Catalog.CalculateHookRatio(pBarType, vHook) * pDiameter;
                }
            }
            return 0d;
        }

        /// <summary>
        /// Method returns length of the 90 degree hook
        /// </summary>
        private double GetHookLength90(RebarBarType pBarType, RebarHookType pHook, double pDiameter) {
            if (pHook != null) {
                // Matches a bend of π/2 or, after adding π, 3π/2, first on the given hook and then
                // on the standard hooks.
                double vAngle = Math.PI / 2;
                double vHookAngle = Catalog.GetHookBendFactor(pHook);
                if (Math.Abs(vHookAngle - vAngle) < K2) {
                    return Catalog.CalculateHookRatio(pBarType, pHook) * pDiameter;
                }
                vAngle += Math.PI;
                if (Math.Abs(vHookAngle - vAngle) < K2) {
                    return Catalog.CalculateHookRatio(pBarType, pHook) * pDiameter;
                }
            }
            foreach (RebarHookType vHook in Catalog.GetStandardHookTypes()) {
                double vAngle = Math.PI / 2;
                double vHookAngle = Catalog.GetHookBendFactor(vHook);
                if (Math.Abs(vHookAngle - vAngle) < K2) {
                    return Catalog.CalculateHookRatio(pBarType, vHook) * pDiameter;
                }
                vAngle += Math.PI;
                if (Math.Abs(vHookAngle - vAngle) < K2) {
                    return Catalog.CalculateHookRatio(pBarType, vHook) * pDiameter;
                }
            }
            return 0d;
        }

        /// <summary>
        /// Returns the first material with exactly that name, or null.
        /// </summary>
        private MaterialData2 FindMaterial(List<MaterialData2> pMaterials, string pName) {
            for (int i = 0; i < pMaterials.Count; i++) {
                if (pMaterials[i].Name() == pName) {
                    return pMaterials[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Section diameters go from metres to the millimetres of the bar database, rounded to
        /// three decimals, and the two coefficient units pass
        /// through unchanged. Any other unit string, or null, yields 0.
        /// </summary>
        private double ConvertUnitValue(double pValue, string pUnit) {
            if (pUnit != null) {
                switch (pUnit) {
                    case "UC_SectionDiam":
                        // Rounding to three decimals keeps 0.0125 as 12.5.
                        return Math.Round(pValue * 1000.0, 3);
                    case "UC_Coeff":
                        return pValue;
                    case "UC_ForceDistLen":
                        return pValue;
                }
            }
            return 0d;
        }

        /// <summary>
        /// Method returns the contour in the direction given by the normal
        /// </summary>
        private double[] OrientContour(double[] pNormal, double[] pContour, double[] pDirection) {
            int vFirst = 0;
            // Only the first and last points of the contour matter for its direction.
            int vLast = pContour.Length / 3 - 1;
            double[] vStart = new double[3];
            vStart[0] = pContour[3 * vFirst];
            vStart[1] = pContour[3 * vFirst + 1];
            vStart[2] = pContour[3 * vFirst + 2];
            double[] vEnd = new double[3];
            vEnd[0] = pContour[3 * vLast];
            vEnd[1] = pContour[3 * vLast + 1];
            vEnd[2] = pContour[3 * vLast + 2];
            // Giving the start the end's Z makes the axis horizontal before it is normalized and
            // turned 90 degrees about Z.
            vStart[2] = vEnd[2];
            double[] vAxis = GeometryMath.Subtract(vEnd, vStart);
            vAxis = GeometryMath.Normalize(vAxis);
            vAxis = GeometryMath.RotateZ(vAxis, Math.PI / 2);
            // The contour is reversed when the turned axis equals the normal and the direction
            // points up (Z ≈ +1), or when it differs from the normal and the direction points down
            // (Z ≈ −1).
            if (GeometryMath.PointsEqual(vAxis, pNormal)) {
                if (Math.Abs(pDirection[2] - 1d) < K19) {
                    return ReversePoints(pContour);
                }
            } else if (Math.Abs(1d + pDirection[2]) < K19) {
                return ReversePoints(pContour);
            }
            return pContour;
        }

        private double[] ReversePoints(double[] pPoints) {
            int vIndex = -1;
            double[] vReversed = new double[pPoints.Length];
            // Reverses the order of the points but keeps X, Y, Z inside each: [a,b,c, d,e,f]
            // becomes [d,e,f, a,b,c].
            for (int i = pPoints.Length - 3; i >= 0; i -= 3) {
                vIndex++;
                vReversed[vIndex] = pPoints[i];
                vIndex++;
                vReversed[vIndex] = pPoints[i + 1];
                vIndex++;
                vReversed[vIndex] = pPoints[i + 2];
            }
            return vReversed;
        }

        /// <summary>
        /// Method swaps Y and Z coordinate of all points in place
        /// </summary>
        private double[] SwapYZ(double[] pPoints) {
            // Works in place and returns the same array, so the caller's array is changed; null is
            // returned as null.
            if (pPoints != null) {
                // The loop steps three at a time through i++ inside the body; (1, 2, 3) becomes
                // (1, 3, 2).
                for (int i = pPoints.GetLowerBound(0); i <= pPoints.GetUpperBound(0); i++) {
                    double vX = pPoints[i];
                    double vY = pPoints[i + 1];
                    double vZ = pPoints[i + 2];
                    pPoints[i] = vX;
                    i++;
                    pPoints[i] = vZ;
                    i++;
                    pPoints[i] = vY;
                }
            }
            return pPoints;
        }

        /// <summary>
        /// Method returns the contour of a distributed group
        /// </summary>
        private double[] GetDistributionContour(DrawingElementGroup pGroup) {
            // Returns the group's own values unless the group has elements and is Enabled; in that
            // case a rectangle is built or null returned.
            double[] vContour = pGroup.Values;
            if (pGroup.Elements.Count != 0 && pGroup.Mode == ToggleState.Enabled) {
                double vLength = 0d;
                TrajectoryState vFirst = pGroup.Elements[0];
                Dimensions vDimension = ((ComputationState) pGroup).DimensionSet[0];
                // A rectangle is built only for more than one bar; with one bar or none the result
                // is null.
                if (vDimension.Index > 1) {
                    double[] vDirection = ((ComputationState) pGroup).Weights;
                    double[] vBox = GeometryMath.BoundingBox(pGroup.Values);
                    // Running groups are measured along Y of the bounding box, others along X.
                    if (pGroup.Strategy == RunState.Running) {
                        vLength = vBox[4] - vBox[1];
                    } else {
                        vLength = vBox[3] - vBox[0];
                    }
                    double vStartOffset = vDimension.Width;
                    // For example length 3.0, first offset 0.1, spacing 0.2 and 5 bars leave 3.0 −
                    // 0.1 − 0.8 = 2.1 at the end; half a bar diameter then comes off both offsets.
                    double vEndOffset = vLength - vStartOffset - vDimension.Depth * (vDimension.Index - 1);
                    vStartOffset -= vFirst.Magnitude / 2d;
                    vEndOffset -= vFirst.Magnitude / 2d;
                    double[] vMin = new double[3];
                    vMin[0] = vBox[0];
                    vMin[1] = vBox[1];
                    vMin[2] = vBox[2];
                    double[] vMax = new double[3];
                    vMax[0] = vBox[3];
                    vMax[1] = vBox[4];
                    vMax[2] = vBox[5];
                    // The minimum corner moves forward along the direction, and the maximum corner
                    // moves back by the end offset.
                    vMin = GeometryMath.Add(vMin, GeometryMath.Scale(vDirection, vStartOffset));
                    vDirection = GeometryMath.Scale(vDirection, -1d);
                    vMax = GeometryMath.Add(vMax, GeometryMath.Scale(vDirection, vEndOffset));
                    // Four corners at the minimum Z: (minX, minY), (minX, maxY), (maxX, maxY),
                    // (maxX, minY).
                    vContour = new double[12];
                    vContour[0] = vMin[0];
                    vContour[1] = vMin[1];
                    vContour[2] = vMin[2];
                    vContour[3] = vMin[0];
                    vContour[4] = vMax[1];
                    vContour[5] = vMin[2];
                    vContour[6] = vMax[0];
                    vContour[7] = vMax[1];
                    vContour[8] = vMin[2];
                    vContour[9] = vMax[0];
                    vContour[10] = vMin[1];
                    vContour[11] = vMin[2];
                } else {
                    vContour = null;
                }
            }
            // The Y and Z swap also changes the group's Values in place when those are returned.
            return SwapYZ(vContour);
        }

        /// <summary>
        /// Method returns the bar name from the design settings
        /// </summary>
        private string GetBarName(double pDiameter, string pMaterial) {
            string vName = "";
            WallReinforcementExtension vDataBase = (WallReinforcementExtension) ThisExtension;
            DesignSettings vSettings = new DesignSettings(vDataBase);
            // Without loaded settings, or without a rebar family, the name stays empty.
            if (vSettings.LoadSettings()) {
                List<DesignFamilly> vFamilies = vSettings.Families.Families;
                for (int i = 0; i < vFamilies.Count; i++) {
                    if (vFamilies[i].Name == "rebar") {
                        List<DesignLanguage> vLanguages = vFamilies[i].Languages;
                        // The current culture's pattern is tried first and the default pattern
                        // only when that gives an empty name.
                        vName = FormatBarName(pDiameter, pMaterial, vLanguages, vDataBase.ThisApplication.Context2.Control.CultureInfoName);
                        if (vName == "") {
                            vName = FormatBarName(pDiameter, pMaterial, vLanguages, "default");
                        }
                        break;
                    }
                }
            }
            // Trailing white space is removed from the result.
            return vName.TrimEnd((char[]) null);
        }

        private string FormatBarName(double pDiameter, string pMaterial, List<DesignLanguage> pLanguages, string pCulture) {
            string vName = "";
            for (int i = 0; i < pLanguages.Count; i++) {
                if (pLanguages[i].Name == pCulture) {
                    DesignDescription vDescription = pLanguages[i].Description;
                    // The imperial pattern uses the diameter in scaled units with a # prefix; the
                    // metric one uses millimetres, for example 0.012 gives 12.
                    if (m_bRePasport) {
                        pDiameter = pDiameter * 100d / ReinforcementSettingsData.LengthScale;
                        vName = vDescription.Imperial;
                        // The diameter is rounded to a whole number before it is put into the
                        // pattern.
                        pDiameter = (int) Math.Round(pDiameter);
                        vName = ApplyNamePattern(vName, pDiameter, pMaterial, "#");
                        break;
                    }
                    pDiameter *= 1000d;
                    vName = vDescription.Metric;
                    pDiameter = (int) Math.Round(pDiameter);
                    vName = ApplyNamePattern(vName, pDiameter, pMaterial, "");
                    break;
                }
            }
            return vName;
        }

        /// <summary>
        /// Method replaces %d by the diameter and %s by the material in the pattern
        /// </summary>
        private string ApplyNamePattern(string pPattern, double pDiameter, string pMaterial, string pPrefix) {
            string vName = "";
            // Reads one character at a time; %d becomes prefix plus diameter and %s the material,
            // so "%d %s" with 12 and S1 gives "12 S1".
            for (int i = 0; i < pPattern.Length; i++) {
                string vPart = pPattern.Substring(i, 1);
                if (vPart == "%") {
                    i++;
                    vPart = pPattern.Substring(i, 1);
                    if (vPart == "d") {
                        vPart = GeometryMath.ConcatAll(new string[] { pPrefix, pDiameter.ToString() });
                    }
                    // Any other character after % is kept and the % itself is dropped: "%x" gives
                    // "x".
                    if (vPart == "s") {
                        vPart = pMaterial;
                    }
                }
                vName = GeometryMath.ConcatAll(new string[] { vName, vPart });
            }
            return vName;
        }

        private string GetHookName(int pAngle) {
            // For example 180 gives the hook text followed by " - 180 deg.".
            return GeometryMath.ConcatAll(new string[] { Texts.NameHookText(), " - ", pAngle.ToString(), " deg." });
        }

        private string GetCoverName(double pValue) {
            // Metric covers become whole millimetres, so 0.025 gives REX_Cover_25; the cast cuts
            // off any fraction.
            if (ThisExtension.ThisApplication.Context2.Engine.Units.UnitsSystem == REXUnitsSystemType.Metric) {
                pValue *= 1000d;
            } else {
                pValue *= 100d / ReinforcementSettingsData.LengthScale;
            }
            pValue = (int) pValue;
            return "REX_Cover_" + pValue.ToString();
        }

        /// <summary>
        /// Method prepares data of the dialogs
        /// </summary>
        private void SetDialogData(ReinforcementSettingsData pData) {
            // Stored components are reset when the geometry changed or the data is not being
            // loaded; UpdateGeometry runs first either way and stores the new geometry.
            if (!UpdateGeometry(pData) || !pData.IsLoading) {
                pData.ResetComponents();
            }
            // The catalogs must exist before the snapshot copies the unit library.
            LoadDialogCatalogs();
            ReinforcementSettingsData.UnitLibrarySnapshot vSnapshot = new ReinforcementSettingsData.UnitLibrarySnapshot();
            vSnapshot.CopyFrom(pData.Units);
            ElementSectionSet vSections = HostSource.GetFirstSections();
            // The snapshot adds facts about the selected walls, such as their count and whether
            // they share names and cover distances.
            vSnapshot.ColumnCount = HostSource.EntryCount;
            vSnapshot.CategoryName = HostSource.GetFirstTypeName();
            vSnapshot.DisplayName = HostSource.GetFirstElementName();
            vSnapshot.Description = HostSource.GetCommonName();
            vSnapshot.MinimumValue = HostSource.GetCommonCoverDistance();
            vSnapshot.MaximumValue = HostSource.GetCommonDimension();
            vSnapshot.IsLocked = HostSource.AllSameNames();
            vSnapshot.IsDefault = HostSource.AllSameCoverDistance();
            vSnapshot.RowCount = vSections.CountActiveGroups();
            pData.Units = vSnapshot;
            // Rebuilds the face strips that FillGeometryData reads during a later run.
            BuildContourGrid();
            pData.Geometry.Validate();
            pData.Section.Validate();
            pData.Stirrups.Validate();
            pData.Mesh.Validate();
            pData.Loads.Validate();
        }

        /// <summary>
        /// Method stores the actual wall geometry, returns true if it did not change
        /// </summary>
        private bool UpdateGeometry(ReinforcementSettingsData pData) {
            DataGeometry vGeometry = BuildWallGeometry();
            // Returns the result of the equality comparison between the rebuilt and the stored
            // geometry; both branches store the rebuilt geometry.
            if (vGeometry == pData.WallGeometry) {
                pData.WallGeometry = vGeometry;
                return true;
            }
            pData.WallGeometry = vGeometry;
            return false;
        }

        private bool CollectSelectedWalls() {
            // An empty selection adds an error and stops before any wall is processed.
            if (elementsSet.Size == 0) {
                ((WallReinforcementExtension) ThisExtension).AddErrorMessage(Texts.ErrorSelectText(), REXErrorLevel.Error);
                return false;
            }
            List<Wall> vListWall = ReturnAllWall();
            return InitializeWallOpenings(vListWall);
        }

        /// <summary>
        /// Method deletes rebar and area reinforcement created earlier
        /// </summary>
        private void DeleteExistingReinforcement(WallReinforcementExtension pvDataBase) {
            // The progress bar is shown only when something is pending, but each deletion still
            // calls Step.
            int vCount = PendingDeleteCount;
            if (vCount != 0 && ShowProgress) {
                pvDataBase.System.SystemBase.Tools.Prograss.Show(vCount);
                pvDataBase.System.SystemBase.Tools.Prograss.Header = Texts.ProgressHeaderText();
                pvDataBase.System.SystemBase.Tools.Prograss.Text = Texts.ProgressDeleteText();
                pvDataBase.System.SystemBase.Tools.Prograss.Steps = vCount;
            }
            // Deletes in list order: rebar from ids, area from ids, rebar on walls without valid
            // data, then area on such walls.
            for (int i = 0; i < m_vRebarDeleting.Count; i++) {
                ThisExtension.System.SystemBase.Tools.Prograss.Step();
                Document.Delete(m_vRebarDeleting[i]);
            }
            for (int i = 0; i < m_vAreaForRemove.Count; i++) {
                ThisExtension.System.SystemBase.Tools.Prograss.Step();
                Document.Delete(m_vAreaForRemove[i]);
            }
            for (int i = 0; i < m_vRebarDelete.Count; i++) {
                ThisExtension.System.SystemBase.Tools.Prograss.Step();
                Document.Delete(m_vRebarDelete[i]);
            }
            for (int i = 0; i < m_vAreaDeleting.Count; i++) {
                ThisExtension.System.SystemBase.Tools.Prograss.Step();
                Document.Delete(m_vAreaDeleting[i]);
            }
            // All four lists are emptied, so a second call deletes nothing.
            m_vAreaForRemove.Clear();
            m_vAreaDeleting.Clear();
            m_vRebarDeleting.Clear();
            m_vRebarDelete.Clear();
        }

        /// <summary>
        /// Sum of rebar and area reinforcement waiting for deleting
        /// </summary>
        private int PendingDeleteCount {
            get {
                return m_vRebarDeleting.Count + m_vRebarDelete.Count + m_vAreaForRemove.Count + m_vAreaDeleting.Count;
            }
        }

        /// <summary>
        /// Method stores ids of the created reinforcement on the host walls
        /// </summary>
        private void SaveReinforcementIds(WallReinforcementExtension pvDataBase) {
            ReinforcementSettingsData.UnitLibrary data = pvDataBase.WallData().Units;
            if (data != null) {
                ReadOnlyCollection<Rebar> vRebars = Catalog.GetRebars();
                ReadOnlyCollection<AreaReinforcement> vAreas = Catalog.GetAreaReinforcements();
                // The id list is cleared per wall, so each wall saves only the rebar and area ids
                // that it hosts.
                for (int i = 0; i < HostSource.EntryCount; i++) {
                    Element vHost = HostSource.GetFamilyInstanceAt(i);
                    data.ClearIds();
                    foreach (Rebar vRebar in vRebars) {
                        if (vHost.Id.Value == vRebar.Host.Id.Value) {
                            data.AddId(vRebar.Id.Value);
                            // Each created rebar also gets the extension data saved on it.
                            pvDataBase.Revit.Parameters.SaveToHost(vRebar, REXSystem.DataOperationType.Data, false);
                        }
                    }
                    ElementId vHostId;
                    foreach (AreaReinforcement vArea in vAreas) {
                        vHostId = GeometryMath.GetParameterElementId(vArea, AreaReinforcementHostParameter);
                        if (vHost.Id.Value == vHostId.Value) {
                            data.AddId(vArea.Id.Value);
                        }
                    }
                    // Saved after the ids are gathered so the wall stores its own list.
                    pvDataBase.Revit.Parameters.SaveToHost(HostSource.GetFamilyInstanceAt(i));
                }
            }
        }

        /// <summary>
        /// Method collects reinforcement of the selected walls created earlier
        /// </summary>
        private bool CollectExistingReinforcement(REXParameter.ParameterState[] vRebar_state, WallReinforcementExtension vDataBase) {
            // The iterator is reset here, and ExportHostedRebarData continues from the same
            // iterator.
            elementIterator.Reset();
            m_vRebarDeleting.Clear();
            m_vRebarDelete.Clear();
            m_vAreaForRemove.Clear();
            m_vAreaDeleting.Clear();
            // Stored data of version 1 finds reinforcement by scanning the whole document and
            // sorting it by wall state; any other version uses the stored id list.
            if (vDataBase.WallData().VersionData < 2L && vDataBase.WallData().VersionData > 0L) {
                while (elementIterator.MoveNext()) {
                    Rebar vRebar = elementIterator.Current as Rebar;
                    AreaReinforcement vArea = elementIterator.Current as AreaReinforcement;
                    if (vRebar != null) {
                        ClassifyRebar(vRebar, vRebar_state);
                    }
                    if (vArea != null) {
                        ClassifyAreaReinforcement(vArea, vRebar_state);
                    }
                }
                vDataBase.SetTemplateMode(false);
            } else {
                // Queues the stored ids first so the report below leaves out anything already
                // queued for deletion.
                CollectReinforcementByIds();
                ExportHostedRebarData();
            }
            return true;
        }

        /// <summary>
        /// Method stores data of the rebars hosted by the selected walls
        /// </summary>
        public bool ExportHostedRebarData() {
            bool vResult;
            // Collects every rebar hosted by a selected wall, then keeps only those not queued for
            // deletion.
            while (elementIterator.MoveNext()) {
                Rebar vRebar = elementIterator.Current as Rebar;
                if (vRebar != null) {
                    TryAddHostedRebar(vRebar);
                }
            }
            PurgeMissingHostedRebars();
            Parameter vParameter;
            for (int i = 0; i < m_vrRebar_To_remove_by_not_found_exist.Count; i++) {
                Rebar vRebar = m_vrRebar_To_remove_by_not_found_exist[i];
                ReinforcementSettingsData.MaterialEntry vEntry = new ReinforcementSettingsData.MaterialEntry();
                // Each reported rebar gives one material entry: style, shape name, bar type name,
                // diameter and material name, plus quantity and length when those parameters
                // exist.
                vEntry.MaterialName = vRebar.RebarShape.RebarStyle.ToString();
                vEntry.MaterialNote = vRebar.RebarShape.Name;
                vEntry.MaterialGrade = vRebar.BarType.Name;
                vEntry.MaterialCost = Catalog.GetBarDiameter(vRebar.BarType);
                vEntry.MaterialType = Catalog.GetBarMaterialName(vRebar.BarType);
                vParameter = vRebar.get_Parameter(RebarQuantityParameter);
                if (vParameter != null) {
                    vEntry.MaterialCount = vParameter.AsInteger();
                }
                vParameter = vRebar.get_Parameter(RebarLengthParameter);
                if (vParameter != null) {
                    vEntry.MaterialDensity = ((WallReinforcementExtension) ThisExtension).Units.BaseFromInterface(vParameter.AsDouble(), REXUnits.EnumUnits.Dimensions_Length);
                }
                ((WallReinforcementExtension) ThisExtension).WallData().Materials.Entries.Add(vEntry);
            }
            // True only when rebar is reported, exactly one wall is selected and a user interface
            // is available; otherwise template mode is turned off.
            if (m_vrRebar_To_remove_by_not_found_exist.Count > 0 && HostSource.EntryCount == 1 && !((WallReinforcementExtension) ThisExtension).ExtensionContext.Control.NoUI) {
                vResult = true;
            } else {
                ((WallReinforcementExtension) ThisExtension).SetTemplateMode(false);
                vResult = false;
            }
            return vResult;
        }

        /// <summary>
        /// Method get all Wall element thst is selected in Active document
        /// </summary>
        /// <returns></returns>        
        private List<Wall> ReturnAllWall() {
            List<Wall> vListWall=new List<Wall>();

            // With an empty selection HostSource is not reset and the list stays empty.
            if (elementsSet.Size==0) {
                return vListWall;
            }
            HostSource.ResetCollections();
            // A selected item can add a wall directly, through its group members, as the host of a
            // rebar, or as the host of area reinforcement.
            foreach(object vItem in elementsSet) {
                Wall vWall = vItem as Wall;
                if (vWall!=null ) {
                    AddWallIfAbsent(vListWall, vWall);
                }
                Group vGroup=vItem as Group;
                if (vGroup!=null) {
                    foreach(Element vMember in vGroup.Members) {
                        Wall vMemberWall = vMember as Wall;
                        if (vMemberWall!=null) {
                            AddWallIfAbsent(vListWall, vMemberWall);
                        }
                    }
                }
                Rebar vRebar = vItem as Rebar;
                if (vRebar!=null) {
                    ElementId vId = vRebar.Host.Id;
                    vWall = Document.get_Element(ref vId) as Wall;
                    if (vWall!=null) {
                        AddWallIfAbsent(vListWall, vWall);
                    }
                }
                AreaReinforcement vArea=vItem as AreaReinforcement;
                if (vArea!=null) {
                    ElementId vId=GeometryMath.GetParameterElementId(vArea, AreaReinforcementHostParameter);
                    vWall=Document.get_Element(ref vId) as Wall;
                    if (vWall!=null) {
                        AddWallIfAbsent(vListWall, vWall);
                    }
                }
            }
            return vListWall;
        }

        /// <summary>
        /// Method asks the user about reinforcement of walls without extension data
        /// </summary>
        private void ConfirmReinforcementInfo(REXParameter.ParameterState[] vRebar_state) {
            System.Windows.Forms.DialogResult vResult =System.Windows.Forms.DialogResult.Yes;
            REXParameter.ParameterState vState= REXParameter.ParameterState.Ok;
            // Any wall with a Missing or Other state makes the question possible.
            for (int i=0;i<HostSource.EntryCount ;i++)  {
                if (vRebar_state[i]==(REXParameter.ParameterState.Missing)  || vRebar_state[i]==REXParameter.ParameterState.Other) {
                    vState =REXParameter.ParameterState.Missing;
                    break;
                }
            }
            // The Yes/No question is asked only when such a wall exists and rebar on walls without
            // valid data is queued.
            if (m_vRebarDelete.Count!=0 && vState== REXParameter.ParameterState.Missing) {
                vResult = System.Windows.Forms.MessageBox.Show(ThisExtension.ThisApplication.Context2.Control.Parent,
                    Texts.ErrorReinforcementInfoText(),
                    Texts.ModuleDescriptionText(),
                    System.Windows.Forms.MessageBoxButtons.YesNo);
            }
            // Answering No records an empty NoInfo message; otherwise nothing is recorded.
            if (vResult==System.Windows.Forms.DialogResult.No) {
                ((WallReinforcementExtension) ThisExtension).AddErrorMessage("", REXErrorLevel.NoInfo );
            }
        }

        /// <summary>
        /// Method splits the wall face by the openings into rectangles
        /// </summary>
        private void BuildContourGrid() {
            ParamSection   RebarDescription_cut_along=HostSource.GetFirstSection(REXSectionTypeCut.ALONG);
            ElementSectionSet     rein_Wall=HostSource.GetFirstSections();
            int            num0=-1;
            // One X and one Z line per wall edge plus two per opening, so one opening gives 4
            // lines in each direction.
            double[] txArrayData = new double[2 +rein_Wall.CountActiveGroups()*2];
            double[] bzArrayData = new double[2 +rein_Wall.CountActiveGroups()*2];
            // The bounding box gives minimum X, Y, Z at 0–2 and maximum at 3–5; only X and Z are
            // used.
            double[] ret     =GeometryMath.BoundingBox(RebarDescription_cut_along.dblContourFaceCoord);
            num0++; txArrayData[num0]=ret[0]; bzArrayData[num0]=ret[2];
            num0++; txArrayData[num0]=ret[3]; bzArrayData[num0]=ret[5];

            for (int index=0; index < rein_Wall.CountActiveGroups()  ; index++) {

                ParamSection  RebarDescription_window_cut_along=rein_Wall.GetParamSection(index,REXSectionTypeCut.ALONG);
                double[]         new_val=       GeometryMath.BoundingBox(RebarDescription_window_cut_along.dblContourFaceCoord);


                // Opening boxes are clamped into the wall box, and edges within K19 of a wall edge
                // snap onto it, so openings on the wall edge add no thin strips.
                if (new_val[0]<ret[0] || Math.Abs(new_val[0] - ret[0])<K19) {
                    new_val[0]=ret[0];
                }
                if (new_val[2]<ret[2] || Math.Abs(new_val[2] - ret[2])<K19) {
                    new_val[2]=ret[2];
                }
                if (new_val[3]>ret[3] || Math.Abs(new_val[3] - ret[3])<K19) {
                    new_val[3]=ret[3];
                }
                if (new_val[5]>ret[5] || Math.Abs(new_val[5] - ret[5])<K19) {
                    new_val[5]=ret[5];
                }
                num0++; txArrayData[num0]=new_val[0]; bzArrayData[num0]=new_val[2];

                num0++; txArrayData[num0]=new_val[3]; bzArrayData[num0]=new_val[5];
            }
            // Sorting the lines makes consecutive values the edges of one cell, with rows by Z and
            // columns by X.
            GeometryMath.SortArray(ref  txArrayData);
            GeometryMath.SortArray(ref  bzArrayData);


            GridCell[,] new_rebar_work_on_cut_along=new GridCell[bzArrayData.Length - 1,txArrayData.Length-1];
            for (int index1=0;index1 <bzArrayData.Length-1 ;index1++) {
                for (int index2=0;index2<txArrayData.Length-1 ;index2++) {
                    new_rebar_work_on_cut_along[index1,index2]=new GridCell();
                    new_rebar_work_on_cut_along[index1,index2].StartPoint=new XYZ(txArrayData[index2],bzArrayData[index1],0d);
                    new_rebar_work_on_cut_along[index1,index2].EndPoint=new XYZ(txArrayData[index2+1],bzArrayData[index1+1],0d);
                    // A cell of zero width or height, from duplicate lines, is marked as used in
                    // both directions and never starts a strip.
                    if (Math.Abs(new_rebar_work_on_cut_along[index1,index2].StartPoint.X - new_rebar_work_on_cut_along[index1,index2].EndPoint.X)<K19 ||
                        Math.Abs(new_rebar_work_on_cut_along[index1,index2].StartPoint.Y - new_rebar_work_on_cut_along[index1,index2].EndPoint.Y)<K19) {
                        new_rebar_work_on_cut_along[index1,index2].IsColumnMerged=true;
                        new_rebar_work_on_cut_along[index1,index2].IsRowMerged=true;
                    }
                    // cells lying inside an opening are not reinforced
                    for (int index=0; index < rein_Wall.CountActiveGroups()  ; index++) {
                        ParamSection  local_cut_along=rein_Wall.GetParamSection(index,REXSectionTypeCut.ALONG);
                        XYZArray dbl_contour_along_word_cs=GeometryMath.InverseTransformPoints(local_cut_along.rvtContourFaceCoord, RebarDescription_cut_along.transformFace);
                        // A cell is excluded only when both of its corners lie inside an opening
                        // contour; in the example the middle cell is.
                        if (GeometryMath.IsPointInPolygon(dbl_contour_along_word_cs, new_rebar_work_on_cut_along[index1,index2].StartPoint)  &&  GeometryMath.IsPointInPolygon(dbl_contour_along_word_cs, new_rebar_work_on_cut_along[index1,index2].EndPoint)) {
                            new_rebar_work_on_cut_along[index1,index2].IsRowMerged     = true;
                            new_rebar_work_on_cut_along[index1,index2].IsColumnMerged= true;
                        }
                    }
                }
            }
            // Both lists are rebuilt from the new grid; stale strips from an earlier call are
            // dropped.
            m_vListContourFace.Clear();
            m_vWholeGeomFaceCoord.Clear();
            for (int index1=0; index1 <=new_rebar_work_on_cut_along.GetUpperBound(0) ;index1++) {
                for (int index2 =0; index2 <=new_rebar_work_on_cut_along.GetUpperBound(1); index2++) {
                    // Each free cell starts a horizontal strip, and MergeRowCells marks the cells
                    // it absorbs so they start no other strip.
                    if (!new_rebar_work_on_cut_along[index1,index2].IsRowMerged) {
                        GridCell geom_2d;
                        geom_2d=new GridCell();
                        MergeRowCells(geom_2d, new_rebar_work_on_cut_along,index1,index2);
                        if (geom_2d.IsRowMerged) {
                            m_vListContourFace.Add(geom_2d);
                        }
                    }
                }
            }
            // Second pass: free cells by the column flag start vertical strips through
            // MergeColumnCells.
            for (int index2=0; index2 <=new_rebar_work_on_cut_along.GetUpperBound(0) ;index2++) {
                for (int index1 =0; index1 <=new_rebar_work_on_cut_along.GetUpperBound(1); index1++) {
                    if (!new_rebar_work_on_cut_along[index1,index2].IsColumnMerged) {
                        GridCell geom_2d;
                        geom_2d=new GridCell();
                        MergeColumnCells(geom_2d, new_rebar_work_on_cut_along,index1,index2);
                        if (geom_2d.IsColumnMerged) {
                            m_vWholeGeomFaceCoord.Add(geom_2d);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the run of free cells in row index1 around column index3, stops at wide excluded
        /// cells, then grows upward through rows whose run has the same X extent.
        /// </summary>
        private void MergeRowCells(GridCell geom_2d, GridCell[,] arrayList, int index1, int  index3) {
            int startIndex=index3;
            int endIndex= index3;
            for (int index2=index3; index2 <=arrayList.GetUpperBound(1); index2++) {
                // Excluded cells of zero width do not stop the run, so duplicate X lines do not
                // split a strip.
                if (IsRowBoundary(arrayList[index1,index2])) {
                    endIndex= index2-1;
                    break;
                }
                if (index2==arrayList.GetUpperBound(1)) {
                    endIndex=index2 ;
                    break;
                }
            }
            for (int index2=index3; index2 >=0;  index2--) {
                if (IsRowBoundary(arrayList[index1,index2])) {
                    startIndex=index2 + 1;
                    break;
                } 
                if (index2==0) {
                    startIndex=index2  ;
                    break;
                }
            }
            // Set only in the recursive calls; the first call goes to the else branch and fixes
            // the strip's X extent.
            if (geom_2d.IsRowMerged) {
                // A higher row joins only when its run starts and ends at the same X within K2;
                // otherwise the strip stays as it is.
                if (Math.Abs(geom_2d.StartPoint.X - arrayList[index1,startIndex].StartPoint.X)<K2  && Math.Abs(geom_2d.EndPoint.X - arrayList[index1,endIndex].EndPoint.X) < K2) {
                    if (geom_2d.StartPoint.Y > arrayList[index1,startIndex].StartPoint.Y) {
                        geom_2d.StartPoint.Y= arrayList[index1,startIndex].StartPoint.Y;
                    }
                    if (geom_2d.EndPoint.Y < arrayList[index1,startIndex].EndPoint.Y) {
                        geom_2d.EndPoint.Y=arrayList[index1,startIndex].EndPoint.Y;
                    }
                    // Joined cells are marked so the outer loop starts no new strip at them.
                    for (int index=startIndex; index <=  endIndex; index++) {
                        arrayList[index1,index].IsRowMerged=true;
                    }
                    // In the example the bottom row gives one strip from 0 to 4, and its run in
                    // row 1 stops at the opening, so the strip stays one row high.
                    if ((index1+1) <= arrayList.GetUpperBound(0) && !arrayList[index1+1,index3].IsRowMerged) {
                        MergeRowCells(geom_2d, arrayList, index1+1, index3); 
                    }
                }
            } else {
                for (int index=startIndex; index <=  endIndex; index++) {
                    arrayList[index1,index].IsRowMerged=true;
                }
                // The strip starts as copies of the run's end corners, so later changes do not
                // touch the cells.
                geom_2d.StartPoint=new XYZ(arrayList[index1,startIndex].StartPoint);
                geom_2d.EndPoint=new XYZ(arrayList[index1,endIndex].EndPoint);
                geom_2d.IsRowMerged=true;
                if ((index1+1) <= arrayList.GetUpperBound(0) && !arrayList[index1+1,index3].IsRowMerged) {
                    MergeRowCells(geom_2d, arrayList, index1+1, index3); 
                }
            }
        }

        /// <summary>
        /// Same as MergeRowCells with rows and columns swapped: runs go along a column, and the
        /// strip grows into the next columns whose run has the same Y extent.
        /// </summary>
        private void MergeColumnCells(GridCell geom_2d, GridCell[,] arrayList,int value2, int value1) {
            int startIndex=value2;
            int endIndex= value2;
            for (int index1=value2; index1 <=arrayList.GetUpperBound(0); index1++) {
                if (IsColumnBoundary(arrayList[index1,value1])) {
                    endIndex= index1-1;
                    break;
                }
                if (index1==arrayList.GetUpperBound(0)) {
                    endIndex=index1 ;
                    break;
                }
            }
            for (int index1=value2; index1 >=0;  index1--) {
                if (IsColumnBoundary(arrayList[index1,value1])) {
                    startIndex=index1 + 1;
                    break;
                } 
                if (index1==0) {
                    startIndex=index1  ;
                    break;
                }
            }
            if (geom_2d.IsColumnMerged) {
                // A neighbouring column joins only when its run spans the same Y range within K2.
                if (Math.Abs(geom_2d.StartPoint.Y - arrayList[startIndex,value1].StartPoint.Y)<K2  && Math.Abs(geom_2d.EndPoint.Y - arrayList[endIndex,value1].EndPoint.Y) < K2) {
                    if (geom_2d.StartPoint.X > arrayList[startIndex,value1].StartPoint.X) {
                        geom_2d.StartPoint.X= arrayList[startIndex,value1].StartPoint.X;
                    }
                    if (geom_2d.EndPoint.X < arrayList[startIndex,value1].EndPoint.X) {
                        geom_2d.EndPoint.X=arrayList[startIndex,value1].EndPoint.X;
                    }
                    for (int index=startIndex; index <=  endIndex; index++) {
                        arrayList[index,value1].IsColumnMerged=true;
                    }
                    // Grows to the next column only when the cell at the starting row there is
                    // still free.
                    if ((value1+1) <= arrayList.GetUpperBound(1) && !arrayList[value2,value1+1].IsColumnMerged) {
                        MergeColumnCells(geom_2d, arrayList, value2, value1+1); 
                    }
                }
            } else {
                for (int index=startIndex; index <=  endIndex; index++) {
                    arrayList[index,value1].IsColumnMerged=true;
                }
                geom_2d.StartPoint=new XYZ(arrayList[startIndex,value1].StartPoint);
                geom_2d.EndPoint=new XYZ(arrayList[endIndex,value1].EndPoint);
                geom_2d.IsColumnMerged=true;
                if ((value1+1) <= arrayList.GetUpperBound(1) && !arrayList[value2,value1+1].IsColumnMerged) {
                    MergeColumnCells(geom_2d, arrayList, value2, value1+1); 
                }
            }
        }

        /// <summary>
        /// A row run stops only at an excluded cell with real width; zero-width cells are passed
        /// over.
        /// </summary>
        private bool IsRowBoundary(GridCell geom_2d) {
            return geom_2d.IsRowMerged && Math.Abs(geom_2d.StartPoint.X - geom_2d.EndPoint.X) > K19;
        }

        /// <summary>
        /// A column run stops only at an excluded cell with real height; zero-height cells are
        /// passed over.
        /// </summary>
        private bool IsColumnBoundary(GridCell geom_2d) {
            return geom_2d.IsColumnMerged && Math.Abs(geom_2d.StartPoint.Y - geom_2d.EndPoint.Y) > K19;
        }

        #endregion
    }
}
