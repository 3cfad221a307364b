/*
 * Builds a reinforcement drawing of one wall from the parameter list handed to the constructor: a
 * front view with the formwork outline and openings, one plan strip above it, and one
 * cross-section strip per entry of the sections list to its right. Draw runs a fixed sequence:
 * formwork and view frames, bar entities, their distributions, axes, dimensions and level mark,
 * description managers, position labels, optional pulled-bar details, the caption, an optional
 * named element, the final layout of the views and the bar table. Every entity is registered under
 * an area name (VIEW, PLANi, SECTIONi), so later steps can measure or move a whole view by
 * querying rcad.Trash for that area. Fields carry state between steps: translation vectors map
 * model coordinates into each view, and the bar entity, distribution and position-number arrays
 * filled by one step are read by later ones, so the order of calls inside Draw must be kept.
 */
namespace REX.DReinfWall
{
    using System;
    using System.Text;
    using System.Collections;
    using System.Collections.Generic;
    using Rcad.Common;
    using Rcad.Common.Acad;
    using Rcad.Common.Reinforcement;
    using Autodesk.REX.Common;
    using RebarShapeModel;
    using ElementModels;
    using ProfileData;
    using App.Models;
    using BarShapes;
    using DrawingElements;
    using RebarShapes;
    using RebarLayouts;
    using RunStates;
    using Visibility;
    using RebarConversion2;
    using RebarEntities;
    using SelrozoElements;

    /// <summary>
    /// Single-use drawing builder: construct it with the parameter list, then call Draw once. Most
    /// fields are only valid after the step of Draw that fills them.
    /// </summary>
    public class RCADDrawWall
    {
        /// <summary>
        /// Passed to OnScreenLen in Draw to get dyView, the base gap from which the spacing of
        /// views, pulled bars and the table origin is derived.
        /// </summary>
        private const int DELTA = 5;
        private const int LITDELTA = 5;

        private const bool showTablentInfo = false;

        /// <summary>
        /// Drawing system through which every entity is created (rcad.Acad for plain geometry,
        /// rcad.Rcad for reinforcement objects) and through whose Trash entities are looked up by
        /// area name.
        /// </summary>
        private RCADSystem rcad;
        private IREXProgress progress;

        /// <summary>
        /// Inputs taken from the constructor's SortedList: wall geometry and openings, the
        /// reinforcement groups to draw, drawing options and the bar database indexed by the Phase
        /// or Flags value of each bar.
        /// </summary>
        private RebarShapeData geomParam;
        private ElementSet2 steelParam;
        private ProfileCollections matRnfWallData;
        private REX.Drawing.RCADDrawingData drawingData;
        private RCAD_DB_Bar[] dataBarArr;

        /// <summary>
        /// modelUnit is fixed to millimetres in the constructor; unit is the unit of the incoming
        /// geometry, so every coordinate goes through rcad.Pref.Convert(value, unit, modelUnit)
        /// before use.
        /// </summary>
        private EUnit modelUnit;
        private EUnit unit;
        /// <summary>
        /// Base on-screen gap in drawing units, set at the start of Draw and multiplied for plan
        /// and section spacing, pulled-bar distance, caption offset and table gap.
        /// </summary>
        private double dyView;
        private RCADRnfTable barTable;
        private RCADText caption;
        /// <summary>
        /// Description managers hold the label strips: barManagerArr is indexed [plan][strip across
        /// the plan width], topManagerArr has one entry per section, rightManagerArr holds the
        /// strips across the front view.
        /// </summary>
        private RCADDescriptionManager[][] barManagerArr;
        private RCADDescriptionManager[] topManagerArr;
        private RCADDescriptionManager[] rightManagerArr;
        /// <summary>
        /// On-screen lengths set in FormTablePoints and reused as spacing when description labels
        /// and their distribution leaders are placed.
        /// </summary>
        private double  dyPulling;
        private double  dyDistributionPlan;
        private double xDistributionSection;
        private double zDistributionPlan;
        private double wallWidth;
        private double viewHeight;
        private double dxView;
        /// <summary>
        /// strToWrite is the number of section views (taken from the sections list, or 1 when that
        /// list is null); elevCount is the number of plan views and is set to 1 in FormPoints.
        /// </summary>
        private int strToWrite;
        private int elevCount;
        /// <summary>
        /// The wall is always drawn with its outline's lower-left corner at this origin (0,0,0);
        /// plans and sections are placed relative to it.
        /// </summary>
        private RCADPoint ptWallOrg;
        private RCADPoint[] ptSectionOrgArr;
        private RCADPoint[] ptPlanOrgArr;
        /// <summary>
        /// Wall outline converted to model units; its Min and Max points supply the X range, height
        /// range and depth (Z) used to build plan and section frames.
        /// </summary>
        private RCADPointArray wBounds;
        private RCADPointArray[] planBoundsArr;
        private RCADPointArray[] sectionBoundsArr;
        /// <summary>
        /// Translation vectors from model coordinates into the front view, each plan and each
        /// section; adding one to a converted point array places it in that view.
        /// </summary>
        private RCADVector wallToView;
        private RCADVector[] planToViewArr;
        private RCADVector[] sectionToViewArr;
        private RCADPolyline[] planPolyArr;
        private RCADPolyline[] sectionPolyArr;
        private RCADFormwork formwork;
        private RCADBoundary boundView;
        /// <summary>
        /// Bar entities indexed the same way as the matching matRnfWallData lists; a slot stays
        /// null where the source entry is null, and later loops test both.
        /// </summary>
        private RCADRnfBarEntity[] horPlusArr;
        private RCADRnfBarEntity[] horMinusArr;
        private RCADRnfBarEntity[] edgeBarArr;
        private RCADRnfBarEntity[][] barEntityArr;
        /// <summary>
        /// Position numbers assigned in FormBarDistributionTable and read when distributions and
        /// pulled bars are labelled; verPosArr holds the one shared number per vertical group drawn
        /// in the front view.
        /// </summary>
        private int[] horPlusPosArr;
        private int[] horMinusPosArr;
        private int[] edgePosArr;
        private int[] verPosArr;
        private int[][] barPosArr;
        /// <summary>
        /// Distribution objects created in FormBarDistribution; horPlusDistrSection holds, per
        /// outer group, one point distribution per section index of that group.
        /// </summary>
        private RCADRnfDistrLinearZone[] horPlusDistr;
        private RCADRnfDistrLinearZone[] horMinusDistr;
        private RCADRnfDistrLinearZone[][] barBlankArr;
        private RCADRnfDistrPtFreeBar[] edgeDistr;
        private RCADRnfDistrPtFreeBar[] barDistrPlanArr;
        private RCADRnfDistrPtFreeBar[][] horPlusDistrSection;

        /// <summary>
        /// Reads all inputs from listpar by the ParameterKeys strings; a missing key leaves the
        /// field null and an entry of another type throws InvalidCastException at the cast.
        /// </summary>
        public RCADDrawWall(RCADSystem sys, SortedList listpar, EUnit unit, EUnit massunit, REX.Common.REXExtensionObject ext)
        {
            rcad = sys;

            this.unit = unit;
            modelUnit = EUnit.MM;
            // The user unit is switched to the model unit before anything is drawn, while the
            // store keeps the caller's length and mass units for the bar table.
            rcad.Pref.Unit.User = modelUnit;
            rcad.Database.GetStore().Unit = unit;
            rcad.Database.GetStore().MassUnit = massunit;

            geomParam = (RebarShapeData)listpar[ParameterKeys.RNF_WALL_GEOM_PARAM];
            steelParam = (ElementSet2)listpar[ParameterKeys.RNF_WALL_STEEL_ELEM_PARAM];
            matRnfWallData = (ProfileCollections)listpar[ParameterKeys.RNF_WALL];
            drawingData = (REX.Drawing.RCADDrawingData)listpar[ParameterKeys.RCAD_DRAWING_DATA];
            dataBarArr = (RCAD_DB_Bar[])listpar[ParameterKeys.RCAD_DB_BAR_ARR];

            // Must run after drawingData is read, because the step count depends on its AddElem
            // and DrawPulledBars flags.
            this.SET_PROGRESS(ext.ThisExtension.System.SystemBase.Tools.Prograss);
        }

        /// <summary>
        /// Sets the total number of progress steps so it matches the number of ProgressStep calls
        /// Draw will make.
        /// </summary>
        private void SET_PROGRESS(IREXProgress Prograss)
        {
            // Draw always makes ten ProgressStep calls; one more is made when a named element is
            // added and one more for the pulled bars. With both options on the total is 12.
            int c = 10;
            progress = Prograss;
            if (drawingData.AddElem) c++;
            if (drawingData.DrawPulledBars != false) c++;
            progress.Steps = c;
        }

        /// <summary>
        /// Advances the shared progress indicator with the localized text for a step number; Draw
        /// calls it by number, and step 7 is used twice.
        /// </summary>
        public void ProgressStep(int stepnum)
        {
            try
            {
                // Numbers outside 1–15 fall through to default and do not advance the indicator,
                // so the count set in SET_PROGRESS would no longer be reached.
                switch(stepnum)
                {
                    case 1:
                        progress.Step(RCADTXT.STEPFormwork);
                        break;
                    case 2:
                        progress.Step(RCADTXT.STEPStirrups);
                        break;
                    case 3:
                        progress.Step(RCADTXT.STEPDistributionStirrups);
                        break;
                    case 4:
                        progress.Step(RCADTXT.STEPBarMain);
                        break;
                    case 5:
                        progress.Step(RCADTXT.STEPBarDowels);
                        break;
                    case 6:
                        progress.Step(RCADTXT.STEPDistributionMain);
                        break;
                    case 7:
                        progress.Step(RCADTXT.STEPDimensions);
                        break;
                    case 8:
                        progress.Step(RCADTXT.STEPInitDescriptionManager);
                        break;
                    case 9:
                        progress.Step(RCADTXT.STEPDescriptions);
                        break;
                    case 10:
                        progress.Step(RCADTXT.STEPTable);
                        break;
                    case 11:
                        progress.Step(RCADTXT.STEPArrange);
                        break;
                    case 12:
                        progress.Step(RCADTXT.STEPOnScreenPosition);
                        break;
                    case 13:
                        progress.Step(RCADTXT.STEPPulledBars);
                        break;
                    case 14:
                        progress.Step(RCADTXT.STEPElement);
                        break;
                    case 15:
                        progress.Step(RCADTXT.STEPDistributionDowels);
                        break;
                    default:
                        break;
                }
            }
            catch
            {
                // If reading a resource text throws, the indicator is still advanced with a fixed
                // text so the step count stays in step with Draw.
                progress.Step("Resources error!");
            }
        }

        //============================================================================
        public void Draw()
        {
            // The bar list must be in the store before any bar is created, since bars and the
            // final table read diameter and steel from it.
            rcad.Database.GetStore().SetBarList(dataBarArr);

            // ElementQuantity of zero or less is raised to 1, so the multiplier is at least 1.
            rcad.Rcad.PositionMultiplier = Math.Max(drawingData.ElementQuantity, 1);

            // Read before any description is created: the positions given out during this drawing
            // start here and the table range in FormCaption begins with it.
            int firstPos = rcad.Rcad.GetPositionNumber();

            // OnScreenLen turns the DELTA value into drawing units, so dyView depends on the
            // current view scale.
            dyView = rcad.Tool.OnScreenLen(DELTA);

            this.ProgressStep(1);
            FormPoints();
            // Zooms onto the formwork just drawn; later OnScreenLen calls in the other steps are
            // taken after this zoom.
            this.rcad.Tool.ZoomCurrent();

            this.ProgressStep(4);
            // Bars must exist before distributions, because every distribution is attached to a
            // bar entity ID.
            DrawBar();

            this.ProgressStep(6);
            FormBarDistribution();
            
            this.ProgressStep(7);
            // Axes, vertical dimensions and the level mark are drawn before FindViewBounds so that
            // the measured front-view extent includes them.
            DrawAxis();
            DrawVerticalDimensions();
            DrawLevel();

            this.ProgressStep(8);

            RCADSymbolSection sectionDirector = new RCADSymbolSection(rcad);

            // boundView is the front-view extent including a temporary section symbol of label
            // text size, so the right-hand description strips clear the symbols drawn later.
            boundView = FindViewBounds(2.0 * rcad.Pref.Symbol.SectTxtSize);

            // Creates all description managers; every description step below writes into them.
            FormTablePoints();

            this.ProgressStep(9);
            // Assigns position numbers and creates bar labels; the distribution labels that follow
            // read the position arrays filled here, so the two calls cannot be swapped. lastPan is
            // the last number given out.
            int lastPan = FormBarDistributionTable(firstPos);

            FormFreeBarDistributionTable();

            this.ProgressStep(7);
            // Horizontal dimensions are added only after the labels, then the section cut symbols
            // are drawn in the front view.
            DrawHorizontalDimensions();
            this.DrawSectionTextOrigin(2.0 * rcad.Pref.Symbol.SectTxtSize);

            // Only an explicit true draws pulled bars; the gap between a pulled bar and its view
            // is twice dyView.
            if (drawingData.DrawPulledBars == true)
            {
                this.ProgressStep(13);
                double dySideDistance = 2.0 * dyView;

                this.DrawPullBar(dySideDistance);
            }

            double extraLy = 3.0 * dyView;
            string elemName = drawingData.ElementName;
            // When a named element is created its name is made unique first, and the same name is
            // shown in the caption.
            if (drawingData.AddElem) elemName = rcad.Tool.engine.MakeUniqueName(elemName);
            this.FormAdditionalTextForCaption(elemName, extraLy);

            int indexElement = 0;
            // An index of 0 means no element was created; FormCaption then falls back to a table
            // over the position range.
            if (drawingData.AddElem)
            {
                this.ProgressStep(14);
                indexElement = this.SaveBdToAC(elemName);
            }

            this.ProgressStep(11);
            RCADPoint tableOrg;
            // Moves sections and plans into their final places and returns the table origin, so it
            // must run after everything in those areas is drawn.
            FormInformationAboutTables(5.0 * dyView, out tableOrg);

            this.ProgressStep(10);
            // The table is created last, after the layout, at the origin returned above.
            FormCaption(tableOrg, firstPos, lastPan, indexElement);
            this.ProgressStep(12);
        }

        //-------------------------------------------------------------
        private void FormPoints()
        {
            // Only one plan view is built; strToWrite gives one section per entry of the sections
            // list.
            elevCount = 1;
            strToWrite = (matRnfWallData.sections != null) ? matRnfWallData.sections.Count : 1;

            CalcWallPoints();

            // The formwork extent drawn by CalcWallPoints gives the front view size; dxView places
            // the sections to its right and viewHeight places the plan above it.
            dxView = formwork.GetWidth();
            viewHeight = formwork.GetHeight();

            // geomParam.Spacing is used as the depth of the wall across the plan and section
            // frames: half of it is laid out on each side of the wall line.
            wallWidth = rcad.Pref.Convert(geomParam.Spacing, unit, modelUnit);

            FormViewPoints();
            FormSectionPoints();
        }

