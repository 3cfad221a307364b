/*
 * Builds a column reinforcement drawing in the CAD host from a keyed parameter list. The drawing
 * has a cross-section and a front view of the formwork, stirrups and longitudinal bars with their
 * distributions, axes, a level mark, dimensions and position descriptions, and can also have
 * pulled-out bar views, a title, a named element and a reinforcement table. Draw runs these steps
 * in a fixed order because later steps read fields set by earlier ones (section, view, stirrups,
 * bars, description managers, the positions list) and measure the boundaries of what is already
 * drawn in the SECTION and VIEW areas. A one-entry tableData record is filled piece by piece and
 * handed to the element store near the end. Input geometry is in the caller's unit and is
 * converted to millimetres for drawing.
 */
using System;
using System.Collections;

using DrasaRex;
using Rcad.Common;
using Rcad.Common.Acad;
using Rcad.Common.Reinforcement;

using REX.Common;
using REX.Common.Geometry;
using REX.Drawing;

using FormworkBoundaries;
using NumericBuffers;
using PlacementModels;
using SectionModels;
using BarFactories;
using DrawingServices;
using ReinforcementResults;

namespace ColumnRebarDrawing
{
    /// <summary>
    /// Draws the reinforcement drawing of a column.
    /// </summary>
    internal class ColumnRebarDrawer : DrawingCommandBase
    {
        private const int ScreenOffset = 5;

        /// <summary>
        /// Product codes compared with the host's current product type in the constructor. Since
        /// one type value is compared with two different codes, at most one of isElementProduct and
        /// isPositionProduct can be true, and both can be false.
        /// </summary>
        private const Autodesk.REX.Common.REXInterfaceType ElementProduct = (Autodesk.REX.Common.REXInterfaceType)3;
        private const Autodesk.REX.Common.REXInterfaceType PositionProduct = (Autodesk.REX.Common.REXInterfaceType)1;

        /// <summary>
        /// Section-type codes matched against columnParam.SectionType. They choose the outline
        /// kind, the stirrup factory, the extra dimension chains and the description layout.
        /// </summary>
        private const REXSectionType RectangularSection = (REXSectionType)2;
        private const REXSectionType LShapedSection = (REXSectionType)3;
        private const REXSectionType TShapedSection = (REXSectionType)4;
        private const REXSectionType PolygonalSection = (REXSectionType)5;
        private const REXSectionType CompositeSection = (REXSectionType)6;
        private const REXSectionType RoundSection = (REXSectionType)7;

        /// <summary>
        /// Colour passed to the title text in DrawTitle.
        /// </summary>
        private const ESelrozoAcadColor TitleColor = (ESelrozoAcadColor)1;

        /// <summary>
        /// Drawing engine that every step calls for conversion, entity creation, boundaries and
        /// moves; progress is assigned in InitProgress.
        /// </summary>
        private RCADSystem system;
        private Autodesk.REX.Common.IREXProgress progress;

        // Input Data
        private SectionProfile columnParam;
        /// <summary>
        /// Reinforcement input: StirrupCurves and StirrupLayouts are read per stirrup, and
        /// BarShapes and LapBarShapes per longitudinal bar. barParams is indexed by the StepCount
        /// of each curve or shape to get its diameter and steel.
        /// </summary>
        private ReinforcementParameters reinforcement;
        private RCAD_DB_Bar[] barParams;
        private RCADDrawingData drawingData;

        // Product
        private bool isElementProduct;
        /// <summary>
        /// Both flags are fixed in the constructor; isPositionProduct also forces
        /// drawingData.AddElem to true inside Draw.
        /// </summary>
        private bool isPositionProduct;

        // Unit
        private EUnit userUnit;
        /// <summary>
        /// userUnit is the unit of all input geometry; drawingUnit is always millimetres, and every
        /// coordinate passes through system.Pref.Convert from one to the other before drawing.
        /// </summary>
        private EUnit drawingUnit;

        /// <summary>
        /// Filled in stages: section size in CreateSection, levels and height in DrawLevel,
        /// spacings in DistributeStirrups, ids and stirrup type in CreateDescriptions, and name and
        /// quantity in CreateElement, which then writes it out.
        /// </summary>
        private Rcad.Common.Reinforcement.sRnfTableColumnPar[] tableData; // Reinforcement table data

        /// <summary>
        /// section is the outline drawn first; its boundary places the view, axes, dimensions and
        /// description managers. view is the formwork of the front view, set above the section by
        /// CreateView.
        /// </summary>
        private RCADAcadEntity section;
        private FormworkBoundaryForm view;
        /// <summary>
        /// Column height and the two offsets, converted to drawing units by CreateView;
        /// DistributeStirrups reuses them for the spring length.
        /// </summary>
        private double height;
        private double plinthOffset;
        private double topOffset;

        /// <summary>
        /// False when columnParam.IsLocked; in that case only formwork, axes, level, dimensions,
        /// title, element and the final move are drawn.
        /// </summary>
        private bool hasReinforcement; // Have reinforcement

        /// <summary>
        /// Set in Draw from columnParam.IsHidden when there is reinforcement; CreateStirrups picks
        /// a spring for round sections from it, and CreateDescriptions skips vertical distribution
        /// texts when it is set.
        /// </summary>
        private bool useSpring; // Spring instead of stirrups
        private bool drawDimensions; // Have dimension


        /// <summary>
        /// One entry per stirrup curve, created by CreateStirrups; empty for polygonal and
        /// composite sections.
        /// </summary>
        private RCADRnfStir[] stirrups;
        private RCADRnfBar[] bars;
        private RCADRnfBar[] dowels;
        /// <summary>
        /// Index into bars (or dowels) of the bar whose right end lies furthest right, found by
        /// CreateBars; that bar gets the description and the pulled view.
        /// </summary>
        private int barIndex; // First bar
        private int dowelIndex; // Second bar
        /// <summary>
        /// Point distribution of the main bars in the section, linked to bars[barIndex].
        /// </summary>
        private RCADRnfDistrPtFreeBar barDistribution;
        /// <summary>
        /// One linear-zone or spring distribution per stirrup, in the same order as stirrups.
        /// </summary>
        private RCADRnfDistrLinearZone[] stirrupDistributions;

        /// <summary>
        /// Created by CreateDescriptionManagers; they must exist before CreateDescriptions runs.
        /// </summary>
        private RCADDescriptionManager sectionDescriptions; // Section
        private RCADDescriptionManager viewDescriptions; // Front view

        private RCADRnfTable table;
        private RCADText title;


        /// <summary>
        /// Reads the four inputs from _param by key; a missing key gives null from SortedList and a
        /// wrong type throws on the cast. columnParam is dereferenced at once, so it must be
        /// present.
        /// </summary>
        public ColumnRebarDrawer(RCADSystem _sys, SortedList _param,
            EUnit _unit, EUnit _massunit, REXExtensionObject ext)
            : base(ext)
        {
            system = _sys;

            columnParam = (SectionProfile)_param["COLPARAM"];
            reinforcement = (ReinforcementParameters)_param["REINFORCEMENT"];
            barParams = (RCAD_DB_Bar[])_param["BARPARAM"];
            drawingData = (RCADDrawingData)_param["DRAWINGDATA"];

            // Compares the running product type with the two codes; neither flag is set for any
            // other product.
            isElementProduct = (ext.ThisApplication.Context2.Product.Type == ElementProduct);
            isPositionProduct = (ext.ThisApplication.Context2.Product.Type == PositionProduct);

            // A locked column is drawn without reinforcement. Dimensions are then always drawn;
            // with reinforcement they follow the RBCR.DrawDimensions preference.
            hasReinforcement = !(columnParam.IsLocked);
            drawDimensions = !hasReinforcement || system.Pref.RBCR.DrawDimensions;

            // The system's user unit is switched to millimetres so that drawing calls work in mm,
            // while the store keeps the caller's length and mass units for bar data and tables.
            userUnit = _unit;
            drawingUnit = EUnit.MM;
            system.Pref.Unit.User = drawingUnit;
            system.Database.GetStore().Unit = _unit;
            system.Database.GetStore().MassUnit = _massunit;

            // Must run after drawingData is set, because the step count depends on its flags.
            InitProgress(ext.ThisExtension.System.SystemBase.Tools.Prograss);
        }


        /// <summary>
        /// Sets the progress bar length to 13 fixed steps plus one each for AddElem and
        /// DrawPulledBars as they stand at construction. With both flags set that is 15, matching
        /// the 15 ReportStep calls Draw makes in that case (step 7 is reported twice).
        /// </summary>
        private void InitProgress(Autodesk.REX.Common.IREXProgress a)
        {
            progress = a;
            int b = 9 + 4;
            // element
            if (drawingData.AddElem)
                b += 1;
            // pulled bars
            if (drawingData.DrawPulledBars)
                b += 1;
            // Steps is assigned once here; ReportStep only advances it.
            progress.Steps = b;
        }


