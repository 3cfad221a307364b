/*
 * Connects a wall reinforcement extension to element matching: it decides whether Revit elements
 * are walls it can own, describes their geometry, and runs reinforcement generation for one
 * element or a list. In both Execute methods, IsOwner first fills HostSource, then stored
 * parameters are loaded from each host and a template file is loaded. Dialog setup and the base
 * run follow, while a RebarCreated handler advances the progress bar. OnCreate copies stored wall
 * data into the API bar, dowel, pin and seismic objects; OnRun copies them back and clears
 * materials before the base run. FinishProgressBar closes every Execute path by topping up
 * progress and resetting shared lists.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.Structural.Enums;
using App.Modes;
using Connectors;
using CoverDistances;
using DisplayModes;
using ElementMatching;
using LoadStatuses;
using MaterialData;
using Materials;
using QKbwD66y1ju1QY8R8fN;
using RebarData2;
using RebarHooks;
using RebarPlacement;
using RebarShapes3;
using RebarSpecs;
using ResultStates;
using RexErrors;
using Selection;
using StatusFlags;
using WallReinforcement.Extension;

namespace WallReinforcement.Elements
{
    /// <summary>
    /// HostSource and Catalog are shared state between calls: IsOwner resets and refills
    /// HostSource, and GetElementData, Execute and FinishProgressBar all rely on or reset what it
    /// left there.
    /// </summary>
    internal class WallRebarExtension : REXExtensionDReinfWall, IElementMatcher
    {
        /// <summary>
        /// Counts rebars created since the last progress step. ThisApplication_StepChanged sets it
        /// back to zero each time it reaches BarCount, and each Execute run zeroes it before
        /// starting.
        /// </summary>
        private int CurrentStepCount;
        /// <summary>
        /// Counts progress steps taken during the current run. AddProgress compares it with
        /// HostSource.EntryCount to add any steps still missing, then sets it back to zero.
        /// </summary>
        private int NumberIteration;

        #region Constructor

        /// <summary>
        /// Both counters start at zero and the progress display starts off. OnRun switches the
        /// display on only for the duration of its own base run.
        /// </summary>
        public WallRebarExtension(REX.Common.REXExtension Extension)
            : base(Extension)
        {
            this.CurrentStepCount = 0;
            this.NumberIteration = 0;
            this.ShowProgress = false;
        }

        #endregion

        #region IElementMatcher Members

        /// <summary>
        /// Both arguments are cast with "as", so any argument that is not a DataGeometry becomes
        /// null before the == comparison.
        /// </summary>
        public bool Compare(REX.API.REXElementData a, REX.API.REXElementData b)
        {
            var elementDataA = a as REX.DReinfWall.DataGeometry;
            var elementDataB = b as REX.DReinfWall.DataGeometry;
            return elementDataA == elementDataB;
        }

        /// <summary>
        /// Returns null for anything IsOwner rejects. For an owned element, the geometry is built
        /// while HostSource still holds the validated wall. The collections are reset before
        /// returning, so the next call starts with HostSource empty.
        /// </summary>
        public REX.API.REXElementData GetElementData(Autodesk.Revit.Element element)
        {
            if (IsOwner(element))
            {
                var elementData = BuildWallGeometry();

                string description = "";
                // Each dimension is converted to display units with the section-dimension unit key
                // before formatting. The description becomes three lines, "t = …", "l = …" and "h
                // = …". Each value appears as FormatDisplayValue renders it, followed by the unit
                // display name, with a newline after the first two lines.
                double T = ThisExtension.Units.Display(elementData.GeomT, "UC_SectionDim");
                double L = ThisExtension.Units.Display(elementData.GeomL, "UC_SectionDim");
                double H = ThisExtension.Units.Display(elementData.GeomH, "UC_SectionDim");

                string displayNameUnits = ThisExtension.Units.DisplayName(REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim);
                description = "t = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", T) + " " + displayNameUnits +
                              "\n";
                description += "l = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", L) + " " + displayNameUnits +
                              "\n";
                description += "h = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", H) + " " + displayNameUnits;
                elementData.SetShortDescription = description;
                // The reset is needed because IsOwner left the wall in HostSource, and
                // BuildWallGeometry above has already used it.
                HostSource.ResetCollections();
                return elementData;
            }
            else
                return null;
        }

        /// <summary>
        /// HostSource is reset first, so entries from an earlier call cannot make a non-wall pass.
        /// Because &amp;&amp; short-circuits, only a Wall reaches TryAddElement, and Validate runs
        /// only after the wall was accepted. On success the wall stays in HostSource for the
        /// caller; on any failure the collections are reset again.
        /// </summary>
        public bool IsOwner(Autodesk.Revit.Element element)
        {
            var faceWall = element as Autodesk.Revit.Elements.Wall;
            HostSource.ResetCollections();
            if (faceWall != null && HostSource.TryAddElement(element) && HostSource.Validate(true, ConnectorKind.Single))
                return true;
            HostSource.ResetCollections();
            return false;
        }

        /// <summary>
        /// Every item is offered to TryAddElement, including items that are not Revit elements,
        /// which arrive as null after the cast. Ownership needs at least one accepted entry and a
        /// passing Validate. On failure HostSource is reset; on success the entries stay for
        /// Execute.
        /// </summary>
        public bool IsOwner(System.Collections.Generic.List<object> elements)
        {
            HostSource.ResetCollections();
            for (int i = 0; i < elements.Count; i++)
            {
                var element = elements[i] as Autodesk.Revit.Element;
                HostSource.TryAddElement(element);
            }
            if (HostSource.EntryCount > 0 && HostSource.Validate(true, ConnectorKind.Single))
            {
                return true;
            }
            HostSource.ResetCollections();
            return false;
        }


        /// <summary>
        /// Returns an empty list when the run takes place. If ownership, catalog initialisation or
        /// the template check fails, it returns issue identifiers from CoverInfoAllExtension
        /// instead. Both paths end with FinishProgressBar.
        /// </summary>
        public List<string> Execute(Autodesk.Revit.Element element, string path)
        {
            var blockExtension = (WallReinforcementExtension)ThisExtension;
            // Initialize on the catalog is attempted only after IsOwner succeeds, because &&
            // short-circuits. IsOwner also leaves the wall in HostSource for the run below.
            if (IsOwner(element) && ((RebarBuilder)Catalog).Initialize())
            {
                var innerElements =
                            new List<Autodesk.Revit.Element>();
                // Stored reinforcement parameters are loaded from the host only when its extension
                // id list names this extension. The wall reinforcement is then gathered only if
                // that load leaves the data status OK.
                var extensionsId = ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(element, ref innerElements);
                if (extensionsId.Contains(ThisApplication.Context2.Extension.Name))
                    if (blockExtension.Revit.Parameters.LoadFromHost(element))
                        if (blockExtension.WallData().Status == REX.Common.REXExtensionData.OperationStatus.OperationStatusOK)
                        {
                            CollectWallReinforcement(element, blockExtension);
                        }
                // LoadedCount is zeroed after this step whether or not any host data was loaded.
                blockExtension.WallData().LoadedCount = 0;

                // && binds tighter than ||, so an empty path always runs, whatever LoadFromFile
                // and the status checks give. LoadFromFile is still called with the empty path,
                // because it is evaluated first. With a non-empty path, the file must load and the
                // status must be neither new-extension nor error-data.
                if (blockExtension.System.LoadFromFile(path) && blockExtension.WallData().Status != REX.Common.REXExtensionData.OperationStatus.OperationStatusNewExtension && blockExtension.WallData().Status != REX.Common.REXExtensionData.OperationStatus.OperationStatusErrorData || path == "")
                {
                    // The step counter restarts so that progress is counted from the first rebar
                    // of this run. The handler is attached only while OnSetDialogs and OnRun
                    // execute. Removing it with a new delegate works because C# delegates compare
                    // equal by target and method.
                    this.CurrentStepCount = 0;
                    Catalog.RebarCreated += new RebarShapeCalculator.RebarCreatedHandler(ThisApplication_StepChanged);
                    base.OnSetDialogs();
                    // This calls the base implementation directly, not this class's OnRun
                    // override, so the copy of dialog values back into WallData in that override
                    // does not take place here.
                    base.OnRun();
                    Catalog.RebarCreated -= new RebarShapeCalculator.RebarCreatedHandler(ThisApplication_StepChanged);
                    FinishProgressBar();
                    return new List<string>();
                }
            }
            // Identifiers are read before FinishProgressBar resets HostSource and Catalog, which
            // supply the issues.
            List<string> allIdentifiers = CoverInfoAllExtension(blockExtension);
            FinishProgressBar();
            return allIdentifiers;
        }

        /// <summary>
        /// Same flow as the single-element Execute, but the host data of each list item is loaded
        /// in turn, and LoadedCount is zeroed after each item.
        /// </summary>
        public List<string> Execute(List<object> a, string path, bool showError)
        {
            var blockExtension = (WallReinforcementExtension)ThisExtension;
            if (IsOwner(a) && ((RebarBuilder)Catalog).Initialize())
            {
                for(int i =0; i<a.Count ; i++)
                {
                    var element = a[i] as Autodesk.Revit.Element;
                    var innerElements =
                            new List<Autodesk.Revit.Element>();
                    // Each item is cast to Element before its extension ids are read, so the list
                    // is expected to hold elements only.
                    var extensionsId = ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(element, ref innerElements);
                    if (extensionsId.Contains(ThisApplication.Context2.Extension.Name))
                        if (blockExtension.Revit.Parameters.LoadFromHost(element))
                            if (blockExtension.WallData().Status == REX.Common.REXExtensionData.OperationStatus.OperationStatusOK)
                                CollectWallReinforcement(element, blockExtension);
                    blockExtension.WallData().LoadedCount = 0;
                }
                // Same precedence as in the single-element Execute: an empty path runs regardless;
                // otherwise the file must load and the status must be neither new-extension nor
                // error-data.
                if (blockExtension.System.LoadFromFile(path) && blockExtension.WallData().Status != REX.Common.REXExtensionData.OperationStatus.OperationStatusNewExtension && blockExtension.WallData().Status != REX.Common.REXExtensionData.OperationStatus.OperationStatusErrorData || path == "")
                {
                    this.CurrentStepCount = 0;
                    Catalog.RebarCreated += new RebarShapeCalculator.RebarCreatedHandler(ThisApplication_StepChanged);
                    base.OnSetDialogs();
                    base.OnRun();
                    Catalog.RebarCreated -= new RebarShapeCalculator.RebarCreatedHandler(ThisApplication_StepChanged);
                    FinishProgressBar();
                    return new List<string>();
                }
            }
            // Reached when ownership, initialisation or the template check fails. Issue
            // identifiers are gathered before the shared lists are reset.
            List<string> allIdentifiers = CoverInfoAllExtension(blockExtension);
            FinishProgressBar();
            return allIdentifiers;
        }

        /// <summary>
        /// Returns true only when the template file loads, its status is OK, and its stored wall
        /// geometry equals the given control under ==. A control that is not a DataGeometry becomes
        /// null before the comparison.
        /// </summary>
        public bool IsValidTemplate(REX.API.REXElementData control, string path)
        {
            var blockExtension = (WallReinforcementExtension)ThisExtension;
            if (blockExtension.System.LoadFromFile(path))
            {
                if (blockExtension.WallData().Status == REX.Common.REXExtensionData.OperationStatus.OperationStatusOK)
                {
                    var reinforcement = control as REX.DReinfWall.DataGeometry;
                    if (blockExtension.WallData().WallGeometry == reinforcement)
                        return true;
                }
            }
            return false;
        }

        #endregion

        #region Override functions

        public override bool OnClear()
        {
            return base.OnClear();
        }

        /// <summary>
        /// The error argument is ignored, and the result is false in every case.
        /// </summary>
        public override bool OnDataLoaded(bool error)
        {
            return false;
        }

        /// <summary>
        /// Does nothing when there are no user objects. Otherwise it loads them; if none ended up
        /// as HostSource entries, creation is marked failed. It then maps the stored WallData into
        /// the distribution bars, dowels, pins and seismic reinforcement that the dialogs edit.
        /// OnRun performs the reverse mapping.
        /// </summary>
        public override void OnCreate()
        {
            WallReinforcementExtension blockExtension = (WallReinforcementExtension)ThisExtension;
            if(blockExtension.GetUserObjects().Count != 0)
            {
                LoadElements(blockExtension.GetUserObjects());
                // LoadElements adds nothing when ContainsOwnerWalls rejects the objects, so a zero
                // count here covers that case.
                if (HostSource.EntryCount == 0)
                {
                    blockExtension.SetCreateFail();
                    return;
                }
                // The dialogs are set up before any values are copied in, so the values below are
                // written after that setup.
                OnSetDialogs();
                // Height, length and thickness come from the stored wall geometry GeomH, GeomL and
                // GeomT.
                blockExtension.GetGeometry().Height = blockExtension.WallData().WallGeometry.GeomH;
                blockExtension.GetGeometry().Length = blockExtension.WallData().WallGeometry.GeomL;
                blockExtension.GetGeometry().Thickness = blockExtension.WallData().WallGeometry.GeomT;
                // Horizontal bars come from the Top category and selection, vertical bars from the
                // Bottom ones. CreateRebar returns null if either argument is null, which leaves
                // that bar unset.
                blockExtension.GetDistributionBars().BarHorizontal = CreateRebar(blockExtension.WallData().Section.TopCategory, blockExtension.WallData().Section.TopSelection);
                blockExtension.GetDistributionBars().BarVertical = CreateRebar(blockExtension.WallData().Section.BottomCategory, blockExtension.WallData().Section.BottomSelection);
                blockExtension.GetDistributionBars().HookHorizontal = CreateHook(blockExtension.WallData().Section.TopDefinition);
                blockExtension.GetDistributionBars().HookVertical = CreateHook(blockExtension.WallData().Section.BottomDefinition);
                // Cover options 1, 2 and 3 become the exterior, interior and general cover. A null
                // option gives a null cover. OnRun writes each one back to the same option.
                blockExtension.GetDistributionBars().CoverExterior = CreateCover(blockExtension.WallData().Section.CoverOption1);
                blockExtension.GetDistributionBars().CoverInterior = CreateCover(blockExtension.WallData().Section.CoverOption2);
                blockExtension.GetDistributionBars().Cover = CreateCover(blockExtension.WallData().Section.CoverOption3);
                // The four face distances map to the bottom, top, start and end extensions, and
                // OnRun reverses this pairing exactly.
                blockExtension.GetDistributionBars().DistanceToBottomFace = blockExtension.WallData().Section.BottomExtension;
                blockExtension.GetDistributionBars().DistanceToTopFace = blockExtension.WallData().Section.TopExtension;
                blockExtension.GetDistributionBars().DistanceToLeftFace = blockExtension.WallData().Section.StartExtension;
                blockExtension.GetDistributionBars().DistanceToRightFace = blockExtension.WallData().Section.EndExtension;
                blockExtension.GetDistributionBars().LengthHorizontal = blockExtension.WallData().Section.EdgeSpacing;
                blockExtension.GetDistributionBars().SpaceHorizontal = blockExtension.WallData().Section.HorizontalSpacing;
                blockExtension.GetDistributionBars().SpaceVertical = blockExtension.WallData().Section.VerticalSpacing;
                // The default value shares the Selected branch and gives a simple edge; Partial
                // gives a double edge. Any other value leaves the edge type as it was.
                SelectionState horizontalEdgeType = blockExtension.WallData().Section.TopAnchor;
                switch (horizontalEdgeType)
                {
                    case default(SelectionState):
                    case SelectionState.Selected: blockExtension.GetDistributionBars().ReinfHoriziontalEdgeType = REX.API.Reinforcement.Wall.ReinforcementEdgeType.ReinforcementEdgeSimple; break;
                    case SelectionState.Partial: blockExtension.GetDistributionBars().ReinfHoriziontalEdgeType = REX.API.Reinforcement.Wall.ReinforcementEdgeType.ReinforcementEdgeDouble; break;
                }
                switch (blockExtension.WallData().Section.BottomAnchor)
                {
                    case default(SelectionState):
                    case SelectionState.Selected: blockExtension.GetDistributionBars().ReinfVerticalEdgeType = REX.API.Reinforcement.Wall.ReinforcementEdgeType.ReinforcementEdgeSimple; break;
                    case SelectionState.Partial: blockExtension.GetDistributionBars().ReinfVerticalEdgeType = REX.API.Reinforcement.Wall.ReinforcementEdgeType.ReinforcementEdgeDouble; break;
                }
                // Inactive or the default value select seismic reinforcement, and Active selects
                // standard. OnRun maps Seismic back to Inactive and Standard back to Active.
                switch (blockExtension.WallData().Section.LocationMode)
                {
                    case default(StatusFlag):
                    case StatusFlag.Inactive: blockExtension.GetDistributionBars().Type = REX.API.Reinforcement.Wall.ReinforcementType.Seismic; break;
                    case StatusFlag.Active: blockExtension.GetDistributionBars().Type = REX.API.Reinforcement.Wall.ReinforcementType.Standard; break;
                }
                // Dowel bars and hooks come from the Stirrups main and extra entries, in the same
                // way the distribution bars use Top and Bottom.
                blockExtension.GetDowel().BarHorizontal = CreateRebar(blockExtension.WallData().Stirrups.MainCategory, blockExtension.WallData().Stirrups.MainBar);
                blockExtension.GetDowel().BarVertical = CreateRebar(blockExtension.WallData().Stirrups.ExtraCategory, blockExtension.WallData().Stirrups.ExtraBar);
                blockExtension.GetDowel().HookHorizontal = CreateHook(blockExtension.WallData().Stirrups.MainHook);
                blockExtension.GetDowel().HookVertical = CreateHook(blockExtension.WallData().Stirrups.ExtraHook);
                // Six stored stirrup values feed the dowel in-wall and out-of-wall lengths. OnRun
                // copies them back in the same pairs, so a create-then-run round trip keeps each
                // value in its field.
                blockExtension.GetDowel().HorizontalLeftLengthInWall = blockExtension.WallData().Stirrups.StirrupCoverStart;
                blockExtension.GetDowel().HorizontalLeftLengthOutWall = blockExtension.WallData().Stirrups.StirrupSpacing;
                blockExtension.GetDowel().HorizontalRightLengthInWall = blockExtension.WallData().Stirrups.StirrupCoverSide;
                blockExtension.GetDowel().HorizontalRightLengthOutWall = blockExtension.WallData().Stirrups.StirrupCoverEnd;
                blockExtension.GetDowel().VerticalTopLengthInWall = blockExtension.WallData().Stirrups.StirrupCoverBottom;
                blockExtension.GetDowel().VerticalTopLengthOutWall = blockExtension.WallData().Stirrups.StirrupCoverTop;
                // Pending maps to a 180° bend, Active or the default value to straight, and
                // Inactive to a 90° bend. The same table is used for the right and top dowels
                // below, and OnRun inverts it.
                LoadStatus type = blockExtension.WallData().Stirrups.StartStatus;
                switch (type)
                {
                    case LoadStatus.Pending: blockExtension.GetDowel().TypeLeft = REX.API.Reinforcement.Wall.DowelType.Bend180; break;
                    case default(LoadStatus):
                    case LoadStatus.Active: blockExtension.GetDowel().TypeLeft = REX.API.Reinforcement.Wall.DowelType.Straight; break;
                    case LoadStatus.Inactive: blockExtension.GetDowel().TypeLeft = REX.API.Reinforcement.Wall.DowelType.Bend90; break;
                }

                LoadStatus typeRight = blockExtension.WallData().Stirrups.MiddleStatus;
                switch (typeRight)
                {
                    case LoadStatus.Pending: blockExtension.GetDowel().TypeRight = REX.API.Reinforcement.Wall.DowelType.Bend180; break;
                    case default(LoadStatus):
                    case LoadStatus.Active: blockExtension.GetDowel().TypeRight = REX.API.Reinforcement.Wall.DowelType.Straight; break;
                    case LoadStatus.Inactive: blockExtension.GetDowel().TypeRight = REX.API.Reinforcement.Wall.DowelType.Bend90; break;
                }

                switch (blockExtension.WallData().Stirrups.EndStatus)
                {
                    case LoadStatus.Pending: blockExtension.GetDowel().TypeTop = REX.API.Reinforcement.Wall.DowelType.Bend180; break;
                    case default(LoadStatus):
                    case LoadStatus.Active: blockExtension.GetDowel().TypeTop = REX.API.Reinforcement.Wall.DowelType.Straight; break;
                    case LoadStatus.Inactive: blockExtension.GetDowel().TypeTop = REX.API.Reinforcement.Wall.DowelType.Bend90; break;
                }

                // Pins come from the Mesh entry. MeshCoverY feeds the horizontal space and
                // MeshCoverX the vertical space, and OnRun reverses that same pairing.
                blockExtension.GetPins().Bar = CreateRebar(blockExtension.WallData().Mesh.Category, blockExtension.WallData().Mesh.Bar);
                blockExtension.GetPins().Checked = blockExtension.WallData().Mesh.IsEnabled;
                blockExtension.GetPins().DimensionA = blockExtension.WallData().Mesh.MeshSpacing;
                blockExtension.GetPins().DimensionB = blockExtension.WallData().Mesh.Offset;
                blockExtension.GetPins().DimensionC = blockExtension.WallData().Mesh.Overlap;
                blockExtension.GetPins().SpaceHorizontal = blockExtension.WallData().Mesh.MeshCoverY;
                blockExtension.GetPins().SpaceVertical = blockExtension.WallData().Mesh.MeshCoverX;
                // There is no default branch, so a Display value other than these three leaves
                // DistributionType unchanged.
                switch (blockExtension.WallData().Mesh.Display)
                {
                    case DisplayMode.Tertiary: blockExtension.GetPins().DistributionType = REX.API.Reinforcement.Wall.PinsDistributionType.Adjust; break;
                    case DisplayMode.Primary: blockExtension.GetPins().DistributionType = REX.API.Reinforcement.Wall.PinsDistributionType.Standard; break;
                    case DisplayMode.Secondary: blockExtension.GetPins().DistributionType = REX.API.Reinforcement.Wall.PinsDistributionType.Fit; break;
                }
                // Only Alternate or the default value set a pin type (Circle). Any other mode
                // leaves Type as it was.
                switch (blockExtension.WallData().Mesh.Mode)
                {
                    case default(ModeKind):
                    case ModeKind.Alternate: blockExtension.GetPins().Type = REX.API.Reinforcement.Wall.PinsType.Circle; break;
                }

                // Longitudinal and stirrup bars come from the first and second Loads bars. The
                // three hooks map FirstHook to longitudinal, Definition to stirrup and SecondHook
                // to stud.
                blockExtension.GetSeismicReinforcement().BarLonguitudinal = CreateRebar(blockExtension.WallData().Loads.FirstCategory, blockExtension.WallData().Loads.FirstBar);
                blockExtension.GetSeismicReinforcement().BarStirrup = CreateRebar(blockExtension.WallData().Loads.SecondCategory, blockExtension.WallData().Loads.SecondBar);
                blockExtension.GetSeismicReinforcement().HookLongitudinal = CreateHook(blockExtension.WallData().Loads.FirstHook);
                blockExtension.GetSeismicReinforcement().HookStirrup = CreateHook(blockExtension.WallData().Loads.Definition);
                blockExtension.GetSeismicReinforcement().HookStud = CreateHook(blockExtension.WallData().Loads.SecondHook);
                blockExtension.GetSeismicReinforcement().Checked = blockExtension.WallData().Loads.IsEnabled;
                blockExtension.GetSeismicReinforcement().NumberBarThickness = blockExtension.WallData().Loads.BarCount;
                blockExtension.GetSeismicReinforcement().NumberBarWidth = blockExtension.WallData().Loads.RowCount;
                blockExtension.GetSeismicReinforcement().Space = blockExtension.WallData().Loads.LoadValue;
                blockExtension.GetSeismicReinforcement().Width = blockExtension.WallData().Loads.LoadSpacing;
                // Success or the default value give the standard seismic type, and Failure gives
                // TypeI; OnRun maps them back.
                switch (blockExtension.WallData().Loads.State)
                {
                    case default(ResultState):
                    case ResultState.Success: blockExtension.GetSeismicReinforcement().Type = REX.API.Reinforcement.Wall.SeismicType.Standard; break;
                    case ResultState.Failure: blockExtension.GetSeismicReinforcement().Type = REX.API.Reinforcement.Wall.SeismicType.TypeI; break;
                }
            }
        }

        /// <summary>
        /// Writes the values edited in the dialogs back into WallData, reversing OnCreate for plain
        /// values and enum settings. It then resolves bars, hooks and covers into stored names
        /// through the catalog, reloads the dialog catalogs, clears every material list, and runs
        /// the base with progress shown.
        /// </summary>
        public override void OnRun()
        {
            WallReinforcementExtension blockExtension = (WallReinforcementExtension)ThisExtension;
            blockExtension.WallData().Section.BottomExtension = blockExtension.GetDistributionBars().DistanceToBottomFace;
            blockExtension.WallData().Section.TopExtension = blockExtension.GetDistributionBars().DistanceToTopFace;
            blockExtension.WallData().Section.StartExtension = blockExtension.GetDistributionBars().DistanceToLeftFace;
            blockExtension.WallData().Section.EndExtension = blockExtension.GetDistributionBars().DistanceToRightFace;
            blockExtension.WallData().Section.EdgeSpacing = blockExtension.GetDistributionBars().LengthHorizontal;
            blockExtension.WallData().Section.HorizontalSpacing = blockExtension.GetDistributionBars().SpaceHorizontal;
            blockExtension.WallData().Section.VerticalSpacing = blockExtension.GetDistributionBars().SpaceVertical;
            var horizontalEdgeType = blockExtension.GetDistributionBars().ReinfHoriziontalEdgeType;
            // Edge types without a case here leave the stored anchor unchanged. The same rule
            // holds for each of the enum switches that follow.
            switch (horizontalEdgeType)
            {
                case REX.API.Reinforcement.Wall.ReinforcementEdgeType.ReinforcementEdgeSimple: blockExtension.WallData().Section.TopAnchor = SelectionState.Selected; break;
                case REX.API.Reinforcement.Wall.ReinforcementEdgeType.ReinforcementEdgeDouble: blockExtension.WallData().Section.TopAnchor = SelectionState.Partial; break;
            }
            var verticalEdgeType = blockExtension.GetDistributionBars().ReinfVerticalEdgeType;
            switch (verticalEdgeType)
            {
                case REX.API.Reinforcement.Wall.ReinforcementEdgeType.ReinforcementEdgeSimple: blockExtension.WallData().Section.BottomAnchor = SelectionState.Selected; break;
                case REX.API.Reinforcement.Wall.ReinforcementEdgeType.ReinforcementEdgeDouble: blockExtension.WallData().Section.BottomAnchor = SelectionState.Partial; break;
            }
            var type = blockExtension.GetDistributionBars().Type;
            switch (type)
            {
                case REX.API.Reinforcement.Wall.ReinforcementType.Seismic: blockExtension.WallData().Section.LocationMode = StatusFlag.Inactive; break;
                case REX.API.Reinforcement.Wall.ReinforcementType.Standard: blockExtension.WallData().Section.LocationMode = StatusFlag.Active; break;
            }

            blockExtension.WallData().Stirrups.StirrupCoverStart = blockExtension.GetDowel().HorizontalLeftLengthInWall;
            blockExtension.WallData().Stirrups.StirrupSpacing = blockExtension.GetDowel().HorizontalLeftLengthOutWall;
            blockExtension.WallData().Stirrups.StirrupCoverSide = blockExtension.GetDowel().HorizontalRightLengthInWall;
            blockExtension.WallData().Stirrups.StirrupCoverEnd = blockExtension.GetDowel().HorizontalRightLengthOutWall;
            blockExtension.WallData().Stirrups.StirrupCoverBottom = blockExtension.GetDowel().VerticalTopLengthInWall;
            blockExtension.WallData().Stirrups.StirrupCoverTop = blockExtension.GetDowel().VerticalTopLengthOutWall;
            // Inverse of the OnCreate table: Bend180 becomes Pending, Straight becomes Active and
            // Bend90 becomes Inactive, for the left, right and top dowels alike.
            var typeLeft = blockExtension.GetDowel().TypeLeft;
            switch (typeLeft)
            {
                case REX.API.Reinforcement.Wall.DowelType.Bend180: blockExtension.WallData().Stirrups.StartStatus = LoadStatus.Pending; break;
                case REX.API.Reinforcement.Wall.DowelType.Straight: blockExtension.WallData().Stirrups.StartStatus = LoadStatus.Active; break;
                case REX.API.Reinforcement.Wall.DowelType.Bend90: blockExtension.WallData().Stirrups.StartStatus = LoadStatus.Inactive; break;
            }
            var typeRight = blockExtension.GetDowel().TypeRight;
            switch (typeRight)
            {
                case REX.API.Reinforcement.Wall.DowelType.Bend180: blockExtension.WallData().Stirrups.MiddleStatus = LoadStatus.Pending; break;
                case REX.API.Reinforcement.Wall.DowelType.Straight: blockExtension.WallData().Stirrups.MiddleStatus = LoadStatus.Active; break;
                case REX.API.Reinforcement.Wall.DowelType.Bend90: blockExtension.WallData().Stirrups.MiddleStatus = LoadStatus.Inactive; break;
            }

            var typeTop = blockExtension.GetDowel().TypeTop;
            switch (typeTop)
            {
                case REX.API.Reinforcement.Wall.DowelType.Bend180: blockExtension.WallData().Stirrups.EndStatus = LoadStatus.Pending; break;
                case REX.API.Reinforcement.Wall.DowelType.Straight: blockExtension.WallData().Stirrups.EndStatus = LoadStatus.Active; break;
                case REX.API.Reinforcement.Wall.DowelType.Bend90: blockExtension.WallData().Stirrups.EndStatus = LoadStatus.Inactive; break;
            }
            blockExtension.WallData().Mesh.IsEnabled = blockExtension.GetPins().Checked;
            blockExtension.WallData().Mesh.MeshSpacing = blockExtension.GetPins().DimensionA;
            blockExtension.WallData().Mesh.Offset = blockExtension.GetPins().DimensionB;
            blockExtension.WallData().Mesh.Overlap = blockExtension.GetPins().DimensionC;
            blockExtension.WallData().Mesh.MeshCoverY = blockExtension.GetPins().SpaceHorizontal;
            blockExtension.WallData().Mesh.MeshCoverX = blockExtension.GetPins().SpaceVertical;
            var distributionType = blockExtension.GetPins().DistributionType;
            switch (distributionType)
            {
                case REX.API.Reinforcement.Wall.PinsDistributionType.Adjust: blockExtension.WallData().Mesh.Display = DisplayMode.Tertiary; break;
                case REX.API.Reinforcement.Wall.PinsDistributionType.Standard: blockExtension.WallData().Mesh.Display = DisplayMode.Primary; break;
                case REX.API.Reinforcement.Wall.PinsDistributionType.Fit: blockExtension.WallData().Mesh.Display = DisplayMode.Secondary; break;
            }

            // Only a Circle pin type writes Mode. Any other type keeps the Mode that was loaded
            // with the wall data.
            REX.API.Reinforcement.Wall.PinsType pinType = blockExtension.GetPins().Type;
            if (pinType == REX.API.Reinforcement.Wall.PinsType.Circle)
            {
                blockExtension.WallData().Mesh.Mode = ModeKind.Alternate;
            }
            blockExtension.WallData().Loads.IsEnabled = blockExtension.GetSeismicReinforcement().Checked;
            blockExtension.WallData().Loads.BarCount = blockExtension.GetSeismicReinforcement().NumberBarThickness;
            blockExtension.WallData().Loads.RowCount = blockExtension.GetSeismicReinforcement().NumberBarWidth;
            blockExtension.WallData().Loads.LoadValue = blockExtension.GetSeismicReinforcement().Space;
            blockExtension.WallData().Loads.LoadSpacing = blockExtension.GetSeismicReinforcement().Width;
            switch (blockExtension.GetSeismicReinforcement().Type)
            {
                case REX.API.Reinforcement.Wall.SeismicType.Standard: blockExtension.WallData().Loads.State = ResultState.Success; break;
                case REX.API.Reinforcement.Wall.SeismicType.TypeI: blockExtension.WallData().Loads.State = ResultState.Failure; break;
            }

            // Each call resolves the bar through the catalog against the document. It writes a
            // non-empty family name into the first ref field and the first item's material name,
            // or "", into the second. The field pairs are exactly those passed here.
            RebarFactoryToData(blockExtension.GetDistributionBars().BarHorizontal, ref blockExtension.WallData().Section.TopBarCategoryName, ref blockExtension.WallData().Section.TopBarOptionName);
            RebarFactoryToData(blockExtension.GetDistributionBars().BarVertical, ref blockExtension.WallData().Section.BottomBarOptionName, ref blockExtension.WallData().Section.BottomSelectionName);

            RebarFactoryToData(blockExtension.GetDowel().BarHorizontal, ref blockExtension.WallData().Stirrups.MainCategoryName, ref blockExtension.WallData().Stirrups.MainBarName);
            RebarFactoryToData(blockExtension.GetDowel().BarVertical, ref blockExtension.WallData().Stirrups.ExtraCategoryName, ref blockExtension.WallData().Stirrups.ExtraBarName);
            RebarFactoryToData(blockExtension.GetPins().Bar, ref blockExtension.WallData().Mesh.CategoryName, ref blockExtension.WallData().Mesh.BarName);
            RebarFactoryToData(blockExtension.GetSeismicReinforcement().BarLonguitudinal, ref blockExtension.WallData().Loads.FirstCategoryName, ref blockExtension.WallData().Loads.FirstBarName);
            RebarFactoryToData(blockExtension.GetSeismicReinforcement().BarStirrup, ref blockExtension.WallData().Loads.SecondCategoryName, ref blockExtension.WallData().Loads.SecondBarName);

            // Each hook call writes only a resolved, non-empty family name into the single ref
            // field given; a null hook leaves that field untouched.
            HookFactoryToData(blockExtension.GetDistributionBars().HookHorizontal, ref blockExtension.WallData().Section.BottomBarCategoryName);
            HookFactoryToData(blockExtension.GetDistributionBars().HookVertical, ref blockExtension.WallData().Section.BottomDefinitionName);
            HookFactoryToData(blockExtension.GetDowel().HookHorizontal, ref blockExtension.WallData().Stirrups.MainHookName);
            HookFactoryToData(blockExtension.GetDowel().HookVertical, ref blockExtension.WallData().Stirrups.ExtraHookName);
            HookFactoryToData(blockExtension.GetSeismicReinforcement().HookLongitudinal, ref blockExtension.WallData().Loads.FirstHookName);
            HookFactoryToData(blockExtension.GetSeismicReinforcement().HookStirrup, ref blockExtension.WallData().Loads.DefinitionName);
            HookFactoryToData(blockExtension.GetSeismicReinforcement().HookStud, ref blockExtension.WallData().Loads.SecondHookName);

            // Each cover call can set four fields: the cover option object, its distance
            // (TopCover, BottomCover or SideCover), its name and its list index.
            CoverFactoryToData(blockExtension.GetDistributionBars().CoverExterior, ref blockExtension.WallData().Section.CoverOption1, ref blockExtension.WallData().Section.TopCover, ref blockExtension.WallData().Section.CoverOption1Name, ref blockExtension.WallData().Section.CoverOption1Index);
            CoverFactoryToData(blockExtension.GetDistributionBars().CoverInterior, ref blockExtension.WallData().Section.CoverOption2, ref blockExtension.WallData().Section.BottomCover, ref blockExtension.WallData().Section.CoverOption2Name, ref blockExtension.WallData().Section.CoverOption2Index);
            CoverFactoryToData(blockExtension.GetDistributionBars().Cover, ref blockExtension.WallData().Section.CoverOption3, ref blockExtension.WallData().Section.SideCover, ref blockExtension.WallData().Section.CoverOption3Name, ref blockExtension.WallData().Section.CoverOption3Index);

            // Catalogs are reloaded after the name conversions above, because those conversions
            // read the catalog. Material entries in WallData and in all four sub-sections are
            // emptied before the base run.
            LoadDialogCatalogs();
            blockExtension.WallData().Materials.Entries.Clear();
            blockExtension.WallData().Stirrups.ClearMaterials();
            blockExtension.WallData().Section.ClearMaterials();
            blockExtension.WallData().Loads.ClearMaterials();
            blockExtension.WallData().Mesh.ClearMaterials();
            // ShowProgress is true only for the duration of this base run. Execute calls
            // base.OnRun with the flag left as the constructor set it.
            ShowProgress = true;
            base.OnRun();
            ShowProgress = false;
        }

        public override void OnSetDialogs()
        {
            base.OnSetDialogs();
        }

        public override void ResetState()
        {
            base.ResetState();
        }

        /// <summary>
        /// Defers entirely to the base count.
        /// </summary>
        public override int NumberWindow
        {
            get
            {
                return base.NumberWindow;
            }
        }

        #endregion

        #region Private function


        /// <summary>
        /// Handles each created rebar. The counter increments, and on reaching BarCount the
        /// progress bar steps once, NumberIteration grows by one and the counter restarts. For
        /// example, with BarCount 4 and ten rebars, the bar steps after the 4th and 8th, leaving
        /// the counter at 2 and NumberIteration at 2. A BarCount of zero or less is never reached,
        /// so no steps occur.
        /// </summary>
        private void ThisApplication_StepChanged(Autodesk.Revit.Elements.Rebar a)
        {
            WallReinforcementExtension blockExtension = (WallReinforcementExtension)ThisExtension;
            this.CurrentStepCount++;
            if (this.CurrentStepCount == BarCount)
            {
                this.NumberIteration++;
                this.CurrentStepCount = 0;
                blockExtension.System.SystemBase.Tools.Prograss.Step();
            }
        }

        /// <summary> Method used for adjust the progress bar </summary>
        private void AddProgress()
        {
            // Moves the progress position by the steps not yet taken. For example, with 3 host
            // entries and 2 steps already taken, the position grows by 1. If NumberIteration is
            // larger than EntryCount, the difference is negative and the position moves back.
            // NumberIteration is zeroed in every case.
            if (this.NumberIteration != HostSource.EntryCount)
            {
                int ValueNext = HostSource.EntryCount - this.NumberIteration;
                WallReinforcementExtension blockExtension = (WallReinforcementExtension)ThisExtension;
                blockExtension.System.SystemBase.Tools.Prograss.Position = blockExtension.System.SystemBase.Tools.Prograss.Position + ValueNext;
            }
            this.NumberIteration = 0;
        }

        private void FinishProgressBar()
        {
            // AddProgress must run before HostSource.ResetCollections, since it reads
            // HostSource.EntryCount.
            this.AddProgress();
            Catalog.ResetLists();
            HostSource.ResetCollections();
            ClearRebarLists();
        }

        /// <summary>
        /// Keeps only the walls among the given objects; other objects are dropped, and an empty
        /// list is passed when none are walls. The result of InitializeWallOpenings decides whether
        /// LoadElements goes on.
        /// </summary>
        private bool ContainsOwnerWalls(List<object> innerElements)
        {
            var innerPrimitive = new List<Autodesk.Revit.Elements.Wall>();
            for (int i = 0; i < innerElements.Count; i++)
            {
                Autodesk.Revit.Elements.Wall innerPrimitiveLine = innerElements[i] as Autodesk.Revit.Elements.Wall;
                if (innerPrimitiveLine != null)
                    innerPrimitive.Add(innerPrimitiveLine);
            }
            return InitializeWallOpenings(innerPrimitive);
        }

        /// <summary> Method used for load of inner element and the parameters of the reinforcement </summary>
        /// <param name="a"></param>
        private void LoadElements(List<object> a)
        {
            WallReinforcementExtension blockExtension = (WallReinforcementExtension)ThisExtension;
            if (ContainsOwnerWalls(a))
            {
                // One parameter state per HostSource entry, sized to the entry count as it stands
                // after ContainsOwnerWalls.
                REX.Common.REXParameter.ParameterState[] exists = new REX.Common.REXParameter.ParameterState[HostSource.EntryCount];

                for (int i = 0; i < HostSource.EntryCount; i++)
                {
                    Autodesk.Revit.Element element = HostSource.GetFamilyInstanceAt(i);
                    // The state is read before LoadFromHost, so it records the element as it was
                    // before this load.
                    exists[i] = blockExtension.Revit.Parameters.State(element);
                    var innerElements =
                                new List<Autodesk.Revit.Element>();
                    var extensionsId = ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(element, ref innerElements);
                    if (extensionsId.Contains(ThisApplication.Context2.Extension.Name))
                        blockExtension.Revit.Parameters.LoadFromHost(element);
                }
                // The states reach ProcessRebarStates in HostSource order, index for index.
                ProcessRebarStates(exists);
            }
        }

        /// <summary> Method used for obtain the identifiers of the results </summary>
        /// <param name="blockExtension"></param>
        /// <returns></returns>
        private List<string> CoverInfoAllExtension(WallReinforcementExtension blockExtension)
        {
            // Catalog issues are checked before host issues, and each issue adds its identifier.
            // The first issue that IsFatalError reports true ends the search, so the list ends
            // with that issue's identifier. For example, catalog issues A (not fatal), B (fatal)
            // and C give [idA, idB]. If both lists are empty the result is ["Error"].
            List<RexException> hostIssues = HostSource.Issues;
            List<RexException> catalogIssues = Catalog.GetIssues();
            List<string> allIdentifiers = new List<string>();
            for (int i = 0; i < catalogIssues.Count; i++)
            {
                string identifier = "";
                bool isSuccess = blockExtension.IsFatalError(catalogIssues[i], out identifier);
                allIdentifiers.Add(identifier);
                if (isSuccess)
                    return allIdentifiers;
            }
            for (int i = 0; i < hostIssues.Count; i++)
            {
                string identifier = "";
                bool isSuccess = blockExtension.IsFatalError(hostIssues[i], out identifier);
                allIdentifiers.Add(identifier);
                if (isSuccess)
                    return allIdentifiers;
            }
            if (allIdentifiers.Count == 0)
                allIdentifiers.Add("Error");
            return allIdentifiers;
        }

        /// <summary> Method that load an inner rebar </summary>
        /// <param name="factoryStructure"></param>
        /// <param name="dialog"></param>
        /// <param name="result"></param>
        private void RebarFactoryToData(REX.API.Reinforcement.Rebar factoryStructure, ref string dialog, ref string result)
        {
            // result is cleared first, so a null bar, or a resolved bar without material, leaves
            // it "". dialog keeps its old value unless a non-empty family name is found.
            result = "";
            if (factoryStructure != null)
            {
                // The steel properties are copied into MaterialData2 fields with the same pairing
                // that CreateRebar reverses. A material that is not MaterialSteel gives a null
                // material.
                REX.API.MaterialSteel materialSteel = factoryStructure.MaterialBar as REX.API.MaterialSteel;
                MaterialData2 _materialStructure = new MaterialData2();
                if (materialSteel != null)
                {
                    _materialStructure.Roughness = materialSteel.DampingRatio;
                    _materialStructure.Shininess = materialSteel.MinimumTensilStress;
                    _materialStructure.Specular = materialSteel.MinimumYieldStress;
                    _materialStructure.SetName(materialSteel.Name);
                    _materialStructure.SetPoissonRatio(materialSteel.PoissonRatio);
                    _materialStructure.Density = materialSteel.ReductionFactor;
                    _materialStructure.Diffuse = materialSteel.ShearModulus;
                    _materialStructure.SetThermalExpansion(materialSteel.ThermalExpansionCoeff);
                    _materialStructure.SetDampingRatio(materialSteel.UnitWeight);
                    _materialStructure.Ambient = materialSteel.YoungModulus;
                }
                else
                    _materialStructure = null;
                // The bend diameter is passed for all three dimension arguments of BarParameters.
                BarParameters circle = new BarParameters(factoryStructure.BendDiameter, factoryStructure.BendDiameter, factoryStructure.BendDiameter, _materialStructure);
                RebarSpec reinforcement = new RebarSpec(factoryStructure.Name, factoryStructure.Diameter, circle);
                // The spec is first mapped to a bar type by the catalog and then read back from
                // the document. Only the first item's material name is used.
                RebarSpec factoryResult = RebarLibrary.RebarCatalogHelper.ReadRebarBarDataFromDocument(Document, Catalog.ResolveBarType(reinforcement));
                if (factoryResult.GetItemCount() > 0)
                {
                    BarParameters circle1 = factoryResult.GetItem(0);
                    if (null != circle1.Material)
                        result = circle1.Material.Name();
                }
                if (factoryResult.GetFamilyName() != "")
                    dialog = factoryResult.GetFamilyName();
            }
        }

        /// <summary> Method that load an inner hook </summary>
        /// <param name="factoryStructure"></param>
        /// <param name="dialog"></param>
        private void HookFactoryToData(REX.API.Reinforcement.Hook factoryStructure, ref string dialog)
        {
            // A null hook leaves dialog as it was. Otherwise the hook is resolved with the
            // Standard style, and dialog is replaced only by a non-empty family name.
            if (factoryStructure != null)
            {
                RebarHook hook = new RebarHook(factoryStructure.Name, factoryStructure.Angle, factoryStructure.LengthFactory);

                RebarHook factoryResult = RebarLibrary.RebarCatalogHelper.ReadRebarHookData(Catalog.ResolveHookType(hook, RebarStyle.Standard));
                if (factoryResult.GetFamilyName() != "")
                    dialog = factoryResult.GetFamilyName();
            }
        }

        /// <summary> Method that load internal hook </summary>
        /// <param name="factoryStructure"></param>
        /// <param name="dialog"></param>
        private void HookHookToData(REX.API.Reinforcement.Hook factoryStructure, ref string dialog)
        {
            if (factoryStructure != null)
            {
                // Check if the angle is between 90 and 180
                var angle = Math.PI / 2;
                var flat = Math.PI;
                // The angle is in radians and must lie within [π/2, π], with a 0.00001 tolerance
                // at both ends. For example, 2.0 is accepted because it lies between 1.5708 and
                // 3.1416, and exactly π/2 is accepted through the tolerance. 0.5 is rejected and
                // leaves dialog unchanged.
                if ((angle < factoryStructure.Angle && factoryStructure.Angle < flat) || ((Math.Abs(angle - factoryStructure.Angle) < .00001) || (Math.Abs(flat - factoryStructure.Angle) < .00001)))
                {
                    RebarHook hook = new RebarHook(factoryStructure.Name, factoryStructure.Angle, factoryStructure.LengthFactory);

                    RebarHook factoryResult = RebarLibrary.RebarCatalogHelper.ReadRebarHookData(Catalog.ResolveHookType(hook, RebarStyle.Standard));
                    if (factoryResult.GetFamilyName() != "")
                        dialog = factoryResult.GetFamilyName();
                }
            }
        }

        /// <summary> Method that load an inner cover </summary>
        /// <param name="factoryStructure"></param>
        /// <param name="cobject"></param>
        /// <param name="cunits"></param>
        /// <param name="ccaption"></param>
        /// <param name="cindex"></param>
        private void CoverFactoryToData(REX.API.Reinforcement.Cover factoryStructure, ref CoverDistance cobject, ref double cunits, ref string ccaption, ref int cindex)
        {
            if (factoryStructure != null)
            {
                // The option is looked up by name, with -1 as the second argument. When found, all
                // four outputs come from the stored option. When not found, the API distance is
                // kept, the option becomes null, the name "" and the index -1. A null cover leaves
                // all four outputs untouched.
                CoverDistance ecResult = ((WallReinforcementExtension)ThisExtension).WallData().GetUnitOption(factoryStructure.Name, -1);
                if (null != ecResult)
                {
                    cobject = ecResult;
                    cunits = ecResult.Distance;
                    ccaption = ecResult.GetFamilyName();
                    cindex = ((WallReinforcementExtension)ThisExtension).WallData().FindOptionIndex(ecResult.GetFamilyName());
                }
                else
                {
                    cobject = null;
                    cunits = factoryStructure.Distance;
                    ccaption = "";
                    cindex = -1;
                }
            }
        }


        /// <summary> Method that create an inner rebar </summary>
        private REX.API.Reinforcement.Rebar CreateRebar(RebarSpec reinforcement, BarParameters circle)
        {
            // Returns null unless both the spec and its parameters are given. The material is
            // converted back field by field, inverting RebarFactoryToData, and a material that is
            // not MaterialData2 leaves the bar without steel.
            REX.API.Reinforcement.Rebar rResult = null;
            if (null != reinforcement && null != circle)
            {
                MaterialData2 inSteel = circle.Material as MaterialData2;
                REX.API.MaterialSteel newSteel = null;
                if (null != inSteel)
                {
                    newSteel = new REX.API.MaterialSteel();
                    newSteel.DampingRatio = inSteel.Roughness;
                    newSteel.MinimumTensilStress = inSteel.Shininess;
                    newSteel.MinimumYieldStress = inSteel.Specular;
                    newSteel.PoissonRatio = inSteel.PoissonRatio();
                    newSteel.ReductionFactor = inSteel.Density;
                    newSteel.ShearModulus = inSteel.Diffuse;
                    newSteel.ThermalExpansionCoeff = inSteel.ThermalExpansion();
                    newSteel.UnitWeight = inSteel.DampingRatio();
                    newSteel.YoungModulus = inSteel.Ambient;
                    newSteel.Name = inSteel.Name();
                    // A material whose name equals the form's null-material text becomes no
                    // material at all, even though its properties were copied above.
                    if (inSteel.Name() == REX.DReinfWall.Resources.Strings.Texts.FormTypeMaterialNullText())
                        newSteel = null;
                }
                rResult = new REX.API.Reinforcement.Rebar();
                rResult.Name = reinforcement.GetFamilyName();
                rResult.Diameter = reinforcement.GetDiameter();
                rResult.BendDiameter = circle.BendDiameter;
                rResult.MaterialBar = newSteel;
            }
            return rResult;
        }

        /// <summary> Method that create an inner hook </summary>
        private REX.API.Reinforcement.Hook CreateHook(RebarHook hook)
        {
            // A null hook gives a null result. Otherwise name, angle and length factor are copied
            // from the stored hook.
            REX.API.Reinforcement.Hook hResult = null;
            if (null != hook)
            {
                hResult = new REX.API.Reinforcement.Hook();
                hResult.Name = hook.GetFamilyName();
                hResult.Angle = hook.GetAngle();
                hResult.LengthFactory = hook.GetLength();
            }
            return hResult;
        }

        /// <summary> Method that create an inner cover </summary>
        private REX.API.Reinforcement.Cover CreateCover(CoverDistance elementCover)
        {
            // A null cover option gives a null cover. Otherwise only the name and distance are
            // carried over.
            REX.API.Reinforcement.Cover cResult = null;
            if (null != elementCover)
            {
                cResult = new REX.API.Reinforcement.Cover();
                cResult.Name = elementCover.GetFamilyName();
                cResult.Distance = elementCover.Distance;
            }
            return cResult;
        }
        #endregion
    }

}