        //-------------------------------------------------------------
        private void CalcWallPoints()
        {
            // CalcWallPoints draws the outer outline and each opening as formwork polylines in the
            // VIEW area, shifted so the outline starts at the origin.
            ptWallOrg = new RCADPoint(0, 0, 0);

            // Outline points are converted to model units before any offset is computed.
            wBounds = new RCADPointArray(rcad.Pref.Convert(geomParam.Coordinates, unit, modelUnit));

            // When IsClosed is false the outline order is reversed; for openings the rule is
            // applied with the per-segment Flags instead.
            if (geomParam.IsClosed == false)
                wBounds.Reverse();

            // A copy is closed by repeating its first point, so the drawn polyline ends where it
            // started while wBounds keeps the open list.
            RCADPointArray tmpBounds = new RCADPointArray(wBounds);
            tmpBounds.Add(tmpBounds[0]);

            // Vector from the outline's minimum corner to the origin. Example: Min (1000, 200, 0)
            // gives (-1000, -200, 0), so adding it puts that corner at (0, 0, 0).
            wallToView = new RCADVector(tmpBounds.Min, ptWallOrg);

            // AddVal adds the vector to every point of the array, moving the whole outline into
            // the front view.
            tmpBounds.AddVal(wallToView.ToPoint());
            formwork = new RCADFormwork(rcad, "VIEW");
            formwork.AddPolyline(tmpBounds);

            // Each opening polyline is moved by the same wallToView vector, so openings keep their
            // position relative to the outline.
            if (geomParam.Segments != null)
            {
                for (int i = 0; i < geomParam.Segments.Length; i++)
                {
                    tmpBounds = new RCADPointArray(rcad.Pref.Convert
                        (geomParam.Segments[i], unit, modelUnit));

                    // An opening is reversed when its flag is false, then closed like the outline.
                    if (geomParam.Flags[i] == false)
                        tmpBounds.Reverse();
                    tmpBounds.Add(tmpBounds[0]);

                    tmpBounds.AddVal(wallToView.ToPoint());
                    formwork.AddPolyline(tmpBounds);
                }
            }

            // The formwork keeps the IDs of the outline and openings in that order; the dimension
            // methods rely on ID 0 being the outline.
            formwork.DrawEntities();
        }

        //-------------------------------------------------------------
        private void FormViewPoints()
        {
            // FormViewPoints builds the plan frames; all four arrays have elevCount entries and
            // share the same index.
            ptPlanOrgArr = new RCADPoint[elevCount];
            planToViewArr = new RCADVector[elevCount];
            planBoundsArr = new RCADPointArray[elevCount];
            planPolyArr = new RCADPolyline[elevCount];

            RCADPointArray tmpBounds = new RCADPointArray();

            // Plan rectangle: X runs along the wall from wBounds Min.X to Max.X and Y is the wall
            // depth, wBounds Z plus or minus half of wallWidth.
            tmpBounds.Add(new RCADPoint(wBounds.Min.X, wBounds.Min.Z - 0.5 * wallWidth, 0));
            tmpBounds.Add(new RCADPoint(wBounds.Min.X, wBounds.Min.Z + 0.5 * wallWidth, 0));
            tmpBounds.Add(new RCADPoint(wBounds.Max.X, wBounds.Max.Z + 0.5 * wallWidth, 0));
            tmpBounds.Add(new RCADPoint(wBounds.Max.X, wBounds.Max.Z - 0.5 * wallWidth, 0));
            tmpBounds.Add(tmpBounds[0]);

            for (int i = 0; i < elevCount; i++)
            {
                // Each plan is stacked above the front view. Example: viewHeight 3000, dyView 20,
                // i 0 gives Y = 3000 + 0 + 200 = 3200.
                ptPlanOrgArr[i] = new RCADPoint(ptWallOrg +
                    new RCADPoint(0, viewHeight + i * wallWidth +
                    10 * (i + 1) * dyView, 0));
                // The vector moves the rectangle's minimum corner onto the plan origin;
                // CreateBarAccordingToTool and AddPlanBarStart reuse it for bars in this plan.
                planToViewArr[i] = new RCADVector(tmpBounds.Min, ptPlanOrgArr[i]);

                planBoundsArr[i] = new RCADPointArray(tmpBounds);
                planBoundsArr[i].AddVal(planToViewArr[i].ToPoint());

                // The polyline is registered in area PLANi, the name by which later steps find
                // everything that belongs to this plan.
                planPolyArr[i] = rcad.Acad.Polyline(planBoundsArr[i],
                    "PLAN" + i.ToString());
                planPolyArr[i].DrawEntity();
            }
        }

        //-------------------------------------------------------------
        private void FormSectionPoints()
        {
            // FormSectionPoints builds one section frame per entry of the sections list, using the
            // same index as the list.
            ptSectionOrgArr = new RCADPoint[strToWrite];
            sectionToViewArr = new RCADVector[strToWrite];
            sectionBoundsArr = new RCADPointArray[strToWrite];
            sectionPolyArr = new RCADPolyline[strToWrite];

            RCADPointArray tmpBounds = new RCADPointArray();

            // Section rectangle: X is the wall depth (Z plus or minus half of wallWidth) and Y
            // runs over the wall height from wBounds Min.Y to Max.Y.
            tmpBounds.Add(new RCADPoint(wBounds.Min.Z - 0.5 * wallWidth, wBounds.Min.Y, 0));
            tmpBounds.Add(new RCADPoint(wBounds.Max.Z - 0.5 * wallWidth, wBounds.Max.Y, 0));
            tmpBounds.Add(new RCADPoint(wBounds.Max.Z + 0.5 * wallWidth, wBounds.Max.Y, 0));
            tmpBounds.Add(new RCADPoint(wBounds.Min.Z + 0.5 * wallWidth, wBounds.Min.Y, 0));
            tmpBounds.Add(tmpBounds[0]);

            for (int i = 0; i < strToWrite; i++)
            {
                // Sections are placed to the right of the front view. Example: dxView 5000,
                // wallWidth 200, dyView 20 gives X 5200 for i 0 and 5600 for i 1.
                ptSectionOrgArr[i] = new RCADPoint(ptWallOrg + new RCADPoint(
                    dxView + i * wallWidth + 10 * (i + 1) * dyView, 0, 0));
                sectionToViewArr[i] = new RCADVector(tmpBounds.Min, ptSectionOrgArr[i]);

                sectionBoundsArr[i] = new RCADPointArray(tmpBounds);
                sectionBoundsArr[i].AddVal(sectionToViewArr[i].ToPoint());

                sectionPolyArr[i] = rcad.Acad.Polyline(sectionBoundsArr[i], "SECTION" + i.ToString());
                sectionPolyArr[i].DrawEntity();

                // For each opening selected for this section, its top and bottom edges are drawn
                // as lines across the section; the opening is converted but only its Y range is
                // used.
                for (int j = 0; j < matRnfWallData.sections[i].SelectedIndices.Count; j++)
                {
                    int sectionNum = matRnfWallData.sections[i].SelectedIndices[j];
                    RCADPointArray hole =
                        new RCADPointArray(rcad.Pref.Convert(geomParam.Segments[sectionNum],
                        unit, modelUnit));

                    // k 0 draws the opening's top edge and k 1 its bottom edge, both shifted by
                    // the front view's Y offset so they line up with the height scale of the
                    // frame.
                    for (int k = 0; k < 2; k++)
                    {
                        RCADPointArray array = new RCADPointArray();
                        array.Add(new RCADPoint(sectionBoundsArr[i].Min.X,
                            ((k == 0) ? hole.Max.Y : hole.Min.Y) + wallToView.ToPoint().Y, 0));
                        array.Add(new RCADPoint(sectionBoundsArr[i].Max.X,
                            ((k == 0) ? hole.Max.Y : hole.Min.Y) + wallToView.ToPoint().Y, 0));

                        RCADPolyline line = rcad.Acad.Polyline(array, "SECTION" + i.ToString());
                        line.DrawEntity();
                    }
                }
            }
        }

        //-------------------------------------------------------------
        private void DrawSectionTextOrigin(double len)
        {
            // Draws the cut symbol of every section in the front view at the X given by that
            // section's Value, using the same on-screen size as in FindViewBounds.
            double onScreenLen = rcad.Tool.OnScreenLen(len);

            for (int i = 0; i < sectionPolyArr.Length; i++)
            {
                // The symbol line spans the full viewHeight and is tied to section i through
                // CreateSectionSymbol's index.
                CreateSectionSymbol(ptWallOrg + new RCADPoint(rcad.Pref.Convert(
                    matRnfWallData.sections[i].Value, unit, modelUnit), 0, 0),
                    sectionPolyArr[i], i, viewHeight, onScreenLen, true);
            }
        }

        //-------------------------------------------------------------
        private RCADSymbolSection CreateSectionSymbol(RCADPoint pt, RCADPolyline poly, int index, double height, double offset, bool leftPointer)
        {
            // CreateSectionSymbol draws a vertical cut line at pt, extended by offset above height
            // and below zero, with its label placed over section poly, and returns the symbol.
            SortedList param = new SortedList();

            RCADPointArray arr = new RCADPointArray();

            // The line sits offset to the left of pt when leftPointer is true and to the right
            // otherwise; points run top to bottom here.
            arr.Add(pt + new RCADPoint((leftPointer ? -1 : 1) * offset, height + offset, 0));
            arr.Add(pt + new RCADPoint((leftPointer ? -1 : 1) * offset, -offset, 0));

            // For a left pointer the order is flipped so the line runs from bottom to top.
            if (leftPointer) arr.Reverse();

            param.Add("SECTIONPOINTS", arr);

            // The label height is taken from everything already drawn in the section's area, so it
            // lands above that section's content.
            RCADBoundary boundToView = rcad.Tool.Boundary(rcad.Trash.GetIdArrayOfArea("SECTION" + index.ToString()));

            // Label X is the horizontal centre of the section polyline (its right edge minus half
            // its width).
            RCADPoint ptNumber = new RCADPoint(poly.GetBoundary().Max.X -
                0.5 * poly.GetWidth(), boundToView.Max.Y + offset, boundToView.Max.Z);

            param.Add("DESCRIPTIONPOINT", ptNumber);

            // Labels are letters from the index: 0 gives "A", 3 gives "D", 24 gives "Y"; from 25
            // on the text is "A" followed by index minus 25, so 27 gives "A2".
            param.Add("LABEL", (index < 25) ?
                ((char)(65 + index)).ToString() : "A" + (index - 25).ToString());

            // The symbol lives in the VIEW area and is linked to the section's area name.
            RCADSymbolSection dir = rcad.Rcad.Section(param, "VIEW", "SECTION" + index.ToString());
            dir.DrawEntities();

            return dir;
        }

        //-------------------------------------------------------------
        private RCADBoundary FindViewBounds(double len)
        {
            // FindViewBounds measures the VIEW area with a temporary cut symbol for section 0 at
            // the wall origin, then erases that symbol by its ID and returns the measured extent.
            double onScreenLen = rcad.Tool.OnScreenLen(len);

            RCADSymbolSection sectionDir = CreateSectionSymbol(ptWallOrg, sectionPolyArr[0],
                0, viewHeight, onScreenLen, true);

            // Measurement is taken while the temporary symbol exists, so the result covers the
            // space a real symbol needs above and below the wall.
            RCADBoundary tempBoundary = rcad.Tool.Boundary(rcad.Trash.GetIdArrayOfArea("VIEW"));
            rcad.Trash.RemoveAndEraseAll(sectionDir.ID);

            return tempBoundary;
        }

        //-------------------------------------------------------------
        private void DrawBar()
        {
            // Bars are created in this order; the arrays they fill are read by every later step.
            DrawOuterBar();
            DrawInnerHorBar();
            DrawEdgeBar();
            DrawVerBar();
        }

        //-------------------------------------------------------------
        private void DrawOuterBar()
        {
            // DrawOuterBar draws each outer group bar in plan 0 (ESide.TOP), keeping null slots so
            // indices match outerPoints.
            if (matRnfWallData.outerPoints != null)
            {
                horPlusArr = new RCADRnfBarEntity[matRnfWallData.outerPoints.Count];

                for (int i = 0; i < matRnfWallData.outerPoints.Count; i++)
                {
                    if (matRnfWallData.outerPoints[i] != null)
                    {
                        ComputationState bar = matRnfWallData.outerPoints[i];
                        TrajectoryState barObj = ((DrawingElementGroup)bar).Elements[0];
                        // Origin[2] is the depth coordinate; a bar lying on the positive side is
                        // drawn reversed through the reverseBar flag.
                        bool onPositiveY = barObj.Origin[2] > 0;

                        horPlusArr[i] = this.CreateBarAccordingToTool(bar, ESide.TOP, 0, onPositiveY);
                        horPlusArr[i].DrawEntity();
                    }
                }
            }
        }

        //-------------------------------------------------------------
        private void DrawInnerHorBar()
        {
            // DrawInnerHorBar draws inner bars in section views (ESide.RIGHT); the section is
            // chosen by the group's first entry in Indices.
            if (matRnfWallData.innerPoints != null)
            {
                horMinusArr = new RCADRnfBarEntity[matRnfWallData.innerPoints.Count];

                for (int i = 0; i < matRnfWallData.innerPoints.Count; i++)
                {
                    if (matRnfWallData.innerPoints[i] != null)
                    {
                        ComputationState bar = matRnfWallData.innerPoints[i];
                        TrajectoryState barObj = ((DrawingElementGroup)bar).Elements[0];
                        // Bars on the negative depth side are reversed.
                        bool onNegativeY = barObj.Origin[2] < 0;

                        horMinusArr[i] = this.CreateBarAccordingToTool(bar, ESide.RIGHT, bar.Indices[0], onNegativeY);
                        horMinusArr[i].DrawEntity();
                    }
                }
            }
        }

        //-------------------------------------------------------------
        private void DrawEdgeBar()
        {
            // DrawEdgeBar draws corner bars in the section named by their first index, always
            // reversed.
            if (matRnfWallData.cornerPoints != null)
            {
                edgeBarArr = new RCADRnfBarEntity[matRnfWallData.cornerPoints.Count];

                for (int i = 0; i < matRnfWallData.cornerPoints.Count; i++)
                {
                    if (matRnfWallData.cornerPoints[i] != null)
                    {
                        ComputationState bar = matRnfWallData.cornerPoints[i];

                        edgeBarArr[i] = this.CreateBarAccordingToTool(bar, ESide.RIGHT, bar.Indices[0], true);
                        edgeBarArr[i].DrawEntity();
                    }
                }
            }
        }