        /// <summary>
        /// Maps a step code from Draw to its progress text; codes outside 1 to 14 advance nothing.
        /// </summary>
        public void ReportStep(int a)
        {
            try
            {
                if (a == 1)
                    progress.Step(RCADTXT.STEPFormwork);
                else if (a == 2)
                    progress.Step(RCADTXT.STEPStirrups);
                else if (a == 3)
                    progress.Step(RCADTXT.STEPDistributionStirrups);
                else if (a == 4)
                    progress.Step(RCADTXT.STEPBarMain);
                else if (a == 5)
                    progress.Step(RCADTXT.STEPBarDowels);
                else if (a == 6)
                    progress.Step(RCADTXT.STEPDistributionMain);
                else if (a == 7)
                    progress.Step(RCADTXT.STEPDimensions);
                else if (a == 8)
                    progress.Step(RCADTXT.STEPInitDescriptionManager);
                else if (a == 9)
                    progress.Step(RCADTXT.STEPDescriptions);
                else if (a == 10)
                    progress.Step(RCADTXT.STEPTable);
                else if (a == 11)
                    progress.Step(RCADTXT.STEPOnScreenPosition);
                else if (a == 12)
                    progress.Step(RCADTXT.STEPArrange);
                else if (a == 13)
                    progress.Step(RCADTXT.STEPPulledBars);
                else if (a == 14)
                    progress.Step(RCADTXT.STEPElement);
            }
            catch
            {
                // If reading a resource text or stepping throws, the bar is still advanced, with a
                // fixed message instead.
                progress.Step("Resources error!");
            }
        }


        // Columns Reinforcement
        public override void Draw()
        {
            #region Prepare Data for Drawing

            // Create bar parameter
            if (!(isElementProduct) && hasReinforcement)
            {
                // Bar parameters go to the store only when there is reinforcement and the product
                // is not the element product.
                system.Database.GetStore().SetBarList(barParams);
            }

            // The quantity is truncated to int and kept at least 1, so a quantity of 0 or 0.5
            // gives a multiplier of 1.
            system.Rcad.PositionMultiplier = Math.Max((int)(drawingData.ElementQuantity), 1);
            // First free position number; descriptions count up from it and the table range starts
            // at it.
            int positionNumber = system.Rcad.GetPositionNumber();


            #endregion

            // A one-element array, because CreateElement passes the whole array as ADD_DATA.
            tableData = new Rcad.Common.Reinforcement.sRnfTableColumnPar[1];
            tableData[0] = new Rcad.Common.Reinforcement.sRnfTableColumnPar(); // Reinf table data

            #region 1st step, column section and side view

            // Section and view must be drawn first: every later step reads section and view or the
            // SECTION and VIEW areas.
            ReportStep(1);

            // Draw section and side view
            DrawSectionAndView();

            // Zoom 
            RCADPoint margin = new RCADPoint(250, 250, 0);
            // Zooms to a window from 250 units below and left of the section to 250 units beyond
            // the view's top-right corner, so screen-dependent lengths from OnScreenLen are
            // measured on this zoom.
            system.Tool.ZoomWindow(section.GetBoundary().Min - margin,
                view.GetBoundary().Max + margin);

            // Level
            DrawLevel();

            #endregion

            #region 2nd step, create reinforcement

            // Order inside this block matters: DistributeStirrups reads stirrups, and
            // CreateBarDistribution reads bars and barIndex from the first CreateBars call.
            if (hasReinforcement) // Have reinforcement
            {
                // Read before CreateStirrups so a round section gets a spring instead of a round
                // stirrup.
                useSpring = columnParam.IsHidden;

                ReportStep(2);
                // Stirrup
                CreateStirrups();

                ReportStep(3);
                // Distribute Stirrup
                DistributeStirrups();

                ReportStep(4);
                // Longitudinal bars in top
                CreateBars(reinforcement.BarShapes, out bars, out barIndex);

                // Lap bars use the same routine; when LapBarShapes is null or nothing is selected,
                // dowels stays null and the dowel description and pulled dowel are skipped.
                ReportStep(5);
                // Longitudinal bars in bottom
                CreateBars(reinforcement.LapBarShapes, out dowels, out dowelIndex);

                ReportStep(6);
                // Distributed bar
                CreateBarDistribution();
            }

            #endregion


            #region 3rd step, dimensions

            // Axis
            ReportStep(7);
            // Axes come before the dimensions so that the SECTION and VIEW boundaries used by the
            // dimensions include the axis symbols.
            DrawAxes();

            // Section and column height dimension
            if (drawDimensions)
            {
                DrawHeightDimensions();
            }

            #endregion

            #region 4th step, section description

            ReportStep(8);
            // Managers are built from the area boundaries as they are now, before any description
            // is added.
            CreateDescriptionManagers();

            #endregion


            #region 5th step, front view description

            // sorted list (load order number of bar description, stirrup, also to the reinforcement table)
            SortedList positions = new SortedList();
            // Receives position numbers under keys BAR, DOWEL, STIRRUP or STIRRUP0, STIRRUP1; the
            // pulled-bar step reads them, so descriptions must run before it.
            int lastPosition = 0;

            if (hasReinforcement) // Have reinforcement
            {
                ReportStep(9);

                // Returns the next free number after the last one assigned, which CreateTable uses
                // as the end of its range.
                lastPosition = CreateDescriptions(positionNumber, ref positions);
            }

            #endregion

            #region 6th step, dimensions
            // Width dimensions are drawn after the descriptions and use the SECTION boundary that
            // now includes them, so they sit below the description texts.
            ReportStep(7);
            if (drawDimensions)
            {
                DrawWidthDimensions();
            }

            #endregion


            double pullDistance;

            #region 7th step, pulled diameter bars

            // Needs positions from CreateDescriptions and the bars, dowels and distributions from
            // step 2, so it runs only with reinforcement.
            if (drawingData.DrawPulledBars && hasReinforcement) // Have reinforcement
            {
                ReportStep(13);

                // Gap between the column and the pulled bars, as 5 screen units at the current
                // zoom.
                pullDistance = system.Tool.OnScreenLen(5);

                DrawPulledViewBars(positions, pullDistance);

                DrawPulledStirrups(positions, pullDistance);
            }

            #endregion

            #region 8th step, reinfortement table

            // Shared spacing for the title (a third of it), the table and the final section move.
            double tableOffset = system.Tool.OnScreenLen(15);

            // Element name
            string titleName = drawingData.ElementName;
            string elementName = drawingData.ElementName;
            string position = drawingData.Position;
            // A position product always creates an element, even when AddElem came in false.
            if (isPositionProduct)
                drawingData.AddElem = true;
            if (drawingData.AddElem)
            {
                // The element product names the element from ElementName made unique; the position
                // product builds a unique name from the position with suffix C. Otherwise the name
                // is used as given.
                if (isElementProduct)
                {
                    elementName = system.Tool.engine.MakeUniqueName(elementName);
                    titleName = elementName;
                }
                else if (isPositionProduct)
                {
                    elementName = system.Tool.engine.MakeUniqueNameWithSuffix(position, "C");
                    titleName = elementName;
                }
            }

            // Table hedder
            DrawTitle(titleName, tableOffset / 3);

            // Reinforcement table
            int elementId = 0; // Nr of created element
            // Runs after the title and all reinforcement are drawn, because CreateElement adds
            // every entity drawn so far to the element.
            if (drawingData.AddElem)
            {
                ReportStep(14);

                // For a position product the table name is the position; otherwise it is the
                // element name.
                elementId = CreateElement(elementName, isPositionProduct ? position : elementName);
            }

            #endregion


            #region 9th step, build reinforcement table

            if (hasReinforcement) // Have reinforcement
            {
                ReportStep(10);

                // The bar range runs from the first position number to the one returned by
                // CreateDescriptions; elementId 0 means no element was created.
                CreateTable(tableOffset, // table offsets
                    positionNumber, lastPosition, // bar, stirrup description
                    elementId // created element
                    );
            }
            #endregion


            #region 10th step, move view

            ReportStep(11);

            // Moves the section below the now-finished view and its texts; it must come after
            // everything on VIEW is drawn.
            MoveSection(tableOffset);

            #endregion


            ReportStep(12);

            // End.
        }


        #region Section and Side View

        /// <summary>
        /// Draws the section first because CreateView reads the section's boundary to place the
        /// view above it.
        /// </summary>
        private void DrawSectionAndView()
        {
            // Section
            section = CreateSection();
            section.DrawEntity();

            // Object
            view = CreateView();
            view.DrawEntities();
        }

        /// <summary>
        /// Draws the section outline in drawing units and stores its size in tableData. A round
        /// section becomes a circle at the converted Weights point with the converted EndParameter
        /// as radius; any other type becomes a closed polyline through ControlPoints.
        /// </summary>
        private RCADAcadEntity CreateSection()
        {
            // Section diagram
            if (columnParam.SectionType == RoundSection) // Round column
            {
                // Z is cleared so the circle lies in the drawing plane.
                RCADPoint center = new RCADPoint(system.Pref.Convert(columnParam.Weights, userUnit, drawingUnit));
                center.Z = 0;

                double radius = system.Pref.Convert(columnParam.EndParameter, userUnit, drawingUnit);

                // For a radius of 200 mm the diameter stored is 400 mm.
                tableData[0].SectionDiameter = 2 * radius;

                return system.Acad.Circle(center, radius, "SECTION");
            }

            // section polygon
            RCADPointArray points = new RCADPointArray(columnParam.ControlPoints);
            // Z is cleared for every point, and the first point is appended so the polyline
            // closes; the size is read after conversion, so it is in millimetres.
            points.Z = 0;
            points.Add(points[0]);
            points = system.Pref.Convert(points, userUnit, drawingUnit);

            tableData[0].SectionWidth = points.LenX;
            tableData[0].SectionHeight = points.LenY;

            return system.Acad.Polyline(points, "SECTION");
        }

