/*
 * Generates reinforcement for pile footings in a Revit model, either as Rebar elements in the
 * active document or as a data package for an RCad drawing command, depending on the run context
 * string. Footing family instances are collected from the selection (a selected rebar stands for
 * its host), grouped with footings lying inside their section contour, and checked for material.
 * OnRun copies dialog values from PileData2 into PileRebarData, lets PileRebarGeometry compute
 * axes, anchor points and radii, builds point paths for each bar family, and then creates rebars
 * group by group or packs the paths into RCad structures. Ids of created rebars are saved in the
 * data store, so later runs and OnClear can reload and delete them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Parameters;
using Autodesk.Revit.Structural.Enums;
using Autodesk.Revit.Symbols;
using REX.DReinfPile;
using REX.DReinfPile.Resources.Strings;
using App.Geometry;
using App.Layout;
using Alignments;
using BarDatabase;
using BarTools;
using Categories;
using Cells;
using Covers;
using DataEntries;
using Directions;
using FlagSets;
using GeometryOps;
using Hooks;
using HostExtensions;
using HostTools;
using Levels;
using MassTools;
using MaterialTools;
using Modes;
using PileData;
using PileModel;
using Priorities;
using Progress;
using Ranks;
using RcadDrawing;
using RebarTools;
using Selections;
using Sequences;
using Slots;
using Stages;
using Weights;
using ParameterState = REX.Common.REXParameter.ParameterState;
using Element = Autodesk.Revit.Element;

namespace PileCapRebar
{
    /// <summary>
    /// Implements ILifecycleHooks: OnCreate gathers and validates the selection, OnSetDialogs and
    /// OnDataLoaded prepare dialog data, OnRun produces bars and OnClear removes them. State
    /// gathered in one hook (PileHosts, the Data groups and the three rebar lists) is read by later
    /// hooks, so the hooks depend on running against the same instance.
    /// </summary>
    internal class PileRebarExtension : REX.Common.REXExtensionObject, ILifecycleHooks
    {
        /// <summary>
        /// Error level passed to ReportError when selection, type or loading checks fail, and by
        /// LogError.
        /// </summary>
        private const Autodesk.REX.Common.REXErrorLevel ErrorLevelStop = (Autodesk.REX.Common.REXErrorLevel)4;

        /// <summary>
        /// Error level ConfirmReplace uses when the user answers No to replacing reinforcement.
        /// </summary>
        private const Autodesk.REX.Common.REXErrorLevel ErrorLevelInfo = (Autodesk.REX.Common.REXErrorLevel)1;

        /// <summary>
        /// Units system value GetCoverName compares against to choose the scale factor for a cover
        /// name.
        /// </summary>
        private const Autodesk.REX.Common.REXUnitsSystemType ImperialUnits = (Autodesk.REX.Common.REXUnitsSystemType)2;

        /// <summary>
        /// Interface type passed to units.Base in FillPileInfo when candidate footing locations are
        /// converted.
        /// </summary>
        private const Autodesk.REX.Common.REXInterfaceType InterfaceDimension = (Autodesk.REX.Common.REXInterfaceType)1;

        /// <summary>
        /// Section type that BuildDataGeometry maps to TypeShape.Circular.
        /// </summary>
        private const REX.Common.Geometry.REXSectionType CircularSection = (REX.Common.Geometry.REXSectionType)7;

        /// <summary>
        /// Section type that BuildDataGeometry maps to TypeShape.Rectangle.
        /// </summary>
        private const REX.Common.Geometry.REXSectionType RectangularSection = (REX.Common.Geometry.REXSectionType)2;

        /// <summary>
        /// One of the three materials CheckMaterials accepts; a checked footing with a material
        /// outside the three sets Data.HasNonConcrete.
        /// </summary>
        private const Autodesk.Revit.Structural.Enums.Material ConcreteMaterial = (Autodesk.Revit.Structural.Enums.Material)2;

        /// <summary>
        /// Second accepted material in CheckMaterials.
        /// </summary>
        private const Autodesk.Revit.Structural.Enums.Material PrecastConcreteMaterial = (Autodesk.Revit.Structural.Enums.Material)5;

        /// <summary>
        /// Third accepted material in CheckMaterials.
        /// </summary>
        private const Autodesk.Revit.Structural.Enums.Material OtherMaterial = (Autodesk.Revit.Structural.Enums.Material)4;

        /// <summary>
        /// Built-in parameter that GetCoverParameter reads through PointMath.GetParameterValue.
        /// </summary>
        private const BuiltInParameter CoverHeightParameter = (BuiltInParameter)(-1001364);

        /// <summary>
        /// Read from each hosted rebar in CollectExistingRebars as an integer into
        /// TemplateRecord.Priority.
        /// </summary>
        private const BuiltInParameter RebarQuantityParameter = (BuiltInParameter)(-1017012);

        /// <summary>
        /// Read as a double from each hosted rebar, converted from interface to base length units,
        /// into TemplateRecord.MinValue.
        /// </summary>
        private const BuiltInParameter RebarSpacingParameter = (BuiltInParameter)(-1017013);

        /// <summary>
        /// RCad bar records built by FindBarIndex; index i here describes the same bar as
        /// steelParams.Bars[i], because FindBarIndex grows both arrays together by one element.
        /// </summary>
        private Rcad.Common.RCAD_DB_Bar[] barDatabase;

        /// <summary>
        /// Creates rebars, shapes and distributions and resolves bar and hook type properties; the
        /// same instance is shared with PileRebarData and PileRebarGeometry.
        /// </summary>
        protected RebarService RebarManager;

        /// <summary>
        /// Footing hosts accepted by CollectSelection; cleared and refilled on each selection pass
        /// and attached to RebarManager in the constructor.
        /// </summary>
        protected HostCollector PileHosts;

        /// <summary>
        /// Set true in the constructor; gates showing, stepping and hiding of the progress window
        /// in OnRun and the progress setup in DeleteOldRebars.
        /// </summary>
        protected bool IsReady;

        /// <summary>
        /// Number of bar paths that geometry.CountPaths reports when document generation starts in
        /// OnRun.
        /// </summary>
        protected int PendingSteps;

        /// <summary>
        /// Rebars created by an earlier run, resolved from ids saved in the data store;
        /// DeleteOldRebars deletes them and empties the list.
        /// </summary>
        private List<Rebar> storedRebars;

        /// <summary>
        /// Second list removed by DeleteOldRebars; when it is non-empty and a group has a missing
        /// parameter state, ConfirmReplace asks the user.
        /// </summary>
        private List<Rebar> obsoleteRebars;

        /// <summary>
        /// Existing rebars whose host is one of PileHosts, gathered by CollectExistingRebars and
        /// summarized there into template records.
        /// </summary>
        private List<Rebar> hostedRebars;

        /// <summary>
        /// Iterator over the active document's elements, created once; ReloadRebars resets it
        /// before CollectExistingRebars walks it.
        /// </summary>
        private ElementIterator elementIterator;

        /// <summary>
        /// Selection read by CollectSelection; an empty set stops OnCreate and OnClear with an
        /// error.
        /// </summary>
        private ElementSet selectedElements;

        /// <summary>
        /// Active document used for family editing, element lookup, deletion and the
        /// update-suspension scope in OnRun.
        /// </summary>
        private Document document;

        private ExternalCommandData commandData;

        /// <summary>
        /// The owning extension cast once; gives access to the data store, the run context, the
        /// progress window and error reporting.
        /// </summary>
        private MainExtension mainExtension;

        /// <summary>
        /// Dialog and selection data shared with the rest of the extension; ReadSettings copies its
        /// values into rebarData before any geometry is computed.
        /// </summary>
        public PileData2 Data;

        /// <summary>
        /// Bar type selections and layout values for each bar family, filled by ReadSettings.
        /// </summary>
        private PileRebarData rebarData;

        /// <summary>
        /// Axes, anchor points, radii and path groups, filled during OnRun by the Compute and Add
        /// methods.
        /// </summary>
        private PileRebarGeometry geometry;

        /// <summary>
        /// Cap height and outline contour for the RCad package, filled by BuildRcadData.
        /// </summary>
        private GeometryParams geometryParams = default(GeometryParams);

        /// <summary>
        /// Per-group bar geometries, slots and cells for the RCad package; the optional groups get
        /// arrays only when their layout produced paths.
        /// </summary>
        private LayoutBlock layoutBlock = default(LayoutBlock);

        /// <summary>
        /// Bar entries matched or appended by FindBarIndex; PileGeometry.Kind and each slot's bar
        /// index point into steelParams.Bars.
        /// </summary>
        private SteelParams steelParams = default(SteelParams);

        /// <summary>
        /// Captures the active document, its element iterator and its selection from the command
        /// data, then builds the services and data holders in dependency order.
        /// </summary>
        public PileRebarExtension(REX.Common.REXExtension Extension) : base(Extension)
        {
            commandData = Extension.Revit.CommandData();
            elementIterator = commandData.Application.ActiveDocument.Elements;
            selectedElements = commandData.Application.ActiveDocument.Selection.Elements;
            document = commandData.Application.ActiveDocument;
            storedRebars = new List<Rebar>();
            obsoleteRebars = new List<Rebar>();
            hostedRebars = new List<Rebar>();

            // RebarManager is created before PileHosts is attached to it, and both exist before
            // rebarData, whose bar selections read RebarManager in their constructors.
            RebarManager = new RebarService(Extension);
            PileHosts = new HostCollector(Extension, SequenceKind.Member4);
            RebarManager.SetHosts(PileHosts);

            // The cast requires the owning extension to be a MainExtension; GetDataStore supplies
            // the PileData2 shared with the dialogs.
            mainExtension = (MainExtension)ThisExtension;

            Data = mainExtension.GetDataStore();

            // geometry is built from the finished rebarData so both refer to the same layout
            // objects.
            rebarData = new PileRebarData(Data, RebarManager);

            geometry = new PileRebarGeometry(rebarData, RebarManager);

            // Enables the progress-window calls made during generation and deletion.
            IsReady = true;
        }

        /// <summary>
        /// Packs the computed path groups into geometryParams, layoutBlock and steelParams and
        /// sends them to RCad. It expects OnRun to have filled the path groups already, since the
        /// array sizes here come from their Rebars counts.
        /// </summary>
        private void BuildRcadData()
        {
            XYZ first, second, third, fourth;
            XYZArray contour = new XYZArray();
            double[] coordinates = null;
            // Pile length along its axis, used as the height of the outline rectangle.
            double length = PointMath.Distance(geometry.endPoint, geometry.startPoint);
            double radius = geometry.radius;
            // The four corners trace a rectangle in the axisX–axisZ plane: start at +radius beside
            // endPoint, go length along axisZ, cross 2·radius to the other side, then return
            // length along −axisZ. Example: radius 0.3 and length 10 give a 0.6 by 10 outline.
            first = GeometryHelper.OffsetPoint(geometry.endPoint, geometry.axisX, radius);
            second = GeometryHelper.OffsetPoint(first, geometry.axisZ, length);
            third = GeometryHelper.OffsetPoint(second, geometry.negAxisX, 2d * radius);
            fourth = GeometryHelper.OffsetPoint(third, geometry.negAxisZ, length);
            RebarPath upperPath;
            XYZArray upperPoints, upperNormals;
            RebarPath taperPath;
            XYZArray taperPoints, taperNormals;
            RebarPath endPath;
            XYZArray endPoints, endNormals;

            XYZ[] corners = new XYZ[4] { first, second, third, fourth };
            contour = GeometryHelper.CreateArray(corners);
            coordinates = PointMath.ToCoordinates(contour);
            // Cap height is taken from Data.Geometry as last set by UpdateGeometry.
            geometryParams.CapHeight = Data.Geometry.PileCapHeight;
            geometryParams.Contour = coordinates;
            // The main bar group is allocated unconditionally; the other groups below are
            // allocated only when their flag or path count shows that geometry was generated for
            // them, leaving their arrays null otherwise.
            layoutBlock.Group6Links = new PileGeometry[geometry.rightPaths.Rebars.Count];
            FillGeometries(ref layoutBlock.Group6Links, geometry.rightPaths, rebarData.PileLayout);
            // A path count is tested instead of a flag because AddCircularBars returns without
            // adding paths when AngleLayout.Shape is Member0.
            if (geometry.topPaths.Rebars.Count > 0)
            {
                layoutBlock.Group8Links = new PileGeometry[geometry.topPaths.Rebars.Count];
                FillGeometries(ref layoutBlock.Group8Links, geometry.topPaths, rebarData.AngleLayout);
            }
            if (rebarData.PileLayout.HasBottomBars)
            {
                layoutBlock.Group7Links = new PileGeometry[geometry.bottomPaths.Rebars.Count];
                FillGeometries(ref layoutBlock.Group7Links, geometry.bottomPaths, rebarData.PileLayout);
            }
            // CoverLink.IsEnabled can have been cleared by AddArcBars when the link width did not
            // fit its radius, and the group is skipped in that case too.
            if (rebarData.CoverLink.IsEnabled)
            {
                layoutBlock.Group9Links = new PileGeometry[geometry.tiePaths.Rebars.Count];
                FillGeometries(ref layoutBlock.Group9Links, geometry.tiePaths, rebarData.CoverLink);
            }
            if (rebarData.SpacingLayout.IsEnabled)
            {
                layoutBlock.Group10Links = new PileGeometry[geometry.spiralPaths.Rebars.Count];
                FillGeometries(ref layoutBlock.Group10Links, geometry.spiralPaths, rebarData.SpacingLayout);
            }
            XYZ[] upperNormal, taperNormal;
            // The ring group gets two slots whenever either ring exists; slot 0 holds the upper
            // ring and slot 1 the taper ring, and a slot whose ring is absent stays at its
            // default.
            if (rebarData.StirrupOptions.HasUpperRing || rebarData.StirrupOptions.HasTaperRing)
            {
                layoutBlock.Group3Links = new PileGeometry[2];
                if (rebarData.StirrupOptions.HasUpperRing)
                {
                    upperPath = geometry.sidePaths.Rebars[0];
                    upperPoints = upperPath.Points;
                    upperNormal = new XYZ[1];
                    upperNormal[0] = upperPath.Normal;
                    upperNormals = GeometryHelper.CreateArray(upperNormal);
                    FillGeometry(ref layoutBlock.Group3Links[0], ref steelParams, ref barDatabase, upperPoints, upperNormals, rebarData.SectionInfo.Cover, rebarData.StirrupOptions.BarType, rebarData.StirrupOptions.StartHook);
                }
                if (rebarData.StirrupOptions.HasTaperRing)
                {
                    // AddBendArcs appends the upper ring before the taper ring, so the taper ring
                    // is at index 1 only when an upper ring was added.
                    if (rebarData.StirrupOptions.HasUpperRing)
                    {
                        taperPath = geometry.sidePaths.Rebars[1];
                    }
                    else
                    {
                        taperPath = geometry.sidePaths.Rebars[0];
                    }
                    taperPoints = taperPath.Points;
                    taperNormal = new XYZ[1];
                    taperNormal[0] = taperPath.Normal;
                    taperNormals = GeometryHelper.CreateArray(taperNormal);
                    FillGeometry(ref layoutBlock.Group3Links[1], ref steelParams, ref barDatabase, taperPoints, taperNormals, rebarData.SectionInfo.Cover, rebarData.StirrupOptions.BarType, rebarData.StirrupOptions.StartHook);
                }
            }
            // The spiral from AddSpiralCurve fills the single slot; OnRun calls AddSpiralCurve
            // unconditionally and it always adds one path, so index 0 exists.
            layoutBlock.Group1Slots = new Slot[1];
            endPath = geometry.endPaths.Rebars[0];
            endPoints = endPath.Points;
            XYZ[] endNormal = new XYZ[1];
            endNormal[0] = endPath.Normal;
            endNormals = GeometryHelper.CreateArray(endNormal);
            // Passing isClosed true makes FillSlot hand SlotBuilder an isOpen value of false.
            FillSlot(0, ref layoutBlock.Group1Slots[0], ref steelParams, ref barDatabase, endPoints, endNormals, rebarData.SectionInfo.Cover, rebarData.RingLayout.BarType, rebarData.RingLayout.StartHook, true);
            layoutBlock.Group2Cells = new Cell[2][];
            // The distribution cells built by AddSpiralCurve travel with the slot in the first row
            // of Group2Cells.
            layoutBlock.Group2Cells[0] = geometry.endPaths.Points;
            // The slot angle comes from Data.BendAngle, the same value ReadSettings copies into
            // RingLayout.TopTurns.
            layoutBlock.Group1Slots[0].Angle = Data.BendAngle;
            // The boolean result is not checked; outside the "RCad" context SendToRcad draws
            // nothing.
            SendToRcad(geometryParams, layoutBlock, steelParams, barDatabase, mainExtension);
        }

        /// <summary>
        /// Converts each path in a group into one PileGeometry at the same index, so the target
        /// array must already be sized to group.Rebars.Count. Each path's single normal is wrapped
        /// in a one-element array to fit FillGeometry's signature.
        /// </summary>
        private void FillGeometries(ref PileGeometry[] geometries, RebarPathGroup group, RebarTypeSelection selection)
        {
            for (int count = group.Rebars.Count, index = 0; index < count; index++)
            {
                RebarPath path = group.Rebars[index];
                XYZArray points = path.Points;
                XYZArray normals;
                XYZ[] normal = new XYZ[1];
                normal[0] = path.Normal;
                normals = GeometryHelper.CreateArray(normal);
                FillGeometry(ref geometries[index], ref steelParams, ref barDatabase, points, normals, rebarData.SectionInfo.Cover, selection.BarType, selection.StartHook);
            }
        }

        /// <summary>
        /// Fills one RCad bar geometry from a path; a path with fewer than two points leaves the
        /// target at its default. The bar index comes from FindBarIndex, which may replace
        /// steel.Bars and bars with longer copies, so both are passed by reference and the entry is
        /// read after the call.
        /// </summary>
        private void FillGeometry(ref PileGeometry pileGeometry, ref SteelParams steel, ref Rcad.Common.RCAD_DB_Bar[] bars, XYZArray points, XYZArray normals, double cover, RebarBarType barType, RebarHookType hookType)
        {
            if (points.Size > 1)
            {
                pileGeometry.PointCount = points.Size;
                pileGeometry.SectionIndex = pileGeometry.PointCount;
                pileGeometry.PointX = PointMath.ToCoordinates(points);
                pileGeometry.PointY = pileGeometry.PointX;
                // The same hook type is given as start and end hook, so the matched entry has
                // equal start and end hook angles.
                int hookStyle = (int)RebarManager.GetHookStyle(hookType);
                string grade = RebarManager.GetGradeName(barType);
                pileGeometry.Kind = FindBarIndex(ref steel, ref bars, grade, RebarStyle.Standard, hookStyle, barType, hookType, hookType);
                // Reading the entry after FindBarIndex matters because a newly appended entry
                // exists only in the array it has just assigned to steel.Bars.
                BarEntry entry = steel.Bars[pileGeometry.Kind];
                pileGeometry.Title = grade;
                pileGeometry.Width = entry.Diameter;
                pileGeometry.BarCount = entry.StartHookAngle;
                pileGeometry.RowCount = entry.EndHookAngle;
                pileGeometry.Depth = entry.BendDiameter;
                pileGeometry.Cover = entry.HookBendDiameter;
                pileGeometry.BarDiameters = PointMath.ToCoordinates(normals);
                pileGeometry.BarPositionsX = PointMath.ToCoordinates(normals);
                pileGeometry.BarPositionsY = PointMath.ToCoordinates(normals);
            }
        }

        /// <summary>
        /// Builds the RCad slot for the spiral from its points, cover and matched bar entry; like
        /// FillGeometry it returns early for fewer than two points and may grow steel and bars
        /// through FindBarIndex.
        /// </summary>
        private void FillSlot(int index, ref Slot slot, ref SteelParams steel, ref Rcad.Common.RCAD_DB_Bar[] bars, XYZArray points, XYZArray normals, double cover, RebarBarType barType, RebarHookType hookType, bool isClosed)
        {
            if (points.Size <= 1)
            {
                return;
            }
            double[] coordinates = PointMath.ToCoordinates(points);
            int hookStyle = (int)RebarManager.GetHookStyle(hookType);
            string grade = RebarManager.GetGradeName(barType);
            int barIndex = FindBarIndex(ref steel, ref bars, grade, RebarStyle.Standard, hookStyle, barType, hookType, hookType);
            BarEntry entry = steel.Bars[barIndex];
            bool isOpen = !isClosed;
            int pointCount = points.Size;
            SlotBuilder builder = new SlotBuilder(coordinates, pointCount, isOpen, entry.Diameter, grade, cover, entry.BendDiameter, entry.HookBendDiameter, entry.StartHookAngle, entry.EndHookAngle, barIndex);
            slot = builder.Build();
        }

        /// <summary>
        /// Hands the four data items to RcadDrawCommand under fixed keys and returns true; any run
        /// context other than "RCad" returns false without drawing.
        /// </summary>
        private bool SendToRcad(GeometryParams geometryParameters, LayoutBlock reinforcement, SteelParams steel, Rcad.Common.RCAD_DB_Bar[] bars, MainExtension extension)
        {
            if (extension.ExtensionContext.Control.RunContext == "RCad")
            {
                // The four keys are distinct, so none of the Add calls meets an existing key.
                SortedList data = new SortedList();
                data.Add("GEOMPARAM", geometryParameters);
                data.Add("REINFOBJ", reinforcement);
                data.Add("STEELPARAM", steel);
                data.Add("BARDBASE", bars);
                RcadDrawCommand command = new RcadDrawCommand(extension);
                command.Draw(data);
                return true;
            }
            return false;
        }

        public void AddToList(object item)
        {
            List<object> items = new List<object>();
            items.Add(item);
        }

        /// <summary>
        /// Same steps as LoadAll, with footings taken from a caller-supplied list instead of the
        /// document selection. CollectStructuralColumns runs first because FillPileInfo tests
        /// candidates from Data.SelectedObjects, and CheckMaterials runs last because it reads the
        /// groups built in between.
        /// </summary>
        public void LoadFromObjects(List<object> objects)
        {
            CollectStructuralColumns();
            CollectFromList(objects);
            CollectHostElements();
            CheckMaterials();
        }

        /// <summary>
        /// Runs the collection steps in the order FillPileInfo and CheckMaterials rely on, using
        /// the document selection; OnCreate and OnClear call it after CollectSelection succeeds.
        /// </summary>
        public void LoadAll()
        {
            CollectStructuralColumns();
            CollectFromSelection();
            CollectHostElements();
            CheckMaterials();
        }

        /// <summary>
        /// Scans the groups for footings whose structural material is not one of the three accepted
        /// values. Member0 groups are checked through their nested elements and Member1 groups
        /// through their root. This method only sets Data.HasNonConcrete, so a true value left by
        /// an earlier pass stays true.
        /// </summary>
        private void CheckMaterials()
        {
            for (int index = 0; index < Data.ElementGroups.Count; index++)
            {
                PileData2.ElementGroup group = Data.ElementGroups[index];
                if (group.Host == DirectionKind.Member0)
                {
                    for (int elementIndex = 0; elementIndex < group.Elements.Count; elementIndex++)
                    {
                        Element element = group.Elements[elementIndex];
                        // The casts hold because roots are accepted only as FamilyInstance
                        // footings, and nested elements come from Data.SelectedObjects, which
                        // CollectStructuralColumns fills only with family instances.
                        FamilyInstance instance = (FamilyInstance)element;
                        if (instance.Material != ConcreteMaterial && instance.Material != PrecastConcreteMaterial && instance.Material != OtherMaterial)
                        {
                            Data.HasNonConcrete = true;
                        }
                    }
                }
                if (group.Host == DirectionKind.Member1)
                {
                    Element root = group.RootElement;
                    FamilyInstance rootInstance = (FamilyInstance)root;
                    if (rootInstance.Material != ConcreteMaterial && rootInstance.Material != PrecastConcreteMaterial && rootInstance.Material != OtherMaterial)
                    {
                        Data.HasNonConcrete = true;
                    }
                }
            }
        }

        /// <summary>
        /// Turns the current selection into element groups: a selected rebar stands for its host,
        /// and a footing family instance becomes a group root. Groups with the same root id are
        /// added once, so selecting a footing and two of its rebars yields one group.
        /// </summary>
        public void CollectFromSelection()
        {
            SelElementSet selection = document.Selection.Elements;
            Element host;
            FamilyInstance instance;
            Rebar rebar;
            PileData2.ElementGroup group;
            foreach (Element element in selection)
            {
                host = null;
                // Rebars are recognized by category id; their host then replaces them both for the
                // footing test and for FillPileInfo.
                if (element.Category.Id.Value == (int)BuiltInCategory.OST_Rebar)
                {
                    rebar = element as Rebar;
                    host = rebar.Host;
                    instance = host as FamilyInstance;
                }
                else
                {
                    instance = element as FamilyInstance;
                }
                if (instance != null && instance.StructuralType == StructuralType.Footing)
                {
                    group = new PileData2.ElementGroup();
                    if (host != null)
                    {
                        FillPileInfo(host, ref group);
                    }
                    else
                    {
                        FillPileInfo(element, ref group);
                    }
                    if (!ContainsGroup(Data.ElementGroups, group))
                    {
                        Data.ElementGroups.Add(group);
                    }
                }
            }
        }

        /// <summary>
        /// Same grouping as CollectFromSelection, applied to a list; the foreach casts each object
        /// to Element, so the list must hold only Revit elements.
        /// </summary>
        public void CollectFromList(List<object> objects)
        {
            Element host;
            FamilyInstance instance;
            Rebar rebar;
            PileData2.ElementGroup group;
            foreach (Element element in objects)
            {
                host = null;
                if (element.Category.Id.Value == (int)BuiltInCategory.OST_Rebar)
                {
                    rebar = element as Rebar;
                    host = rebar.Host;
                    instance = host as FamilyInstance;
                }
                else
                {
                    instance = element as FamilyInstance;
                }
                if (instance != null && instance.StructuralType == StructuralType.Footing)
                {
                    group = new PileData2.ElementGroup();
                    if (host != null)
                    {
                        FillPileInfo(host, ref group);
                    }
                    else
                    {
                        FillPileInfo(element, ref group);
                    }
                    if (!ContainsGroup(Data.ElementGroups, group))
                    {
                        Data.ElementGroups.Add(group);
                    }
                }
            }
        }

        /// <summary>
        /// Compares root element ids rather than references, so two groups built separately for the
        /// same footing count as duplicates.
        /// </summary>
        private bool ContainsGroup(List<PileData2.ElementGroup> groups, PileData2.ElementGroup group)
        {
            foreach (PileData2.ElementGroup existing in groups)
            {
                if (group.RootElement.Id.Value == existing.RootElement.Id.Value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Classifies a footing by opening its family for editing and checking whether that family
        /// contains nested family instances. With nested instances the group is Member0, and its
        /// Elements are the other footings from Data.SelectedObjects whose location lies inside the
        /// footing's base section contour; without them the group is Member1 with no elements. The
        /// family document is closed without saving in both branches.
        /// </summary>
        public bool FillPileInfo(Element element, ref PileData2.ElementGroup group)
        {
            group.RootElement = element;
            FamilyInstance instance = (FamilyInstance)element;
            Document familyDocument = document.EditFamily(instance.Symbol.Family);
            ElementIterator iterator = familyDocument.get_Elements(typeof(FamilyInstance));
            iterator.Reset();
            // MoveNext returns true when the family holds at least one FamilyInstance, which is
            // all the group kind depends on.
            bool hasNested = iterator.MoveNext();
            if (hasNested)
            {
                group.Host = DirectionKind.Member0;
                XYZArray contour = new XYZArray();
                // A separate collector is used so PileHosts stays untouched; if Add or Check
                // fails, contour remains the empty array created above.
                HostCollector collector = new HostCollector(mainExtension, SequenceKind.Member8);
                if (collector.Add(element) && collector.Check(false, FlagKind.Member0))
                {
                    REX.Common.Revit.Geometry.REXElement rexElement = collector.GetRexElement();
                    contour = rexElement.sectionBase.rvtContourFaceCoord;
                    // The section contour is given in the element's own frame; transforming it by
                    // rvtTransform puts it in model coordinates for the containment test.
                    contour = PointMath.TransformArray(contour, rexElement.rvtTransform);
                }
                for (int index = 0; index < Data.SelectedObjects.Count; index++)
                {
                    Element candidate = (Element)Data.SelectedObjects[index];
                    LocationPoint location = candidate.Location as LocationPoint;
                    Autodesk.REX.Common.IREXUnits units = ThisContext.Engine.Preferences.Units();
                    XYZ point = location.Point;
                    XYZ basePoint = new XYZ();
                    // Each location coordinate is converted with the UC_SectionDim unit before the
                    // containment test.
                    basePoint.X = units.Base(point.X, "UC_SectionDim", 1d, InterfaceDimension);
                    basePoint.Y = units.Base(point.Y, "UC_SectionDim", 1d, InterfaceDimension);
                    basePoint.Z = units.Base(point.Z, "UC_SectionDim", 1d, InterfaceDimension);
                    bool inside = PointMath.IsInsideContour(contour, basePoint);
                    // The id check skips the root itself, so a cap never lists itself among its
                    // own piles.
                    if (inside && group.RootElement.Id.Value != candidate.Id.Value)
                    {
                        group.Elements.Add(candidate);
                    }
                }
            }
            else
            {
                group.Host = DirectionKind.Member1;
            }
            // Closing with false discards the family document opened by EditFamily.
            familyDocument.Close(false);
            return true;
        }

        /// <summary>
        /// Adds each footing family instance of the structural foundation category in the whole
        /// document to Data.SelectedObjects, where FillPileInfo later tests it against cap
        /// contours. Symbols are skipped so only placed instances count, and the list is appended
        /// to without being cleared.
        /// </summary>
        public void CollectStructuralColumns()
        {
            ElementIterator iterator = document.Elements;
            iterator.Reset();
            while (iterator.MoveNext())
            {
                object current = iterator.Current;
                Element element = current as Element;
                Symbol symbol = current as Symbol;
                if (symbol == null && element.Category != null && (BuiltInCategory)element.Category.Id.Value == BuiltInCategory.OST_StructuralFoundation)
                {
                    FamilyInstance instance = element as FamilyInstance;
                    if (instance != null && instance.StructuralType == StructuralType.Footing)
                    {
                        Data.SelectedObjects.Add(current);
                    }
                }
            }
        }

        /// <summary>
        /// For each accepted host, looks up the owning group root and appends the result, which can
        /// be null, to Data.SelectedElements.
        /// </summary>
        public void CollectHostElements()
        {
            for (int index = 0; index < PileHosts.GetCount(); index++)
            {
                Element element = PileHosts.GetElement(index);
                Element pile = FindPileForRebar(element);
                Data.SelectedElements.Add(pile);
            }
        }

        /// <summary>
        /// Resolves an element to its group: a nested element maps to its group's root, and the
        /// root of a group without nested elements maps to itself. A group with nested elements is
        /// matched only through its members, and null comes back when nothing matches. Example: for
        /// a cap C holding piles P1 and P2, P1 resolves to C.
        /// </summary>
        public Element FindPileForRebar(Element element)
        {
            for (int index = 0; index < Data.ElementGroups.Count; index++)
            {
                PileData2.ElementGroup group = Data.ElementGroups[index];
                if (group.Elements.Count > 0)
                {
                    for (int elementIndex = 0; elementIndex < group.Elements.Count; elementIndex++)
                    {
                        if (group.Elements[elementIndex].Id.Value == element.Id.Value)
                        {
                            return group.RootElement;
                        }
                    }
                }
                else if (group.RootElement.Id.Value == element.Id.Value)
                {
                    return element;
                }
            }
            return null;
        }

        /// <summary>
        /// Records the rebar id in the Indices of the first group whose root is the rebar's host; a
        /// rebar whose host is no group root is ignored.
        /// </summary>
        public void AddRebarToPile(Rebar rebar)
        {
            Element host = rebar.Host;
            for (int index = 0; index < Data.ElementGroups.Count; index++)
            {
                PileData2.ElementGroup group = Data.ElementGroups[index];
                if (group.RootElement.Id.Value == host.Id.Value)
                {
                    group.Indices.Add(rebar.Id.Value);
                    return;
                }
            }
        }

        /// <summary>
        /// Opens the progress window with zero steps; the step count is set afterwards through
        /// SetProgressSteps, as OnRun does with seven.
        /// </summary>
        public void ShowProgress(string header)
        {
            mainExtension.System.SystemBase.Tools.Prograss.Show(0);
            mainExtension.System.SystemBase.Tools.Prograss.Header = header;
        }

        public void HideProgress()
        {
            mainExtension.System.SystemBase.Tools.Prograss.Hide();
        }

        public void StepProgress(string text)
        {
            mainExtension.System.SystemBase.Tools.Prograss.Step(text);
        }

        public void SetProgressSteps(int steps)
        {
            mainExtension.System.SystemBase.Tools.Prograss.Steps = steps;
        }

        public void SetProgressText(string text)
        {
            mainExtension.System.SystemBase.Tools.Prograss.Text = text;
        }

        /// <summary>
        /// Shows a modal OK message owned by the extension window, titled with the module
        /// description.
        /// </summary>
        public void ShowMessage(string text)
        {
            MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), text, Texts.RexModuleDescription(), MessageBoxButtons.OK);
        }

        /// <summary>
        /// Same dialog with Yes and No buttons; returns true only for Yes.
        /// </summary>
        public bool ConfirmMessage(string text)
        {
            return MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), text, Texts.RexModuleDescription(), MessageBoxButtons.YesNo) == DialogResult.Yes;
        }

        /// <summary>
        /// Reports the text at the stop error level through the main extension.
        /// </summary>
        public void LogError(string text)
        {
            ((MainExtension)ThisExtension).ReportError(text, ErrorLevelStop);
        }

        /// <summary>
        /// Distinguishes a footing nested inside another family (SuperComponent set) from a
        /// stand-alone one; a null instance, as from a failed cast in BuildDataGeometry, gives
        /// NotRecognized.
        /// </summary>
        private TypeStatus GetStatus(FamilyInstance instance)
        {
            if (instance != null)
            {
                if (instance.SuperComponent != null)
                {
                    return TypeStatus.InPileCap;
                }
                return TypeStatus.StandAlone;
            }
            return TypeStatus.NotRecognized;
        }

        public double GetCoverParameter(Element element)
        {
            return PointMath.GetParameterValue(element, CoverHeightParameter);
        }

        /// <summary>
        /// Copies dialog values from Data into the bar family selections and layout fields of
        /// rebarData. It must run before ComputeAnchors and ReadSection, which read these values.
        /// Bar and hook indices select from RebarService's type lists, so an index outside a list
        /// makes the collection indexer throw ArgumentOutOfRangeException.
        /// </summary>
        private void ReadSettings()
        {
            rebarData.PileLayout.SelectBarType(Data.HookType);
            rebarData.PileLayout.HorizontalCount = Data.HorizontalBars;
            rebarData.PileLayout.VerticalCount = Data.VerticalBars;
            rebarData.PileLayout.BarCount = Data.CornerBars;
            rebarData.PileLayout.ExtendIntoCap = Data.HasTies;
            rebarData.PileLayout.ExtensionLength = Data.EndOffset;
            rebarData.PileLayout.IsTapered = Data.IsSymmetric;
            rebarData.PileLayout.TaperOffset = Data.MinCover;
            rebarData.PileLayout.TaperLength = Data.MaxSpacing;
            rebarData.PileLayout.HasBottomBars = Data.UseLapSplices;
            rebarData.PileLayout.BottomOffset = Data.LapLength;
            rebarData.PileLayout.BottomLength = Data.DevelopmentLength;
            rebarData.AngleLayout.SelectBarType(Data.PileCount);
            rebarData.AngleLayout.TopOffset = Data.StartOffset;
            // The stored integer is cast directly to RankKind, so its numbering must follow that
            // enum.
            rebarData.AngleLayout.Shape = (RankKind)Data.LayoutType;
            // RingLayout takes its bar and hook types from SpacingMode and GroupCount; the call a
            // few lines below passes the same arguments and yields the same selection.
            rebarData.RingLayout.SelectHooks(Data.SpacingMode, Data.GroupCount);
            rebarData.RingLayout.Spacing1 = Data.TopCover;
            rebarData.RingLayout.Spacing2 = Data.BottomCover;
            rebarData.RingLayout.Spacing3 = Data.SideCover;
            rebarData.RingLayout.Zone1Length = Data.SpacingZ;
            rebarData.RingLayout.Zone2Length = Data.SpacingY;
            rebarData.RingLayout.Zone3Length = Data.SpacingX;
            rebarData.RingLayout.TopTurns = Data.BendAngle;
            // The stored values are zero-based while these enums start one higher; for example
            // DistributionType 0 becomes ZoneCount 1, the one-zone case in AddSpiralCurve.
            rebarData.RingLayout.Alignment = (AlignmentKind)(Data.LayerCount + 1);
            rebarData.RingLayout.ZoneCount = (CategoryKind)(Data.DistributionType + 1);
            rebarData.RingLayout.SelectHooks(Data.SpacingMode, Data.GroupCount);
            rebarData.CircleLayout.SelectHooks(Data.SpacingMode, Data.GroupCount);
            rebarData.CircleLayout.Alignment = (AlignmentKind)(Data.LayerCount + 1);
            rebarData.CircleLayout.ZoneCount = (CategoryKind)(Data.DistributionType + 1);
            rebarData.StirrupOptions.SelectHooks(Data.BarIndex, Data.SelectedIndex);
            // The upper ring is allowed only when bars extend into the cap, the same condition
            // under which ComputeAnchors sets its anchor stirrupPoint.
            if (Data.IsClosed && rebarData.PileLayout.ExtendIntoCap)
            {
                rebarData.StirrupOptions.HasUpperRing = true;
            }
            else
            {
                rebarData.StirrupOptions.HasUpperRing = false;
            }
            // Likewise the taper ring requires a tapered layout, the only case in which
            // taperStirrupPoint is set.
            if (Data.ShowDimensions && rebarData.PileLayout.IsTapered)
            {
                rebarData.StirrupOptions.HasTaperRing = true;
            }
            else
            {
                rebarData.StirrupOptions.HasTaperRing = false;
            }
            rebarData.SpacingLayout.SelectBarType(Data.TieCount);
            rebarData.SpacingLayout.IsEnabled = Data.ShowLabels;
            rebarData.SpacingLayout.CapDepth = Data.ShearTolerance;
            rebarData.SpacingLayout.Offset = Data.RoundingTolerance;
            rebarData.SpacingLayout.CapWidth = Data.AngleTolerance;
            rebarData.SpacingLayout.Gap = Data.PositionTolerance;
            rebarData.SpacingLayout.Extension = Data.OffsetTolerance;
            rebarData.SpacingLayout.Margin = Data.Cushion;
            rebarData.SpacingLayout.LayerCount = Data.TopBars;
            rebarData.SpacingLayout.StirrupCount = Data.BottomBars;
            rebarData.CoverLink.SelectBarType(Data.TieSpacingIndex);
            rebarData.CoverLink.IsEnabled = Data.ShowTable;
            rebarData.CoverLink.Height = Data.ProjectionLength;
            rebarData.CoverLink.Width = Data.MinClearance;
            // SectionInfo.Cover is read by ComputeAnchors, ReadSection and every FillGeometry and
            // FillSlot call, so it has to be set before those run.
            rebarData.SectionInfo.Cover = Data.Tolerance;
        }

        /// <summary>
        /// Builds the main bar, straight or with a third taper point, and copies it around the axis
        /// BarCount times into rightPaths. The top end is extensionPoint when bars extend into the
        /// cap, else coverEndPoint; the bottom end is bottomEndPoint when lower bars exist,
        /// taperPoint for a tapered pile, or coverStartPoint otherwise.
        /// </summary>
        public void AddTopBars()
        {
            XYZ top, bottom;
            XYZ taper = null;
            if (rebarData.PileLayout.ExtendIntoCap)
            {
                top = geometry.extensionPoint;
            }
            else
            {
                top = geometry.coverEndPoint;
            }
            if (rebarData.PileLayout.HasBottomBars)
            {
                bottom = geometry.bottomEndPoint;
            }
            else if (rebarData.PileLayout.IsTapered)
            {
                bottom = geometry.taperPoint;
                taper = geometry.coverStartPoint;
            }
            else
            {
                bottom = geometry.coverStartPoint;
                taper = null;
            }
            // The points are pushed off the axis along axisX by mainBarRadius, and
            // AddCircularPaths then rotates that one bar to each angular position. The taper end
            // uses taperRadius instead, so the last segment changes radius.
            top = GeometryHelper.OffsetPoint(top, geometry.axisX, geometry.mainBarRadius);
            bottom = GeometryHelper.OffsetPoint(bottom, geometry.axisX, geometry.mainBarRadius);
            if (taper != null)
            {
                taper = GeometryHelper.OffsetPoint(taper, geometry.axisX, geometry.taperRadius);
            }
            XYZArray points;
            int barCount;
            if (taper != null)
            {
                XYZ[] corners = new XYZ[3];
                corners[0] = top;
                corners[1] = bottom;
                corners[2] = taper;
                points = GeometryHelper.CreateArray(corners);
            }
            else
            {
                XYZ[] ends = new XYZ[2];
                ends[0] = top;
                ends[1] = bottom;
                points = GeometryHelper.CreateArray(ends);
            }
            barCount = rebarData.PileLayout.BarCount;
            // Start angle 0 leaves only the 90-degree base angle of AddCircularPaths. Example:
            // BarCount 8 places bars at 90, 135, 180 and so on in 45-degree steps.
            geometry.AddCircularPaths(geometry.rightPaths, points, barCount, 0d);
        }

        /// <summary>
        /// Adds a second ring of straight bars into topPaths, one per main bar, unless
        /// AngleLayout.Shape is Member0. They sit at angleBarRadius and end at angleEndPoint.
        /// </summary>
        public void AddCircularBars()
        {
            if (rebarData.AngleLayout.Shape == RankKind.Member0)
            {
                return;
            }
            XYZ top, bottom;
            int barCount = rebarData.PileLayout.BarCount;
            if (rebarData.PileLayout.ExtendIntoCap)
            {
                top = geometry.extensionPoint;
            }
            else
            {
                top = geometry.coverEndPoint;
            }
            bottom = geometry.angleEndPoint;
            top = GeometryHelper.OffsetPoint(top, geometry.axisX, geometry.angleBarRadius);
            bottom = GeometryHelper.OffsetPoint(bottom, geometry.axisX, geometry.angleBarRadius);
            XYZArray points;
            double angleDiameter, mainDiameter, startAngle;
            XYZ[] ends = new XYZ[2];
            ends[0] = top;
            ends[1] = bottom;
            points = GeometryHelper.CreateArray(ends);
            angleDiameter = rebarData.AngleLayout.Diameter;
            mainDiameter = rebarData.PileLayout.Diameter;
            if (rebarData.AngleLayout.Shape == RankKind.Member1)
            {
                // For Member1 the set is turned back by the angle that
                // GeometryHelper.AngleFromSides derives from innerRingRadius and the two bar
                // diameters; other shapes sit midway between main bars. Example: 8 main bars at
                // 45-degree spacing get a start angle of 360 / 16 = 22.5 degrees.
                startAngle = GeometryHelper.RadiansToDegrees(GeometryHelper.AngleFromSides(geometry.innerRingRadius, angleDiameter, mainDiameter)) * -1d;
            }
            else
            {
                startAngle = 360d / (barCount * 2);
            }
            geometry.AddCircularPaths(geometry.topPaths, points, barCount, startAngle);
        }

        /// <summary>
        /// Adds the separate lower bars into bottomPaths when HasBottomBars is set; they run from
        /// bottomStartPoint to taperPoint or coverStartPoint, with a taper point handled as in
        /// AddTopBars.
        /// </summary>
        public void AddBottomBars()
        {
            if (!rebarData.PileLayout.HasBottomBars)
            {
                return;
            }
            int barCount = rebarData.PileLayout.BarCount;
            XYZ start, end;
            XYZ taper = null;
            start = geometry.bottomStartPoint;
            if (rebarData.PileLayout.IsTapered)
            {
                end = geometry.taperPoint;
                taper = geometry.coverStartPoint;
            }
            else
            {
                end = geometry.coverStartPoint;
                taper = null;
            }
            start = GeometryHelper.OffsetPoint(start, geometry.axisX, geometry.mainBarRadius);
            end = GeometryHelper.OffsetPoint(end, geometry.axisX, geometry.mainBarRadius);
            if (taper != null)
            {
                taper = GeometryHelper.OffsetPoint(taper, geometry.axisX, geometry.taperRadius);
            }
            XYZArray points;
            double mainDiameter, startAngle;
            if (taper != null)
            {
                XYZ[] corners = new XYZ[3];
                corners[0] = start;
                corners[1] = end;
                corners[2] = taper;
                points = GeometryHelper.CreateArray(corners);
            }
            else
            {
                XYZ[] ends = new XYZ[2];
                ends[0] = start;
                ends[1] = end;
                points = GeometryHelper.CreateArray(ends);
            }
            mainDiameter = rebarData.PileLayout.Diameter;
            // The whole set is turned by the angle AngleFromSides gives for innerRingRadius with
            // the main diameter on both sides, so unless that angle is zero these bars start away
            // from the main bars' angles.
            startAngle = GeometryHelper.RadiansToDegrees(GeometryHelper.AngleFromSides(geometry.innerRingRadius, mainDiameter, mainDiameter));
            geometry.AddCircularPaths(geometry.bottomPaths, points, barCount, startAngle);
        }

        /// <summary>
        /// Adds full-circle rings into sidePaths with axisZ as normal, the upper one first and the
        /// taper one second; BuildRcadData relies on that order to tell them apart.
        /// </summary>
        public void AddBendArcs()
        {
            if (rebarData.StirrupOptions.HasUpperRing)
            {
                XYZArray upperArc = CreateArcPoints(geometry.stirrupPoint, geometry.stirrupRadius, 360d);
                RebarPath upperPath = new RebarPath();
                upperPath.Points = upperArc;
                upperPath.Normal = geometry.axisZ;
                geometry.sidePaths.Rebars.Add(upperPath);
            }
            // ReadSettings already ties HasTaperRing to IsTapered; testing IsTapered here also
            // covers taperStirrupPoint, which ComputeAnchors sets only for tapered piles.
            if (rebarData.StirrupOptions.HasTaperRing && rebarData.PileLayout.IsTapered)
            {
                XYZArray taperArc = CreateArcPoints(geometry.taperStirrupPoint, geometry.taperStirrupRadius, 360d);
                RebarPath taperPath = new RebarPath();
                taperPath.Points = taperArc;
                taperPath.Normal = geometry.axisZ;
                geometry.sidePaths.Rebars.Add(taperPath);
            }
        }

        /// <summary>
        /// Returns 31 points for 30 equal steps of sweep degrees, starting at radius from center. A
        /// sweep of exactly 360 starts on axisY; a larger sweep first turns the start direction
        /// back by half the excess, splitting the overrun on both sides. Example: sweep 388 turns
        /// the start by −14 degrees and steps 12.93 degrees per point.
        /// </summary>
        public XYZArray CreateArcPoints(XYZ center, double radius, double sweep)
        {
            XYZ start;
            double halfExcess = (sweep - 360d) / 2d;
            XYZ direction;
            if (halfExcess == 0d)
            {
                start = GeometryHelper.OffsetPoint(center, geometry.axisY, radius);
            }
            else
            {
                direction = GeometryHelper.RotatePointAboutAxis(geometry.axisY, PriorityKind.Member0, -halfExcess);
                start = GeometryHelper.OffsetPoint(center, direction, radius);
            }
            XYZArray points = new XYZArray();
            int segments = 30;
            double step = sweep / segments;
            for (int index = 0; index < segments + 1; index++)
            {
                XYZ point = GeometryHelper.RotatePoint(start, PriorityKind.Member0, index * step);
                points.Append(point);
            }
            return points;
        }

        /// <summary>
        /// Builds a six-point bar shape at tieStartPoint and repeats it around and along the axis
        /// through AddSpacedPaths into spiralPaths. Its middle segment lies outerTieRadius from the
        /// axis and is CapWidth long along axisZ; at each end the bar steps inward and further
        /// along the axis by inset, then runs CapDepth more along the axis.
        /// </summary>
        public void AddStirrupLoop()
        {
            if (!rebarData.SpacingLayout.IsEnabled)
            {
                return;
            }
            double depth = rebarData.SpacingLayout.CapDepth;
            double width = rebarData.SpacingLayout.CapWidth;
            // inset is outerTieRadius − tieRadius. Example: 0.29 and 0.245 give 0.045, used both
            // inward and along the axis at each bend.
            double inset = geometry.outerTieRadius - geometry.tieRadius;
            XYZ center = GeometryHelper.OffsetPoint(geometry.tieStartPoint, geometry.axisX, geometry.outerTieRadius);
            XYZ lowerCorner = GeometryHelper.OffsetPoint(center, geometry.negAxisZ, 0.5 * width);
            XYZ lowerBend = GeometryHelper.OffsetPointTwice(lowerCorner, geometry.negAxisX, inset, geometry.negAxisZ, inset);
            XYZ lowerEnd = GeometryHelper.OffsetPoint(lowerBend, geometry.negAxisZ, depth);
            XYZ upperCorner = GeometryHelper.OffsetPoint(center, geometry.axisZ, 0.5 * width);
            XYZ upperBend = GeometryHelper.OffsetPointTwice(upperCorner, geometry.negAxisX, inset, geometry.axisZ, inset);
            XYZ upperEnd = GeometryHelper.OffsetPoint(upperBend, geometry.axisZ, depth);
            XYZArray points;
            int stirrupCount, layerCount;
            XYZ[] corners = new XYZ[6];
            corners[0] = lowerEnd;
            corners[1] = lowerBend;
            corners[2] = lowerCorner;
            corners[3] = upperCorner;
            corners[4] = upperBend;
            corners[5] = upperEnd;
            points = GeometryHelper.CreateArray(corners);
            stirrupCount = rebarData.SpacingLayout.StirrupCount;
            layerCount = rebarData.SpacingLayout.LayerCount;
            // StirrupCount copies per layer over LayerCount layers; AddSpacedPaths may replace the
            // start angle of 0 for later layers.
            geometry.AddSpacedPaths(geometry.spiralPaths, points, stirrupCount, layerCount, 0d);
        }

        /// <summary>
        /// Defines the spiral in endPaths: one arc path around the axis plus distribution cells
        /// giving where and at what spacing it repeats along the pile. Dialog zone lengths are
        /// scaled by the ratio of the spiral range to the pile length, and the end of the last zone
        /// is clamped to taperDistance.
        /// </summary>
        public void AddSpiralCurve()
        {
            double pileLength = PointMath.Distance(geometry.endPoint, geometry.startPoint);
            double ringLength = PointMath.Distance(geometry.ringStartPoint, geometry.ringEndPoint);
            double taperDistance = PointMath.Distance(geometry.ringStartPoint, geometry.taperPoint);
            double position = 0d;
            double excess = 0d;
            // Example: pile length 10 and spiral range 9 give scale 0.9, so zone lengths 4 and 8
            // become 3.6 and 7.2.
            double scale = ringLength / pileLength;
            double spacing1 = rebarData.RingLayout.Spacing1;
            double spacing2 = rebarData.RingLayout.Spacing2;
            double spacing3 = rebarData.RingLayout.Spacing3;
            double length1 = rebarData.RingLayout.Zone1Length * scale;
            double length2 = rebarData.RingLayout.Zone2Length * scale;
            double length3 = rebarData.RingLayout.Zone3Length * scale;
            int zoneCount = (int)rebarData.RingLayout.ZoneCount;
            double[] positions = new double[zoneCount + 1];
            double[] spacings = new double[zoneCount];
            CellBuilder builder;
            Cell[] cells;
            int index;
            double turnLength, turnRatio, pitchAngle;
            XYZArray arcPoints;
            RebarPath path;
            // Positions are cumulative zone boundaries starting at 0. Two zones with the lengths
            // above give 0, 3.6 and 10.8; with taperDistance 9 the last becomes 9 and excess 1.8.
            // A ZoneCount outside 1 to 3 matches no case and leaves the boundaries and spacings at
            // zero.
            switch (zoneCount)
            {
                case 1:
                    positions[0] = 0d;
                    position = positions[0] + length1;
                    ClampLength(taperDistance, ref position, ref excess);
                    positions[1] = position;
                    spacings[0] = spacing1;
                    break;
                case 2:
                    positions[0] = 0d;
                    positions[1] = positions[0] + length1;
                    position = positions[1] + length2;
                    ClampLength(taperDistance, ref position, ref excess);
                    positions[2] = position;
                    spacings[0] = spacing1;
                    spacings[1] = spacing2;
                    break;
                case 3:
                    positions[0] = 0d;
                    positions[1] = positions[0] + length1;
                    positions[2] = positions[1] + length2;
                    position = positions[2] + length3;
                    ClampLength(taperDistance, ref position, ref excess);
                    positions[3] = position;
                    spacings[0] = spacing1;
                    spacings[1] = spacing2;
                    spacings[2] = spacing3;
                    break;
            }
            builder = new CellBuilder(positions, spacings);
            cells = builder.Build();
            // CellBuilder positions are measured from zero, so each cell start is shifted by
            // ringOffset, the cover plus one ring diameter, to place it from the pile end as
            // ringStartPoint is.
            for (index = 0; index < zoneCount; index++)
            {
                cells[index].Start = cells[index].Start + geometry.ringOffset;
            }
            // The spiral overruns a full circle by the angle whose arc length on outerRingRadius
            // equals ring diameter × TopTurns. Example: diameter 0.01, TopTurns 10, radius 0.2
            // give 0.1 / 0.2 = 0.5 rad ≈ 28.65°, so the sweep is 388.65°.
            turnLength = rebarData.RingLayout.Diameter * rebarData.RingLayout.TopTurns;
            turnRatio = turnLength / geometry.outerRingRadius;
            pitchAngle = GeometryHelper.RadiansToDegrees(turnRatio);
            arcPoints = CreateArcPoints(geometry.endPoint, geometry.outerRingRadius, 360d + pitchAngle);
            path = new RebarPath();
            path.Points = arcPoints;
            path.Normal = geometry.axisZ;
            geometry.endPaths.Rebars.Add(path);
            geometry.endPaths.Points = cells;
        }

        /// <summary>
        /// Caps value at limit and reports the overshoot in excess; when value is within the limit,
        /// excess keeps its incoming value.
        /// </summary>
        private void ClampLength(double limit, ref double value, ref double excess)
        {
            if (value > limit)
            {
                excess = value - limit;
                value = limit;
            }
        }

        /// <summary>
        /// Builds a four-point U-shaped link between linkTopPoint and linkBottomPoint and places
        /// two copies 180 degrees apart into tiePaths. The half-angle asin(halfWidth / linkRadius)
        /// makes the chord between the legs equal CoverLink.Width, so this method expects halfWidth
        /// not to exceed linkRadius.
        /// </summary>
        public void AddSideBars()
        {
            if (!rebarData.CoverLink.IsEnabled)
            {
                return;
            }
            double radius = geometry.linkRadius;
            double halfWidth = rebarData.CoverLink.Width * 0.5;
            // Example: width 0.2 and radius 0.2 give asin(0.5) = 30 degrees on each side, and a
            // chord of 2 · 0.2 · sin 30° = 0.2.
            double angle = GeometryHelper.RadiansToDegrees(Math.Asin(halfWidth / radius));
            XYZ top = GeometryHelper.OffsetPoint(geometry.linkTopPoint, geometry.axisX, geometry.linkRadius);
            XYZ bottom = GeometryHelper.OffsetPoint(geometry.linkBottomPoint, geometry.axisX, geometry.linkRadius);
            XYZ topLeft = GeometryHelper.RotatePoint(top, PriorityKind.Member0, angle);
            XYZ topRight = GeometryHelper.RotatePoint(top, PriorityKind.Member0, -angle);
            XYZ bottomLeft = GeometryHelper.RotatePoint(bottom, PriorityKind.Member0, angle);
            XYZ bottomRight = GeometryHelper.RotatePoint(bottom, PriorityKind.Member0, -angle);
            XYZArray points;
            XYZ[] corners = new XYZ[4];
            corners[0] = topLeft;
            corners[1] = bottomLeft;
            corners[2] = bottomRight;
            corners[3] = topRight;
            points = GeometryHelper.CreateArray(corners);
            geometry.AddCircularPaths(geometry.tiePaths, points, 2, 0d);
        }

        /// <summary>
        /// Link variant used by OnRun: two straight legs from linkTopPoint to linkCenterPoint
        /// joined by a bend, copied twice around the axis into tiePaths. When the link is wider
        /// than the circle it must fit on, the link is switched off and Data.IsLocked is set
        /// instead.
        /// </summary>
        public void AddArcBars()
        {
            if (!rebarData.CoverLink.IsEnabled)
            {
                return;
            }
            double radius = geometry.linkRadius;
            double halfWidth = rebarData.CoverLink.Width * 0.5;
            // A ratio above 1 has no arcsine; switching CoverLink off here also makes
            // BuildRcadData skip the group.
            if (halfWidth / radius > 1d)
            {
                rebarData.CoverLink.IsEnabled = false;
                Data.IsLocked = true;
                return;
            }
            double angle = GeometryHelper.RadiansToDegrees(Math.Asin(halfWidth / radius));
            XYZ top = GeometryHelper.OffsetPoint(geometry.linkTopPoint, geometry.axisX, geometry.linkRadius);
            XYZ center = GeometryHelper.OffsetPoint(geometry.linkCenterPoint, geometry.axisX, geometry.linkRadius);
            XYZ topRight = GeometryHelper.RotatePoint(top, PriorityKind.Member0, -angle);
            XYZ topLeft = GeometryHelper.RotatePoint(top, PriorityKind.Member0, angle);
            XYZ centerRight = GeometryHelper.RotatePoint(center, PriorityKind.Member0, -angle);
            XYZ centerLeft = GeometryHelper.RotatePoint(center, PriorityKind.Member0, angle);
            XYZArray rightLeg, leftLeg, arc;
            int segments;
            double chord, arcRadius, stepAngle, stepDegrees, stepLength;
            XYZ current, direction;
            int index;
            XYZ nextDirection, nextPoint;
            XYZ[] rightEnds = new XYZ[2];
            rightEnds[0] = centerRight;
            rightEnds[1] = topRight;
            rightLeg = GeometryHelper.CreateArray(rightEnds);
            XYZ[] leftEnds = new XYZ[2];
            leftEnds[0] = topLeft;
            leftEnds[1] = centerLeft;
            leftLeg = GeometryHelper.CreateArray(leftEnds);
            arc = new XYZArray();
            segments = 10;
            // The bend is approximated by chords: the distance between the legs is taken as its
            // diameter, each step turns the heading a further 18 degrees starting from −axisZ, and
            // each step is 2·r·sin(9°) long. The loop runs indices 1 through 8, appending eight
            // points.
            chord = PointMath.Distance(centerRight, centerLeft);
            arcRadius = chord / 2d;
            stepAngle = Math.PI / segments;
            stepDegrees = 180 / segments;
            stepLength = 2d * arcRadius * Math.Sin(0.5 * stepAngle);
            // current and direction are fresh copies, so overwriting them inside the loop leaves
            // centerLeft and negAxisZ unchanged.
            current = new XYZ(centerLeft.X, centerLeft.Y, centerLeft.Z);
            direction = new XYZ(geometry.negAxisZ.X, geometry.negAxisZ.Y, geometry.negAxisZ.Z);
            for (index = 1; index < segments - 1; index++)
            {
                nextDirection = GeometryHelper.RotatePoint(direction, PriorityKind.Member2, stepDegrees);
                nextPoint = GeometryHelper.OffsetPoint(current, nextDirection, stepLength);
                arc.Append(nextPoint);
                current.X = nextPoint.X;
                current.Y = nextPoint.Y;
                current.Z = nextPoint.Z;
                direction.X = nextDirection.X;
                direction.Y = nextDirection.Y;
                direction.Z = nextDirection.Z;
            }
            // Final point order: topLeft, centerLeft, the bend points, centerRight, topRight.
            GeometryHelper.AppendAll(ref leftLeg, arc);
            GeometryHelper.AppendAll(ref leftLeg, rightLeg);
            geometry.AddCircularPaths(geometry.tiePaths, leftLeg, 2, 0d);
        }

        /// <summary>
        /// Puts the same cover on three cover slots of the hosts: a new cover named from
        /// SectionInfo.Cover, or the dialog's SelectedCover when one exists, which is named first
        /// if its name is empty.
        /// </summary>
        public void ApplyCover()
        {
            double cover = rebarData.SectionInfo.Cover;
            CoverItem coverItem = new CoverItem(GetCoverName(cover), cover);
            if (Data.SelectedCover != null)
            {
                if (Data.SelectedCover.GetName() == "")
                {
                    Data.SelectedCover.SetName(GetCoverName(Data.SelectedCover.Distance));
                }
                coverItem = Data.SelectedCover;
            }
            PileHosts.SetCovers(coverItem, coverItem, coverItem, null, null);
        }

        /// <summary>
        /// Builds a cover name from a distance: imperial values are multiplied by 304.8 and others
        /// by 100, then truncated toward zero. Example: 0.05 in a non-imperial system gives 0.05 ×
        /// 100 = 5, so the name is "REX_Cover_5".
        /// </summary>
        private string GetCoverName(double value)
        {
            if (ThisExtension.ThisApplication.Context2.Engine.Units.UnitsSystem == ImperialUnits)
            {
                value *= 304.8;
            }
            else
            {
                value *= 100d;
            }
            value = (int)value;
            return "REX_Cover_" + value.ToString();
        }

        /// <summary>
        /// Extension OnRun method.
        /// </summary>
        public virtual void OnRun()
        {
            // The "RCad" context selects the drawing path and every other context writes rebars
            // into the document; Data.Material records the mode for this run.
            if (mainExtension.ExtensionContext.Control.RunContext != "RCad")
            {
                Data.Material = ModeKind.Member0;
            }
            else
            {
                Data.Material = ModeKind.Member1;
            }
            // Fixed order: settings first, then axes (needed by anchors), anchors (needed by
            // ReadSection's taper radius), section radii, and only then the paths, which read all
            // of them.
            ReadSettings();
            geometry.ComputeAxes();
            geometry.ComputeAnchors();
            geometry.ReadSection();
            AddTopBars();
            AddCircularBars();
            AddBottomBars();
            // Upper and taper rings are added here, before BuildRcadData looks them up by index.
            AddBendArcs();
            AddStirrupLoop();
            AddSpiralCurve();
            AddArcBars();
            // Deletion of old rebars and creation of new ones happen inside the SuspendUpdating
            // scope, which ends when the using block disposes it.
            using (new SuspendUpdating(document))
            {
            if (mainExtension.ExtensionContext.Control.RunContext != "RCad")
            {
                // Counted before deletion and creation; the count includes the spiral's
                // distribution cells.
                PendingSteps = geometry.CountPaths();
                // Earlier rebars are deleted before new ones are made, so a rerun replaces the
                // reinforcement instead of adding a second set.
                DeleteOldRebars(mainExtension);
                ApplyCover();
                // With ClearOnly set, deletion and id saving still happen but no new bars are
                // created.
                if (!mainExtension.GetDataStore().ClearOnly)
                {
                    if (IsReady)
                    {
                        ShowProgress(Texts.RexModuleDescription());
                    }
                    if (IsReady)
                    {
                        // Seven matches the seven AddPathsByType calls below, each followed by one
                        // step.
                        SetProgressSteps(7);
                    }
                    // Groups are created in a fixed order; leftPaths (Member4) is not among them.
                    geometry.AddPathsByType(ProgressKind.Member0);
                    if (IsReady)
                    {
                        StepProgress(Texts.ProgressGenerated());
                    }
                    geometry.AddPathsByType(ProgressKind.Member1);
                    if (IsReady)
                    {
                        StepProgress(Texts.ProgressGenerated());
                    }
                    geometry.AddPathsByType(ProgressKind.Member2);
                    if (IsReady)
                    {
                        StepProgress(Texts.ProgressGenerated());
                    }
                    geometry.AddPathsByType(ProgressKind.Member6);
                    if (IsReady)
                    {
                        StepProgress(Texts.ProgressGenerated());
                    }
                    geometry.AddPathsByType(ProgressKind.Member5);
                    if (IsReady)
                    {
                        StepProgress(Texts.ProgressGenerated());
                    }
                    geometry.AddPathsByType(ProgressKind.Member3);
                    if (IsReady)
                    {
                        StepProgress(Texts.ProgressGenerated());
                    }
                    geometry.AddPathsByType(ProgressKind.Member7);
                    if (IsReady)
                    {
                        StepProgress(Texts.ProgressGenerated());
                    }
                    if (IsReady)
                    {
                        HideProgress();
                    }
                }
                RebarManager.GetCreatedRebars();
                // Stores the new rebar ids so the next run or OnClear can find and delete them.
                SaveRebarIds(mainExtension);
            }
            else
            {
                if (IsReady)
                {
                    mainExtension.System.SystemBase.Tools.Prograss.Show(0);
                    mainExtension.System.SystemBase.Tools.Prograss.Header = Texts.ProgressHeader();
                    mainExtension.System.SystemBase.Tools.Prograss.Text = Texts.ProgressGenerated();
                }
                // Drawing path: the document is not changed, only the data package is built and
                // sent.
                BuildRcadData();
                if (IsReady)
                {
                    HideProgress();
                }
            }
            }
        }

        /// <summary>
        /// Validates the selection, loads the groups and reads stored extension parameters from
        /// each group root. Non-concrete footings are reported but do not stop the method. A failed
        /// load on a new extension triggers one warning: if WarnNewerExtensionData returns true the
        /// method returns before ApplyParameters, and if it returns false later failures no longer
        /// prompt.
        /// </summary>
        public virtual void OnCreate()
        {
            bool warn = true;
            MainExtension extension = (MainExtension)ThisExtension;
            if (CollectSelection())
            {
                LoadAll();
                if (Data.HasNonConcrete)
                {
                    extension.ReportError(Texts.ErrorSelectType(), ErrorLevelStop);
                }
                // One parameter state per group in group order; ConfirmReplace reads it with the
                // same group index.
                ParameterState[] states = new ParameterState[Data.ElementGroups.Count];
                for (int index = 0; index < Data.ElementGroups.Count; index++)
                {
                    Element host = Data.ElementGroups[index].RootElement;
                    states[index] = extension.Revit.Parameters.State(host);
                    if (!extension.Revit.Parameters.LoadFromHost(host) && extension.GetDataStore().Status == REX.Common.REXExtensionData.OperationStatus.OperationStatusNewExtension)
                    {
                        if (warn)
                        {
                            warn = extension.WarnNewerExtensionData();
                        }
                        if (warn)
                        {
                            return;
                        }
                    }
                }
                ApplyParameters(states);
            }
        }

        /// <summary>
        /// Removes stored extension data from selected group roots that list this extension, first
        /// loading their saved rebars so they get deleted. Returns true when there were old rebars
        /// or ClearOnly is set; the count is taken before DeleteOldRebars empties the lists.
        /// </summary>
        public virtual bool OnClear()
        {
            ParameterState[] states;
            int index;
            Element host;
            List<Element> elements;
            List<string> extensionIds;
            if (CollectSelection())
            {
                LoadAll();
                states = new ParameterState[Data.ElementGroups.Count];
                for (index = 0; index < Data.ElementGroups.Count; index++)
                {
                    host = Data.ElementGroups[index].RootElement;
                    states[index] = mainExtension.Revit.Parameters.State(host);
                    elements = new List<Element>();
                    // Lists the extensions that stored data on the host; only roots carrying this
                    // extension's name are cleared.
                    extensionIds = ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(host, ref elements);
                    if (extensionIds.Contains(ThisApplication.Context2.Extension.Name))
                    {
                        if (mainExtension.Revit.Parameters.LoadFromHost(host))
                        {
                            LoadRebarFromHost(host, mainExtension);
                        }
                        mainExtension.Revit.Parameters.RemoveFromHost(host);
                    }
                }
            }
            bool clearOnly = mainExtension.GetDataStore().ClearOnly;
            int oldCount = OldRebarCount();
            DeleteOldRebars(mainExtension);
            mainExtension.System.SystemBase.Tools.Prograss.Hide();
            if (oldCount != 0 || clearOnly)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only on the first load when the freshly built section geometry compares
        /// equal to the stored one; any other case reports a loading error at the stop level. On a
        /// first load, UpdateGeometry replaces Data.Geometry with the fresh values whether or not
        /// they match.
        /// </summary>
        public virtual bool OnDataLoaded(bool isFirstLoad)
        {
            MainExtension extension = (MainExtension)ThisExtension;
            if (isFirstLoad && UpdateGeometry(extension.GetDataStore()))
            {
                return true;
            }
            extension.ReportError(Texts.ErrorLoadFilesData(), ErrorLevelStop);
            return false;
        }

        /// <summary>
        /// Refreshes the bar type, hook and cover lists shown in the dialogs from the current
        /// model.
        /// </summary>
        public virtual void OnSetDialogs()
        {
            MainExtension extension = (MainExtension)ThisExtension;
            FillDialogData(extension.GetDataStore());
        }

        public virtual void Release()
        {
        }

        /// <summary>
        /// Empties the stored and obsolete rebar lists without deleting anything from the document.
        /// </summary>
        protected void ClearRebarLists()
        {
            storedRebars.Clear();
            obsoleteRebars.Clear();
        }

        /// <summary>
        /// Reloads the rebar lists and then lets ConfirmReplace ask about replacing reinforcement;
        /// ReloadRebars returns true, so ConfirmReplace runs on each call.
        /// </summary>
        protected void ApplyParameters(ParameterState[] states)
        {
            MainExtension extension = (MainExtension)ThisExtension;
            if (ReloadRebars(states, extension))
            {
                ConfirmReplace(states);
            }
        }

        /// <summary>
        /// Walks hostedRebars from the end so removing an item does not shift entries still to be
        /// visited. An entry is removed when it is non-null and its extension parameter state is
        /// anything other than Missing.
        /// </summary>
        protected void RemoveInvalidRebars()
        {
            int lastIndex = hostedRebars.Count - 1;
            for (int index = lastIndex; index >= 0; index--)
            {
                Element rebar = hostedRebars[index];
                REX.Common.Revit.Parameters.REXParameters parameters = ThisExtension.Revit.Parameters;
                if (rebar != null && parameters.State(rebar) != ParameterState.Missing)
                {
                    hostedRebars.Remove(hostedRebars[index]);
                }
            }
        }

        /// <summary>
        /// Adds the rebar to hostedRebars when its host id matches one of PileHosts and reports
        /// whether it did; returning on the first match adds the rebar once per call.
        /// </summary>
        protected bool TryAddSelectedRebar(Rebar rebar)
        {
            for (int index = 0; index < PileHosts.GetCount(); index++)
            {
                if (rebar.Host.Id.Value == PileHosts.GetElement(index).Id.Value)
                {
                    hostedRebars.Add(rebar);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same host test as TryAddSelectedRebar without changing any list.
        /// </summary>
        protected bool IsHostedRebar(Rebar rebar)
        {
            for (int index = 0; index < PileHosts.GetCount(); index++)
            {
                if (rebar.Host.Id.Value == PileHosts.GetElement(index).Id.Value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Resolves each rebar id saved in the data store and appends the ones that still name a
        /// rebar to storedRebars. The while loop runs at most one iteration, so it acts as a test
        /// that PileHosts is not empty.
        /// </summary>
        protected void LoadRebarFromData(ParameterState[] states)
        {
            MainExtension extension = (MainExtension)ThisExtension;
            PileData2.PileCollections collections = extension.GetDataStore().CollectionData;
            if (collections != null)
            {
                for (int index = 0; index < collections.IndexCount(); index++)
                {
                    // Ids that no longer resolve, or resolve to something other than a rebar, drop
                    // out at the as-cast and null test.
                    ElementId id = default(ElementId);
                    id.Value = collections.GetIndex(index);
                    Rebar rebar = commandData.Application.ActiveDocument.get_Element(ref id) as Rebar;
                    if (rebar != null)
                    {
                        int hostIndex = 0;
                        while (hostIndex < PileHosts.GetCount())
                        {
                            storedRebars.Add(rebar);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Like LoadRebarFromData without the host-count test: each saved id that still names a
        /// rebar goes into storedRebars, which DeleteOldRebars later deletes.
        /// </summary>
        protected void LoadRebarFromHost(Element host, MainExtension extension)
        {
            PileData2.PileCollections collections = extension.GetDataStore().CollectionData;
            if (collections != null)
            {
                for (int index = 0; index < collections.IndexCount(); index++)
                {
                    ElementId id = default(ElementId);
                    id.Value = collections.GetIndex(index);
                    Rebar rebar = commandData.Application.ActiveDocument.get_Element(ref id) as Rebar;
                    if (rebar != null)
                    {
                        storedRebars.Add(rebar);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a selected footing, or its subcomponents when SubComponents is not null, to the
        /// list without duplicate element ids. For subcomponents the method returns at the first
        /// one already present, and only entries that existed before the call are compared.
        /// </summary>
        protected void AddUniqueFamilyInstance(List<FamilyInstance> instances, FamilyInstance instance)
        {
            if (instance.SubComponents != null)
            {
                int count = instances.Count;
                int index;
                foreach (Element item in instance.SubComponents)
                {
                    for (index = 0; index < count; index++)
                    {
                        if (instances[index].Id.Value == item.Id.Value)
                        {
                            return;
                        }
                    }
                    instances.Add(item as FamilyInstance);
                }
            }
            else
            {
                foreach (FamilyInstance existing in instances)
                {
                    if (existing.Id.Value == instance.Id.Value)
                    {
                        return;
                    }
                }
                instances.Add(instance);
            }
        }

        /// <summary>
        /// Takes a snapshot of the first host's status, cap height, base section dimensions, shape
        /// and length. Cap height is zero for a stand-alone footing and the absolute host offset
        /// otherwise; SectD is twice the section radius; SectType keeps its default for section
        /// types other than circular and rectangular.
        /// </summary>
        protected DataGeometry BuildDataGeometry()
        {
            DataGeometry dataGeometry = new DataGeometry();
            dataGeometry.Status = GetStatus(PileHosts.GetFirstElement() as FamilyInstance);
            if (dataGeometry.Status == TypeStatus.StandAlone)
            {
                dataGeometry.PileCapHeight = 0d;
            }
            else
            {
                dataGeometry.PileCapHeight = Math.Abs(PileHosts.GetOffset());
            }
            REX.Common.Revit.Geometry.ParamSection section = PileHosts.GetSection(REX.Common.Revit.Geometry.REXSectionTypeCut.BASE);
            dataGeometry.SectB = section.Dimens.b;
            dataGeometry.SectH = section.Dimens.h;
            dataGeometry.SectD = section.Dimens.rad * 2d;
            if (section.type == CircularSection)
            {
                dataGeometry.SectType = TypeShape.Circular;
            }
            if (section.type == RectangularSection)
            {
                dataGeometry.SectType = TypeShape.Rectangle;
            }
            dataGeometry.SectL = PileHosts.GetLength();
            return dataGeometry;
        }

        /// <summary>
        /// Converts a value for an RCad record by unit name: a section diameter is scaled by 1000
        /// and rounded to three decimals (0.016 becomes 16), coefficients and force-per-length
        /// values pass through, and any other name gives 0.
        /// </summary>
        private double RoundValue(double value, string unitName)
        {
            switch (unitName)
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

        /// <summary>
        /// Returns the index in steel.Bars of an entry matching this bar's grade, diameters and
        /// hook angles, appending a new entry to both steel.Bars and bars when none matches.
        /// Numbers match within 1e-5 and grades by exact string. Example: with three entries and no
        /// match, both arrays are replaced by four-element copies and 3 is returned.
        /// </summary>
        private int FindBarIndex(ref SteelParams steel, ref Rcad.Common.RCAD_DB_Bar[] bars, string grade, RebarStyle style, int hookStyle, RebarBarType barType, RebarHookType startHook, RebarHookType endHook)
        {
            // A grade equal to the placeholder for missing material, or an empty grade, is
            // replaced first, so entries are matched by a material name.
            if (grade == Texts.FormTypeMaterialNull())
            {
                grade = RebarManager.GetMaterialName(barType);
            }
            if (grade == "")
            {
                grade = Texts.EmptyMaterial();
            }
            double diameter = RebarManager.GetDiameter(barType);
            double bendDiameter = RebarManager.GetBendDiameter(barType);
            double hookBendDiameter = bendDiameter;
            // Hook angles are converted from radians to whole degrees before matching; a π/2 hook
            // becomes 90.
            int startAngle = (int)Math.Round(RebarManager.GetHookAngle(startHook) * 180d / Math.PI);
            int endAngle = (int)Math.Round(RebarManager.GetHookAngle(endHook) * 180d / Math.PI);
            int index = -1;
            if (steel.Bars != null)
            {
                for (int i = 0; i < steel.Bars.Length; i++)
                {
                    if (Math.Abs(steel.Bars[i].Diameter - diameter) < 1e-05 && Math.Abs(steel.Bars[i].BendDiameter - bendDiameter) < 1e-05 && Math.Abs(steel.Bars[i].HookBendDiameter - hookBendDiameter) < 1e-05 && Math.Abs(steel.Bars[i].StartHookAngle - startAngle) < 1e-05 && Math.Abs(steel.Bars[i].EndHookAngle - endAngle) < 1e-05 && steel.Bars[i].Grade == grade)
                    {
                        return i;
                    }
                }
            }
            if (index == -1)
            {
                // bars and steel.Bars are kept the same length, so copying steel.Bars up to
                // bars.Length stays in range; with bars null both arrays start with one element.
                index = bars != null ? bars.Length : 0;
                Rcad.Common.RCAD_DB_Bar[] newBars = new Rcad.Common.RCAD_DB_Bar[index + 1];
                BarEntry[] newEntries = new BarEntry[index + 1];
                for (int i = 0; i < index; i++)
                {
                    newBars[i] = bars[i];
                    newEntries[i] = steel.Bars[i];
                }
                newEntries[index].Diameter = diameter;
                newEntries[index].BendDiameter = bendDiameter;
                newEntries[index].HookBendDiameter = hookBendDiameter;
                newEntries[index].Grade = grade;
                newEntries[index].StartHook = startHook;
                newEntries[index].EndHook = endHook;
                newEntries[index].BarType = barType;
                newEntries[index].StartHookAngle = startAngle;
                newEntries[index].EndHookAngle = endAngle;
                // The RCad record takes its hook lengths from the start hook, or from the end hook
                // when no start hook is set.
                if (startHook != null)
                {
                    FillBarRecord(ref newBars[index], grade, style, barType, startHook);
                }
                else
                {
                    FillBarRecord(ref newBars[index], grade, style, barType, endHook);
                }
                bars = newBars;
                steel.Bars = newEntries;
            }
            return index;
        }

        /// <summary>
        /// Fills an RCad bar record from the bar type: rounded diameter, bend coefficients, grade,
        /// mass per length and hook lengths for 90, 135 and 180 degrees. A bar type reporting zero
        /// diameter leaves the record untouched.
        /// </summary>
        private void FillBarRecord(ref Rcad.Common.RCAD_DB_Bar bar, string grade, RebarStyle style, RebarBarType barType, RebarHookType hookType)
        {
            double diameter = RebarManager.GetDiameter(barType);
            if (diameter != 0d)
            {
                UnitMass mass = RebarManager.GetUnitMass(barType);
                bar.Diameter = RoundValue(diameter, "UC_SectionDiam");
                bar.BarBendFormerDiam = RoundValue(RebarManager.GetBendFactor(barType, style), "UC_Coeff");
                bar.StirrupBendFormerDiam = bar.BarBendFormerDiam;
                bar.HookBendFormerDiam = RoundValue(RebarManager.GetBendFactor(barType, style), "UC_Coeff");
                bar.Steel = grade;
                // Mass per length is density times cross-section area. Example: diameter 0.02
                // gives π · 0.02² / 4 ≈ 3.14e-4, multiplied by the density from GetUnitMass; with
                // no unit mass the result is 0.
                double area = Math.PI * diameter * diameter / 4d;
                bar.Mass = mass != null ? mass.GetDensity() : 0d;
                bar.Mass = RoundValue(bar.Mass * area, "UC_ForceDistLen");
                bar.BarHookLen90 = GetHookLength90(barType, hookType, diameter);
                bar.BarHookLen180 = GetHookLength180(barType, hookType, diameter);
                bar.BarHookLen135 = GetHookLength135(barType, hookType, diameter);
            }
        }

        /// <summary>
        /// Hook length for a 180-degree hook, computed as hook factor times bar diameter. The given
        /// hook type is used when its angle is within 1e-5 of π; otherwise the first project hook
        /// type with that angle is used, and 0 is returned when there is none.
        /// </summary>
        private double GetHookLength180(RebarBarType barType, RebarHookType hookType, double diameter)
        {
            double target = Math.PI;
            double angle;
            if (hookType != null)
            {
                angle = RebarManager.GetHookAngle(hookType);
                if (Math.Abs(angle - target) < 1e-05)
                {
                    return RebarManager.GetHookFactor(barType, hookType) * diameter;
                }
            }
            ReadOnlyCollection<RebarHookType> hookTypes = RebarManager.GetHookTypes();
            double candidateAngle;
            foreach (RebarHookType candidate in hookTypes)
            {
                candidateAngle = RebarManager.GetHookAngle(candidate);
                if (Math.Abs(candidateAngle - target) < 1e-05)
                {
                    return RebarManager.GetHookFactor(barType, candidate) * diameter;
                }
            }
            return 0d;
        }

        /// <summary>
        /// Same search as GetHookLength180, accepting angles within 1e-5 of π/4 or π/4 + π/2, that
        /// is 45 or 135 degrees.
        /// </summary>
        private double GetHookLength135(RebarBarType barType, RebarHookType hookType, double diameter)
        {
            double target, angle;
            if (hookType != null)
            {
                target = Math.PI / 4d;
                angle = RebarManager.GetHookAngle(hookType);
                if (Math.Abs(angle - target) < 1e-05)
                {
                    return RebarManager.GetHookFactor(barType, hookType) * diameter;
                }
                target += Math.PI / 2d;
                if (Math.Abs(angle - target) < 1e-05)
                {
                    return RebarManager.GetHookFactor(barType, hookType) * diameter;
                }
            }
            ReadOnlyCollection<RebarHookType> hookTypes = RebarManager.GetHookTypes();
            double candidateTarget, candidateAngle;
            foreach (RebarHookType candidate in hookTypes)
            {
                candidateTarget = Math.PI / 4d;
                candidateAngle = RebarManager.GetHookAngle(candidate);
                if (Math.Abs(candidateAngle - candidateTarget) < 1e-05)
                {
                    return RebarManager.GetHookFactor(barType, candidate) * diameter;
                }
                candidateTarget += Math.PI / 2d;
                if (Math.Abs(candidateAngle - candidateTarget) < 1e-05)
                {
                    return RebarManager.GetHookFactor(barType, candidate) * diameter;
                }
            }
            return 0d;
        }

        /// <summary>
        /// Same search, accepting angles within 1e-5 of π/2 or π/2 + π, that is 90 or 270 degrees.
        /// </summary>
        private double GetHookLength90(RebarBarType barType, RebarHookType hookType, double diameter)
        {
            double target, angle;
            if (hookType != null)
            {
                target = Math.PI / 2d;
                angle = RebarManager.GetHookAngle(hookType);
                if (Math.Abs(angle - target) < 1e-05)
                {
                    return RebarManager.GetHookFactor(barType, hookType) * diameter;
                }
                target += Math.PI;
                if (Math.Abs(angle - target) < 1e-05)
                {
                    return RebarManager.GetHookFactor(barType, hookType) * diameter;
                }
            }
            ReadOnlyCollection<RebarHookType> hookTypes = RebarManager.GetHookTypes();
            double candidateTarget, candidateAngle;
            foreach (RebarHookType candidate in hookTypes)
            {
                candidateTarget = Math.PI / 2d;
                candidateAngle = RebarManager.GetHookAngle(candidate);
                if (Math.Abs(candidateAngle - candidateTarget) < 1e-05)
                {
                    return RebarManager.GetHookFactor(barType, candidate) * diameter;
                }
                candidateTarget += Math.PI;
                if (Math.Abs(candidateAngle - candidateTarget) < 1e-05)
                {
                    return RebarManager.GetHookFactor(barType, candidate) * diameter;
                }
            }
            return 0d;
        }

        /// <summary>
        /// Rebuilds the dialog lists: each bar type with its diameter and bend diameters, a
        /// placeholder hook record followed by each hook type, and each cover type, then wraps the
        /// collection in an ExtendedDataSet with the hosts' descriptive values. Section defaults
        /// are applied when the section geometry changed or NeedsDefaults is false.
        /// </summary>
        private void FillDialogData(PileData2 data)
        {
            if (!UpdateGeometry(data) || !data.NeedsDefaults)
            {
                data.ApplySectionDefaults(ThisExtension.ThisApplication.Context2.Engine.Units.UnitsSystem);
            }
            ReadOnlyCollection<RebarBarType> barTypes = RebarManager.GetBarTypes();
            ReadOnlyCollection<RebarHookType> hookTypes = RebarManager.GetHookTypes();
            ReadOnlyCollection<RebarCoverType> coverTypes = PileHosts.GetCoverTypes();
            mainExtension.GetDataStore().CollectionData.ClearCovers();
            int barIndex;
            MaterialBase material;
            BarDimensions dimensions;
            DataEntry entry;
            for (barIndex = 0; barIndex < barTypes.Count; barIndex++)
            {
                material = MaterialHelper.FromId(RebarManager.GetMaterialId(barTypes[barIndex]));
                if (material.GetName() == "")
                {
                    material.SetName(Texts.FormTypeMaterialNull());
                }
                // The bend diameter is passed for all three bend values of the entry.
                dimensions = new BarDimensions(RebarManager.GetBendDiameter(barTypes[barIndex]), RebarManager.GetBendDiameter(barTypes[barIndex]), RebarManager.GetBendDiameter(barTypes[barIndex]), material);
                entry = new DataEntry(barTypes[barIndex].Name, RebarManager.GetDiameter(barTypes[barIndex]), dimensions);
                data.CollectionData.AddDataEntry(entry);
            }
            // The placeholder record comes first, so hook type k sits at position k + 1 in the
            // reinforcement list.
            ReinforcementRecord record = new ReinforcementRecord(Texts.ComboNull(), 0, 0d);
            data.CollectionData.AddReinforcement(record);
            int hookIndex;
            for (hookIndex = 1; hookIndex <= hookTypes.Count; hookIndex++)
            {
                record = new ReinforcementRecord(hookTypes[hookIndex - 1].Name, RebarManager.GetHookAngle(hookTypes[hookIndex - 1]), RebarManager.GetHookOffset(hookTypes[hookIndex - 1]));
                data.CollectionData.AddReinforcement(record);
            }
            // The cover type whose name matches the first host's current cover becomes
            // SelectedCover, which ApplyCover later applies.
            string coverName = PileHosts.GetCoverName(PileHosts.GetElement(0), SelectionKind.Member2);
            int coverIndex;
            CoverItem cover;
            for (coverIndex = 0; coverIndex < coverTypes.Count; coverIndex++)
            {
                // Cover distances are converted to base length units for the dialog.
                cover = new CoverItem(coverTypes[coverIndex].Name, MaterialHelper.ToBaseLength(ThisContext, coverTypes[coverIndex].CoverDistance));
                mainExtension.GetDataStore().CollectionData.AddCover(cover);
                if (cover.GetName() == coverName)
                {
                    mainExtension.GetDataStore().SelectedCover = cover;
                }
            }
            PileData2.ExtendedDataSet dataSet = new PileData2.ExtendedDataSet();
            dataSet.CopyFrom(data.CollectionData);
            dataSet.Order = PileHosts.GetCount();
            dataSet.Label = PileHosts.GetLabel();
            dataSet.Description = PileHosts.GetDescription();
            dataSet.Unit = PileHosts.GetUnit();
            dataSet.IsHidden = PileHosts.GetIsHidden();
            dataSet.IsFixed = PileHosts.GetIsFixed();
            // For a footing inside a cap the scale adds the stored pile offset to the host offset;
            // a stand-alone footing uses the host offset alone.
            if (data.Geometry.Status == TypeStatus.StandAlone)
            {
                dataSet.Scale = PileHosts.GetOffset();
            }
            else
            {
                dataSet.Scale = data.Geometry.PileOffSet + PileHosts.GetOffset();
            }
            data.CollectionData = dataSet;
        }

        /// <summary>
        /// Replaces data.Geometry with a fresh snapshot and returns whether the old value compared
        /// equal to it under DataGeometry's == operator.
        /// </summary>
        private bool UpdateGeometry(PileData2 data)
        {
            DataGeometry current = BuildDataGeometry();
            if (current == data.Geometry)
            {
                data.Geometry = current;
                return true;
            }
            data.Geometry = current;
            return false;
        }

        /// <summary>
        /// Deletes each stored and obsolete rebar from the document, stepping the progress window
        /// once per rebar, then empties both lists so a second call deletes nothing. The progress
        /// window is set up only when IsReady and there is something to delete.
        /// </summary>
        private void DeleteOldRebars(MainExtension extension)
        {
            if (IsReady)
            {
                int count = OldRebarCount();
                if (count != 0)
                {
                    extension.System.SystemBase.Tools.Prograss.Show(count);
                    extension.System.SystemBase.Tools.Prograss.Header = Texts.ProgressHeader();
                    extension.System.SystemBase.Tools.Prograss.Text = Texts.ProgressDelete();
                    extension.System.SystemBase.Tools.Prograss.Steps = count;
                }
            }
            for (int index = 0; index < storedRebars.Count; index++)
            {
                ThisExtension.System.SystemBase.Tools.Prograss.Step();
                document.Delete(storedRebars[index]);
            }
            for (int index = 0; index < obsoleteRebars.Count; index++)
            {
                ThisExtension.System.SystemBase.Tools.Prograss.Step();
                document.Delete(obsoleteRebars[index]);
            }
            storedRebars.Clear();
            obsoleteRebars.Clear();
        }

        /// <summary>
        /// Number of rebars DeleteOldRebars will remove.
        /// </summary>
        private int OldRebarCount()
        {
            return storedRebars.Count + obsoleteRebars.Count;
        }

        /// <summary>
        /// Writes the ids of created rebars into the data store and saves extension data on each
        /// such rebar and on each group root. A rebar belongs to a group when its host id equals
        /// the group root's id; the indices are cleared at the start of each group's pass.
        /// </summary>
        private void SaveRebarIds(MainExtension extension)
        {
            PileData2.PileCollections collections = extension.GetDataStore().CollectionData;
            ReadOnlyCollection<Rebar> rebars = RebarManager.GetCreatedRebars();
            for (int index = 0; index < Data.ElementGroups.Count; index++)
            {
                Element host = Data.ElementGroups[index].RootElement;
                collections.ClearIndices();
                foreach (Rebar rebar in rebars)
                {
                    if (host.Id.Value == rebar.Host.Id.Value)
                    {
                        collections.AddIndex(rebar.Id.Value);
                        extension.Revit.Parameters.SaveToHost(rebar, REX.Common.REXSystem.DataOperationType.Data, false);
                    }
                }
                extension.Revit.Parameters.SaveToHost(host);
            }
        }

        /// <summary>
        /// Resets the shared iterator and empties the stored and obsolete lists before reloading,
        /// so CollectExistingRebars walks the document from the start. Returns true
        /// unconditionally.
        /// </summary>
        private bool ReloadRebars(ParameterState[] states, MainExtension extension)
        {
            elementIterator.Reset();
            storedRebars.Clear();
            obsoleteRebars.Clear();
            LoadRebarFromData(states);
            CollectExistingRebars();
            return true;
        }

        /// <summary>
        /// Finds rebars hosted by the selected footings, filters them with RemoveInvalidRebars and
        /// adds one template record per remaining rebar to the data store. Returns true only when
        /// such rebars exist, exactly one host is selected and a UI is available; otherwise the
        /// arbitrary dialog is turned off and false is returned.
        /// </summary>
        public bool CollectExistingRebars()
        {
            bool result;
            // Continues from the iterator's current position, which ReloadRebars resets
            // beforehand.
            while (elementIterator.MoveNext())
            {
                Rebar rebar = elementIterator.Current as Rebar;
                if (rebar != null)
                {
                    TryAddSelectedRebar(rebar);
                }
            }
            RemoveInvalidRebars();
            Parameter parameter;
            for (int index = 0; index < hostedRebars.Count; index++)
            {
                PileData2.TemplateRecord record = new PileData2.TemplateRecord();
                // Each record holds the shape style, shape name, bar type name, diameter and
                // grade; quantity and spacing are filled only when the rebar has those parameters.
                record.Name = hostedRebars[index].RebarShape.RebarStyle.ToString();
                record.Category = hostedRebars[index].RebarShape.Name;
                record.Pattern = hostedRebars[index].BarType.Name;
                record.MaxValue = RebarManager.GetDiameter(hostedRebars[index].BarType);
                record.Description = RebarManager.GetGradeName(hostedRebars[index].BarType);
                parameter = hostedRebars[index].get_Parameter(RebarQuantityParameter);
                if (parameter != null)
                {
                    record.Priority = parameter.AsInteger();
                }
                parameter = hostedRebars[index].get_Parameter(RebarSpacingParameter);
                if (parameter != null)
                {
                    record.MinValue = ((MainExtension)ThisExtension).Units.BaseFromInterface(parameter.AsDouble(), REX.Common.REXUnits.EnumUnits.Dimensions_Length);
                }
                ((MainExtension)ThisExtension).GetDataStore().Templates.Templates.Add(record);
            }
            if (hostedRebars.Count > 0 && PileHosts.GetCount() == 1 && !mainExtension.ExtensionContext.Control.NoUI)
            {
                result = true;
            }
            else
            {
                mainExtension.SetArbitraryDialog(false);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Collects footing family instances from the selection, directly or through the host of a
        /// selected rebar, into PileHosts, then validates the hosts and rebar availability and
        /// shows their errors. An empty selection, or one without footings, reports an error and
        /// returns false.
        /// </summary>
        private bool CollectSelection()
        {
            List<FamilyInstance> instances = new List<FamilyInstance>();
            if (selectedElements.Size == 0)
            {
                ((MainExtension)ThisExtension).ReportError(Texts.ErrorSelect(), ErrorLevelStop);
                return false;
            }
            // PileHosts is cleared first so hosts from an earlier selection do not carry over.
            PileHosts.Clear();
            FamilyInstance instance;
            Rebar rebar;
            ElementId hostId;
            int index;
            bool result;
            foreach (object item in selectedElements)
            {
                instance = item as FamilyInstance;
                if (instance != null)
                {
                    if (instance.StructuralType == StructuralType.Footing)
                    {
                        AddUniqueFamilyInstance(instances, instance);
                    }
                }
                rebar = item as Rebar;
                if (rebar != null)
                {
                    hostId = rebar.Host.Id;
                    instance = document.get_Element(ref hostId) as FamilyInstance;
                    if (instance != null)
                    {
                        if (instance.StructuralType == StructuralType.Footing)
                        {
                            AddUniqueFamilyInstance(instances, instance);
                        }
                    }
                }
            }
            if (instances.Count != 0)
            {
                for (index = 0; index <= instances.Count - 1; index++)
                {
                    PileHosts.Add(instances[index]);
                }
                if (PileHosts.GetCount() != 0)
                {
                    // Both validation error lists are shown whatever the outcome, and then the
                    // combined result is returned.
                    result = PileHosts.Check(false, FlagKind.Member0) && RebarManager.IsFree();
                    ((MainExtension)ThisExtension).ShowValidationErrors(PileHosts.GetErrors());
                    ((MainExtension)ThisExtension).ShowValidationErrors(RebarManager.GetErrors());
                    return result;
                }
                ((MainExtension)ThisExtension).ReportError(Texts.ErrorElement(), ErrorLevelStop);
            }
            else
            {
                ((MainExtension)ThisExtension).ReportError(Texts.ErrorSelectType(), ErrorLevelStop);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Asks whether to replace reinforcement when obsolete rebars exist and at least one group
        /// root has a Missing or Other parameter state; a No answer is reported at the info level.
        /// </summary>
        private void ConfirmReplace(ParameterState[] states)
        {
            // Defaults to Yes so no report is made when the question is not asked.
            DialogResult answer = DialogResult.Yes;
            ParameterState state = ParameterState.Ok;
            for (int index = 0; index < Data.ElementGroups.Count; index++)
            {
                if (states[index] == ParameterState.Missing || states[index] == ParameterState.Other)
                {
                    state = ParameterState.Missing;
                    break;
                }
            }
            if (obsoleteRebars.Count != 0 && state == ParameterState.Missing)
            {
                answer = MessageBox.Show(ThisExtension.ThisApplication.Context2.Control.Parent, Texts.ErrorReinforcementInfo(), Texts.RexModuleDescription(), MessageBoxButtons.YesNo);
            }
            if (answer == DialogResult.No)
            {
                ((MainExtension)ThisExtension).ReportError(Texts.ErrorReinforcementPile(), ErrorLevelInfo);
            }
        }

        /// <summary>
        /// Bar type, hooks and diameter for one bar family, chosen by index from RebarService's
        /// lists. SelectBarType clears both hooks; SelectHooks sets both hooks to the same type and
        /// leaves them unchanged when hookIndex is negative.
        /// </summary>
        public class RebarTypeSelection
        {
            public RebarBarType BarType;
            public RebarHookType StartHook;
            public RebarHookType EndHook;
            public double Diameter;
            private RebarService rebarManager;

            /// <summary>
            /// Reads RebarManager from data at construction, so PileRebarData must assign it before
            /// creating its members.
            /// </summary>
            public RebarTypeSelection(PileRebarData data)
            {
                rebarManager = data.RebarManager;
            }

            public void SelectBarType(int barIndex)
            {
                ReadOnlyCollection<RebarBarType> barTypes = rebarManager.GetBarTypes();
                BarType = barTypes[barIndex];
                Diameter = rebarManager.GetDiameter(BarType);
                StartHook = null;
                EndHook = null;
            }

            public void SelectHooks(int barIndex, int hookIndex)
            {
                ReadOnlyCollection<RebarHookType> hookTypes = rebarManager.GetHookTypes();
                ReadOnlyCollection<RebarBarType> barTypes = rebarManager.GetBarTypes();
                BarType = barTypes[barIndex];
                Diameter = rebarManager.GetDiameter(BarType);
                if (hookIndex >= 0)
                {
                    StartHook = hookTypes[hookIndex];
                    EndHook = hookTypes[hookIndex];
                }
            }
        }

        /// <summary>
        /// Adds the flags ReadSettings derives for the upper cap ring and the taper ring.
        /// </summary>
        public class StirrupOptions : RebarTypeSelection
        {
            public bool HasUpperRing;
            public bool HasTaperRing;

            public StirrupOptions(PileRebarData data) : base(data)
            {
            }
        }

        /// <summary>
        /// Main bar layout: bar count, cap extension, lower bars and taper values read by
        /// ComputeAnchors, ReadSection and the path builders.
        /// </summary>
        public class BarLayoutData : RebarTypeSelection
        {
            public int HorizontalCount;
            public int VerticalCount;
            public int BarCount;
            public bool ExtendIntoCap;
            public double ExtensionLength;
            public bool HasBottomBars;
            public double BottomOffset;
            public double BottomLength;
            public bool IsTapered;
            public double TaperOffset;
            public double TaperLength;

            public BarLayoutData(PileRebarData data) : base(data)
            {
            }
        }

        /// <summary>
        /// Same zone fields as RingLayoutData without TopTurns; filled by ReadSettings and used as
        /// the selection for leftPaths in AddPathsByType.
        /// </summary>
        public class CircleLayoutData : RebarTypeSelection
        {
            public AlignmentKind Alignment;
            public CategoryKind ZoneCount;
            public double Spacing1;
            public double Spacing2;
            public double Spacing3;
            public double Zone1Length;
            public double Zone2Length;
            public double Zone3Length;

            public CircleLayoutData(PileRebarData data) : base(data)
            {
            }
        }

        /// <summary>
        /// Spiral layout: zone count, spacings and zone lengths for AddSpiralCurve, and TopTurns
        /// for the spiral's extra sweep.
        /// </summary>
        public class RingLayoutData : RebarTypeSelection
        {
            public AlignmentKind Alignment;
            public CategoryKind ZoneCount;
            public double Spacing1;
            public double Spacing2;
            public double Spacing3;
            public double Zone1Length;
            public double Zone2Length;
            public double Zone3Length;
            public int TopTurns;

            public RingLayoutData(PileRebarData data) : base(data)
            {
            }
        }

        /// <summary>
        /// A bar family's paths: Rebars holds individual point paths, Points holds distribution
        /// cells for distributed groups, and BarShape tags the group so AddPathsByType and
        /// AddCircularPaths can tell groups apart.
        /// </summary>
        public class RebarPathGroup
        {
            public List<RebarPath> Rebars;
            public List<RebarPath> Paths;
            public ProgressKind BarShape;
            public Cell[] Points;

            public RebarPathGroup(ProgressKind barShape)
            {
                Rebars = new List<RebarPath>();
                Paths = new List<RebarPath>();
                BarShape = barShape;
            }
        }

        /// <summary>
        /// Second bar ring: TopOffset positions angleEndPoint, and Shape chooses the start angle or
        /// skips the ring.
        /// </summary>
        public class AngleLayoutData : RebarTypeSelection
        {
            public double TopOffset;
            public RankKind Shape;

            public AngleLayoutData(PileRebarData data) : base(data)
            {
            }
        }

        /// <summary>
        /// Tie layout read by ComputeAnchors and AddStirrupLoop; LayerCount must be at least 2 for
        /// ComputeAnchors to get a finite tieSpacing.
        /// </summary>
        public class SpacingLayoutData : RebarTypeSelection
        {
            public bool IsEnabled;
            public double CapDepth;
            public double Offset;
            public double CapWidth;
            public double Gap;
            public double Extension;
            public int StirrupCount;
            public int LayerCount;
            public double Margin;

            public SpacingLayoutData(PileRebarData data) : base(data)
            {
            }
        }

        /// <summary>
        /// Section-wide values; Cover is the concrete cover used throughout the geometry.
        /// </summary>
        public class SectionData
        {
            public LevelKind Level;
            public double Cover;
            public double Width;
            public double Height;
            public double Depth;
            public double Length;
        }

        /// <summary>
        /// Holds the pile's local axes, anchor points along the axis and the radii at which each
        /// bar family sits, plus the eight path groups filled by the Add methods. ComputeAxes,
        /// ComputeAnchors and ReadSection must run in that order before any path is built.
        /// </summary>
        public class PileRebarGeometry
        {
            private PileRebarData rebarData;
            private RebarService rebarManager;
            /// <summary>
            /// Local frame with origin at the pile start point and axisZ along the pile; path
            /// rotations around the axis are done in this frame.
            /// </summary>
            private REX.Common.Revit.Geometry.TransformRvt transform;
            public RebarPathGroup rightPaths;
            public RebarPathGroup topPaths;
            public RebarPathGroup bottomPaths;
            public RebarPathGroup endPaths;
            public RebarPathGroup leftPaths;
            public RebarPathGroup sidePaths;
            public RebarPathGroup spiralPaths;
            public RebarPathGroup tiePaths;
            public double radius;
            public double innerStirrupRadius;
            public double stirrupRadius;
            public double innerBarRadius;
            public double mainBarRadius;
            public double angleBarRadius;
            public double innerRingRadius;
            public double outerRingRadius;
            public double coverRadius;
            public double tieRadius;
            public double outerTieRadius;
            public double taperRadius;
            public double linkRadius;
            public double taperStirrupRadius;
            public XYZ endPoint;
            public XYZ startPoint;
            public XYZ extensionPoint;
            public XYZ taperPoint;
            public XYZ coverStartPoint;
            public XYZ coverEndPoint;
            public XYZ angleEndPoint;
            public XYZ bottomStartPoint;
            public XYZ bottomEndPoint;
            public XYZ stirrupPoint;
            public XYZ taperStirrupPoint;
            public XYZ linkTopPoint;
            public XYZ linkCenterPoint;
            public XYZ linkBottomPoint;
            public XYZ ringStartPoint;
            public XYZ ringEndPoint;
            public XYZ tieStartPoint;
            public XYZ tieEndPoint;
            public double auxValue1;
            public double auxValue2;
            public double auxValue3;
            public double auxValue4;
            public XYZ axisX;
            public XYZ axisY;
            public XYZ axisZ;
            public XYZ negAxisX;
            public XYZ negAxisY;
            public XYZ negAxisZ;
            public XYZ ringOrigin;
            public double tieZoneLength;
            public double tieSpanLength;
            public double tieMargin;
            public double tieSpacing;
            public double ringOffset;

            public PileRebarGeometry(PileRebarData data, RebarService manager)
            {
                rebarData = data;
                rebarManager = manager;
                transform = new REX.Common.Revit.Geometry.TransformRvt();
                // Each group is tagged with the ProgressKind that AddPathsByType later uses to
                // pick the group and its bar selection.
                rightPaths = new RebarPathGroup(ProgressKind.Member0);
                topPaths = new RebarPathGroup(ProgressKind.Member1);
                bottomPaths = new RebarPathGroup(ProgressKind.Member2);
                endPaths = new RebarPathGroup(ProgressKind.Member3);
                leftPaths = new RebarPathGroup(ProgressKind.Member4);
                sidePaths = new RebarPathGroup(ProgressKind.Member5);
                spiralPaths = new RebarPathGroup(ProgressKind.Member6);
                tiePaths = new RebarPathGroup(ProgressKind.Member7);
            }

            /// <summary>
            /// Derives nested radii from the base section width: cover, then the spiral ring, then
            /// the main and angle bars inside it. Example: width 0.6 and cover 0.05 give radius 0.3
            /// and coverRadius 0.25; a 0.01 ring gives ring radii 0.245 and 0.24; a 0.02 main bar
            /// gives mainBarRadius 0.23.
            /// </summary>
            public void ReadSection()
            {
                HostCollector hosts = rebarManager.GetHosts();
                REX.Common.Revit.Geometry.REXElement element = hosts.GetRexElement();
                REX.Common.Revit.Geometry.ParamSection section = element.sectionBase;
                radius = section.Dimens.b * 0.5;
                coverRadius = radius - rebarData.SectionInfo.Cover;
                outerRingRadius = coverRadius - rebarData.RingLayout.Diameter * 0.5;
                innerRingRadius = outerRingRadius - rebarData.RingLayout.Diameter * 0.5;
                mainBarRadius = innerRingRadius - rebarData.PileLayout.Diameter * 0.5;
                angleBarRadius = innerRingRadius - rebarData.AngleLayout.Diameter * 0.5;
                innerBarRadius = mainBarRadius - rebarData.PileLayout.Diameter * 0.5;
                tieRadius = innerRingRadius + rebarData.SpacingLayout.Diameter * 0.5;
                taperRadius = innerRingRadius - rebarData.PileLayout.TaperOffset;
                innerStirrupRadius = innerBarRadius - rebarData.StirrupOptions.Diameter * 0.5;
                stirrupRadius = innerRingRadius + rebarData.StirrupOptions.Diameter * 0.5;
                outerTieRadius = radius - rebarData.SpacingLayout.Diameter * 0.5;
                linkRadius = coverRadius + rebarData.CoverLink.Diameter * 0.5;
                // The taper ring radius drops in proportion to its distance from taperPoint, at
                // the slope TaperOffset / TaperLength; this reads taperPoint and
                // taperStirrupPoint, so ComputeAnchors must run first.
                if (rebarData.PileLayout.IsTapered && rebarData.StirrupOptions.HasTaperRing)
                {
                    double taperLength = PointMath.Distance(taperPoint, taperStirrupPoint);
                    double taperDepth = rebarData.PileLayout.TaperLength;
                    double taperOffset = rebarData.PileLayout.TaperOffset;
                    double radialShift = taperLength * (taperOffset / taperDepth);
                    taperStirrupRadius = mainBarRadius - radialShift + rebarData.PileLayout.Diameter + rebarData.StirrupOptions.Diameter * 0.5;
                }
            }

            /// <summary>
            /// Sets axisZ to the unit vector between the pile's end and start points and fixes
            /// axisX and axisY to the global X and Y directions; the negated copies serve offsets
            /// in the opposite direction.
            /// </summary>
            public void ComputeAxes()
            {
                HostCollector hosts = rebarManager.GetHosts();
                REX.Common.Revit.Geometry.REXElement element = hosts.GetRexElement();
                XYZ end = element.rvtEndPoint;
                XYZ start = element.rvtStartPoint;
                axisZ = GeometryHelper.UnitVectorBetween(end, start);
                negAxisZ = GeometryHelper.NegatePoint(axisZ);
                axisX = new XYZ(1d, 0d, 0d);
                negAxisX = GeometryHelper.NegatePoint(axisX);
                axisY = new XYZ(0d, 1d, 0d);
                negAxisY = GeometryHelper.NegatePoint(axisY);
                transform.BasisX = axisX;
                transform.BasisY = axisY;
                transform.BasisZ = axisZ;
                transform.Origin = start;
            }

            /// <summary>
            /// Places the anchor points along the pile axis from the start and end points, offset
            /// by cover, extension, taper and lower-bar lengths. Points tied to an optional feature
            /// are set only when it is on and otherwise keep an earlier value or null; taperPoint
            /// falls back to coverStartPoint for a straight pile.
            /// </summary>
            public void ComputeAnchors()
            {
                HostCollector hosts = rebarManager.GetHosts();
                REX.Common.Revit.Geometry.REXElement element = hosts.GetRexElement();
                startPoint = element.rvtStartPoint;
                coverStartPoint = GeometryHelper.OffsetPoint(startPoint, negAxisZ, rebarData.SectionInfo.Cover);
                endPoint = element.rvtEndPoint;
                if (rebarData.PileLayout.HasBottomBars)
                {
                    bottomStartPoint = GeometryHelper.OffsetPoint(startPoint, negAxisZ, rebarData.PileLayout.BottomOffset + rebarData.SectionInfo.Cover);
                    bottomEndPoint = GeometryHelper.OffsetPoint(bottomStartPoint, axisZ, rebarData.PileLayout.BottomLength);
                }
                if (rebarData.PileLayout.ExtendIntoCap)
                {
                    extensionPoint = GeometryHelper.OffsetPoint(endPoint, negAxisZ, rebarData.PileLayout.ExtensionLength);
                    stirrupPoint = GeometryHelper.OffsetPoint(extensionPoint, axisZ, rebarData.StirrupOptions.Diameter * 3d);
                }
                if (rebarData.PileLayout.IsTapered)
                {
                    taperPoint = GeometryHelper.OffsetPoint(coverStartPoint, negAxisZ, rebarData.PileLayout.TaperLength);
                    taperStirrupPoint = GeometryHelper.OffsetPoint(coverStartPoint, negAxisZ, rebarData.StirrupOptions.Diameter * 3d);
                }
                else
                {
                    taperPoint = coverStartPoint;
                }
                coverEndPoint = GeometryHelper.OffsetPoint(endPoint, axisZ, rebarData.SectionInfo.Cover);
                if (rebarData.PileLayout.ExtendIntoCap)
                {
                    angleEndPoint = GeometryHelper.OffsetPoint(endPoint, axisZ, rebarData.AngleLayout.TopOffset);
                }
                else
                {
                    angleEndPoint = GeometryHelper.OffsetPoint(endPoint, axisZ, rebarData.AngleLayout.TopOffset + rebarData.SectionInfo.Cover);
                }
                // The spiral starts ringOffset from endPoint, cover plus one ring diameter, and
                // runs to coverStartPoint.
                ringOffset = rebarData.SectionInfo.Cover + rebarData.RingLayout.Diameter;
                ringStartPoint = GeometryHelper.OffsetPoint(endPoint, axisZ, ringOffset);
                ringEndPoint = coverStartPoint;
                if (rebarData.CoverLink.IsEnabled)
                {
                    // The link spans from 0.2 of its height on one side of coverEndPoint to 0.8 on
                    // the other; its center is half the link width from the bottom point.
                    linkBottomPoint = GeometryHelper.OffsetPoint(coverEndPoint, negAxisZ, 0.2 * rebarData.CoverLink.Height);
                    linkTopPoint = GeometryHelper.OffsetPoint(coverEndPoint, axisZ, 0.8 * rebarData.CoverLink.Height);
                    linkCenterPoint = GeometryHelper.OffsetPoint(linkBottomPoint, axisZ, 0.5 * rebarData.CoverLink.Width);
                }
                if (rebarData.SpacingLayout.IsEnabled)
                {
                    double capDepth = rebarData.SpacingLayout.CapDepth;
                    double capWidth = rebarData.SpacingLayout.CapWidth;
                    double innerCover = rebarData.SectionInfo.Cover - rebarData.SpacingLayout.Diameter;
                    double minMargin = capDepth + innerCover + 0.5 * capWidth;
                    if (!rebarData.PileLayout.IsTapered)
                    {
                        tieZoneLength = PointMath.Distance(coverEndPoint, ringEndPoint);
                    }
                    else
                    {
                        tieZoneLength = PointMath.Distance(coverEndPoint, taperPoint);
                    }
                    // The margin is the larger of 5 percent of the zone and the room the end legs
                    // need. Example: zone 10, CapDepth 0.2, inner cover 0.04, CapWidth 0.12 give
                    // minMargin 0.3, margin max(0.5, 0.3) = 0.5, span 9, and with LayerCount 4 a
                    // spacing of 3.
                    tieMargin = Math.Max(0.05 * tieZoneLength, minMargin);
                    tieSpanLength = tieZoneLength - 2d * tieMargin;
                    tieStartPoint = GeometryHelper.OffsetPoint(coverEndPoint, axisZ, tieMargin);
                    if (!rebarData.PileLayout.IsTapered)
                    {
                        tieEndPoint = GeometryHelper.OffsetPoint(ringEndPoint, negAxisZ, tieMargin);
                    }
                    else
                    {
                        tieEndPoint = GeometryHelper.OffsetPoint(taperPoint, negAxisZ, tieMargin);
                    }
                    tieSpacing = tieSpanLength / (rebarData.SpacingLayout.LayerCount - 1);
                }
                // ringOrigin is a separate object holding ringStartPoint's coordinates, so later
                // changes to one do not alter the other.
                ringOrigin = new XYZ(0d, 0d, 0d);
                ringOrigin.X = ringStartPoint.X;
                ringOrigin.Y = ringStartPoint.Y;
                ringOrigin.Z = ringStartPoint.Z;
            }

            /// <summary>
            /// Adds count rotated copies of one path, evenly spaced over 360 degrees from 90 +
            /// startAngle, each with its normal rotated the same way. Tie groups (Member7) rotate
            /// axisX as the normal, other groups axisY. Example: count 4 and startAngle 0 give 90,
            /// 180, 270 and 360 degrees; count 0 adds nothing.
            /// </summary>
            public void AddCircularPaths(RebarPathGroup group, XYZArray points, int count, double startAngle)
            {
                double step = 360d / count;
                double baseAngle = 90d;
                for (int index = 0; index < count; index++)
                {
                    double angle = index * step + startAngle + baseAngle;
                    XYZArray rotated = GeometryHelper.RotateArray(points, angle, PriorityKind.Member0, transform);
                    XYZ reference;
                    if (group.BarShape == ProgressKind.Member7)
                    {
                        reference = axisX;
                    }
                    else
                    {
                        reference = axisY;
                    }
                    XYZ normal = GeometryHelper.RotatedDirection(reference, PriorityKind.Member0, angle, transform);
                    RebarPath path = new RebarPath();
                    path.Points = rotated;
                    path.Normal = normal;
                    group.Rebars.Add(path);
                }
            }

            /// <summary>
            /// Like AddCircularPaths, but each of the count evenly spaced angles is passed through
            /// RoundToStep with the main bar step 360 / BarCount before rotating.
            /// </summary>
            public void AddAnglePaths(RebarPathGroup group, XYZArray points, int count, double startAngle)
            {
                double barCount = rebarData.PileLayout.BarCount;
                double barStep = 360d / barCount;
                double step = 360d / count;
                double baseAngle = 90d;
                for (int index = 0; index < count; index++)
                {
                    double angle = index * step;
                    double snapped = GeometryHelper.RoundToStep(angle, barStep, WeightKind.Member2);
                    XYZArray rotated = GeometryHelper.RotateArray(points, baseAngle + snapped + startAngle, PriorityKind.Member0, transform);
                    XYZ reference;
                    if (group.BarShape == ProgressKind.Member7)
                    {
                        reference = axisX;
                    }
                    else
                    {
                        reference = axisY;
                    }
                    XYZ normal = GeometryHelper.RotatedDirection(reference, PriorityKind.Member0, baseAngle + snapped + startAngle, transform);
                    RebarPath path = new RebarPath();
                    path.Points = rotated;
                    path.Normal = normal;
                    group.Rebars.Add(path);
                }
            }

            /// <summary>
            /// Adds layerCount layers of the shape spaced tieSpacing along axisZ, each spread
            /// around the axis by AddAnglePaths into spiralPaths. With lower bars present, a layer
            /// farther from tieStartPoint than bottomEndPoint switches to the lower bars' start
            /// angle, and the switched angle carries over to later layers.
            /// </summary>
            public void AddSpacedPaths(RebarPathGroup group, XYZArray points, int count, int layerCount, double startAngle)
            {
                for (int layer = 0; layer < layerCount; layer++)
                {
                    double bottomDistance, mainDiameter;
                    if (rebarData.PileLayout.HasBottomBars)
                    {
                        bottomDistance = PointMath.Distance(tieStartPoint, bottomEndPoint);
                        if (tieSpacing * layer > bottomDistance)
                        {
                            mainDiameter = rebarData.PileLayout.Diameter;
                            startAngle = GeometryHelper.RadiansToDegrees(GeometryHelper.AngleFromSides(innerRingRadius, mainDiameter, mainDiameter));
                        }
                    }
                    XYZArray layerPoints = GeometryHelper.OffsetArray(points, axisZ, tieSpacing * layer);
                    AddAnglePaths(spiralPaths, layerPoints, count, startAngle);
                }
            }

            /// <summary>
            /// Total bars expected: one per individual path in six groups plus one per distribution
            /// cell of leftPaths and endPaths.
            /// </summary>
            public int CountPaths()
            {
                int count = 0;
                count += rightPaths.Rebars.Count;
                count += topPaths.Rebars.Count;
                count += bottomPaths.Rebars.Count;
                count += sidePaths.Rebars.Count;
                count += spiralPaths.Rebars.Count;
                count += tiePaths.Rebars.Count;
                if (leftPaths.Points != null)
                {
                    count += leftPaths.Points.Length;
                }
                if (endPaths.Points != null)
                {
                    count += endPaths.Points.Length;
                }
                return count;
            }

            /// <summary>
            /// Creates rebars for one group with its bar selection; endPaths and leftPaths go to
            /// AddDistributedShape, and the other groups create one rebar per path.
            /// </summary>
            public void AddPathsByType(ProgressKind kind)
            {
                RebarTypeSelection selection = null;
                RebarPathGroup group = null;
                int index;
                RebarPath path;
                XYZArray points;
                XYZ normal;
                switch (kind)
                {
                    case ProgressKind.Member0:
                        group = rightPaths;
                        selection = rebarData.PileLayout;
                        break;
                    case ProgressKind.Member1:
                        group = topPaths;
                        selection = rebarData.AngleLayout;
                        break;
                    case ProgressKind.Member2:
                        group = bottomPaths;
                        selection = rebarData.PileLayout;
                        break;
                    case ProgressKind.Member5:
                        group = sidePaths;
                        selection = rebarData.StirrupOptions;
                        break;
                    case ProgressKind.Member6:
                        group = spiralPaths;
                        selection = rebarData.SpacingLayout;
                        break;
                    case ProgressKind.Member3:
                        group = endPaths;
                        selection = rebarData.RingLayout;
                        AddDistributedShape(selection, group);
                        return;
                    case ProgressKind.Member4:
                        group = leftPaths;
                        selection = rebarData.CircleLayout;
                        AddDistributedShape(selection, group);
                        return;
                    case ProgressKind.Member7:
                        group = tiePaths;
                        selection = rebarData.CoverLink;
                        break;
                }
                if (group.Rebars == null)
                {
                    return;
                }
                for (index = 0; index < group.Rebars.Count; index++)
                {
                    path = group.Rebars[index];
                    points = path.Points;
                    normal = path.Normal;
                    AddPathsOfShape(kind, points, normal, selection, 0, 0);
                }
            }

            /// <summary>
            /// Creates one rebar from a path with the selection's bar and hook types and the stage
            /// values cast from the integers; a failed creation sets Host.IsLocked.
            /// </summary>
            public void AddPathsOfShape(ProgressKind kind, XYZArray points, XYZ normal, RebarTypeSelection selection, int startStage, int endStage)
            {
                if (kind == ProgressKind.Member5)
                {
                    bool created = rebarManager.CreateRebar(points, normal, 0d, selection.BarType, selection.StartHook, selection.EndHook, (StageKind)startStage, (StageKind)endStage, rebarData.Host.SelectedElements);
                    if (!created)
                    {
                        rebarData.Host.IsLocked = true;
                        return;
                    }
                }
                else
                {
                    bool created = rebarManager.CreateRebar(points, normal, 0d, selection.BarType, selection.StartHook, selection.EndHook, (StageKind)startStage, (StageKind)endStage, rebarData.Host.SelectedElements);
                    if (!created)
                    {
                        rebarData.Host.IsLocked = true;
                    }
                }
            }

            /// <summary>
            /// Creates one shape from the group's first path, then one distribution per cell using
            /// that shape's id and the cell's start, spacing and count. A group without paths is
            /// skipped; for the rest group.Points must hold the cells, as AddSpiralCurve sets them
            /// for endPaths.
            /// </summary>
            public void AddDistributedShape(RebarTypeSelection selection, RebarPathGroup group)
            {
                if (group.Rebars.Count < 1)
                {
                    return;
                }
                RebarPath path = group.Rebars[0];
                XYZArray points = path.Points;
                XYZ normal = path.Normal;
                Cell[] cells = group.Points;
                int cellCount = cells.GetLength(0);
                int shapeId = rebarManager.CreateShape(points, normal, selection.BarType, selection.StartHook, selection.EndHook, StageKind.Member3, StageKind.Member1);
                for (int index = 0; index < cellCount; index++)
                {
                    double start = cells[index].Start;
                    double spacing = cells[index].Spacing;
                    int count = cells[index].Count;
                    bool created = rebarManager.CreateDistribution(shapeId, start, spacing, count, rebarData.Host.SelectedElements);
                    if (!created)
                    {
                        rebarData.Host.IsLocked = true;
                    }
                }
            }
        }

        /// <summary>
        /// One bar: its ordered points and the normal passed with them to rebar creation.
        /// </summary>
        public class RebarPath
        {
            public XYZArray Points;
            public XYZ Normal;
        }

        /// <summary>
        /// Bundles the per-family selections with the shared data store and RebarService.
        /// </summary>
        public class PileRebarData
        {
            public PileData2 Host;
            public RebarService RebarManager;
            public BarLayoutData PileLayout;
            public AngleLayoutData AngleLayout;
            public RingLayoutData RingLayout;
            public CircleLayoutData CircleLayout;
            public StirrupOptions StirrupOptions;
            public CoverLinkData CoverLink;
            public SpacingLayoutData SpacingLayout;
            public SectionData SectionInfo;

            public PileRebarData(PileData2 host, RebarService rebarManager)
            {
                // RebarManager is set before the members are created because each
                // RebarTypeSelection constructor reads it.
                RebarManager = rebarManager;
                Host = host;
                PileLayout = new BarLayoutData(this);
                AngleLayout = new AngleLayoutData(this);
                RingLayout = new RingLayoutData(this);
                CircleLayout = new CircleLayoutData(this);
                StirrupOptions = new StirrupOptions(this);
                CoverLink = new CoverLinkData(this);
                SpacingLayout = new SpacingLayoutData(this);
                SectionInfo = new SectionData();
                SectionInfo.Level = LevelKind.Member0;
            }
        }

        /// <summary>
        /// Cover link settings: IsEnabled switches the link on, Height places linkTopPoint and
        /// linkBottomPoint, and Width sets the chord between its legs.
        /// </summary>
        public class CoverLinkData : RebarTypeSelection
        {
            public bool IsEnabled;
            public double Height;
            public double Width;

            public CoverLinkData(PileRebarData data) : base(data)
            {
            }
        }
    }
}