        //-------------------------------------------------------------
        private void DrawVerBar()
        {
            // DrawVerBar draws vertical groups: Cancelled entries as bars in the front view,
            // Stopped and Completed entries as stirrups in plan 0.
            if (matRnfWallData.pointArrays != null)
            {
                // ldpt is a reference point taken from the group's Completed entry; hdpt is the
                // centre of each front-view bar compared against it.
                RCADPoint ldpt = null;
                RCADPoint hdpt = null;
                RCADPointArray arr = null;

                // Outer index is the group, inner index the entry within the group; both match
                // matRnfWallData.pointArrays.
                barEntityArr = new RCADRnfBarEntity[matRnfWallData.pointArrays.Count][];

                for (int i = 0; i < matRnfWallData.pointArrays.Count; i++)
                {
                    if (matRnfWallData.pointArrays[i] != null)
                    {
                        barEntityArr[i] = new RCADRnfBarEntity[matRnfWallData.pointArrays[i].Length];

                        for (int j = 0; j < matRnfWallData.pointArrays[i].Length; j++)
                        {
                            // First pass only looks for Completed entries; when several exist the
                            // last one wins because ldpt is overwritten.
                            ComputationState ver = matRnfWallData.pointArrays[i][j];

                            if (ver != null && ver.Strategy == RunState.Completed)
                            {
                                // Centre of the bounding box of the first curve's offsets: Min
                                // plus half of each extent.
                                arr = new RCADPointArray(((RebarCurveSet)ver).Curves[0].Offsets);
                                ldpt = arr.Min + 0.5 * new RCADPoint(arr.LenX, arr.LenY, arr.LenZ);
                            }
                        }

                        // Second pass creates the entities, now that ldpt is known.
                        for (int j = 0; j < matRnfWallData.pointArrays[i].Length; j++)
                        {
                            if (matRnfWallData.pointArrays[i][j] != null)
                            {
                                ComputationState ver = matRnfWallData.pointArrays[i][j];

                                // Cancelled entries are read as DrawingElementGroup and Completed
                                // or Stopped ones as RebarCurveSet, matching the type test in
                                // CreateBarAccordingToTool.
                                if (ver.Strategy == RunState.Cancelled)
                                {
                                    // Centre of the bar's own points, compared on X with ldpt.
                                    arr = new RCADPointArray(((DrawingElementGroup)ver).Elements[0].Direction);
                                    hdpt = arr.Min + 0.5 * new RCADPoint(arr.LenX, arr.LenY, arr.LenZ);

                                    // A front-view bar is reversed when its centre lies to the
                                    // right of the reference point, so bars on both sides face the
                                    // same way relative to it.
                                    barEntityArr[i][j] = this.CreateBarAccordingToTool(ver,
                                        ESide.NULL, 0, (hdpt.X > ldpt.X));
                                }
                                else  if ((ver.Strategy == RunState.Stopped) ||
                                    (ver.Strategy == RunState.Completed))
                                {
                                    // Plan bars are never reversed; they always go to plan 0.
                                    barEntityArr[i][j] = this.CreateBarAccordingToDesign(ver, ESide.TOP, 0);
                                }

                                barEntityArr[i][j].DrawEntity();
                            }
                        }
                    }
                }
            }
        }

        //-------------------------------------------------------------
        private RCADRnfBarEntity CreateBarAccordingToDesign(ComputationState bar, ESide side, int proectionIndex)
        {
            // Same as CreateBarAccordingToTool with reverseBar false.
            return this.CreateBarAccordingToTool(bar, side, proectionIndex, false);
        }

        //-------------------------------------------------------------
        private RCADRnfBarEntity CreateBarAccordingToTool(ComputationState bar,
            ESide side, int proectionIndex, bool reverseBar)
        {
            // CreateBarAccordingToTool converts a bar's points, projects them into the view chosen
            // by side, moves them into that view and creates a Bar or Stirrup entity in the view's
            // area.
            RCADPointArray array = null;
            TrajectoryState barObj = default(TrajectoryState);
            RebarLayoutData line = default(RebarLayoutData);

            // The runtime type decides the source: DrawingElementGroup supplies straight bars from
            // its first element, otherwise the first curve of a RebarCurveSet supplies a stirrup
            // shape.
            bool isRnfWallElementVertical = bar is DrawingElementGroup;
            int barIndex = 0;
            string area = "";
            RCADVector[] tmpPolyArr = null;

            // расчёт координат стержня

            if (isRnfWallElementVertical)
            {
                // barIndex starts at 0 to pick the first element or curve, then is replaced by
                // that item's Phase or Flags, which indexes dataBarArr.
                barObj = ((DrawingElementGroup)bar).Elements[barIndex];
                barIndex = barObj.Phase;
                array = new RCADPointArray(rcad.Pref.Convert(barObj.Direction,
                    unit, modelUnit));
            }
            else
            {
                line = ((RebarCurveSet)bar).Curves[barIndex];
                // For curves the Flags value is the index into the bar database.
                barIndex = line.Flags;
                array = new RCADPointArray(rcad.Pref.Convert(line.Offsets,
                    unit, modelUnit));

                // When there are more Positions than Offsets the shape is closed by repeating its
                // first point; the point list is then reversed.
                if (line.Positions.Length > line.Offsets.Length)
                    array.Add(array[0]);

                array.Reverse();
            }

            // выбор вида и рамочных полилиний

            if (side == ESide.TOP)
            {
                // TOP draws into plan number proectionIndex; the wall depth becomes the plan Y.
                tmpPolyArr = planToViewArr;
                area = "PLAN" + proectionIndex.ToString();

                // Plan Y is measured from the wall's minimum depth: Min.Z 0 and a point at Z 150
                // give Y -150.
                for (int i = 0; i < array.Count; i++)
                    array[i].Y = wBounds.Min.Z - array[i].Z;

                // Shapes with more than three points whose first segment runs toward smaller X are
                // reversed so they start at the lower X end.
                bool condition = array.Count > 3 && array[0].X > array[1].X;

                if (condition)
                    array.Reverse();
            }
            else if (side == ESide.RIGHT)
            {
                // RIGHT draws into section number proectionIndex; the wall depth becomes the
                // section X, measured the same way as for plans.
                tmpPolyArr = sectionToViewArr;
                area = "SECTION" + proectionIndex.ToString();

                for (int i = 0; i < array.Count; i++)
                    array[i].X = wBounds.Min.Z - array[i].Z;
            }
            else if (side == ESide.NULL)
            {
                // NULL draws into the front view, whose single vector sits at index 0, so
                // proectionIndex must be 0 here.
                tmpPolyArr = new RCADVector[1];
                tmpPolyArr[0] = wallToView;
                area = "VIEW";
            }

            // Moves the projected points into the chosen view and flattens them to Z 0.
            array.AddVal(tmpPolyArr[proectionIndex].ToPoint());
            array.Z = 0;

            // Reversal for reverseBar comes after the move, so it changes only the point order,
            // not the position.
            if (reverseBar)
                array.Reverse();

            RCADRnfBarEntity entity = null;
            // Diameter is read in millimetres from the database entry selected by barIndex and
            // converted to the model unit.
            SortedList param = new SortedList();

            // добавление стержня

            double dia = rcad.Pref.Convert(dataBarArr[barIndex].Diameter, EUnit.MM, modelUnit);

            double cover = 0;
            if (isRnfWallElementVertical)
            {
                // Straight bars take cover from Threshold and hook angles from Revision and
                // EndHook, and are drawn on their axis.
                param.Add("DIAMETER", dia);

                cover = rcad.Pref.Convert(barObj.Threshold, unit, modelUnit);

                param.Add("COVER", cover);
                param.Add("STEEL", dataBarArr[barIndex].Steel);
                param.Add("HOOKANGLES", new int[2] {
                    barObj.Revision, barObj.EndHook });
                param.Add("POINTS", array);
                param.Add("ONAXIS", true);
                entity = rcad.Rcad.Bar(param, area);
            }
            else
            {
                // Stirrups take cover from Depth and their two hook values from Sections and Rows.
                param.Add("DIAMETER", dia);

                cover = rcad.Pref.Convert(line.Depth, unit, modelUnit);

                param.Add("COVER", cover);
                param.Add("STEEL", dataBarArr[barIndex].Steel);
                param.Add("HOOKANGLES",
                    new int[2] { line.Sections, line.Rows });
                param.Add("POINTS", array);
                entity = rcad.Rcad.Stirrup(param, area);
            }

            return entity;
        }

        //-------------------------------------------------------------
        private void FormFreeBarDistributionTable()
        {
            // Distribution labels are created in this order; each reads the position numbers set
            // by FormBarDistributionTable.
            DescribeEdgeDistribution();
            DescribeOuterDistribution();
            DescribeInnerHorDistribution();
            DescribeVerDistribution();
        }

        //-------------------------------------------------------------
        private void DescribeVerDistribution()
        {
            // DescribeVerDistribution labels vertical groups: linear distributions of plan bars in
            // the front view, and point distributions of front-view bars in plan 0.
            if (matRnfWallData.pointArrays != null && barBlankArr != null)
            {
                SortedList param = new SortedList();
                // Horizontal step between stacked labels: the manager's distribution spacing plus
                // dyPulling.
                double step = rightManagerArr[0].GetDist("DISTRIBUTION") + dyPulling;
                RCADBoundary view = rcad.Tool.Boundary(rcad.Trash.GetIdArrayOfArea("VIEW"));
                // shiftX aligns the first right manager's left edge with the left edge of the
                // front view.
                double shiftX = view.Min.X - rightManagerArr[0].XInitLeft;
                int shiftIndex = 0;

                // Groups are walked from last to first and shiftIndex is shared across them, so
                // each further label is moved one step more to the left.
                for (int i = matRnfWallData.pointArrays.Count - 1; i >= 0; i--)
                {
                    if (matRnfWallData.pointArrays[i] != null && barBlankArr[i] != null)
                    {
                        for (int j = matRnfWallData.pointArrays[i].Length - 1; j >= 0; j--)
                        {
                            if (matRnfWallData.pointArrays[i][j] != null && barBlankArr[i][j] != null)
                            {
                                param.Clear();
                                param.Add("ID", barBlankArr[i][j].ID);
                                param.Add("POSITIONCOUNT", true);
                                param.Add("POSITIONNUMBER", barPosArr[i][j]);
                                param.Add("DIAMETERHAVE", true);
                                param.Add("BARNUMHAVE", true);
                                param.Add("STYLE", 0);
                                param.Add("STARTPOINT", new RCADPoint(view.Min.X,
                                    formwork.GetBoundary().Min.Y, formwork.GetBoundary().Min.Z));
                                param.Add("ENDPOINT", new RCADPoint(view.Min.X,
                                    formwork.GetBoundary().Max.Y + dyDistributionPlan, formwork.GetBoundary().Max.Z));
                                param.Add("FORCESHIFT", true);
                                // Post-decrement gives 0, -1, -2 …; with shiftX -5 and step 30 the
                                // shifts are -5, -35, -65.
                                param.Add("SHIFTVECTOR", new RCADVector(shiftX + shiftIndex-- * step, 0, 0));
                                param.Add("PLACEMENT", ESide.TOP_LEFT);
                                param.Add("TEXTPOSITION", 0);
                                rightManagerArr[0].Create(EDescObj.VERTICALDISTRIBUTION, param);
                            }
                        }
                    }

                    // The plan distribution of a group is labelled in the plan manager whose strip
                    // contains its start point.
                    if (matRnfWallData.pointArrays[i] != null && barDistrPlanArr[i] != null)
                    {
                        param.Clear();
                        param.Add("ID", barDistrPlanArr[i].ID);
                        param.Add("BENDING", xDistributionSection);
                        // Start point: left end of the distribution points at the bottom edge of
                        // plan 0.
                        RCADPoint startPt = new RCADPoint(barDistrPlanArr[i].Points.Min.X,
                            planPolyArr[0].GetBoundary().Min.Y, planPolyArr[0].GetBoundary().Min.Z);
                        param.Add("STARTPOINT", startPt);
                        RCADDescriptionManager.SetCommonParam(ref param, true, verPosArr[i], 3,
                            true, true, 0, true, false, 0, false);
                        param.Add("STYLE", 1);
                        param.Add("ORIENTATION", EDescDirection.HORIZONTAL);
                        ESide placement = ESide.NULL;
                        // Returns the strip index and sets the label side from where the point
                        // falls in the plan.
                        int managerIndex = FindPlanManagerByPoint(startPt, 0, out placement);
                        param.Add("PLACEMENT", placement);
                        barManagerArr[0][managerIndex].Create(EDescObj.POINTDISTRIBUTION, param);
                    }
                }
            }
        }

        //-------------------------------------------------------------
        private void DescribeInnerHorDistribution()
        {
            // DescribeInnerHorDistribution labels each inner distribution in the last right-hand
            // manager, walking the groups backwards.
            if (horMinusDistr != null)
            {
                SortedList param = new SortedList();

                for (int i = horMinusDistr.Length - 1; i >= 0; i--)
                {
                    if (horMinusDistr[i] != null)
                    {
                        param.Clear();
                        param.Add("ID", horMinusDistr[i].ID);
                        param.Add("POSITIONCOUNT", true);
                        param.Add("POSITIONNUMBER", horMinusPosArr[i]);
                        param.Add("DIAMETERHAVE", true);
                        param.Add("BARNUMHAVE", true);
                        // For a Hidden group the bar count shown is twice the number of
                        // distributed points.
                        if (matRnfWallData.innerPoints[i].Policy == VisibilityState.Hidden)
                        {
                            param.Add("BARNUM", 2 * horMinusDistr[i].Points().Count);
                        }
                        param.Add("STYLE", 0);
                        param.Add("STARTPOINT", horMinusDistr[i].GetBoundary().Min);
                        param.Add("PLACEMENT", ESide.BOTTOM_RIGHT);
                        param.Add("TEXTPOSITION", 3);
                        // The last manager covers the right end of the front view.
                        rightManagerArr[rightManagerArr.Length - 1].Create(EDescObj.VIEWDISTRIBUTION, param);
                    }
                }
            }
        }