        /// <summary>
        /// Builds the front view formwork above the section. baseY lies one section height above
        /// the section's top, which leaves a gap equal to that height. Height comes from
        /// StartParameter, and the top and plinth offsets from Depth and Slope, all converted to
        /// mm. The points are built with the column foot at the origin, then AddVal offsets them by
        /// the section's left edge and baseY.
        /// </summary>
        private FormworkBoundaryForm CreateView()
        {
            // object boundary
            double gap = section.GetHeight();
            RCADBoundary bound = section.GetBoundary();

            double baseY = bound.Max.Y + gap;

            height = system.Pref.Convert(columnParam.StartParameter, userUnit, drawingUnit);
            plinthOffset = system.Pref.Convert(columnParam.Slope, userUnit, drawingUnit);
            topOffset = system.Pref.Convert(columnParam.Depth, userUnit, drawingUnit);

            double markOffset = 0; // Offset for TOP, BOTTOM level marks
            if ((plinthOffset > 0) || (topOffset > 0))
            {
                // When either offset exists, the horizontal level lines stick out 150 mm on both
                // sides so the level marks have room.
                markOffset = system.Pref.Convert(15 * 10, EUnit.MM, drawingUnit);
            }

            FormworkBoundaryForm form = new FormworkBoundaryForm(system, "VIEW");
            RCADPointArray points = new RCADPointArray();

            // First polyline: the column side lines and the line at height minus topOffset, with
            // the side extensions. For height 3000, topOffset 300 and width 400 it runs from
            // (-150, 2700) to (0, 2700), down to (0, 0), across to (400, 0), up to (400, 2700) and
            // out to (550, 2700).
            if (markOffset > 0)
            {
                points.Add(new RCADPoint(-markOffset, height - topOffset, 0));
            }


            points.Add(new RCADPoint(0, height - topOffset, 0));
            points.Add(new RCADPoint(0, 0, 0));
            points.Add(new RCADPoint(bound.LenX, 0, 0));
            points.Add(new RCADPoint(bound.LenX, height - topOffset, 0));

            if (markOffset > 0)
            {
                points.Add(new RCADPoint(bound.LenX + markOffset,
                    height - topOffset, 0));
            }

            points.AddVal(bound.Min.X, baseY, 0);
            form.AddPolyline(points);

            points = new RCADPointArray();

            // Second polyline: the line at the full height, spanning the width plus both
            // extensions.
            points.Add(new RCADPoint(-markOffset, (height), 0));
            points.Add(new RCADPoint(bound.LenX + markOffset, (height), 0));
            points.AddVal(bound.Min.X, baseY, 0);
            form.AddPolyline(points);

            // plinths
            if (plinthOffset > 0)
            {
                // Two short lines on the left and right at height minus plinthOffset, each running
                // from the side of the column outward by markOffset.
                points = new RCADPointArray();

                points.Add(new RCADPoint(-markOffset, height - plinthOffset, 0));
                points.Add(new RCADPoint(0, height - plinthOffset, 0));
                points.AddVal(bound.Min.X, baseY, 0);
                form.AddPolyline(points);

                points = new RCADPointArray();
                points.Add(new RCADPoint((bound.LenX), height - plinthOffset, 0));
                points.Add(new RCADPoint((bound.LenX) + markOffset,
                    height - plinthOffset, 0));
                points.AddVal(bound.Min.X, baseY, 0);
                form.AddPolyline(points);
            }

            // bent sections
            if (columnParam.SectionType == LShapedSection || columnParam.SectionType == TShapedSection)
            {
                // L- and T-shaped outlines get a vertical line in the view at the x of outline
                // point Count; T shapes also get one at point Degree. These lines use absolute
                // coordinates and reach from baseY up to height minus plinthOffset.
                RCADPolyline outline = (RCADPolyline)section;

                RCADPoint outerPoint = outline.Points()[columnParam.Count];
                points = new RCADPointArray();
                points.Add(new RCADPoint(outerPoint.X, baseY + height - plinthOffset, 0));
                points.Add(new RCADPoint(outerPoint.X, baseY, 0));

                form.AddPolyline(points);
            }
            if (columnParam.SectionType == TShapedSection)
            {
                RCADPolyline outline = (RCADPolyline)section;
                RCADPoint innerPoint = outline.Points()[columnParam.Degree];
                points = new RCADPointArray();
                points.Add(new RCADPoint(innerPoint.X, baseY + height - plinthOffset, 0));
                points.Add(new RCADPoint(innerPoint.X, baseY, 0));

                form.AddPolyline(points);
            }

            return form;
        }

        #endregion


        #region Create Axis
        /// <summary>
        /// Draws one axis symbol through the given points with the given label on the given area.
        /// </summary>
        private void CreateAxis(RCADPointArray points,
            string label,   // Axis label
            string layer // Layer for Axis
            )
        {
            SortedList param = new SortedList();

            param.Add("POINTS", points);
            param.Add("LABEL", label);

            RCADSymbolAxis axis = system.Rcad.Axis(param, layer);
            axis.DrawEntity();
        }


        /// <summary>
        /// Draws a vertical axis through the middle of the view and a vertical and a horizontal
        /// axis through the middle of the section. Each runs from offset outside the object's
        /// outline to offset beyond the current area boundary, so it clears what is already drawn.
        /// </summary>
        private void DrawAxes()
        {
            double offset = system.Tool.OnScreenLen(5);

            RCADPointArray points = new RCADPointArray();

            // Front view axis
            RCADBoundary viewBound = system.Tool.Boundary(system.Trash.GetIdArrayOfArea("VIEW"));

            // Starts at the view's bottom centre, offset below the outline, then the same point is
            // raised to offset above the top of everything in VIEW.
            RCADPoint point = new RCADPoint(view.GetBoundary().Min);
            point.AddVal(0.5 * view.GetWidth(),
                -offset, 0);
            points.Add(point);

            point.Set(point.X,
                viewBound.Max.Y + offset,
                point.Z);
            points.Add(point);

            // The view axis is reversed so it runs from top to bottom, opposite to the section's
            // vertical axis.
            points.Reverse();
            CreateAxis(points, drawingData.AxisVertical, "VIEW");

            // Section axis
            points = new RCADPointArray();
            RCADBoundary sectionBound = system.Tool.Boundary(
                system.Trash.GetIdArrayOfArea("SECTION"));

            point = new RCADPoint(section.GetBoundary().Min);
            point.AddVal(0.5 * (section.GetWidth()),
                -offset, 0);
            points.Add(point);

            point.Set(point.X,
                sectionBound.Max.Y + offset,
                point.Z);
            points.Add(point);

            CreateAxis(points,
                drawingData.AxisVertical, "SECTION");

            points = new RCADPointArray();
            // The horizontal section axis starts offset to the right of the section's right edge
            // at mid-height and ends offset left of the SECTION area.
            point = new RCADPoint(section.GetBoundary().Max);
            point.AddVal(offset,
                -0.5 * (section.GetHeight()), 0);
            points.Add(point);

            point.Set(sectionBound.Min.X - offset, point.Y,
                point.Z);
            points.Add(point);

            CreateAxis(points,
                drawingData.AxisHorizontal, "SECTION");
        }


        /// <summary>
        /// Draws the level mark left of the view, fills the level fields of tableData and keeps the
        /// symbol clear of the view.
        /// </summary>
        private void DrawLevel()
        {
            double offset = system.Tool.OnScreenLen(5);

            RCADPointArray points = new RCADPointArray();
            // Vertical line offset left of the view's bottom-left corner, running up the view's
            // height.
            RCADPoint point = new RCADPoint(view.GetBoundary().Min);
            point.AddVal(-offset, 0, 0);

            points.Add(point);
            point.AddVal((0), view.GetHeight(), (0));
            points.Add(point);

            SortedList param = new SortedList();

            param.Add("POINTS", points);
            // The level value shown is the sum of Tolerance and Length, converted to mm.
            param.Add("LEVEL", system.Pref.Convert(columnParam.Tolerance + columnParam.Length, userUnit, drawingUnit));

            tableData[0].LayerNameBottom = columnParam.Name;
            tableData[0].LevelBottom = system.Pref.Convert(columnParam.Tolerance, userUnit, drawingUnit);
            tableData[0].LevelBottomOffset = system.Pref.Convert(columnParam.Length, userUnit, drawingUnit);
            tableData[0].LayerNameTop = columnParam.Description;
            tableData[0].LevelTop = system.Pref.Convert(columnParam.Width, userUnit, drawingUnit);
            tableData[0].LevelTopOffset = system.Pref.Convert(columnParam.TopLevelOffset, userUnit, drawingUnit);
            // Column height from the levels: with LevelTop 3000, LevelTopOffset 0, LevelBottom 0
            // and LevelBottomOffset 0 it is 3000.
            tableData[0].ColumnHeight =
                tableData[0].LevelTop +
                tableData[0].LevelTopOffset -
                tableData[0].LevelBottom -
                tableData[0].LevelBottomOffset;

            RCADBoundary viewBound = system.Tool.Boundary(system.Trash.GetIdArrayOfArea("VIEW"));

            RCADSymbolLevel level = system.Rcad.Level(param, "VIEW");
            long levelId = level.DrawEntity();

            // If the symbol's right edge crosses the line offset left of the VIEW area, it is
            // moved left so that edge lands exactly on that line. SetBoundary refreshes the
            // symbol's stored boundary after the move.
            if (level.GetBoundary().Max.X > viewBound.Min.X - offset)
            {
                RCADVector shift = new RCADVector(viewBound.Min.X -
                    level.GetBoundary().Max.X - offset, 0, 0);
                system.Tool.MoveObject(levelId, shift);
                level.SetBoundary();
            }
        }
        #endregion


