/*
 * Turns a selection of two to four joined walls into reinforcement for their joint, and keeps the
 * rebar it creates linked to those walls. The selected walls are gathered and analysed into one
 * shared joint geometry, which classifies the joint as a corner, a T-shape or a cross. These walls
 * can be selected directly, through groups, or as hosts of selected rebar or area reinforcement.
 * The host's lifecycle calls then create or load a record per wall and fill the dialog data. On
 * run, earlier rebar is deleted outside the RCad context, bar and hook types are registered in a
 * catalog, and a placement is built. That placement is either exported, or turned into rebars
 * whose ids are saved back on each wall. Clearing deletes those rebars and then either removes or
 * rewrites each wall's stored records.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

using Autodesk.Revit;
using Autodesk.Revit.Symbols;
using Autodesk.REX.Common;

using REX.Common.Revit.Geometry;             // Analyse point of intersect and geometry parametrs element
using static REX.Common.REXParameter;
using App.Geometry;
using REX.Common.Robot.Design;
using REX.DReinfWallCorner;
using REX.DReinfWallCorner.Resources.Strings;

using App.Settings.Flags;
using Counting;
using Measurements;
using Robotics.Materials;
using Robotics.Motion;
using WallCornerReinforcement;
using WallCornerReinforcement4;
using WallJointRebar;

namespace WallCornerReinforcement3
{
    // Generator all rebar result
    class WallCornerRebarExtension : REX.Common.REXExtensionObject, IExtensionLifecycle
    {
        //-----------------------------------------------
        // Parameters
        //-----------------------------------------------

        private const double E = 1.0E-5;  // For compare double data.
        /// <summary>
        /// Tolerance for dimension-like comparisons. The joint checks use it for the GetCrossWall
        /// value against 1 and for equal wall thickness; E is used for heights, angles,
        /// orientations and catalog matching.
        /// </summary>
        private const double F = 1.0E-4;  // For compare double dimentions data.

        // Creator barforms
        protected RebarBuilder Builder;

        // Walls taking part in the joint
        protected List<WallBarItem> WallBars;

        // Show progress while deleting and creating rebars.
        protected bool ShowProgress;
        /// <summary>
        /// Number of progress steps for rebar creation, set by CreateRebars to the count of single
        /// bars plus bar groups.
        /// </summary>
        protected int ProgressSteps;

        /// <summary>
        /// Active document captured at construction; rebars are deleted from it, and elements and
        /// cover types are looked up in it.
        /// </summary>
        protected Autodesk.Revit.Document RevitDocument;

        /// <summary>
        /// Rebars recorded by this extension for the selected walls, found through the element ids
        /// stored in the data store; DeleteRebars removes them from the document and empties the
        /// list.
        /// </summary>
        private List<Autodesk.Revit.Elements.Rebar> lstRebarArea;
        /// <summary>
        /// Second deletion list; DeleteRebars and RebarCount treat it the same way as lstRebarArea,
        /// and AskToReplaceRebars prompts only while it has entries.
        /// </summary>
        private List<Autodesk.Revit.Elements.Rebar> lstRebarPath;
        /// <summary>
        /// Rebars hosted by one of the walls that carry no extension parameters and are not already
        /// in lstRebarArea; each one becomes a history entry in CollectRebarsToList.
        /// </summary>
        private List<Autodesk.Revit.Elements.Rebar> lstRebarPending;
        /// <summary>
        /// Data store taken from the owning WallCornerExtension at construction; the geometry,
        /// offset and corner-bar settings of a run are read from it.
        /// </summary>
        private WallCornerData parametrs;
        /// <summary>
        /// Iterator over the document's elements; ReloadRebars resets it before CollectRebarsToList
        /// walks it to the end.
        /// </summary>
        private ElementIterator selectedElements;
        /// <summary>
        /// The document's current selection, read by LoadSelectedWalls and GetWallsContainedInSet.
        /// </summary>
        private Autodesk.Revit.ElementSet elSet;

        /// <summary>
        /// Handed to each WallBarItem created in BuildWallBars.
        /// </summary>
        private REX.Common.REXExtension currentExtension;

        /// <summary>
        /// Command data through which the document, the selection and the REXAnalyseElement helpers
        /// are reached.
        /// </summary>
        private Autodesk.Revit.ExternalCommandData revitData;

        /// <summary>
        /// Joint geometry for the walls in WallBars. lgeyometricParamsExistance rebuilds it from
        /// scratch, and the CheckTwoWalls, CheckThreeWalls and CheckFourWalls checks set its
        /// typeJoint. SyncGeometry or MatchStoredGeometry then assign it into the data store.
        /// </summary>
        protected REX.DReinfWallCorner.DataGeometry lstGeomParam;

        private REX.Common.Robot.RobotReinfSettings RobotSettings;
        private bool calcingRobot;
        //---------------------------------------------------------------------------------------------

        public WallCornerRebarExtension(REX.Common.REXExtension Extension)
            : base(Extension)
        {
            // The data store, document, element iterator and selection are all captured once here
            // and reused by every lifecycle call of this object.
            currentExtension = Extension;
            parametrs = ((WallCornerExtension)Extension).GetDataStore();
            revitData = Extension.Revit.CommandData();
            selectedElements = revitData.Application.ActiveDocument.Elements;
            elSet = revitData.Application.ActiveDocument.Selection.Elements;
            RevitDocument = revitData.Application.ActiveDocument;

            lstRebarArea = new List<Autodesk.Revit.Elements.Rebar>();
            lstRebarPath = new List<Autodesk.Revit.Elements.Rebar>();
            lstRebarPending = new List<Autodesk.Revit.Elements.Rebar>();

            Builder = new RebarBuilder(Extension);

            WallBars = new List<WallBarItem>();
            lstGeomParam = new DataGeometry();
            calcingRobot = false;

            // Progress display is on by default; CreateRebars, CheckRCad and DeleteRebars only
            // show the progress bar while this flag is set.
            ShowProgress = true;
        }

        public virtual void OnCreate()
        {
            // Cleared by the first refusal from ConfirmNewerData, after which no further
            // confirmation is asked for the remaining walls.
            bool confirmed = true;
            WallCornerExtension extend = (WallCornerExtension)this.ThisExtension;

            // Nothing happens if the selection does not resolve to a valid two-, three- or
            // four-wall joint; LoadSelectedWalls or BuildWallBars has then already reported the
            // error.
            if (LoadSelectedWalls())
            {
                ParameterState[] parState = new ParameterState[WallBars.Count];
                // The full list of wall ids is built before any record is touched, because
                // AddRecord and RestoreRecord both take the whole list together with the wall's
                // position in it.
                List<int> idList = new List<int>();
                //! Get Id List
                for (int i = 0; i < WallBars.Count; ++i)
                {
                    Autodesk.Revit.Element elem = WallBars[i].GetRevitElement();
                    idList.Add(elem.Id.Value);
                }

                for (int i = 0; i < WallBars.Count; ++i)
                {
                    Autodesk.Revit.Element elem = WallBars[i].GetRevitElement();
                    // The parameter state is captured per wall, in WallBars order, for
                    // ApplyParameterStates at the end.
                    parState[i] = extend.Revit.Parameters.State(elem);
                    //get Extenstion ID from element
                    List<Autodesk.Revit.Element> exEl2 = new List<Autodesk.Revit.Element>();
                    List<string> exIds2 = ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(elem, ref exEl2);
                    // Only walls already carrying data of this extension try to load it from the
                    // host; any other wall gets a new record keyed by the id list.
                    if (exIds2.Contains(this.ThisApplication.Context2.Extension.Name))
                    {
                        // Operator precedence groups this as (load failed and status is new) or
                        // (status is error data), with the status read after LoadFromHost has run
                        // for this wall. When ConfirmNewerData returns true the method returns at
                        // once, so ApplyParameterStates is skipped and later walls are not
                        // restored.
                        if (!extend.Revit.Parameters.LoadFromHost(elem) && extend.GetDataStore().Status == REX.Common.REXExtensionData.OperationStatus.OperationStatusNewExtension ||
                             extend.GetDataStore().Status == REX.Common.REXExtensionData.OperationStatus.OperationStatusErrorData)
                        {
                            if (confirmed == true)
                                confirmed = extend.ConfirmNewerData();
                            if (confirmed == true)
                                return;
                        }
                    }
                    else
                        parametrs.AddRecord(idList);
                    //...............................................................
                    parametrs.RestoreRecord(idList, i);
                }

                // Apply
                ApplyParameterStates(parState);
            }
        }

        public virtual bool OnDataLoaded(bool dataLoaded)
        {
            WallCornerExtension extend = (WallCornerExtension)this.ThisExtension;

            // When no data was loaded, the method falls straight through to the error report and
            // returns false.
            if (dataLoaded)
            {
                List<int> idList = new List<int>();

                //! 1 Get Id List
                for (int i = 0; i < WallBars.Count; ++i)
                {
                    Autodesk.Revit.Element elem = WallBars[i].GetRevitElement();
                    idList.Add(elem.Id.Value);
                }
                // The stored element indices are replaced with the ids of the walls selected now,
                // and a record is stored for each wall at its index before the geometry is
                // compared.
                extend.GetDataStore().ElementIndices = idList;
                for (int i = 0; i < WallBars.Count; ++i)
                    extend.GetDataStore().StoreRecord(idList, i);

                //--------------------------------------------------------------------
                if (MatchStoredGeometry(extend.GetDataStore()))
                {
                    // Validation runs only when the stored geometry matches the current joint; a
                    // mismatch falls through to the same error as missing data.
                    extend.GetDataStore().General.Validate();
                    extend.GetDataStore().Offset.Validate();
                    extend.GetDataStore().CornerBars.Validate();
                    return true;
                }
            }

            extend.ReportMessage(Texts.ErrorLoadFilesData(), REXErrorLevel.Error);
            return false;
        }

        public virtual void OnSetDialogs()
        {
            // FillDialogData reads WallBars and lstGeomParam, so both must already have been built
            // by LoadSelectedWalls.
            WallCornerExtension extend = (WallCornerExtension)this.ThisExtension;

            //! 0 Update data in central parametrs rex.
            FillDialogData(extend.GetDataStore());
        }

        public virtual void OnRun()
        {
            WallCornerExtension extend = (WallCornerExtension)this.ThisExtension;
            // Document updates are suspended for the whole run, including the early return after
            // an RCad export, because the using block disposes the suspension on every exit.
            using (Autodesk.Revit.SuspendUpdating suspend = new Autodesk.Revit.SuspendUpdating(RevitDocument))
            {

            // In the RCad run context earlier rebars are left in place, because that path exports
            // the placement instead of creating rebars.
            if (extend.ExtensionContext.Control.RunContext != "RCad")
                DeleteRebars(extend);

            Rcad.Common.RCAD_DB_Bar[] rcad_Db_Bars = null;

            BarCatalog barParamsIO = new BarCatalog();

            ArrayHelper helper = new ArrayHelper();

            Counters rebarData = new Counters();

            // Covers are applied to the walls before the placement is generated.
            ApplyCovers(extend);

            //! retrieving parametrs
            UpdateParamers(ref rebarData, ref barParamsIO, ref rcad_Db_Bars, extend);
            // UpdateParamers and UpdateCoverParamters grow barParamsIO and rcad_Db_Bars together.
            // The FirstCount, SecondCount and ThirdCount fields of rebarData receive the catalog
            // indices that RegisterBar returns for the corner, secondary and offset bars.
            UpdateCoverParamters(ref rebarData, ref barParamsIO, ref rcad_Db_Bars, extend);
            // The generator works from the data store, those catalog indices and the catalog; each
            // bar path in the placement carries a CatalogIndex into barParamsIO.Records, which
            // CreateRebars and CheckRCad use.
            WallJointRebarBuilder generator = new WallJointRebarBuilder(parametrs, rebarData, barParamsIO);
            BarPlacementSet placement = generator.BuildReinforcement();

            // When the run context is RCad, CheckRCad exports the placement and returns true, so
            // no Revit rebars are created and no ids are saved.
            if (CheckRCad(rebarData, placement, barParamsIO, rcad_Db_Bars, extend))
            {
                extend.System.SystemBase.Tools.Prograss.Hide();
                return;
            }

            // With a custom layout nothing is created, but AddNewBars still rewrites the stored
            // wall ids and rebar ids from whatever the builder holds.
            if (!extend.GetDataStore().UseCustomLayout)
                CreateRebars(placement, barParamsIO, extend);

            AddNewBars(extend);

            if (ShowProgress)
                extend.System.SystemBase.Tools.Prograss.Hide();
            }
        }

        public virtual bool OnClear()
        {
            WallCornerExtension extend = (WallCornerExtension)this.ThisExtension;

            // Remove all was created before. 
            ParameterState[] parState;

            // Walls are loaded again from the current selection so that their stored records can
            // be read before any rebar is deleted.
            if (LoadSelectedWalls())
            {
                parState = new ParameterState[WallBars.Count];
                List<int> idList = new List<int>();

                //! Get Id List
                for (int i = 0; i < WallBars.Count; ++i)
                {
                    Autodesk.Revit.Element elem = WallBars[i].GetRevitElement();
                    idList.Add(elem.Id.Value);
                }

                for (int i = 0; i < WallBars.Count; ++i)
                {
                    Autodesk.Revit.Element elem = WallBars[i].GetRevitElement();
                    parState[i] = extend.Revit.Parameters.State(elem);
                    //get Extenstion ID from element
                    List<Autodesk.Revit.Element> exEl2 = new List<Autodesk.Revit.Element>();
                    List<string> exIds2 = ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(elem, ref exEl2);
                    if (exIds2.Contains(this.ThisApplication.Context2.Extension.Name))
                    {
                        // LoadCount is reset before this wall's data is loaded from the host.
                        extend.GetDataStore().LoadCount = 0;

                        if (extend.Revit.Parameters.LoadFromHost(elem))
                        {
                            parametrs.RestoreRecord(idList, i);
                            // Only rebars hosted by this wall are added to lstRebarArea, so each
                            // wall contributes the rebars it owns. DeleteRecord then decides:
                            // false removes the extension's parameters from the wall, while true
                            // saves the remaining records back onto it.
                            CollectRebarsForHost(extend.GetDataStore(), elem);
                        }

                        // We must remove all parametrs or not.   
                        if (!extend.GetDataStore().DeleteRecord(idList, i))
                            extend.Revit.Parameters.RemoveFromHost(elem);
                        else
                            extend.Revit.Parameters.SaveToHost(elem);
                    }
                    // else elem not from this extension.
                }// Write parameters
            }

            #region Remove Rebars
            // Read before deletion: with a custom layout the call counts as having cleared
            // something even when no rebar is deleted.
            bool clearAllData = extend.GetDataStore().UseCustomLayout;

            // Counted before DeleteRebars empties the lists; the method returns false only when
            // nothing was deleted and no custom layout was in use.
            int dropped = RebarCount;
            DeleteRebars(extend);

            extend.System.SystemBase.Tools.Prograss.Hide();

            if (dropped == 0 && !clearAllData) return false;
            else return true;

            #endregion
        }

        public virtual void OnDataBack()
        {
            WallCornerExtension extend = (WallCornerExtension)this.ThisExtension;
            // Validates the general, offset and corner-bar settings in the same order as
            // OnDataLoaded and FillDialogData.
            extend.GetDataStore().General.Validate();
            extend.GetDataStore().Offset.Validate();
            extend.GetDataStore().CornerBars.Validate();
        }


        #region busines logic

        protected void ClearRebarLists()
        {
            // Empties only the two deletion lists; lstRebarPending is kept.
            lstRebarArea.Clear();
            lstRebarPath.Clear();
        }

        protected void ApplyParameterStates(ParameterState[] parState)
        {
            // ReloadRebars returns true, so every call rebuilds the rebar lists and then moves on
            // to the replacement prompt.
            if (ReloadRebars(parState))
                AskToReplaceRebars(parState);
        }

        protected void PruneInvalidRebars()
        {
            // Walks backwards so that removing an entry does not shift the entries still to be
            // visited.
            int counterPath = lstRebarPending.Count - 1;
            for (int i = counterPath; i >= 0; i--)
            {
                Autodesk.Revit.Element elemRebar = lstRebarPending[i];
                // Null entries are kept. A rebar is dropped when its parameter state is anything
                // but Missing, that is when it carries extension data, so only rebars without such
                // data stay pending.
                if (elemRebar != null)
                {
                    // Rebar that carries parameters of an extension
                    if (ParameterState.Missing != ThisExtension.Revit.Parameters.State(elemRebar))
                        lstRebarPending.Remove(lstRebarPending[i]);
                }
            }
            // Remove pending rebars that are already listed for deletion
            RemoveDeletedFromPending();
        }

        protected void RemoveDeletedFromPending()
        {
            // For each deletion entry, the first pending rebar with the same element id is removed
            // and the inner scan stops; ids are compared by value, not by object reference.
            if (lstRebarArea.Count != 0)
            {
                for (int i = 0; i < lstRebarArea.Count; i++)
                {
                    for (int j = 0; j < lstRebarPending.Count; j++)
                    {
                        if (((Autodesk.Revit.Element)lstRebarArea[i]).Id.Value == ((Autodesk.Revit.Element)lstRebarPending[j]).Id.Value)
                        {
                            lstRebarPending.Remove(lstRebarPending[j]);
                            break;
                        }
                    }
                }
            }
        }

        // Keep the rebar if it is hosted by one of the walls
        protected bool AddIfHostedByWall(Autodesk.Revit.Elements.Rebar revitRebar)
        {
            // The rebar is added on the first wall whose id equals its host id; it returns false
            // and adds nothing when the host is none of the walls.
            for (int i = 0; i < WallBars.Count; i++)
            {
                if (revitRebar.Host.Id.Value == WallBars[i].GetRevitElement().Id.Value)
                {
                    lstRebarPending.Add(revitRebar);
                    return true;
                }
            }
            return false;
        }

        protected bool IsHostedByWall(Autodesk.Revit.Elements.Rebar revitRebar)
        {
            // Same host-id test as AddIfHostedByWall, without touching lstRebarPending.
            for (int i = 0; i < WallBars.Count; i++)
            {
                if (revitRebar.Host.Id.Value == WallBars[i].GetRevitElement().Id.Value)
                    return true;
            }
            return false;
        }

        protected void CollectRebarsFromSession(ParameterState[] parState)
        {
            WallCornerExtension extend = (WallCornerExtension)this.ThisExtension;
            WallCornerData.ElementCollection elements = extend.GetDataStore().Elements;

            if (elements != null)
            {
                // Every id stored in the data store's element collection is looked up in the
                // document, and any lookup that does not give a Rebar is skipped.
                for (int i = 0; i < elements.IndexCount(); i++)
                {
                    Autodesk.Revit.ElementId element = new Autodesk.Revit.ElementId();
                    element.Value = elements.GetIndex(i);
                    Autodesk.Revit.Elements.Rebar rebar = revitData.Application.ActiveDocument.get_Element(ref element) as Autodesk.Revit.Elements.Rebar;
                    if (rebar != null)
                        lstRebarArea.Add(rebar);
                }
            }
        }

        protected void CollectRebarsForHost(WallCornerData parameters, Autodesk.Revit.Element revitElem)
        {
            WallCornerData.ElementCollection elements = parameters.Elements;

            if (elements != null)
            {
                for (int i = 0; i < elements.IndexCount(); i++)
                {
                    Autodesk.Revit.ElementId element = new Autodesk.Revit.ElementId();
                    element.Value = elements.GetIndex(i);
                    Autodesk.Revit.Elements.Rebar rebar = revitData.Application.ActiveDocument.get_Element(ref element) as Autodesk.Revit.Elements.Rebar;
                    // Same lookup as CollectRebarsFromSession, restricted to rebars whose host id
                    // equals the given wall's id.
                    if (rebar != null && rebar.Host.Id.Value == revitElem.Id.Value)
                        lstRebarArea.Add(rebar);
                }
            }
        }

        protected void AddWallIfAbsent(List<Autodesk.Revit.Elements.Wall> lstWalls, Autodesk.Revit.Elements.Wall element)
        {
            // Deduplicates by element id, so a wall reached both directly and through a group or a
            // hosted rebar is listed once, at its first position.
            foreach (Autodesk.Revit.Elements.Wall wall in lstWalls)
                if (wall.Id.Value == element.Id.Value)
                    return;
            lstWalls.Add(element);
        }

        protected bool BuildWallBars(List<Autodesk.Revit.Elements.Wall> lstRevitWall)
        {
            WallCornerExtension extend = (WallCornerExtension)this.ThisExtension;

            // An empty wall list reports ErrorSelectType, and a failed document check reports the
            // builder's errors; both return false without analysing any wall.
            if (lstRevitWall.Count != 0)
            {
                if (Builder.CheckDocument())
                {
                    for (int j = 0; j <= lstRevitWall.Count - 1; j++)
                    {
                        // A wall is kept only if it has at least one layout and its analysis
                        // succeeds; its errors are shown whenever it has layouts, whether or not
                        // it is kept.
                        WallBarItem geomParams = new WallBarItem(currentExtension, ElementKind.Wall);
                        geomParams.AttachElement(lstRevitWall[j]);
                        if (geomParams.GetLayoutCount() != 0)
                        {
                            if (geomParams.Analyze(false, ViewFlags.None))
                                WallBars.Add(geomParams);
                            extend.ShowErrors(geomParams.GetErrors());
                        }
                    }

                    // The first kept wall becomes the builder's reference element; CreateRebars
                    // sets the same element again before creating bars.
                    if (WallBars.Count > 0)
                        Builder.SetReferenceElement(WallBars[0]);

                    bool valid;
                    // Only two, three or four analysed walls can form a joint, and each check also
                    // rebuilds lstGeomParam and sets its joint type. Any other count, including
                    // one reduced by walls dropped above, reports ErrorElement.
                    switch (WallBars.Count)
                    {
                        case 2:
                            valid = CheckTwoWalls(WallBars);
                            break;
                        case 3:
                            valid = CheckThreeWalls(WallBars);
                            break;
                        case 4:
                            valid = CheckFourWalls(WallBars);
                            break;
                        default:
                            valid = false;
                            break;
                    }

                    if (valid)
                        return true;

                    extend.ReportMessage(Texts.ErrorElement(), REXErrorLevel.Error);
                    return false;
                }
                else
                {
                    extend.ShowErrors(Builder.GetErrors());
                    return false;
                }
            }
            else
            {
                extend.ReportMessage(Texts.ErrorSelectType(), REXErrorLevel.Error);
                return false;
            }
        }

        protected void FillSessionSpecs()
        {
            WallCornerExtension extend = (WallCornerExtension)this.ThisExtension;
            ReadOnlyCollection<RebarBarType> rbTypes = Builder.GetBarTypes();
            ReadOnlyCollection<RebarHookType> colRHT = Builder.GetHookTypes();

            // The three lists are cleared first, so repeated calls rebuild them from the
            // document's current bar, hook and cover types instead of appending to them.
            extend.GetDataStore().Elements.ClearLayouts();
            extend.GetDataStore().Elements.ClearMaterials();
            extend.GetDataStore().Elements.ClearDimensions();

            for (int i = 0; i < rbTypes.Count; i++)
            {
                // A bar type without type info, or with an empty name, gets the
                // FormTypeMaterialNull placeholder; RegisterBar later swaps that placeholder for
                // the builder's material name of the bar type.
                HookNameInfo typeInfo = Builder.GetBarTypeInfo(rbTypes[i]);
                if (null == typeInfo || typeInfo.GetName() == "")
                {
                    typeInfo = new HookNameInfo();
                    typeInfo.SetName(Texts.FormTypeMaterialNull());
                }
                // The standard bend diameter fills all three bend-diameter slots of the geometry.
                BarGeometry geometry = new BarGeometry(Builder.GetStandardBendDiameter(rbTypes[i]), Builder.GetStandardBendDiameter(rbTypes[i]), Builder.GetStandardBendDiameter(rbTypes[i]), typeInfo);
                BarEntry newItemBarType = new BarEntry(rbTypes[i].Name, Builder.GetBarDiameter(rbTypes[i]), geometry);
                extend.GetDataStore().Elements.AddLayout(newItemBarType);
            }

            // A no-hook entry with angle 0 and extension 0 is always added first, so the
            // document's hook type at position k lands at material index k + 1.
            CoverOption hookItem = new CoverOption(Texts.ComboNull(), 0, 0d);
            extend.GetDataStore().Elements.AddMaterial(hookItem);

            for (int i = 1; i <= colRHT.Count; i++)
            {
                hookItem = new CoverOption(colRHT[i - 1].Name, Builder.GetHookAngle(colRHT[i - 1]), Builder.GetHookExtension(colRHT[i - 1]));
                extend.GetDataStore().Elements.AddMaterial(hookItem);
            }

            RebarCoverTypeSet coverTypes = RevitDocument.RebarCoverTypes;
            foreach (RebarCoverType coverType in coverTypes)
            {
                if (coverType != null)
                {
                    // Cover distances are converted from Revit units before being stored; null
                    // cover types are skipped.
                    LabeledDistance coverCrete = new LabeledDistance(coverType.Name, UnitConverter.FromRevit(ThisContext, coverType.CoverDistance));
                    extend.GetDataStore().Elements.AddDimension(coverCrete);
                }
            }
        }

        private void CreateRebars(BarPlacementSet placement, BarCatalog catalog, WallCornerExtension extend)
        {
            RebarBarType barType = null;
            RebarHookType startHook = null;
            RebarHookType endHook = null;

            try
            {
                // One progress step per single bar and one per bar group, whatever the group's
                // size; CountBars needs both placement lists to be non-null.
                ProgressSteps = CountBars(placement);
                if (ShowProgress)
                {
                    Builder.SetShowProgress(true);
                    int steps = ProgressSteps;
                    extend.System.SystemBase.Tools.Prograss.Show(steps);
                    extend.System.SystemBase.Tools.Prograss.Header = Texts.ProgressHeader();
                    extend.System.SystemBase.Tools.Prograss.Text = Texts.ProgressGenerated();
                    extend.System.SystemBase.Tools.Prograss.Steps = steps;
                }

                // Requires at least one wall in WallBars.
                Builder.SetReferenceElement(WallBars[0]);

                int setId = 0;
                bool success = true;
                if (placement.Groups != null)
                {
                    for (int i = 0; i < placement.Groups.Count; i++)
                    {
                        BarGroupInfo group = placement.Groups[i] as BarGroupInfo;
                        if (group != null)
                        {
                            // For a group, Values serves as the set direction, and Position gives
                            // the path points and the catalog index whose bar type and hooks are
                            // used. The set gets hooks at both ends.
                            double[] direction = group.Values;
                            BarPath path = group.Position;
                            barType = catalog.Records[path.CatalogIndex].BarType as RebarBarType;
                            startHook = catalog.Records[path.CatalogIndex].StartHook as RebarHookType;
                            endHook = catalog.Records[path.CatalogIndex].EndHook as RebarHookType;
                            setId = Builder.CreateRebarSet(path.Points, direction, barType, startHook, endHook, HookEnd.Start, HookEnd.End);
                            // Each spacing adds its points, spacing and count to the set created
                            // above. A failing spacing marks the whole group stage as failed, but
                            // the remaining spacings are still added.
                            foreach (SpacingGroup spacing in group.Spacings)
                            {
                                if (!Builder.AddSpacing(setId, spacing.Points, spacing.Spacing, spacing.Count))
                                    success = false;
                            }
                        }
                    }
                }

                // Any failure among the groups produces a single ErrorReinfMain warning; the flag
                // is then reset so that single bars are judged separately.
                if (!success)
                    extend.ReportMessage(Texts.ErrorReinfMain(), REXErrorLevel.Warning);

                success = true;
                if (placement.SingleBars != null)
                {
                    for (int i = 0; i < placement.SingleBars.Count; i++)
                    {
                        JointState bar = placement.SingleBars[i];
                        if (bar != null)
                        {
                            double[] direction = bar.Values;
                            BarPath path = bar.Position;
                            barType = catalog.Records[path.CatalogIndex].BarType as RebarBarType;
                            startHook = catalog.Records[path.CatalogIndex].StartHook as RebarHookType;
                            endHook = catalog.Records[path.CatalogIndex].EndHook as RebarHookType;
                            // Single bars are created with no hook ends and a zero third argument;
                            // any failures turn into one shared ErrorReinfLong warning after the
                            // loop.
                            if (!Builder.CreateRebar(path.Points, direction, 0d, barType, startHook, endHook, HookEnd.None, HookEnd.None))
                                success = false;
                        }
                    }
                }

                if (!success)
                    extend.ReportMessage(Texts.ErrorReinfLong(), REXErrorLevel.Warning);
            }
            catch
            {
            }
        }

        private bool CheckRCad(Counters rebarData, BarPlacementSet placement, BarCatalog catalog, Rcad.Common.RCAD_DB_Bar[] rcad_Db_Bars, WallCornerExtension extend)
        {
            if (extend.ExtensionContext.Control.RunContext == "RCad")
            {
                RebarBarType barType = null;
                RebarHookType startHook = null;
                RebarHookType endHook = null;

                // The first wall's transform is copied and its origin moved to the first wall's
                // cross point, so that all exported geometry is expressed relative to the joint.
                REXElement element = WallBars[0].GetRexElement();
                TransformDbl transform = new TransformDbl(element.dblTransform);
                DataWall firstWall = parametrs.Geometry.DataWall(parametrs.Geometry.IndxFisrtElem);
                DataWall secondWall = parametrs.Geometry.DataWall(parametrs.Geometry.IndxSecondElem);

                // Local coordinate system placed in the cross point of walls
                transform.Origin = firstWall.ptCross;
                // Wall orientations and cross points are moved into that local frame; directions
                // go through TransformVectorInverse and positions through InverseTransformPoint.
                firstWall.wallOrient = GeometryMath.TransformVectorInverse(firstWall.wallOrient, transform);
                secondWall.wallOrient = GeometryMath.TransformVectorInverse(secondWall.wallOrient, transform);
                firstWall.ptCross = GeometryMath.InverseTransformPoint(firstWall.ptCross, transform);
                secondWall.ptCross = GeometryMath.InverseTransformPoint(secondWall.ptCross, transform);

                // The progress bar is shown with zero steps here and is hidden by OnRun after this
                // method returns true.
                if (ShowProgress)
                {
                    extend.System.SystemBase.Tools.Prograss.Show(0);
                    extend.System.SystemBase.Tools.Prograss.Header = Texts.ProgressHeader();
                    extend.System.SystemBase.Tools.Prograss.Text = Texts.ProgressGenerated();
                }

                for (int i = 0; i < placement.SingleBars.Count; i++)
                {
                    JointState bar = placement.SingleBars[i];
                    barType = catalog.Records[bar.Position.CatalogIndex].BarType as RebarBarType;
                    startHook = catalog.Records[bar.Position.CatalogIndex].StartHook as RebarHookType;
                    endHook = catalog.Records[bar.Position.CatalogIndex].EndHook as RebarHookType;
                    double[] points = bar.Position.Points;
                    // The shape is built from the points before they are converted. Afterwards the
                    // values, points, secondary points, normal and both hook directions are all
                    // moved into the local frame.
                    placement.SingleBars[i].Position.Shape = Builder.CreateShape(points, barType, startHook, endHook);
                    bar.Values = GeometryMath.TransformVectorInverse(bar.Values, transform);
                    bar.Position.Points = GeometryMath.InverseTransformPoints(points, transform);
                    bar.Position.SecondaryPoints = GeometryMath.InverseTransformPoints(bar.Position.SecondaryPoints, transform);
                    bar.Position.Normal = GeometryMath.TransformVectorInverse(bar.Position.Normal, transform);
                    bar.Position.StartHookDirection = GeometryMath.TransformVectorInverse(bar.Position.StartHookDirection, transform);
                    bar.Position.EndHookDirection = GeometryMath.TransformVectorInverse(bar.Position.EndHookDirection, transform);
                }

                // Groups get the same treatment as single bars: the shape first, then every point
                // and direction converted.
                for (int i = 0; i < placement.Groups.Count; i++)
                {
                    JointState group = placement.Groups[i];
                    barType = catalog.Records[group.Position.CatalogIndex].BarType as RebarBarType;
                    startHook = catalog.Records[group.Position.CatalogIndex].StartHook as RebarHookType;
                    endHook = catalog.Records[group.Position.CatalogIndex].EndHook as RebarHookType;
                    double[] points = group.Position.Points;
                    placement.Groups[i].Position.Shape = Builder.CreateShape(points, barType, startHook, endHook);
                    group.Values = GeometryMath.TransformVectorInverse(group.Values, transform);
                    group.Position.Points = GeometryMath.InverseTransformPoints(points, transform);
                    group.Position.SecondaryPoints = GeometryMath.InverseTransformPoints(group.Position.SecondaryPoints, transform);
                    group.Position.Normal = GeometryMath.TransformVectorInverse(group.Position.Normal, transform);
                    group.Position.StartHookDirection = GeometryMath.TransformVectorInverse(group.Position.StartHookDirection, transform);
                    group.Position.EndHookDirection = GeometryMath.TransformVectorInverse(group.Position.EndHookDirection, transform);
                }

                // The exporter receives everything under four fixed keys: the joint geometry, the
                // bar catalog, the converted placement, and the RCad bar array whose entries share
                // indices with the catalog records.
                SortedList exportData = new SortedList();
                exportData.Add("GEOMPARAM", parametrs.Geometry);
                exportData.Add("STEELPARAM", catalog);
                exportData.Add("REINFOBJ", placement);
                exportData.Add("BARDBASE", rcad_Db_Bars);
                RcadExporter exporter = new RcadExporter(extend);
                exporter.Export(exportData);
                return true;
            }
            return false;
        }

        private int CountBars(BarPlacementSet placement)
        {
            // Single bars and groups each count as one; for example, 6 single bars and 3 groups
            // give 9 steps.
            int count = 0;
            count += placement.SingleBars.Count;
            count += placement.Groups.Count;
            return count;
        }

        private void ApplyCovers(WallCornerExtension extend)
        {
            // Does nothing when no walls were analysed.
            if (WallBars.Count != 0)
            {
                DataGeometry geometry = parametrs.Geometry;

                // Each cover starts from the configured distance with a generated REX_Cover_ name.
                // When a dimension is selected in the settings it is used instead, and an empty
                // label on it is filled in place with the generated name.
                LabeledDistance offsetCover = new LabeledDistance(GetCoverName(parametrs.Offset.Offset), parametrs.Offset.Offset);
                if (parametrs.Offset.Dimension != null)
                {
                    if (parametrs.Offset.Dimension.Text == "")
                        parametrs.Offset.Dimension.Text = GetCoverName(parametrs.Offset.Dimension.Distance);
                    offsetCover = parametrs.Offset.Dimension;
                }

                LabeledDistance firstCover = new LabeledDistance(GetCoverName(parametrs.CornerBars.LengthA), parametrs.CornerBars.LengthA);
                if (parametrs.CornerBars.DimensionSelection != null)
                {
                    if (parametrs.CornerBars.DimensionSelection.Text == "")
                        parametrs.CornerBars.DimensionSelection.Text = GetCoverName(parametrs.CornerBars.DimensionSelection.Distance);
                    firstCover = parametrs.CornerBars.DimensionSelection;
                }

                LabeledDistance secondCover = new LabeledDistance(GetCoverName(parametrs.CornerBars.LengthB), parametrs.CornerBars.LengthB);
                if (parametrs.CornerBars.SecondaryDimensionSelection != null)
                {
                    if (parametrs.CornerBars.SecondaryDimensionSelection.Text == "")
                        parametrs.CornerBars.SecondaryDimensionSelection.Text = GetCoverName(parametrs.CornerBars.SecondaryDimensionSelection.Distance);
                    secondCover = parametrs.CornerBars.SecondaryDimensionSelection;
                }

                int firstIndex = geometry.IndxFisrtElem;
                int secondIndex = geometry.IndxSecondElem;
                DataWall firstWall = geometry.DataWall(firstIndex);
                DataWall secondWall = geometry.DataWall(secondIndex);
                double[] firstOrient = firstWall.wallOrient;
                double[] secondOrient = secondWall.wallOrient;

                // The geometry holds one DataWall per wall in WallBars order, so index i addresses
                // both lists.
                for (int i = 0; i < geometry.CountWall; i++)
                {
                    Autodesk.Revit.Element wallElement = WallBars[i].GetRevitElement();
                    Autodesk.Revit.ElementId exteriorId = GeometryMath.GetParameterElementId(wallElement, Autodesk.Revit.Parameters.BuiltInParameter.CLEAR_COVER_EXTERIOR);
                    Autodesk.Revit.ElementId interiorId = GeometryMath.GetParameterElementId(wallElement, Autodesk.Revit.Parameters.BuiltInParameter.CLEAR_COVER_INTERIOR);
                    Autodesk.Revit.ElementId otherId = GeometryMath.GetParameterElementId(wallElement, Autodesk.Revit.Parameters.BuiltInParameter.CLEAR_COVER_OTHER);
                    RebarCoverType exteriorCover = revitData.Application.ActiveDocument.get_Element(ref exteriorId) as RebarCoverType;
                    RebarCoverType interiorCover = revitData.Application.ActiveDocument.get_Element(ref interiorId) as RebarCoverType;
                    RebarCoverType otherCover = revitData.Application.ActiveDocument.get_Element(ref otherId) as RebarCoverType;

                    double[] orient = geometry.DataWall(i).wallOrient;
                    // The absolute dot product with the first and second wall orientations tells
                    // whether this wall runs along one of them. A value within E of 1 means
                    // parallel; for example, (1,0,0) against (-1,0,0) gives 1. Walls parallel to
                    // neither get no covers.
                    double crossFirst = Math.Abs(GeometryMath.Dot(firstOrient, orient));
                    double crossSecond = Math.Abs(GeometryMath.Dot(secondOrient, orient));

                    if (Math.Abs(crossFirst - 1) < E)
                    {
                        // Every wall's covers are set through WallBars[0]. A cover setting is
                        // passed only when the wall's current cover type is larger than the
                        // configured one, otherwise null. For example, an exterior cover of 0.04
                        // against a first cover of 0.03 passes the first cover, while 0.02 passes
                        // null.
                        WallBars[0].SetCovers(WallBars[i].GetRevitElement(),
                            otherCover != null && otherCover.CoverDistance > offsetCover.Distance ? offsetCover : null,
                            null, null,
                            exteriorCover != null && exteriorCover.CoverDistance > firstCover.Distance ? firstCover : null,
                            interiorCover != null && interiorCover.CoverDistance > firstCover.Distance ? firstCover : null);
                    }
                    else if (Math.Abs(crossSecond - 1) < E)
                    {
                        WallBars[0].SetCovers(WallBars[i].GetRevitElement(),
                            otherCover != null && otherCover.CoverDistance > offsetCover.Distance ? offsetCover : null,
                            null, null,
                            exteriorCover != null && exteriorCover.CoverDistance > secondCover.Distance ? secondCover : null,
                            interiorCover != null && interiorCover.CoverDistance > secondCover.Distance ? secondCover : null);
                    }
                }
            }
        }

        private void UpdateParamers(ref Counters rebarData, ref BarCatalog barParamsIO, ref Rcad.Common.RCAD_DB_Bar[] rcad_Db_Bars, WallCornerExtension extend)
        {
            // Registers the corner bar and then the secondary corner bar, both without hooks. The
            // bar type comes from the chosen wall layout and the material name from the bar
            // settings, empty when none is set.
            WallCornerData.CornerBarSettings settings = parametrs.CornerBars;

            RebarBarType barType = Builder.FindBarType(settings.WallLayout);
            RebarHookType startHook = null;
            RebarHookType endHook = null;
            Autodesk.Revit.Structural.Enums.RebarStyle style = Builder.GetStyle(startHook);
            if (startHook == null)
                style = Builder.GetStyle(endHook);
            HookNameInfo info = settings.Bar.GetMaterial();
            string material = null != info ? info.GetName() : "";
            rebarData.FirstCount = RegisterBar(ref barParamsIO, ref rcad_Db_Bars, material, style, barType, startHook, endHook);

            barType = Builder.FindBarType(settings.SecondaryWallLayout);
            startHook = null;
            endHook = null;
            style = Builder.GetStyle(startHook);
            if (startHook == null)
                style = Builder.GetStyle(endHook);
            info = settings.SecondaryBar.GetMaterial();
            material = null != info ? info.GetName() : "";
            rebarData.SecondCount = RegisterBar(ref barParamsIO, ref rcad_Db_Bars, material, style, barType, startHook, endHook);
        }

        private void UpdateCoverParamters(ref Counters rebarData, ref BarCatalog barParamsIO, ref Rcad.Common.RCAD_DB_Bar[] rcad_Db_Bars, WallCornerExtension extend)
        {
            // Same registration for the offset bar, read from the offset settings; its catalog
            // index goes into ThirdCount.
            WallCornerData.OffsetSettings settings = parametrs.Offset;

            RebarBarType barType = Builder.FindBarType(settings.Layout);
            RebarHookType startHook = null;
            RebarHookType endHook = null;
            Autodesk.Revit.Structural.Enums.RebarStyle style = Builder.GetStyle(startHook);
            if (startHook == null)
                style = Builder.GetStyle(endHook);
            HookNameInfo info = settings.Span.GetMaterial();
            string material = null != info ? info.GetName() : "";
            rebarData.ThirdCount = RegisterBar(ref barParamsIO, ref rcad_Db_Bars, material, style, barType, startHook, endHook);
        }

        private void ConvertBarData(ref List<BarPath> paths, ref List<BarMarkData> marks, ref List<BarTypeInfo> typeInfos, ref BarCatalog catalog, ref Rcad.Common.RCAD_DB_Bar[] rcad_Db_Bars)
        {
            RebarBarType barType;
            RebarHookType endHook = null;
            RebarHookType startHook = null;
            List<BarPath> newPaths = new List<BarPath>();
            List<BarMarkData> newMarks = new List<BarMarkData>();
            BarEntry entry = null;
            CoverOption startOption = null;
            CoverOption endOption = null;

            foreach (BarPath path in paths)
            {
                startHook = null;
                endHook = null;
                BarPath converted = path;
                string material = path.MaterialName;
                BarTypeInfo typeInfo = FindBarTypeInfo(typeInfos, material);
                BarGeometry geometry = new BarGeometry(path.BendDiameter, path.BendDiameter, path.BendDiameter, (HookNameInfo)typeInfo);
                string barName = GetBarMarkName(path.Diameter, material);
                string startHookName = GetHookName(path.StartHookAngle);
                string endHookName = GetHookName(path.EndHookAngle);
                entry = new BarEntry(barName, path.Diameter, geometry);
                if (path.Diameter != 0d)
                    startOption = new CoverOption(startHookName, path.StartHookAngle, path.StartHookLength / path.Diameter);
                if (path.Diameter != 0d)
                    endOption = new CoverOption(endHookName, path.EndHookAngle, path.EndHookLength / path.Diameter);
                barType = Builder.GetOrCreateBarType(entry);
                startHook = Builder.GetOrCreateHookType(startOption, Autodesk.Revit.Structural.Enums.RebarStyle.Standard);
                endHook = Builder.GetOrCreateHookType(endOption, Autodesk.Revit.Structural.Enums.RebarStyle.Standard);
                converted.CatalogIndex = RegisterBar(ref catalog, ref rcad_Db_Bars, material, Autodesk.Revit.Structural.Enums.RebarStyle.Standard, barType, endHook, startHook);
                newPaths.Add(converted);
            }

            foreach (BarMarkData mark in marks)
            {
                startOption = null;
                endOption = null;
                BarMarkData converted = mark;
                string material = mark.Title;
                BarTypeInfo typeInfo = FindBarTypeInfo(typeInfos, material);
                BarGeometry geometry = new BarGeometry(mark.Radius, mark.Radius, mark.Radius, (HookNameInfo)typeInfo);
                string barName = GetBarMarkName(mark.Scale, material);
                string startHookName = GetHookName(mark.Precision);
                string endHookName = GetHookName(mark.Order);
                entry = new BarEntry(barName, mark.Scale, geometry);
                if (mark.Scale != 0d)
                    startOption = new CoverOption(startHookName, mark.Precision, mark.Margin / mark.Scale);
                if (mark.Scale != 0d)
                    endOption = new CoverOption(endHookName, mark.Order, mark.Clearance / mark.Scale);
                barType = Builder.GetOrCreateBarType(entry);
                startHook = Builder.GetOrCreateHookType(startOption, Autodesk.Revit.Structural.Enums.RebarStyle.Standard);
                endHook = Builder.GetOrCreateHookType(endOption, Autodesk.Revit.Structural.Enums.RebarStyle.Standard);
                converted.SelectedIndex = RegisterBar(ref catalog, ref rcad_Db_Bars, material, Autodesk.Revit.Structural.Enums.RebarStyle.Standard, barType, endHook, startHook);
                newMarks.Add(converted);
            }

            marks.Clear();
            paths.Clear();
            foreach (BarPath path in newPaths)
                paths.Add(path);
            foreach (BarMarkData mark in newMarks)
                marks.Add(mark);
        }

        private void ApplyMaterial(ref Material2 material)
        {
            for (int i = 0; i < WallBars.Count; i++)
                WallBars[i].ApplyMaterial(material);
        }

        // Returns index of the bar in catalog; adds a new record if the bar is not there.
        private int RegisterBar(ref BarCatalog catalog, ref Rcad.Common.RCAD_DB_Bar[] rcad_Db_Bars, string material, Autodesk.Revit.Structural.Enums.RebarStyle style, RebarBarType barType, RebarHookType startHook, RebarHookType endHook)
        {
            // The placeholder used by FillSessionSpecs for bar types without info is replaced by
            // the builder's material name for the bar type, and a still-empty name by the
            // EmptyMaterial text.
            if (material == Texts.FormTypeMaterialNull())
                material = Builder.GetMaterialName(barType);
            if (material == "")
                material = Texts.EmptyMaterial();

            double diameter = Builder.GetBarDiameter(barType);
            double bendDiameter = Builder.GetBendDiameter(barType, style);
            double hookBendDiameter = bendDiameter;
            // Hook angles are stored in whole degrees; for example, an angle of 1.5708 rad gives
            // round(90.0002) = 90.
            int startAngle = (int)Math.Round(Builder.GetHookAngle(startHook) * 180d / Math.PI);
            int endAngle = (int)Math.Round(Builder.GetHookAngle(endHook) * 180d / Math.PI);

            int index = -1;
            // An existing record is reused when diameter, bend diameter, hook bend diameter and
            // both angles agree within E and the material names are equal; the first such record's
            // index is returned.
            if (catalog.Records != null)
            {
                for (int i = 0; i < catalog.Records.Length; i++)
                {
                    if (Math.Abs(catalog.Records[i].Diameter - diameter) < E &&
                        Math.Abs(catalog.Records[i].BendDiameter - bendDiameter) < E &&
                        Math.Abs(catalog.Records[i].HookBendDiameter - hookBendDiameter) < E &&
                        Math.Abs(catalog.Records[i].StartAngle - startAngle) < E &&
                        Math.Abs(catalog.Records[i].EndAngle - endAngle) < E &&
                        catalog.Records[i].Material == material)
                        return i;
                }
            }

            if (index == -1)
            {
                // The new index is the length of rcad_Db_Bars, and records are copied from
                // catalog.Records at the same positions, so both arrays must keep the same length;
                // each new bar grows both by one. For example, with 2 bars registered a new bar
                // gets index 2 and both arrays become length 3.
                index = rcad_Db_Bars != null ? rcad_Db_Bars.Length : 0;
                Rcad.Common.RCAD_DB_Bar[] newBars = new Rcad.Common.RCAD_DB_Bar[index + 1];
                BarDbRecord[] newRecords = new BarDbRecord[index + 1];
                for (int i = 0; i < index; i++)
                {
                    newBars[i] = rcad_Db_Bars[i];
                    newRecords[i] = catalog.Records[i];
                }

                newRecords[index].Diameter = diameter;
                newRecords[index].BendDiameter = bendDiameter;
                newRecords[index].HookBendDiameter = hookBendDiameter;
                newRecords[index].Material = material;
                newRecords[index].StartHook = startHook;
                newRecords[index].EndHook = endHook;
                newRecords[index].BarType = barType;
                newRecords[index].StartAngle = startAngle;
                newRecords[index].EndAngle = endAngle;

                // The RCad entry takes its hook lengths from the start hook when there is one,
                // otherwise from the end hook.
                if (startHook != null)
                    FillDbBar(ref newBars[index], material, style, barType, startHook);
                else
                    FillDbBar(ref newBars[index], material, style, barType, endHook);

                rcad_Db_Bars = newBars;
                catalog.Records = newRecords;
            }
            return index;
        }

        private void FillDbBar(ref Rcad.Common.RCAD_DB_Bar dbBar, string material, Autodesk.Revit.Structural.Enums.RebarStyle style, RebarBarType barType, RebarHookType hookType)
        {
            double diameter = Builder.GetBarDiameter(barType);
            // A zero diameter leaves the entry as it was.
            if (diameter != 0d)
            {
                BarTypeInfo typeInfo = Builder.GetBarTypeInfo(barType);
                // Only the section diameter is converted, to millimetres (3 decimals). The coefficient and
                // force-per-length units pass through unchanged, and any other unit name yields 0.
                dbBar.Diameter = ConvertUnit(diameter, "UC_SectionDiam");
                dbBar.BarBendFormerDiam = ConvertUnit(Builder.GetBendDiameter(barType, style), "UC_Coeff");
                dbBar.StirrupBendFormerDiam = dbBar.BarBendFormerDiam;
                dbBar.HookBendFormerDiam = ConvertUnit(Builder.GetBendDiameter(barType, style), "UC_Coeff");
                dbBar.Steel = material;
                // Mass is the bar type's unit weight times the cross-section area. For example, a
                // diameter of 0.02 gives an area of π·0.02²/4 ≈ 3.14e-4; without type info the
                // mass is 0.
                double area = Math.PI * diameter * diameter / 4d;
                dbBar.Mass = typeInfo != null ? typeInfo.GetUnitWeight() : 0d;
                dbBar.Mass = ConvertUnit(dbBar.Mass * area, "UC_ForceDistLen");
                // Each hook length uses the given hook if its angle matches, otherwise the first
                // document hook type that does, and 0 if none matches.
                dbBar.BarHookLen90 = GetHookLength90(barType, hookType, diameter);
                dbBar.BarHookLen180 = GetHookLength180(barType, hookType, diameter);
                dbBar.BarHookLen135 = GetHookLength135(barType, hookType, diameter);
            }
        }

        private double GetHookLength180(RebarBarType barType, RebarHookType hookType, double diameter)
        {
            double angle = Math.PI;
            // The length is the builder's length factor for this bar and hook times the diameter;
            // for example, a factor of 4 with a 0.02 diameter gives 0.08. The given hook is tried
            // first, and a null hook or another angle falls back to the document's hook types in
            // order.
            if (hookType != null)
            {
                double hookAngle = Builder.GetHookAngle(hookType);
                if (Math.Abs(hookAngle - angle) < E)
                    return Builder.GetHookLengthFactor(barType, hookType) * diameter;
            }

            ReadOnlyCollection<RebarHookType> hookTypes = Builder.GetHookTypes();
            foreach (RebarHookType item in hookTypes)
            {
                double itemAngle = Builder.GetHookAngle(item);
                if (Math.Abs(itemAngle - angle) < E)
                    return Builder.GetHookLengthFactor(barType, item) * diameter;
            }
            return 0d;
        }

        private double GetHookLength135(RebarBarType barType, RebarHookType hookType, double diameter)
        {
            // Matches an angle of π/4 or 3π/4 within E, for the given hook first and then for each
            // document hook type.
            if (hookType != null)
            {
                double angle = Math.PI / 4;
                double hookAngle = Builder.GetHookAngle(hookType);
                if (Math.Abs(hookAngle - angle) < E)
                    return Builder.GetHookLengthFactor(barType, hookType) * diameter;
                angle += Math.PI / 2;
                if (Math.Abs(hookAngle - angle) < E)
                    return Builder.GetHookLengthFactor(barType, hookType) * diameter;
            }

            ReadOnlyCollection<RebarHookType> hookTypes = Builder.GetHookTypes();
            foreach (RebarHookType item in hookTypes)
            {
                double angle = Math.PI / 4;
                double itemAngle = Builder.GetHookAngle(item);
                if (Math.Abs(itemAngle - angle) < E)
                    return Builder.GetHookLengthFactor(barType, item) * diameter;
                angle += Math.PI / 2;
                if (Math.Abs(itemAngle - angle) < E)
                    return Builder.GetHookLengthFactor(barType, item) * diameter;
            }
            return 0d;
        }

        private double GetHookLength90(RebarBarType barType, RebarHookType hookType, double diameter)
        {
            // Matches an angle of π/2 or 3π/2 within E, trying the given hook before the
            // document's hook types.
            if (hookType != null)
            {
                double angle = Math.PI / 2;
                double hookAngle = Builder.GetHookAngle(hookType);
                if (Math.Abs(hookAngle - angle) < E)
                    return Builder.GetHookLengthFactor(barType, hookType) * diameter;
                angle += Math.PI;
                if (Math.Abs(hookAngle - angle) < E)
                    return Builder.GetHookLengthFactor(barType, hookType) * diameter;
            }

            ReadOnlyCollection<RebarHookType> hookTypes = Builder.GetHookTypes();
            foreach (RebarHookType item in hookTypes)
            {
                double angle = Math.PI / 2;
                double itemAngle = Builder.GetHookAngle(item);
                if (Math.Abs(itemAngle - angle) < E)
                    return Builder.GetHookLengthFactor(barType, item) * diameter;
                angle += Math.PI;
                if (Math.Abs(itemAngle - angle) < E)
                    return Builder.GetHookLengthFactor(barType, item) * diameter;
            }
            return 0d;
        }

        private BarTypeInfo FindBarTypeInfo(List<BarTypeInfo> typeInfos, string name)
        {
            for (int i = 0; i < typeInfos.Count; i++)
            {
                if (typeInfos[i].GetName() == name)
                    return typeInfos[i];
            }
            return null;
        }

        private double ConvertUnit(double value, string unit)
        {
            // For example, a section diameter of 0.0125 becomes 12.5, and 0.01234567 becomes
            // 12.346.
            switch (unit)
            {
                case "UC_SectionDiam":
                    return Math.Round(value * 1000.0, 3);
                case "UC_Coeff":
                    return value;
                case "UC_ForceDistLen":
                    return value;
            }
            return 0d;
        }

        protected string GetBarMarkName(double barDiam, string type)
        {
            // Stays empty, and is returned empty, when the design settings fail to load or contain
            // no family named rebar.
            string hookType = "";

            WallCornerExtension extend = (WallCornerExtension)this.ThisExtension;
            DesignSettings designSetting = new DesignSettings(extend);

            if (designSetting.LoadSettings())
            {
                List<DesignFamilly> familyes = designSetting.Families.Families;

                for (int i = 0; i < familyes.Count; i++)
                {
                    if (familyes[i].Name == "rebar")
                    {
                        List<DesignLanguage> mdLanguage = familyes[i].Languages;
                        // The pattern for the current culture is tried first, and the default
                        // language only when that yields an empty name; only the first family
                        // named rebar is used.
                        hookType = FormatBarMarkName(barDiam, type, mdLanguage, extend.ThisApplication.Context2.Control.CultureInfoName);

                        if (hookType == "")
                        {
                            hookType = FormatBarMarkName(barDiam, type, mdLanguage, "default");
                        }

                        break;
                    }
                }
            }

            // Trailing whitespace left by the pattern is removed.
            return hookType.TrimEnd();
        }

        protected string FormatBarMarkName(double barDiam, string type, List<DesignLanguage> mdLanguage, string cultureinfo)
        {
            string hookType = "";

            // Only the first language whose name equals cultureinfo is used; with no match the
            // result is empty, which lets GetBarMarkName fall back to the default language.
            for (int j = 0; j < mdLanguage.Count; j++)
            {
                if (mdLanguage[j].Name == cultureinfo)
                {
                    DesignDescription rebarDesc = mdLanguage[j].Description;
                    if (calcingRobot) // is not metric
                    {
                        barDiam = barDiam * 100d / WallCornerData.CmPerInch;
                        hookType = rebarDesc.Imperial;
                        barDiam = (int)Math.Round(barDiam);
                        hookType = ExpandPattern(hookType, barDiam, type, "#");
                    }
                    else
                    {
                        // The diameter is scaled by 1000 and rounded to a whole number before
                        // expansion with no prefix; for example, 0.016 gives 16.
                        barDiam *= 1.0e3;
                        hookType = rebarDesc.Metric;
                        barDiam = (int)Math.Round(barDiam);
                        hookType = ExpandPattern(hookType, barDiam, type, "");
                    }
                    break;
                }
            }

            return hookType;
        }

        // Replaces %d by the diameter and %s by the type in the pattern.
        protected string ExpandPattern(string strValue, double barDiam, string type, string prefix)
        {
            string result = "";

            // Works one character at a time, and a % consumes the next character. A d becomes the
            // prefix followed by the diameter, an s becomes the type, and any other character is
            // emitted on its own without the %. For example, "%d %s" with diameter 16, type A and
            // prefix "#" gives "#16 A".
            for (int j = 0; j < strValue.Length; j++)
            {
                string symb = strValue.Substring(j, 1);

                if (symb == "%")
                {
                    j++;
                    symb = strValue.Substring(j, 1);

                    if (symb == "d")
                        symb = GeometryMath.ConcatAll(new string[] { prefix, barDiam.ToString() });

                    if (symb == "s")
                        symb = type;
                }
                result = GeometryMath.ConcatAll(new string[] { result, symb });
            }
            return result;
        }

        protected string GetHookName(int angle)
        {
            // For example, an angle of 90 yields the NameHook text followed by " - 90 deg.".
            return GeometryMath.ConcatAll(new string[] { Texts.NameHook(), " - ", angle.ToString(), " deg." });
        }

        protected string GetCoverName(double coverCrete)
        {
            // Metric units scale the distance by 1000, and other unit systems convert it with 100
            // / CmPerInch. The result is truncated, not rounded: 0.0259 in metric gives 25.9, then
            // 25, and so the name REX_Cover_25.
            if (ThisExtension.ThisApplication.Context2.Engine.Units.UnitsSystem == Autodesk.REX.Common.REXUnitsSystemType.Metric)
                coverCrete = coverCrete * 1000;
            else
                coverCrete = coverCrete * 100 / WallCornerData.CmPerInch;
            coverCrete = (int)coverCrete;
            return ("REX_Cover_" + coverCrete.ToString());
        }

        protected void FillDialogData(WallCornerData parametrs)
        {
            // SyncGeometry always runs first and stores lstGeomParam into the data; flags are
            // reset when the stored geometry differed or when the data is not being loaded.
            if (!SyncGeometry(parametrs) || !parametrs.IsLoading)
                parametrs.ResetFlags();

            // Refreshes the bar, hook and cover lists before the snapshot copies the element
            // collection.
            FillSessionSpecs();

            // A DetailedElementSnapshot replaces the element collection. It copies the collection
            // and adds the wall count, the first wall's title, the names of the walls at the
            // joint's first and second indices, and the level and height values shared by all
            // walls.
            WallCornerData.DetailedElementSnapshot temp = new WallCornerData.DetailedElementSnapshot();
            temp.CopyFrom(parametrs.Elements);
            temp.Index = WallBars.Count;
            temp.Label = GetFirstWallTitle();
            temp.Name = GetFirstElementName(parametrs);
            temp.Description = GetSecondElementName(parametrs);
            temp.Category = GetCommonLevelName();
            temp.Value = GetCommonBaseHeight();
            temp.Scale = GetCommonStoreyOffset();
            temp.IsLocked = HasCommonLevel();
            temp.IsVisible = HasCommonHeights();

            parametrs.Elements = temp;
            parametrs.General.Validate();
            parametrs.Offset.Validate();
            parametrs.CornerBars.Validate();
            parametrs.RefreshSelections();
        }

        private string GetFirstWallTitle()
        {
            return (WallBars[0].GetTitle());
        }

        private string GetFirstElementName(WallCornerData parametrs)
        {
            // The index comes from the joint geometry, so the data must already hold lstGeomParam
            // and its index must lie within WallBars.
            return WallBars[parametrs.Geometry.IndxFisrtElem].GetElementName();
        }

        private string GetSecondElementName(WallCornerData parametrs)
        {
            return WallBars[parametrs.Geometry.IndxSecondElem].GetElementName();
        }

        protected string GetCommonLevelName()
        {
            if (WallBars.Count != 0)
            {
                // Returns the first wall's level name only when every wall has the same one; any
                // difference, or no walls at all, gives an empty string.
                string levelName = WallBars[0].GetLevelName();
                for (int i = 1; i < WallBars.Count; ++i)
                    if (levelName != WallBars[i].GetLevelName())
                        return "";
                return levelName;
            }
            else return "";
        }

        protected double GetCommonBaseHeight()
        {
            if (WallBars.Count != 0)
            {
                // Exact equality is used, with no tolerance, and any difference gives 0.0.
                double handle = WallBars[0].GetBaseHeight();
                for (int i = 1; i < WallBars.Count; ++i)
                {
                    if (handle != WallBars[i].GetBaseHeight())
                        return 0.0;
                }
                return handle;
            }
            else return 0.0;
        }

        protected double GetCommonStoreyOffset()
        {
            if (WallBars.Count != 0)
            {
                // Same rule as GetCommonBaseHeight, applied to the storey offset.
                double storeyOffset = WallBars[0].GetStoreyOffset();
                for (int i = 1; i < WallBars.Count; ++i)
                {
                    if (storeyOffset != WallBars[i].GetStoreyOffset())
                        return 0.0;
                }
                return storeyOffset;
            }
            else return 0;
        }

        protected bool HasCommonLevel()
        {
            // An empty common level name, whether from differing walls or a shared unnamed level,
            // counts as no common level.
            if (GetCommonLevelName() != "")
                return true;
            else return false;
        }

        protected bool HasCommonHeights()
        {
            // A shared value that is exactly zero reads the same as differing values, so walls
            // with a common base height of 0 are reported as having no common heights.
            if (GetCommonBaseHeight() == 0.0 || GetCommonStoreyOffset() == 0.0)
                return false;
            else
                return true;
        }

        protected bool SyncGeometry(WallCornerData parametrs)
        {
            // The comparison uses == on the two geometry objects before the assignment; afterwards
            // the data always holds lstGeomParam.
            bool tst = (parametrs.Geometry == lstGeomParam);
            parametrs.Geometry = lstGeomParam;
            return tst;
        }

        protected bool MatchStoredGeometry(WallCornerData parametrs)
        {
            // When the stored geometry already equals the current one, it is assigned and true is
            // returned. Otherwise the joint check for the wall count runs again and rebuilds
            // lstGeomParam, and the outcome comes from a second comparison of the stored geometry
            // with the rebuilt one.
            bool tst = (parametrs.Geometry == lstGeomParam);
            if (!tst)
            {
                List<WallBarItem> temp = new List<WallBarItem>();
                switch (WallBars.Count)
                {
                    case 2:
                        // For two walls the check runs with the walls in reversed order.
                        temp.Add(WallBars[1]);
                        temp.Add(WallBars[0]);
                        tst = CheckTwoWalls(temp);
                        break;
                    case 3:
                        {
                            int i0 = lstGeomParam.IndxFisrtElem;
                            int i1 = lstGeomParam.IndxSecondElem;

                            int i2 = 2;
                            if (i0 != 1 && i1 != 1) i2 = 1;
                            if (i0 != 0 && i1 != 0) i2 = 0;

                            temp.Add(WallBars[i1]);
                            if (i1 + 1 == i2) { temp.Add(WallBars[i2]); temp.Add(WallBars[i0]); }
                            else { temp.Add(WallBars[i0]); temp.Add(WallBars[i2]); }

                            tst = CheckThreeWalls(WallBars);
                        }
                        break;
                    case 4:
                        tst = CheckFourWalls(WallBars);
                        break;
                    default:
                        break;
                }

                tst = (parametrs.Geometry == lstGeomParam);
                if (tst)
                {
                    // On a match after the rebuild, the snapshot's two wall names are refreshed
                    // from the new first and second indices, provided the element collection is a
                    // snapshot.
                    WallCornerData.DetailedElementSnapshot snapshot = parametrs.Elements as WallCornerData.DetailedElementSnapshot;
                    if (snapshot != null)
                    {
                        snapshot.Name = GetFirstElementName(parametrs);
                        snapshot.Description = GetSecondElementName(parametrs);
                    }

                    parametrs.Geometry = lstGeomParam;
                }
                return tst;
            }

            parametrs.Geometry = lstGeomParam;
            return true;
        }

        protected bool LoadSelectedWalls()
        {
            // An empty selection reports ErrorSelect and returns false before any wall is
            // analysed.
            if (elSet.Size == 0)
            {
                ((WallCornerExtension)this.ThisExtension).ReportMessage(Texts.ErrorSelect(), REXErrorLevel.Error);
                return false;
            }
            List<Autodesk.Revit.Elements.Wall> lstRevitWall = GetWallsContainedInSet();
            return BuildWallBars(lstRevitWall);
        }

        protected void DeleteRebars(WallCornerExtension extend)
        {
            // Remove created rebars
            if (ShowProgress)
            {
                // The progress bar is shown only when there is something to delete.
                int rebarsCounter = RebarCount;
                if (rebarsCounter != 0)
                {
                    extend.System.SystemBase.Tools.Prograss.Show(rebarsCounter);
                    extend.System.SystemBase.Tools.Prograss.Header = Texts.ProgressHeader();
                    extend.System.SystemBase.Tools.Prograss.Text = Texts.ProgressDelete();
                    extend.System.SystemBase.Tools.Prograss.Steps = rebarsCounter;
                }
            }
            // Each deletion advances the progress bar by one step, whether or not it was shown.
            // lstRebarArea is deleted before lstRebarPath, and both lists are emptied at the end.
            for (int i = 0; i < lstRebarArea.Count; i++)
            {
                ThisExtension.System.SystemBase.Tools.Prograss.Step();
                RevitDocument.Delete((Autodesk.Revit.Element)lstRebarArea[i]);
            }
            for (int i = 0; i < lstRebarPath.Count; i++)
            {
                ThisExtension.System.SystemBase.Tools.Prograss.Step();
                RevitDocument.Delete((Autodesk.Revit.Element)lstRebarPath[i]);
            }
            lstRebarArea.Clear();
            lstRebarPath.Clear();
        }

        private int RebarCount
        {
            // Total of the two deletion lists; it must be read before DeleteRebars empties them.
            get { return lstRebarArea.Count + lstRebarPath.Count; }
        }

        private void AddNewBars(WallCornerExtension extend)
        {
            // The stored wall id list is cleared and refilled in place with the current walls'
            // ids, in WallBars order.
            List<int> idStoreysList = extend.GetDataStore().ElementIndices;
            WallCornerData.ElementCollection elements = extend.GetDataStore().Elements;

            ReadOnlyCollection<Autodesk.Revit.Elements.Rebar> rebars = Builder.GetRebars();

            //! 1 Update list of Id walls
            idStoreysList.Clear();
            for (int i = 0; i < WallBars.Count; ++i)
            {
                Autodesk.Revit.Element elem = WallBars[i].GetRevitElement();
                idStoreysList.Add(elem.Id.Value);
            }
            //! 2 update parameters for current wall
            for (int i = 0; i < WallBars.Count; ++i)
            {
                // Record i is selected before the element indices are cleared and refilled for
                // wall i, and the wall's own parameters are saved after its rebars.
                extend.GetDataStore().SelectRecord(i);
                Autodesk.Revit.Element elem = WallBars[i].GetRevitElement();
                elements.ClearIndices();
                //! 3 Store ids of the rebars hosted by the wall
                foreach (Autodesk.Revit.Elements.Rebar rebar in rebars)
                {
                    // Only builder rebars hosted by this wall are recorded and get the extension's
                    // data saved on them; these ids are what CollectRebarsFromSession and
                    // CollectRebarsForHost read back later.
                    if (elem.Id.Value == rebar.Host.Id.Value)
                    {
                        elements.AddIndex(rebar.Id.Value);
                        extend.Revit.Parameters.SaveToHost(rebar, REX.Common.REXSystem.DataOperationType.Data, false);
                    }
                }
                extend.Revit.Parameters.SaveToHost(elem);
            }
        }

        protected bool ReloadRebars(ParameterState[] parState)
        {
            // The iterator is rewound so CollectRebarsToList scans the whole document again. The
            // deletion lists are emptied and refilled from the stored ids first, because
            // PruneInvalidRebars removes those rebars from the pending list.
            selectedElements.Reset();
            lstRebarArea.Clear();
            lstRebarPath.Clear();
            CollectRebarsFromSession(parState);
            CollectRebarsToList();
            return true;
        }

        // Adding Elements from Selection to list
        public bool CollectRebarsToList()
        {
            // Every element in the document is visited; rebars hosted by one of the walls are
            // added to lstRebarPending, and the list is pruned afterwards.
            while (selectedElements.MoveNext())
            {
                Autodesk.Revit.Elements.Rebar rebar = selectedElements.Current as Autodesk.Revit.Elements.Rebar;
                if (rebar != null)
                {
                    AddIfHostedByWall(rebar);
                }
            }
            PruneInvalidRebars();

            for (int i = 0; i < lstRebarPending.Count; i++)
            {
                // Each remaining pending rebar becomes one history entry with its shape style,
                // shape name, bar type name, diameter and description. The rebar number and the
                // element length, converted to base length units, are filled only when those
                // parameters exist.
                WallCornerData.HistoryEntry entry = new WallCornerData.HistoryEntry();
                entry.Title = lstRebarPending[i].RebarShape.RebarStyle.ToString();
                entry.Unit = lstRebarPending[i].RebarShape.Name;
                entry.Name = lstRebarPending[i].BarType.Name;
                entry.Height = Builder.GetBarDiameter(lstRebarPending[i].BarType);
                entry.Description = Builder.GetBarDescription(lstRebarPending[i].BarType);

                Autodesk.Revit.Parameter temp = lstRebarPending[i].get_Parameter(Autodesk.Revit.Parameters.BuiltInParameter.REBAR_NUMBER);

                if (temp != null)
                    entry.Precision = temp.AsInteger();
                temp = lstRebarPending[i].get_Parameter(Autodesk.Revit.Parameters.BuiltInParameter.REBAR_ELEM_LENGTH);
                if (temp != null)
                    entry.Width = ((WallCornerExtension)ThisExtension).Units.BaseFromInterface(temp.AsDouble(), REX.Common.REXUnits.EnumUnits.Dimensions_Length);

                ((WallCornerExtension)ThisExtension).GetDataStore().History.Entries.Add(entry);
            }

            // Returns true only when pending rebars remain and a UI is available; otherwise
            // SetWallCornerEnabled(false) is called and false is returned.
            if (lstRebarPending.Count > 0 && !((WallCornerExtension)this.ThisExtension).ExtensionContext.Control.NoUI)
                return true;
            else
            {
                ((WallCornerExtension)this.ThisExtension).SetWallCornerEnabled(false);
                return false;
            }
        }

        private List<Autodesk.Revit.Elements.Wall> GetWallsContainedInSet()
        {
            List<Autodesk.Revit.Elements.Wall> lstRevitWall = new List<Autodesk.Revit.Elements.Wall>();

            // An empty selection gives an empty list.
            if (elSet.Size == 0) return lstRevitWall;

            // Walls come from four sources: selected walls, wall members of selected groups, hosts
            // of selected rebars, and hosts of selected area reinforcement found through
            // REBAR_SYSTEM_ARRAY_HOST_ID. A host that is not a wall is ignored.
            foreach (object curObject in elSet)
            {
                // Check selection include walls
                if (curObject is Autodesk.Revit.Elements.Wall)
                    AddWallIfAbsent(lstRevitWall, (Autodesk.Revit.Elements.Wall)curObject);

                // Check selection include groups
                if (curObject is Autodesk.Revit.Elements.Group)
                {
                    foreach (Autodesk.Revit.Element elem in ((Autodesk.Revit.Elements.Group)curObject).Members)
                    {
                        if (elem is Autodesk.Revit.Elements.Wall)
                            AddWallIfAbsent(lstRevitWall, (Autodesk.Revit.Elements.Wall)elem);
                    }
                }

                if (curObject is Autodesk.Revit.Elements.Rebar)
                {
                    Autodesk.Revit.ElementId elementId = ((Autodesk.Revit.Elements.Rebar)curObject).Host.Id;
                    Autodesk.Revit.Elements.Wall wall = RevitDocument.get_Element(ref elementId) as Autodesk.Revit.Elements.Wall;
                    if (wall != null)
                        AddWallIfAbsent(lstRevitWall, wall);
                }

                //! Area reinforcement: take its host
                if (curObject is Autodesk.Revit.Elements.AreaReinforcement)
                {
                    Autodesk.Revit.ElementId idHost = GeometryMath.GetParameterElementId((Autodesk.Revit.Elements.AreaReinforcement)curObject, Autodesk.Revit.Parameters.BuiltInParameter.REBAR_SYSTEM_ARRAY_HOST_ID);
                    Autodesk.Revit.Elements.Wall wall = RevitDocument.get_Element(ref idHost) as Autodesk.Revit.Elements.Wall;
                    if (wall != null)
                        AddWallIfAbsent(lstRevitWall, wall);
                }
            }

            return lstRevitWall;
        }

        private void AskToReplaceRebars(ParameterState[] parState)
        {
            DialogResult result = DialogResult.Yes;
            ParameterState paramState = ParameterState.Ok;
            // Any wall whose parameter state is Missing or Other is enough to treat the whole
            // selection as lacking data.
            for (int i = 0; i < WallBars.Count; ++i)
            {
                if (parState[i] == ParameterState.Missing || parState[i] == ParameterState.Other)
                {
                    paramState = ParameterState.Missing;
                    break;
                }
            }

            // The Yes/No question appears only when lstRebarPath has entries and some wall lacks
            // data. Answering No sends an empty Silent report; otherwise nothing more happens
            // here.
            if (lstRebarPath.Count != 0 && paramState == ParameterState.Missing)
            {
                result = MessageBox.Show(ThisExtension.ThisApplication.Context2.Control.Parent,
                                        Texts.ErrorReinforcementInfo(),
                                        Texts.RexModuleDescription(),
                                        MessageBoxButtons.YesNo);
            }

            if (result == DialogResult.No)//user cancel execution
                ((WallCornerExtension)ThisExtension).ReportMessage("", REXErrorLevel.Silent); //return that execute was canceled and ext. was not executed
        }

        //! Two walls
        private bool CheckTwoWalls(List<WallBarItem> elems)
        {
            // Record for sequence of elements.
            if (lgeyometricParamsExistance(elems))
            {
                // Reached only after lgeyometricParamsExistance has rebuilt lstGeomParam from
                // these walls; a failed rebuild returns false without setting a joint type.
                DataWall dataWall1 = lstGeomParam.DataWall(0);
                DataWall dataWall2 = lstGeomParam.DataWall(1);

                // cross comes from GetCrossWall between the two walls and is compared against 1
                // with tolerance F.
                double cross = dataWall1.GetCrossWall(dataWall2);

                // IsLong marks a wall whose joint point lies away from both of its ends, and two
                // long walls form a cross.
                if (dataWall1.IsLong && dataWall2.IsLong)
                {
                    lstGeomParam.typeJoint = TypeShape.CROSS;
                    return true;
                }
                else if ((!dataWall1.IsLong && dataWall2.IsLong) || (dataWall1.IsLong && !dataWall2.IsLong))
                {
                    // Exactly one long wall forms a T. It is rejected, with the joint type reset
                    // to NULL, when the wall at IndxFisrtElem is lower than the wall at
                    // IndxSecondElem by more than E. For example, heights 2.8 and 3.0 reject it,
                    // while 3.0 and 2.8 accept it.
                    lstGeomParam.typeJoint = TypeShape.T_SHAPE;
                    dataWall1 = lstGeomParam.DataWall(lstGeomParam.IndxFisrtElem);
                    dataWall2 = lstGeomParam.DataWall(lstGeomParam.IndxSecondElem);
                    if (dataWall1.height < dataWall2.height && Math.Abs(dataWall1.height - dataWall2.height) > E)
                    {
                        lstGeomParam.typeJoint = TypeShape.NULL;
                        return false;
                    }
                    return true;
                }
                else if ((Math.Abs(1 - cross) > F) &&
                            elems[0].HasSameHeight(elems[1]))
                {
                    // Two walls that both end at the joint form a corner when cross differs from 1
                    // by more than F and HasSameHeight holds; otherwise the method returns false.
                    lstGeomParam.typeJoint = TypeShape.CORNER;
                    return true;
                }
            }
            return false;
        }

        //! Three walls
        private bool CheckThreeWalls(List<WallBarItem> elems)
        {
            // Record for sequence of elements.
            if (lgeyometricParamsExistance(elems))
            {
                DataWall dataWall1 = lstGeomParam.DataWall(0);
                DataWall dataWall2 = lstGeomParam.DataWall(1);
                DataWall dataWall3 = lstGeomParam.DataWall(2);

                // The three pairwise values are computed once: cross for walls 1 and 2, cross2 for
                // 1 and 3, cross3 for 2 and 3.
                double cross = dataWall1.GetCrossWall(dataWall2);
                double cross2 = dataWall1.GetCrossWall(dataWall3);
                double cross3 = dataWall2.GetCrossWall(dataWall3);


                // Read with && binding tighter than ||. A cross needs some pair within F of 1 with
                // equal thickness, the third wall long, and that third wall's value with one of
                // the pair (cross2, cross3 or cross in turn) not near 1.
                if (Math.Abs(1 - cross) < F && (dataWall3.IsLong) && (Math.Abs(1 - cross2) > F) &&
                   (Math.Abs(dataWall1.thickness - dataWall2.thickness) < F) ||
                    (Math.Abs(1 - cross2) < F && (dataWall2.IsLong) && (Math.Abs(1 - cross3) > F) &&
                    (Math.Abs(dataWall1.thickness - dataWall3.thickness) < F) ||
                     (Math.Abs(1 - cross3) < F && (dataWall1.IsLong) && (Math.Abs(1 - cross) > F) &&
                    (Math.Abs(dataWall2.thickness - dataWall3.thickness) < F))))
                {
                    lstGeomParam.typeJoint = TypeShape.CROSS;
                    return true;
                }
                else if ((cross > F && ((Math.Abs(dataWall1.thickness - dataWall2.thickness) < F)) && (!dataWall3.IsLong)) ||
                         (cross2 > F && ((Math.Abs(dataWall1.thickness - dataWall3.thickness) < F)) && (!dataWall2.IsLong)) ||
                         (cross3 > F && ((Math.Abs(dataWall2.thickness - dataWall3.thickness) < F)) && (!dataWall1.IsLong)))
                {
                    // Reached when some pair has a value above F, equal thickness and the
                    // remaining wall not long. A T then also needs at least one pair within F of
                    // 1, after which the same height rule as for two walls applies.
                    if ((Math.Abs(1 - cross) < F) || (Math.Abs(1 - cross2) < F) || (Math.Abs(1 - cross3) < F))
                    {
                        lstGeomParam.typeJoint = TypeShape.T_SHAPE;
                        dataWall1 = lstGeomParam.DataWall(lstGeomParam.IndxFisrtElem);
                        dataWall2 = lstGeomParam.DataWall(lstGeomParam.IndxSecondElem);
                        if (dataWall1.height < dataWall2.height && Math.Abs(dataWall1.height - dataWall2.height) > E)
                        {
                            lstGeomParam.typeJoint = TypeShape.NULL;
                            return false;
                        }
                        return true;
                    }
                }
            }
            return false;
        }

        //! Four walls
        private bool CheckFourWalls(List<WallBarItem> elems)
        {
            if (lgeyometricParamsExistance(elems))
            {
                DataWall dataWall1 = lstGeomParam.DataWall(0);
                DataWall dataWall2 = lstGeomParam.DataWall(1);
                DataWall dataWall3 = lstGeomParam.DataWall(2);
                DataWall dataWall4 = lstGeomParam.DataWall(3);

                double cross12 = dataWall1.GetCrossWall(dataWall2);
                double cross13 = dataWall1.GetCrossWall(dataWall3);
                double cross14 = dataWall1.GetCrossWall(dataWall4);

                // Wall 1 is paired with the first of walls 2, 3 and 4 whose value is within F of 1
                // and whose thickness matches. The other two walls must then match each other the
                // same way. Only that first partner is tried, so a failed second pair returns
                // false.
                if ((Math.Abs(1 - cross12) < F) && (Math.Abs(dataWall1.thickness - dataWall2.thickness) < F))
                {
                    cross12 = dataWall3.GetCrossWall(dataWall4);
                    if ((Math.Abs(1 - cross12) < F) && (Math.Abs(dataWall3.thickness - dataWall4.thickness) < F))
                    {
                        lstGeomParam.typeJoint = TypeShape.CROSS;
                        return true;
                    }
                }
                else if ((Math.Abs(1 - cross13) < F) && (Math.Abs(dataWall1.thickness - dataWall3.thickness) < F))
                {
                    cross13 = dataWall2.GetCrossWall(dataWall4);
                    if ((Math.Abs(1 - cross13) < F) && (Math.Abs(dataWall2.thickness - dataWall4.thickness) < F))
                    {
                        lstGeomParam.typeJoint = TypeShape.CROSS;
                        return true;
                    }
                }
                else if ((Math.Abs(1 - cross14) < F) && (Math.Abs(dataWall1.thickness - dataWall4.thickness) < F))
                {
                    cross14 = dataWall2.GetCrossWall(dataWall3);
                    if ((Math.Abs(1 - cross14) < F) && (Math.Abs(dataWall2.thickness - dataWall3.thickness) < F))
                    {
                        lstGeomParam.typeJoint = TypeShape.CROSS;
                        return true;
                    }
                }
            }
            return false;
        }

        //! Check project to existence rec in dataWall
        private bool lgeyometricParamsExistance(List<WallBarItem> walls)
        {
            //! Clear all prams intersection
            lstGeomParam.Clear();
            //! Get count wall objects
            int wallCount = walls.Count;
            // With no walls, the cleared geometry is kept and true is returned.
            if (wallCount > 0)
            {
                //! Prepare first wall
                REXElement revitElemID = walls[0].GetRexElement();
                // The first wall's location curve serves as the reference line, and its end points
                // are converted from Revit units in place.
                Autodesk.Revit.LocationCurve locCurve = revitElemID.familyInst.Location as Autodesk.Revit.LocationCurve;
                Autodesk.Revit.Geometry.Curve curv = locCurve.Curve;
                TransformDbl transform = revitElemID.dblTransform;

                Autodesk.Revit.Geometry.XYZ intersectionPoint = new Autodesk.Revit.Geometry.XYZ();

                Autodesk.Revit.Geometry.XYZ firstEndPoint = curv.get_EndPoint(0);
                Autodesk.Revit.Geometry.XYZ secondEndPoint = curv.get_EndPoint(1);

                ConvertPoint(firstEndPoint);
                ConvertPoint(secondEndPoint);

                REXAnalyseElement analyzer = new REXAnalyseElement(revitData, true);

                for (int i = 1; i < wallCount; ++i)
                {
                    // check record wall
                    revitElemID = walls[0].GetRexElement();
                    // Each other wall first has its element transformed by the first wall's
                    // transform, and it must overlap the first wall vertically, or the whole
                    // analysis fails.
                    walls[i].CopyGeometryFrom(walls[0]);
                    if (!walls[0].IsVerticallyOverlapping(walls[i]))
                        return false;

                    revitElemID = walls[i].GetRexElement();
                    locCurve = revitElemID.familyInst.Location as Autodesk.Revit.LocationCurve;
                    curv = locCurve.Curve;
                    Autodesk.Revit.Geometry.XYZ p1 = curv.get_EndPoint(0);
                    Autodesk.Revit.Geometry.XYZ p2 = curv.get_EndPoint(1);

                    ConvertPoint(p1);
                    ConvertPoint(p2);

                    // The other wall's end points take the heights of the reference line's end
                    // points, so the intersection is computed at those heights.
                    p1.Z = firstEndPoint.Z;
                    p2.Z = secondEndPoint.Z;

                    // Get Cross for the current Wall and others
                    Autodesk.Revit.Geometry.XYZ Pcross = null;
                    // The second wall in the list fixes the joint point, from either the
                    // intersection or a shared end point. Every later wall that intersects must
                    // meet the reference line at that same point. A later wall that only shares an
                    // end point is accepted without that comparison, and a wall passing neither
                    // test fails the analysis.
                    if (GeometryMath.IntersectLines(firstEndPoint, secondEndPoint, p1, p2, true, out Pcross))
                    {
                        if (i == 1) intersectionPoint = Pcross;
                        if (!GeometryMath.PointsEqual(intersectionPoint, Pcross))
                            return false;
                    }
                    else if (GeometryMath.PointsEqual(firstEndPoint, p1) || GeometryMath.PointsEqual(secondEndPoint, p1))
                    {
                        if (i == 1) intersectionPoint = p1;
                    }
                    else if (GeometryMath.PointsEqual(firstEndPoint, p2) || GeometryMath.PointsEqual(secondEndPoint, p2))
                    {
                        if (i == 1) intersectionPoint = p2;
                    }
                    else return false;
                }

                // One DataWall is built per wall, in the same order as walls, each starting from
                // the shared joint point.
                for (int k = 0; k < wallCount; ++k)
                {
                    DataWall wall = new DataWall();
                    wall.ptCross = GeometryMath.ToDoubleArray(intersectionPoint);

                    revitElemID = walls[k].GetRexElement();
                    locCurve = revitElemID.familyInst.Location as Autodesk.Revit.LocationCurve;
                    Autodesk.Revit.Geometry.Curve curv2 = locCurve.Curve;

                    double[] p1 = GeometryMath.ToDoubleArray(curv2.get_EndPoint(0));
                    double[] p2 = GeometryMath.ToDoubleArray(curv2.get_EndPoint(1));

                    ConvertArray(p1);
                    ConvertArray(p2);

                    // Get the Z-coordinate of cross point
                    double t = GeometryMath.RatioAlongEdge(p1, p2, wall.ptCross);
                    // The joint point's height is interpolated along the wall's own line; for
                    // example, t = 0.5 between end heights 0 and 3 gives 1.5.
                    wall.ptCross[2] = p1[2] + (p2[2] - p1[2]) * t;

                    // GeometryMath.Tolerance is widened to half the wall thickness only for the
                    // two end-point tests and restored right after, since other comparisons read
                    // the same setting. For example, a 0.3 thick wall treats a joint within 0.15
                    // of an end as lying at that end.
                    double accT = GeometryMath.Tolerance;
                    GeometryMath.Tolerance = revitElemID.sectionWidth.Dimens.b / 2;
                    bool checkPointStart = GeometryMath.PointsEqual(wall.ptCross, p1);
                    bool checkPointEnd = GeometryMath.PointsEqual(wall.ptCross, p2);
                    GeometryMath.Tolerance = accT;

                    // Z is cross point - near with one dot => wall long is false
                    // if wall long is true, there is need in length and one another point                
                    if (checkPointStart || checkPointEnd)
                    {
                        // A wall ending at the joint is not long; its orientation points from the
                        // joint to its far end, and its length is that distance.
                        wall.IsLong = false;

                        if (checkPointStart) // Sorting end of wall with cross dot for wallOrient
                        {
                            wall.wallOrient = GeometryMath.Subtract(p2, wall.ptCross);
                            wall.length = GeometryMath.Distance(p2, wall.ptCross);
                        }
                        else
                        {
                            wall.wallOrient = GeometryMath.Subtract(p1, wall.ptCross);
                            wall.length = GeometryMath.Distance(p1, wall.ptCross);
                        }
                    }
                    else
                    {
                        // A wall running through the joint is long; its orientation points toward
                        // its start point. Its length is the distance to the nearer end, and
                        // IsNearStart records which end that is. For example, a start 1 away and
                        // an end 4 away give length 1 with IsNearStart true.
                        wall.IsLong = true;
                        wall.wallOrient = GeometryMath.Subtract(p1, wall.ptCross);

                        double l2 = GeometryMath.Distance(p1, wall.ptCross);
                        double l1 = GeometryMath.Distance(p2, wall.ptCross);
                        if (l2 < l1)
                        {
                            wall.length = l2;
                            wall.IsNearStart = true;
                        }
                        else
                        {
                            wall.length = l1;
                            wall.IsNearStart = false;
                        }
                    }

                    // Thickness and height come from the section's b and h dimensions.
                    wall.thickness = revitElemID.sectionWidth.Dimens.b;
                    wall.height = revitElemID.sectionWidth.Dimens.h;

                    // The orientation is normalised and then rotated by the first wall's
                    // transform. The joint point's height is replaced by entry 2 of the
                    // transformed box before the point itself is transformed.
                    wall.wallOrient = GeometryMath.Normalize(wall.wallOrient);
                    wall.wallOrient = GeometryMath.TransformVector(wall.wallOrient, transform);
                    double[] p22 = GeometryMath.TransformPoints(revitElemID.dblBox, transform);
                    wall.ptCross[2] = p22[2];
                    wall.ptCross = GeometryMath.TransformPoint(wall.ptCross, transform);

                    lstGeomParam.Add(wall);
                }
            }
            return true;
        }

        private void ConvertPoint(Autodesk.Revit.Geometry.XYZ dot)
        {
            // Converts the point's coordinates in place; a null point is ignored.
            if (dot != null)
            {
                dot.X = UnitConverter.FromRevit(this.ThisContext, dot.X);
                dot.Y = UnitConverter.FromRevit(this.ThisContext, dot.Y);
                dot.Z = UnitConverter.FromRevit(this.ThisContext, dot.Z);
            }
        }

        private void ConvertArray(double[] dot)
        {
            // Only three-element arrays are converted, in place; anything else is left unchanged.
            if (dot != null && dot.Length == 3)
            {
                dot[0] = UnitConverter.FromRevit(this.ThisContext, dot[0]);
                dot[1] = UnitConverter.FromRevit(this.ThisContext, dot[1]);
                dot[2] = UnitConverter.FromRevit(this.ThisContext, dot[2]);
            }
        }
        #endregion
        #region Wall

        //! Class for analysing of revit element
        protected class WallBarItem : ElementLayout
        {
            /// <summary>
            /// Wall wrapper created per selected wall in BuildWallBars. Besides the base layout
            /// analysis, it adds the vertical checks and the geometry copy used by the joint
            /// analysis.
            /// </summary>
            public WallBarItem(REX.Common.REXExtension Extension, ElementKind ElementType)
                : base(Extension, ElementType)
            {

            }

            public bool IsVerticallyOverlapping(WallBarItem LocayoutOfElementInProject)
            {
                this.GetSection(REX.Common.Revit.Geometry.REXSectionTypeCut.WIDTH);
                LocayoutOfElementInProject.GetSection(REX.Common.Revit.Geometry.REXSectionTypeCut.WIDTH);

                // Entries 2 and 5 of each box are compared, and each bound within E counts as
                // equal. The result is true when either wall's range between these entries
                // contains the other's. For example, ranges 0 to 3 and 0.5 to 2.5 pass, while 0 to
                // 2 and 1 to 3 fail.
                double[] tempArray = this.GetRexElement().dblBox;
                double[] anotherArray = LocayoutOfElementInProject.GetRexElement().dblBox;

                // up and down
                if (tempArray[2] < anotherArray[2] || Math.Abs(tempArray[2] - anotherArray[2]) < E)
                    if (tempArray[5] > anotherArray[5] || Math.Abs(tempArray[5] - anotherArray[5]) < E)
                        return true;

                if (tempArray[2] > anotherArray[2] || Math.Abs(tempArray[2] - anotherArray[2]) < E)
                    if (tempArray[5] < anotherArray[5] || Math.Abs(tempArray[5] - anotherArray[5]) < E)
                        return true;

                return false;
            }

            public bool HasSameHeight(WallBarItem LocayoutOfElementInProject)
            {
                ParamSection param = this.GetSection(REX.Common.Revit.Geometry.REXSectionTypeCut.WIDTH);
                ParamSection param2 = LocayoutOfElementInProject.GetSection(REX.Common.Revit.Geometry.REXSectionTypeCut.WIDTH);

                // Walls match when entry 2 of their boxes and their section heights h both agree
                // within E; for example, two walls starting at 0 with h of 3.0 and 3.000005 match.
                double[] tempArray = this.GetRexElement().dblBox;
                double[] anotherArray = LocayoutOfElementInProject.GetRexElement().dblBox;

                //Analyze of height elements                
                if (Math.Abs(tempArray[2] - anotherArray[2]) > E) return false;
                if (Math.Abs(param.Dimens.h - param2.Dimens.h) > E) return false;

                return true;
            }

            public void CopyGeometryFrom(WallBarItem LocayoutOfElementInProject)
            {
                // This wall's element is transformed by the other wall's transform through a new
                // REXAnalyseElement, and the result replaces the element of the first layout item
                // if there is one.
                REXElement tempElem = new REXAnalyseElement(ThisExtension.Revit.CommandData(), true).TransformElem(
                                            this.GetRexElement(),
                                            LocayoutOfElementInProject.GetRexElement().dblTransform);

                if (this.Items.Count >= 1)
                    Items[0].Element = tempElem;
            }
        }

        #endregion
    }
}