        //-------------------------------------------------------------
        private void DescribeOuterDistribution()
        {
            // DescribeOuterDistribution labels outer groups twice: once as vertical distributions
            // in the front view and once per section as point distributions, ordered bottom to
            // top.
            if (horPlusDistr != null)
            {
                SortedList param = new SortedList();
                double step = rightManagerArr[0].GetDist("DISTRIBUTION") + dyPulling;
                RCADBoundary view = rcad.Tool.Boundary(rcad.Trash.GetIdArrayOfArea("VIEW"));
                // Maps a height to an outer group index so that section labels can be created in
                // increasing Y.
                SortedList<double, int> sortedDistr = new SortedList<double, int>();

                if (horPlusDistrSection != null)
                {
                    for (int i = 0; i < horPlusDistrSection.Length; i++)
                    {
                        if (horPlusDistrSection[i] != null)
                        {
                            ComputationState horPlus = matRnfWallData.outerPoints[i];
                            if (horPlus.Indices != null)
                            {
                                for (int j = 0; j < horPlus.Indices.Count; j++)
                                {
                                    if (horPlusDistrSection[i][j] != null)
                                    {
                                        // Key is the lowest point for Stopped groups and the
                                        // middle of the points otherwise; only the first non-null
                                        // section distribution of a group is used (break below).
                                        double key = 0;
                                        if (horPlus.Strategy == RunState.Stopped)
                                            key = horPlusDistrSection[i][j].Points.Min.Y;
                                        else
                                            key = horPlusDistrSection[i][j].Points.Min.Y +
                                                0.5 * horPlusDistrSection[i][j].Points.LenY;

                                        // Equal keys are bumped by 0.01 until free, because
                                        // SortedList.Add throws on a duplicate key: two keys of
                                        // 500 become 500 and 500.01.
                                        while (sortedDistr.ContainsKey(key))
                                            key += 0.01;

                                        sortedDistr.Add(key, i);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // Front-view labels go to the first right manager, each shifted one step further
                // left: 0, -step, -2·step.
                int shiftIndex = 0;
                for (int i = 0; i < horPlusDistr.Length; i++)
                {
                    if (horPlusDistr[i] != null)
                    {
                        param.Clear();
                        param.Add("ID", horPlusDistr[i].ID);
                        param.Add("POSITIONCOUNT", true);
                        param.Add("POSITIONNUMBER", horPlusPosArr[i]);
                        param.Add("DIAMETERHAVE", true);
                        param.Add("BARNUMHAVE", true);
                        if (matRnfWallData.outerPoints[i].Policy == VisibilityState.Hidden)
                        {
                            param.Add("BARNUM", 2 * horPlusDistr[i].Points().Count);
                        }
                        param.Add("STYLE", 0);
                        param.Add("STARTPOINT", new RCADPoint(view.Min.X,
                            formwork.GetBoundary().Min.Y, formwork.GetBoundary().Min.Z));
                        param.Add("ENDPOINT", new RCADPoint(view.Min.X,
                            formwork.GetBoundary().Max.Y + dyDistributionPlan, formwork.GetBoundary().Max.Z));
                        param.Add("FORCESHIFT", true);
                        param.Add("SHIFTVECTOR", new RCADVector(shiftIndex-- * step, 0, 0));
                        param.Add("PLACEMENT", ESide.TOP_LEFT);
                        param.Add("TEXTPOSITION", 0);
                        rightManagerArr[0].Create(EDescObj.VERTICALDISTRIBUTION, param);
                    }
                }

                // Section labels in ascending key order, one per section index of the group.
                for (int k = 0; k < sortedDistr.Count; k++)
                {
                    int i = sortedDistr.Values[k];
                    if (horPlusDistrSection[i] != null)
                    {
                        ComputationState horPlus = matRnfWallData.outerPoints[i];
                        if (horPlus.Indices != null)
                        {
                            for (int j = 0; j < horPlus.Indices.Count; j++)
                            {
                                param.Clear();
                                param.Add("ID", horPlusDistrSection[i][j].ID);
                                int sectionIndex = horPlus.Indices[j];
                                // Offset of the label to the right of the section frame, 1.25
                                // times dyDistributionPlan.
                                double offset = 1.25 * dyDistributionPlan;
                                int style = 0;
                                double lengthFactor = 100;
                                RCADPoint startPt = null;
                                // Stopped groups: label at 0.8·offset beside the lowest point,
                                // style 3 and a longer leader; others: at full offset beside the
                                // middle, style 2.
                                if (matRnfWallData.outerPoints[i].Strategy == RunState.Stopped)
                                {
                                    startPt = new RCADPoint(sectionPolyArr[sectionIndex].GetBoundary().Max.X + 0.8 * offset,
                                        horPlusDistrSection[i][j].Points.Min.Y,
                                        sectionPolyArr[sectionIndex].GetBoundary().Max.Z);
                                    style = 3;
                                    lengthFactor += 0.2 * offset;
                                }
                                else
                                {
                                    startPt = new RCADPoint(sectionPolyArr[sectionIndex].GetBoundary().Max.X + offset,
                                        horPlusDistrSection[i][j].Points.Min.Y + 0.5 * horPlusDistrSection[i][j].Points.LenY,
                                        sectionPolyArr[sectionIndex].GetBoundary().Max.Z);
                                    style = 2;
                                }
                                param.Add("STARTPOINT", startPt);
                                param.Add("SCEW", true);
                                // The integer value of the group's Policy multiplies the point
                                // count to give the bar number shown.
                                int barCount = (int)matRnfWallData.outerPoints[i].Policy;
                                RCADDescriptionManager.SetCommonParam(ref param, false, horPlusPosArr[i], 3,
                                    true, true, barCount * horPlusDistr[i].Points().Count, false, true, lengthFactor, false);
                                param.Add("STYLE", style);
                                param.Add("ORIENTATION", EDescDirection.VERTICAL);
                                ESide placement = ESide.TOP_RIGHT;
                                param.Add("PLACEMENT", placement);
                                topManagerArr[sectionIndex].Create(EDescObj.POINTDISTRIBUTION, param);
                            }
                        }
                    }
                }
            }
        }

        //-------------------------------------------------------------
        private void DescribeEdgeDistribution()
        {
            // DescribeEdgeDistribution labels only the first edge distribution, in the last right
            // manager, below the formwork.
            if (edgeDistr != null && edgeDistr[0] != null)
            {
                ESide placement = ESide.BOTTOM_RIGHT;
                SortedList param = new SortedList();
                param.Add("ID", edgeDistr[0].ID);
                param.Add("PLACEMENT", placement);
                param.Add("BENDING", xDistributionSection);

                DrawingElementGroup group = (DrawingElementGroup)matRnfWallData.cornerPoints[0];
                // Number of arrow points is the Index of the first corner group's first dimension
                // entry; arrows go to points 0 … count - 1.
                int count = ((ComputationState)group).DimensionSet[0].Index;
                int[] arrowPoints = new int[count];
                for (int i = 0; i < count; i++)
                {
                    arrowPoints[i] = i;
                }
                param.Add("ARROWPOINTS", arrowPoints);
                // Start point: left end of the distribution, three on-screen units below the
                // formwork.
                param.Add("STARTPOINT", new RCADPoint(edgeDistr[0].Points.Min.X,
                    formwork.GetBoundary().Min.Y - rcad.Tool.OnScreenLen(3), formwork.GetBoundary().Min.Z));
                RCADDescriptionManager.SetCommonParam(ref param, true, edgePosArr[0], 3,
                    true, true, 0, true, false, 0, false);
                param.Add("STYLE", 1);
                param.Add("ORIENTATION", EDescDirection.HORIZONTAL);
                // Same manager as the inner horizontal labels, so both share the lower right
                // strip.
                rightManagerArr[rightManagerArr.Length - 1].Create(EDescObj.POINTDISTRIBUTION, param);
            }
        }

        //-------------------------------------------------------------
        private void FormBarDistribution()
        {
            // Distributions are created in this order; each needs the bar entities from DrawBar.
            FormHorPlusDistr();
            FormHorMinusDistr();
            FormEdgeDistr();
            FormVerDistr();
        }

        //-------------------------------------------------------------
        private void FormVerDistr()
        {
            // FormVerDistr gives Stopped and Completed entries a linear distribution in the front
            // view and gathers the start points of Cancelled entries into one point distribution
            // in plan 0.
            if (matRnfWallData.pointArrays != null && barEntityArr != null)
            {
                barBlankArr = new RCADRnfDistrLinearZone[matRnfWallData.pointArrays.Count][];
                barDistrPlanArr = new RCADRnfDistrPtFreeBar[matRnfWallData.pointArrays.Count];

                for (int i = 0; i < matRnfWallData.pointArrays.Count; i++)
                {
                    if (matRnfWallData.pointArrays[i] != null && barEntityArr[i] != null)
                    {
                        barBlankArr[i] = new RCADRnfDistrLinearZone[matRnfWallData.pointArrays[i].Length];
                        RCADPointArray tmpBounds = new RCADPointArray();
                        long barId = 0;

                        // barId remembers the first Cancelled bar, which the plan distribution is
                        // attached to; 0 means none seen yet.
                        for (int j = 0; j < matRnfWallData.pointArrays[i].Length; j++)
                        {
                            if (matRnfWallData.pointArrays[i][j] != null && barEntityArr[i][j] != null)
                            {
                                ComputationState ver = matRnfWallData.pointArrays[i][j];

                                // Cancelled entries only add their start point in plan 0.
                                if (ver.Strategy == RunState.Cancelled)
                                {
                                    AddPlanBarStart(ref tmpBounds, ver, 0);
                                    if (barId == 0)
                                        barId = barEntityArr[i][j].ID;
                                }
                                else if (ver.Strategy == RunState.Stopped || ver.Strategy == RunState.Completed)
                                {
                                    // The linear distribution is created along the front view for
                                    // the plan bar.
                                    barBlankArr[i][j] = CreateDistrAccordingToTool(ver, barEntityArr[i][j], ESide.TOP);
                                    barBlankArr[i][j].DrawEntity();

                                    // If the distribution's left edge differs from its bar's by
                                    // more than 0.5 drawing units it is moved onto the bar, and
                                    // SetBoundary refreshes its stored extent after the move.
                                    if (Math.Abs(barBlankArr[i][j].GetBoundary().Min.X - barEntityArr[i][j].GetBoundary().Min.X) > 0.5)
                                    {
                                        rcad.Tool.MoveObject(barBlankArr[i][j].ID, new RCADVector(
                                            -barBlankArr[i][j].GetBoundary().Min.X + barEntityArr[i][j].GetBoundary().Min.X, 0, 0));
                                        barBlankArr[i][j].SetBoundary();
                                    }
                                }
                            }
                        }

                        // Only groups that had at least one Cancelled entry get a plan
                        // distribution; the rest keep null in barDistrPlanArr.
                        if (tmpBounds.Count > 0)
                        {
                            SortedList param = new SortedList();
                            param.Add("BARID", barId);
                            param.Add("POINTS", tmpBounds);
                            barDistrPlanArr[i] = rcad.Rcad.PointDistrFreeBar(param, "PLAN0");
                            barDistrPlanArr[i].DrawEntity();
                        }
                    }
                }
            }
        }

        //-------------------------------------------------------------
        private void FormHorPlusDistr()
        {
            // FormHorPlusDistr creates, for each outer group, a linear distribution in the front
            // view and a point distribution in every section listed in its Indices.
            if (matRnfWallData.outerPoints != null)
            {
                horPlusDistr = new RCADRnfDistrLinearZone[matRnfWallData.outerPoints.Count];
                horPlusDistrSection = new RCADRnfDistrPtFreeBar[matRnfWallData.outerPoints.Count][];

                for (int i = 0; i < matRnfWallData.outerPoints.Count; i++)
                {
                    // A group is skipped when either its data or its bar entity is null.
                    if (matRnfWallData.outerPoints[i] != null && horPlusArr[i] != null)
                    {
                        ComputationState horPlus = matRnfWallData.outerPoints[i];
                        horPlusDistr[i] = this.CreateDistrAccordingToTool(horPlus, horPlusArr[i], ESide.TOP);
                        horPlusDistr[i].DrawEntity();

                        // Section distributions are stored per section index; a null Indices
                        // leaves horPlusDistrSection[i] null.
                        if (horPlus.Indices != null)
                        {
                            horPlusDistrSection[i] = new RCADRnfDistrPtFreeBar[horPlus.Indices.Count];
                            for (int j = 0; j < horPlus.Indices.Count; j++)
                            {
                                horPlusDistrSection[i][j] = this.CreateFreeBarDistrAccordingToTool(horPlus,
                                    horPlusArr[i], ESide.TOP, horPlus.Indices[j], 0);
                            }
                        }

                        // The integer value of Policy is the number of consecutive entries forming
                        // one group; the following entry's section distributions are drawn against
                        // the same bar entity but not stored.
                        int numberInRnfWallElement = (int)matRnfWallData.outerPoints[i].Policy;
                        if (numberInRnfWallElement > 1)
                        {
                            horPlus = matRnfWallData.outerPoints[i + 1];
                            if (horPlus.Indices != null)
                            {
                                for (int j = 0; j < horPlus.Indices.Count; j++)
                                {
                                    this.CreateFreeBarDistrAccordingToTool(horPlus, horPlusArr[i],
                                        ESide.TOP, horPlus.Indices[j], 0);
                                }
                            }
                        }
                        // Skips the remaining entries of the group. Example: Policy 2 at i 0 sets
                        // i to 1, and the loop's increment moves on to 2.
                        i = i + numberInRnfWallElement - 1;
                    }
                }
            }
        }

        //-------------------------------------------------------------
        private void FormEdgeDistr()
        {
            // FormEdgeDistr merges the points of all corner groups into one point distribution in
            // the front view, attached to the last edge bar.
            if (matRnfWallData.cornerPoints != null)
            {
                RCADPointArray tmpBounds = new RCADPointArray();
                for (int i = 0; i < matRnfWallData.cornerPoints.Count; i++)
                {
                    if (matRnfWallData.cornerPoints[i] != null)
                    {
                        ComputationState edge = matRnfWallData.cornerPoints[i];
                        CreateEdgeBarBounds(ref tmpBounds, edge);
                    }
                }

                // Nothing is created when no points were collected, leaving edgeDistr null;
                // FormEdgeBarDescription checks for that.
                if (tmpBounds.Count > 0)
                {
                    SortedList param = new SortedList();
                    int index = edgeBarArr.Length - 1;
                    param.Add("BARID", edgeBarArr[index].ID);
                    param.Add("POINTS", tmpBounds);

                    edgeDistr = new RCADRnfDistrPtFreeBar[1];
                    edgeDistr[0] = rcad.Rcad.PointDistrFreeBar(param, "VIEW");
                    edgeDistr[0].DrawEntity();
                }
            }
        }

        //-------------------------------------------------------------
        private void CreateEdgeBarBounds(ref RCADPointArray tmpBounds, ComputationState edge)
        {
            // CreateEdgeBarBounds appends one point per distributed bar along X, starting at the
            // bar's first point in the front view.
            RCADPointArray array = null;
            TrajectoryState barObj = default(TrajectoryState);
            RebarLayoutData line = default(RebarLayoutData);

            // расчет координат стержня

            bool isRnfWallElementVertical = edge is DrawingElementGroup;
            int index = 0;

            // Source points are chosen by type as in CreateBarAccordingToTool, but no projection
            // is applied: the bar stays in front-view coordinates.
            if (isRnfWallElementVertical)
            {
                barObj = ((DrawingElementGroup)edge).Elements[index];
                array = new RCADPointArray(rcad.Pref.Convert(barObj.Direction,
                    unit, modelUnit));
            }
            else
            {
                line = ((RebarCurveSet)edge).Curves[index];
                array = new RCADPointArray(rcad.Pref.Convert(line.Offsets,
                    unit, modelUnit));

                // Closing the shape as elsewhere; only the first point is used below.
                if (line.Positions.Length > line.Offsets.Length)
                    array.Add(array[0]);
            }

            // перевод координат стержня к координатам вида

            array.AddVal(wallToView.ToPoint());
            array.Z = 0;

            // Zones come from the group's dimension set converted to model units.
            RCADDistrZone[] distrZones = BarConverter.ConvertToZones(edge.DimensionSet, rcad, 0, unit, modelUnit);
            // Walk: start, add the begin offset, place nBar points spaced dSpace, add the end
            // offset. Example: start 100, offset 50, 3 bars at 200 gives 150, 350, 550.
            double startX = array[0].X;
            if (distrZones != null)
            {
                for (int i = 0; i < distrZones.Length; i++)
                {
                    startX += distrZones[i].dOffsetBeg;
                    for (int j = 0; j < distrZones[i].nBar; j++)
                    {
                        tmpBounds.Add(new RCADPoint(startX, array[0].Y, array[0].Z));
                        startX += distrZones[i].dSpace;
                    }
                    startX += distrZones[i].dOffsetEnd;
                }
            }
        }

        //-------------------------------------------------------------
        private void AddPlanBarStart(ref RCADPointArray tmpBounds, ComputationState bar, int planIndex)
        {
            // AddPlanBarStart projects a bar into plan planIndex and appends only its first point
            // to tmpBounds.
            RCADPointArray array = null;
            TrajectoryState barObj = default(TrajectoryState);
            RebarLayoutData line = default(RebarLayoutData);

            // расчет координат стержня

            bool isRnfWallElementVertical = bar is DrawingElementGroup;
            int index = 0;

            if (isRnfWallElementVertical)
            {
                barObj = ((DrawingElementGroup)bar).Elements[index];
                array = new RCADPointArray(rcad.Pref.Convert(barObj.Direction,
                    unit, modelUnit));
            }
            else
            {
                line = ((RebarCurveSet)bar).Curves[index];
                array = new RCADPointArray(rcad.Pref.Convert(line.Offsets,
                    unit, modelUnit));

                if (line.Positions.Length > line.Offsets.Length)
                    array.Add(array[0]);
            }

            // перевод координат стержня к координатам вида

            for (int j = 0; j < array.Count; j++)
            {
                // Same depth-to-Y projection as in CreateBarAccordingToTool for plans.
                array[j].Y = wBounds.Min.Z - array[j].Z;
            }
            array.AddVal(planToViewArr[planIndex].ToPoint());
            array.Z = 0;

            // Only the first point is kept, marking where the bar sits in the plan.
            tmpBounds.Add(array[0]);
        }

        //-------------------------------------------------------------
        private void FormHorMinusDistr()
        {
            // FormHorMinusDistr creates, for each inner group, a linear distribution in the front
            // view and a point distribution in plan 0.
            if (matRnfWallData.innerPoints != null)
            {
                horMinusDistr = new RCADRnfDistrLinearZone[matRnfWallData.innerPoints.Count];

                for (int i = 0; i < matRnfWallData.innerPoints.Count; i++)
                {
                    if (matRnfWallData.innerPoints[i] != null && horMinusArr[i] != null)
                    {
                        ComputationState horMinus = matRnfWallData.innerPoints[i];
                        // RIGHT makes CreateDistrAccordingToTool draw a horizontal distribution
                        // line.
                        horMinusDistr[i] = this.CreateDistrAccordingToTool(horMinus, horMinusArr[i], ESide.RIGHT);
                        horMinusDistr[i].DrawEntity();
                        // In CreateFreeBarDistrAccordingToTool RIGHT selects the plan view, the
                        // opposite of CreateBarAccordingToTool where RIGHT selects a section.
                        this.CreateFreeBarDistrAccordingToTool(horMinus, horMinusArr[i], ESide.RIGHT, 0, 0);

                        // For groups of more than one entry the next entry gets its own plan
                        // distribution tied to the same bar; i then skips the group as in
                        // FormHorPlusDistr.
                        int numberInRnfWallElement = (int)matRnfWallData.innerPoints[i].Policy;
                        if (numberInRnfWallElement > 1)
                        {
                            horMinus = matRnfWallData.innerPoints[i + 1];
                            this.CreateFreeBarDistrAccordingToTool(horMinus, horMinusArr[i], ESide.RIGHT, 0, 0);
                        }
                        i = i + numberInRnfWallElement - 1;
                    }
                }
            }
        }

        //-------------------------------------------------------------
        private RCADRnfDistrLinearZone CreateDistrAccordingToTool(ComputationState bar, RCADRnfBarEntity entity, ESide side)
        {
            // CreateDistrAccordingToTool builds a two-point line in the front view along which the
            // group's zones are laid out, and creates a linear-zone distribution tied to the bar
            // entity.
            RCADDistrZone[] zone = BarConverter.ConvertToZones
                (bar.DimensionSet, rcad, 0, unit, modelUnit);
            long entityBarID = entity.ID;
            double shift = 0;
            EViewType lineType = EViewType.I_VIEW_FREE;
            SortedList param = new SortedList();
            RCADPointArray mainBounds = null;

            // Without Values the line starts from the wall outline, shifted by how far the bar
            // starts from the formwork's left edge; with Values those points define the start.
            if (bar.Values == null)
            {
                mainBounds = wBounds;
                shift = entity.Points.Min.X - formwork.GetBoundary().Min.X;
            }
            else
            {
                mainBounds = new RCADPointArray(rcad.Pref.Convert(bar.Values,
                    unit, modelUnit));
            }

            RCADPointArray bounds = new RCADPointArray();
            // TOP: a vertical line from the start point up to the wall's top Y, laid out as a
            // Y-direction view.
            if (side == ESide.TOP)
            {
                RCADPoint pt = new RCADPoint(mainBounds.Min);
                pt.X += shift;
                bounds.Add(pt);

                pt.Y = wBounds.Max.Y;
                bounds.Add(pt);
                lineType = EViewType.I_VIEW_Y;
            }
            else if(side == ESide.RIGHT)
            {
                // RIGHT: a horizontal line from the top-left of the bounds, lowered by shift,
                // toward the wall's right X, laid out as an X-direction view.
                RCADPoint pt =
                    new RCADPoint(mainBounds.Min.X, mainBounds.Max.Y);
                pt.Y -= shift;
                bounds.Add(pt);

                pt.X = wBounds.Max.X;
                bounds.Add(pt);
                lineType = EViewType.I_VIEW_X;
            }

            // The line is moved into the front view like the formwork.
            bounds.AddVal(wallToView.ToPoint());

            // рисование распределения стрежня

            param.Add("BARID", entityBarID);
            param.Add("BOUNDARY", bounds);
            param.Add("VIEWTYPE", lineType);
            param.Add("ZONE", zone);

            // All linear distributions are created in the VIEW area.
            RCADRnfDistrLinearZone tmp = rcad.Rcad.DistrLinearZone(param, "VIEW");

            return tmp;
        }

        //-----------------------------------------------------------------------------
        private RCADRnfDistrPtFreeBar CreateFreeBarDistrAccordingToTool(ComputationState bar,
            RCADRnfBarEntity entity, ESide side, int viewIndex, int pointIndex)
        {
            // CreateFreeBarDistrAccordingToTool places one point per distributed bar next to a
            // bar's projection in a plan or section and returns null when no points result.
            RCADPointArray array = null;
            TrajectoryState barObj = default(TrajectoryState);
            RebarLayoutData line = default(RebarLayoutData);

            // расчет координат стержня

            bool isRnfWallElementVertical = bar is DrawingElementGroup;
            string area = "";
            RCADVector[] tmpPolyArr = null;

            // Source points are read and closed as in CreateBarAccordingToTool, including the
            // reversal of curve points.
            if (isRnfWallElementVertical)
            {
                barObj = ((DrawingElementGroup)bar).Elements[0];
                array = new RCADPointArray(rcad.Pref.Convert(barObj.Direction,
                    unit, modelUnit));
            }
            else
            {
                line = ((RebarCurveSet)bar).Curves[0];
                array = new RCADPointArray(rcad.Pref.Convert(line.Offsets,
                    unit, modelUnit));

                if (line.Positions.Length > line.Offsets.Length)
                    array.Add(array[0]);

                array.Reverse();
            }

            // перевод координат стержня в координаты вида и выбор вида

            if (side == ESide.RIGHT)
            {
                // RIGHT: plan view viewIndex with depth as Y.
                tmpPolyArr = planToViewArr;
                area = "PLAN" + viewIndex.ToString();

                for (int i = 0; i < array.Count; i++)
                    array[i].Y = wBounds.Min.Z - array[i].Z;
            }
            else if(side == ESide.TOP)
            {
                // TOP: section view viewIndex with depth as X.
                tmpPolyArr = sectionToViewArr;
                area = "SECTION" + viewIndex.ToString();

                for (int i = 0; i < array.Count; i++)
                    array[i].X = wBounds.Min.Z - array[i].Z;
            }


            // Moves into the chosen view; the point pointIndex then becomes the start of the
            // layout.
            array.AddVal(tmpPolyArr[viewIndex].ToPoint());
            array.Z = 0;

            RCADPoint startPt = new RCADPoint(array[pointIndex]);
            // Zones are converted from the group's dimension set; a null result gives no points.
            RCADDistrZone[] zone = BarConverter.ConvertToZones
                (bar.DimensionSet, rcad, 0, unit, modelUnit);
            array = new RCADPointArray();

            // рисуем распределение стержня

            if (side == ESide.TOP)
            {
                // In a section, points run upward in Y from the start point by the same
                // offset-and-spacing walk as in CreateEdgeBarBounds.
                double basePos = startPt.Y;
                if (zone != null)
                {
                    for (int i = 0; i < zone.Length; i++)
                    {
                        basePos += zone[i].dOffsetBeg;
                        for (int j = 0; j < zone[i].nBar; j++)
                        {
                            array.Add(new RCADPoint(startPt.X, basePos, startPt.Z));
                            basePos += zone[i].dSpace;
                        }
                        basePos += zone[i].dOffsetEnd;
                    }
                }
            }
            else if( side == ESide.RIGHT)
            {
                // In a plan, points run along X from the start point.
                double basePos = startPt.X;
                if (zone != null)
                {
                    for (int i = 0; i < zone.Length; i++)
                    {
                        basePos += zone[i].dOffsetBeg;
                        for (int j = 0; j < zone[i].nBar; j++)
                        {
                            array.Add(new RCADPoint(basePos, startPt.Y, startPt.Z));
                            basePos += zone[i].dSpace;
                        }
                        basePos += zone[i].dOffsetEnd;
                    }
                }
            }

            RCADRnfDistrPtFreeBar freeBar = null;
            // No entity is created for an empty point list, so callers receive null in that case.
            if (array.Count > 0)
            {
                SortedList param = new SortedList();
                param.Add("BARID", entity.ID);
                param.Add("POINTS", array);
                freeBar = rcad.Rcad.PointDistrFreeBar(param, area);
                freeBar.DrawEntity();
            }

            return freeBar;
        }

        //-------------------------------------------------------------
        private void DrawPullBar(double distance)
        {
            // Pulled bars are drawn in this order, each group stacking its details outward from
            // its view.
            DrawVerBarPulling(distance);
            DrawEdgeBarPulling(distance);
            DrawInnerHorBarPulling(distance);
            DrawOuterBarPulling(distance);
        }

        /// <summary>
        /// Draws pulled-out copies of vertical bars: Cancelled ones beside section 0, Stopped and
        /// Completed ones beside plan 0, each next one placed outside the previous.
        /// </summary>
        private void DrawVerBarPulling(double distance)
        {
            // Starting borders are the current extents of section 0 and plan 0.
            RCADBoundary sectionBound = rcad.Tool.Boundary
                (rcad.Trash.GetIdArrayOfArea("SECTION0"));
            RCADBoundary planBound = rcad.Tool.Boundary
                (rcad.Trash.GetIdArrayOfArea("PLAN0"));
            RCADBoundary border = null;
            int position = 0;
            string area = "";
            if (matRnfWallData.pointArrays != null && barEntityArr != null)
            {
                for (int i = 0; i < matRnfWallData.pointArrays.Count; i++)
                {
                    if (matRnfWallData.pointArrays[i] != null && barEntityArr[i] != null)
                    {
                        // sectionDone limits a group to one pulled front-view bar, matching the
                        // single shared number in verPosArr; moveEnds is cleared once a plan bar
                        // is handled.
                        bool sectionDone = false;
                        bool moveEnds = true;
                        for (int j = 0; j < matRnfWallData.pointArrays[i].Length; j++)
                        {
                            if (matRnfWallData.pointArrays[i][j] != null && barEntityArr[i][j] != null)
                            {
                                ComputationState ver = matRnfWallData.pointArrays[i][j];
                                // Skips Cancelled entries after the first one of the group.
                                if (ver.Strategy != RunState.Cancelled
                                    || sectionDone != true)
                                {
                                    // The first Cancelled entry is pulled beside section 0 with
                                    // the group's shared position number.
                                    if (ver.Strategy == RunState.Cancelled)
                                    {
                                        border = new RCADBoundary(sectionBound.Min, sectionBound.Max);
                                        sectionDone = true;
                                        position = verPosArr[i];
                                        area = "SECTION0";
                                    }
                                    else
                                    {
                                        // Other entries are pulled beside plan 0 with their own
                                        // position number.
                                        border = new RCADBoundary(planBound.Min, planBound.Max);
                                        position = barPosArr[i][j];
                                        area = "PLAN0";
                                        moveEnds = false;
                                    }
                                    SortedList param = new SortedList();
                                    param.Add("ID", (int)barEntityArr[i][j].ID);
                                    param.Add("POSITION", position);
                                    param.Add("DESCSIDE", ESide.BOTTOM);
                                    param.Add("BYSIDE", true);
                                    param.Add("PULLSIDE", ESide.RIGHT);
                                    param.Add("DISTANCE", distance);
                                    param.Add("BORDER", border);
                                    param.Add("HAVENUMBER", true);
                                    param.Add("MOVEENDS", moveEnds);
                                    RCADRnfPullBar pullBar = rcad.Rcad.PullBar(param, area);
                                    pullBar.DrawEntity();
                                    // The new detail's extent becomes the border for the next one
                                    // in the same area, so details stack outward instead of
                                    // overlapping.
                                    if (ver.Strategy == RunState.Cancelled)
                                    {
                                        sectionBound = new RCADBoundary(pullBar.GetBoundary().Min, pullBar.GetBoundary().Max);
                                    }
                                    else
                                    {
                                        planBound = new RCADBoundary(pullBar.GetBoundary().Min, pullBar.GetBoundary().Max);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws a pulled copy of the last edge bar beside section 0, labelled with the edge
        /// position number.
        /// </summary>
        private void DrawEdgeBarPulling(double distance)
        {
            if (matRnfWallData.cornerPoints != null && edgeBarArr != null &&
                matRnfWallData.cornerPoints.Count > 0)
            {
                // The last edge bar is the one the edge distribution and label were attached to.
                int index = edgeBarArr.Length - 1;
                RCADBoundary border = rcad.Tool.Boundary
                    (rcad.Trash.GetIdArrayOfArea("SECTION0"));
                SortedList param = new SortedList();
                param.Add("ID", (int)edgeBarArr[index].ID);
                param.Add("POSITION", edgePosArr[0]);
                param.Add("DESCSIDE", ESide.BOTTOM);
                param.Add("BYSIDE", true);
                param.Add("PULLSIDE", ESide.RIGHT);
                param.Add("DISTANCE", distance);
                param.Add("BORDER", border);
                param.Add("HAVENUMBER", true);
                RCADRnfPullBar pullBar = rcad.Rcad.PullBar(param, "SECTION0");
                pullBar.DrawEntity();
            }
        }

        /// <summary>
        /// Draws pulled copies of inner bars beside the last section, walking from the last group
        /// to the first.
        /// </summary>
        private void DrawInnerHorBarPulling(double distance)
        {
            if (matRnfWallData.innerPoints != null)
            {
                // All inner details go beside the last section.
                int index = strToWrite - 1;
                RCADBoundary border = rcad.Tool.Boundary
                    (rcad.Trash.GetIdArrayOfArea("SECTION" + index.ToString()));

                for (int i = matRnfWallData.innerPoints.Count - 1; i >= 0; i--)
                {
                    // When the entry at i is Hidden the loop steps back one more index and pulls
                    // the entry before it instead; a negative index ends the loop.
                    if (matRnfWallData.innerPoints[i].Policy == VisibilityState.Hidden)
                    {
                        i--;
                        if (i < 0) break;
                    }
                    if (matRnfWallData.innerPoints[i] != null && horMinusArr[i] != null)
                    {
                        SortedList param = new SortedList();
                        param.Add("ID", (int)horMinusArr[i].ID);
                        param.Add("POSITION", horMinusPosArr[i]);
                        param.Add("DESCSIDE", ESide.BOTTOM);
                        param.Add("BYSIDE", true);
                        param.Add("PULLSIDE", ESide.RIGHT);
                        param.Add("DISTANCE", distance);
                        param.Add("BORDER", border);
                        param.Add("HAVENUMBER", true);
                        RCADRnfPullBar pullBar = rcad.Rcad.PullBar(param, "SECTION" + index.ToString());
                        pullBar.DrawEntity();
                        // Each new detail's extent becomes the border for the next.
                        border = new RCADBoundary(pullBar.GetBoundary().Min, pullBar.GetBoundary().Max);
                    }
                }
            }
        }

        /// <summary>
        /// Draws pulled copies of outer bars below the front view, walking backwards with the same
        /// Hidden rule as for inner bars.
        /// </summary>
        private void DrawOuterBarPulling(double distance)
        {
            if (matRnfWallData.outerPoints != null)
            {
                // First border is the whole front view.
                RCADBoundary border = rcad.Tool.Boundary(rcad.Trash.GetIdArrayOfArea("VIEW"));

                for (int i = matRnfWallData.outerPoints.Count - 1; i >= 0; i--)
                {
                    if (matRnfWallData.outerPoints[i].Policy == VisibilityState.Hidden)
                    {
                        i--;
                        if (i < 0) break;
                    }
                    if (matRnfWallData.outerPoints[i] != null && horPlusArr[i] != null)
                    {
                        SortedList param = new SortedList();
                        param.Add("ID", (int)horPlusArr[i].ID);
                        param.Add("POSITION", horPlusPosArr[i]);
                        param.Add("DESCSIDE", ESide.BOTTOM);
                        param.Add("BYSIDE", true);
                        // Outer details are pulled downward, unlike the other groups which are
                        // pulled to the right.
                        param.Add("PULLSIDE", ESide.BOTTOM);
                        param.Add("DISTANCE", distance);
                        param.Add("BORDER", border);
                        param.Add("HAVENUMBER", true);
                        RCADRnfPullBar pullBar = rcad.Rcad.PullBar(param, "VIEW");
                        pullBar.DrawEntity();
                        // Each new detail's extent becomes the border for the next.
                        border = new RCADBoundary(pullBar.GetBoundary().Min, pullBar.GetBoundary().Max);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the caption lines: element name, position and element count, each only when
        /// non-empty or positive, and draws them above the last plan.
        /// </summary>
        private void FormAdditionalTextForCaption(string elemName, double extraLy)
        {
            ArrayList lines = new ArrayList();
            // Localized prefixes are added here; if reading them throws, the catch block rebuilds
            // the same lines without prefixes.
            try
            {
                if (elemName.Length > 0)
                {
                    lines.Add(elemName);
                }
                if (drawingData.Position.Length > 0)
                {
                    lines.Add(RCADTXT.INFPosition + drawingData.Position);
                }
                if (drawingData.ElementQuantity > 0)
                {
                    lines.Add(RCADTXT.INFElemNum + drawingData.ElementQuantity.ToString());
                }
            }
            catch
            {
                // The list is cleared first so no half-built lines remain from the try block.
                lines.Clear();
                if (elemName.Length > 0)
                {
                    lines.Add(elemName);
                }
                if (drawingData.Position.Length > 0)
                {
                    lines.Add(drawingData.Position);
                }
                if (drawingData.ElementQuantity > 0)
                {
                    lines.Add(drawingData.ElementQuantity.ToString());
                }
            }
            // The caption is placed above everything in the last plan area and registered in that
            // area, so it moves with the plan in FormInformationAboutTables.
            int index = planPolyArr.Length - 1;
            RCADBoundary bound = rcad.Tool.Boundary
                (rcad.Trash.GetIdArrayOfArea("PLAN" + index.ToString()));
            // X is the formwork's horizontal centre; Y is 37.5 plus extraLy above the plan area's
            // top.
            RCADPoint pt = new RCADPoint(formwork.GetBoundary().Min.X +
                0.5 * formwork.GetWidth(), bound.Max.Y + 37.5 + extraLy, bound.Max.Z);
            SortedList param = new SortedList();
            param.Add("TEXT",
                (string[])lines.ToArray(typeof(string)));
            param.Add("POINT", pt);
            // Text height is 75 scaled by the drawing's scale factor.
            param.Add("SIZE", (double)(75 * rcad.Pref.ScaleFactor));
            param.Add("FONT",
                "Arial");
            param.Add("COLOR",
                (DrasaRex.ESelrozoAcadColor)1);
            caption = rcad.Acad.Text(param,
                "PLAN" + index.ToString());
            caption.DrawEntities();
        }

        /// <summary>
        /// Creates every description manager: one per section below the section, strips across the
        /// plan, and strips across the front view sized from the widest expected label.
        /// </summary>
        private void FormTablePoints()
        {
            SortedList param = new SortedList();
            RCADBoundary bound = null;
            string area = "";
            // These on-screen lengths are computed here and reused by the later label and
            // distribution steps.
            dyPulling = rcad.Tool.OnScreenLen(2.5);
            dyDistributionPlan = rcad.Tool.OnScreenLen(10);
            xDistributionSection = rcad.Tool.OnScreenLen(5);
            // Section managers have every upper and lower limit at two dyPulling below the
            // section's content.
            topManagerArr = new RCADDescriptionManager
                [sectionPolyArr.Length];
            for (int i = 0; i < sectionPolyArr.Length; i++)
            {
                param.Clear();
                area = "SECTION" + i.ToString();
                if (sectionPolyArr[i] != null)
                {
                    bound = rcad.Tool.Boundary(rcad.Trash.GetIdArrayOfArea(area));
                    param.Add("XRIGHT", bound.Max.X);
                    param.Add("UPRIGHT", bound.Min.Y - 2 * dyPulling);
                    param.Add("UPLEFT", bound.Min.Y - 2 * dyPulling);
                    param.Add("XLEFT", bound.Min.X);
                    param.Add("LOWRIGHT", bound.Min.Y - 2 * dyPulling);
                    param.Add("LOWLEFT", bound.Min.Y - 2 * dyPulling);
                    param.Add("SCALE", rcad.Pref.Scale);
                    param.Add("TABLETSPACING", dyPulling);
                    param.Add("TABLETSHIFT", dyDistributionPlan);
                    topManagerArr[i] = rcad.Rcad.DescriptionManager(param, area);
                }
            }

            // Strip width is twice the measured width of a sample label.
            double descWidth = 2 * MeasureDescriptionWidth();
            double width = descWidth;
            bound = rcad.Tool.Boundary(rcad.Trash.GetIdArrayOfArea("PLAN0"));

            // Number of strips is how many such widths fit, at least 1; the width is then
            // stretched to fill. Example: plan width 5000 and width 1400 give 3 strips of about
            // 1666.7.
            double fullWidth = bound.LenX;
            int count = Math.Max((int)(fullWidth / width), 1);
            width = fullWidth / count;
            // Neighbouring strips alternate their vertical offset so labels in adjacent strips are
            // staggered; the pattern starts with offset 0 when the count is even.
            bool even = (count % 2) == 0;
            // The stagger is half of the first section manager's bar label distance, so at least
            // one section manager must exist.
            double dataAreaLength = topManagerArr[0].GetDist("BAR");
            barManagerArr = new RCADDescriptionManager[planPolyArr.Length][];
            for (int i = 0; i < planPolyArr.Length; i++)
            {
                area = "PLAN" + i.ToString();
                bound = rcad.Tool.Boundary(rcad.Trash.GetIdArrayOfArea(area));
                barManagerArr[i] = new RCADDescriptionManager[count];
                for (int j = 0; j < count; j++)
                {
                    double xLeft = bound.Min.X + (j * width);
                    // Offset strips push their limits up and down by this amount; even toggles
                    // after every strip.
                    double dy = even ? 0 : ((0.5 * dataAreaLength)
                        + (dyPulling * rcad.Pref.ScaleFactor));
                    even = !even;
                    param.Clear();
                    param.Add("XRIGHT", xLeft + width);
                    param.Add("UPRIGHT", bound.Max.Y + dy);
                    param.Add("LOWRIGHT", bound.Min.Y - dy);
                    param.Add("XLEFT", xLeft);
                    param.Add("UPLEFT", bound.Max.Y + dy);
                    param.Add("LOWLEFT", bound.Min.Y - dy);
                    param.Add("SCALE", rcad.Pref.Scale);
                    param.Add("TABLETSPACING", dyPulling);
                    param.Add("TABLETSHIFT", dyDistributionPlan);
                    barManagerArr[i][j] = rcad.Rcad.DescriptionManager(param, area);
                }
            }
            param.Clear();

            // Front-view strips use the width of the VIEW area but the bounds measured in
            // boundView, which include the cut symbol space.
            width = descWidth;
            bound = rcad.Tool.Boundary(rcad.Trash.GetIdArrayOfArea("VIEW"));
            fullWidth = bound.LenX;
            bound = new RCADBoundary(boundView.Min, boundView.Max);

            // Same count and stagger rule as the plan strips.
            count = Math.Max((int)(fullWidth / width), 1);
            width = fullWidth / count;
            area = "VIEW";
            rightManagerArr = new RCADDescriptionManager[count];
            even = (count % 2) == 0;
            for (int i = 0; i < count; i++)
            {
                double xLeft = bound.Min.X + (i * width);
                double dy = even ? 0 : ((0.5 * dataAreaLength)
                    + (dyPulling * rcad.Pref.ScaleFactor));
                even = !even;
                param.Clear();
                param.Add("XRIGHT", xLeft + width);
                param.Add("UPRIGHT", bound.Max.Y + dy);
                param.Add("LOWRIGHT", bound.Min.Y - dy);
                param.Add("XLEFT", xLeft);
                param.Add("UPLEFT", bound.Max.Y + dy);
                param.Add("LOWLEFT", bound.Min.Y - dy);
                param.Add("SCALE", rcad.Pref.Scale);
                param.Add("TABLETSPACING", dyPulling);
                param.Add("TABLETSHIFT", dyDistributionPlan);
                rightManagerArr[i] = rcad.Rcad.DescriptionManager(param, area);
            }
            zDistributionPlan = rightManagerArr[0].GetDist("DISTRIBUTION");
        }

        //-------------------------------------------------------------
        private double MeasureDescriptionWidth()
        {
            // MeasureDescriptionWidth draws a temporary 2000-unit bar with the first database
            // bar's diameter and steel and a sample label for it, measures the label's width, then
            // erases both.
            SortedList param = new SortedList();
            RCADPointArray points = new RCADPointArray();
            points.Add(new RCADPoint(0, 0, 0));
            points.Add(new RCADPoint(2000, 0, 0));
            param.Add("POINTS", points);
            param.Add("ONAXIS", true);
            // The first database entry supplies the sample, so dataBarArr must hold at least one
            // bar.
            param.Add("DIAMETER", rcad.Pref.Convert(dataBarArr[0].Diameter, EUnit.MM, modelUnit));
            param.Add("STEEL", dataBarArr[0].Steel);
            RCADRnfBar bar = rcad.Rcad.Bar(param);
            bar.DrawEntity();

            // The sample label carries position 1, ten bars, diameter and steel, and a leader of
            // OnScreenLen(10).
            param.Clear();
            points = new RCADPointArray();
            points.Add(new RCADPoint(1000, 100, 0));
            points.Add(new RCADPoint(1000, 600, 0));
            points.Add(new RCADPoint(1000 + rcad.Tool.OnScreenLen(10), 600, 0));
            param.Add("POINTS", points);
            param.Add("ID", bar.ID);
            param.Add("POSITIONCOUNT", true);
            param.Add("POSITIONNUMBER", 1);
            param.Add("TEXTPOSITION", 3);
            param.Add("DIAMETERHAVE", true);
            param.Add("BARNUMHAVE", true);
            param.Add("BARNUM", 10);
            param.Add("STEELHAVE", true);
            RCADRnfBarDescription description = rcad.Rcad.BarDescription(param);
            description.DrawEntity();

            // Only the label's width is returned; the temporary bar and label are removed before
            // any real labels are created.
            double width = description.GetBoundary().LenX;
            rcad.Trash.RemoveAndErase(description.ID);
            rcad.Trash.RemoveAndErase(bar.ID);
            return width;
        }

        //-------------------------------------------------------------
        private int FormBarDistributionTable(int firstPos)
        {
            // Position numbers are given out consecutively in this order: outer, inner, edge,
            // vertical. Example: firstPos 1 with 2 outer, 1 inner, 1 edge and 3 vertical positions
            // uses 1–7.
            double bending = rcad.Tool.OnScreenLen(5);
            int pos = firstPos;
            pos = FormOuterBarDescriptions(pos, bending, 0);
            pos = FormInnerHorBarDescriptions(pos, bending);
            pos = FormEdgeBarDescription(pos, bending);
            pos = FormVerBarDescriptions(pos, bending, 0);
            // Each step returns the next free number, so subtracting 1 gives the last one used (7
            // in the example).
            return pos - 1;
        }

        //-------------------------------------------------------------
        private int FormVerBarDescriptions(int firstPos, double bending, int planIndex)
        {
            // Labels vertical entries and records their position numbers.
            int pos = firstPos;
            if (matRnfWallData.pointArrays != null && barEntityArr != null)
            {
                barPosArr = new int[matRnfWallData.pointArrays.Count][];
                verPosArr = new int[matRnfWallData.pointArrays.Count];

                for (int i = 0; i < matRnfWallData.pointArrays.Count; i++)
                {
                    if (matRnfWallData.pointArrays[i] != null && barEntityArr[i] != null)
                    {
                        barPosArr[i] = new int[matRnfWallData.pointArrays[i].Length];
                        bool sectionDone = false;

                        for (int j = 0; j < matRnfWallData.pointArrays[i].Length; j++)
                        {
                            if (matRnfWallData.pointArrays[i][j] != null && barEntityArr[i][j] != null)
                            {
                                ComputationState ver = matRnfWallData.pointArrays[i][j];
                                // Entries other than Cancelled always get a label; of the
                                // Cancelled entries of a group only the first does.
                                if (ver.Strategy != RunState.Cancelled || !sectionDone)
                                {
                                    // The first Cancelled entry's number is also stored as the
                                    // group number for the front view.
                                    if (ver.Strategy == RunState.Cancelled)
                                    {
                                        verPosArr[i] = pos;
                                        sectionDone = true;
                                    }
                                    // Skipped Cancelled entries keep 0 in barPosArr.
                                    barPosArr[i][j] = pos;
                                    pos = CreateBarDescription(barEntityArr[i][j].ID, ver.Strategy, pos, planIndex, bending);
                                }
                            }
                        }
                    }
                }
            }
            return pos;
        }

        //-------------------------------------------------------------
        private int CreateBarDescription(long barId, RunState state, int position, int planIndex, double bending)
        {
            // Creates one bar label and returns the next position number.
            double leaderLength = rcad.Tool.OnScreenLen(10);
            SortedList param = new SortedList();
            param.Add("ID", barId);
            // Completed bars are labelled on segment 2 and all others on segment 0.
            int segment = state == RunState.Completed ? 2 : 0;
            param.Add("SEGMENTNUMBER", segment);
            // Cancelled bars are labelled near the end of the segment (0.95) and others at the
            // middle (0.5).
            double segmentPos = state == RunState.Cancelled ? 0.95 : 0.5;
            ESide placement = ESide.NULL;
            int managerIndex = 0;
            // Cancelled bars are in the front view, so their strip comes from the right managers;
            // the rest come from the plan strips.
            if (state == RunState.Cancelled)
            {
                managerIndex = FindViewManager(barId, segmentPos, segment, out placement);
            }
            else
            {
                managerIndex = FindPlanManager(barId, segmentPos, segment, planIndex, out placement);
            }
            param.Add("SEGMENTPOSITION", segmentPos);
            param.Add("PLACEMENT", placement);
            param.Add("BENDING", bending);
            param.Add("NEGATIVESIDE", false);
            // Table position follows the chosen placement, and a leader of OnScreenLen(10) is
            // used.
            RCADDescriptionManager.SetCommonParam(ref param, true, position,
                RCADDescriptionManager.TablePosition(placement), true, true, 0, true, true, leaderLength, false);
            if (state == RunState.Cancelled)
            {
                rightManagerArr[managerIndex].Create(EDescObj.BAR, param);
            }
            else
            {
                barManagerArr[planIndex][managerIndex].Create(EDescObj.BAR, param);
            }
            // Each call consumes exactly one position number.
            return position + 1;
        }

        //-------------------------------------------------------------
        private int FormEdgeBarDescription(int firstPos, double bending)
        {
            // Labels the last edge bar in the last section's manager and records its position
            // number.
            int pos = firstPos;
            int sectionIndex = strToWrite - 1;
            ESide placement = ESide.TOP_LEFT;
            // Only runs when an edge distribution exists; otherwise no number is used.
            if (matRnfWallData.cornerPoints != null && edgeBarArr != null && edgeDistr != null)
            {
                int index = edgeBarArr.Length - 1;
                SortedList param = new SortedList();
                param.Add("ID", edgeBarArr[index].ID);
                param.Add("SEGMENTNUMBER", 0);
                param.Add("SEGMENTPOSITION", 0.5);
                param.Add("PLACEMENT", placement);
                param.Add("BENDING", bending);
                param.Add("NEGATIVESIDE", false);
                RCADDescriptionManager.SetCommonParam(ref param, true, pos,
                    RCADDescriptionManager.TablePosition(placement), true, true, 0, true, false, 0, false);
                // The label goes to the manager of the last section, where the edge bars were
                // pulled.
                topManagerArr[sectionIndex].Create(EDescObj.BAR, param);
                edgePosArr = new int[1];
                edgePosArr[0] = pos;
                pos++;
            }
            return pos;
        }

        //-------------------------------------------------------------
        private int FormOuterBarDescriptions(int firstPos, double bending, int planIndex)
        {
            // Labels outer groups in plan strips; each group gets one position number.
            int pos = firstPos;
            double leaderLength = rcad.Tool.OnScreenLen(10);
            if (matRnfWallData.outerPoints != null)
            {
                horPlusPosArr = new int[matRnfWallData.outerPoints.Count];
                int i = 0;
                while (i < matRnfWallData.outerPoints.Count)
                {
                    if (matRnfWallData.outerPoints[i] != null && horPlusArr[i] != null)
                    {
                        SortedList param = new SortedList();
                        param.Add("ID", horPlusArr[i].ID);
                        int segment = 0;
                        param.Add("SEGMENTNUMBER", segment);
                        ESide placement;
                        // Labels are spread along the bar by group index. Example: 4 groups give
                        // 0.2 for i 0 and 0.4 for i 2.
                        double segmentPos = 0.2 + i * 0.4 / matRnfWallData.outerPoints.Count;
                        int managerIndex = FindPlanManager(horPlusArr[i].ID, segmentPos, segment, planIndex, out placement);
                        param.Add("SEGMENTPOSITION", segmentPos);
                        param.Add("PLACEMENT", placement);
                        param.Add("BENDING", bending);
                        param.Add("NEGATIVESIDE", false);
                        int barCount = (int)matRnfWallData.outerPoints[i].Policy;
                        // Groups of more than one entry show Policy times the distributed point
                        // count and a flag for grouped bars; single entries show no bar number.
                        RCADDescriptionManager.SetCommonParam(ref param, true, pos,
                            RCADDescriptionManager.TablePosition(placement), true, true,
                            barCount > 1 ? barCount * horPlusDistr[i].Points().Count : 0,
                            true, true, leaderLength, (barCount > 1));
                        barManagerArr[planIndex][managerIndex].Create(EDescObj.BAR, param);
                        horPlusPosArr[i] = pos;
                        pos++;
                        // Skips the remaining entries of the group, so only the first entry's slot
                        // in horPlusPosArr gets a number.
                        i += barCount;
                    }
                    else
                    {
                        i++;
                    }
                }
            }
            return pos;
        }

        //-------------------------------------------------------------
        private int FormInnerHorBarDescriptions(int firstPos, double bending)
        {
            // Gives inner groups consecutive numbers in list order, then creates their labels in
            // order of bar height.
            int pos = firstPos;
            SortedList<double, int> sortedBars = new SortedList<double, int>();
            if (matRnfWallData.innerPoints != null)
            {
                int count = matRnfWallData.innerPoints.Count;
                horMinusPosArr = new int[count];
                int i = 0;
                int number = 0;
                while (i < count)
                {
                    if (matRnfWallData.innerPoints[i] != null && horMinusArr[i] != null)
                    {
                        int segment = 0;
                        // Height of each bar is read at 0.47 along its first segment.
                        double segmentPos = 0.47;
                        RebarEntity entity = new RebarEntity(rcad, horMinusArr[i].ID);
                        RCADPoint pt = entity.GetPointOnSegment(segment, segmentPos);
                        // Numbers follow list order, independent of the later sorting by height.
                        horMinusPosArr[i] = pos + number++;
                        // Equal heights are bumped by 1 until free, because SortedList.Add throws
                        // on a duplicate key.
                        while (sortedBars.ContainsKey(pt.Y))
                        {
                            pt.Y++;
                        }
                        sortedBars.Add(pt.Y, i);
                        int barCount = (int)matRnfWallData.innerPoints[i].Policy;
                        i += barCount;
                    }
                    else
                    {
                        i++;
                    }
                }

                // Labels are created from the lowest bar upward.
                for (int k = 0; k < sortedBars.Count; k++)
                {
                    int j = sortedBars.Values[k];
                    if (matRnfWallData.innerPoints[j] != null && horMinusArr[j] != null)
                    {
                        SortedList param = new SortedList();
                        param.Add("ID", horMinusArr[j].ID);
                        int segment = 0;
                        param.Add("SEGMENTNUMBER", segment);
                        double segmentPos = 0.47;
                        ESide placement = ESide.TOP_LEFT;
                        // The label goes to the negative side when the bar's first point is not
                        // above its second.
                        bool negativeSide = !(horMinusArr[j].Points[0].Y > horMinusArr[j].Points[1].Y);
                        param.Add("SEGMENTPOSITION", segmentPos);
                        param.Add("PLACEMENT", placement);
                        // Leader bending grows with the group index from 0.5 to 3 times bending.
                        // Example: 3 groups give 0.5, 1.75 and 3.0.
                        param.Add("BENDING", bending * (0.5 + (count > 1 ? 2.5 * j / (count - 1d) : 0)));
                        param.Add("NEGATIVESIDE", negativeSide);
                        int barCount = (int)matRnfWallData.innerPoints[j].Policy;
                        RCADDescriptionManager.SetCommonParam(ref param, true, horMinusPosArr[j],
                            RCADDescriptionManager.TablePosition(placement), true, true,
                            barCount > 1 ? barCount * horMinusDistr[j].Points().Count : 0,
                            true, false, 0, (barCount > 1));
                        // Each label goes to the manager of the section the group was drawn in.
                        topManagerArr[matRnfWallData.innerPoints[j].Indices[0]].Create(EDescObj.BAR, param);
                    }
                }
                // One number is used per labelled group.
                pos += sortedBars.Count;
            }
            return pos;
        }

        //-------------------------------------------------------------
        private int FindPlanManager(long barId, double segmentPos, int segment, int planIndex, out ESide placement)
        {
            // Finds the plan strip for a point on a bar segment.
            RebarEntity entity = new RebarEntity(rcad, barId);
            RCADPoint pt = entity.GetPointOnSegment(segment, segmentPos);
            return FindPlanManagerByPoint(pt, planIndex, out placement);
        }

        //-------------------------------------------------------------
        private int FindPlanManagerByPoint(RCADPoint pt, int planIndex, out ESide placement)
        {
            // Upper means above the plan's mid-height; it decides top or bottom placement.
            bool upper = pt.Y > planPolyArr[planIndex].GetBoundary().Min.Y +
                0.5 * planPolyArr[planIndex].GetBoundary().LenY;
            int index = 0;
            placement = ESide.TOP_RIGHT;
            // Strips are tested with the left edge included and the right edge excluded; if none
            // contains the point, index 0 with TOP_RIGHT is returned.
            for (int i = 0; i < barManagerArr[planIndex].Length; i++)
            {
                if (pt.X >= barManagerArr[planIndex][i].XInitLeft && pt.X < barManagerArr[planIndex][i].XInitRight)
                {
                    index = i;
                    // In every strip but the first, labels go to the right.
                    if (i > 0)
                    {
                        placement = upper ? ESide.TOP_RIGHT : ESide.BOTTOM_RIGHT;
                        break;
                    }
                    // In the first strip a label goes left when the point is nearer the strip's
                    // left edge. Example: strip 0–700 and X 200 gives TOP_LEFT or BOTTOM_LEFT.
                    if (Math.Abs(pt.X - barManagerArr[planIndex][i].XInitLeft) <
                        Math.Abs(pt.X - barManagerArr[planIndex][i].XInitRight))
                    {
                        placement = upper ? ESide.TOP_LEFT : ESide.BOTTOM_LEFT;
                        break;
                    }
                    placement = upper ? ESide.TOP_RIGHT : ESide.BOTTOM_RIGHT;
                    break;
                }
            }
            return index;
        }

        //-------------------------------------------------------------
        private int FindViewManager(long barId, double segmentPos, int segment, out ESide placement)
        {
            // Same rule as FindPlanManagerByPoint, but against the front-view strips and the
            // formwork's mid-height.
            RebarEntity entity = new RebarEntity(rcad, barId);
            RCADPoint pt = entity.GetPointOnSegment(segment, segmentPos);
            bool upper = pt.Y > formwork.GetBoundary().Min.Y + 0.5 * formwork.GetBoundary().LenY;
            int index = 0;
            placement = ESide.TOP_RIGHT;
            for (int i = 0; i < rightManagerArr.Length; i++)
            {
                if (pt.X >= rightManagerArr[i].XInitLeft && pt.X < rightManagerArr[i].XInitRight)
                {
                    index = i;
                    if (i > 0)
                    {
                        placement = upper ? ESide.TOP_RIGHT : ESide.BOTTOM_RIGHT;
                        break;
                    }
                    if (Math.Abs(pt.X - rightManagerArr[i].XInitLeft) <
                        Math.Abs(pt.X - rightManagerArr[i].XInitRight))
                    {
                        placement = upper ? ESide.TOP_LEFT : ESide.BOTTOM_LEFT;
                        break;
                    }
                    placement = upper ? ESide.TOP_RIGHT : ESide.BOTTOM_RIGHT;
                    break;
                }
            }
            return index;
        }

        //-------------------------------------------------------------
        private void DrawLevel()
        {
            // Draws the level mark on a vertical line one offset left of the wall origin, spanning
            // the wall height.
            double level = rcad.Pref.Convert(geomParam.Weight, unit, modelUnit);
            double offset = rcad.Tool.OnScreenLen(5);
            RCADPointArray points = new RCADPointArray();
            // pt is shifted in place: first left by offset, then up by viewHeight.
            RCADPoint pt = new RCADPoint(ptWallOrg);
            pt.AddVal(-offset, 0, 0);
            points.Add(pt);
            pt.AddVal(0, viewHeight, 0);
            points.Add(pt);

            SortedList param = new SortedList();
            param.Add("POINTS", points);
            param.Add("LEVEL", level);
            // The front-view extent is measured before the symbol is drawn, so the symbol itself
            // is not included.
            RCADBoundary view = rcad.Tool.Boundary(rcad.Trash.GetIdArrayOfArea("VIEW"));
            RCADSymbolLevel symbol = rcad.Rcad.Level(param, "VIEW");
            long id = symbol.DrawEntity();
            // If the symbol reaches past one offset left of the view, it is moved left until its
            // right edge is there. Example: view Min.X -100, offset 20, symbol Max.X -90 gives a
            // move of -30.
            if (symbol.GetBoundary().Max.X > view.Min.X - offset)
            {
                RCADVector move = new RCADVector(view.Min.X - symbol.GetBoundary().Max.X - offset, 0, 0);
                rcad.Tool.MoveObject(id, move);
                symbol.SetBoundary();
            }
        }

        //-------------------------------------------------------------
        private void DrawAxis()
        {
            // Draws a vertical axis through the formwork's centre and a horizontal axis through
            // its mid-height, each reaching one offset past the view.
            double offset = rcad.Tool.OnScreenLen(5);
            RCADPointArray points = new RCADPointArray();
            RCADBoundary view = rcad.Tool.Boundary(rcad.Trash.GetIdArrayOfArea("VIEW"));
            // The vertical axis runs from one offset below the formwork to one offset above the
            // top of the view.
            RCADPoint pt = new RCADPoint(ptWallOrg.X + 0.5 * formwork.GetWidth(),
                formwork.GetBoundary().Min.Y - offset, view.Min.Z);
            points.Add(pt);
            pt.Set(pt.X, view.Max.Y + offset, pt.Z);
            points.Add(pt);
            DrawAxisSymbol(points, drawingData.AxisVertical, "VIEW");

            points = new RCADPointArray();
            // The horizontal axis runs from one offset left of the wall origin to one offset right
            // of the view.
            pt = new RCADPoint(ptWallOrg.X - offset,
                formwork.GetBoundary().Min.Y + 0.5 * formwork.GetHeight(), view.Min.Z);
            points.Add(pt);
            pt.Set(view.Max.X + offset, pt.Y, pt.Z);
            points.Add(pt);
            DrawAxisSymbol(points, drawingData.AxisHorizontal, "VIEW");
        }

        //-------------------------------------------------------------
        private void DrawAxisSymbol(RCADPointArray points, string label, string area)
        {
            // Creates and draws one axis symbol with the given label in the given area.
            SortedList param = new SortedList();
            param.Add("POINTS", points);
            param.Add("LABEL", label);
            RCADSymbolAxis axis = rcad.Rcad.Axis(param, area);
            axis.DrawEntity();
        }

        //-------------------------------------------------------------
        private void DrawVerticalDimensions()
        {
            // Draws height dimensions along the right side of the front view.
            RCADDimension dimension = null;
            SortedList param = null;
            RCADVector vector = null;
            if (formwork != null)
            {
                // ID 0 of the formwork is the outline; every further ID is an opening.
                long[] ids = new long[formwork.ID.Length];
                formwork.ID.CopyTo(ids, 0);
                RCADBoundary bound = rcad.Tool.Boundary(rcad.Trash.GetIdArrayOfArea("VIEW"));
                param = new SortedList();
                // The dimension line runs up the right edge of the view, from the formwork bottom
                // to the view top.
                vector = new RCADVector(new RCADPoint(bound.Max.X, formwork.GetBoundary().Min.Y,
                    formwork.GetBoundary().Min.Z), bound.Max);
                param.Add("VECTOR", vector);
                dimension = rcad.Acad.Dimension(param, "VIEW");
                bound = rcad.Tool.Boundary(ids[0]);
                // Each opening gets its own chain: outline bottom, opening bottom, opening top,
                // outline top; NEWLINE starts a new row.
                for (int i = 1; i < ids.Length; i++)
                {
                    RCADBoundary hole = rcad.Tool.Boundary(ids[i]);
                    dimension.Add(bound.Min);
                    dimension.Add(hole.Min);
                    dimension.Add(hole.Max);
                    dimension.Add(bound.Max);
                    dimension.Add(EDimCtrl.NEWLINE);
                }
                // The overall row is extended to the inner bars when they reach below or above the
                // outline.
                RCADBoundary bars = GetInnerHorBarsBoundary();
                if (bars != null && bars.Min.Y < bound.Min.Y)
                {
                    dimension.Add(bars.Min);
                }
                dimension.Add(bound.Min);
                dimension.Add(bound.Max);
                if (bars != null && bars.Max.Y > bound.Max.Y)
                {
                    dimension.Add(bars.Max);
                }
                // The last row is closed before drawing.
                dimension.Add(EDimCtrl.NEWLINE);
                dimension.DrawEntities();
            }
        }

        //-------------------------------------------------------------
        private void DrawHorizontalDimensions()
        {
            // Draws width dimensions under the front view, then the width of section 0.
            RCADDimension dimension = null;
            SortedList param = null;
            RCADVector vector = null;
            if (formwork != null)
            {
                long[] ids = new long[formwork.ID.Length];
                formwork.ID.CopyTo(ids, 0);
                RCADBoundary bound = rcad.Tool.Boundary(rcad.Trash.GetIdArrayOfArea("VIEW"));
                param = new SortedList();
                // The dimension line runs along the view's bottom across the formwork width.
                vector = new RCADVector(new RCADPoint(formwork.GetBoundary().Min.X, bound.Min.Y, bound.Min.Z),
                    new RCADPoint(formwork.GetBoundary().Max.X, bound.Min.Y, bound.Min.Z));
                param.Add("VECTOR", vector);
                dimension = rcad.Acad.Dimension(param, "VIEW");
                bound = rcad.Tool.Boundary(ids[0]);
                for (int i = 1; i < ids.Length; i++)
                {
                    RCADBoundary hole = rcad.Tool.Boundary(ids[i]);
                    dimension.Add(bound.Min);
                    dimension.Add(hole.Min);
                    dimension.Add(hole.Max);
                    dimension.Add(bound.Max);
                    dimension.Add(EDimCtrl.NEWLINE);
                }
                // The overall row is extended to the outer bars when they reach beyond the outline
                // on the left or right.
                RCADBoundary bars = GetOuterBarsBoundary();
                if (bars != null && bars.Min.X < bound.Min.X)
                {
                    dimension.Add(bars.Min);
                }
                dimension.Add(bound.Min);
                dimension.Add(bound.Max);
                if (bars != null && bars.Max.X > bound.Max.X)
                {
                    dimension.Add(bars.Max);
                }
                dimension.Add(EDimCtrl.NEWLINE);
                dimension.DrawEntities();
            }

            // Section 0 gets one row with the width of its frame.
            if (sectionPolyArr != null && sectionPolyArr[0] != null)
            {
                RCADBoundary section = rcad.Tool.Boundary(rcad.Trash.GetIdArrayOfArea("SECTION0"));
                param = new SortedList();
                vector = new RCADVector(new RCADPoint(sectionPolyArr[0].GetBoundary().Min.X, section.Min.Y, section.Min.Z),
                    new RCADPoint(sectionPolyArr[0].GetBoundary().Max.X, section.Min.Y, section.Min.Z));
                param.Add("VECTOR", vector);
                dimension = rcad.Acad.Dimension(param, "SECTION0");
                dimension.Add(sectionPolyArr[0].GetBoundary().Min);
                dimension.Add(sectionPolyArr[0].GetBoundary().Max);
                dimension.Add(EDimCtrl.NEWLINE);
                dimension.DrawEntities();
            }
        }

        //-------------------------------------------------------------
        private RCADBoundary GetOuterBarsBoundary()
        {
            // Extent of all outer bar entities, or null when none were created.
            if (horPlusArr == null) return null;
            long[] ids = new long[horPlusArr.Length];
            for (int i = 0; i < horPlusArr.Length; i++)
            {
                ids[i] = horPlusArr[i].ID;
            }
            return rcad.Tool.Boundary(ids);
        }

        //-------------------------------------------------------------
        private RCADBoundary GetInnerHorBarsBoundary()
        {
            // Extent of all inner bar entities, or null when none were created.
            if (horMinusArr == null) return null;
            long[] ids = new long[horMinusArr.Length];
            for (int i = 0; i < horMinusArr.Length; i++)
            {
                ids[i] = horMinusArr[i].ID;
            }
            return rcad.Tool.Boundary(ids);
        }

        //-------------------------------------------------------------
        private void FormCaption(RCADPoint tableOrg, int firstPos, int lastPos, int indexElement)
        {
            // Creates the bar table at the given origin.
            SortedList param = new SortedList();
            param.Add("POINT", tableOrg);
            // The table lists the named element when one was created; otherwise it covers the
            // position range of this drawing.
            ERnfTable type = (drawingData.AddElem && indexElement != 0) ? ERnfTable.BAR_ELEMENT : ERnfTable.BAR;
            param.Add("TYPE", type);
            // The table refreshes unless the local-table preference is set.
            param.Add("REFRESH", !rcad.Pref.RBCR.LocalTable);
            if (type == ERnfTable.BAR)
            {
                // Range text is firstPos, a hyphen and lastPos, for example "1-7".
                param.Add("RANGE", firstPos.ToString() + "-" + lastPos.ToString());
            }
            else if (type == ERnfTable.BAR_ELEMENT && indexElement != 0)
            {
                param.Add("OBJECTS", new long[1] { indexElement });
            }
            barTable = rcad.Rcad.Table(param);
            barTable.DrawEntity();
        }

        //-------------------------------------------------------------
        private void FormInformationAboutTables(double gap, out RCADPoint tableOrg)
        {
            // Moves the sections to the right of the front view and the plans above, then returns
            // a table origin below the first section.
            RCADBoundary bound = null;
            long[] viewIds = rcad.Trash.GetIdArrayOfArea("VIEW");
            RCADBoundary view = rcad.Tool.Boundary(viewIds);
            double xMax = view.Max.X;
            double yMax = view.Max.Y;
            RCADVector move = null;

            // Sections are placed left to right, each one gap to the right of the previous right
            // edge, starting from the front view's right edge.
            for (int i = 0; i < sectionPolyArr.Length; i++)
            {
                if (sectionPolyArr[i] != null)
                {
                    long[] ids = rcad.Trash.GetIdArrayOfArea("SECTION" + i.ToString());
                    bound = rcad.Tool.Boundary(ids);
                    // The move brings the section's left edge to xMax plus gap; every entity in
                    // the area moves with it, including labels and pulled details.
                    move = new RCADVector(xMax - bound.Min.X + gap, 0, 0);
                    rcad.Tool.MoveObject(ids, move);
                    // The local extent is shifted by the same amount so xMax can be updated
                    // without measuring again.
                    bound.Max.X += move.X;
                    bound.Min.X += move.X;
                    // yMax keeps the highest of the view top and the section bottoms, as the base
                    // for the plans.
                    yMax = Math.Max(yMax, bound.Min.Y);
                    xMax = bound.Max.X;
                }
            }

            // Plans are stacked upward, each one gap above yMax, which then becomes the moved
            // plan's top.
            for (int i = 0; i < planPolyArr.Length; i++)
            {
                if (planPolyArr[i] != null)
                {
                    long[] ids = rcad.Trash.GetIdArrayOfArea("PLAN" + i.ToString());
                    bound = rcad.Tool.Boundary(ids);
                    // Example: yMax 3000, gap 100, plan bottom 3200 gives a move of -100, so the
                    // plan starts at 3100.
                    move = new RCADVector(0, yMax - bound.Min.Y + gap, 0);
                    rcad.Tool.MoveObject(ids, move);
                    bound.Max.Y += move.Y;
                    bound.Min.Y += move.Y;
                    yMax = bound.Max.Y;
                }
            }

            bound = rcad.Tool.Boundary(rcad.Trash.GetIdArrayOfArea("SECTION0"));
            // view.Max.X + gap is the new left edge of section 0, so the table starts under that
            // section, one gap below its bottom.
            tableOrg = new RCADPoint(view.Max.X + gap, bound.Min.Y - gap, 0);
        }

        //-------------------------------------------------------------
        private int SaveBdToAC(string elemName)
        {
            // Creates a named element for the given quantity; index 0 means it was not created.
            int index = rcad.Tool.engine.CreateNamedElement(elemName, drawingData.ElementQuantity);
            // Returning 0 makes FormCaption use the position-range table instead.
            if (index == 0)
            {
                return index;
            }
            SelrozoElementService service = rcad.Tool.engine;
            service.CreateGroupFromElements(new int[1] { index });
            // Adds every entity registered so far; the table drawn later in FormCaption is created
            // after this call.
            rcad.Tool.engine.AddMembers(index, rcad.Trash.GetAllIds());
            return index;
        }

        /// <summary>
        /// Area name prefixes matching the strings used by the methods, where plans and sections
        /// add their index, for example PLAN0.
        /// </summary>
        public struct AREA
        {
            public const string PLAN = "PLAN";
            public const string SECTION = "SECTION";
            public const string VIEW = "VIEW";
        }

        /// <summary>
        /// Keys under which the constructor reads its inputs from the parameter list.
        /// </summary>
        public struct ParameterKeys
        {
            public const string RNF_WALL_GEOM_PARAM = "GEOMPARAM";
            public const string RNF_WALL_STEEL_ELEM_PARAM = "STEELPARAM";
            public const string RNF_WALL = "REINFOBJ";
            public const string RCAD_DRAWING_DATA = "DRAWINGDATA";
            public const string RCAD_DB_BAR_ARR = "BARDBASE";
        }
    }
}