        #region Pulled Bars

        /// <summary>
        /// Draws a pulled-out copy of the main bar left of the VIEW area, then the dowel beside it.
        /// BARCOUNT is the number of points in barDistribution. positions must already hold BAR,
        /// and DOWEL whenever dowels is not null, since the unboxing casts fail on a missing key.
        /// </summary>
        private void DrawPulledViewBars(SortedList positions, double distance)
        {
            SortedList param = new SortedList();
            param.Add("ID", (int)bars[barIndex].ID);
            param.Add("POSITION", (int)positions["BAR"]);
            param.Add("DESCSIDE", ESide.BOTTOM);
            param.Add("BYSIDE", true);
            param.Add("PULLSIDE", ESide.LEFT);
            param.Add("DISTANCE", distance);

            RCADBoundary border = system.Tool.Boundary(system.Trash.GetIdArrayOfArea("VIEW"));
            param.Add("BORDER", border);
            param.Add("HAVENUMBER", true);
            param.Add("BARCOUNT", barDistribution.Points.Count);

            // Advanced reinforcement preview
            RCADRnfPullBar pullBar = system.Rcad.PullBar(param,
                "VIEW");
            pullBar.DrawEntity();
            // The dowel's BORDER is the main pulled bar's boundary, so the dowel is placed beside
            // it and not over it.
            border = pullBar.GetBoundary();


            // Dowel
            if (dowels != null)
            {
                param.Clear();
                param.Add("ID", (int)dowels[dowelIndex].ID);
                param.Add("POSITION", (int)positions["DOWEL"]);
                param.Add("DESCSIDE", ESide.BOTTOM);
                param.Add("BYSIDE", true);
                param.Add("PULLSIDE", ESide.LEFT);
                param.Add("DISTANCE", distance);
                param.Add("BORDER", border);
                param.Add("HAVENUMBER", true);
                param.Add("BARCOUNT", barDistribution.Points.Count);

                // Advanced reinforcement preview
                pullBar = system.Rcad.PullBar(param, "VIEW");
                pullBar.DrawEntity();

                border = pullBar.GetBoundary();
            }
        }

        /// <summary>
        /// Draws one pulled copy per stirrup next to the SECTION area. The second copy uses the
        /// first copy's boundary as its border. For double placements the first copy has no
        /// description, and the second is placed at an offset from the first with twice the bar
        /// count. When there is more than one copy, they are all moved together at the end.
        /// </summary>
        private void DrawPulledStirrups(SortedList positions, double distance)
        {
            SortedList param = new SortedList();
            RCADBoundary border =
                system.Tool.Boundary(system.Trash.GetIdArrayOfArea("SECTION"));

            RCADRnfPullBar[] pullBars =
                new RCADRnfPullBar[stirrups.Length];

            for (int i = 0; i < pullBars.Length; i++)
            {
                param.Clear();
                param.Add("ID", (int)stirrups[i].ID);
                // Round and rectangular sections share one STIRRUP key; L and T sections have a
                // key per stirrup.
                if (positions.ContainsKey("STIRRUP"))
                    param.Add("POSITION", (int)positions["STIRRUP"]);
                else // draw pulled bars and need two stirrup types
                    param.Add("POSITION", (int)positions["STIRRUP" + i.ToString()]);
                param.Add("DESCSIDE", ESide.BOTTOM);
                param.Add("BYSIDE", true);
                param.Add("PULLSIDE", ESide.LEFT);
                param.Add("DISTANCE", distance); // Pull bar distance from column

                if (i == 1)
                    border = new RCADBoundary(
                        pullBars[i - 1].GetBoundary().Min,
                        pullBars[i - 1].GetBoundary().Max);
                param.Add("BORDER", border);
                param.Add("HAVENUMBER", true);
                // The count shown is always taken from the first stirrup distribution.
                param.Add("BARCOUNT", stirrupDistributions[0].Count());

                if (columnParam.Placement == ArrangementKind.DoubleOpen ||
                    columnParam.Placement == ArrangementKind.DoubleRectangular)
                {
                    if (i == 0)
                    {
                        // no description
                        param.Add("HAVEDESCRIPTION", false);
                        param.Add("SEGMENTDESCRIPTION", false);
                    }
                    else if (i == 1)
                    {
                        // form another side
                        param["BYSIDE"] = false;
                        // Two stirrups share each level in a double placement, so the count is
                        // doubled: 12 becomes 24.
                        param["BARCOUNT"] = 2 * (int)param["BARCOUNT"];
                        // The offset is the first copy's pull vector plus half the stirrup width
                        // for DoubleOpen. For DoubleRectangular it is a quarter of the width and
                        // half the height downward.
                        param.Add("OFFSET",
                            pullBars[i - 1].PullVec.ToPoint() +
                            new RCADPoint((columnParam.Placement == ArrangementKind.DoubleOpen ? 0.5 : 0.25) *
                                stirrups[i].GetWidth(),
                                columnParam.Placement == ArrangementKind.DoubleOpen ? 0 : -0.5 *
                                stirrups[i].GetHeight(), 0)
                            );

                    }
                }

                pullBars[i] = system.Rcad.PullBar(param, "SECTION");
                pullBars[i].DrawEntity();
            }

            // After the loop, border is the first copy's boundary. The shift moves all copies left
            // so the last copy's right edge sits distance left of it: with border.Min.X 100, last
            // Max.X 180 and distance 5 the shift is -85.
            if (pullBars.Length > 1)
            {
                RCADVector shift = new RCADVector(border.Min.X -
                    pullBars[pullBars.Length - 1].GetBoundary().Max.X - distance, 0, 0);
                
                long[] ids = new long[pullBars.Length];
                for (int i = 0; i < pullBars.Length; i++)
                {
                    ids[i] = pullBars[i].ID;
                }

                system.Tool.MoveObject(ids, shift);
            }
        }

        #endregion


        #region Stirrup

        /// <summary>
        /// Creates and draws one stirrup per stirrup curve in the section area. The diameter comes
        /// from barParams at the curve's StepCount, the cover from LearningRate and the hook angles
        /// from ForwardBuffer and BackwardBuffer. The section type picks the factory. For polygonal
        /// and composite sections the array is replaced with an empty one, and for any other type
        /// the method returns with the entry left unset.
        /// </summary>
        private void CreateStirrups()
        {
            stirrups = new RCADRnfStir[reinforcement.StirrupCount];
            for (int i = 0; i < stirrups.Length; i++)
            {
                SortedList param = new SortedList();
                int barType = reinforcement.StirrupCurves[i].StepCount;

                // Bar diameters in barParams are always in mm, unlike the cover, which is in the
                // user unit.
                double diameter = system.Pref.Convert(barParams[barType].Diameter, EUnit.MM, drawingUnit);
                param.Add("DIAMETER", diameter);
                double cover = system.Pref.Convert(reinforcement.StirrupCurves[i].LearningRate,
                    userUnit, drawingUnit);
                param.Add("COVER", cover);
                param.Add("STEEL", barParams[barType].Steel);
                param.Add("HOOKANGLES",
                    new int[]{
								 reinforcement.StirrupCurves[i].ForwardBuffer,
								 reinforcement.StirrupCurves[i].BackwardBuffer
							 });

                RCADPointArray points = null;
                switch (columnParam.SectionType)
                {
                    case RoundSection: // circle
                        RCADPoint center = new RCADPoint(system.Pref.Convert(
                            columnParam.Weights, userUnit, drawingUnit));
                        center.Z = 0;
                        param.Add("CENTER", center);
                        double radius = system.Pref.Convert(columnParam.EndParameter, userUnit, drawingUnit);
                        param.Add("RADIUS", radius);

                        // Lap length is a tenth of the circumference of the bar's centre line,
                        // given as a multiple of the diameter. Radius 250, cover 30 and diameter
                        // 10 give 2π·215 ≈ 1350.9, then 135.1, then LAPSPLICE ≈ 13.5.
                        double lapSplice = 6.283185307179586 * (radius - cover -
                        0.5 * diameter) / 10;

                        param.Add("LAPSPLICE", lapSplice / diameter);

                        if (useSpring)
                            stirrups[i] = system.Rcad.SpringTop(param, "SECTION");
                        else
                            stirrups[i] = system.Rcad.StirrupRound(param, "SECTION");
                        break;
                    case RectangularSection:
                        points = new RCADPointArray(system.Pref.Convert(
                            reinforcement.StirrupCurves[i].OuterPoints,
                            userUnit, drawingUnit));
                        points.Z = 0;
                        param.Add("POINTS", points);
                        // Rectangular stirrups are passed as open point lists; open placements use
                        // the general Stirrup factory and the others use StirrupRectangular.
                        param.Add("ISCLOSED", false);

                        stirrups[i] =
                            (columnParam.Placement == ArrangementKind.DoubleOpen || columnParam.Placement == ArrangementKind.SingleOpen) ?
                            system.Rcad.Stirrup(param, "SECTION") :
                            system.Rcad.StirrupRectangular(param, "SECTION");
                        break;
                    case LShapedSection:
                        points = new RCADPointArray(system.Pref.Convert(
                            reinforcement.StirrupCurves[i].OuterPoints,
                            userUnit, drawingUnit));
                        points.Z = 0;
                        param.Add("POINTS", points);
                        // L and T shapes use closed point lists with the general factory.
                        param.Add("ISCLOSED", true);

                        stirrups[i] = system.Rcad.Stirrup(param, "SECTION");
                        break;
                    case TShapedSection:
                        points = new RCADPointArray(system.Pref.Convert(
                            reinforcement.StirrupCurves[i].OuterPoints,
                            userUnit, drawingUnit));
                        points.Z = 0;
                        param.Add("POINTS", points);
                        param.Add("ISCLOSED", true);

                        stirrups[i] = system.Rcad.Stirrup(param, "SECTION");
                        break;
                    case PolygonalSection:
                    case CompositeSection:
                        // For these shapes no stirrup is created and the array is left empty.
                        stirrups = new RCADRnfStir[0];
                        return;
                    default:
                        return;
                }

                stirrups[i].DrawEntity();
            }
        }

