/*
 * Turns the dialog data for continuous footings into reinforcement. The Set*Parameters methods
 * copy geometry and bar settings into a Geometry2 record and a BarParam record. While they do so,
 * FindOrAddBar builds a catalog of distinct bar and hook combinations, and the analysis refers to
 * those entries by index. After analysis, ExportToRcad measures bar lengths and hands everything
 * to RcadExporter when the run context is "RCad". Otherwise CreateRebars places Revit rebar group
 * by group. Point data is a flat array of x,y,z triples that ToGlobalCoordinates reorders and
 * shifts before any placement. Other helpers collect selected footings, classify earlier rebars
 * for deletion, build bar, hook and cover names, and write created rebar ids back to each host
 * footing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Autodesk.REX.Common;
using Rcad.Common;
using REX.Common;
using static REX.Common.REXParameter;
using REX.Common.Robot.Design;
using REX.DReinfFootingCont;
using SectionRecords;
using FootingReinforcement;
using FootingGeometry;
using BarModels;
using SteelModels;
using ReinforcementModels;
using ColumnModels;
using BarData;
using Analysis;
using BarArrangements;
using DimensionTypes;
using Resources = REX.DReinfFootingCont.Resources;

namespace FootingRebar
{
    internal partial class FootingRebarExtension2
    {
        /// <summary>
        /// Places rebar for six groups of the analysis result, in this order: main bars, contour
        /// bars, starter bars, transverse bars, layer bars and inner ("Baissara") bars. For each
        /// item it reads the bar type, start hook and end hook from the catalog record at the
        /// item's BarIndex. A failure in one group does not stop later groups. Each group raises at
        /// most one warning, after its loop, and then resets the flag. An exception ends all
        /// remaining groups with no message, because the catch block is empty.
        /// </summary>
        private void CreateRebars(AnalysisResult pData, BarParam pPar, SectionCatalog pParams, RCAD_DB_Bar[] pBars, ExtensionHost aSet)
        {
            Autodesk.Revit.Symbols.RebarBarType barType = null;
            Autodesk.Revit.Symbols.RebarHookType HookType1 = null;
            Autodesk.Revit.Symbols.RebarHookType HookType2 = null;

            // Read once before the loops. Arc footings take a separate stirrup call in the three
            // stirrup groups, with a fixed vertical plane vector.
            REX.Common.Revit.Geometry.REXCurveType sectTypeCurve = footingData.GetFootingElement().typeCurveObj;

            try
            {
                // One step per loop iteration below, summed over all six groups; the progress bar
                // gets that count times the number of footings. For example, 12 steps and 3
                // footings give 36.
                totalSteps = CountRebarSteps(pData);
                //Progress
                if (showProgress == true)
                {
                    rebarCalculator.BeginCreation(true);
                    // The step count is per footing, so the whole run is scaled by the number of
                    // selected footings.
                    int progressCount = totalSteps * footingData.FootingCount();
                    aSet.System.SystemBase.Tools.Prograss.Show(progressCount);
                    aSet.System.SystemBase.Tools.Prograss.Header = Resources.Strings.Texts.ProgressHeader();
                    aSet.System.SystemBase.Tools.Prograss.Text = Resources.Strings.Texts.ProgressGenerated();
                    aSet.System.SystemBase.Tools.Prograss.Steps = progressCount;
                }

                int barIndex = 0;
                bool noProblem = true;

                #region Longitudinal up
                // Each main bar layout j is paired with the first entry of distribution j. The bar
                // shape is created once and then repeated as an array with that entry's Start,
                // Spacing and Count.
                for (int j = 0; j < pData.MainBarDistributionCount; j++)
                {
                    BarLayout rebarItem = pData.MainBars[j];
                    Point rebarArray = pData.MainBarDistributions[j][0];

                    // Record fields are reused as FindOrAddBar fills them: Material holds the bar
                    // type, Shape the start hook and Tag the end hook. Casts with as give null if
                    // a field holds another type.
                    barType = pParams.Records[rebarItem.BarIndex].Material as Autodesk.Revit.Symbols.RebarBarType;
                    HookType1 = pParams.Records[rebarItem.BarIndex].Shape as Autodesk.Revit.Symbols.RebarHookType;
                    HookType2 = pParams.Records[rebarItem.BarIndex].Tag as Autodesk.Revit.Symbols.RebarHookType;

                    // The plane vector for straight longitudinal bars is always the x axis.
                    double[] Pj = new double[] { 1, 0, 0 };

                    // Converts the layout's points from section order to model order; see
                    // ToGlobalCoordinates.
                    double[] Py = ToGlobalCoordinates(rebarItem.Points);

                    // Main bars end Right at the start and Left at the end. The returned index
                    // names the created bar for the array call that follows.
                    barIndex = rebarCalculator.CreateRebar(Py, Pj, barType, HookType1, HookType2, BarEndType.Right, BarEndType.Left);
                    // A false result only marks the group for the warning; the loop goes on with
                    // the next layout.
                    if (!rebarCalculator.CreateRebarArray(barIndex, rebarArray.Start, rebarArray.Spacing, rebarArray.Count))
                        noProblem = false;
                }
                // The warning is shown once per group, after every layout in it has been tried.
                if (!noProblem)
                    aSet.ShowMessage(Resources.Strings.Texts.ErrorBarsGener(), REXErrorLevel.WARNING_QUESTION);
                // Reset so that the next group's warning reflects only that group's failures.
                noProblem = true;
                #endregion

                #region Longitudinal wall
                for (int j = 0; j < pData.ContourDistributionCount; j++)
                {
                    // The bar shape always comes from the first contour layer; only the
                    // distribution, meaning start, spacing and count, changes with j.
                    Layer rebarItem = pData.Contours[0];
                    Point rebarArray = pData.ContourDistributions[j][0];

                    barType = pParams.Records[rebarItem.BarIndex].Material as Autodesk.Revit.Symbols.RebarBarType;
                    HookType1 = pParams.Records[rebarItem.BarIndex].Shape as Autodesk.Revit.Symbols.RebarHookType;
                    HookType2 = pParams.Records[rebarItem.BarIndex].Tag as Autodesk.Revit.Symbols.RebarHookType;

                    double[] Pj = new double[] { 1, 0, 0 };

                    double[] Py = ToGlobalCoordinates(rebarItem.Points);

                    // Contour bars use the wall variants of the create and array calls, with the
                    // same end order as the main bars.
                    barIndex = rebarCalculator.CreateWallRebar(Py, Pj, barType, HookType1, HookType2, BarEndType.Right, BarEndType.Left);
                    if (!rebarCalculator.CreateWallRebarArray(barIndex, rebarArray.Start, rebarArray.Spacing, rebarArray.Count))
                        noProblem = false;
                }
                if (!noProblem)
                    aSet.ShowMessage(Resources.Strings.Texts.ErrorStirrGener(), REXErrorLevel.WARNING_QUESTION);
                noProblem = true;
                #endregion

                #region Transverse up
                for (int j = 0; j < pData.StarterDistributionCount; j++)
                {
                    BarLayout rebarItem = pData.StarterBars[j];
                    Point rebarArray = pData.StarterDistributions[j][0];

                    barType = pParams.Records[rebarItem.BarIndex].Material as Autodesk.Revit.Symbols.RebarBarType;
                    HookType1 = pParams.Records[rebarItem.BarIndex].Shape as Autodesk.Revit.Symbols.RebarHookType;
                    HookType2 = pParams.Records[rebarItem.BarIndex].Tag as Autodesk.Revit.Symbols.RebarHookType;

                    double[] Pj = new double[] { 1, 0, 0 };

                    double[] Py = ToGlobalCoordinates(rebarItem.Points);

                    // Ends depend on the starter mode. In Alternate mode only the first layout (j
                    // == 0) ends Left then Right, and every later layout ends Right then Left. In
                    // any other mode every layout ends Left then Right. For example, two layouts
                    // in Alternate mode give Left/Right, then Right/Left.
                    if (pPar.StarterMode == AnalysisMode.Alternate)
                        if (j == 0)
                            barIndex = rebarCalculator.CreateRebar(Py, Pj, barType, HookType1, HookType2, BarEndType.Left, BarEndType.Right);
                        else
                            barIndex = rebarCalculator.CreateRebar(Py, Pj, barType, HookType1, HookType2, BarEndType.Right, BarEndType.Left);
                    else
                        barIndex = rebarCalculator.CreateRebar(Py, Pj, barType, HookType1, HookType2, BarEndType.Left, BarEndType.Right);

                    if (!rebarCalculator.CreateRebarArray(barIndex, rebarArray.Start, rebarArray.Spacing, rebarArray.Count))
                        noProblem = false;
                }
                if (!noProblem)
                    aSet.ShowMessage(Resources.Strings.Texts.ErrorDowelGener(), REXErrorLevel.WARNING_QUESTION);
                noProblem = true;
                #endregion

                #region Transverse wall and socket
                // Transverse bars are placed one stirrup per layout, with no array, so each item
                // in TransverseBars already stands for a single bar position.
                for (int j = 0; j < pData.TransverseBarCount; j++)
                {
                    BarLayout rebarItem = pData.TransverseBars[j];

                    barType = pParams.Records[rebarItem.BarIndex].Material as Autodesk.Revit.Symbols.RebarBarType;
                    HookType1 = pParams.Records[rebarItem.BarIndex].Shape as Autodesk.Revit.Symbols.RebarHookType;
                    HookType2 = pParams.Records[rebarItem.BarIndex].Tag as Autodesk.Revit.Symbols.RebarHookType;

                    // Plane vector: SelectDirection picks direction or normal, and SwapCoordinates
                    // reorders it in place from (x,y,z) to (z,x,y). It is then turned by
                    // RotateVector for a two-point bar, or replaced by (0,1,0) otherwise.
                    double[] P1p = SelectDirection(rebarItem.Direction, rebarItem.Normal);
                    double[] Y = ToGlobalCoordinates(rebarItem.Points);
                    SwapCoordinates(P1p);

                    // Y.Length / 3 is the number of points. With 6 values (2 points) the vector is
                    // rotated; with 12 values (4 points) it is replaced by (0,1,0).
                    if ((Y.Length / 3) != 2)
                        P1p = new double[] { 0, 1, 0 };
                    else
                        P1p = RotateVector(P1p);

                    // On arc footings the plane vector is vertical (0,0,1) and both ends are
                    // Inner. On straight footings P1p is used with ends Left and Right.
                    if (sectTypeCurve == REX.Common.Revit.Geometry.REXCurveType.IS_ARC)
                    {
                        if (!rebarCalculator.CreateStirrup(Y, new double[] { 0, 0, 1 }, 0.0, barType, HookType1, HookType2, BarEndType.Inner,
                            BarEndType.Inner))
                            noProblem = false;
                    }
                    else
                    {
                        if (!rebarCalculator.CreateStirrup(Y, P1p, 0.0, barType, HookType1, HookType2, BarEndType.Left,
                            BarEndType.Right))
                            noProblem = false;
                    }
                }
                if (!noProblem)
                    aSet.ShowMessage(Resources.Strings.Texts.ErrorAddBarsStirr(), REXErrorLevel.WARNING_QUESTION);
                noProblem = true;
                #endregion

                #region Transverse additional
                // Layer bars follow the same steps as the transverse group and report failures
                // through their own warning text.
                for (int j = 0; j < pData.LayerBarCount; j++)
                {
                    BarLayout rebarItem = pData.LayerBars[j];

                    barType = pParams.Records[rebarItem.BarIndex].Material as Autodesk.Revit.Symbols.RebarBarType;
                    HookType1 = pParams.Records[rebarItem.BarIndex].Shape as Autodesk.Revit.Symbols.RebarHookType;
                    HookType2 = pParams.Records[rebarItem.BarIndex].Tag as Autodesk.Revit.Symbols.RebarHookType;

                    // SelectDirection can return the layout's own Direction or Normal array, so
                    // the swap on the next lines rearranges that array in place.
                    double[] P1p = SelectDirection(rebarItem.Direction, rebarItem.Normal);
                    double[] Y = ToGlobalCoordinates(rebarItem.Points);
                    SwapCoordinates(P1p);

                    if ((Y.Length / 3) != 2)
                        P1p = new double[] { 0, 1, 0 };
                    else
                        P1p = RotateVector(P1p);

                    if (sectTypeCurve == REX.Common.Revit.Geometry.REXCurveType.IS_ARC)
                    {
                        if (!rebarCalculator.CreateStirrup(Y, new double[] { 0, 0, 1 }, 0.0, barType, HookType1, HookType2,
                            BarEndType.Inner, BarEndType.Inner))
                            noProblem = false;
                    }
                    else
                    {
                        if (!rebarCalculator.CreateStirrup(Y, P1p, 0.0, barType, HookType1, HookType2,
                            BarEndType.Left, BarEndType.Right))
                            noProblem = false;
                    }
                }
                if (!noProblem)
                    aSet.ShowMessage(Resources.Strings.Texts.ErrorAddBarsStirrUp(), REXErrorLevel.WARNING_QUESTION);
                noProblem = true;
                #endregion

                #region Baissara
                // Inner bars follow the same steps as the two stirrup groups above, except that on
                // arc footings both ends are Outer rather than Inner.
                for (int j = 0; j < pData.InnerBarCount; j++)
                {
                    BarLayout rebarItem = pData.InnerBars[j];

                    barType = pParams.Records[rebarItem.BarIndex].Material as Autodesk.Revit.Symbols.RebarBarType;
                    HookType1 = pParams.Records[rebarItem.BarIndex].Shape as Autodesk.Revit.Symbols.RebarHookType;
                    HookType2 = pParams.Records[rebarItem.BarIndex].Tag as Autodesk.Revit.Symbols.RebarHookType;

                    double[] P1p = SelectDirection(rebarItem.Direction, rebarItem.Normal);
                    double[] Y = ToGlobalCoordinates(rebarItem.Points);
                    SwapCoordinates(P1p);

                    if ((Y.Length / 3) != 2)
                        P1p = new double[] { 0, 1, 0 };
                    else
                        P1p = RotateVector(P1p);

                    if (sectTypeCurve == REX.Common.Revit.Geometry.REXCurveType.IS_ARC)
                    {
                        if (!rebarCalculator.CreateStirrup(Y, new double[] { 0, 0, 1 }, 0.0, barType, HookType1, HookType2,
                            BarEndType.Outer, BarEndType.Outer))
                            noProblem = false;
                    }
                    else
                    {
                        if (!rebarCalculator.CreateStirrup(Y, P1p, 0.0, barType, HookType1, HookType2,
                            BarEndType.Left, BarEndType.Right))
                            noProblem = false;
                    }
                }
                // The last group does not reset the flag, since no group follows it.
                if (!noProblem)
                    aSet.ShowMessage(Resources.Strings.Texts.ErrorAddBarsStirrDown(), REXErrorLevel.WARNING_QUESTION);
                #endregion
            }
            catch { }
        }


        /// <summary>
        /// Acts only when the run context is "RCad". It returns false otherwise, and the caller
        /// then goes on to place rebar in the document. Before exporting, it measures every
        /// transverse, layer and inner bar and writes the length back into the analysis result.
        /// Unlike CreateRebars, the bar type and hooks here come from the group-wide indices in
        /// BarParam, not from each layout's own BarIndex.
        /// </summary>
        private bool ExportToRcad(Geometry2 pParamGeo, BarParam pParamBar,
            Column[] pParamCol, AnalysisResult pData, SectionCatalog pParams,
            RCAD_DB_Bar[] pBars, ExtensionHost aSet)
        {
            if (aSet.ExtensionContext.Control.RunContext == "RCad")
            {
                BarLayout rebarItem;
                Autodesk.Revit.Symbols.RebarBarType barType = null;
                Autodesk.Revit.Symbols.RebarHookType HookType1 = null;
                Autodesk.Revit.Symbols.RebarHookType HookType2 = null;

                //Progress
                if (showProgress == true)
                {
                    // The progress window is shown with zero steps, and nothing below advances it.
                    // OnRun hides it after this method returns true.
                    aSet.System.SystemBase.Tools.Prograss.Show(0);
                    aSet.System.SystemBase.Tools.Prograss.Header = Resources.Strings.Texts.ProgressHeader();
                    aSet.System.SystemBase.Tools.Prograss.Text = Resources.Strings.Texts.ProgressGenerated();
                }

                //Transverse wall and socket
                for (int j = 0; j < pData.TransverseBarCount; j++)
                {
                    // The same catalog entry serves every bar in this group, so these lookups give
                    // the same result on each pass.
                    barType = pParams.Records[pParamBar.TransverseBarIndex].Material as Autodesk.Revit.Symbols.RebarBarType;
                    HookType1 = pParams.Records[pParamBar.TransverseBarIndex].Shape as Autodesk.Revit.Symbols.RebarHookType;
                    HookType2 = pParams.Records[pParamBar.TransverseBarIndex].Tag as Autodesk.Revit.Symbols.RebarHookType;

                    rebarItem = pData.TransverseBars[j];
                    double[] Y = ToGlobalCoordinates(rebarItem.Points);
                    // The measured length is stored in the analysis result, so the exporter
                    // receives the result with lengths filled in.
                    pData.TransverseBars[j].Length = rebarCalculator.MeasureRebar(Y, barType, HookType1, HookType2);
                }

                //Transverse additional
                for (int j = 0; j < pData.LayerBarCount; j++)
                {
                    barType = pParams.Records[pParamBar.LayerBarIndex].Material as Autodesk.Revit.Symbols.RebarBarType;
                    HookType1 = pParams.Records[pParamBar.LayerBarIndex].Shape as Autodesk.Revit.Symbols.RebarHookType;
                    HookType2 = pParams.Records[pParamBar.LayerBarIndex].Tag as Autodesk.Revit.Symbols.RebarHookType;

                    rebarItem = pData.LayerBars[j];
                    double[] Y = ToGlobalCoordinates(rebarItem.Points);
                    pData.LayerBars[j].Length = rebarCalculator.MeasureRebar(Y, barType, HookType1, HookType2);
                }

                //Baissara
                for (int j = 0; j < pData.InnerBarCount; j++)
                {
                    barType = pParams.Records[pParamBar.InnerBarIndex].Material as Autodesk.Revit.Symbols.RebarBarType;
                    HookType1 = pParams.Records[pParamBar.InnerBarIndex].Shape as Autodesk.Revit.Symbols.RebarHookType;
                    HookType2 = pParams.Records[pParamBar.InnerBarIndex].Tag as Autodesk.Revit.Symbols.RebarHookType;

                    rebarItem = pData.InnerBars[j];
                    double[] Y = ToGlobalCoordinates(rebarItem.Points);
                    pData.InnerBars[j].Length = rebarCalculator.MeasureRebar(Y, barType, HookType1, HookType2);
                }

                // Packs all inputs under fixed string keys. SortedList throws on a duplicate key,
                // so each key can be added only once.
                SortedList sl = new SortedList();
                sl.Add("GEOMPARAM", pParamGeo);
                sl.Add("BARPARAM", pParamBar);
                sl.Add("COLUMNPARAM", pParamCol);
                sl.Add("REINFOBJ", pData);
                sl.Add("BARDBASE", pBars);
                sl.Add("STEELPARAM", pParams);

                // Create reinforcements
                RcadExporter makeBarData = new RcadExporter(aSet);
                makeBarData.Export(sl);

                // Returning true makes OnRun hide the progress window and skip rebar placement and
                // saving to the host.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sums the six counts that drive the loops in CreateRebars, one step per iteration. For
        /// example, 2 inner, 1 contour distribution, 3 layer, 4 transverse, 1 starter distribution
        /// and 1 main distribution give 12.
        /// </summary>
        private int CountRebarSteps(AnalysisResult pRenC)
        {
            int cK = 0;

            //Baissara
            cK += pRenC.InnerBarCount; 

            //Longitudinal wall
            cK += pRenC.ContourDistributionCount;

            //Transverse additional
            cK += pRenC.LayerBarCount;

            //Transverse wall and socket
            cK += pRenC.TransverseBarCount;
            
            //Transverse up
            cK += pRenC.StarterDistributionCount;

            //Longitudinal up
            cK += pRenC.MainBarDistributionCount;

            return cK;
        }

        /// <summary>
        /// Sets covers in two stages. The footing gets a single cover value p1 in its first three
        /// slots and null in the last two. That value comes from BottomRebarPart.Spacing, under a
        /// generated name, or from AlternateItem when one exists; AlternateItem takes precedence.
        /// When the footing has a first dependent element, that element's top, bottom and exterior
        /// cover types are read. Each of those slots is given p1 only where the element's current
        /// cover distance is larger than p1.Value.
        /// </summary>
        private void ApplyCovers(ExtensionHost aSet)
        {
            //Get geometry params 
            FootingReinforcementData.LongitudinalRebar pSettExt = aSet.GetData().LongitudinalRebarPart;
            FootingReinforcementData.BottomRebar bottomConfig = aSet.GetData().BottomRebarPart;
            // The default name comes from GetCoverName. For example, a spacing of 0.05 in SI units
            // gives "REX_Cover_50".
            DowelCustomValue p1 = new DowelCustomValue(GetCoverName(bottomConfig.Spacing), bottomConfig.Spacing);
            if (aSet.GetData().BottomRebarPart.AlternateItem != null)
            {
                // An item with an empty name is named from its value first, so that the footing
                // always receives a named cover.
                if (aSet.GetData().BottomRebarPart.AlternateItem.GetName() == "")
                    aSet.GetData().BottomRebarPart.AlternateItem.SetName(GetCoverName(aSet.GetData().BottomRebarPart.AlternateItem.Value));
                p1 = aSet.GetData().BottomRebarPart.AlternateItem;
            }
            footingData.SetFootingCovers(p1, p1, p1, null, null);

            // Top settings
            ElementSectionInfo footing = footingData.GetFootingGeometry();
            // Index 1 asks for the footing's first dependent element, as elsewhere in this class.
            // With none, only the footing covers are set.
            REX.Common.Revit.Geometry.REXElement dependence = footing.GetDependence(1);
            if (dependence != null)
            {
                // Calculate rebar cover              
                Autodesk.Revit.ElementId elID0 = App.Geometry.GeometryMath.GetParameterElementId(dependence.familyInst, Autodesk.Revit.Parameters.BuiltInParameter.CLEAR_COVER_TOP);
                Autodesk.Revit.ElementId elID1 = App.Geometry.GeometryMath.GetParameterElementId(dependence.familyInst, Autodesk.Revit.Parameters.BuiltInParameter.CLEAR_COVER_BOTTOM);
                Autodesk.Revit.ElementId elID2 = App.Geometry.GeometryMath.GetParameterElementId(dependence.familyInst, Autodesk.Revit.Parameters.BuiltInParameter.CLEAR_COVER_EXTERIOR);
                Autodesk.Revit.Symbols.RebarCoverType covTop = GetCoverType(elID0);
                Autodesk.Revit.Symbols.RebarCoverType covBot = GetCoverType(elID1);
                Autodesk.Revit.Symbols.RebarCoverType covLat = GetCoverType(elID2);

                // When a layout spacing is selected for the longitudinal bars, it replaces p1 for
                // the dependent element, and an empty name is filled in first, as above.
                if (aSet.GetData().LongitudinalRebarPart.SelectedLayoutSpacing != null)
                {
                    if (aSet.GetData().LongitudinalRebarPart.SelectedLayoutSpacing.GetName() == "")
                        aSet.GetData().LongitudinalRebarPart.SelectedLayoutSpacing.SetName(GetCoverName(aSet.GetData().LongitudinalRebarPart.SelectedLayoutSpacing.Value));
                    p1 = aSet.GetData().LongitudinalRebarPart.SelectedLayoutSpacing;
                }
                // A slot gets p1 only when the existing cover is larger. For example, with p1 =
                // 0.05, an existing top cover of 0.075 gives p1, while 0.04 or a missing cover
                // type gives null. The two middle slots always get null.
                footingData.SetElementCovers(dependence.familyInst,
                         covLat != null && covLat.CoverDistance > p1.Value ? p1 : null,
                         null, null,
                         covTop != null && covTop.CoverDistance > p1.Value ? p1 : null,
                         covBot != null && covBot.CoverDistance > p1.Value ? p1 : null);
            }
        }

        /// <summary>
        /// Returns null when the id does not resolve to a rebar cover type.
        /// </summary>
        private Autodesk.Revit.Symbols.RebarCoverType GetCoverType(Autodesk.Revit.ElementId aID)
        {
            Autodesk.Revit.Element a = document.get_Element(ref aID);
            return a as Autodesk.Revit.Symbols.RebarCoverType;
        }

        /// <summary>
        /// Copies the footing dimensions held in the dialog data into the section record and
        /// derives the starter-bar offsets in BarParam. The section-type code chooses both the
        /// shape and how the column width, offset and pedestal height are taken.
        /// </summary>
        private void SetGeometryParameters(ref Geometry2 pSect, ref BarParam pPar, ref Interpolator pOut, ExtensionHost aSet)
        {
            // Get access to footing geometry
            DataGeometry footGeom = aSet.GetData().FootingGeometry;
            FootingReinforcementData.LongitudinalRebar pSettExt = aSet.GetData().LongitudinalRebarPart;

            REX.Common.Revit.Geometry.REXElement footing = footingData.GetFootingElement();
            REX.Common.Revit.Geometry.ParamSection paramBase = footing.sectionBase;
            REX.Common.Revit.Geometry.ParamSection paramTop = footing.sectionLong;
            REX.Common.Revit.Geometry.ParamSection paramWidth = footing.sectionWidth;

            #region PartsOfREinforcing
            // Curve type code 2 sets IsArc; the origin is the first point of the filtered width
            // contour.
            pSect.IsArc = footGeom.SectCurveType == 2;
            pSect.Origin = GetContourOrigin(footGeom.ContourWidthSect, 0.0);
            // Section-type code 6 gives Tapered; every other code, including 2, gives Rectangular.
            if (footGeom.SectType == 6)
            {
                pSect.Shape = DimensionKind.Tapered;
            }
            else if (footGeom.SectType == 2)
                pSect.Shape = DimensionKind.Rectangular;
            else pSect.Shape = DimensionKind.Rectangular;

            pSect.ColumnWidth = footGeom.SectBTop;
            pSect.PedestalHeight = footGeom.SectHadd;

            // The column offset is Yt + Yc + wall width − top width. If that is negative, it falls
            // back to Yt. For example, Yt 0.3, Yc 0.1, wall 0.2 and top 0.7 give −0.1, so the
            // offset becomes 0.3.
            pSect.ColumnOffset = footGeom.SectYt + footGeom.SectYc + footGeom.SectBWall - footGeom.SectBTop;
            if (pSect.ColumnOffset < 0) pSect.ColumnOffset = footGeom.SectYt;

            pSect.Width = footGeom.SectBBottom;

            #endregion
            #region PartsOfLongitudinalRebar
            pSect.Height = footGeom.SectH;
            pSect.ColumnHeight = footGeom.SectHadd;
            pSect.Length = footGeom.SectLBottom;
            #endregion

            pSect.ExtraLeft = 0.0;
            pSect.ExtraRight = 0.0;
            pSect.ExtraFront = 0.0;
            pSect.ExtraBack = 0.0;

            // For type 2 the column is the wall. A zero wall width becomes 30% of the base width,
            // and a zero offset centres the column. For example, width 1.0 with no wall width
            // gives a column width of 0.3 and an offset of 0.35. Both starter offsets then equal
            // MinDimension.
            if (footGeom.SectType == 2)
            {
                pSect.ColumnWidth = footGeom.SectBWall;
                pSect.ColumnOffset = footGeom.SectYt;
                if (pSect.ColumnWidth == 0)
                    pSect.ColumnWidth = pSect.Width * 0.3;
                if (pSect.ColumnOffset == 0)
                    pSect.ColumnOffset = (pSect.Width - pSect.ColumnWidth) / 2;
                pPar.StarterOffset = pSettExt.MinDimension;
                pPar.StarterEndOffset = pSettExt.MinDimension;
            }
            else
            {
                // Otherwise the starter offset is measured from the column. For example, Yt 0.3,
                // MinDimension 0.05 and ColumnOffset 0.3 give 0.05. The end offset is Yc +
                // MinDimension.
                pPar.StarterOffset = footGeom.SectYt + pSettExt.MinDimension - pSect.ColumnOffset;
                pPar.StarterEndOffset = footGeom.SectYc + pSettExt.MinDimension;
            }

            // Tapered sections get no pedestal height; this overrides the SectHadd value assigned
            // above.
            if (footGeom.SectType == 6)
                pSect.PedestalHeight = 0.0;
        }

        /// <summary>
        /// Fills the settings for the main and contour bars from the bottom-bar part of the dialog
        /// data. Each bar type gets start and end covers, one zone and one spacing, and its bar and
        /// hook combination is registered in the catalog. The returned index is stored, so the
        /// analysis can point its layouts at that entry.
        /// </summary>
        private void SetBottomParameters(ref BarParam pPar, ref SectionCatalog pParA, ref RCAD_DB_Bar[] pBarsXBase, ExtensionHost aSet)
        {
            //Get geometry params 
            DataGeometry footGeom = aSet.GetData().FootingGeometry;
            FootingReinforcementData.BottomRebar bottomConfig = aSet.GetData().BottomRebarPart;
            // The same hook type is looked up for both ends of the main bars, so both catalog hook
            // fields hold it.
            Autodesk.Revit.Symbols.RebarBarType barTypeJ = rebarCalculator.GetBarType(bottomConfig.SelectedBarSize);
            Autodesk.Revit.Symbols.RebarHookType barHookTypeJ1 = rebarCalculator.GetHookType(bottomConfig.SelectedAngle, Autodesk.Revit.Structural.Enums.RebarStyle.Standard);
            Autodesk.Revit.Symbols.RebarHookType barHookTypeJ2 = rebarCalculator.GetHookType(bottomConfig.SelectedAngle, Autodesk.Revit.Structural.Enums.RebarStyle.Standard);
            Autodesk.Revit.Structural.Enums.RebarStyle styleJ = rebarCalculator.GetRebarStyle(barHookTypeJ1);
            SteelMaterial steelJ = bottomConfig.BarSizeItem.GetMaterial();
            pPar.MainBarStart = bottomConfig.MinCover;
            pPar.BottomCoverEnd = bottomConfig.MaxCover;
            pPar.Style = bottomConfig.Mode;
            pPar.Cover = bottomConfig.Spacing;
            // The single zone spans the base length less both covers. For example, length 10.0
            // with covers 0.05 and 0.05 gives 9.9. The contour bars reuse the same zone.
            double l = footGeom.SectLBottom - bottomConfig.MinCover - bottomConfig.MaxCover;
            pPar.MainBarZones = new double[] { l };
            // Main bar spacing comes from MinDepth; the contour bars below use MaxDepth.
            pPar.MainBarSpacings = new double[] { bottomConfig.MinDepth };
            pPar.MainBarIndex = FindOrAddBar(ref pParA, ref pBarsXBase, steelJ.GetName(), styleJ, barTypeJ, barHookTypeJ1, barHookTypeJ2);

            // Parameters of connecting bars
            barTypeJ = rebarCalculator.GetBarType(bottomConfig.SelectedSpacing);
            barHookTypeJ1 = rebarCalculator.GetHookType(bottomConfig.SelectedLength, Autodesk.Revit.Structural.Enums.RebarStyle.Standard);
            barHookTypeJ2 = rebarCalculator.GetHookType(bottomConfig.SelectedLength, Autodesk.Revit.Structural.Enums.RebarStyle.Standard);
            styleJ = rebarCalculator.GetRebarStyle(barHookTypeJ1);
            steelJ = bottomConfig.SpacingItem.GetMaterial();
            pPar.ContourStart = bottomConfig.MinCover;
            pPar.BottomSecondCoverEnd = bottomConfig.MaxCover;
            pPar.ContourZones = new double[] { l };
            pPar.ContourSpacings = new double[] { bottomConfig.MaxDepth };
            pPar.ContourBarIndex = FindOrAddBar(ref pParA, ref pBarsXBase, steelJ.GetName(), styleJ, barTypeJ, barHookTypeJ1, barHookTypeJ2);
        }

        /// <summary>
        /// Fills the transverse, layer and inner bar settings. It stores the counts and spacing,
        /// sets shared start and end offsets for the transverse and layer bars, and registers three
        /// bar and hook combinations in the catalog: inner, layer and transverse. The end offsets
        /// follow one rule. When the matching flag is set, the offset is the negated dimension.
        /// Otherwise it is the bottom cover value.
        /// </summary>
        private void SetTransverseParameters(ref BarParam pPar, ref SectionCatalog pParA, ref RCAD_DB_Bar[] pBarsXBase, ExtensionHost aSet)
        {
            //Get geometry params 
            FootingReinforcementData.TransverseRebar tConfig = aSet.GetData().TransverseRebarPart;
            FootingReinforcementData.BottomRebar retSteConfig = aSet.GetData().BottomRebarPart;
            pPar.LayerBarCountX = tConfig.CountLimit;
            pPar.LayerBarCountY = tConfig.SpacingLimit;
            pPar.TransverseSpacing = tConfig.SelectedDiameter;
            // For example, IsActive with MinDiameter 0.1 gives −0.1. With IsActive false, the
            // bottom Spacing, say 0.05, is used. The end offset follows the same rule with
            // IsLocked and MaxDiameter.
            double wh = tConfig.IsActive == true ? -tConfig.MinDiameter : retSteConfig.Spacing;
            double lg = tConfig.IsLocked == true ? -tConfig.MaxDiameter : retSteConfig.Spacing;
            pPar.TransverseStartOffset = wh;
            pPar.TransverseEndOffset = lg;
            pPar.LayerStartOffset = wh;
            pPar.LayerEndOffset = lg;

            // Rebar parameters
            Autodesk.Revit.Symbols.RebarBarType barTypeJ = rebarCalculator.GetBarType(tConfig.CoverBarSize);
            Autodesk.Revit.Symbols.RebarHookType barHookTypeJ1 = rebarCalculator.GetHookType(tConfig.FirstAngle, Autodesk.Revit.Structural.Enums.RebarStyle.Standard);
            Autodesk.Revit.Symbols.RebarHookType barHookTypeJ2 = rebarCalculator.GetHookType(tConfig.FirstAngle, Autodesk.Revit.Structural.Enums.RebarStyle.Standard);
            Autodesk.Revit.Structural.Enums.RebarStyle styleJ = rebarCalculator.GetRebarStyle(barHookTypeJ1);
            SteelMaterial steelJ = tConfig.CoverSpacing.GetMaterial();
            pPar.InnerBarIndex = FindOrAddBar(ref pParA, ref pBarsXBase, steelJ.GetName(), styleJ, barTypeJ, barHookTypeJ1, barHookTypeJ2);

            // The layer bars use MainBarSize with SecondAngle hooks.
            barTypeJ = rebarCalculator.GetBarType(tConfig.MainBarSize);
            barHookTypeJ1 = rebarCalculator.GetHookType(tConfig.SecondAngle, Autodesk.Revit.Structural.Enums.RebarStyle.Standard);
            barHookTypeJ2 = rebarCalculator.GetHookType(tConfig.SecondAngle, Autodesk.Revit.Structural.Enums.RebarStyle.Standard);
            styleJ = rebarCalculator.GetRebarStyle(barHookTypeJ1);
            steelJ = tConfig.MainSpacing.GetMaterial();
            pPar.LayerBarIndex = FindOrAddBar(ref pParA, ref pBarsXBase, steelJ.GetName(), styleJ, barTypeJ, barHookTypeJ1, barHookTypeJ2);

            // The transverse bars use SecondaryBarSize with ThirdAngle hooks.
            barTypeJ = rebarCalculator.GetBarType(tConfig.SecondaryBarSize);
            barHookTypeJ1 = rebarCalculator.GetHookType(tConfig.ThirdAngle, Autodesk.Revit.Structural.Enums.RebarStyle.Standard);
            barHookTypeJ2 = rebarCalculator.GetHookType(tConfig.ThirdAngle, Autodesk.Revit.Structural.Enums.RebarStyle.Standard);
            styleJ = rebarCalculator.GetRebarStyle(barHookTypeJ1);
            steelJ = tConfig.SecondarySpacing.GetMaterial();
            pPar.TransverseBarIndex = FindOrAddBar(ref pParA, ref pBarsXBase, steelJ.GetName(), styleJ, barTypeJ, barHookTypeJ1, barHookTypeJ2);
        }

        /// <summary>
        /// Fills the starter-bar settings from the longitudinal part of the dialog data, with
        /// covers taken from the bottom part. The start hook comes from SelectedAngle and the end
        /// hook from SelectedLength. The catalog entry is registered only when starter bars are
        /// active, so StarterBarIndex is assigned only in that case.
        /// </summary>
        private void SetLongitudinalParameters(ref BarParam pPar, ref SectionCatalog pParA, ref RCAD_DB_Bar[] pBarsXBase, ExtensionHost aSet)
        {
            //Get geometry params 
            DataGeometry footGeom = aSet.GetData().FootingGeometry;
            FootingReinforcementData.BottomRebar retSteConfig = aSet.GetData().BottomRebarPart;
            FootingReinforcementData.LongitudinalRebar pSettExt = aSet.GetData().LongitudinalRebarPart;

            // This is the connecting bar type from the bottom part; it is used only for its
            // diameter below.
            Autodesk.Revit.Symbols.RebarBarType barTypeJ = rebarCalculator.GetBarType(retSteConfig.SelectedSpacing);

            Autodesk.Revit.Symbols.RebarBarType barIn = rebarCalculator.GetBarType(pSettExt.SelectedBarSize);
            Autodesk.Revit.Symbols.RebarHookType barInTypeH1 = rebarCalculator.GetHookType(pSettExt.SelectedAngle, Autodesk.Revit.Structural.Enums.RebarStyle.Standard);
            Autodesk.Revit.Symbols.RebarHookType barInTypeH2 = rebarCalculator.GetHookType(pSettExt.SelectedLength, Autodesk.Revit.Structural.Enums.RebarStyle.Standard);
            Autodesk.Revit.Structural.Enums.RebarStyle styleIn = rebarCalculator.GetRebarStyle(barInTypeH1);
            SteelMaterial steelIn = pSettExt.SelectedSpacing.GetMaterial();
            pPar.HasStarterBars = pSettExt.IsActive;
            pPar.StarterMode = pSettExt.Mode;
            pPar.StarterLength = pSettExt.CoverTarget;
            pPar.StarterLegLength = pSettExt.CoverLimit;
            // The start offset is the bottom start cover plus the connecting-bar diameter. For
            // example, 0.05 + 0.012 gives 0.062.
            pPar.StarterStart = retSteConfig.MinCover + rebarCalculator.GetBarDiameter(barTypeJ);
            pPar.LongitudinalCoverEnd = retSteConfig.MaxCover;
            // The zone again spans the base length less both bottom covers, and the spacing comes
            // from MaxDimension.
            double l = footGeom.SectLBottom - retSteConfig.MinCover - retSteConfig.MaxCover;
            pPar.StarterZones = new double[] { l };
            pPar.StarterSpacings = new double[] { pSettExt.MaxDimension };
            if (pPar.HasStarterBars == true)
                pPar.StarterBarIndex = FindOrAddBar(ref pParA, ref pBarsXBase, steelIn.GetName(), styleIn, barIn, barInTypeH1, barInTypeH2);
        }

        /// <summary>
        /// For each BarLayout and Layer, it builds a bar description from the item's steel name,
        /// diameter and bend diameter. It builds hook descriptions from the hook angles, with each
        /// hook length given as a ratio of the bar diameter. It then resolves these to Revit types,
        /// registers the combination in the catalog and writes the index into the item's BarIndex.
        /// The updated items are gathered in new lists and copied back into the caller's list
        /// objects after both loops.
        /// </summary>
        private void ResolveBarIndices(ref List<BarLayout> pRebarP, ref List<Layer> pRebarE, ref List<SteelMaterial> pRebarC, ref SectionCatalog pParamA, ref RCAD_DB_Bar[] pBarsXBase)
        {
            Autodesk.Revit.Symbols.RebarBarType Bart;
            Autodesk.Revit.Symbols.RebarHookType hookX = null;
            Autodesk.Revit.Symbols.RebarHookType hookY = null;
            List<BarLayout> pRebarP_n = new List<BarLayout>();
            List<Layer> pRebarE_n = new List<Layer>();
            BarDiameterItem steelX = null;
            Angle styleBarX = null;
            Angle styleBarY = null;

            foreach (BarLayout pRebar in pRebarP)
            {
                hookX = null;
                hookY = null;
                BarLayout pRebarCin = pRebar;
                string pSteelNm = pRebar.SteelName;
                // FindSteel returns null when no material has this name, and the null then goes
                // into the spacing item.
                SteelMaterial mySteel = FindSteel(pRebarC, pSteelNm);
                BarSpacingItem pDataCH = new BarSpacingItem(pRebar.BendDiameter, pRebar.BendDiameter, pRebar.BendDiameter, mySteel);
                // The bar name is built from the design-settings pattern; see GetBarName.
                string aBarSN = GetBarName(pRebar.Diameter, pSteelNm);
                string hX = GetHookName(pRebar.StartHookAngle);
                string hY = GetHookName(pRebar.EndHookAngle);

                steelX = new BarDiameterItem(aBarSN, pRebar.Diameter, pDataCH);
                // The hook length is stored relative to the diameter, for example 0.12 / 0.012 =
                // 10. The ratio is computed only when the diameter is not zero, which avoids a
                // division by zero.
                if (pRebar.Diameter != 0)
                {
                    styleBarX = new Angle(hX, pRebar.StartHookAngle, pRebar.StartHookLength / pRebar.Diameter);
                }
                if (pRebar.Diameter != 0)
                {
                    styleBarY = new Angle(hY, pRebar.EndHookAngle, pRebar.EndHookLength / pRebar.Diameter);
                }

                Bart = rebarCalculator.GetBarType(steelX);

                hookX = rebarCalculator.GetHookType(styleBarX, Autodesk.Revit.Structural.Enums.RebarStyle.Standard);
                hookY = rebarCalculator.GetHookType(styleBarY, Autodesk.Revit.Structural.Enums.RebarStyle.Standard);
                // The end hook goes in as the first hook and the start hook as the second. The
                // rebar style is always Standard here.
                pRebarCin.BarIndex = FindOrAddBar(ref pParamA, ref pBarsXBase, pSteelNm, Autodesk.Revit.Structural.Enums.RebarStyle.Standard, Bart, hookY, hookX);
                pRebarP_n.Add(pRebarCin);
            }

            foreach (Layer pRebar in pRebarE)
            {
                // In this loop the hook descriptions are cleared each time, so an item with zero
                // diameter passes null hooks to GetHookType.
                styleBarX = null;
                styleBarY = null;
                Layer pRebarCin = pRebar;
                string pSteelNm = pRebar.SteelName;
                SteelMaterial mySteel = FindSteel(pRebarC, pSteelNm);
                BarSpacingItem pDataCH = new BarSpacingItem(pRebar.BendDiameter, pRebar.BendDiameter, pRebar.BendDiameter, mySteel);
                string aBarSN = GetBarName(pRebar.Diameter, pSteelNm);
                string h1 = GetHookName(pRebar.StartHookAngle);
                string h2 = GetHookName(pRebar.EndHookAngle);

                steelX = new BarDiameterItem(aBarSN, pRebar.Diameter, pDataCH);
                if (pRebar.Diameter != 0)
                {
                    styleBarX = new Angle(h1, pRebar.StartHookAngle, pRebar.StartHookLength / pRebar.Diameter);
                }
                if (pRebar.Diameter != 0)
                {
                    styleBarY = new Angle(h2, pRebar.EndHookAngle, pRebar.EndHookLength / pRebar.Diameter);
                }
                Bart = rebarCalculator.GetBarType(steelX);
                hookX = rebarCalculator.GetHookType(styleBarX, Autodesk.Revit.Structural.Enums.RebarStyle.Standard);
                hookY = rebarCalculator.GetHookType(styleBarY, Autodesk.Revit.Structural.Enums.RebarStyle.Standard);
                pRebarCin.BarIndex = FindOrAddBar(ref pParamA, ref pBarsXBase, pSteelNm, Autodesk.Revit.Structural.Enums.RebarStyle.Standard, Bart, hookY, hookX);
                pRebarE_n.Add(pRebarCin);
            }

            // The caller's lists are cleared only after every item has been resolved, then
            // refilled in the original order.
            pRebarE.Clear();

            pRebarP.Clear();
            foreach (BarLayout p in pRebarP_n)
            {
                pRebarP.Add(p);
            }
            foreach (Layer p in pRebarE_n)
            {
                pRebarE.Add(p);
            }
        }

        /// <summary>
        /// Gives every loaded footing the same layer list, by index from 0 to FootingCount − 1.
        /// </summary>
        private void ApplyToAllFootings(ref LayerList pList)
        {
            for (int i = 0; i < footingData.FootingCount(); i++)
                footingData.SetLayers(i, pList);
        }

        /// <summary>
        /// Returns the catalog index of the record that matches this combination, appending a new
        /// record when none does. A match needs the diameter and bend length within 0.00001, both
        /// hook angles equal in whole degrees, and the same steel name. Record fields are reused:
        /// Thickness holds the diameter, Spacing and Count the bend length, BarCount and
        /// BarDiameter the two hook angles, and Offset the steel name. The catalog and the RCAD bar
        /// array grow together, so index i always refers to the same combination in both.
        /// </summary>
        private int FindOrAddBar(ref SectionCatalog db, ref RCAD_DB_Bar[] pBarsXBase, string cSteel, Autodesk.Revit.Structural.Enums.RebarStyle dStyle, 
            Autodesk.Revit.Symbols.RebarBarType aBar, Autodesk.Revit.Symbols.RebarHookType aHk1, Autodesk.Revit.Symbols.RebarHookType aHk2)
        {
            // The placeholder material name used in the option lists is replaced by the bar type's
            // own steel name. An empty name becomes the EmptyMaterial text, so the name compared
            // below is never empty.
            if (cSteel == Resources.Strings.Texts.FormTypeMaterialNull())
                cSteel = rebarCalculator.GetSteelName(aBar);
            if (cSteel == "")
                cSteel = Resources.Strings.Texts.EmptyMaterial();

            double aDiam = rebarCalculator.GetBarDiameter(aBar);
            double bFLen = rebarCalculator.GetBendLength(aBar, dStyle);
            double sFLen = bFLen;
            // Hook angles are rounded from radians to whole degrees, for example π/2 gives 90 and
            // 3π/4 gives 135, so small floating differences still match.
            int aBeAg1 = (int)System.Math.Round(rebarCalculator.GetHookAngle(aHk1) * 180d / System.Math.PI);
            int aBeAg2 = (int)System.Math.Round(rebarCalculator.GetHookAngle(aHk2) * 180d / System.Math.PI);

            int barIndex = -1;

            // prohledame existujici
            if (db.Records != null)
            {
                // A linear scan returns the first matching record, so the same combination is
                // never added twice.
                for (int i = 0; i < db.Records.Length; i++)
                {
                    if ((System.Math.Abs(db.Records[i].Thickness - aDiam) < 0.00001) && (System.Math.Abs(db.Records[i].Spacing - bFLen) < 0.00001) &&
                        (System.Math.Abs(db.Records[i].Count - sFLen) < 0.00001) && (System.Math.Abs(db.Records[i].BarCount - aBeAg1) < 0.00001) &&
                        (System.Math.Abs(db.Records[i].BarDiameter - aBeAg2) < 0.00001) && (db.Records[i].Offset == cSteel)
                        )
                    {
                        barIndex = i; // pokud je nalezen vratime
                        break;
                    }
                }
            }
            // pokud neni pridame novy
            if (barIndex == -1)
            {
                // The new index equals the current array length; null arrays start at 0. Both
                // arrays must hold the same number of entries, because the copy loop indexes
                // db.Records with the length of pBarsXBase.
                barIndex = pBarsXBase != null ? pBarsXBase.Length : 0;
                RCAD_DB_Bar[] barsX = new RCAD_DB_Bar[barIndex + 1];
                SectionRecord[] barsE = new SectionRecord[barIndex + 1];

                // Zkopirujeme
                for (int i = 0; i < barIndex; i++)
                {
                    barsX[i] = pBarsXBase[i];
                    barsE[i] = db.Records[i];
                }

                barsE[barIndex].Thickness     = aDiam;
                barsE[barIndex].Spacing       = bFLen;
                barsE[barIndex].Count         = sFLen;
                barsE[barIndex].Offset        = cSteel;
                barsE[barIndex].Shape         = aHk1;
                barsE[barIndex].Tag           = aHk2;
                barsE[barIndex].Material      = aBar;
                barsE[barIndex].BarCount      = aBeAg1;
                barsE[barIndex].BarDiameter   = aBeAg2;

                // The RCAD bar data is filled from the start hook when there is one, otherwise
                // from the end hook.
                if (aHk1 != null)
                    FillBarData(ref barsX[barIndex], cSteel, dStyle, aBar, aHk1);
                else
                    FillBarData(ref barsX[barIndex], cSteel, dStyle, aBar, aHk2);

                // The new arrays are written back through the ref parameters, so the caller sees
                // the grown catalog.
                pBarsXBase = barsX;
                db.Records = barsE;
            }
            return barIndex;
        }

        /// <summary>
        /// Fills one RCAD bar entry, and only when the bar diameter is not zero; otherwise the
        /// entry is left unchanged. The diameter becomes millimetres. Both bend diameters take the
        /// bend length as is. The mass per length is the steel unit weight times the cross-section
        /// area, and the three hook lengths come from the matching hook types. For example, d =
        /// 0.012 gives Diameter 12 and an area of π·0.012²/4 ≈ 1.131e-4.
        /// </summary>
        private void FillBarData(ref RCAD_DB_Bar pBar, string pSteel, Autodesk.Revit.Structural.Enums.RebarStyle style,
          Autodesk.Revit.Symbols.RebarBarType pbarType, Autodesk.Revit.Symbols.RebarHookType pbarHType)
        {


            double dAcsT = rebarCalculator.GetBarDiameter(pbarType);
            if (dAcsT != 0)
            {
                SteelMaterial steel = rebarCalculator.GetSteel(pbarType);


                pBar.Diameter = ConvertUnit(dAcsT, "UC_SectionDiam");
                pBar.BarBendFormerDiam = ConvertUnit(rebarCalculator.GetBendLength(pbarType, style), "UC_Coeff");
                pBar.StirrupBendFormerDiam = pBar.BarBendFormerDiam;
                pBar.HookBendFormerDiam = ConvertUnit(rebarCalculator.GetBendLength(pbarType, style), "UC_Coeff");
                pBar.Steel = pSteel;
                double pSect = System.Math.PI * dAcsT * dAcsT / 4;
                // Without a steel material the mass is 0. The unit weight is then scaled by the
                // area on the next line.
                pBar.Mass = steel != null ? steel.GetUnitWeight() : 0;
                pBar.Mass = ConvertUnit(pBar.Mass * pSect, "UC_ForceDistLen");
                pBar.BarHookLen90 = GetHookLength90(pbarType, pbarHType, dAcsT);
                pBar.BarHookLen180 = GetHookLength180(pbarType, pbarHType, dAcsT);
                pBar.BarHookLen135 = GetHookLength135(pbarType, pbarHType, dAcsT);
            }

        }

        /// <summary>
        /// Returns the length of a 180° hook for this bar type. The supplied hook is used if its
        /// angle equals π within 0.00001. Otherwise the first hook type in the document with that
        /// angle is used. The length is the hook's length ratio times the bar diameter, for example
        /// 4 × 0.016 = 0.064. When no hook type matches, the result is 0.
        /// </summary>
        private double GetHookLength180(Autodesk.Revit.Symbols.RebarBarType pbarType,
            Autodesk.Revit.Symbols.RebarHookType pbarHType, double dAcsT)
        {
            double pangle = System.Math.PI;

            if (pbarHType != null)
            {
                double p_pangleTYP = rebarCalculator.GetHookAngle(pbarHType);

                if (System.Math.Abs(p_pangleTYP - pangle) < 0.00001)
                {
                    return rebarCalculator.GetHookLengthRatio(pbarType, pbarHType) * dAcsT;
                }
            }

            ReadOnlyCollection<Autodesk.Revit.Symbols.RebarHookType> colHook = rebarCalculator.GetHookTypes();

            foreach (Autodesk.Revit.Symbols.RebarHookType p in colHook)
            {
                double p_pangle = pangle;
                double p_pangleTYP = rebarCalculator.GetHookAngle(p);

                if (System.Math.Abs(p_pangleTYP - p_pangle) < 0.00001)
                {
                    return rebarCalculator.GetHookLengthRatio(pbarType, p) * dAcsT;
                }
            }

            return 0;
        }

        /// <summary>
        /// Same scheme as the 180° case, but a hook is accepted when its angle equals π/4 or 3π/4
        /// within 0.00001. The supplied hook is tried first, then each document hook type in turn,
        /// and the first match wins.
        /// </summary>
        private double GetHookLength135(Autodesk.Revit.Symbols.RebarBarType pbarType,
            Autodesk.Revit.Symbols.RebarHookType pbarHType, double dAcsT)
        {
            if (pbarHType != null)
            {
                double pangle = System.Math.PI / 4;
                double p_pangleTYP = rebarCalculator.GetHookAngle(pbarHType);

                if (System.Math.Abs(p_pangleTYP - pangle) < 0.00001)
                {
                    return rebarCalculator.GetHookLengthRatio(pbarType, pbarHType) * dAcsT;
                }

                // The second accepted angle is π/4 + π/2, that is 3π/4.
                pangle = System.Math.PI / 4 + System.Math.PI / 2;
                if (System.Math.Abs(p_pangleTYP - pangle) < 0.00001)
                {
                    return rebarCalculator.GetHookLengthRatio(pbarType, pbarHType) * dAcsT;
                }

            }

            ReadOnlyCollection<Autodesk.Revit.Symbols.RebarHookType> colHook = rebarCalculator.GetHookTypes();

            foreach (Autodesk.Revit.Symbols.RebarHookType p in colHook)
            {
                double pangle = System.Math.PI / 4;
                double p_pangleTYP = rebarCalculator.GetHookAngle(p);

                if (System.Math.Abs(p_pangleTYP - pangle) < 0.00001)
                {
                    return rebarCalculator.GetHookLengthRatio(pbarType, p) * dAcsT;
                }

                pangle = System.Math.PI / 4 + System.Math.PI / 2;
                if (System.Math.Abs(p_pangleTYP - pangle) < 0.00001)
                {
                    return rebarCalculator.GetHookLengthRatio(pbarType, p) * dAcsT;
                }

            }

            return 0;
        }

        /// <summary>
        /// Same scheme, accepting angles of π/2 or 3π/2 within 0.00001. The supplied hook is tried
        /// first, then the document hook types, and 0 is returned when none match.
        /// </summary>
        private double GetHookLength90(Autodesk.Revit.Symbols.RebarBarType pbarType, 
            Autodesk.Revit.Symbols.RebarHookType pbarHType, double dAcsT)
        {
            if (pbarHType != null)
            {
                double pangle = System.Math.PI / 2;
                double p_pangleTYP = rebarCalculator.GetHookAngle(pbarHType);

                if (System.Math.Abs(p_pangleTYP - pangle) < 0.00001)
                {
                    return rebarCalculator.GetHookLengthRatio(pbarType, pbarHType) * dAcsT;
                }

                pangle = System.Math.PI / 2 + System.Math.PI;
                if (System.Math.Abs(p_pangleTYP - pangle) < 0.00001)
                {
                    return rebarCalculator.GetHookLengthRatio(pbarType, pbarHType) * dAcsT;
                }
            }

            ReadOnlyCollection<Autodesk.Revit.Symbols.RebarHookType> colHook =  rebarCalculator.GetHookTypes();

            foreach (Autodesk.Revit.Symbols.RebarHookType p in colHook)
            {
                double pangle = System.Math.PI / 2;
                double p_pangleTYP = rebarCalculator.GetHookAngle(p);

                if (System.Math.Abs(p_pangleTYP - pangle) < 0.00001)
                {
                    return rebarCalculator.GetHookLengthRatio(pbarType, p) * dAcsT;
                }

                pangle = System.Math.PI / 2 + System.Math.PI;
                if (System.Math.Abs(p_pangleTYP - pangle) < 0.00001)
                {
                    return rebarCalculator.GetHookLengthRatio(pbarType, p) * dAcsT;
                }

            }

            return 0;
        }

        /// <summary>
        /// Returns the first material whose name equals the given name exactly, or null when there
        /// is none.
        /// </summary>
        private SteelMaterial FindSteel(System.Collections.Generic.List<SteelMaterial> aList, string aSteelNm)
        {
            for (int i = 0; i < aList.Count; i++)
            {
                if ((aList[i]).GetName() == aSteelNm)
                    return aList[i];
            }
            return null;
        }


        /// <summary>
        /// Only the diameter is converted, from metres to the millimetres of the bar database, and
        /// rounded to 3 decimals. Unknown unit names give 0.
        /// </summary>
        private double ConvertUnit(double p, string name)
        {
            switch (name)
            {
                case "UC_SectionDiam":
                    return System.Math.Round(p * 1000.0, 3);
                case "UC_Coeff":
                    return p;
                case "UC_ForceDistLen":
                    return p;
                default:
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Finds the end types for both ends of the bar polyline aP1 from the start and end hook
        /// vectors aP3 and aP4 and the plane vector aP2. It builds a local frame from the first
        /// three points; for a two-point bar, the third point is the second point moved by the
        /// first segment's direction crossed with aP2. It then reads which side of the first
        /// segment the start hook lies on, and which side of the last segment the end hook lies on.
        /// The results go into the ref parameters as end types 1 or 3.
        /// </summary>
        private void GetBarEndOrientation(double[] aP1, double[] aP2, double[] aP3, double[] aP4, ref BarEndType aStartEnd1, ref BarEndType aStartEnd2)
        {
            int id_f = 0;
            int id_m = 1;
            int id_b = 2;

            // A bar with only two points has no third point, so the index wraps to 0. That makes
            // the branch below build a third point.
            if (id_b >= aP1.Length / 3) // Wall with only 2 points
                id_b = 0;

            REX.Common.Revit.Geometry.TransformDbl tr = new REX.Common.Revit.Geometry.TransformDbl();

            double[] f1 = new double[] { aP1[0 + 3 * id_f], aP1[1 + 3 * id_f], aP1[2 + 3 * id_f] };
            double[] f2 = new double[] { aP1[0 + 3 * id_m], aP1[1 + 3 * id_m], aP1[2 + 3 * id_m] };
            double[] f3 = new double[] { aP1[0 + 3 * id_b], aP1[1 + 3 * id_b], aP1[2 + 3 * id_b] };

            if (id_b == id_f)
            {
                double[] asd = App.Geometry.GeometryMath.Normalize(App.Geometry.GeometryMath.Subtract(f2, f1));
                double[] asd1 = App.Geometry.GeometryMath.CrossProduct(asd, aP2);
                f3 = App.Geometry.GeometryMath.Add(f2, asd1);
            }

            // The frame's X follows the first segment and Y the second. Z is their cross product,
            // which is zero if the segments are parallel.
            double[] tr_X = App.Geometry.GeometryMath.Normalize(App.Geometry.GeometryMath.Subtract(f2, f1));
            double[] tr_Y = App.Geometry.GeometryMath.Normalize(App.Geometry.GeometryMath.Subtract(f3, f2));
            double[] tr_Z = App.Geometry.GeometryMath.CrossProduct(tr_X, tr_Y);

            tr.BasisX = tr_X;
            tr.BasisY = tr_Y;
            tr.BasisZ = tr_Z;

            double[] center = App.Geometry.GeometryMath.GetArcCenter(f1, f2, f3);

            // A missing or zero-length start hook vector defaults to the first segment direction
            // turned 90° about the local Z axis.
            if (aP3 == null || App.Geometry.GeometryMath.Length(aP3) == 0)
            {
                aP3 = App.Geometry.GeometryMath.TransformVectorInverse(tr_X, tr);
                aP3 = App.Geometry.GeometryMath.RotateZ(aP3, System.Math.PI / 2);
                aP3 = App.Geometry.GeometryMath.Normalize(aP3);
                aP3 = App.Geometry.GeometryMath.TransformVector(aP3, tr);
            }
            double[] x1 = App.Geometry.GeometryMath.Add(f1, aP3);
            double[] fpoint1 = App.Geometry.GeometryMath.InverseTransformPoint(x1, tr);
            double[] point1 = App.Geometry.GeometryMath.InverseTransformPoint(f1, tr);
            double[] point2 = App.Geometry.GeometryMath.InverseTransformPoint(f2, tr);
            // pol1 is the negated side value of the hook tip, relative to the first segment, in
            // the local frame.
            int pol1 = -App.Geometry.GeometryMath.PointSideOfLine2D(point1, point2, fpoint1);

            // last point
            id_f = aP1.Length / 3 - 2;
            id_m = aP1.Length / 3 - 1;
            f1 = new double[] { aP1[0 + 3 * id_f], aP1[1 + 3 * id_f], aP1[2 + 3 * id_f] };
            f2 = new double[] { aP1[0 + 3 * id_m], aP1[1 + 3 * id_m], aP1[2 + 3 * id_m] };

            if (aP4 == null || App.Geometry.GeometryMath.Length(aP4) == 0)
            {
                tr_X = App.Geometry.GeometryMath.Normalize(App.Geometry.GeometryMath.Subtract(f2, f1));
                aP4 = App.Geometry.GeometryMath.TransformVectorInverse(tr_X, tr);
                aP4 = App.Geometry.GeometryMath.RotateZ(aP4, System.Math.PI / 2);
                aP4 = App.Geometry.GeometryMath.TransformVector(aP4, tr);
            }
            double[] x2 = App.Geometry.GeometryMath.Add(f2, aP4);
            fpoint1 = App.Geometry.GeometryMath.InverseTransformPoint(x2, tr);
            point1 = App.Geometry.GeometryMath.InverseTransformPoint(f1, tr);
            point2 = App.Geometry.GeometryMath.InverseTransformPoint(f2, tr);
            int pol2 = -App.Geometry.GeometryMath.PointSideOfLine2D(point1, point2, fpoint1);

            // The two branches are complementary, so exactly one of them assigns both ends. When
            // aP2 does not point the same way as the arc centre, pol 1 maps to 3 at the start and
            // 1 at the end; otherwise the mapping is swapped.
            if (!App.Geometry.GeometryMath.IsSameDirection(aP2, center))
            {
                aStartEnd1 = (BarEndType)(pol1 == 1 ? 3 : 1);
                aStartEnd2 = (BarEndType)(pol2 == 1 ? 1 : 3);
                return;
            }
            if (App.Geometry.GeometryMath.IsSameDirection(aP2, center))
            {
                aStartEnd1 = (BarEndType)(pol1 == 1 ? 1 : 3);
                aStartEnd2 = (BarEndType)(pol2 == 1 ? 3 : 1);
            }
        }


        /// <summary>
        /// Returns a new vector (x, −z, y), a quarter turn about the x axis. For example, (0,1,0)
        /// becomes (0,0,1).
        /// </summary>
        private double[] RotateVector(double[] P1)
        {
            double[] p = new double[3] { P1[0], -P1[2], P1[1] };
            return p;
        }

        /// <summary>
        /// Takes the first point of the contour after filtering it with Tol. It returns a rotated
        /// copy of that point, using the same Tol value as the rotation angle about Z. Called with
        /// 0.0, the point comes back unrotated.
        /// </summary>
        private double[] GetContourOrigin(double[] wDim, double Tol)
        {
            double[] p = App.Geometry.GeometryMath.FilterContour(wDim, Tol);
            double[] p1 = App.Geometry.GeometryMath.GetFirstPoint(p);
            double[] p2 = new double[] { p1[0], p1[1], p1[2] };

            p2 = App.Geometry.GeometryMath.RotateZ(p2, Tol);
            return p2;
        }

        /// <summary>
        /// Returns the direction when it equals the normal within 0.00001, or when its x component
        /// is not zero. Otherwise it returns the normal if that has a non-zero x component, and
        /// Ey0[0] is negated in the caller's array first. Failing both, the direction is returned.
        /// The returned array is the caller's own, not a copy.
        /// </summary>
        private double[] SelectDirection(double[] Px0, double[] Ey0)
        {
            if (System.Math.Abs(Px0[0] - Ey0[0]) < 0.00001 && System.Math.Abs(Px0[1] - Ey0[1]) < 0.00001 && System.Math.Abs(Px0[2] - Ey0[2]) < 0.00001)
                return Px0;

            if (System.Math.Abs(Px0[0]) > 0.00001) return Px0;
            if (System.Math.Abs(Ey0[0]) > 0.00001)
            {
                Ey0[0] = -Ey0[0];
                return Ey0;
            }
            return Px0;
        }

        /// <summary>
        /// Maps each triple (a, b, c) to (c + origin x, a, b), where the origin is the first point
        /// of the base section contour; only its x is used. For example, (1,2,3) with origin x = 5
        /// gives (8,1,2). The input length must be a multiple of 3. The input array is not changed.
        /// </summary>
        private double[] ToGlobalCoordinates(double[] P1)
        {
            double[] p = new double[P1.Length];
            REX.Common.Revit.Geometry.ParamSection paramBase = footingData.GetSection(REX.Common.Revit.Geometry.REXSectionTypeCut.BASE);
            double[] origin = App.Geometry.GeometryMath.GetFirstPoint(paramBase.dblContour);

            // The loop index also advances twice inside the body, so each pass handles one whole
            // triple.
            for (int i = P1.GetLowerBound(0); i <= P1.GetUpperBound(0); i++)
            {
                double Ax1 = P1[i];
                double Ay1 = P1[i + 1];
                double Az1 = P1[i + 2] + origin[0];
                p[i] = Az1;
                i++;
                p[i] = Ax1;
                i++;
                p[i] = Ay1;
            }
            return p;
        }

        /// <summary>
        /// Reorders each triple in place from (a, b, c) to (c, a, b), so (1,0,0) becomes (0,1,0).
        /// The length must be a multiple of 3.
        /// </summary>
        private void SwapCoordinates(double[] P1)
        {
            for (int i = P1.GetLowerBound(0); i <= P1.GetUpperBound(0); i++)
            {
                double Ax1 = P1[i];
                double Ay1 = P1[i + 1];
                double Az1 = P1[i + 2];
                P1[i] = Az1;
                i++;
                P1[i] = Ax1;
                i++;
                P1[i] = Ay1;
            }
        }

        /// <summary>
        /// Builds a bar name from the "rebar" family pattern in the design settings. The pattern
        /// for the current culture is tried first, then the "default" one. The result is an empty
        /// string when the settings fail to load or the family is missing, and trailing spaces are
        /// trimmed.
        /// </summary>
        private string GetBarName(double aText, string steelName)
        {   // hledame vzorec v XML v prislusnem jazyce

            string defEQ = "";


            ExtensionHost sExt = (ExtensionHost)ThisExtension;

            DesignSettings defE = new DesignSettings(sExt);
            if (defE.LoadSettings())
            {
                System.Collections.Generic.List<DesignFamilly> cDF = defE.Families.Families;
                for (int i = 0; i < cDF.Count; i++)
                {
                    if (cDF[i].Name == "rebar")
                    {
                        System.Collections.Generic.List<DesignLanguage> eDL = cDF[i].Languages;
                        defEQ = FormatBarName(aText, steelName, eDL, sExt.ThisApplication.Context2.Control.CultureInfoName);
                        if (defEQ == "")
                            defEQ = FormatBarName(aText, steelName, eDL, "default");
                        break;
                    }
                }
            }

            return defEQ.TrimEnd();
        }

        /// <summary>
        /// Uses the first language entry whose Name equals cNV; with none, it returns an empty
        /// string, which lets the caller fall back. For imperial units the diameter becomes value ×
        /// 100 / UnitFactor, rounded, with a "#" prefix. For metric units it becomes millimetres,
        /// rounded, with no prefix. For example, 0.016 m gives 16.
        /// </summary>
        private string FormatBarName(double rFlo, string rStLN, System.Collections.Generic.List<DesignLanguage> settDesign, string cNV)
        {

            string text = "";
            for (int i = 0; i < settDesign.Count; i++)
            {
                if (settDesign[i].Name == cNV)
                {
                    DesignDescription cIM = settDesign[i].Description;
                    if (useImperialUnits)
                    {
                        rFlo = rFlo * 100 / FootingReinforcementData.UnitFactor;
                        text = cIM.Imperial;
                        rFlo = (int)System.Math.Round(rFlo);
                        text = ExpandPattern(text, rFlo, rStLN, "#");
                        break;
                    }
                    else
                    {
                        rFlo = rFlo * 1000;
                        text = cIM.Metric;
                        rFlo = (int)System.Math.Round(rFlo);
                        text = ExpandPattern(text, rFlo, rStLN, "");
                        break;
                    }
                }
            }
            return text;
        }

        /// <summary>
        /// Copies the pattern character by character. %d becomes the prefix followed by the number
        /// and %s becomes the steel name. For any other character after %, that character is kept
        /// and the % dropped. For example, "%d %s" with 16 and a steel named S gives "16 S".
        /// </summary>
        private string ExpandPattern(string pattern, double rFlo, string rStLN, string prefix)
        {
            string result = "";
            for (int index = 0; index < pattern.Length; index++)
            {
                string symbol = pattern.Substring(index, 1);
                if (symbol == "%")
                {
                    index++;
                    symbol = pattern.Substring(index, 1);

                    if (symbol == "d")
                        symbol = App.Geometry.GeometryMath.ConcatAll(new string[] { prefix, rFlo.ToString() });
                    if (symbol == "s")
                        symbol = rStLN;
                }
                result = App.Geometry.GeometryMath.ConcatAll(new string[] { result, symbol });
            }
            return result;
        }

        /// <summary>
        /// For example, 90 gives the localised hook word followed by " - 90 deg.".
        /// </summary>
        private string GetHookName(int a)
        {
            return App.Geometry.GeometryMath.ConcatAll(new string[] { Resources.Strings.Texts.NameHook(), " - ", a.ToString(), " deg." });
        }

        /// <summary>
        /// Turns a cover distance into a name. SI values become millimetres; others are scaled by
        /// 100 / UnitFactor. The result is truncated, not rounded, so 0.0509 gives "REX_Cover_50".
        /// </summary>
        private string GetCoverName(double value)
        {
            if (ThisExtension.ThisApplication.Context2.Engine.Units.UnitsSystem == Autodesk.REX.Common.REXUnitsSystemType.REX_UNITS_SI)
                value *= 1000;
            else value *= 100 / FootingReinforcementData.UnitFactor;
            value = (int)value;
            return "REX_Cover_" + value.ToString();
        }

        /// <summary>
        /// Data is reset to defaults when the rebuilt geometry differs from the stored one or
        /// nothing was loaded. The option lists are then refilled. A copy of the options is taken,
        /// its footing count, name, unit, remark, width and flags are replaced with values read
        /// from the footings, and the copy is stored back. Finally, all four parts are
        /// recalculated.
        /// </summary>
        private void PrepareDialogData(FootingReinforcementData aData)
        {
            if (!UpdateGeometry(aData) || aData.IsLoaded == false)
                aData.SetDefaults();

            FillOptionCollections();
            
            FootingReinforcementData.OptionSnapshot pageSTDtemp = new FootingReinforcementData.OptionSnapshot();
            pageSTDtemp.CopyFrom(aData.Options);

            pageSTDtemp.Number = footingData.FootingCount();
            pageSTDtemp.Label = footingData.GetName();
            // An empty footing name is replaced by the localised family name.
            if (pageSTDtemp.Label == "") pageSTDtemp.Label = Resources.Strings.Texts.FamilyNameContFooting();

            pageSTDtemp.Unit = footingData.GetUnit();
            pageSTDtemp.Remark = footingData.GetRemark();
            pageSTDtemp.Width = footingData.GetWidth();

            pageSTDtemp.IsDefault = footingData.GetIsDefault();

            pageSTDtemp.IsLocked = footingData.GetIsLocked();

            aData.Options = pageSTDtemp;

            aData.GeometryPart.Recalculate();
            aData.BottomRebarPart.Recalculate();
            aData.TransverseRebarPart.Recalculate();
            aData.LongitudinalRebarPart.Recalculate();
        }

        /// <summary>
        /// Always stores the freshly built geometry. It returns true only when the new object
        /// compares equal with == to the stored one, so callers can tell whether the geometry
        /// changed.
        /// </summary>
        private bool UpdateGeometry(FootingReinforcementData aData)
        {
            DataGeometry geometry = BuildDataGeometry();
            if (geometry == aData.FootingGeometry)
            {
                aData.FootingGeometry = geometry;
                return true;
            }
            else
            {
                aData.FootingGeometry = geometry;
                return false;
            }
        }

        /// <summary>
        /// With nothing selected it shows an error and returns false. Otherwise it gathers footings
        /// from the selection and returns whether loading them succeeded.
        /// </summary>
        private bool ReadSelection()
        {

            if (selection.Size == 0)
            {

                ((ExtensionHost)ThisExtension).ShowMessage(Resources.Strings.Texts.ErrorSelect(), REXErrorLevel.ERROR_WARNING);
                return false;
            }

            System.Collections.Generic.List<Autodesk.Revit.Element> aS = CollectFootings();
            return LoadFootings(aS);
        }

        /// <summary>
        /// Deletes every rebar marked for deletion, then every additional rebar, advancing the
        /// progress bar once per deletion. It clears both lists afterwards, so a second call
        /// deletes nothing. The progress window is set up only when there is something to delete
        /// and progress is enabled.
        /// </summary>
        private void DeleteMarkedRebars(ExtensionHost a)
        {
            int iCounter = GetMarkedRebarCount();

            if (iCounter != 0 && showProgress)
            {
                a.System.SystemBase.Tools.Prograss.Show(iCounter);
                a.System.SystemBase.Tools.Prograss.Header = Resources.Strings.Texts.ProgressHeader();
                a.System.SystemBase.Tools.Prograss.Text = Resources.Strings.Texts.ProgressDelete();
                a.System.SystemBase.Tools.Prograss.Steps = iCounter;
            }

            // Delete rebar
            for (int i = 0; i < rebarsToDelete.Count; i++)
            {
                ThisExtension.System.SystemBase.Tools.Prograss.Step();
                document.Delete(rebarsToDelete[i]);
            }
            // Delete another
            for (int i = 0; i < additionalRebars.Count; i++)
            {
                ThisExtension.System.SystemBase.Tools.Prograss.Step();
                document.Delete(additionalRebars[i]);
            }

            // Clear all Item-s in arrays
            rebarsToDelete.Clear();
            additionalRebars.Clear();
        }

        private int GetMarkedRebarCount()
        {
            return rebarsToDelete.Count + additionalRebars.Count;
        }


        /// <summary>
        /// For each loaded footing, it clears the stored id list and adds the id of every document
        /// rebar hosted by that footing. It saves extension data to each such rebar and then to the
        /// footing. Because the list is cleared per footing, each footing stores only the ids of
        /// its own rebars.
        /// </summary>
        private void SaveRebarsToHost(ExtensionHost aSet)
        {
            FootingReinforcementData.OptionCollections rebars = aSet.GetData().Options;

            System.Collections.ObjectModel.ReadOnlyCollection<Autodesk.Revit.Elements.Rebar> tempRebarList = rebarCalculator.GetAllRebars();

            for (int i = 0; i < footingData.FootingCount(); i++)
            {
                Autodesk.Revit.Element elivHost = footingData.GetFooting(i);

                rebars.ClearLengths();
                foreach (Autodesk.Revit.Elements.Rebar tRebar in tempRebarList)
                {
                    if (elivHost.Id.Value == tRebar.Host.Id.Value)
                    {
                        rebars.AddLength(tRebar.Id.Value);
                        aSet.Revit.Parameters.SaveToHost(tRebar, REX.Common.REXSystem.DataOperationType.Data, false);
                    }
                }
                aSet.Revit.Parameters.SaveToHost(elivHost);
            }
        }

        /// <summary>
        /// Resets the element iterator and both marking lists. For stored data versions strictly
        /// between 0 and 3, it sorts every document rebar by its host's parameter state and
        /// disables the rebar page. Otherwise it marks rebars whose ids were stored in the options,
        /// and which are hosted by a selected footing, for deletion; then it builds the rebar page
        /// data. It always returns true.
        /// </summary>
        private bool ClassifyRebars(ParameterState[] pStates, ExtensionHost aSet)
        {
            documentElements.Reset();
            rebarsToDelete.Clear();
            additionalRebars.Clear();
            if (aSet.GetData().VersionData < 3 && aSet.GetData().VersionData > 0)
            {
                // Mark all additional rebars for removing
                while (documentElements.MoveNext())
                {
                    Autodesk.Revit.Elements.Rebar rebarsource = documentElements.Current as Autodesk.Revit.Elements.Rebar;
                    if (rebarsource != null)
                        SortRebarByState(rebarsource, pStates);
                }
                aSet.EnableRebarPage(false);

            }
            else
            {
                CollectRebarsFromSelection();
                PrepareRebarDialog();
            }
            return true;
        }

        /// <summary>
        /// Gathers every document rebar hosted by a loaded footing into existingRebars and filters
        /// that list. It then adds one dialog record per remaining rebar, holding style, shape, bar
        /// type, diameter, code, work plane and low level; the level is converted to base length
        /// units. It returns true only when rebars remain, exactly one footing is loaded and a UI
        /// is allowed. Otherwise it disables the rebar page.
        /// </summary>
        public bool PrepareRebarDialog()
        {
            bool result;
            // Mark all additional rebars for removing
            while (documentElements.MoveNext())
            {
                Autodesk.Revit.Elements.Rebar rebarsource = documentElements.Current as Autodesk.Revit.Elements.Rebar;
                if (rebarsource != null)
                    TryAddHostedRebar(rebarsource);
            }
            // Remove dublicates
            FilterHostedRebars();
            {
                Autodesk.Revit.Parameter par;
            
                for (int i = 0; i < existingRebars.Count; i++)
                {
                    FootingReinforcementData.FootingRecord tempres = new FootingReinforcementData.FootingRecord();
                    tempres.Label = ((existingRebars[i]).RebarShape.RebarStyle).ToString();
                    tempres.Unit = (existingRebars[i].RebarShape).Name;
                    tempres.Symbol = (existingRebars[i].BarType).Name;
                    tempres.MaxValue = rebarCalculator.GetBarDiameter(existingRebars[i].BarType);
                    tempres.Code = rebarCalculator.GetBarCode(existingRebars[i].BarType);
                    // - WorkPlane name
                    par = (existingRebars[i]).get_Parameter(Autodesk.Revit.Parameters.BuiltInParameter.REBAR_ELEM_WORKPLANE);
                    // Either parameter may be absent, in which case its record field keeps its
                    // default value.
                    if (par != null)
                        tempres.Count = par.AsInteger();
                    // - Levels
                    par = (existingRebars[i]).get_Parameter(Autodesk.Revit.Parameters.BuiltInParameter.REBAR_ELEM_LOW_LEVEL);
                    if (par != null)
                        tempres.MinValue = ((ExtensionHost)ThisExtension).Units.BaseFromInterface(par.AsDouble(),
                            REX.Common.REXUnits.EnumUnits.Dimensions_Length);
                    ((ExtensionHost)ThisExtension).GetData().RecordStore.Records.Add(tempres);
                }
            }
            // The rebar page is kept only for a single footing with existing rebars and a UI;
            // every other case disables it.
            if (existingRebars.Count > 0 && footingData.FootingCount() == 1
                && !((ExtensionHost)ThisExtension).ExtensionContext.Control.NoUI)
            {
                result = true;

            }
            else
            {
                ((ExtensionHost)ThisExtension).EnableRebarPage(false);
                result = false;
            }
            return result;
        }


        /// <summary>
        /// Clears the loaded footings and returns the candidate footings found in the selection.
        /// These include continuous footings and family instances of structural type Footing, the
        /// same kinds inside selected groups, and the hosts of selected rebars. Duplicates are
        /// skipped as they are added.
        /// </summary>
        private System.Collections.Generic.List<Autodesk.Revit.Element> CollectFootings()
        {
            System.Collections.Generic.List<Autodesk.Revit.Element> aS = new System.Collections.Generic.List<Autodesk.Revit.Element>();

            footingData.Clear();

            foreach (object el in selection)
            {
                // if element is footing add to list
                Autodesk.Revit.Elements.ContFooting cPE = el as Autodesk.Revit.Elements.ContFooting;
                if (cPE != null)
                    AddFootingOnce(aS, cPE);

                // If section is added to list
                Autodesk.Revit.Elements.FamilyInstance FoE = el as Autodesk.Revit.Elements.FamilyInstance;
                if (FoE != null)
                {
                    Autodesk.Revit.Structural.Enums.StructuralType stCT = FoE.StructuralType;
                    if ((stCT).Equals(Autodesk.Revit.Structural.Enums.StructuralType.Footing))
                        AddFamilyInstanceOnce(aS, FoE);
                }

                // Search footing in group with this rebar 
                Autodesk.Revit.Elements.Group eE = el as Autodesk.Revit.Elements.Group;
                if (eE != null)
                {
                    // if footings in group
                    foreach (Autodesk.Revit.Element el1 in eE.Members)
                    {
                        Autodesk.Revit.Elements.ContFooting aE = el1 as Autodesk.Revit.Elements.ContFooting;
                        if (aE != null)
                            AddFootingOnce(aS, aE);
                        // If add section in group
                        Autodesk.Revit.Elements.FamilyInstance elem = el1 as Autodesk.Revit.Elements.FamilyInstance;
                        if (elem != null)
                        {
                            Autodesk.Revit.Structural.Enums.StructuralType st = elem.StructuralType;
                            if ((st).Equals(Autodesk.Revit.Structural.Enums.StructuralType.Footing))
                                AddFamilyInstanceOnce(aS, elem);
                        }
                    }
                }

                // Rebar element
                Autodesk.Revit.Elements.Rebar arI = el as Autodesk.Revit.Elements.Rebar;
                if (arI != null)
                {
                    Autodesk.Revit.ElementId elHostId = arI.Host.Id;
                    Autodesk.Revit.Elements.ContFooting abE = document.get_Element(ref elHostId) as Autodesk.Revit.Elements.ContFooting;
                    if (abE != null)
                        AddFootingOnce(aS, abE);
                    // If add section in group
                    Autodesk.Revit.Elements.FamilyInstance ael = document.get_Element(ref elHostId) as Autodesk.Revit.Elements.FamilyInstance;
                    if (ael != null)
                    {
                        Autodesk.Revit.Structural.Enums.StructuralType st = ael.StructuralType;
                        if ((st).Equals(Autodesk.Revit.Structural.Enums.StructuralType.Footing))
                            AddFamilyInstanceOnce(aS, ael);
                    }
                }
            }
            return aS;
        }

        /// <summary>
        /// If any loaded footing has state Missing or Other and additional rebars exist, the user
        /// is asked a Yes/No question. Answering No shows an empty info message; otherwise nothing
        /// happens here.
        /// </summary>
        private void ConfirmRebarReplacement(ParameterState[] pStates)
        {
            System.Windows.Forms.DialogResult dRes = System.Windows.Forms.DialogResult.Yes;
            ParameterState bIf = ParameterState.Ok;
            for (int i = 0; i < footingData.FootingCount(); i++)
            {
                // Only the first FootingCount entries of pStates are read, so the array must be at
                // least that long.
                if (pStates[i] == ParameterState.Missing || pStates[i] == ParameterState.Other)
                {
                    bIf = ParameterState.Missing;
                    break;
                }
            }

            if (additionalRebars.Count != 0 && bIf == ParameterState.Missing)
            {
                dRes = System.Windows.Forms.MessageBox.Show(ThisExtension.ThisApplication.Context2.Control.Parent, Resources.Strings.Texts.ErrorReinforcementInfo(),
                    Resources.Strings.Texts.RexModuleDescription(), System.Windows.Forms.MessageBoxButtons.YesNo);
            }
            if (dRes == System.Windows.Forms.DialogResult.No)
            {
                ((ExtensionHost)ThisExtension).ShowMessage("", REXErrorLevel.INFO);
            }
        }

        /// <summary>
        /// Section kinds 1 and 2 are accepted. Kind 3 is accepted only when the first dependent
        /// element is a wall whose base width equals the footing's wall thickness within 0.00001.
        /// Any other case shows an error and returns false.
        /// </summary>
        private bool IsSupportedGeometry()
        {
            ElementSectionInfo sectFoot = footingData.GetFootingGeometry() as ElementSectionInfo;
            int ty = sectFoot.GetSectionKind();
            double tg = footingData.GetWallThickness();
            if (ty == 2 || ty == 1)
                return true;
            else if (ty == 3)
            {
                REX.Common.Revit.Geometry.REXElement aS = sectFoot.GetDependence(1);

                if (aS != null)
                {
                    if (aS.typeElement == REX.Common.Revit.Geometry.REXElementType.WALL)
                    {
                        REX.Common.Revit.Geometry.ParamSection paramBase = aS.sectionBase;
                        if (System.Math.Abs(paramBase.Dimens.b - tg) < 0.00001)
                            return true;
                    }
                }
            }
            ((ExtensionHost)ThisExtension).ShowMessage(Resources.Strings.Texts.ErrorElement(), REXErrorLevel.ERROR_WARNING);
            return false;
        }
    }
}
