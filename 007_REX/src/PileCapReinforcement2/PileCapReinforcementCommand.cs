/*
 * Builds reinforcement for selected pile caps (structural footings), from checking the selection
 * through to placing bars and recording their ids on each cap. GetSelectedCaps and
 * CheckSelectedCaps fill PileHosts and load bar types into RebarModel, which shares that host set.
 * OnCreate reloads stored data and sorts rebars already in the document into existingRebars,
 * orphanRebars and newRebars. OnRun deletes the listed rebars, fills GeomParam, ReinforcementData
 * and SteelData, builds a ReinfObject, and then either hands it to an external calculation or
 * creates the bars and saves their ids. ReadGeometry must run before FillGeometryInfo, because
 * only ReadGeometry refills meshRowsX and meshRowsY.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using System.Windows.Forms;
using REX.Common;
using Autodesk.REX.Common;
using REX.DReinfPileCap;
using REX.Common.Geometry;
using REX.Common.Revit.Geometry;
using REX.Common.Revit.Parameters;
using Autodesk.Revit.Symbols;
using Autodesk.Revit.Structural.Enums;
using REX.Common.Robot.Design;
using Autodesk.Revit.Parameters;
using ErrorData;
using App.Geometry;
using OuYdF6RpIxqxZRPthDH;
using StructuralSections;
using PileCapReinforcementData = PileCapReinforcement4.PileCapReinforcementData;

namespace PileCapReinforcement2
{
    /// <summary>
    /// Main generation procedure
    /// </summary>
    internal class PileCapReinforcementCommand : REXExtensionObject, IReinforcementHandler
    {
        /// <summary>
        /// Minimal length for Segment
        /// </summary>
        const double MinSegmentLength = 0.00001;
        /// <summary>
        /// Check area for common (in,out) points area round
        /// </summary>
        const double PointTolerance = 0.0001;

        /// <summary>
        /// Data about geometry pile cap
        /// </summary>
        protected PileHostSet PileHosts;
        /// <summary>
        /// Data about reinforcement pile cap
        /// </summary>
        protected RebarLibrary RebarModel;
        /// <summary>
        /// Show progress window
        /// </summary>
        protected bool ShowProgress;
        /// <summary>
        /// Progress steps count
        /// </summary>
        protected int TotalBarCount;
        /// <summary>
        /// Active document
        /// </summary>
        protected Autodesk.Revit.Document Document;
        /// <summary>
        /// Pile rows along X
        /// </summary>
        private List<double[,]> meshRowsX;
        /// <summary>
        /// Pile rows along Y
        /// </summary>
        private List<double[,]> meshRowsY;
        /// <summary>
        /// Rebars to delete by Generation1
        /// </summary>
        private List<Rebar> existingRebars;
        /// <summary>
        /// Rebars to delete by Generation2
        /// </summary>
        private List<Rebar> orphanRebars;
        /// <summary>
        /// Rebars to delete manual
        /// </summary>
        private List<Rebar> newRebars;
        /// <summary>
        /// Imperial units
        /// </summary>
        private bool isImperial;
        /// <summary>
        /// Revit iterator
        /// </summary>
        private ElementIterator elementIterator;
        /// <summary>
        /// Selected elements
        /// </summary>
        private ElementSet selection;
        /// <summary>
        /// Used by LoadExistingRebars, CollectRebarsForHost and CollectRebarsForElement to look up
        /// rebars in the active document from their stored id values.
        /// </summary>
        private ExternalCommandData commandData;
        /// <summary>
        /// Reads the document, its element iterator and the selection once, and every later event
        /// uses them. RebarModel gets the same PileHostSet that GetSelectedCaps and
        /// CheckSelectedCaps fill later, so both objects always refer to one group of hosts.
        /// </summary>
        public PileCapReinforcementCommand(REXExtension Extension)
            : base(Extension)
        {
            commandData = Extension.Revit.CommandData();
            elementIterator = commandData.Application.ActiveDocument.Elements;
            selection = commandData.Application.ActiveDocument.Selection.Elements;
            Document = commandData.Application.ActiveDocument;
            meshRowsX = new List<double[,]>();
            meshRowsY = new List<double[,]>();
            existingRebars = new List<Rebar>();
            orphanRebars = new List<Rebar>();
            newRebars = new List<Rebar>();
            RebarModel = new RebarLibrary(Extension);
            PileHosts = new PileHostSet(Extension, HostCategory.PileCap);
            // FormatForCulture chooses between the metric and imperial bar labels from this flag.
            // FormatCoverName reads the unit system from the context instead.
            isImperial = false;
            // While true, DeleteRebars and GenerateRebars open the progress window, and OnRun and
            // StartExternalCalculation hide or set it up.
            ShowProgress = true;
            // This binding must come before any RebarModel call that works on hosts, such as
            // LoadTypes in CheckSelectedCaps.
            RebarModel.SetHosts(PileHosts);
        }
        
        #region Event

        /// <summary>
        /// OnCreate
        /// </summary>
        public virtual void OnCreate()
        {
            // Goes false once HandleInvalidData returns false. Later hosts with damaged or new
            // data then skip the handler and go on to the next host.
            bool canContinue = true;
            PileCapExtension thisExtension = (PileCapExtension)this.ThisExtension;
            // CheckSelection has already reported the reason when it returns false, so nothing
            // else is done. When it returns true, PileHosts holds the valid caps that the loop
            // below walks.
            if (CheckSelection())
            {
                // One state per host, in PileHosts order. ClassifyRebar and ConfirmOrphanRebars
                // read this array with the same index i, so it must stay in step with PileHosts.
                REXParameter.ParameterState[] hostParamState = new REXParameter.ParameterState[PileHosts.HostCount()];
                for (int i = 0; i < PileHosts.HostCount(); i++)
                {
                    Element hosttoback = PileHosts.GetHost(i);
                    // The state is taken before LoadFromHost. It shows what the cap carried before
                    // this run.
                    hostParamState[i] = thisExtension.Revit.Parameters.State(hosttoback);
                    List<Element> extensionElements = new List<Element>();
                    List<string> extensionsId = ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(hosttoback, ref extensionElements);
                    // Only caps that already carry this extension's id try to reload stored data.
                    // Other caps keep their state and are handled later by
                    // ValidateRebarParameters.
                    if (extensionsId.Contains(ThisApplication.Context2.Extension.Name))
                    {
                        // A failed load is classified by the status the data object reports. A
                        // successful load goes straight on to the next host.
                        if (!thisExtension.Revit.Parameters.LoadFromHost(hosttoback))
                        {
                            if (thisExtension.GetData().Status == REXExtensionData.OperationStatus.OperationStatusNewExtension
                                || thisExtension.GetData().Status == REXExtensionData.OperationStatus.OperationStatusErrorData)
                            {        //data got is damaged or reinforcement is new
                                // The handler runs only while every earlier call allowed
                                // continuing. When it returns true, the method returns at once and
                                // ValidateRebarParameters is not reached for this selection.
                                if (canContinue)
                                {
                                    canContinue = thisExtension.HandleInvalidData();
                                }
                                if (canContinue)
                                {
                                    return;
                                } 
                            }
                            else if (thisExtension.GetData().Status == REXExtensionData.OperationStatus.OperationStatusDiffrentGeometry)
                            {
                                thisExtension.ReportMessage(REX.DReinfPileCap.Resources.Strings.Texts.ErrorCheckGeomText(), REXErrorLevel.warning);
                                return;
                            }
                            else if (thisExtension.GetData().Status == REXExtensionData.OperationStatus.OperationStatusDiffrentParams)
                            {
                                thisExtension.ReportMessage(REX.DReinfPileCap.Resources.Strings.Texts.ErrorCheckReinfText(), REXErrorLevel.warning);
                                return;
                            }
                        }
                    }
                }
                // Runs only when every host passed the checks above. It sorts rebars into the
                // delete lists and may ask about orphans.
                ValidateRebarParameters(hostParamState);
            }
        }

        /// <summary>
        /// Before making geometry
        /// </summary>
        /// <param name="saveEnable"> True if its ok</param>
        public virtual bool OnDataLoaded(bool saveEnable)
        {
            PileCapExtension thisExtension = (PileCapExtension)(this.ThisExtension);
            // With saveEnable false, IsSameGeometry is not called, so the stored PileCapGeometry
            // is not refreshed. When it is called, it always overwrites the stored geometry with a
            // fresh read, whether or not the two matched.
            if (saveEnable && IsSameGeometry(thisExtension.GetData()))
            {
                // Each layer is checked so the dialogs open on values that fit the current
                // geometry.
                thisExtension.GetData().Geometry.Validate();
                thisExtension.GetData().MainBar.Validate();
                thisExtension.GetData().Mesh.Validate();
                thisExtension.GetData().Shear.Validate();
                thisExtension.GetData().Cross.Validate();
                return true;
            }
            // Any mismatch or a disabled save is reported at the catched level, and the caller
            // gets false.
            thisExtension.ReportMessage(REX.DReinfPileCap.Resources.Strings.Texts.ErrorLoadFilesDataText(), REXErrorLevel.catched);
            return false;
        }

        /// <summary>
        /// Init params
        /// </summary>
        public virtual void OnSetDialogs()
        {
            PileCapExtension thisExtension = (PileCapExtension)(this.ThisExtension);
            // Resets or keeps the stored layers, rebuilds the bar, hook and cover catalogs, and
            // stores a snapshot of the hosts.
            InitDialogs(thisExtension.GetData());
        }
        /// <summary>
        /// Main generation
        /// </summary>
        public virtual new void OnRun()
        {
            PileCapExtension thisExtension = (PileCapExtension)(this.ThisExtension);
            // Pile and cap types come from the geometry stored in the data, as set by ReadGeometry
            // through IsSameGeometry or ResetGeometry.
            REX.DReinfPileCap.TypePile pileType = thisExtension.GetData().PileCapGeometry.PileType;
            REX.DReinfPileCap.TypePileCap capType = thisExtension.GetData().PileCapGeometry.ReinfType;
            // At the demo level only one of two cases may run: circular piles with a
            // RectangleAllReinf cap, or a cap with 4, 5 or 9 piles. For example, six rectangular
            // piles show the demo message and return. Six circular piles with RectangleAllReinf go
            // on.
            if (thisExtension.System.Level == REXLevel.demo)
            {
                if (pileType != REX.DReinfPileCap.TypePile.Circle || capType != REX.DReinfPileCap.TypePileCap.RectangleAllReinf)
                {
                    if ((thisExtension.GetData().PileCapGeometry.PileCount != 4)
                        && (thisExtension.GetData().PileCapGeometry.PileCount != 5)
                        && (thisExtension.GetData().PileCapGeometry.PileCount != 9))
                    {
                        System.Windows.Forms.MessageBox.Show(
                            ThisApplication.GetExtension().GetWindowForParent(),
                            REX.DReinfPileCap.Resources.Strings.Texts.DemoVersionInfoText(),
                            REX.DReinfPileCap.Resources.Strings.Texts.ModuleDescriptionText(),
                            MessageBoxButtons.OK);
                        return;
                    }
                }
            }
            // Every deletion and generation step runs inside this using block. It is disposed on
            // the early return after the external calculation too.
            using (SuspendUpdating su = new SuspendUpdating(Document))
            {

            //Delete not working hosted rebars and calculate how much to delete by parameters
            if (thisExtension.ExtensionContext.Control.RunContext != "RCad")
            {
                DeleteRebars(thisExtension);
            }
            // Starts as null. FindOrAddBar grows it by one entry for each distinct bar, together
            // with steelInfo.Bars.
            Rcad.Common.RCAD_DB_Bar[] steelBarsBase = null;

            SteelData steelInfo;
            steelInfo = default(SteelData);
            VectorArrays.VectorArrayMath vectorMath = new VectorArrays.VectorArrayMath();
            GeomParam geomInfo;
            geomInfo = default(GeomParam);
            ReinforcementData reinfInfo;
            reinfInfo = default(ReinforcementData);
            // Order matters. FillGeometryInfo sets the cover types on PileHosts and reads
            // meshRowsX. The three calls after it each add bar definitions through FindOrAddBar
            // and store the returned indices in reinfInfo.
            FillGeometryInfo(ref geomInfo, ref reinfInfo, ref vectorMath, thisExtension);
            FillMeshInfo(ref reinfInfo, ref steelInfo, ref steelBarsBase, thisExtension);
            FillShearInfo(ref reinfInfo, ref steelInfo, ref steelBarsBase, thisExtension);
            FillCrossInfo(ref reinfInfo, ref steelInfo, ref steelBarsBase, thisExtension);

            //Convert to XYZ list
            SectionStressBuilder pointSpecialMain = new SectionStressBuilder(geomInfo, reinfInfo, steelInfo);
            // The built ReinfObject holds MainBars, Stirrups and PileBars. Each item's BarIndex
            // points into steelInfo.Bars.
            ReinfObject profilesOut = pointSpecialMain.Build();

            //Begin generation
            if (StartExternalCalculation(geomInfo, profilesOut, steelInfo, steelBarsBase, thisExtension))
            {
                thisExtension.System.SystemBase.Tools.Prograss.Hide();
                return; //if full recalc for RCAD            
            }

            // Detailed data skips bar creation. SaveRebarsToHosts still runs, so the hosts store
            // the ids of whatever rebars RebarModel reports.
            if (!thisExtension.GetData().IsDetailed)
            {
                GenerateRebars(profilesOut, reinfInfo, steelInfo, steelBarsBase, thisExtension);
            }
            // Runs after generation even if GenerateRebars caught an exception, so any bars
            // created before the failure are still recorded.
            SaveRebarsToHosts(thisExtension);
            if (ShowProgress)
            { 
                thisExtension.System.SystemBase.Tools.Prograss.Hide();
            } 
            }
        }

        /// <summary>
        /// OnClear
        /// </summary>
        public virtual bool OnClear()
        {
            PileCapExtension thisExtension = (PileCapExtension)(this.ThisExtension);
            // GetSelectedCaps also clears PileHosts, and this method does not refill it. The loop
            // works only from the returned list of footing instances.
            List<FamilyInstance> selectedCaps = GetSelectedCaps();
            // One entry per selected cap, filled in the loop.
            REX.Common.REXParameter.ParameterState[] hostParamState = new REXParameter.ParameterState[selectedCaps.Count];
            for (int i = 0; i < selectedCaps.Count; i++)
            {
                Element hosttoback = selectedCaps[i];

                hostParamState[i] = thisExtension.Revit.Parameters.State(hosttoback);
                List<Element> extensionElements = new List<Element>();
                List<string> extensionsId = ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(hosttoback, ref extensionElements);
                if (extensionsId.Contains(ThisApplication.Context2.Extension.Name))
                {
                    // LoadCount is reset before each cap's data is loaded.
                    thisExtension.GetData().LoadCount = 0;
                    // A successful load fills ItemLists with the cap's stored rebar ids.
                    // CollectRebarsForHost then adds those rebars, still hosted by this cap, to
                    // existingRebars.
                    if (thisExtension.Revit.Parameters.LoadFromHost(hosttoback))
                    {
                        CollectRebarsForHost(thisExtension.GetData(), hosttoback);
                    }
                    // Runs whether or not the load succeeded, so the extension data is removed
                    // from every cap that carried this extension's id.
                    thisExtension.Revit.Parameters.RemoveFromHost(hosttoback);
                }
            }
            // Read after the loop, so it reflects the data of the last cap that was loaded.
            bool isDetailed = thisExtension.GetData().IsDetailed;
            // Counted before DeleteRebars, because DeleteRebars clears both lists.
            int deletedCount = RebarsToDeleteCount();
            //Delete not working hosted rebars and calculate how much to delete by parameters
            DeleteRebars(thisExtension);
            thisExtension.System.SystemBase.Tools.Prograss.Hide();
            // True when any rebar was deleted or the loaded data was marked detailed. False when
            // nothing was cleared.
            return deletedCount != 0 || isDetailed;
        }
        #endregion Event

        #region Props
        /// <summary>
        /// Calc type reinforcement
        /// </summary>
        public virtual REX.DReinfPileCap.TypePileCap GeomReinfType
        {
            // Each read calls ReadGeometry again, which rebuilds meshRowsX and meshRowsY as a side
            // effect.
            get
            { 
                DataGeometry csegeom = ReadGeometry();
                return csegeom.ReinfType;
            }
        }

        /// <summary>
        /// Validates every layer and then replaces the stored geometry with a fresh read of the
        /// current hosts.
        /// </summary>
        public virtual void ResetGeometry()
        {
            PileCapExtension thisExtension = (PileCapExtension)(this.ThisExtension);
            thisExtension.GetData().Geometry.Validate();
            thisExtension.GetData().MainBar.Validate();
            thisExtension.GetData().Mesh.Validate();
            thisExtension.GetData().Shear.Validate();
            thisExtension.GetData().Cross.Validate();
            thisExtension.GetData().PileCapGeometry = ReadGeometry();
       }
        #endregion Props
        #region other methods
        /// <summary>
        /// Clears rebar to delete list
        /// </summary>
        protected void ClearRebarLists()
        {
            // newRebars is left as it is. Only the two lists that DeleteRebars works on are
            // emptied.
            existingRebars.Clear();
            orphanRebars.Clear();
        }
        /// <summary>
        /// Check if selections is valid
        /// </summary>
        protected void ValidateRebarParameters(REX.Common.REXParameter.ParameterState[] hostParamState)
        {
            PileCapExtension thisExtension = (PileCapExtension)(this.ThisExtension);
            // SortRebars always returns true, so the orphan prompt always follows the sort.
            if (SortRebars(hostParamState, thisExtension))
            {  
                ConfirmOrphanRebars(hostParamState);
            }
        }
        /// <summary>
        /// Remove rebars with extension data
        /// </summary>
        protected void PruneNewRebars()
        {
            // Walks the list backwards so that a removal does not shift items that have not been
            // visited yet.
            int count = newRebars.Count - 1;   //removing rebars from already selected
            for (int i = count; i >= 0; i--)
            {
                Element hosttoback = newRebars[i];
                REXParameters parameters = this.ThisExtension.Revit.Parameters;
                // Any rebar whose parameter state is not Missing already carries extension data,
                // so it is dropped. Only rebars with no stored data stay in the list.
                if (hosttoback != null && parameters.State(hosttoback) != REXParameter.ParameterState.Missing)
                {
                    newRebars.Remove(newRebars[i]);
                }
            }
            // Removes from newRebars any rebar that is also in existingRebars, as long as that
            // list is not empty.
            RemoveExistingFromNew();
        }
        /// <summary>
        /// Delete duplicated links
        /// </summary>
        protected void RemoveExistingFromNew()    
        {
            if (existingRebars.Count != 0)
            { 
                // For each existing rebar, only the first matching entry in newRebars is removed,
                // then the inner loop stops.
                for (int i = 0; i < existingRebars.Count; i++)       //removing already selected
                {
                    for (int j = 0; j < newRebars.Count; j++)
                    {
                        // Matching is by element id value, not by object reference, because the
                        // same rebar can come back as different wrapper objects.
                        if (((Autodesk.Revit.Element)existingRebars[i]).Id.Value == ((Autodesk.Revit.Element)newRebars[j]).Id.Value)
                        {
                            newRebars.Remove(newRebars[j]); break;
                        }
                    }
                }
            }    
        }
        /// <summary>
        /// Add rebar hosted by a selected pile cap
        /// </summary>
        protected bool TryAddNewRebar(Rebar surreinf)
        {
            // The rebar is added once, for the first selected cap that hosts it. It returns false
            // for rebars hosted by any other element.
            for (int i = 0; i < PileHosts.HostCount(); i++)
            {
                if ((surreinf.Host.Id.Value == PileHosts.GetHost(i).Id.Value))
                {
                    newRebars.Add(surreinf);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Load saved rebars
        /// </summary>
        protected void LoadExistingRebars()   
        {
            PileCapExtension thisExtension = (PileCapExtension)(this.ThisExtension);
            // ItemLists holds the id values of rebars saved at the last generation. With no
            // catalog, nothing is loaded.
            PileCapReinforcementData.ItemCatalog hostsId = thisExtension.GetData().ItemLists;
            if (hostsId != null)
            {
                for (int i = 0; i < hostsId.SavedIndexCount(); i++)
                {
                    ElementId id = new ElementId();
                    id.Value = hostsId.GetSavedIndex(i);
                    // Ids whose element was deleted, or is not a rebar, give null and are skipped.
                    Rebar rebar = commandData.Application.ActiveDocument.get_Element(ref id) as Rebar;
                    if (rebar != null)
                    {
                        for (int j = 0; j < PileHosts.HostCount(); j++)
                        {
                            // A saved rebar counts only if its host is one of the selected caps.
                            // The break stops it being added twice.
                            if ((rebar.Host.Id.Value == PileHosts.GetHost(j).Id.Value))
                            {
                                existingRebars.Add(rebar);
                                break;       //all for rebar saved
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Check if rebar is hosted by a selected pile cap
        /// </summary>
        protected bool IsHostedByPile(Rebar surreinf)
        {
            // True as soon as any selected cap hosts the rebar.
            for (int j = 0; j < PileHosts.HostCount(); j++)
            {
                if ((surreinf.Host.Id.Value == PileHosts.GetHost(j).Id.Value))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Sort rebars by host parameter state
        /// </summary>
        protected void ClassifyRebar(Rebar surreinf, REXParameter.ParameterState[] hostParamState)
        {
            // Index i links the rebar's host to hostParamState. Rebars hosted outside the
            // selection are ignored.
            for (int i = 0; i < PileHosts.HostCount(); i++)
            {
                if ((surreinf.Host.Id.Value == PileHosts.GetHost(i).Id.Value))
                {
                    // A host with no extension data (Missing) or with other data marks its rebars
                    // as orphans. All other states mark them as existing. Both lists are later
                    // deleted by DeleteRebars.
                    if (hostParamState[i] == REXParameter.ParameterState.Missing || hostParamState[i] == REXParameter.ParameterState.Other)
                    {
                        orphanRebars.Add(surreinf);
                    }
                    else
                    {
                        existingRebars.Add(surreinf);
                    }
                    return;
                }
            }
        }
        /// <summary>
        /// Collect saved rebars of host
        /// </summary>
        protected void CollectRebarsForHost(PileCapReinforcementData reinfData, Element host)   
        {
            // Uses the ids now in reinfData.ItemLists, so it must follow a LoadFromHost that
            // filled them for this host.
            PileCapReinforcementData.ItemCatalog rebarsId = reinfData.ItemLists;
            for (int i = 0; i < rebarsId.SavedIndexCount(); i++)
            {
                ElementId id = new ElementId();
                id.Value = rebarsId.GetSavedIndex(i);
                Rebar rebar = commandData.Application.ActiveDocument.get_Element(ref id) as Rebar;
                if (rebar != null)
                {
                    if (rebar.Host.Id.Value == host.Id.Value)
                    {
                        existingRebars.Add(rebar);   //all for rebar saved
                    }
                }
            }
        }
        /// <summary>
        /// Same lookup as CollectRebarsForHost, but the catalog is taken from the extension's
        /// current data.
        /// </summary>
        protected void CollectRebarsForElement(Element host, PileCapExtension thisApp)
        {
            PileCapReinforcementData.ItemCatalog rebarsId = thisApp.GetData().ItemLists;
            for (int i = 0; i < rebarsId.SavedIndexCount(); i++)
            {
                ElementId id = new ElementId();
                id.Value = rebarsId.GetSavedIndex(i);
                Rebar rebar = commandData.Application.ActiveDocument.get_Element(ref id) as Rebar;
                if (rebar != null)
                {
                    if (rebar.Host.Id.Value == host.Id.Value)
                    {
                        existingRebars.Add(rebar);   //all for rebar saved
                    }
                }
            }
        }
        /// <summary>
        ///  Duplicate denial
        /// </summary>
        protected void AddUniqueInstance(List<FamilyInstance> selectedCaps, FamilyInstance host)
        {
            // Duplicates are found by element id. For example, selecting a cap and a rebar it
            // hosts still adds the cap only once.
            foreach (FamilyInstance oldhost in selectedCaps)
            {
                if (oldhost.Id.Value == host.Id.Value)
                {
                    return;
                }
            }
            selectedCaps.Add(host);
        }
        /// <summary>
        ///  If host material is supported
        /// </summary>
        protected bool HasSupportedMaterial(FamilyInstance host)
        {
            // Only concrete, precast and post-tensioned materials are accepted. Caps of any other
            // material are skipped.
            if (host.Material.Equals(Autodesk.Revit.Structural.Enums.Material.Concrete) || host.Material.Equals(Autodesk.Revit.Structural.Enums.Material.Precast) || host.Material.Equals(Autodesk.Revit.Structural.Enums.Material.PostTensioned))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Check selected pile caps
        /// </summary>
        protected bool CheckSelectedCaps(List<FamilyInstance> selectedCaps)
        {
            // An empty list is reported with ErrorSelectTypeText.
            if (selectedCaps.Count != 0)
            {
                for (int i = 0; i < selectedCaps.Count; i++)
                {
                    // Caps with an unsupported material are skipped without a message. If none are
                    // left, ErrorElementText is reported below.
                    if (HasSupportedMaterial(selectedCaps[i]))
                    {
                        PileHosts.AddHost(selectedCaps[i]);
                    }
                }
                if (PileHosts.HostCount() != 0)
                {
                    // With &&, LoadTypes runs only if LoadGeometry succeeded. Errors from both
                    // objects are added to the extension's errors in either case.
                    bool check = PileHosts.LoadGeometry(true, GeometryWorkerRoute.MainApp) && ((IRebarQuery)RebarModel).LoadTypes();
                    ((PileCapExtension)this.ThisExtension).AddErrors(PileHosts.GetErrors());
                    ((PileCapExtension)this.ThisExtension).AddErrors(RebarModel.GetErrors());
                    // A host set that fails IsValid falls through to ErrorElementText and returns
                    // false, even when both loads succeeded.
                    if (PileHosts.IsValid())
                    {
                        return check;
                    }
                }
                ((PileCapExtension)this.ThisExtension).ReportMessage(REX.DReinfPileCap.Resources.Strings.Texts.ErrorElementText(), REXErrorLevel.catched);
                return false;
            }
            ((PileCapExtension)this.ThisExtension).ReportMessage(REX.DReinfPileCap.Resources.Strings.Texts.ErrorSelectTypeText(), REXErrorLevel.catched);
            return false;
        }
        /// <summary>
        /// Create Real Geometry
        /// </summary>
        protected REX.DReinfPileCap.DataGeometry ReadGeometry()
        {
            // Reads every value that the dialogs and FillGeometryInfo need from the main host and
            // its piles. Pile rows are rebuilt on the way through ReadPilePositions.
            DataGeometry dataGeometry = new DataGeometry();
            REXElement element = PileHosts.GetMainElement();
            IPileGroup piles = PileHosts.GetPiles();
            ParamSection secType = PileHosts.GetSection(REXSectionTypeCut.BASE);
            // The first pile's base section stands for every pile, for both the pile type and the
            // pile dimensions below.
            ParamSection secTypePile = piles.GetSection(0, REXSectionTypeCut.BASE);
            // The bottom level is the Z coordinate of the main element's end point after its
            // transform.
            double[] point = GeometryMath.TransformPoint(element.dblEndPoint, element.dblTransform);
            dataGeometry.BottomLevel = point[2];
            dataGeometry.OutlineCap = secType.dblContourFaceCoord;
            dataGeometry.PileCount = piles.PileCount();
            // One contour per pile, in pile order. FillGeometryInfo copies them by the same index.
            for(int i = 0; i< dataGeometry.PileCount; i++)
            {
                ParamSection sec = piles.GetSection(i, REXSectionTypeCut.BASE);
                dataGeometry.OutlinePile.Add(sec.dblContour);
            }
            // ReadPilePositions fills meshRowsX and meshRowsY and returns false only when there
            // are no piles. A cap without piles gets only-mesh reinforcement.
            if(ReadPilePositions(piles))
            {
                // A RailOut base section is treated as triangular and classified by
                // GetTriangleReinfType. Any other section is treated as rectangular and goes to
                // GetRectangleReinfType.
                if(secType.type == REXSectionType.RailOut)
                {
                    dataGeometry.ReinfType = GetTriangleReinfType(dataGeometry);
                }
                else
                {
                    dataGeometry.ReinfType = GetRectangleReinfType(piles);
                }
            }
            else
            {
                if(secType.type == REXSectionType.RailOut)
                {
                    dataGeometry.ReinfType = REX.DReinfPileCap.TypePileCap.TriangleOnlyMesh;
                }
                else
                {
                    dataGeometry.ReinfType = REX.DReinfPileCap.TypePileCap.RectangleOnlyMesh;
                }
            }
            // Pile sections that are neither Circle nor Lin leave PileType at the value
            // DataGeometry starts with.
            if(secTypePile.type == REXSectionType.Circle)
            {
                dataGeometry.PileType = REX.DReinfPileCap.TypePile.Circle;
            }
            else  if(secTypePile.type == REXSectionType.Lin)
            {
                dataGeometry.PileType = REX.DReinfPileCap.TypePile.Rectangle;
            }

            dataGeometry.SectB = secType.Dimens.h;
            dataGeometry.SectL = secType.Dimens.b;
            Autodesk.Revit.Geometry.XYZArray cuteMulti = secType.rvtContourLocalCoord;
            // The bounding box of the local contour. Element 0 is used as the lower corner and
            // element 1 as the upper corner for the edge distances below.
            Autodesk.Revit.Geometry.XYZArray geomMulti = GeometryMath.BoundingBox(cuteMulti);

            double defB = 0, defE = 0, defSx = 0;  //begin x

            // X rows are sorted by X in SplitPileRows, so the lower bound column holds the
            // leftmost pile and the upper bound the rightmost. For rows at x {0,2} and {0,2} with
            // a box from -0.5 to 2.5: SectSx is 2, SectLx is 0.5 and SectRx is 0.5.
            for (int i = 0; i < meshRowsX.Count; i++)
            {
                double[,] points = meshRowsX[i];
                if (i == 0)
                {
                    defB = points[0, points.GetLowerBound(1)];
                    defE = points[0, points.GetUpperBound(1)];
                    defSx = points[0, points.GetUpperBound(1)] - points[0, points.GetLowerBound(1)];
                }
                else
                {
                    // When the first row has a single pile, its extent is 0. The spacing is then
                    // taken from this row's last X minus the previous row's first X.
                    if (defSx == 0)
                    {
                        double[,] points1 = meshRowsX[i -1];
                        defSx = points[0, points.GetUpperBound(1)] - points1[0, points.GetLowerBound(1)];
                    }
                }
                // defB and defE track the smallest first X and the largest last X over all rows.
                // These give the edge distances to the box.
                if (points[0,points.GetLowerBound(1)] < defB)
                {
                    defB = points[0, points.GetLowerBound(1)];
                }
                if (points[0, points.GetUpperBound(1)] > defE)
                {
                    defE = points[0, points.GetUpperBound(1)];
                }
            }
            dataGeometry.SectSx = defSx;    //sect parameters x coord
            dataGeometry.SectLx = defB - geomMulti[0].X;
            dataGeometry.SectRx = geomMulti[1].X - defE;

            // Repeats the X pass for Y rows, using coordinate row 1 and the same three variables,
            // which are re-seeded at i == 0.
            for (int i = 0; i < meshRowsY.Count; i++)
            {
                double[,] points = meshRowsY[i];
                if (i == 0)
                {
                    defB = points[1, points.GetLowerBound(1)];
                    defE = points[1, points.GetUpperBound(1)];
                    defSx = points[1, points.GetUpperBound(1)] - points[1, points.GetLowerBound(1)];
                }
                else
                {
                    if (defSx == 0)
                    {
                        double[,] points1 = meshRowsY[i - 1];
                        defSx = points[1, points.GetUpperBound(1)] - points1[1, points.GetLowerBound(1)];
                    }
                }
                if (points[1, points.GetLowerBound(1)] < defB)
                {
                    defB = points[1, points.GetLowerBound(1)];
                }
                if (points[1, points.GetUpperBound(1)] > defE)
                {
                    defE = points[1, points.GetUpperBound(1)];
                }
            }
            dataGeometry.SectSy = defSx;   //sect parameters y coord
            dataGeometry.SectLy = defB - geomMulti[0].Y;
            dataGeometry.SectRy = geomMulti[1].Y - defE;
            dataGeometry.SectH = PileHosts.GetHeight();
            //pile parameters
            dataGeometry.SectRc = secTypePile.Dimens.rad;
            
            // Width and height are read only for piles with no radius. Circular piles keep the
            // DataGeometry defaults for SectHc and SectBc.
            if (dataGeometry.SectRc == 0)
            {
                dataGeometry.SectHc = secTypePile.Dimens.h;
            }
            if (dataGeometry.SectRc == 0)
            {
                dataGeometry.SectBc = secTypePile.Dimens.b;
            }

            // With no piles, ReadPilePositions leaves the row lists as they were. Whatever the
            // loops worked out from them is replaced by zeros here.
            if (dataGeometry.PileCount == 0)
            {
                dataGeometry.SectLx = 0;
                dataGeometry.SectLy = 0;
                dataGeometry.SectRx = 0;
                dataGeometry.SectRy = 0;
                dataGeometry.SectSx = 0;
                dataGeometry.SectSy = 0;
            }
            return dataGeometry;
        }
        /// <summary>
        /// Fill combobox params of bar by standart types
        /// </summary>
        protected void LoadRebarTypeLists()
        {
            PileCapExtension thisExtension = (PileCapExtension)(this.ThisExtension);

            // Builds the catalogs from the types that RebarModel and PileHosts loaded in
            // CheckSelectedCaps, after clearing the three catalog lists.
            ReadOnlyCollection<RebarBarType> barTypes = RebarModel.GetBarTypes();
            ReadOnlyCollection<RebarHookType> hookTypes = RebarModel.GetHookTypes();
            ReadOnlyCollection<RebarCoverType> protectTypes = PileHosts.GetCoverTypes();
            thisExtension.GetData().ItemLists.ClearBarEntries();
            thisExtension.GetData().ItemLists.ClearGeometryItems();
            thisExtension.GetData().ItemLists.ClearMaterialItems();
            for (int i = 0; i < barTypes.Count; i++)
            {
                MaterialData steelExt3 = ((IRebarQuery)RebarModel).GetSteelGrade(barTypes[i]);
                // A bar type with no steel grade, or a grade with an empty name, gets a
                // placeholder material named FormTypeMaterialNullText. FindOrAddBar later swaps
                // that name for the steel name of the bar type.
                if (null == steelExt3 || steelExt3.GetName() == "")    //check if revit element other than REX
                {
                    steelExt3 = new MaterialData();
                    steelExt3.SetName(REX.DReinfPileCap.Resources.Strings.Texts.FormTypeMaterialNullText());
                }
                // The bend diameter of the bar type is used for all three bend values of the
                // entry.
                BarBendingDefinition steelParam = new BarBendingDefinition(RebarModel.GetBendDiameter(barTypes[i]), RebarModel.GetBendDiameter(barTypes[i]), RebarModel.GetBendDiameter(barTypes[i]), steelExt3);
                BarCatalogEntry steelMain = new BarCatalogEntry(((Element)barTypes[i]).Name, RebarModel.GetDiameter(barTypes[i]), steelParam);
                thisExtension.GetData().ItemLists.AddBarEntry(steelMain);
            }
            // Entry 0 of the geometry catalog is the "none" item, with zero angle and zero
            // extension. Entry i then matches hookTypes[i - 1], which is why the loop starts at 1.
            GeometryCatalogItem radiElemt = new GeometryCatalogItem(REX.DReinfPileCap.Resources.Strings.Texts.ComboNullText(), 0, 0);
            thisExtension.GetData().ItemLists.AddGeometryItem(radiElemt);
            for (int i = 1; i <= hookTypes.Count; i++)
            {
                radiElemt = new GeometryCatalogItem(((Element)hookTypes[i - 1]).Name, ((IRebarQuery)RebarModel).GetHookAngle(hookTypes[i - 1]), RebarModel.GetHookExtension(hookTypes[i - 1]));
                thisExtension.GetData().ItemLists.AddGeometryItem(radiElemt);
            }
            // Cover names of the main element for the current, opposite and bottom sides. Matching
            // catalog entries become the default covers of the layers below.
            string protectCurType = PileHosts.GetCoverName(PileHosts.GetMainElement(), CoverSide.Current);
            string protectOpos = PileHosts.GetCoverName(PileHosts.GetMainElement(), CoverSide.Opposite);
            string protectBot = PileHosts.GetCoverName(PileHosts.GetMainElement(), CoverSide.Bottom);
            for (int i = 0; i < protectTypes.Count; i++)
            {
                // The cover distance is converted to base length units before it is stored.
                CoverDefinition param = new CoverDefinition(((Element)protectTypes[i]).Name, UnitConverter.ToBaseLength(ThisContext, protectTypes[i].CoverDistance));
                thisExtension.GetData().ItemLists.AddMaterialItem(param);
                // Names are compared exactly. If no cover type matches a side, that layer keeps
                // the cover item it had.
                if (param.GetName() == protectCurType)
                {
                    thisExtension.GetData().MainBar.MaterialItem = param;
                }
                if (param.GetName() == protectBot)
                {
                    thisExtension.GetData().MainBar.SecondMaterialItem = param;
                }
                if (param.GetName() == protectOpos)
                {
                    thisExtension.GetData().Mesh.MaterialItem = param;
                }
            }
        }
        /// <summary>
        /// Generate rebars in the model
        /// </summary>
        private void GenerateRebars(ReinfObject profilesOut, ReinforcementData reinfInfo, SteelData cseInfo, Rcad.Common.RCAD_DB_Bar[] steelBarsBase, 
            PileCapExtension thisApp)
        {
            // These locals are reused for every bar. GetEndTypes overwrites both end types before
            // each create call.
            RebarBarType steel1Type = null;
            RebarHookType kit11Type = null;
            RebarHookType kit12Type = null;
            BarEndType rebarCoatTypeH = BarEndType.None;
            BarEndType rebarCoatTypeB = BarEndType.None;
            try
            {   //calculate max progress vol
                // The step count is for one host. It is multiplied by the host count for the
                // window maximum.
                TotalBarCount = CountProgressSteps(profilesOut);
                if (ShowProgress)
                {
                    RebarModel.EnableProgress(true);
                    int extMax = TotalBarCount * PileHosts.HostCount();
                    thisApp.System.SystemBase.Tools.Prograss.Show(extMax);
                    thisApp.System.SystemBase.Tools.Prograss.Header = REX.DReinfPileCap.Resources.Strings.Texts.ProgressHeaderText();
                    thisApp.System.SystemBase.Tools.Prograss.Text = REX.DReinfPileCap.Resources.Strings.Texts.ProgressGeneratedText();
                    thisApp.System.SystemBase.Tools.Prograss.Steps = extMax;
                }

                // The set handle returned by CreateHookedSet or CreateStirrupSet. The AddHookedBar
                // and AddStirrupBar calls that follow attach the extension bars to that set.
                int ok = 0;
                // One success flag per bar group. Each group reports its own warning, and the flag
                // is reset before the next group.
                bool bSussesGenerate = true;

                #region MAIN_GENERATION_STEEL_BASE

                if (profilesOut.MainBars != null)
                {
                    for (int i = 0; i < profilesOut.MainBars.Count; i++)
                    {
                        // MainBars can hold hooked bars and stirrup bars. Each item is tested for
                        // both with as, and only one test succeeds.
                        HookedBar geomSect = profilesOut.MainBars[i] as HookedBar;
                        StirrupBar geom2Sect = profilesOut.MainBars[i] as StirrupBar;
                        if (geomSect != null)
                        {
                            // BarIndex points into cseInfo.Bars, as built by FindOrAddBar: Payload
                            // is the bar type, Owner the first hook and Source the second hook.
                            steel1Type = cseInfo.Bars[((ReinfItem)geomSect).BarIndex].Payload as RebarBarType;
                            kit11Type = cseInfo.Bars[((ReinfItem)geomSect).BarIndex].Owner as RebarHookType;
                            kit12Type = cseInfo.Bars[((ReinfItem)geomSect).BarIndex].Source as RebarHookType;
                            double[] normal = ((ReinfItem)geomSect).Direction;
                            // A uniform zone becomes one distributed set made from the first
                            // segment, plus one extra bar per extension arc. A variable zone
                            // becomes one single bar per segment instead.
                            if (geomSect.Zone == ZoneType.Uniform)   //Uniform bars
                            {
                                if (geomSect.Segments.Count > 0)
                                {
                                    HookedSegment point = geomSect.Segments[0];
                                    GetEndTypes(point.Points, normal, point.StartDirection, point.EndDirection, ref rebarCoatTypeH, ref rebarCoatTypeB);
                                    // Only the AddHookedBar results feed the success flag for this
                                    // set.
                                    ok = RebarModel.CreateHookedSet(point.Points, normal, geomSect.Distribution, steel1Type, kit11Type, kit12Type, rebarCoatTypeH, rebarCoatTypeB);
                                    foreach (BarArc arc1 in geomSect.Extensions)    //for feet and var bars
                                    {
                                        if (!RebarModel.AddHookedBar(ok, arc1.Points, arc1.Angle, arc1.Direction))
                                        {
                                            bSussesGenerate = false;
                                        }
                                    }
                                }
                            }
                            else  //Var bars
                            {
                                foreach (HookedSegment point in geomSect.Segments)
                                {
                                    GetEndTypes(point.Points, normal, point.StartDirection, point.EndDirection, ref rebarCoatTypeH, ref rebarCoatTypeB);
                                    // Distribution 0 is passed because each segment of a variable
                                    // zone is placed as its own bar.
                                    if (!RebarModel.CreateBar(point.Points, normal, 0, steel1Type, kit11Type, kit12Type, rebarCoatTypeH, rebarCoatTypeB))
                                    {
                                        bSussesGenerate = false;
                                    }
                                }
                            }
                        }
                        else if (geom2Sect != null)
                        {
                            steel1Type = cseInfo.Bars[((ReinfItem)geom2Sect).BarIndex].Payload as RebarBarType;
                            kit11Type = cseInfo.Bars[((ReinfItem)geom2Sect).BarIndex].Owner as RebarHookType;
                            kit12Type = cseInfo.Bars[((ReinfItem)geom2Sect).BarIndex].Source as RebarHookType;
                            double[] normal = geom2Sect.Direction;

                            // A uniform stirrup item becomes a set from its first segment plus its
                            // extension arcs. Otherwise each segment becomes its own bar.
                            if (geom2Sect.Zone == ZoneType.Uniform)    //if uniform set then make end bars
                            {
                                StirrupSegment point = geom2Sect.Segments[0];
                                GetEndTypes(point.Points, normal, point.StartDirection, point.EndDirection, ref rebarCoatTypeH, ref rebarCoatTypeB);
                                ok = RebarModel.CreateStirrupSet(point.Points, normal, geom2Sect.Distribution, steel1Type, kit11Type, kit12Type, rebarCoatTypeH, rebarCoatTypeB);
                                foreach (BarArc arc1 in ((ReinfItem)geom2Sect).Extensions)    //for feet and var bars
                                {
                                    if (!RebarModel.AddStirrupBar(ok, arc1.Points, arc1.Angle, arc1.Direction))
                                    {
                                        bSussesGenerate = false;
                                    }
                                }
                            }
                            else
                            {       //if var bars
                                foreach (StirrupSegment point in geom2Sect.Segments)
                                {
                                    GetEndTypes(point.Points, normal, point.StartDirection, point.EndDirection, ref rebarCoatTypeH, ref rebarCoatTypeB);
                                    if (!RebarModel.CreateBar(point.Points, normal, 0, steel1Type, kit11Type, kit12Type, rebarCoatTypeH, rebarCoatTypeB))
                                    {
                                        bSussesGenerate = false;
                                    }
                                }
                            }
                        }
                    }
                }
                // One warning covers all main-bar failures, and generation goes on with the
                // stirrups.
                if (!bSussesGenerate)
                {
                    thisApp.ReportMessage(REX.DReinfPileCap.Resources.Strings.Texts.ErrorBarsGenerText(), REXErrorLevel.warning);
                }

                #endregion

                bSussesGenerate = true;

                #region MAIN_GENERATION_REINF_BASE

                // Each stirrup item becomes one distributed set from its first segment, plus its
                // extension arcs as extra bars.
                if (profilesOut.Stirrups != null)
                {
                    for (int i = 0; i < profilesOut.Stirrups.Count; i++)
                    {
                        StirrupBar railSect = profilesOut.Stirrups[i] as StirrupBar;
                        if (railSect != null)
                        {
                            StirrupSegment point = railSect.Segments[0];
                            steel1Type = cseInfo.Bars[((ReinfItem)railSect).BarIndex].Payload as RebarBarType;
                            kit11Type = cseInfo.Bars[((ReinfItem)railSect).BarIndex].Owner as RebarHookType;
                            kit12Type = cseInfo.Bars[((ReinfItem)railSect).BarIndex].Source as RebarHookType;
                            double[] normal = railSect.Direction;
                            GetEndTypes(point.Points, normal, point.StartDirection, point.EndDirection, ref rebarCoatTypeH, ref rebarCoatTypeB);
                            if (reinfInfo.StirrupEnd == SpacingMode.Staggered)
                            {
                                ok = RebarModel.CreateStirrupSet(point.Points, normal, railSect.Distribution, steel1Type, kit11Type, kit12Type, rebarCoatTypeH, rebarCoatTypeB); 
                            }
                            else
                            {
                                ok = RebarModel.CreateStirrupSet(point.Points, normal, railSect.Distribution, steel1Type, kit11Type, kit12Type, rebarCoatTypeH, rebarCoatTypeB); 
                            }  
                            foreach (BarArc arc1 in ((ReinfItem)railSect).Extensions)    //for feet and var bars
                            {
                                if (!RebarModel.AddStirrupBar(ok, arc1.Points, arc1.Angle, arc1.Direction))
                                {
                                    bSussesGenerate = false;
                                }
                            }

                        }
                    }
                }
                // Stirrup failures get their own warning.
                if (!bSussesGenerate)
                {
                    thisApp.ReportMessage(REX.DReinfPileCap.Resources.Strings.Texts.ErrorStirrGenerText(), REXErrorLevel.warning);
                }

                bSussesGenerate = true;

                // Pile bars are never placed as sets. Every segment of every hooked pile bar is
                // created as a separate bar.
                if (profilesOut.PileBars != null)
                {
                    for (int i = 0; i < profilesOut.PileBars.Count; i++)
                    {
                        HookedBar railSect = profilesOut.PileBars[i] as HookedBar;
                        if (railSect != null)
                        {
                            steel1Type = cseInfo.Bars[((ReinfItem)railSect).BarIndex].Payload as RebarBarType;
                            kit11Type = cseInfo.Bars[((ReinfItem)railSect).BarIndex].Owner as RebarHookType;
                            kit12Type = cseInfo.Bars[((ReinfItem)railSect).BarIndex].Source as RebarHookType;
                            double[] normal = ((ReinfItem)railSect).Direction;
                            foreach (HookedSegment point in railSect.Segments)
                            {
                                GetEndTypes(point.Points, normal, point.StartDirection, point.EndDirection, ref rebarCoatTypeH, ref rebarCoatTypeB);
                                if (!RebarModel.CreateBar(point.Points, normal, 0, steel1Type, kit11Type, kit12Type, rebarCoatTypeH, rebarCoatTypeB))
                                {
                                    bSussesGenerate = false;
                                }
                            }
                        }
                    }
                }
                if (!bSussesGenerate)
                {
                    thisApp.ReportMessage(REX.DReinfPileCap.Resources.Strings.Texts.ErrorCrossGenerText(), REXErrorLevel.warning);
                }

                #endregion MAIN_GENERATION_REINF_BASE

            }
            catch
            {
                thisApp.ReportMessage(REX.DReinfPileCap.Resources.Strings.Texts.ErrorBarsGenerText(), REXErrorLevel.catched);
            }
        }
        /// <summary>
        /// Start external calculation
        /// </summary>
        private bool StartExternalCalculation(GeomParam geomInfo, ReinfObject profilesOut, SteelData cseInfo, Rcad.Common.RCAD_DB_Bar[] steelBarsBase,
            PileCapExtension thisApp)
        {
            // Only the "RCad" run context hands the work to an external calculation. Every other
            // context returns false, and OnRun generates the bars itself.
            if (thisApp.ExtensionContext.Control.RunContext == "RCad")
            {
                if (ShowProgress)
                {
                    thisApp.System.SystemBase.Tools.Prograss.Show(0);
                    thisApp.System.SystemBase.Tools.Prograss.Header = REX.DReinfPileCap.Resources.Strings.Texts.ProgressHeaderText();
                    thisApp.System.SystemBase.Tools.Prograss.Text = REX.DReinfPileCap.Resources.Strings.Texts.ProgressGeneratedText();
                }
                SortedList args = new SortedList();
                // Each stirrup item is prepared before the hand-off.
                for (int j = 0; j < profilesOut.Stirrups.Count; j++)
                {
                    StirrupBar sectrail = profilesOut.Stirrups[j] as StirrupBar;
                    if (sectrail != null)
                    {
                        sectrail.Prepare();
                    }
                }
                // The external starter gets geometry, steel data, the built reinforcement object
                // and the bar database under these four keys.
                args.Add("GEOMPARAM", geomInfo);
                args.Add("STEELPARAM", cseInfo);
                args.Add("REINFOBJ", profilesOut);
                args.Add("BARDBASE", steelBarsBase);
                ExternalCalculationStarter externalStart = new ExternalCalculationStarter(thisApp);
                externalStart.Start(args);
                // True tells OnRun to stop, because the external calculation now owns the
                // generation.
                return true;
            }
            return false;
        }
        /// <summary>
        /// Counting limits for Calc
        /// </summary>
        private int CountProgressSteps(ReinfObject profilesOutT)
        {
            // Counts one step per create call. A uniform main item counts 1 and a variable one
            // counts its segment count. Each pile bar counts 1 plus its segments, and each stirrup
            // counts 1. For example, one uniform hooked bar, a variable stirrup bar with 3
            // segments, one stirrup and two pile bars of 2 segments each give 1+3+2+1+4 = 11.
            int settingCounter = 0;
            if (profilesOutT.MainBars != null)
            {
                for (int i = 0; i < profilesOutT.MainBars.Count; i++)
                {
                    HookedBar hookedSect = profilesOutT.MainBars[i] as HookedBar;
                    StirrupBar stirrupSect = profilesOutT.MainBars[i] as StirrupBar;
                    if (hookedSect != null)
                    {
                        if (hookedSect.Zone == ZoneType.Variable)
                        {
                            settingCounter += hookedSect.Segments.Count;
                        }
                        else
                        {
                            settingCounter++;
                        }
                    }
                    if (stirrupSect != null)
                    {
                        if (stirrupSect.Zone == ZoneType.Variable)
                        {
                            settingCounter += stirrupSect.Segments.Count;
                        }
                        else
                        {
                            settingCounter++;
                        }
                    }
                }
            }
            if (profilesOutT.PileBars != null)
            {
                settingCounter += profilesOutT.PileBars.Count;
            }
            if (profilesOutT.Stirrups != null)
            {
                settingCounter += profilesOutT.Stirrups.Count;
            }
            if (profilesOutT.PileBars != null)
            {
                for (int i = 0; i < profilesOutT.PileBars.Count; i++)
                {
                    HookedBar railSect = profilesOutT.PileBars[i] as HookedBar;
                    if (railSect != null)
                    {
                        settingCounter += railSect.Segments.Count;
                    }
                }
            }
            return settingCounter;
        }

        private void FillGeometryInfo(ref GeomParam geomInfo, ref ReinforcementData reinfInfo,
            ref VectorArrays.VectorArrayMath vectorMath, PileCapExtension appMain)
        {
            // Mesh holds the top-layer settings and MainBar holds the bottom-layer settings, as
            // FillMeshInfo reads them too.
            PileCapReinforcementData.MeshLayer protectEBase = appMain.GetData().Mesh;
            PileCapReinforcementData.MainBarLayer cseGeomInfo = appMain.GetData().MainBar;

            DataGeometry csegeom = appMain.GetData().PileCapGeometry;

            // A default bottom cover is built from SecondSpacing and named by FormatCoverName. A
            // stored SecondMaterialItem replaces it, and an unnamed stored item is first named
            // from its own cover. For example, 0.04 in metric units gives "REX_Cover_40".
            CoverDefinition pTmpyo = new CoverDefinition(FormatCoverName(cseGeomInfo.SecondSpacing), cseGeomInfo.SecondSpacing);
            if (cseGeomInfo.SecondMaterialItem != null)
            {
                if (cseGeomInfo.SecondMaterialItem.GetName() == "")
                {
                    cseGeomInfo.SecondMaterialItem.SetName(FormatCoverName(cseGeomInfo.SecondMaterialItem.Cover));
                }
                pTmpyo = cseGeomInfo.SecondMaterialItem;
            }
            // The current-side cover follows the same pattern, using InnerCover and
            // MainBar.MaterialItem.
            CoverDefinition pCurr = new CoverDefinition(FormatCoverName(cseGeomInfo.InnerCover), cseGeomInfo.InnerCover);
            if (cseGeomInfo.MaterialItem != null)
            {
                if (cseGeomInfo.MaterialItem.GetName() == "")
                {
                    cseGeomInfo.MaterialItem.SetName(FormatCoverName(cseGeomInfo.MaterialItem.Cover));
                }
                pCurr = cseGeomInfo.MaterialItem;
            }
            // The opposite-side cover comes from the mesh layer's EdgeCover or its stored
            // MaterialItem.
            CoverDefinition pOpp = new CoverDefinition(FormatCoverName(protectEBase.EdgeCover), protectEBase.EdgeCover);
            if (protectEBase.MaterialItem != null)
            {
                if (protectEBase.MaterialItem.GetName() == "")
                {
                    protectEBase.MaterialItem.SetName(FormatCoverName(protectEBase.MaterialItem.Cover));
                }
                pOpp = protectEBase.MaterialItem;
            }
            // The three covers picked above are set on the hosts, with the last two slots left
            // null.
            PileHosts.SetCovers(pTmpyo, pOpp, pCurr, null, null);

            //geom info fill
            geomInfo.BottomLevel = csegeom.BottomLevel;             //pile cap bottom
            geomInfo.Contour = csegeom.OutlineCap;               //pile cap
            // IsContourOrdered records whether the cap contour runs clockwise.
            geomInfo.IsContourOrdered = GeometryMath.IsClockwise(geomInfo.Contour);   //if clockwise

            // All three rectangular cap types share the Rectangular layout, including
            // RectangleCrossAut. Any unlisted type gives Undefined.
            switch (csegeom.ReinfType)
            {
                case REX.DReinfPileCap.TypePileCap.RectangleAllReinf:
                case REX.DReinfPileCap.TypePileCap.RectangleOnlyMesh:
                case REX.DReinfPileCap.TypePileCap.RectangleCrossAut:
                    geomInfo.Layout = LayoutType.Rectangular;
                    break;
                case REX.DReinfPileCap.TypePileCap.TriangleAllReinf:
                case REX.DReinfPileCap.TypePileCap.TriangleOnlyMesh:
                    geomInfo.Layout = LayoutType.Triangular;
                    break;
                default:
                    geomInfo.Layout = LayoutType.Undefined;
                    break;
            }
            geomInfo.Height = csegeom.SectH;                    //pile cap height
            geomInfo.PileRadius = csegeom.SectRc;                   //radius pile
            geomInfo.PileSizeX = csegeom.SectBc;                  //pile b
            geomInfo.PileSizeY = csegeom.SectHc;                  //pile h
            int countPile = csegeom.PileCount;                     //pile count
            // Pile outlines and pile rows are passed only when there are piles. Only the X rows
            // from the last ReadGeometry call are flattened into PileRows.
            if (countPile > 0)
            {
                geomInfo.PileOutlines = new double[countPile][];
                for (int i = 0; i < countPile; i++)
                {
                    geomInfo.PileOutlines[i] = csegeom.OutlinePile[i];    //pile
                }
                geomInfo.PileRows = new double[meshRowsX.Count][];         //mesh areas
                for (int i = 0; i < meshRowsX.Count; i++)
                {
                    geomInfo.PileRows[i] = FlattenPoints(meshRowsX[i]);
                }
            }
            //rectangular check
            double[] pointsCap = GeometryMath.BoundingBox(geomInfo.Contour);
            double sizeX = pointsCap[3] - pointsCap[0];
            double sizeY = pointsCap[4] - pointsCap[1];
            // Bottom and top bars run along the longer side of the cap. For example, a 3 by 2 cap
            // gives X, and a square cap gives Y.
            if (sizeX > sizeY)
            {
                reinfInfo.BottomDirection = BarDirection.X;        //if we are rotating
                reinfInfo.TopDirection = BarDirection.X;
            }
            else
            {
                reinfInfo.BottomDirection = BarDirection.Y;        //if we are rotating
                reinfInfo.TopDirection = BarDirection.Y;
            }
            // Stores the indices of two outline edges of equal length for the stirrups.
            reinfInfo.StirrupEdges = GetEqualEdges(geomInfo.Contour);
        }
        /// <summary>
        /// Network information forms
        /// </summary>
        private void FillMeshInfo(ref ReinforcementData netBase, ref SteelData steelInfo, ref Rcad.Common.RCAD_DB_Bar[] steelBarsBase,
            PileCapExtension appMain)
        {
            PileCapReinforcementData.MeshLayer protectEBase = appMain.GetData().Mesh;
            PileCapReinforcementData.MainBarLayer cseGeomInfo = appMain.GetData().MainBar;

            //base 1
            RebarBarType steelTypeBase = RebarModel.GetBarType(cseGeomInfo.BarEntry);
            RebarHookType kitTypeBase1 = RebarModel.GetHookType(cseGeomInfo.GetActiveGeometry(), RebarStyle.Standard);
            RebarHookType kitTypeBase2 = RebarModel.GetHookType(cseGeomInfo.GetActiveGeometry(), RebarStyle.Standard);
            RebarStyle typeBase = RebarModel.GetRebarStyle(kitTypeBase1);
            MaterialData kitElementType = cseGeomInfo.BarDetailEntry.GetMaterial();
            // A missing material gives an empty name. FindOrAddBar then replaces an empty name
            // with EmptyMaterialText.
            string kitName = kitElementType != null ? kitElementType.GetName() : "";

            netBase.BottomCover = cseGeomInfo.SecondSpacing;              //thick protect base
            netBase.HasBottomBars = true;                         //mesh orientation base
            netBase.BottomXEnd = cseGeomInfo.SpacingMode;                          //gap base
            netBase.BottomYEnd = cseGeomInfo.SecondSpacingMode;                        //fromwall
            netBase.BottomArrangement = cseGeomInfo.Arrangement;                        //max step
            netBase.SideCover = cseGeomInfo.InnerCover;                       //mesh using
            netBase.BottomYSpacing = cseGeomInfo.EdgeSpacing;       //extend rebar for
            netBase.BottomXSpacing = cseGeomInfo.BarSpacing;        //step based on width
            netBase.BottomXHookLength = cseGeomInfo.StartOffset;                      //joints
            netBase.BottomYHookLength = cseGeomInfo.EndOffset;                      //min vol
            // The index returned is where this bar definition sits in steelInfo.Bars and
            // steelBarsBase. A matching earlier definition is reused rather than added again.
            netBase.BottomXBarIndex = FindOrAddBar(ref steelInfo, ref steelBarsBase, kitName, typeBase, steelTypeBase, kitTypeBase1, kitTypeBase2);
            //end base 1
            //begin base 2
            steelTypeBase = RebarModel.GetBarType(cseGeomInfo.SecondBarEntry);
            kitTypeBase1 = RebarModel.GetHookType(cseGeomInfo.SecondGeometryItem, RebarStyle.Standard);
            kitTypeBase2 = RebarModel.GetHookType(cseGeomInfo.SecondGeometryItem, RebarStyle.Standard);
            typeBase = RebarModel.GetRebarStyle(kitTypeBase1);
            kitElementType = cseGeomInfo.SecondDetailEntry.GetMaterial();
            kitName = kitElementType != null ? kitElementType.GetName() : "";
            netBase.BottomYBarIndex = FindOrAddBar(ref steelInfo, ref steelBarsBase, kitName, typeBase, steelTypeBase, kitTypeBase1, kitTypeBase2);
            //end base 2
            //begin ext 1
            steelTypeBase = RebarModel.GetBarType(cseGeomInfo.SecondBarEntry);
            kitTypeBase1 = RebarModel.GetHookType(cseGeomInfo.SecondGeometryItem, RebarStyle.Standard);
            kitTypeBase2 = RebarModel.GetHookType(cseGeomInfo.SecondGeometryItem, RebarStyle.Standard);
            typeBase = RebarModel.GetRebarStyle(kitTypeBase1);
            kitElementType = cseGeomInfo.SecondDetailEntry.GetMaterial();
            kitName = kitElementType != null ? kitElementType.GetName() : "";
            netBase.BottomYBarIndex = FindOrAddBar(ref steelInfo, ref steelBarsBase, kitName, typeBase, steelTypeBase, kitTypeBase1, kitTypeBase2);
            //end ext 1
            //begin rail 1
            steelTypeBase = RebarModel.GetBarType(protectEBase.BarEntry);
            kitTypeBase1 = RebarModel.GetHookType(protectEBase.GeometryItem, RebarStyle.Standard);
            kitTypeBase2 = RebarModel.GetHookType(protectEBase.GeometryItem, RebarStyle.Standard);
            typeBase = RebarModel.GetRebarStyle(kitTypeBase1);
            kitElementType = protectEBase.DetailEntry.GetMaterial();
            kitName = kitElementType != null ? kitElementType.GetName() : "";

            netBase.HasTopBars = protectEBase.UseAlternate;                        //length add
            netBase.TopEnd = protectEBase.SpacingMode;      //limit to under
            netBase.TopArrangement = protectEBase.Arrangement;            //limit step bars left
            netBase.TopCover = protectEBase.EdgeCover;            //end side kit variative
            netBase.TopSpacing = protectEBase.Spacing;                    //types of network reinforcement
            netBase.TopHookLength = protectEBase.Offset;                    //view or skip
            netBase.TopBarIndex = FindOrAddBar(ref steelInfo, ref steelBarsBase, kitName, typeBase, steelTypeBase, kitTypeBase1, kitTypeBase2);
            //end rail 1
        }
        /// <summary>
        /// Network information forms every step
        /// </summary>
        private void FillShearInfo(ref ReinforcementData netBase, ref SteelData steelInfo, ref Rcad.Common.RCAD_DB_Bar[] steelBarsBase,
            PileCapExtension appMain)
        {
            PileCapReinforcementData.ShearLayer seconBase = appMain.GetData().Shear;
            // Shear bars use one bar type, and both hooks come from the active geometry item of
            // the shear layer.
            RebarBarType kit1Step = RebarModel.GetBarType(seconBase.BarEntry);
            RebarHookType kit11Type = RebarModel.GetHookType(seconBase.GetActiveGeometryItem(), RebarStyle.Standard);
            RebarHookType kit12Type = RebarModel.GetHookType(seconBase.GetActiveGeometryItem(), RebarStyle.Standard);
            RebarStyle methodType = RebarModel.GetRebarStyle(kit11Type);
            MaterialData kitElementType = seconBase.DetailEntry.GetMaterial();
            string kitName = kitElementType != null ? kitElementType.GetName() : "";
            netBase.HasStirrups = seconBase.UseDefault;                   //limit mesh under ext1 and base2 bars for begin
            netBase.StirrupEnd = seconBase.SpacingMode;     //staggered width bars
            netBase.StirrupWidth = seconBase.Spacing;       //adding length
            netBase.StirrupSpacing = seconBase.SpacingValue;       //separation type
            // The stirrup bar index that GenerateRebars later reads through each stirrup's
            // BarIndex.
            netBase.StirrupBarIndex = FindOrAddBar(ref steelInfo, ref steelBarsBase, kitName, methodType, kit1Step, kit11Type, kit12Type);
        }
        /// <summary>
        /// Network information reinforcement adding step bars on the end
        /// </summary>
        private void FillCrossInfo(ref ReinforcementData netBase, ref SteelData steelInfo, ref Rcad.Common.RCAD_DB_Bar[] steelBarsBase,
            PileCapExtension appMain)
        {
            PileCapReinforcementData.CrossLayer centBase = appMain.GetData().Cross;
            // Pile bars use the cross layer's bar type and geometry item for both hooks.
            RebarBarType kitCentSteel = RebarModel.GetBarType(centBase.BarEntry);
            RebarHookType kitCentHook1 = RebarModel.GetHookType(centBase.GeometryItem, RebarStyle.Standard);
            RebarHookType kitCentHook2 = RebarModel.GetHookType(centBase.GeometryItem, RebarStyle.Standard);
            RebarStyle kitCentMethod = RebarModel.GetRebarStyle(kitCentHook1);
            MaterialData kitElement = centBase.DetailEntry.GetMaterial();
            string kitName = kitElement != null ? kitElement.GetName() : "";
            //centre rail 1
            netBase.HasPileBars = centBase.UseOffset;                   //limit angles
            netBase.PileEnd = centBase.SpacingMode;      //limit to under
            netBase.PileHookLength = centBase.Spacing;        //limit to top
            netBase.PileSpacing = centBase.StartOffset;                   //length add              
            // The pile bar index used by the PileBars items during generation.
            netBase.PileBarIndex = FindOrAddBar(ref steelInfo, ref steelBarsBase, kitName, kitCentMethod, kitCentSteel, kitCentHook1, kitCentHook2);
        }
        /// <summary>
        /// Add manual bar to geometry (sub method generation)
        /// </summary>
        private void AddManualBars(ref List<HookedSegment> cseParts, ref List<StirrupSegment> mLinParts,
            ref List<SteelMaterialData> steelTypes, ref SteelData steelInfo, ref Rcad.Common.RCAD_DB_Bar[] lNetRedSteel)
        {
            // Turns each manual segment into catalog entries, looks up matching bar and hook
            // types, and stores the resulting FindOrAddBar index in the segment's BarIndex.
            RebarBarType kitStep1;
            RebarHookType kitSub1 = null;
            RebarHookType kitSub2 = null;
            List<HookedSegment> lcseParts = new List<HookedSegment>();
            List<StirrupSegment> lmLinParts = new List<StirrupSegment>();
            BarCatalogEntry barEntry = null;
            GeometryCatalogItem hookItem1 = null;
            GeometryCatalogItem hookItem2 = null;
            HookedSegment locz;
            SteelMaterialData pKit;
            BarBendingDefinition redBody;
            string kitName;
            foreach (HookedSegment loc in cseParts)
            {
                kitSub2 = null;
                kitSub1 = null;
                // Changes are made on locz and collected in lcseParts. Both input lists are
                // refilled from the collected copies at the end.
                locz = loc;
                kitName = loc.SteelName;
                // FindSteel returns null when no steel has this name, and the bend definition is
                // then built with a null material.
                pKit = FindSteel(steelTypes, kitName);  //find steel info for add bar                
                redBody = new BarBendingDefinition(loc.BendDiameter, loc.BendDiameter, loc.BendDiameter, (MaterialData)pKit);
                
                string kitSteelForAdd = FormatBarName(loc.Diameter, kitName);
                string kitHook1 = FormatAngleName(loc.StartAngle);
                string kitHook2 = FormatAngleName(loc.EndAngle);
                barEntry = new BarCatalogEntry(kitSteelForAdd, loc.Diameter, redBody);

                // A zero diameter builds no new hook item, so hookItem1 and hookItem2 keep what
                // the previous segment set, or null for the first. Hook lengths are stored per
                // diameter: 0.12 / 0.012 gives 10.
                if (loc.Diameter != 0)
                {
                    hookItem1 = new GeometryCatalogItem(kitHook1, loc.StartAngle, loc.StartHookLength / loc.Diameter);
                }
                if (loc.Diameter != 0)
                {
                    hookItem2 = new GeometryCatalogItem(kitHook2, loc.EndAngle, loc.EndHookLength / loc.Diameter);
                }

                kitStep1 = RebarModel.FindBarType(barEntry);
                // kitSub2 comes from the start hook and kitSub1 from the end hook. FindOrAddBar
                // receives the end hook first.
                kitSub2 = RebarModel.FindHookType(hookItem1, RebarStyle.Standard);
                kitSub1 = RebarModel.FindHookType(hookItem2, RebarStyle.Standard);
                locz.BarIndex = FindOrAddBar(ref steelInfo, ref lNetRedSteel, kitName, RebarStyle.Standard, kitStep1, kitSub1, kitSub2);
                lcseParts.Add(locz);
            }

            string kitName2;
            SteelMaterialData pKit2;
            StirrupSegment loct;
            foreach (StirrupSegment loc in mLinParts)
            {
                // Unlike the hooked loop, each stirrup segment starts with both hook items null.
                hookItem1 = null;
                hookItem2 = null;
                loct = loc;
                kitName2 = loc.SteelName;
                pKit2 = FindSteel(steelTypes, kitName2);  //find steel info for add bar
                redBody = new BarBendingDefinition(loc.BendDiameter, loc.BendDiameter, loc.BendDiameter, (MaterialData)pKit2);
                string kitSteelForAdd2 = FormatBarName(loc.Diameter, kitName2);
                string kitHook3 = FormatAngleName(loc.StartAngle);
                string kitHook4 = FormatAngleName(loc.EndAngle);
                barEntry = new BarCatalogEntry(kitSteelForAdd2, loc.Diameter, redBody);

                if (loc.Diameter != 0)
                {
                    hookItem1 = new GeometryCatalogItem(kitHook3, loc.StartAngle, loc.StartHookLength / loc.Diameter);
                }
                if (loc.Diameter != 0)
                {
                    hookItem2 = new GeometryCatalogItem(kitHook4, loc.EndAngle, loc.EndHookLength / loc.Diameter);
                }
                kitStep1 = RebarModel.FindBarType(barEntry);
                kitSub2 = RebarModel.FindHookType(hookItem1, RebarStyle.Standard);
                kitSub1 = RebarModel.FindHookType(hookItem2, RebarStyle.Standard);
                loct.BarIndex = FindOrAddBar(ref steelInfo, ref lNetRedSteel, kitName2, RebarStyle.Standard, kitStep1, kitSub1, kitSub2);
                lmLinParts.Add(loct);
            }
            // The input lists are refilled from the updated copies, so callers see the new
            // BarIndex values.
            mLinParts.Clear();
            cseParts.Clear();
            foreach (HookedSegment part in lcseParts)
            {
                cseParts.Add(part);
            }
            foreach (StirrupSegment point in lmLinParts)
            {
                mLinParts.Add(point);
            }
        }
        /// <summary>
        /// Init steels default model (sub method generation)
        /// </summary>
        private void SetSteelModel(ref SteelModel steelModel)
        {
            // Every host gets the same steel model instance.
            for (int i = 0; i < PileHosts.HostCount(); i++)
            {
                PileHosts.SetSteelModel(i, steelModel);
            }
        }
        /// <summary>
        /// Sort and add bar by params before generation(for one step)
        /// </summary>
        private int FindOrAddBar(ref SteelData rebarsSteelInfo, ref Rcad.Common.RCAD_DB_Bar[] lNetRedSteel, string kitName,
            RebarStyle kitStep, RebarBarType steelType, RebarHookType kitHook1, RebarHookType kitHook2)
        {
            // The placeholder name from LoadRebarTypeLists is swapped for the bar type's steel
            // name. An empty name becomes EmptyMaterialText.
            if (kitName == REX.DReinfPileCap.Resources.Strings.Texts.FormTypeMaterialNullText())
            {
                kitName = RebarModel.GetSteelName(steelType);
            }
            if (kitName == "")
            {
                kitName = REX.DReinfPileCap.Resources.Strings.Texts.EmptyMaterialText();      //default name
            }
            double diamSteelExt = RebarModel.GetDiameter(steelType);
            double kitStepNew = RebarModel.GetBendFormerDiameter(steelType, kitStep);

            // Offset is stored with the same value as the bend diameter in Spacing.
            double kitStepTorq = kitStepNew;

            // Hook angles are converted from radians to whole degrees. For example, π/2 gives 90.
            // They are stored in RowCount and ColumnCount for matching.
            int angle1 = (int)Math.Round(((IRebarQuery)RebarModel).GetHookAngle(kitHook1) * 180 / Math.PI);
            int angle2 = (int)Math.Round(((IRebarQuery)RebarModel).GetHookAngle(kitHook2) * 180 / Math.PI);
            int ok = -1;
            if (rebarsSteelInfo.Bars != null)
            {
                // Returns the first existing entry whose diameter, bend values, hook angles
                // (within MinSegmentLength) and name all match. This reuse keeps identical bars on
                // one index.
                for (int i = 0; i < rebarsSteelInfo.Bars.Length; i++)
                {
                    if (Math.Abs(rebarsSteelInfo.Bars[i].Scale - diamSteelExt) < MinSegmentLength
                        && Math.Abs(rebarsSteelInfo.Bars[i].Spacing - kitStepNew) < MinSegmentLength
                        && Math.Abs(rebarsSteelInfo.Bars[i].Offset - kitStepTorq) < MinSegmentLength
                        && Math.Abs(rebarsSteelInfo.Bars[i].RowCount - angle1) < MinSegmentLength
                        && Math.Abs(rebarsSteelInfo.Bars[i].ColumnCount - angle2) < MinSegmentLength
                        && rebarsSteelInfo.Bars[i].Label == kitName
                        )   //if step hooks sizes and name equivalents
                    {
                        return i;
                    }
                }
            }
            if (ok == -1)
            {
                // The new index is the current array length. Bars and lNetRedSteel grow together
                // by one entry here and only here, so index i means the same bar in both. For
                // example, the first call with both null returns 0, and the next distinct bar
                // returns 1.
                ok = (lNetRedSteel != null) ? lNetRedSteel.Length : 0;
                Rcad.Common.RCAD_DB_Bar[] steelSorter = new Rcad.Common.RCAD_DB_Bar[ok + 1];
                ReportData[] kitSorter = new ReportData[ok + 1];
                for (int i = 0; i < ok; i++)
                {
                    steelSorter[i] = lNetRedSteel[i];      //new array
                    kitSorter[i] = rebarsSteelInfo.Bars[i];
                }
                kitSorter[ok].Scale = diamSteelExt;
                kitSorter[ok].Spacing = kitStepNew;
                kitSorter[ok].Offset = kitStepTorq;
                kitSorter[ok].Label = kitName;
                kitSorter[ok].Owner = kitHook1;
                kitSorter[ok].Source = kitHook2;
                kitSorter[ok].Payload = steelType;
                kitSorter[ok].RowCount = angle1;
                kitSorter[ok].ColumnCount = angle2;
                // The bar database entry takes its hook lengths and values from the first hook, or
                // from the second hook when the first is null.
                if (kitHook1 != null)
                {
                    FillBarData(ref steelSorter[ok], kitName, kitStep, steelType, kitHook1);
                }
                else
                {
                    FillBarData(ref steelSorter[ok], kitName, kitStep, steelType, kitHook2);
                }
                // Both refs are replaced with the longer arrays, so the caller's variables now
                // hold the new entry.
                lNetRedSteel = steelSorter;
                rebarsSteelInfo.Bars = kitSorter;
            }
            return ok;
        }
        /// <summary>
        /// Add bar to storages
        /// </summary>
        private void FillBarData(ref Rcad.Common.RCAD_DB_Bar param, string steelName, RebarStyle kitRebarStyle, RebarBarType kitRebarType, RebarHookType kitRebarHook)
        {
            // A zero diameter leaves the entry as it was.
            double diameter = RebarModel.GetDiameter(kitRebarType);
            if (diameter != 0)
            {
                SteelMaterialData elt = ((IRebarQuery)RebarModel).GetSteelGrade(kitRebarType);
                // Only the diameter is converted, from metres to the millimetres of the bar
                // database, and rounded to 3 decimals; the "UC_Coeff" and
                // "UC_ForceDistLen" keys pass values through unchanged.
                param.Diameter = RoundByUnit(diameter, "UC_SectionDiam");
                param.BarBendFormerDiam = RoundByUnit(RebarModel.GetBendFormerDiameter(kitRebarType, kitRebarStyle), "UC_Coeff");
                param.StirrupBendFormerDiam = param.BarBendFormerDiam;
                param.HookBendFormerDiam = RoundByUnit(RebarModel.GetBendFormerDiameter(kitRebarType, kitRebarStyle), "UC_Coeff");
                param.Steel = steelName;
                // Cross-section area is π d² / 4. For example, d = 0.02 gives about 0.000314. This
                // area times the grade's unit weight gives the mass, or 0 when there is no grade.
                double sect = Math.PI * diameter * diameter / 4;
                param.Mass = elt != null ? elt.GetUnitWeight() : 0;
                param.Mass = RoundByUnit((param.Mass * sect), "UC_ForceDistLen");
                // Each hook length is worked out from the given hook if its angle fits, or else
                // from the first library hook type with that angle.
                param.BarHookLen90 = GetHookLength90(kitRebarType, kitRebarHook, diameter);
                param.BarHookLen180 = GetHookLength180(kitRebarType, kitRebarHook, diameter);
                param.BarHookLen135 = GetHookLength135(kitRebarType, kitRebarHook, diameter);
            }
        }
        /// <summary>
        /// Calculated length bar for hook 180
        /// </summary>
        private double GetHookLength180(RebarBarType kitRebarType, RebarHookType kitRebarHook, double diameter)
        {
            // A 180° hook is π radians. The given hook is used when its angle is within
            // MinSegmentLength of π. Otherwise the first library hook of that angle is used, and 0
            // is returned when there is none. The result is GetHookLength times the diameter.
            double dblArgument = Math.PI;
            if (kitRebarHook != null)
            {
                double hookAno = ((IRebarQuery)RebarModel).GetHookAngle(kitRebarHook);
                if (Math.Abs(hookAno - dblArgument) < MinSegmentLength)
                {
                    return RebarModel.GetHookLength(kitRebarType, kitRebarHook) * diameter;
                }
            }
            ReadOnlyCollection<RebarHookType> hookTypes = RebarModel.GetHookTypes();
            foreach (RebarHookType steelExtElement in hookTypes)
            {
                double hookAngle = ((IRebarQuery)RebarModel).GetHookAngle(steelExtElement);
                if (Math.Abs(hookAngle - dblArgument) < MinSegmentLength)
                {
                    return RebarModel.GetHookLength(kitRebarType, steelExtElement) * diameter;
                }
            }
            return 0;
        }
        /// <summary>
        /// Calculated length bar for hook 135
        /// </summary>
        private double GetHookLength135(RebarBarType kitRebarType, RebarHookType kitRebarHook, double diameter)
        {
            // Accepts π/4 or 3π/4 as a 135° hook, first for the given hook and then for each
            // library hook in order. Returns 0 when none fits.
            if (kitRebarHook != null)
            {
                double dblArgumentSecond = Math.PI / 2 / 2;       //45 degree
                double hookAngle = ((IRebarQuery)RebarModel).GetHookAngle(kitRebarHook);
                if (Math.Abs(hookAngle - dblArgumentSecond) < MinSegmentLength)
                {
                    return RebarModel.GetHookLength(kitRebarType, kitRebarHook) * diameter;
                }
                dblArgumentSecond = dblArgumentSecond + (Math.PI / 2);      //135 degree
                if (Math.Abs(hookAngle - dblArgumentSecond) < MinSegmentLength)
                {
                    return RebarModel.GetHookLength(kitRebarType, kitRebarHook) * diameter;
                }
            }
            ReadOnlyCollection<RebarHookType> hookTypes = RebarModel.GetHookTypes();
            foreach (RebarHookType steelExtElement in hookTypes)
            {
                double dblArgumentSecond = Math.PI / 2 / 2;       //45 degree
                double hookAngle = ((IRebarQuery)RebarModel).GetHookAngle(steelExtElement);
                if (Math.Abs(hookAngle - dblArgumentSecond) < MinSegmentLength)
                {
                    return RebarModel.GetHookLength(kitRebarType, steelExtElement) * diameter;
                }
                dblArgumentSecond = dblArgumentSecond + (Math.PI / 2);      //135 degree
                if (Math.Abs(hookAngle - dblArgumentSecond) < MinSegmentLength)
                {
                    return RebarModel.GetHookLength(kitRebarType, steelExtElement) * diameter;
                }
            }
            return 0;
        }
        /// <summary>
        /// Calculated length bar for hook 90
        /// </summary>
        private double GetHookLength90(RebarBarType kitRebarType, RebarHookType kitRebarHook, double diameter)
        {
            // Accepts π/2 or 3π/2 as a 90° hook, trying the given hook first and then the library
            // hooks. Returns 0 when none fits.
            if (kitRebarHook != null)
            {
                double dblArgumentFirst = Math.PI / 2;
                double hookAngle = ((IRebarQuery)RebarModel).GetHookAngle(kitRebarHook);
                if (Math.Abs(hookAngle - dblArgumentFirst) < MinSegmentLength)
                {
                    return RebarModel.GetHookLength(kitRebarType, kitRebarHook) * diameter;
                }
                dblArgumentFirst = dblArgumentFirst + Math.PI;
                if (Math.Abs(hookAngle - dblArgumentFirst) < MinSegmentLength)
                {
                    return RebarModel.GetHookLength(kitRebarType, kitRebarHook) * diameter;
                }
            }
            ReadOnlyCollection<RebarHookType> hookTypes = RebarModel.GetHookTypes();
            foreach (RebarHookType steelExtElement in hookTypes)
            {
                double dblArgumentFirst = Math.PI / 2;
                double hookAngle = ((IRebarQuery)RebarModel).GetHookAngle(steelExtElement);
                if (Math.Abs(hookAngle - dblArgumentFirst) < MinSegmentLength)
                {
                    return RebarModel.GetHookLength(kitRebarType, steelExtElement) * diameter;
                }
                dblArgumentFirst = dblArgumentFirst + Math.PI;
                if (Math.Abs(hookAngle - dblArgumentFirst) < MinSegmentLength)
                {
                    return RebarModel.GetHookLength(kitRebarType, steelExtElement) * diameter;
                }
            }
            return 0;
        }
        /// <summary>
        /// Find element in list
        /// </summary>
        /// <param name="kitElements"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        private SteelMaterialData FindSteel(List<SteelMaterialData> kitElements, string name)
        {
            // Returns the first steel with exactly this name, or null when there is none.
            for (int i = 0; i < kitElements.Count; i++)
            {
                if (kitElements[i].GetName() == name)
                {
                    return kitElements[i];
                }
            }
            return null;
        }
        /// <summary>
        /// Round by constant values
        /// </summary>
        private double RoundByUnit(double desDiad, string constParam)
        {
            // Any key not listed here returns 0. For example, "UC_SectionDiam" turns 0.016 into
            // 16.
            switch (constParam)
            {
                case "UC_SectionDiam":
                    return Math.Round(desDiad * 1000.0, 3);
                case "UC_Coeff":
                    return desDiad;
                case "UC_ForceDistLen":
                    return desDiad;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Calculate end types of bar
        /// </summary>
        private void GetEndTypes(double[] surfOld, double[] normOld, double[] recPoi,
            double[] fromPoi, ref BarEndType coutType1, ref BarEndType coutType2)
        {
            // Points are flat x, y, z triples. The first three points set up a local frame. With
            // only two points (length 6), angNum3 becomes 0 and a third point is built below.
            int angNum1 = 0;
            int angNum2 = 1;
            int angNum3 = 2;
            if (angNum3 >= (surfOld.Length / 3))
            {
                angNum3 = 0;
            }
            TransformDbl cpdmz = new TransformDbl();
            double[] pointUL11 = new double[] { surfOld[3 * angNum1], surfOld[3 * angNum1 + 1], surfOld[3 * angNum1 + 2] };
            double[] pointUL12 = new double[] { surfOld[3 * angNum2], surfOld[3 * angNum2 + 1], surfOld[3 * angNum2 + 2] };
            double[] pointUL13 = new double[] { surfOld[3 * angNum3], surfOld[3 * angNum3 + 1], surfOld[3 * angNum3 + 2] };

            // With two points, the third is placed one unit from the second along the cross
            // product of the bar direction and the normal, so the frame has a second axis.
            if (angNum3 == angNum1)     //if only two points make third one by normal
            {
                double[] differenceX = GeometryMath.Normalize(GeometryMath.Subtract(pointUL12, pointUL11));
                double[] differenceZ = GeometryMath.Cross(differenceX, normOld);
                pointUL13 = GeometryMath.Add(pointUL12, differenceZ);
            }

            double[] basisX = GeometryMath.Normalize(GeometryMath.Subtract(pointUL12, pointUL11));
            double[] basisY = GeometryMath.Normalize(GeometryMath.Subtract(pointUL13, pointUL12));
            double[] basisZ = GeometryMath.Cross(basisX, basisY);
            cpdmz.BasisX = basisX;
            cpdmz.BasisY = basisY;
            cpdmz.BasisZ = basisZ;
            // The plane normal of the first three points. Comparing it with normOld below decides
            // which end-type mapping applies.
            double[] recPoiSur = GeometryMath.PlaneNormal(pointUL11, pointUL12, pointUL13);
            // With no start direction, the first segment's direction is turned by 90° about the
            // local Z axis and used instead.
            if (recPoi == null || GeometryMath.Length(recPoi) == 0)
            {
                recPoi = GeometryMath.TransformVectorInverse(basisX, cpdmz);
                recPoi = GeometryMath.RotateZ(recPoi, Math.PI / 2);
                recPoi = GeometryMath.Normalize(recPoi);
                recPoi = GeometryMath.TransformVector(recPoi, cpdmz);
            }
            double[] retPoint = GeometryMath.Add(pointUL11, recPoi);
            retPoint = GeometryMath.InverseTransformPoint(retPoint, cpdmz);

            double[] pointUL21 = GeometryMath.InverseTransformPoint(pointUL11, cpdmz);
            double[] pointUL22 = GeometryMath.InverseTransformPoint(pointUL12, cpdmz);

            // The sign is flipped, so dir is 1 when the point at the start plus the start
            // direction lies on the side that PointSideOfLine2D reports as -1.
            int dir = -GeometryMath.PointSideOfLine2D(pointUL21, pointUL22, retPoint);

            // The last two points set the end segment, and the same side test is made with the end
            // direction.
            angNum1 = (surfOld.Length / 3) - 2;
            angNum2 = (surfOld.Length / 3) - 1;
            double[] pointLL21 = new double[] { surfOld[3 * angNum1], surfOld[3 * angNum1 + 1], surfOld[3 * angNum1 + 2] };
            double[] pointLL22 = new double[] { surfOld[3 * angNum2], surfOld[3 * angNum2 + 1], surfOld[3 * angNum2 + 2] };

            if (fromPoi == null || GeometryMath.Length(fromPoi) == 0)
            {
                double[] differenceX = GeometryMath.Normalize(GeometryMath.Subtract(pointLL22, pointLL21));
                fromPoi = GeometryMath.TransformVectorInverse(differenceX, cpdmz);
                fromPoi = GeometryMath.RotateZ(fromPoi, Math.PI / 2);
                fromPoi = GeometryMath.TransformVector(fromPoi, cpdmz);
            }
            double[] fromPointSur = GeometryMath.Add(pointLL22, fromPoi);
            fromPointSur = GeometryMath.InverseTransformPoint(fromPointSur, cpdmz);
            pointLL21 = GeometryMath.InverseTransformPoint(pointLL21, cpdmz);
            pointLL22 = GeometryMath.InverseTransformPoint(pointLL22, cpdmz);

            int dir2 = -GeometryMath.PointSideOfLine2D(pointLL21, pointLL22, fromPointSur);


            // When the bar normal and the plane normal point different ways, dir 1 gives Srez at
            // the start, and dir2 1 gives Stretch at the end. When they point the same way, the
            // mapping is mirrored.
            if (!GeometryMath.IsSameDirection(normOld, recPoiSur))
            {
                coutType1 = (dir == 1) ? BarEndType.Srez : BarEndType.Stretch;
                coutType2 = (dir2 == 1) ? BarEndType.Stretch : BarEndType.Srez;
            }
            else
            {
                if (GeometryMath.IsSameDirection(normOld, recPoiSur))
                {
                    coutType1 = (dir == 1) ? BarEndType.Stretch : BarEndType.Srez;
                    coutType2 = (dir2 == 1) ? BarEndType.Srez : BarEndType.Stretch;
                }
            }
        }
        /// <summary>
        /// Find two edges of equal length
        /// </summary>
        /// <param name="cseOutline"></param>
        private int[] GetEqualEdges(double[] cseOutline)
        {
            // The outline is flat x, y, z triples. The edges run from each vertex to the next,
            // with the last one wrapping to vertex 0.
            int lenNum = cseOutline.Length / 3;
            if (lenNum > 2)   //if its triangle
            {
                // Row 0 holds edge lengths and row 1 holds the edge indices, so the indices travel
                // with the lengths when the matrix is sorted by length.
                double[,] reinfSumm = new double[2, lenNum];
                for (int i = 0; i < lenNum; i++)      //edge lengths
                {
                    int nextMassif;
                    nextMassif = (i == lenNum - 1) ? 0 : i + 1;
                    Autodesk.Revit.Geometry.XYZ arc1 = new Autodesk.Revit.Geometry.XYZ(cseOutline[i * 3], cseOutline[i * 3 + 1], cseOutline[i * 3 + 2]);
                    Autodesk.Revit.Geometry.XYZ arc2 = new Autodesk.Revit.Geometry.XYZ(cseOutline[nextMassif * 3], cseOutline[nextMassif * 3 + 1], cseOutline[nextMassif * 3 + 2]);
                    double dsize = GeometryMath.Distance(arc1, arc2);
                    reinfSumm[0, i] = dsize;
                    reinfSumm[1, i] = i;
                }
                GeometryMath.SortMatrixColumns(ref reinfSumm, 0);
                // If any neighbouring pair in the sorted lengths differs by more than
                // PointTolerance, the nearest pair of equal lengths is searched from the longest
                // edge down. For edges 5, 5 and 3 at indices 0, 1 and 2, this returns the indices
                // of the two 5-long edges.
                for (int i = 0; i < lenNum; i++)      //best size search
                {
                    int chooseMassS = (i == lenNum - 1) ? 0 : i + 1;
                    if (Math.Abs(reinfSumm[0, i] - reinfSumm[0, chooseMassS]) > PointTolerance)
                    {
                        for (int j = reinfSumm.GetUpperBound(1); j > 0; j--)      //best size search
                        {
                            if (Math.Abs(reinfSumm[0, j - 1] - reinfSumm[0, j]) < PointTolerance)
                            {
                                return new int[] { (int)reinfSumm[1, j - 1], (int)reinfSumm[1, j] };
                            }
                        }
                    }
                }
                // Reached when all lengths are equal, or when no two are equal. If the first two
                // sorted indices are neighbours, the first and third are returned. For an
                // equilateral triangle sorted as 0, 1, 2, this gives {0, 2}.
                if (Math.Abs(reinfSumm[1, 0] - reinfSumm[1, 1]) == 1)
                {
                    return new int[] { (int)reinfSumm[1, 0], (int)reinfSumm[1, 2] };
                }
                return new int[] { (int)reinfSumm[1, 0], (int)reinfSumm[1, 1] };
            }
            // Fewer than three vertices give {0, 0}.
            return new int[2];
        }
        /// <summary>
        /// Orient outline by rotation
        /// </summary>
        private double[] OrientOutline(double[] rot, double[] cseOutline, double[] surfaceDir)
        {
            // The first point is given the last point's Z, so the end-to-start vector is
            // horizontal before it is turned by 90°.
            int btmNum = 0;
            int topNum = cseOutline.Length / 3 - 1;
            double[] pointBtmCSE = new double[] { cseOutline[3 * btmNum], cseOutline[3 * btmNum + 1], cseOutline[3 * btmNum + 2] };
            double[] pointTopCSE = new double[] { cseOutline[3 * topNum], cseOutline[3 * topNum + 1], cseOutline[3 * topNum + 2] };
            pointBtmCSE[2] = pointTopCSE[2];
            double[] differ = GeometryMath.Subtract(pointTopCSE, pointBtmCSE);        //begin-end vector
            differ = GeometryMath.Normalize(differ);
            differ = GeometryMath.RotateZ(differ, Math.PI / 2);           //rotate begin-end vector
            // The outline is reversed when the turned vector matches rot and the surface points
            // up, or when it does not match and the surface points down. Otherwise it is returned
            // unchanged.
            if (GeometryMath.IsSameDirection(differ, rot))
            {
                if (Math.Abs(surfaceDir[2] - 1) < PointTolerance)
                {
                    return ReverseOutline(cseOutline);
                }
            }
            else
            {
                if (Math.Abs(1 + surfaceDir[2]) < PointTolerance)
                {
                    return ReverseOutline(cseOutline);
                }
            }
            return cseOutline;
        }
        /// <summary>
        /// Change normal
        /// </summary>
        private double[] ReverseOutline(double[] cseOutline)
        {
            // Reverses the order of the points and keeps x, y, z inside each triple. For example,
            // A, B, C becomes C, B, A.
            int k = -1;
            double[] larr = new double[cseOutline.Length];
            for (int i = cseOutline.Length - 3; i >= 0; i = i - 3)
            {
                k++;
                larr[k] = cseOutline[i];
                k++;
                larr[k] = cseOutline[i + 1];
                k++;
                larr[k] = cseOutline[i + 2];
            }
            return larr;
        }
        /// <summary>
        /// Format size
        /// </summary>
        private string FormatBarName(double needDiameter, string appVol)
        {
            // Reads the design settings on each call and uses the "rebar" family only. It returns
            // an empty string when the settings fail to load or no such family exists.
            string formatText = "";
            PileCapExtension appMain = (PileCapExtension)(this.ThisExtension);
            DesignSettings settings = new DesignSettings(appMain);
            if (settings.LoadSettings())
            {
                List<DesignFamilly> familyTypes = settings.Families.Families;
                for (int i = 0; i < familyTypes.Count; i++)
                {
                    if (familyTypes[i].Name == "rebar")
                    {
                        List<DesignLanguage> parameters = familyTypes[i].Languages;
                        // The current culture is tried first, then the "default" language entry
                        // when the first result is empty.
                        formatText = FormatForCulture(needDiameter, appVol, parameters, appMain.ThisApplication.Context2.Control.CultureInfoName);
                        if (formatText == "")
                        {
                            formatText = FormatForCulture(needDiameter, appVol, parameters, "default");
                        }
                        break;
                    }
                }
            }
            return formatText.TrimEnd();   //size by param
        }

        private string FormatForCulture(double needDiameter, string appVol, List<DesignLanguage> parameters, string culture)
        {
            string formatText = "";
            for (int i = 0; i < parameters.Count; i++)
            {
                if (parameters[i].Name == culture)
                {
                    DesignDescription description = parameters[i].Description;
                    // The imperial label scales the diameter by 100 / UnitScale, rounds it and
                    // adds a "#" prefix. The metric label turns metres into whole millimetres, so
                    // 0.016 gives 16.
                    if (isImperial)  //imperial
                    {
                        needDiameter = needDiameter * 100 / PileCapReinforcementData.UnitScale;
                        formatText = description.Imperial;
                        needDiameter = (int)Math.Round(needDiameter);
                        formatText = ApplyFormat(formatText, needDiameter, appVol, "#");
                    }
                    else         //metric
                    {
                        needDiameter = needDiameter * 1000;
                        formatText = description.Metric;
                        needDiameter = (int)Math.Round(needDiameter);
                        formatText = ApplyFormat(formatText, needDiameter, appVol, "");
                    }
                    break;
                }
            }
            return formatText;
        }

        private string ApplyFormat(string formatText, double needDiameter, string appVol, string addSymbol)
        {
            string result = "";
            // "%d" becomes the prefix plus the rounded diameter and "%s" becomes the steel name.
            // For any other letter after "%", the letter is kept and the "%" dropped. For example,
            // "%d %s" with 16 and "S1" gives "16 S1".
            for (int i = 0; i < formatText.Length; i++)
            {
                string symbol = formatText.Substring(i, 1);
                if (symbol == "%")
                {
                    i++;
                    symbol = formatText.Substring(i, 1);
                    if (symbol == "d")
                    {
                        symbol = GeometryMath.ConcatAll(new string[] { addSymbol, needDiameter.ToString() });
                    }
                    if (symbol == "s")
                    {
                        symbol = appVol;
                    }
                }
                result = GeometryMath.ConcatAll(new string[] { result, symbol });
            }
            return result;
        }
        /// <summary>
        /// Format size
        /// </summary>
        private string FormatAngleName(int needValue)
        {
            // Gives the hook text followed by the angle, for example "<hook text> - 90 deg.".
            return GeometryMath.ConcatAll(new string[] { REX.DReinfPileCap.Resources.Strings.Texts.NameHookText(), " - ", needValue.ToString(), " deg." });      // angle hook name
        }
        /// <summary>
        /// Format size
        /// </summary>
        private string FormatCoverName(double needValue)
        {
            PileCapExtension appMain = (PileCapExtension)(this.ThisExtension);
            // Metric covers are scaled to millimetres and imperial ones by 100 / UnitScale. The
            // cast then truncates, so 0.0456 metric gives "REX_Cover_45", not 46.
            if (appMain.ThisApplication.Context2.Engine.Units.UnitsSystem == REXUnitsSystemType.metric)  //metric
            {
                needValue *= 1000;
            }
            else            //imperial
            {
                needValue *= (100 / PileCapReinforcementData.UnitScale);
            }
            needValue = (int)needValue;
            return "REX_Cover_" + needValue.ToString();      // protect name
        }

        /// <summary>
        /// UI Check
        /// </summary>
        private void InitDialogs(PileCapReinforcementData prevData)
        {
            // Stored layers are reset unless the geometry still matches and the data was loaded.
            // IsSameGeometry stores the fresh geometry in both cases.
            if (!(IsSameGeometry(prevData) && prevData.IsLoaded))
            {
                prevData.ResetLayers();
            }
            // Catalogs are rebuilt after any reset, so LoadRebarTypeLists can set the default
            // cover items on the current layers.
            LoadRebarTypeLists();
            //load parameters
            PileCapReinforcementData.CatalogSnapshot preBarData = new PileCapReinforcementData.CatalogSnapshot();
            preBarData.CopyFrom(prevData.ItemLists);
            preBarData.SavedIndex = PileHosts.HostCount();
            preBarData.SavedName = PileHosts.GetName();
            preBarData.SavedDetail = PileHosts.GetDetail();
            preBarData.SavedMaterial = PileHosts.GetMaterial();
            preBarData.SavedSpacing = PileHosts.GetSpacing();
            preBarData.IsSavedActive = PileHosts.IsActive();
            preBarData.IsSavedDefault = PileHosts.IsDefault();
            prevData.ItemLists = preBarData;
            prevData.Geometry.Validate();
            prevData.MainBar.Validate();
            prevData.Mesh.Validate();
            prevData.Shear.Validate();
            prevData.Cross.Validate();
        }
        /// <summary>
        /// Check for equivalence
        /// </summary>
        private bool IsSameGeometry(PileCapReinforcementData prevData)
        {
            // Uses the == operator of DataGeometry. Either way the stored geometry is replaced by
            // the fresh read, so later code always sees the current hosts.
            DataGeometry csegeom = ReadGeometry();          //geom check for forms
            if (prevData.PileCapGeometry == csegeom)
            {
                prevData.PileCapGeometry = csegeom;
                return true;
            }
            prevData.PileCapGeometry = csegeom;
            return false;
        }
        /// <summary>
        /// Checking for good selection
        /// </summary>
        /// <returns></returns>
        private bool CheckSelection()     //check pile or not
        { 
            // An empty selection is reported at once. Otherwise the footing instances are gathered
            // and checked, which fills PileHosts.
            if (selection.Size == 0)
            {
                ((PileCapExtension)(this.ThisExtension)).ReportMessage(REX.DReinfPileCap.Resources.Strings.Texts.ErrorSelectText(), REXErrorLevel.catched);
                return false;
            }
            List<FamilyInstance> selectedCaps = GetSelectedCaps();
            return CheckSelectedCaps(selectedCaps);
        }
        /// <summary>
        /// Erase additive bars
        /// </summary>
        private void DeleteRebars(PileCapExtension thisApp)
        {
            int objSteelNum = RebarsToDeleteCount();
            // The window opens only when there is something to delete. Step is still called for
            // each deletion even when it did not open.
            if ((objSteelNum != 0) && ShowProgress)
            {
                thisApp.System.SystemBase.Tools.Prograss.Show(objSteelNum);
                thisApp.System.SystemBase.Tools.Prograss.Header = REX.DReinfPileCap.Resources.Strings.Texts.ProgressHeaderText();
                thisApp.System.SystemBase.Tools.Prograss.Text = REX.DReinfPileCap.Resources.Strings.Texts.ProgressDeleteText();
                thisApp.System.SystemBase.Tools.Prograss.Steps = objSteelNum;
            }
            // Existing rebars are deleted first, then orphans, and both lists are emptied.
            // newRebars is never deleted here.
            for (int i = 0; i < existingRebars.Count; i++)
            {
                this.ThisExtension.System.SystemBase.Tools.Prograss.Step();
                Document.Delete((Element)existingRebars[i]);
            }
            for (int i = 0; i < orphanRebars.Count; i++)
            {
                this.ThisExtension.System.SystemBase.Tools.Prograss.Step();
                Document.Delete((Element)orphanRebars[i]);
            }
            existingRebars.Clear();
            orphanRebars.Clear();
        }
        /// <summary>
        /// All items to delete count
        /// </summary>
        private int RebarsToDeleteCount()
        {
            return existingRebars.Count + orphanRebars.Count;
        }

        /// <summary>
        /// Apply in models each save
        /// </summary>
        private void SaveRebarsToHosts(PileCapExtension thisApp)
        {
            PileCapReinforcementData.ItemCatalog rebarId1 = thisApp.GetData().ItemLists;
            // The rebars RebarModel reports, matched to each host by host id.
            ReadOnlyCollection<Rebar> rebarElements = RebarModel.GetRebars();
            for (int i = 0; i < PileHosts.HostCount(); i++)
            {
                Element hosttoback = PileHosts.GetHost(i);
                // The saved-id list is cleared for each host before that host is saved, so each
                // cap stores only the ids of its own rebars.
                rebarId1.ClearSavedIndices();
                foreach (Rebar el in rebarElements)
                {
                    if (hosttoback.Id.Value == el.Host.Id.Value)
                    {
                        rebarId1.AddSavedIndex(el.Id.Value);
                        // Each rebar's own data is saved with the Data operation before the host
                        // itself is saved.
                        thisApp.Revit.Parameters.SaveToHost(el, REXSystem.DataOperationType.Data, false);
                    }
                }
                thisApp.Revit.Parameters.SaveToHost(hosttoback);
            }
        }
        /// <summary>
        /// Clear saved data of all hosts
        /// </summary>
        private void ClearHosts(PileCapExtension thisApp)
        {
            // Stored extension data is cleared from every host in PileHosts.
            for (int i = 0; i < PileHosts.HostCount(); i++)
            {
                thisApp.Revit.Parameters.ClearHost(PileHosts.GetHost(i));
            }
        }
        /// <summary>
        /// Sort rebars of selected hosts
        /// </summary>
        /// <param name="hostParamState"></param>
        /// <param name="thisApp"></param>
        private bool SortRebars(REXParameter.ParameterState[] hostParamState, PileCapExtension thisApp)
        {
            // The iterator and both delete lists start fresh. BuildRebarRecords reads on from this
            // reset iterator.
            elementIterator.Reset();
            existingRebars.Clear();
            orphanRebars.Clear();
            // Data of version 1 or 2 is handled by scanning every rebar in the document and
            // classifying it by its host's state, then marking the data as not loaded. Version 0
            // or 3 and above uses the saved ids instead.
            if (thisApp.GetData().VersionData < 3 && thisApp.GetData().VersionData > 0) //for old
            {
                while (elementIterator.MoveNext())
                {
                    Rebar curRebar = elementIterator.Current as Rebar;
                    if (curRebar != null)
                    {
                        ClassifyRebar(curRebar, hostParamState);
                    }
                }
                thisApp.SetDataLoaded(false);
            }
            else     //actual
            {
                // Saved ids become existingRebars, and the other rebars on the selected caps are
                // listed as new and recorded.
                LoadExistingRebars();      //saved rebars
                BuildRebarRecords();      //other rebars
            }
            // Always true, so ValidateRebarParameters always goes on to the orphan prompt.
            return true;
        }
        /// <summary>
        /// Load other rebars (sub)
        /// </summary>
        public bool BuildRebarRecords()
        {
            // Goes through the document once and keeps the rebars hosted by a selected cap. It
            // then drops those that have extension data or are already in existingRebars.
            while (elementIterator.MoveNext())
            {
                Rebar curRebar = elementIterator.Current as Rebar;
                if (curRebar != null)
                {
                    TryAddNewRebar(curRebar);
                }
            }
            PruneNewRebars();           //clear from loaded    
            for (int i = 0; i < newRebars.Count; i++)
            {
                PileCapReinforcementData.ReinforcementRecord rebarsInfo = new PileCapReinforcementData.ReinforcementRecord();
                // Each remaining rebar adds one record with its style, shape name, bar type name,
                // diameter and standard.
                rebarsInfo.Designation = ((Rebar)newRebars[i]).RebarShape.RebarStyle.ToString();
                rebarsInfo.Notes = ((Rebar)newRebars[i]).RebarShape.Name;
                rebarsInfo.Grade = ((Rebar)newRebars[i]).BarType.Name;
                rebarsInfo.Area = RebarModel.GetDiameter(((Rebar)newRebars[i]).BarType);
                rebarsInfo.Standard = RebarModel.GetStandard(((Rebar)newRebars[i]).BarType);
                Parameter param;
                // Quantity is set only when the element has that parameter.
                param = ((Rebar)newRebars[i]).get_Parameter(BuiltInParameter.REBAR_ELEM_QUANTITY_OF_BARS);  //bar count
                if (param != null)
                {
                    rebarsInfo.Quantity = param.AsInteger();
                }
                // The bar spacing is converted from interface units to base length and stored in
                // UnitWeight.
                param = ((Rebar)newRebars[i]).get_Parameter(BuiltInParameter.REBAR_ELEM_BAR_SPACING);     //spacing
                if (param != null)
                {
                    rebarsInfo.UnitWeight = ((PileCapExtension)this.ThisExtension).Units.BaseFromInterface(param.AsDouble(), REXUnits.EnumUnits.Dimensions_Length);  //set param
                }
                ((PileCapExtension)this.ThisExtension).GetData().Records.Records.Add(rebarsInfo);
            }
            // True only for new rebars on a single cap with a UI present. In all other cases the
            // data is marked as not loaded. SortRebars does not use the return value.
            if ((newRebars.Count > 0) && (PileHosts.HostCount() == 1) && (!((PileCapExtension)this.ThisExtension).ExtensionContext.Control.NoUI))
            {
                return true;                //get ok to continue in UI
            }
            else
            {
                ((PileCapExtension)this.ThisExtension).SetDataLoaded(false);              //begin empty
                return false;
            }
        }
        /// <summary>
        /// Select all supports
        /// </summary>
        private List<FamilyInstance> GetSelectedCaps()
        {
            // PileHosts is emptied here so CheckSelectedCaps can refill it from the list this
            // method returns.
            List<FamilyInstance> selectedCaps = new List<FamilyInstance>();
            PileHosts.Clear();                             //clear list
            // A cap is gathered in three ways: a selected footing instance, a footing inside a
            // selected group, or the host of a selected rebar. AddUniqueInstance drops repeats
            // from any of these routes.
            foreach (Autodesk.Revit.Element elem in selection)
            {
                object obj = elem;
                FamilyInstance host = obj as FamilyInstance;
                if (host != null)
                {
                    Autodesk.Revit.Structural.Enums.StructuralType structuralType = host.StructuralType;
                    if (host != null && structuralType.Equals(Autodesk.Revit.Structural.Enums.StructuralType.Footing))
                    {
                        AddUniqueInstance(selectedCaps, host);
                    }
                }
                Group group = obj as Group;       //get any of group
                if (group != null)
                {
                    foreach (Element elemIn in group.Members)      //for all family instances in groups
                    {
                        host = elemIn as FamilyInstance;
                        if (host != null)
                        {
                            Autodesk.Revit.Structural.Enums.StructuralType structuralType = host.StructuralType;
                            if (host != null && structuralType.Equals(Autodesk.Revit.Structural.Enums.StructuralType.Footing))
                            {
                                AddUniqueInstance(selectedCaps, host);
                            }
                        }
                    }
                }
                Rebar surfaceReinf = obj as Rebar;
                if (surfaceReinf != null)
                {
                    ElementId spIds = surfaceReinf.Host.Id;
                    // The rebar's host is looked up in the document. It counts only if it is a
                    // family instance whose structural type is Footing.
                    host = Document.get_Element(ref spIds) as FamilyInstance;
                    if (host != null)
                    {
                        Autodesk.Revit.Structural.Enums.StructuralType structuralType = host.StructuralType;
                        if (host != null && structuralType.Equals(Autodesk.Revit.Structural.Enums.StructuralType.Footing))
                        {
                            AddUniqueInstance(selectedCaps, host);
                        }
                    }
                }
            }
            return selectedCaps;
        }
        /// <summary>
        /// Raise errors
        /// </summary>
        private void ConfirmOrphanRebars(REXParameter.ParameterState[] hostParamState)
        {
            // Yes is the default, so without a prompt nothing happens here, and the orphans stay
            // listed for DeleteRebars.
            DialogResult dres = DialogResult.Yes;
            REXParameter.ParameterState checkState = REXParameter.ParameterState.Ok;
            for (int i = 0; i < PileHosts.HostCount(); i++)
            {
                if (hostParamState[i] == REXParameter.ParameterState.Missing || hostParamState[i] == REXParameter.ParameterState.Other)
                {
                    checkState = REXParameter.ParameterState.Missing;
                    break;
                }
            }
            // The question is asked only when there are orphans and at least one host's state is
            // Missing or Other.
            if ((orphanRebars.Count != 0) && (checkState == REXParameter.ParameterState.Missing))
            {
                dres = System.Windows.Forms.MessageBox.Show(ThisExtension.ThisApplication.Context2.Control.Parent, REX.DReinfPileCap.Resources.Strings.Texts.ErrorReinforcementInfoText(), REX.DReinfPileCap.Resources.Strings.Texts.ModuleDescriptionText(), MessageBoxButtons.YesNo);
            }
            // Answering No reports an empty message at info level. The orphan list is not changed
            // here.
            if (dres == DialogResult.No)
            {
                ((PileCapExtension)this.ThisExtension).ReportMessage("", REXErrorLevel.info);
            }
        }
        /// <summary>
        /// Checking section types
        /// </summary>
        private bool CheckSectionTypes()
        {
            // The base and top sections of the hosts must have the same type. Otherwise
            // ErrorElementText is reported and false returned.
            ParamSection secOne = PileHosts.GetSection(REXSectionTypeCut.BASE); //Get base cut points of selected
            ParamSection secTwo = PileHosts.GetSection(REXSectionTypeCut.TOP);  //Get top cut points of selected
            if (secOne.type != secTwo.type)
            {
                ((PileCapExtension)this.ThisExtension).ReportMessage(REX.DReinfPileCap.Resources.Strings.Texts.ErrorElementText(), REXErrorLevel.catched);
                return false;         //like different type or version
            }
            return true;
        }
        /// <summary>
        /// Read pile positions
        /// </summary>
        /// <returns></returns>
        private bool ReadPilePositions(IPileGroup csePile)
        {
            // Pile start points are moved into the coordinate system of the cap's base section, so
            // rows are grouped in the cap's own X and Y.
            REXElement csebase = PileHosts.GetMainElement();
            ParamSection sebBaseSect = csebase.sectionBase;      //Get base cut points of selected
            TransformRvt transPile = sebBaseSect.transformSect;
            int redSum = csePile.PileCount();

            if (redSum != 0)
            {
                // A 3 by n matrix with one column per pile. A null pile leaves its column at zero.
                double[,] pilePoints = new double[3, redSum];
                for (int i = 0; i < redSum; i++)
                {
                    REXElement pile = csePile.GetPile(i);
                    if (pile != null)
                    {
                        Autodesk.Revit.Geometry.XYZ pointL = GeometryMath.TransformPoint(pile.rvtStartPoint, transPile);
                        double[] pointR = GeometryMath.ToDoubleArray(pointL);
                        pilePoints[0, i] = pointR[0];
                        pilePoints[1, i] = pointR[1];
                        pilePoints[2, i] = pointR[2];
                    }
                }
                // Rows are rebuilt only when there are piles. With no piles, false is returned and
                // meshRowsX and meshRowsY keep their earlier contents.
                SplitPileRows(pilePoints);
                return true;
            }
            return false;
        }

        private void SplitPileRows(double[,] pilePoints)
        {
            // Sorting by Y groups piles whose Y matches the next pile's within PointTolerance into
            // one X row, sorted by X. The same is then done by X for the Y rows. For piles at
            // (0,0), (2,0), (0,3) and (2,3): X rows {(0,0),(2,0)} and {(0,3),(2,3)}, and Y rows
            // {(0,0),(0,3)} and {(2,0),(2,3)}.
            meshRowsX.Clear();
            meshRowsY.Clear();
            int begNum = 0;
            int cetNum = 0;
            int retNum = 0;
            GeometryMath.SortMatrixColumns(ref pilePoints, 1);
            for (int i = 0; i <= pilePoints.GetUpperBound(1); i++)
            {
                bool retSingle = false;
                // A row closes where the next pile's Y differs by more than the tolerance. The
                // last column always closes the final row.
                if (i < pilePoints.GetUpperBound(1))       //for single lin output
                {
                    if (Math.Abs(pilePoints[1, i] - pilePoints[1, i + 1]) > PointTolerance)
                    {
                        cetNum = i + 1;
                        retSingle = true;
                    }
                }
                else                            // for end lin output
                {
                    if (i == pilePoints.GetUpperBound(1))
                    {
                        cetNum = i + 1;
                        retSingle = true;
                    }
                }
                if (retSingle)                  //output
                {
                    retNum = 0;
                    double[,] row = new double[3, cetNum - begNum];      //new array
                    for (int j = begNum; j < cetNum; j++)
                    {
                        row[0, retNum] = pilePoints[0, j];
                        row[1, retNum] = pilePoints[1, j];
                        row[2, retNum] = pilePoints[2, j];
                        retNum++;
                    }
                    GeometryMath.SortMatrixColumns(ref row, 0);        //sort by X
                    meshRowsX.Add(row);   //mesh cap
                    begNum = cetNum;                        //for next step
                }
            }

            begNum = 0;
            cetNum = 0;
            // The sort is done in place through ref, so this second pass reorders the same matrix
            // by X.
            GeometryMath.SortMatrixColumns(ref pilePoints, 0);           //order by x value
            for (int i = 0; i <= pilePoints.GetUpperBound(1); i++)
            {
                bool retSingle = false;
                if (i < pilePoints.GetUpperBound(1))       //for single lin output
                {
                    if (Math.Abs(pilePoints[0, i] - pilePoints[0, i + 1]) > PointTolerance)
                    {
                        cetNum = i + 1;
                        retSingle = true;
                    }
                }
                else                            // for end lin output
                {
                    if (i == pilePoints.GetUpperBound(1))
                    {
                        cetNum = i + 1;
                        retSingle = true;
                    }
                }
                if (retSingle)                  //output
                {
                    retNum = 0;
                    double[,] row = new double[3, cetNum - begNum];      //new array
                    for (int j = begNum; j < cetNum; j++)
                    {
                        row[0, retNum] = pilePoints[0, j];
                        row[1, retNum] = pilePoints[1, j];
                        row[2, retNum] = pilePoints[2, j];
                        retNum++;
                    }
                    GeometryMath.SortMatrixColumns(ref row, 1);        //sort by Y
                    meshRowsY.Add(row);   //mesh cap
                    begNum = cetNum;                        //for next step
                }
            }
        }
        private double[] FlattenPoints(double[,] path)
        {
            // Turns a 3 by n matrix into x, y, z triples, one per column. The length is 3n.
            double[] rooPoints = new double[path.Length]; //rcad sect
            int j = -1;
            for (int i = 0; i <= path.GetUpperBound(1); i++)
            {
                j++;
                rooPoints[j] = path[0, i];
                j++;
                rooPoints[j] = path[1, i];
                j++;
                rooPoints[j] = path[2, i];
            }
            return rooPoints;
        }
        private REX.DReinfPileCap.TypePileCap GetRectangleReinfType(IPileGroup Piles)
        {
            double nedXmin = 0, nedXmax = 0, zeroX = 0;         //rect
            double nedYmin = 0, nedYmax = 0, zeroY = 0;
            double prevXmin = 0, prevYmin = 0;
            int sXmost = 0;
            int sYmost = 0;

            // Each X row must have even spacing, and any row with a non-zero gap must match the
            // first row's gap. Two shifts in a row of the first pile's X in the same direction
            // give RectangleOnlyMesh. Row starts of 0, 1, 2 are rejected, while 0, 1, 0 or 0, 0, 0
            // pass.
            for (int i = 0; i < meshRowsX.Count; i++)
            {
                double[,] points = meshRowsX[i];
                if (IsUniformRow(points, 0, ref zeroX, ref nedXmin))
                {
                    if (i == 0)
                    {
                        nedXmax = zeroX;
                        prevXmin = nedXmin;
                    }
                    else
                    {
                        // When both the first row and this row hold single piles (zero gap), the
                        // rows are not treated as a grid.
                        if (nedXmax == 0 && zeroX == 0)
                        {
                            return REX.DReinfPileCap.TypePileCap.RectangleOnlyMesh;    //doubt pile on one line
                        }
                    }
                    // A row with a real gap must equal the first row's gap. A first row with a
                    // zero gap and a later row with a gap also fails here.
                    if (zeroX > PointTolerance)
                    {
                        if (Math.Abs(zeroX - nedXmax) > PointTolerance)
                        {
                            return REX.DReinfPileCap.TypePileCap.RectangleOnlyMesh;    //if not line
                        }
                    }
                    // The shift of this row's first X from the previous row's. sXmost keeps the
                    // sign of the last non-zero shift and resets to 0 after a shift within
                    // tolerance.
                    double difference = nedXmin - prevXmin;
                    if (sXmost == 0)
                    {
                        sXmost = difference < 0 ? 1 : -1;
                    }
                    if (difference < 0 && sXmost == -1)
                    {
                        return REX.DReinfPileCap.TypePileCap.RectangleOnlyMesh;    //doubt pile on one line
                    }
                    if (difference > 0 && sXmost == 1)
                    {
                        return REX.DReinfPileCap.TypePileCap.RectangleOnlyMesh;    //doubt pile on one line
                    }
                    sXmost = difference < 0 ? -1 : 1;       //for interval
                    sXmost = (Math.Abs(difference) < PointTolerance) ? 0 : sXmost;     //if hole
                    prevXmin = nedXmin;
                }
                else
                {
                    return REX.DReinfPileCap.TypePileCap.RectangleOnlyMesh;        //not linear pile cap
                }
            }
            // The same checks are made on the Y rows using Y coordinates.
            for (int i = 0; i < meshRowsY.Count; i++)
            {
                double[,] points = meshRowsY[i];
                if (IsUniformRow(points, 1, ref zeroY, ref nedYmin))
                {
                    if (i == 0)
                    {
                        nedYmax = zeroY;
                        prevYmin = nedYmin;
                    }
                    else
                    {
                        if (nedYmax == 0 && zeroY == 0)
                        {
                            return REX.DReinfPileCap.TypePileCap.RectangleOnlyMesh;    //doubt pile on one line
                        }
                    }
                    if (zeroY > PointTolerance)
                    {
                        if (Math.Abs(zeroY - nedYmax) > PointTolerance)
                        {
                            return REX.DReinfPileCap.TypePileCap.RectangleOnlyMesh;    //if not line
                        }
                    }
                    double difference = nedYmin - prevYmin;
                    if (sYmost == 0)
                    {
                        sYmost = difference < 0 ? 1 : -1;
                    }
                    if (difference < 0 && sYmost == -1)
                    {
                        return REX.DReinfPileCap.TypePileCap.RectangleOnlyMesh;    //doubt pile on one line
                    }
                    if (difference > 0 && sYmost == 1)
                    {
                        return REX.DReinfPileCap.TypePileCap.RectangleOnlyMesh;    //doubt pile on one line
                    }
                    sYmost = difference < 0 ? -1 : 1;       //for interval
                    sYmost = (Math.Abs(difference) < PointTolerance) ? 0 : sYmost;     //if hole
                    prevYmin = nedYmin;
                }
                else
                {
                    return REX.DReinfPileCap.TypePileCap.RectangleOnlyMesh;        //not linear pile cap
                }
            }
            // Three piles or fewer, or three rows or fewer in total, give only mesh reinforcement.
            if (Piles.PileCount() <= 3)
            {
                return REX.DReinfPileCap.TypePileCap.RectangleOnlyMesh;
            }
            if (meshRowsX.Count + meshRowsY.Count <= 3)
            {
                return REX.DReinfPileCap.TypePileCap.RectangleOnlyMesh;
            }
            // Equal X and Y row counts with at most six rows in total give RectangleAllReinf, as
            // with a 2×2 or 3×3 grid or a five-pile quincunx (3 rows each way). Every other grid,
            // such as 2 rows by 3 or 4×4, gives RectangleCrossAut.
            if (meshRowsX.Count + meshRowsY.Count <= 6 && (meshRowsX.Count == meshRowsY.Count))
            {
                return REX.DReinfPileCap.TypePileCap.RectangleAllReinf;
            }
            return REX.DReinfPileCap.TypePileCap.RectangleCrossAut;
        }

        private REX.DReinfPileCap.TypePileCap GetTriangleReinfType(DataGeometry csegeom)
        {
            // Full reinforcement needs five rows split 2 and 3 between the directions, with equal
            // left and right edge distances and equal lower and upper edge distances. For example,
            // piles at (0,0), (2,0) and (1,1.7) give 2 X rows and 3 Y rows.
            int prosumpile = meshRowsX.Count + meshRowsY.Count;
            if (prosumpile == 5 && Math.Abs(csegeom.SectLx - csegeom.SectRx) < PointTolerance && Math.Abs(csegeom.SectLy - csegeom.SectRy) < PointTolerance)
            {
                if ((meshRowsX.Count == 2 && meshRowsY.Count == 3)||(meshRowsX.Count == 3 && meshRowsY.Count == 2))
                {
                    return REX.DReinfPileCap.TypePileCap.TriangleAllReinf;
                }
            }
            return REX.DReinfPileCap.TypePileCap.TriangleOnlyMesh;
        }


        /// <summary>
        /// Check if points of row have equal step
        /// </summary>
        /// <param name="points"></param>
        /// <param name="coord"></param>
        /// <param name="zeroSum"></param>
        /// <param name="nedMin"></param>
        /// <returns></returns>
        private bool IsUniformRow(double[,] points, int coord, ref double zeroSum, ref double nedMin)
        {
            // Every gap between neighbouring values of the chosen coordinate must equal the first
            // gap within PointTolerance. zeroSum returns that gap, or 0 for a single pile, and
            // nedMin returns the first value. For example, {0,2,4} gives true with gap 2, and
            // {0,2,5} gives false.
            zeroSum = 0;
            nedMin = points[coord, 0];
            for (int i = 1; i <= points.GetUpperBound(1); i++)
            {
                double difference = Math.Abs(points[coord, i] - points[coord, i - 1]);  //difference
                if (i == 1)
                {
                    zeroSum = difference;
                }
                if (Math.Abs(difference - zeroSum) > PointTolerance)
                {
                    return false;
                }
            }
            return true;
        }
        #endregion
    }
}