        #endregion


        #region Reinforcement bars
        /// <summary>
        /// Creates the longitudinal bars shown in the front view from the given shapes. On null
        /// data or an empty selection, created stays null and rightIndex 0. SelectBarsToDraw picks
        /// the shape indices to draw from the bar points, the view axis and the diameters.
        /// rightIndex returns the index in created of the bar that reaches furthest right.
        /// </summary>
        private void CreateBars(RunState[] data,
            out RCADRnfBar[] created,
            out int rightIndex)
        {
            created = null;
            rightIndex = 0;

            if (data == null)
                return;

            // basePoint lifts bars to the view's bottom; axisPoint is the view's vertical centre
            // line.
            RCADPoint basePoint = new RCADPoint(0, view.GetBoundary().Min.Y, 0);
            RCADPoint axisPoint = new RCADPoint(0.5 * (view.GetBoundary().Min.X + view.GetBoundary().Max.X), 0, 0);

            RCADPointArray[] barPoints =
                new RCADPointArray[data.Length];
            double[] diameters =
                new double[data.Length];

            int i;
            for (i = 0; i < data.Length; i++)
            {
                // Points and diameters stay in the user unit here, which is why axisPoint is
                // converted back from mm in the call below.
                barPoints[i] = new RCADPointArray(data[i].SampleValues);
                diameters[i] = data[i].MinimumValue;
            }

            ArrayList selected = new ArrayList();
            system.Tool.SelectBarsToDraw(ref selected,
                barPoints, system.Pref.Convert(axisPoint,
                drawingUnit, userUnit), diameters);

            if (selected.Count == 0)
                return;

            created = new RCADRnfBar[selected.Count];
            double maxX = double.NegativeInfinity;
            for (int n = 0; n < selected.Count; n++)
            {
                SortedList param = new SortedList();
                int index = (int)selected[n];

                RCADPointArray points =
                    new RCADPointArray(
                        system.Pref.Convert(data[index].SampleValues,
                            userUnit, drawingUnit));

                int k;
                for (k = 0; k < points.Count; k++)
                {
                    // Shape points carry height on Z; it is moved to Y so the bar stands up in the
                    // front view, then Z is cleared.
                    points[k].Y = points[k].Z;
                }
                points.Z = 0;


                // May rewrite the two hook angles through ref, and those values are stored back
                // into the shared RunState entry.
                system.Tool.VerifyBarHooks(ref points, axisPoint,
                    ref data[index].IterationLimit,
                    ref data[index].ChannelIndex);

                // Moves the bar from the column foot at y 0 to the view's bottom.
                points.AddVal(basePoint);

                param.Add("POINTS", points);
                param.Add("ONAXIS", true);
                param.Add("DIAMETER", system.Pref.Convert(barParams[
                    data[index].StepCount].Diameter, EUnit.MM, drawingUnit));
                param.Add("COVER", system.Pref.Convert(data[index].LearningRate,
                    userUnit, drawingUnit));
                param.Add("STEEL", barParams[data[index].StepCount].Steel);
                param.Add("HOOKANGLES", new int[]{
					data[index].IterationLimit, 
					data[index].ChannelIndex });

                created[n] = system.Rcad.Bar(param, "VIEW");
                created[n].DrawEntity();

                // For maxX values of 100, 380 and 250 the result is the second bar, so rightIndex
                // is 1.
                if (created[n].Points.Max.X > maxX)
                {
                    maxX = created[n].Points.Max.X;
                    rightIndex = n;
                }
            }
        }

        /// <summary>
        /// Creates the point distribution of bars in the section that refers to barId. It returns
        /// null for null data or barId 0. Points are taken in the user unit and converted once at
        /// the end, so shift must be in the user unit too.
        /// </summary>
        private RCADRnfDistrPtFreeBar CreatePointDistribution(
            RunState[] data,
            long barId,
            double shift)
        {
            if (data == null || barId == 0)
                return null;

            SortedList param = new SortedList();
            RCADPointArray points = new RCADPointArray();

            for (int i = 0; i < data.Length; i++)
            {
                RCADPoint point = new RCADPoint(data[i].SampleValues);
                point.Z = 0;
                if (shift != 0)
                    // shift == position along y (i.e. reinforcement is shifted along y)
                    point += new RCADPoint(data[i].ForwardBuffer) * shift;

                points.Add(point);
            }

            param.Add("POINTS", system.Pref.Convert(
                points, userUnit, drawingUnit));
            param.Add("BARID", barId);

            RCADRnfDistrPtFreeBar distribution =
                system.Rcad.PointDistrFreeBar(param, "SECTION");
            distribution.DrawEntity();
            return distribution;
        }

        /// <summary>
        /// Offsets the section bar points by half the difference between the drawn point diameter
        /// and the nominal one. For a nominal 20 and a drawn 24 the shift is 2, converted back to
        /// the user unit before use.
        /// </summary>
        private void CreateBarDistribution()
        {
            double diameter =
                system.Pref.Convert(reinforcement.BarShapes[barIndex].MinimumValue,
                    userUnit, drawingUnit);
            double shift = 0.5 * (system.Rcad.RealPtDiameter(diameter) - diameter);

            barDistribution = CreatePointDistribution(reinforcement.BarShapes,
                bars[barIndex].ID,
                system.Pref.Convert(shift, drawingUnit, userUnit));
        }

        #endregion


        #region Distributed bars on stirrup side line

        /// <summary>
        /// Creates one side-view distribution per stirrup, built from its layout as zones starting
        /// at the view's bottom. The zones run along a boundary line chosen by stirrup kind. The
        /// first stirrup's zones fill the spacing fields of tableData.
        /// </summary>
        private void DistributeStirrups()
        {
            stirrupDistributions = new RCADRnfDistrLinearZone[stirrups.Length];

            for (int i = 0; i < stirrups.Length; i++)
            {
                double startY =
                    view.GetBoundary().Min.Y;

                // Create zone
                RCADDistrZone[] zones =
                    BarFactory.CreateDistributionZones(
                    reinforcement.StirrupLayouts[i], system,
                    startY, userUnit, drawingUnit);

                SortedList param = new SortedList();
                RCADPointArray points = new RCADPointArray();

                // For DoubleRectangular the distributions refer to the stirrups in reverse order;
                // for other placements each refers to its own stirrup.
                long barId =
                    stirrups[columnParam.Placement != ArrangementKind.DoubleRectangular ?
                    i : stirrups.Length - 1 - i].ID;

                // A round stirrup's distribution runs up the section's left x over the full view
                // height.
                if (stirrups[i].StirrupType == EStirrupType.Round)
                {
                    points.Add(
                        new RCADPoint(section.GetBoundary().Min.X, //x
                        view.GetBoundary().Min.Y, //y
                        view.GetBoundary().Min.Z));
                    points.Add(
                        new RCADPoint(section.GetBoundary().Min.X, //x
                        view.GetBoundary().Max.Y, //y
                        view.GetBoundary().Max.Z));
                }
                // Spring
                else if (stirrups[i].StirrupType == EStirrupType.Spring)
                {
                    // A spring runs up the left side, across and down the right side. Its height
                    // is the column height less plinthOffset when IsVisible is set, and less
                    // topOffset otherwise.
                    double springHeight = height -
                        (columnParam.IsVisible ? plinthOffset : topOffset);
                    // continue with side line


                    points.Add(
                        new RCADPoint(section.GetBoundary().Min.X, //x
                        view.GetBoundary().Min.Y, //y
                        view.GetBoundary().Min.Z));
                    points.Add(
                        new RCADPoint(section.GetBoundary().Min.X, //x
                        view.GetBoundary().Min.Y + springHeight, //y
                        view.GetBoundary().Max.Z));
                    points.Add(
                        new RCADPoint(section.GetBoundary().Max.X, //x
                        view.GetBoundary().Min.Y + springHeight, //y
                        view.GetBoundary().Max.Z));
                    points.Add(
                        new RCADPoint(section.GetBoundary().Max.X, //x
                        view.GetBoundary().Min.Y, //y
                        view.GetBoundary().Max.Z));
                }
                else // other stirrups
                {
                    // Other stirrups use a line one cover left of the stirrup's left edge, moved
                    // down to the view's bottom and running the full view height.
                    RCADPoint corner = new RCADPoint(stirrups[i].GetBoundary().Min);
                    corner.AddVal(-system.Pref.Convert(reinforcement.StirrupCurves[i].LearningRate, userUnit, drawingUnit),
                        view.GetBoundary().Min.Y - corner.Y, 0);

                    points.Add(new RCADPoint(corner));

                    corner.AddVal(0, view.GetHeight(), 0);
                    points.Add(new RCADPoint(corner));
                }

                if (i == 0)
                {
                    tableData[0].StirSpacing = new double[zones.Length];
                    tableData[0].SpacingNum = new int[zones.Length];
                    for (int k = 0; k < zones.Length; k++)
                    {
                        tableData[0].StirSpacing[k] = zones[k].dSpace;
                        // A zone of 11 bars has 10 spacings, so nBar minus 1 is stored.
                        tableData[0].SpacingNum[k] = zones[k].nBar - 1;
                    }
                }
                param.Add("BARID", barId);
                param.Add("BOUNDARY", points);
                param.Add("VIEWTYPE", EViewType.I_VIEW_Y);
                param.Add("ZONE", zones);

                if (stirrups[i].StirrupType == EStirrupType.Spring)
                {
                    stirrupDistributions[i] = system.Rcad.SpringSideView(param, "VIEW");
                }
                else
                {
                    stirrupDistributions[i] = system.Rcad.DistrLinearZone(param, "VIEW");
                }
                stirrupDistributions[i].DrawEntity();
            }
        }
        #endregion


        #region Dimensions
        /// <summary>
        /// Draws the vertical dimensions. In the section the dimension stands at the right edge of
        /// the SECTION area, with an extra chain to outline point Count for L and T shapes. In the
        /// view it stands at the right edge of the VIEW area, with an extra chain through the
        /// offset levels when either offset exists. EDimCtrl.NEWLINE starts the next row, which
        /// holds the overall dimension.
        /// </summary>
        private void DrawHeightDimensions()
        {
            // Section
            RCADBoundary sectionBound =
                system.Tool.Boundary(system.Trash.GetIdArrayOfArea("SECTION"));

            SortedList param = new SortedList();
            RCADVector vector = new RCADVector(
                new RCADPoint(sectionBound.Max.X, section.GetBoundary().Min.Y, section.GetBoundary().Min.Z),
                new RCADPoint(sectionBound.Max.X, section.GetBoundary().Max.Y, section.GetBoundary().Max.Z));

            param.Add("VECTOR", vector);

            RCADDimension dimension = system.Acad.Dimension(param,
                "SECTION");
            if (columnParam.SectionType == LShapedSection)
            {
                dimension.Add(section.GetBoundary().Min);

                RCADPolyline outline =
                    (RCADPolyline)section;
                dimension.Add(outline.Points()[columnParam.Count]); // Along outer

                dimension.Add(EDimCtrl.NEWLINE);
            }
            else if (columnParam.SectionType == TShapedSection)
            {
                dimension.Add(section.GetBoundary().Min);

                RCADPolyline outline =
                    (RCADPolyline)section;
                dimension.Add(outline.Points()[columnParam.Count]); // Along outer

                dimension.Add(EDimCtrl.NEWLINE);
            }

            dimension.Add(section.GetBoundary().Min);
            dimension.Add(section.GetBoundary().Max);

            dimension.DrawEntities();

            // Side view
            param.Clear();

            RCADBoundary viewBound = system.Tool.Boundary(
                system.Trash.GetIdArrayOfArea("VIEW"));

            vector = new RCADVector(
                new RCADPoint(viewBound.Max.X, //x
                view.GetBoundary().Min.Y, //y
                view.GetBoundary().Min.Z), //z
                new RCADPoint(viewBound.Max.X, //x
                view.GetBoundary().Max.Y, //y
                view.GetBoundary().Max.Z)); //z

            param.Add("VECTOR", vector);


            dimension = system.Acad.Dimension(param, "VIEW");

            // Compares the raw input values, so any positive Depth or Slope adds the chain.
            if (columnParam.Depth > 0 || columnParam.Slope > 0)
            {
                dimension.Add(view.GetBoundary().Min);

                RCADBoundary bottomBound = view.GetExtendedBoundary();
                RCADBoundary plinthBound = view.GetOuterBoundary();

                // A chain point is added only when its segment is longer than 1 mm, so offsets of
                // zero or near zero don't make empty segments.
                if (plinthBound.Min.Y - bottomBound.Min.Y >
                    system.Pref.Convert(1, EUnit.MM, drawingUnit))
                {
                    dimension.Add(bottomBound.Min);
                }

                if (view.GetBoundary().Max.Y - plinthBound.Min.Y >
                    system.Pref.Convert(1, EUnit.MM, drawingUnit))
                {
                    dimension.Add(plinthBound.Min);
                }

                dimension.Add(view.GetBoundary().Max);

                dimension.Add(EDimCtrl.NEWLINE);
            }

            dimension.Add(view.GetBoundary().Min);
            dimension.Add(view.GetBoundary().Max);

            dimension.DrawEntities();
        }


        /// <summary>
        /// Draws the horizontal section dimensions below the SECTION area, with an extra chain
        /// through outline point Count for L shapes and through Count and Degree for T shapes.
        /// Round sections get none.
        /// </summary>
        private void DrawWidthDimensions()
        {
            // Not for round columns
            if (columnParam.SectionType != RoundSection)
            {
                // Section
                RCADBoundary sectionBound =
                    system.Tool.Boundary(system.Trash.GetIdArrayOfArea("SECTION"));

                SortedList param = new SortedList();
                RCADVector vector = new RCADVector(
                    new RCADPoint(section.GetBoundary().Min.X, sectionBound.Min.Y, section.GetBoundary().Min.Z),
                    new RCADPoint(section.GetBoundary().Max.X, sectionBound.Min.Y, section.GetBoundary().Max.Z));

                param.Add("VECTOR", vector);

                RCADDimension dimension = system.Acad.Dimension(param,
                    "SECTION");
                if (columnParam.SectionType == LShapedSection)
                {
                    RCADPolyline outline =
                        (RCADPolyline)section;
                    dimension.Add(outline.Points()[columnParam.Count]); // Along outer

                    dimension.Add(section.GetBoundary().Max);

                    dimension.Add(EDimCtrl.NEWLINE);
                }
                else if (columnParam.SectionType == TShapedSection) // along both bounds
                {
                    RCADPolyline outline =
                        (RCADPolyline)section;
                    dimension.Add(outline.Points()[columnParam.Count]); // Along outer
                    dimension.Add(outline.Points()[columnParam.Degree]); // Along inner

                    dimension.Add(section.GetBoundary().Max);
                    dimension.Add(EDimCtrl.NEWLINE);
                }

                dimension.Add(section.GetBoundary().Min);
                dimension.Add(section.GetBoundary().Max);

                dimension.DrawEntities();
            }
        }

        #endregion


        #region Description

        #region Section and front view
        /// <summary>
        /// Builds the description managers for both areas from their current boundaries. For the
        /// section, the upper limits are the area's top and the lower limits the outline's bottom.
        /// For the view, all upper and lower limits are set to the view's bottom, and only the x
        /// limits come from the VIEW area.
        /// </summary>
        private void CreateDescriptionManagers()
        {
            SortedList param = new SortedList();
            RCADBoundary bound =
                system.Tool.Boundary(system.Trash.GetIdArrayOfArea("SECTION"));

            param.Add("SCALE", system.Pref.Scale);
            param.Add("TABLETSPACING", system.Tool.OnScreenLen(2.5));
            param.Add("TABLETSHIFT", system.Tool.OnScreenLen(10));

            param.Add("XRIGHT", bound.Max.X);
            param.Add("UPRIGHT", bound.Max.Y);
            param.Add("LOWRIGHT", section.GetBoundary().Min.Y);
            param.Add("XLEFT", bound.Min.X);
            param.Add("UPLEFT", bound.Max.Y);
            param.Add("LOWLEFT", section.GetBoundary().Min.Y);

            sectionDescriptions =
                system.Rcad.DescriptionManager(param, "SECTION");

            // Front view
            param.Clear();
            bound = system.Tool.Boundary(system.Trash.GetIdArrayOfArea("VIEW"));

            param.Add("SCALE", system.Pref.Scale);
            param.Add("TABLETSPACING", system.Tool.OnScreenLen(2.5));
            param.Add("TABLETSHIFT", system.Tool.OnScreenLen(10));

            param.Add("XRIGHT", bound.Max.X);
            param.Add("UPRIGHT", view.GetBoundary().Min.Y);
            param.Add("LOWRIGHT", view.GetBoundary().Min.Y);
            param.Add("XLEFT", bound.Min.X);
            param.Add("UPLEFT", view.GetBoundary().Min.Y);
            param.Add("LOWLEFT", view.GetBoundary().Min.Y);

            viewDescriptions = system.Rcad.DescriptionManager(param, "VIEW");
        }
        #endregion


        #region Create description to bars
        /// <summary>
        /// Adds the position descriptions for main bars, dowels, stirrups, the vertical stirrup
        /// distributions and the point distribution in the section. It numbers positions upward
        /// from positionNumber and records each under a key in positions. The return value is the
        /// next unused number: with a bar, a dowel and one shared stirrup starting at 1 it returns
        /// 4.
        /// </summary>
        private int CreateDescriptions(int positionNumber, //Current position for number
            ref SortedList positions)
        {
            double spacing = system.Tool.OnScreenLen(2.5);
            bool isDoubleOpen = (columnParam.Placement == ArrangementKind.DoubleOpen);

            SortedList param = new SortedList();

            // Longitudinal bars
            param.Clear();
            param.Add("ID", bars[barIndex].ID);
            param.Add("SEGMENTNUMBER", 0);
            param.Add("SEGMENTPOSITION", 0.25);
            param.Add("PLACEMENT", ESide.TOP_RIGHT);
            param.Add("BENDING", system.Tool.OnScreenLen(5));
            param.Add("NEGATIVESIDE", false);
            param.Add("POSITIONCOUNT", true);
            param.Add("POSITIONNUMBER", positionNumber);
            param.Add("TEXTPOSITION", 3);
            param.Add("DIAMETERHAVE", true);
            param.Add("BARNUMHAVE", true);

            viewDescriptions.Create(EDescObj.BAR, param);

            // similar bars
            positions.Add("BAR", positionNumber++);
            // BarId holds only the described bar's id.
            tableData[0].BarId = new int[1]; // No similar bars
            tableData[0].BarId[0] = (int)bars[barIndex].ID;

            // dowel
            if (dowels != null)
            {
                param.Clear();
                param.Add("ID", dowels[dowelIndex].ID);
                param.Add("SEGMENTNUMBER", 0);
                param.Add("SEGMENTPOSITION", 0.25);
                param.Add("PLACEMENT", ESide.TOP_RIGHT);
                param.Add("BENDING", system.Tool.OnScreenLen(5));
                param.Add("POSITIONCOUNT", true);
                param.Add("POSITIONNUMBER", positionNumber);
                param.Add("TEXTPOSITION", 3);
                param.Add("DIAMETERHAVE", true);
                param.Add("BARNUMHAVE", true);
                // The dowel count is forced to the number of lap bar shapes, not counted from the
                // drawing.
                param.Add("BARNUM", reinforcement.LapBarShapes.Length);
                param.Add("FORCENUM", true);

                viewDescriptions.Create(EDescObj.BAR, param);

                // end of dowel bars
                positions.Add("DOWEL", positionNumber++);
            }

            // Stirrups
            tableData[0].StirId = new int[1];
            // A round column has one stirrup description of the round type on stirrups[0].
            if (columnParam.SectionType == RoundSection) // Round column
            {
                param.Clear();
                param.Add("ID", stirrups[0].ID);
                param.Add("ANGLE", -60);
                param.Add("PLACEMENT", ESide.BOTTOM_RIGHT);
                param.Add("BENDING", system.Tool.OnScreenLen(5));
                param.Add("POSITIONCOUNT", true);
                param.Add("POSITIONNUMBER", positionNumber);
                param.Add("TEXTPOSITION", 3);
                param.Add("DIAMETERHAVE", true);
                param.Add("BARNUMHAVE", true);

                sectionDescriptions.Create(EDescObj.ROUNDBAR, param);

                positions.Add("STIRRUP", positionNumber++);
                tableData[0].StirId[0] = (int)stirrups[0].ID;
            }
            else if (columnParam.SectionType == RectangularSection)
            {
                // Single placements describe only stirrups[0], on segment 2.
                if (columnParam.Placement == ArrangementKind.SingleRectangular ||
                    columnParam.Placement == ArrangementKind.SingleOpen)
                {
                    param.Clear();
                    param.Add("ID", stirrups[0].ID);
                    param.Add("SEGMENTNUMBER", 2);
                    param.Add("SEGMENTPOSITION", 0.25);
                    param.Add("PLACEMENT", ESide.BOTTOM_RIGHT);
                    param.Add("BENDING", system.Tool.OnScreenLen(5));
                    param.Add("NEGATIVESIDE", false);
                    param.Add("POSITIONCOUNT", true);
                    param.Add("POSITIONNUMBER", positionNumber);
                    param.Add("TEXTPOSITION", 3);
                    param.Add("DIAMETERHAVE", true);
                    param.Add("BARNUMHAVE", true);

                    sectionDescriptions.Create(EDescObj.BAR, param);

                    positions.Add("STIRRUP", positionNumber++);
                    tableData[0].StirId[0] = (int)stirrups[0].ID;
                }
                else // individual description
                {
                    // Double placements describe every stirrup under one shared position number.
                    // Order is reversed unless DoubleOpen. The first description shows no count,
                    // and later ones force the count of the first distribution; StirId takes the
                    // id of the last forced one.
                    for (int i = 0; i < stirrups.Length; i++)
                    {
                        param.Clear();
                        param.Add("ID", stirrups[isDoubleOpen ?
                            i : stirrups.Length - 1 - i].ID);
                        param.Add("SEGMENTNUMBER", isDoubleOpen ? 1 : 2);
                        param.Add("SEGMENTPOSITION",
                            i == 0 ?
                            isDoubleOpen ? 0.6 : 0.25 : 0.75);
                        param.Add("PLACEMENT", ESide.BOTTOM_RIGHT);
                        param.Add("BENDING", system.Tool.OnScreenLen(5));
                        param.Add("NEGATIVESIDE", false);
                        param.Add("POSITIONCOUNT", true);
                        param.Add("POSITIONNUMBER", positionNumber);
                        param.Add("TEXTPOSITION", 3);
                        param.Add("DIAMETERHAVE", true);
                        param.Add("BARNUMHAVE", true);
                        param.Add("BARNUM",
                            i == 0 ? 0 : stirrupDistributions[0].Count());
                        param.Add("FORCENUM",
                            !(i == 0));

                        sectionDescriptions.Create(EDescObj.BAR, param);

                        if ((bool)param["FORCENUM"])
                            tableData[0].StirId[0] = (int)(long)param["ID"];
                    }
                    positions.Add("STIRRUP", positionNumber++);
                }
            }
            else if (columnParam.SectionType == LShapedSection)
            {
                // L and T shapes give each stirrup its own position under STIRRUP0, STIRRUP1 and
                // so on; StirId ends with the last stirrup's id.
                for (int i = 0; i < stirrups.Length; i++)
                {
                    param.Clear();
                    param.Add("ID", stirrups[i].ID);
                    param.Add("SEGMENTNUMBER", 0);
                    param.Add("SEGMENTPOSITION",
                        i == 0 ? 0.35 : 0.15);
                    param.Add("PLACEMENT",
                        i == 0 ? ESide.BOTTOM : ESide.LEFT);
                    param.Add("BENDING", system.Tool.OnScreenLen(5));
                    param.Add("NEGATIVESIDE", false);
                    param.Add("POSITIONCOUNT", true);
                    param.Add("POSITIONNUMBER", positionNumber);
                    param.Add("TEXTPOSITION", 3);
                    param.Add("DIAMETERHAVE", true);
                    param.Add("BARNUMHAVE", true);

                    sectionDescriptions.Create(EDescObj.BAR, param);

                    positions.Add("STIRRUP" + i.ToString(), positionNumber++);
                    tableData[0].StirId[0] = (int)stirrups[i].ID;
                }
            }
            else if (columnParam.SectionType == TShapedSection)
            {
                for (int i = 0; i < stirrups.Length; i++)
                {
                    param.Clear();
                    param.Add("ID", stirrups[i].ID);
                    param.Add("SEGMENTNUMBER",
                        i == 0 ? 0 : 3);
                    param.Add("SEGMENTPOSITION",
                        i == 0 ? 0.30 : 0.8);
                    param.Add("PLACEMENT",
                        i == 0 ? ESide.LEFT : ESide.BOTTOM);
                    param.Add("BENDING", system.Tool.OnScreenLen(5));
                    param.Add("NEGATIVESIDE", false);
                    param.Add("POSITIONCOUNT", true);
                    param.Add("POSITIONNUMBER", positionNumber);
                    param.Add("TEXTPOSITION", 3);
                    param.Add("DIAMETERHAVE", true);
                    param.Add("BARNUMHAVE", true);

                    sectionDescriptions.Create(EDescObj.BAR, param);

                    positions.Add("STIRRUP" + i.ToString(), positionNumber++);
                    tableData[0].StirId[0] = (int)stirrups[i].ID;
                }
            }

            // Create descriptions
            tableData[0].StirType = new int[1]; // just for desription
            tableData[0].StirType[0] = (int)columnParam.Placement;

            // Vertical distribution texts are skipped for springs, and for rectangular sections
            // only the first distribution gets one.
            if (stirrupDistributions != null && !useSpring)
            // Add only vertical distribution
            {
                for (int i = 0; i < stirrupDistributions.Length; i++)
                {
                    if (columnParam.SectionType == RectangularSection && i > 0) break;

                    param.Clear();
                    param.Add("ID", stirrupDistributions[i].ID);
                    param.Add("PLACEMENT", ESide.TOP_LEFT);
                    param.Add("STARTPOINT", view.GetBoundary().Min);

                    RCADPoint endPoint =
                        new RCADPoint(
                        view.GetBoundary().Min +
                        new RCADPoint(0, view.GetHeight(), 0));
                    // end to side bar
                    if (i > 0)
                    {
                        // Later distributions are shifted left by the section manager's
                        // DISTRIBUTION distance plus one spacing.
                        param.Add("ENDPOINT", endPoint);
                        param.Add("FORCESHIFT", true);
                        param.Add("SHIFTVECTOR",
                            new RCADVector(-sectionDescriptions.GetDist("DISTRIBUTION") - spacing, 0, 0));
                    }
                    else
                    {
                        // The first text's end point is raised by the same amount when there are
                        // several distributions.
                        if (stirrupDistributions.Length > 1)
                            endPoint += new RCADPoint(0,
                                spacing + sectionDescriptions.GetDist("DISTRIBUTION"), 0);
                        param.Add("ENDPOINT", endPoint);
                    }

                    param.Add("STYLE", 0);
                    
                    param.Add("POSITIONCOUNT", true);
                    if (columnParam.SectionType == LShapedSection ||
                        columnParam.SectionType == TShapedSection) // Bent columns
                    {
                        param.Add("POSITIONNUMBER", (int)positions["STIRRUP" + i.ToString()]);
                    }
                    else
                    {
                        param.Add("POSITIONNUMBER", (int)positions["STIRRUP"]);
                    }
                    param.Add("TEXTPOSITION", -1);
                    param.Add("DIAMETERHAVE", true);
                    param.Add("BARNUMHAVE", true);

                    viewDescriptions.Create(EDescObj.VERTICALDISTRIBUTION, param);
                }
            }
            // indirect longitudinal bars arrow
            param.Clear();
            // Arrow text for the section bar points, starting one screen unit right of the first
            // point at the section's top and pointing to the points on the top side.
            param.Add("ID", barDistribution.ID);
            param.Add("PLACEMENT", ESide.TOP_RIGHT);
            param.Add("BENDING", system.Tool.OnScreenLen(5));
            param.Add("STARTPOINT",
                new RCADPoint(barDistribution.Points[0].X + system.Tool.OnScreenLen(1),
                    section.GetBoundary().Max.Y,
                    section.GetBoundary().Max.Z));
            param.Add("POSITIONCOUNT", true);
            param.Add("POSITIONNUMBER", (int)positions["BAR"]);
            param.Add("TEXTPOSITION", 3);
            param.Add("DIAMETERHAVE", true);
            param.Add("BARNUMHAVE", true);

            param.Add("STYLE", 3);
            param.Add("ORIENTATION", EDescDirection.HORIZONTAL);
            param.Add("ARROWPOINTS",
                barDistribution.Points.SideIdx(ESide.TOP));

            sectionDescriptions.Create(EDescObj.POINTDISTRIBUTION, param);

            // Current Position
            return positionNumber;
        }

        #endregion
        #endregion


        #region Table
        /// <summary>
        /// Draws the reinforcement table offset to the right of the VIEW area's top-right corner.
        /// Without an element it is a bar table for the range barStart-stirrupStart, such as "1-4".
        /// With an element it is a column table for the element product and a bar-element table
        /// otherwise, tied to that element.
        /// </summary>
        private void CreateTable(double offset, // table offset 
            int barStart, // bar name numbers start
            int stirrupStart, // stirrup name numbers start
            int elementId // created element
            )
        {
            SortedList param = new SortedList();

            RCADPoint point = (system.Tool.Boundary(system.Trash.GetIdArrayOfArea("VIEW"))).Max +
                new RCADPoint(offset, 0, 0);

            param.Add("POINT", point);

            ERnfTable tableType = ERnfTable.BAR;
            if (drawingData.AddElem && elementId != 0)
                tableType = (isElementProduct ?
                    ERnfTable.COLUMN : ERnfTable.BAR_ELEMENT);
            param.Add("TYPE", tableType);

            if (tableType == ERnfTable.BAR) // Bar
            {
                // A bar table is refreshed unless the LocalTable preference is set; a column table
                // is always refreshed.
                param.Add("REFRESH", !system.Pref.RBCR.LocalTable);
                param.Add("RANGE",
                    barStart.ToString() + "-" + stirrupStart.ToString());
            }
            else if (tableType == ERnfTable.COLUMN) // Column
            {
                if (elementId != 0)
                    param.Add("OBJECTS",
                        new long[] { elementId });
                param.Add("REFRESH", true);
            }
            else if (tableType == ERnfTable.BAR_ELEMENT) // Bar element
            {
                if (elementId != 0)
                    param.Add("OBJECTS",
                        new long[] { elementId });
                param.Add("REFRESH", !system.Pref.RBCR.LocalTable);
            }

            table = system.Rcad.Table(param, "TABLE");
            table.DrawEntity();
        }

        #endregion


        #region Generall view (element)
        /// <summary>
        /// Draws the title above the view: the given name when ElementName is not empty, and a
        /// labelled quantity line when the quantity is positive. If the first block throws, the
        /// lines are rebuilt from name with the bare quantity. The text is centred on the view and
        /// placed 37.5 plus offset above the VIEW area, at size 75 times the scale factor.
        /// </summary>
        private void DrawTitle(string name,
            double offset)
        {
            ArrayList lines = new ArrayList();

            // Reinforcement object name
            try
            {
                if (drawingData.ElementName.Length > 0)
                {
                    lines.Add(name);
                }

                // Add reinforcement object quantity
                if (drawingData.ElementQuantity > 0)
                {
                    lines.Add(RCADTXT.INFObjNumCol + drawingData.ElementQuantity.ToString());
                }
            }
            catch
            {
                lines.Clear();
                if (name.Length > 0)
                {
                    lines.Add(name);
                }

                // Add reinforcement object quantity
                if (drawingData.ElementQuantity > 0)
                {
                    lines.Add(drawingData.ElementQuantity.ToString());
                }
            }

            RCADBoundary viewBound =
                system.Tool.Boundary(system.Trash.GetIdArrayOfArea("VIEW"));

            RCADPoint point = new RCADPoint(
                view.GetBoundary().Min.X +
                0.5 * view.GetWidth(),

                viewBound.Max.Y +
                37.5 + offset,

                viewBound.Max.Z);

            SortedList param = new SortedList();
            param.Add("TEXT", (string[])lines.ToArray(typeof(string)));
            param.Add("POINT", point);
            param.Add(
                "SIZE", 75 * system.Pref.ScaleFactor);
            param.Add("FONT", "Arial");
            param.Add("COLOR", TitleColor);

            title = system.Acad.Text(param, "VIEW");
            title.DrawEntities();
        }

        #endregion


        #region Final step
        /// <summary>
        /// Moves everything in the SECTION area so its top sits offset below the VIEW area's
        /// bottom: view bottom 1000, section top 1200 and offset 15 give a shift of -215.
        /// </summary>
        private void MoveSection(double offset)
        {
            RCADBoundary viewBound =
                system.Tool.Boundary(system.Trash.GetIdArrayOfArea("VIEW"));

            long[] sectionIds = system.Trash.GetIdArrayOfArea("SECTION");
            RCADBoundary sectionBound =
                system.Tool.Boundary(sectionIds);

            RCADVector shift = new RCADVector(0,
                viewBound.Min.Y - sectionBound.Max.Y - offset, 0);

            system.Tool.MoveObject(sectionIds, shift);
        }
        #endregion


        #region Reinforcement table
        /// <summary>
        /// Creates a named element with the truncated quantity and returns its id, or 0 when none
        /// was created, in which case nothing else is done. Table data is written only with
        /// reinforcement. Every id already drawn is added as a member, which leaves out the table
        /// drawn after this call.
        /// </summary>
        private int CreateElement(string elementName,
            string tableName)
        {
            int elementId = system.Tool.engine.CreateNamedElement(elementName, (int)drawingData.ElementQuantity);
            if (elementId == 0)
                return elementId;

            SortedList param = new SortedList();
            param.Add("TYPE", ERnfTable.COLUMN);
            // Additional data 
            tableData[0].Name = tableName;
            tableData[0].Quantity = (int)drawingData.ElementQuantity;
            param.Add("ADD_DATA", tableData);

            if (hasReinforcement) // Have reinforcement (not only table)
            {
                system.Tool.engine.WriteTableData(elementId, param);
            }
            // Draw advanced object description
            system.Tool.engine.CreateGroupFromElements(new int[] { elementId });
            // Delete simple objects
            system.Tool.engine.AddMembers(elementId, system.Trash.GetAllIds());

            return elementId;
        }
        #endregion


#region Auxiliary Structures

        /// <summary>
        /// The same position keys that CreateDescriptions and the pulled-bar methods write as
        /// literals.
        /// </summary>
        private struct BarKeys
        {
            public const string BarKey = "BAR";
            public const string DowelKey = "DOWEL";
            public const string StirrupKey = "STIRRUP";
        }


        /// <summary>
        /// The same area names used as literals throughout the drawing methods.
        /// </summary>
        private struct ViewKeys
        {
			public const string SectionKey = "SECTION";
			public const string ViewKey = "VIEW";
			public const string TableKey = "TABLE";
        }

        /// <summary>
        /// The keys the constructor reads from its parameter list.
        /// </summary>
        public struct ParamKeys
        {
            // Data item names for saving into database
            public const string ColumnParamKey = "COLPARAM";
            public const string ReinforcementParamKey = "REINFORCEMENT";
            public const string BarParamKey = "BARPARAM";
            public const string DrawingDataKey = "DRAWINGDATA";
        }


#endregion
    }
}
