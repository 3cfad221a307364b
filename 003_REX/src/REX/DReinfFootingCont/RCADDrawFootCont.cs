/*
 * Produces a 2-D reinforcement drawing of a continuous footing with its column stub. The
 * constructor reads geometry, bar, column, steel, reinforcement-result and drawing settings from a
 * SortedList and sizes a progress bar, and Draw then runs the whole sequence. Draw builds the
 * formwork outline first, because the outline, shift vector and axis X it sets are shared fields
 * that later steps use to place bars, dimensions and labels. Bars, stirrups, dowels and point
 * distributions are created into arrays and then described in a fixed order that hands out
 * consecutive position numbers, and the resulting range feeds the bar table.
 */
using System;
using System.Collections;

using DrasaRex;

using Rcad.Common;
using Rcad.Common.Acad;
using Rcad.Common.Reinforcement;

using Autodesk.REX.Common;
using REX.Drawing;

namespace REX.DReinfFootingCont
{
	/// <summary>
	/// Instance fields carry state from one drawing step to the next, so the private methods depend
	/// on being called in the order Draw uses.
	/// </summary>
	public class RCADDrawFootCont
	{
		/// <summary>
		/// Base screen length passed through OnScreenLen for leader bending and for the level and
		/// axis offsets; Draw also uses three times it as the gap for the title and the table.
		/// </summary>
		private const int BarExtrusion = 5;

		private RCADSystem			       rcadSys;
		private RCADFormwork		       rcadFormw;
		private RCADDescriptionManager     rcadDescMng;
		private RCADDrawingData		       drawData;
		/// <summary>
		/// Bar catalogue indexed by each layout's BarIndex to look up diameter, in millimetres, and
		/// steel grade.
		/// </summary>
		private RCAD_DB_Bar[]		       barDBase;

		/// <summary>
		/// unit is the unit of all input geometry; unitElem is fixed to millimetres in the
		/// constructor and is the unit every converted coordinate ends up in.
		/// </summary>
		private EUnit						unit, unitElem;
		/// <summary>
		/// Screen-scaled BarExtrusion, set near the start of Draw; it is 0 until then, so methods
		/// that read it must run after that assignment.
		/// </summary>
		private double						onScrBExt;
		/// <summary>
		/// Footing height in drawing units; DrawLevel uses it as the length of the level symbol's
		/// vertical line.
		/// </summary>
		private double						levelLength;
		/// <summary>
		/// X of the vertical axis in drawing units, set by BuildFormwork and overwritten by
		/// DrawDowels when dowels are drawn; DrawAxis draws it and DescribeEachDistribution uses it
		/// to choose left or right labels.
		/// </summary>
		private double						axisX;
		private RCADPoint					basePoint;
		/// <summary>
		/// Formwork polygon in drawing units with a fixed index order: 0 bottom-left, 1
		/// bottom-right, 2 top of right edge, 3 footing top at the column's right face, 4 and 5
		/// column top right and left, 6 and 7 the mirrored points, 8 a repeat of 0.
		/// </summary>
		private RCADPointArray				outline;
		/// <summary>
		/// Vector from the converted geometry origin to basePoint, added to every converted point
		/// so that bars and distributions share the outline's coordinates.
		/// </summary>
		private RCADVector					shiftVec;

		private FootingGeometry.Geometry2	       geoParam;
		private ColumnModels.Column[]	   colParam;
		private BarModels.BarParam				       barParam;
		private SteelModels.SectionCatalog		   steelParam;
		private ReinforcementModels.AnalysisResult		              rebarSet;

		/// <summary>
		/// Each array stays null when its Draw step is skipped, and the matching Describe method
		/// returns early on null, so no label is made for that group.
		/// </summary>
		private RCADRnfStir[]		        pilStirr;	//Stirrups
		private RCADRnfBar[]		        botBar, topBar;	//Dowels, main bars
		/// <summary>
		/// stirrSTop is filled from LayerBars, stirrSBot from InnerBars and lBar from
		/// TransverseBars by DrawLongitudinalBars.
		/// </summary>
		private RCADRnfDistrPtFree[]	    stirrSTop, stirrSBot, lBar;	//Longit.bars
		private RCADRnfTable		        rcadRnfTab;

		private RCADText						cadText;
		
		#region Public methods
		/// <summary>
		/// Reads inputs under the same strings listed in ParamKeys; a missing key yields null from
		/// the SortedList indexer. The user unit is forced to millimetres while the store keeps the
		/// caller's length and mass units. InitProgress runs last because it reads rebarSet and
		/// drawData.
		/// </summary>
		public RCADDrawFootCont (RCADSystem sys, SortedList listpar, EUnit unit, EUnit massunit, REX.Common.REXExtensionObject ext)
		{
			rcadSys = sys;		this.unit = unit;
 			unitElem = EUnit.MM;  rcadSys.Pref.Unit.User = unitElem;
 			rcadSys.Database.GetStore().Unit = unit;
  			rcadSys.Database.GetStore().MassUnit = massunit;
 			
			geoParam = (FootingGeometry.Geometry2)listpar["GEOMPARAM"];
			colParam = (ColumnModels.Column[])listpar["COLUMNPARAM"];
			barParam = (BarModels.BarParam) listpar["BARPARAM"];
			steelParam = (SteelModels.SectionCatalog) listpar["STEELPARAM"];
			rebarSet = (ReinforcementModels.AnalysisResult)listpar["REINFOBJ"];
			drawData = (RCADDrawingData) listpar["DRAWINGDATA"];
			barDBase = (RCAD_DB_Bar[]) listpar["BARDBASE"];
			
			InitProgress(ext.ThisExtension.System.SystemBase.Tools.Prograss);
		}
		
		/// <summary>
		/// Advances the progress bar with the label for the given step number; numbers outside 1 to
		/// 15 do nothing. If reading a label resource or stepping throws, a fixed text is shown
		/// instead.
		/// </summary>
		public void ProgressStep (int stepnum)
		{
			try {
				switch (stepnum) {
						case 1: progress.Step(RCADTXT.STEPFormwork); break;
						case 2: progress.Step(RCADTXT.STEPStirrups); break;
						case 3: progress.Step(RCADTXT.STEPDistributionStirrups); break;
						case 4: progress.Step(RCADTXT.STEPBarMain); break;
						case 5: progress.Step(RCADTXT.STEPBarDowels); break;
						case 6: progress.Step(RCADTXT.STEPDistributionMain); break;
						case 7: progress.Step(RCADTXT.STEPDimensions); break;
						case 8: progress.Step(RCADTXT.STEPInitDescriptionManager); break;
						case 9: progress.Step(RCADTXT.STEPDescriptions); break;
						case 10: progress.Step(RCADTXT.STEPTable); break;
						case 11: progress.Step(RCADTXT.STEPArrange); break;
						case 12: progress.Step(RCADTXT.STEPOnScreenPosition); break;
						case 13: progress.Step(RCADTXT.STEPPulledBars); break;
						case 14: progress.Step(RCADTXT.STEPElement); break;
						case 15: progress.Step(RCADTXT.STEPDistributionDowels); break;
				}
			}
			catch {
				progress.Step("Resources error!");
			}			
		}

		/// <summary>
		/// Draws footing
		/// </summary>
		public void Draw()
		{
			// Hands the bar catalogue to the store before any bar entity is created.
			rcadSys.Database.GetStore().SetBarList(barDBase);
			
			// Clamped to at least 1, so an element quantity of 0 or less still gives multiplier 1;
			// oldPos is the first position number this drawing hands out.
			rcadSys.Rcad.PositionMultiplier = Math.Max(drawData.ElementQuantity, 1);
			int oldPos = rcadSys.Rcad.GetPositionNumber();
						
			// Must precede DrawFormwork, because DrawLevel inside it offsets by onScrBExt and
			// draws a line of length levelLength.
			onScrBExt = rcadSys.Tool.OnScreenLen(RCADDrawFootCont.BarExtrusion);
			levelLength = rcadSys.Pref.Convert(geoParam.Height, unit, unitElem);
			ProgressStep(1);
			
			// DrawFormwork sets outline, shiftVec and axisX; the vertical dimensions and the
			// description manager read outline and the current boundary, so they are made before
			// any bar.
			DrawFormwork();
			rcadSys.Tool.ZoomCurrent();
			ProgressStep(7);
			DrawVerticalDimensions();
			ProgressStep(8);
			CreateDescriptionManager();

			// Each reinforcement group is drawn only when its distribution count is positive,
			// matching the optional steps counted in InitProgress.
			if (rebarSet.ContourDistributionCount > 0) {
				ProgressStep(2);
				DrawStirrups();
			}
			if (rebarSet.MainBarDistributionCount > 0) {
				ProgressStep(4);
				DrawMainBars();
			}
			if (rebarSet.StarterDistributionCount > 0) {
				ProgressStep(5);
				DrawDowels();
			}
			ProgressStep(6);
			DrawLongitudinalBars();
			ProgressStep(9);
			SortedList tabStr = new SortedList();
			// Descriptions take numbers from oldPos upward; the returned value is the next unused
			// position number.
			int lastPos = CreateDescriptions(oldPos, ref tabStr);
			ProgressStep(7);
			// DrawAxis runs after DrawDowels, because drawing dowels replaces axisX with the
			// midpoint between them.
			DrawAxis(axisX);
			DrawHorizontalDimension();

			// shift is three on-screen BarExtrusion lengths; the title is raised by a third of it
			// and the table is placed 2*shift to the right of the drawing.
			double shift = rcadSys.Tool.OnScreenLen (3*RCADDrawFootCont.BarExtrusion);			
			string elemName = drawData.ElementName;
			// With AddElem, the name is made unique, and that same name is used for both the title
			// and the new element.
			if (drawData.AddElem)
				elemName = rcadSys.Tool.engine.MakeUniqueName(elemName);
			DrawTitle(elemName, shift / 3.0);

 			// Stays 0 when no element is added or creation fails, in which case DrawTable falls
 			// back to a position-range table.
 			int newElem = 0;
			if (drawData.AddElem)
			{
				ProgressStep(14);
				newElem = AddElement(elemName);
			}
			ProgressStep(11);

			// The table anchor is computed after the title and element so it is measured from a
			// boundary that already includes them.
			RCADPoint lpt;
			GetTablePoint (2*shift, out lpt);
			ProgressStep(10);
			DrawTable (lpt, oldPos, lastPos, newElem);
			tabStr = null;
			ProgressStep(12);
		}
		#endregion

		#region Private methods
		private void DrawFormwork()
		{
			// Lean concrete thickness is a fixed on-screen length, independent of footing size.
			double leanThickness = rcadSys.Tool.OnScreenLen(4.0);
			// basePoint is the drawing origin; BuildFormwork shifts the converted geometry so the
			// footing origin lands here.
			basePoint = new RCADPoint(0.0, 0.0, 0.0);
			rcadFormw = new RCADFormwork(rcadSys);
			BuildFormwork(ref rcadFormw, out axisX, leanThickness);
			DrawLevel();
		}

		/// <summary>
		/// Builds the closed outline of footing plus column stub in input units, converts it, moves
		/// it onto basePoint and stores it in outline before drawing. Rectangular footings use
		/// Height at both outer edges; other shapes use EdgeHeight there, so the top face rises
		/// from the edges to Height at the column faces. The first point is repeated at the end to
		/// close the polygon.
		/// </summary>
		private void BuildFormwork(ref RCADFormwork formwork, out double axis, double leanThickness)
		{
			RCADPointArray pts = new RCADPointArray();
			axis = 0.0;
			RCADPoint org = new RCADPoint(geoParam.Origin);
			pts.Add(org);
			pts.Add(new RCADPoint(org.X + geoParam.Width, org.Y, org.Z));
			if (geoParam.Shape == DimensionTypes.DimensionKind.Rectangular)
				pts.Add(new RCADPoint(org.X + geoParam.Width, org.Y + geoParam.Height, org.Z));
			else
				pts.Add(new RCADPoint(org.X + geoParam.Width, org.Y + geoParam.EdgeHeight, org.Z));
			pts.Add(new RCADPoint(org.X + geoParam.ColumnOffset + geoParam.ColumnWidth, org.Y + geoParam.Height, org.Z));
			pts.Add(new RCADPoint(org.X + geoParam.ColumnOffset + geoParam.ColumnWidth, org.Y + geoParam.Height + geoParam.ColumnHeight, org.Z));
			pts.Add(new RCADPoint(org.X + geoParam.ColumnOffset, org.Y + geoParam.Height + geoParam.ColumnHeight, org.Z));
			pts.Add(new RCADPoint(org.X + geoParam.ColumnOffset, org.Y + geoParam.Height, org.Z));
			if (geoParam.Shape == DimensionTypes.DimensionKind.Rectangular)
				pts.Add(new RCADPoint(org.X, org.Y + geoParam.Height, org.Z));
			else
				pts.Add(new RCADPoint(org.X, org.Y + geoParam.EdgeHeight, org.Z));
			pts.Add(org);

			pts = rcadSys.Pref.Convert(pts, unit, unitElem);
			org = rcadSys.Pref.Convert(org, unit, unitElem);
			// Since basePoint is the origin, the vector is just the negated converted origin, e.g.
			// an origin at (200, 50) mm gives a shift of (-200, -50).
			shiftVec = new RCADVector(org, basePoint);
			pts += shiftVec.ToPoint();
			outline = new RCADPointArray(pts);
			formwork.AddPolyline(pts);

			double axisShift = barParam.ShiftAxis ? rcadSys.Pref.Convert(barParam.AxisPosition - barParam.AxisReference, unit, unitElem) : 0.0;
			// Midpoint of the column top corners 4 and 5, with half of any axis shift added
			// because the shift sits inside the halved sum: corners at X 400 and 800 and a 100 mm
			// shift give 0.5*(800+400+100) = 650.
			axis = 0.5 * (outline[5].X + outline[4].X + axisShift);

			// Lean concrete goes only under the bottom edge, from outline point 0 to point 1.
			pts = new RCADPointArray();
			pts.Add(outline[0]);
			pts.Add(outline[1]);
			formwork.AddLeanConcrete(pts, leanThickness);
			formwork.DrawEntities();
		}

		/// <summary>
		/// Builds up to three title lines (name, position, element count), skipping empty or zero
		/// ones; if reading a prefix resource throws, the lines are rebuilt without the prefixes.
		/// The text is anchored at the middle of the formwork width, 37.5 plus offset above the top
		/// of everything drawn so far, so it must be called after the rest of the geometry.
		/// </summary>
		private void DrawTitle(string name, double offset)
		{
			ArrayList lines = new ArrayList();
			try {
				if (name.Length>0) lines.Add(name);
				if (drawData.Position.Length>0) lines.Add(RCADTXT.INFPosition+drawData.Position);
				if (drawData.ElementQuantity>0) lines.Add(RCADTXT.INFElemNum+drawData.ElementQuantity.ToString());
			}
			catch {
				lines.Clear();
				if (name.Length>0) lines.Add(name);
				if (drawData.Position.Length>0) lines.Add(drawData.Position);
				if (drawData.ElementQuantity>0) lines.Add(drawData.ElementQuantity.ToString());
			}
			RCADBoundary bound = rcadSys.Tool.Boundary(rcadSys.Trash.GetAllIds());
			RCADPoint pt = new RCADPoint(rcadFormw.GetBoundary().Min.X+0.5*rcadFormw.GetWidth(), bound.Max.Y+37.5+offset, bound.Max.Z); SortedList textParams = new SortedList();
			textParams.Add("TEXT", (string[])lines.ToArray(typeof(string))); textParams.Add("POINT", pt); textParams.Add("SIZE", 75*rcadSys.Pref.ScaleFactor); textParams.Add("FONT", "Arial"); textParams.Add("COLOR", ESelrozoAcadColor.SELROZO_COLOR_RED); this.cadText = rcadSys.Acad.Text(textParams);
			cadText.DrawEntities();
		}
				
		/// <summary>
		/// Creates one bar per MainBars layout, converting its points to drawing units and shifting
		/// them like the outline. topBar is indexed like MainBars, which DescribeMainBars relies on
		/// when it reads MainBarDistributions[u].
		/// </summary>
		private void DrawMainBars()
		{
			if (rebarSet.MainBarDistributionCount < 1) return;
			topBar = new RCADRnfBar[rebarSet.MainBars.Length];
			for (int i = 0; i < rebarSet.MainBars.Length; i++) {
				BarData.BarLayout layout = rebarSet.MainBars[i];
				SortedList s3 = new SortedList();
				
				RCADPointArray barPoints = new RCADPointArray(rcadSys.Pref.Convert(layout.Points, unit, unitElem));
				barPoints += shiftVec.ToPoint();
				
				// line parameters
				s3.Add("HOOKANGLES", new int[] { layout.StartHookAngle, layout.EndHookAngle });
				s3.Add("POINTS", barPoints);
				s3.Add("ONAXIS", true);
				// Catalogue diameters are in millimetres rather than the input unit, hence the
				// fixed source unit; cover is converted from the input unit.
				s3.Add("DIAMETER", rcadSys.Pref.Convert(barDBase[layout.BarIndex].Diameter, EUnit.MM, unitElem));
				s3.Add("COVER", rcadSys.Pref.Convert(layout.Cover, unit, unitElem));
				s3.Add("STEEL", barDBase[layout.BarIndex].Steel);
				
				topBar[i] = rcadSys.Rcad.Bar(s3);
				topBar[i].DrawEntity();
			}
		}
		
		/// <summary>
		/// Creates the starter bars and derives axisX from their X positions. In Continuous mode
		/// each bar writes its first and last X, so the last bar processed decides the axis; in
		/// Separate mode bar i writes the X of its first point into xl[i]. Separate dowels starting
		/// at X 300 and 700 give axisX 500.
		/// </summary>
		private void DrawDowels()
		{
			if (rebarSet.StarterDistributionCount < 1) return;
			botBar = new RCADRnfBar[rebarSet.StarterBars.Length];
			double[] xl = new double[2];
			for (int i = 0; i < rebarSet.StarterBars.Length; i++) {
				SortedList barParams = new SortedList();
				barParams.Add("DIAMETER", rcadSys.Pref.Convert(barDBase[rebarSet.StarterBars[i].BarIndex].Diameter, EUnit.MM, unitElem));
				barParams.Add("STEEL", barDBase[rebarSet.StarterBars[i].BarIndex].Steel);
				barParams.Add("COVER", rcadSys.Pref.Convert(rebarSet.StarterBars[i].Cover, unit, unitElem));
				barParams.Add("ONAXIS", true);
				
				RCADPointArray dowelPoints = new RCADPointArray(rcadSys.Pref.Convert(rebarSet.StarterBars[i].Points, unit, unitElem));
				dowelPoints += shiftVec.ToPoint();
				if (barParam.StarterMode == BarArrangements.AnalysisMode.Continuous) {
					xl[0] = dowelPoints[0].X;
					xl[1] = dowelPoints[dowelPoints.Count-1].X;
				}
				else if (barParam.StarterMode == BarArrangements.AnalysisMode.Separate) {
					xl[i] = dowelPoints[0].X;
				}
				// Even-indexed bars, and all bars in Continuous mode, are reversed so they are
				// drawn from the other end. The first starter bar's hook angles are used for every
				// bar and are swapped together with the point order.
				if (i%2 == 0 || barParam.StarterMode == BarArrangements.AnalysisMode.Continuous) dowelPoints.Reverse();
				
				barParams.Add("POINTS", dowelPoints);
				
				if (i%2 == 0 || barParam.StarterMode == BarArrangements.AnalysisMode.Continuous) {
					barParams.Add("HOOKANGLES", new int[] { rebarSet.StarterBars[0].EndHookAngle, rebarSet.StarterBars[0].StartHookAngle });
				}
				else {
					barParams.Add("HOOKANGLES", new int[] { rebarSet.StarterBars[0].StartHookAngle, rebarSet.StarterBars[0].EndHookAngle });
				}
				
				botBar[i] = rcadSys.Rcad.Bar(barParams);
				botBar[i].DrawEntity();
			}
			axisX = 0.5*(xl[0] + xl[1]);
		}
		
		/// <summary>
		/// Each Contours layout becomes an open rectangular stirrup drawn from its own point list.
		/// Z is set to 0 before the shift so all stirrups lie in the drawing plane.
		/// </summary>
		private void DrawStirrups()
		{
			if (rebarSet.ContourDistributionCount < 1) return;
			pilStirr = new RCADRnfStir[rebarSet.Contours.Length];
			for (int i = 0; i < rebarSet.Contours.Length; i++) {
				SortedList sp = new SortedList();
				int barIndFReq = rebarSet.Contours[i].BarIndex;
				double diam = rcadSys.Pref.Convert(barDBase[barIndFReq].Diameter, EUnit.MM, unitElem);
				sp.Add("DIAMETER", diam);
				double cov = rcadSys.Pref.Convert(rebarSet.Contours[i].Cover, unit, unitElem);
				sp.Add("COVER", cov);
				sp.Add("STEEL", barDBase[barIndFReq].Steel);
				sp.Add("HOOKANGLES", new int[2] {rebarSet.Contours[i].StartHookAngle, rebarSet.Contours[i].EndHookAngle});
				RCADPointArray stirPoints = new RCADPointArray (rcadSys.Pref.Convert(rebarSet.Contours[i].Points, unit, unitElem));
				stirPoints.Z = 0.0;
				stirPoints += shiftVec.ToPoint();
				sp.Add("POINTS", stirPoints);
				sp.Add("ISCLOSED", false);
				pilStirr[i] = rcadSys.Rcad.StirrupRectangular(sp);
				pilStirr[i].DrawEntity();
			}		
		}
		
		/// <summary>
		/// Draws the bars seen in cross-section as point distributions, sized by the first layout's
		/// Diameter. distToCenter is half the difference between the displayed point diameter and
		/// that size, converted back to input units because CreatePointDistributions adds it before
		/// converting. A size of 16 with a displayed diameter of 20 gives an offset of 2.
		/// </summary>
		private void DrawLongitudinalBars()
		{
			double rad;
			
			if (rebarSet.InnerBars != null) {
				rad = rcadSys.Pref.Convert(rebarSet.InnerBars[0].Diameter, unit, unitElem);
				double distToCenter = (rcadSys.Rcad.RealPtDiameter(rad) - rad)/2.0;
				distToCenter = rcadSys.Pref.Convert(distToCenter, unitElem, unit);
				stirrSBot = CreatePointDistributions(rebarSet.InnerBars, distToCenter);
			}
			if (rebarSet.LayerBars != null) {
				rad = rcadSys.Pref.Convert(rebarSet.LayerBars[0].Diameter, unit, unitElem);
				double distToCenter = (rcadSys.Rcad.RealPtDiameter(rad) - rad)/2.0;
				distToCenter = rcadSys.Pref.Convert(distToCenter, unitElem, unit);
				stirrSTop = CreatePointDistributions(rebarSet.LayerBars, distToCenter);
			}
			if (rebarSet.TransverseBars != null) {
				rad = rcadSys.Pref.Convert(rebarSet.TransverseBars[0].Diameter, unit, unitElem);
				double distToCenter = (rcadSys.Rcad.RealPtDiameter(rad) - rad)/2.0;
				distToCenter = rcadSys.Pref.Convert(distToCenter, unitElem, unit);
				lBar = CreatePointDistributions(rebarSet.TransverseBars, distToCenter);
			}
		}

		/// <summary>
		/// Turns each layout into one point taken from its Points, flattened to Z 0 and pushed
		/// along its Direction by shift. With SeparateDistributions each point becomes its own
		/// distribution using that layout's catalogue data, giving one entry per layout. Otherwise
		/// all points go into a single distribution that takes diameter, length and steel from the
		/// first layout. Returns null for null input.
		/// </summary>
		private RCADRnfDistrPtFree[] CreatePointDistributions (BarData.BarLayout[] arrInp, double shift)
		{
			if (arrInp == null) return null;
			int arrSize = geoParam.SeparateDistributions ? arrInp.Length : 1;
			RCADRnfDistrPtFree[] rcadArr = new RCADRnfDistrPtFree[arrSize];
			SortedList distrParams = new SortedList();
			RCADPointArray distrPoints = new RCADPointArray();
			
			for (int i = 0; i < arrInp.Length; i++) {
				RCADPoint barPoint = new RCADPoint(arrInp[i].Points);
				barPoint.Z = 0.0;
				if (shift != 0.0)
					barPoint += new RCADPoint(arrInp[i].Direction)*shift;
				
				distrPoints.Add(barPoint);
				
				if (geoParam.SeparateDistributions) {
					// Conversion and shifting happen only after the offset is added, because that
					// offset is in input units.
					distrPoints = rcadSys.Pref.Convert(distrPoints, unit, unitElem);
					distrPoints += shiftVec.ToPoint();
					distrParams.Add("POINTS", distrPoints);
					distrParams.Add("DIAMETER", rcadSys.Pref.Convert(barDBase[arrInp[i].BarIndex].Diameter, EUnit.MM, unitElem));
					distrParams.Add("LENGTH", rcadSys.Pref.Convert(arrInp[i].Length, unit, unitElem));
					distrParams.Add("STEEL", barDBase[arrInp[i].BarIndex].Steel);
					rcadArr[i] = rcadSys.Rcad.PointDistrFree(distrParams);
					rcadArr[i].DrawEntity();
					// New containers are needed here because SortedList.Add throws on a key that
					// already exists.
					distrParams = new SortedList();
					distrPoints = new RCADPointArray();
				}
			}
			if (!geoParam.SeparateDistributions) {
				distrPoints = rcadSys.Pref.Convert(distrPoints, unit, unitElem);
				distrPoints += shiftVec.ToPoint();
				distrParams.Add("POINTS", distrPoints);
				distrParams.Add("DIAMETER", rcadSys.Pref.Convert(barDBase[arrInp[0].BarIndex].Diameter, EUnit.MM, unitElem));
				distrParams.Add("LENGTH", rcadSys.Pref.Convert(arrInp[0].Length, unit, unitElem));
				distrParams.Add("STEEL", barDBase[arrInp[0].BarIndex].Steel);
				rcadArr[0] = rcadSys.Rcad.PointDistrFree(distrParams);
				rcadArr[0].DrawEntity();
			}
			return (rcadArr);
		}

		/// <summary>
		/// Sets up the label manager using the boundary of everything drawn so far (formwork, level
		/// and vertical dimensions) as its limits, except on the right, where the outline's right
		/// edge is used. Label spacing is half the on-screen BarExtrusion and the label shift is
		/// twice it.
		/// </summary>
		private void CreateDescriptionManager()			//Rnf Descriptions
		{
			double tabSpace = 0.5 * onScrBExt;
			double tabShift = 2.0 * onScrBExt;
			SortedList descParams = new SortedList();
			RCADBoundary bound = rcadSys.Tool.Boundary (rcadSys.Trash.GetAllIds());
			descParams.Add("SCALE", rcadSys.Pref.Scale);
			descParams.Add("TABLETSPACING", tabSpace);
			descParams.Add("TABLETSHIFT", tabShift);
			descParams.Add("XRIGHT", outline.Max.X);
			descParams.Add("UPRIGHT", bound.Max.Y);
			descParams.Add("UPLEFT", bound.Max.Y);
			descParams.Add("XLEFT", bound.Min.X);
			descParams.Add("LOWRIGHT", bound.Min.Y);
			descParams.Add("LOWLEFT", bound.Min.Y);
			rcadDescMng = rcadSys.Rcad.DescriptionManager(descParams);
		}
		
		/// <summary>
		/// Describes groups in a fixed order (main bars, stirrups, dowels, then point
		/// distributions), each taking consecutive numbers from pos, and returns the next free
		/// number. Keys in c come from DescKeys plus an index, and a repeated key would make
		/// SortedList.Add throw.
		/// </summary>
		private int CreateDescriptions(int pos, ref SortedList c)
		{
			pos = DescribeMainBars(pos, ref c);
			pos = DescribeStirrups(pos, ref c);
			pos = DescribeDowels(pos, ref c);
			
			if (geoParam.SeparateDistributions) pos = DescribeEachDistribution(pos, ref c);
			else pos = DescribeFirstDistributions(pos, ref c);
			
			return pos;
		}
		
		/// <summary>
		/// Labels every distribution in the top (LayerBars), transverse and bottom (InnerBars)
		/// groups, in that order. The top group is labelled above and the others below. A
		/// distribution whose first point lies left of axisX is labelled on the left. Each leader
		/// starts at that point's X on the top of the outline.
		/// </summary>
		private int DescribeEachDistribution(int pos, ref SortedList positions)
		{
			double onScrBExt = rcadSys.Tool.OnScreenLen(RCADDrawFootCont.BarExtrusion);
						
			for (int i = 0; i < 3; i++) {
				RCADRnfDistrPtFree[] rcadArr = null;
				string key = "";
				if (i == 0) {
					if (stirrSTop != null) rcadArr = stirrSTop;
					key = RCADDrawFootCont.DescKeys.TopStirrupLabel;
				}
				else if (i == 1) {
					if (lBar != null) rcadArr = lBar;
					key = RCADDrawFootCont.DescKeys.BarLabel;
				}
				else if (i == 2) {
					if (stirrSBot != null)	rcadArr = stirrSBot;
					key = RCADDrawFootCont.DescKeys.BottomStirrupLabel;
				}
				
				if (rcadArr!= null) {
					for (int k=0; k<rcadArr.Length; k++) {
						SortedList sp = new SortedList();
						sp.Add("ID", rcadArr[k].ID);
						ESide side = (ESide)(i == 0 ? ESide.TOP_RIGHT : ESide.BOTTOM_RIGHT);
						if (rcadArr[k].Points[0].X < axisX) side = (ESide)(i == 0 ? ESide.TOP_LEFT : ESide.BOTTOM_LEFT);
						sp.Add("PLACEMENT", side);
						sp.Add("BENDING", onScrBExt);
						sp.Add("STARTPOINT", new RCADPoint(rcadArr[k].Points[0].X, outline.Max.Y, outline.Max.Z));
						RCADDescriptionManager.SetCommonParam(ref sp, true, pos, RCADDescriptionManager.TablePosition(side), true, true, 0, true, false, 0.0, false);
						sp.Add("LENGTHHAVE", true);
						sp.Add("STYLE", 3);
						sp.Add("ORIENTATION", EDescDirection.HORIZONTAL);
						rcadDescMng.Create(EDescObj.POINTDISTRIBUTION, sp);
						positions.Add(key+k.ToString(), pos++);
					}
				}
			}

			return pos;
		}
		
		/// <summary>
		/// Used when each group is a single combined distribution, so only element 0 of each group
		/// is labelled. The order is top, bottom, then transverse, and that order fixes their
		/// position numbers. The top label goes above and the others below on the right, with
		/// arrows to the first and last point and a leader starting 3 screen units right of the
		/// leftmost point.
		/// </summary>
		private int DescribeFirstDistributions(int pos, ref SortedList positions)
		{
			double onScrBExt = rcadSys.Tool.OnScreenLen(RCADDrawFootCont.BarExtrusion);
			
			for (int i=0; i<3; i++) {
				RCADRnfDistrPtFree rcadSlice = null;
				ESide side = ESide.BOTTOM_RIGHT;
				string key = "";
				if (i == 0) {
					if (stirrSTop != null) rcadSlice = stirrSTop[0];
					side = ESide.TOP_RIGHT;
					key = RCADDrawFootCont.DescKeys.TopStirrupLabel;
				}
				else if (i==1) {
					if (stirrSBot != null) rcadSlice = stirrSBot[0];
					key = RCADDrawFootCont.DescKeys.BottomStirrupLabel;
				}
				else if (i==2) {
					if (lBar != null) rcadSlice = lBar[0];
					key = RCADDrawFootCont.DescKeys.BarLabel;
				}
				
				if (rcadSlice!= null) {
					SortedList sp = new SortedList();
					sp.Add("ID", rcadSlice.ID);
					sp.Add("PLACEMENT", side);
					sp.Add("BENDING", onScrBExt);
					sp.Add("ARROWPOINTS", new int[] {0,rcadSlice.Points.Count-1});
					sp.Add("STARTPOINT", new RCADPoint(rcadSlice.Points.Min.X+rcadSys.Tool.OnScreenLen(3.0), outline.Max.Y, outline.Max.Z));
					RCADDescriptionManager.SetCommonParam(ref sp, true, pos, 3, true, true, 0, true, false, 0.0, false);
					sp.Add("LENGTHHAVE", true);
					sp.Add("STYLE", 0);
					sp.Add("ORIENTATION", EDescDirection.HORIZONTAL);
					rcadDescMng.Create(EDescObj.POINTDISTRIBUTION, sp);
					positions.Add(key, pos++);
				}
			}
			
			return pos;
		}
		
		/// <summary>
		/// Makes one label for all dowels. In Continuous mode it points at bar 0 and counts
		/// StarterDistributions[0]. In Separate mode it uses bar 1 and StarterDistributions[1] and
		/// doubles the count for the two sides, so runs of 6 and 4 bars give 20. Spacing is shown
		/// only when there is exactly one run.
		/// </summary>
		private int DescribeDowels(int pos, ref SortedList positions)
		{
			if (botBar == null) return pos;
			SortedList descParams = new SortedList();
			double onScrBExt = rcadSys.Tool.OnScreenLen(RCADDrawFootCont.BarExtrusion);
			
				int shift = (barParam.StarterMode == BarArrangements.AnalysisMode.Continuous) ? 0 : 1;
				descParams.Add("ID", botBar[shift].ID);
				descParams.Add("SEGMENTNUMBER", 0);
				descParams.Add("SEGMENTPOSITION", 0.4);
				descParams.Add("PLACEMENT", ESide.TOP_RIGHT);
				descParams.Add("BENDING", onScrBExt);
				
				int barCount = 0;
				if (rebarSet.StarterDistributions != null) {
					for (int i=0; i<rebarSet.StarterDistributions[shift].Length; i++) {
						if (rebarSet.StarterDistributions[shift] != null) {
							barCount += rebarSet.StarterDistributions[shift][i].Count;
						}
					}
				}
				if (barParam.StarterMode == BarArrangements.AnalysisMode.Separate) barCount*=2;
				
				if (rebarSet.StarterDistributions != null && rebarSet.StarterDistributions[shift].Length == 1) {
					descParams.Add("SPACE", rcadSys.Pref.Convert(rebarSet.StarterDistributions[shift][0].Spacing, unit, unitElem));
					descParams.Add("SPACEHAVE", true);
				}

				RCADDescriptionManager.SetCommonParam(ref descParams, true, pos, 3, true, true, barCount, true, false, 0.0, true);
				descParams.Add("LENGTHHAVE", true);
				rcadDescMng.Create(EDescObj.BAR, descParams);
				
				positions.Add("DOWEL", pos++);
			return pos;
		}
		
		/// <summary>
		/// One label per stirrup, at relative position 0.7 on segment 0. The count is summed over
		/// all runs in ContourDistributions[m], and spacing is shown only when there is a single
		/// run.
		/// </summary>
		private int DescribeStirrups(int pos, ref SortedList positions)
		{
			if (pilStirr == null) return pos;
			SortedList descParams = new SortedList();
			double onScrBExt = rcadSys.Tool.OnScreenLen(RCADDrawFootCont.BarExtrusion);
			for (int m=0; m<pilStirr.Length; m++) {
				// Cleared on every pass so the same keys can be added again for the next stirrup.
				descParams.Clear();
				descParams.Add("ID", pilStirr[m].ID);
				descParams.Add("SEGMENTNUMBER", 0);
				descParams.Add("SEGMENTPOSITION", 0.7);
				descParams.Add("PLACEMENT", ESide.TOP_RIGHT);
				descParams.Add("BENDING", onScrBExt);
				
				int barCount = 0;
				if (rebarSet.ContourDistributions != null) {
					for (int i=0; i<rebarSet.ContourDistributions[m].Length; i++) {
						if (rebarSet.ContourDistributions[m] != null) {
							barCount += rebarSet.ContourDistributions[m][i].Count;
						}
					}
				}
				
				if (rebarSet.ContourDistributions != null && rebarSet.ContourDistributions[m].Length == 1) {
					descParams.Add("SPACE", rcadSys.Pref.Convert(rebarSet.ContourDistributions[m][0].Spacing, unit, unitElem));
					descParams.Add("SPACEHAVE", true);
				}
				
				RCADDescriptionManager.SetCommonParam(ref descParams, true, pos, 3, true, true, barCount, true, false, 0.0, true);
				descParams.Add("LENGTHHAVE", true);
				rcadDescMng.Create(EDescObj.BAR, descParams);
				
				positions.Add(RCADDrawFootCont.DescKeys.StirrupElement+m.ToString(), pos++);
			}
			return pos;
		}
		
		/// <summary>
		/// One label per main bar, at relative position 0.15 on segment 0 and placed below right.
		/// The count is summed over MainBarDistributions[u], and spacing is shown only for a single
		/// run.
		/// </summary>
		private int DescribeMainBars(int pos, ref SortedList positions)
		{
			if(topBar == null) return pos;
			SortedList descParams = new SortedList();
			double onScrBExt = rcadSys.Tool.OnScreenLen(RCADDrawFootCont.BarExtrusion);
			for (int u=0; u<topBar.Length; u++) {
				descParams.Clear();
				descParams.Add("ID", topBar[u].ID);
				descParams.Add("SEGMENTNUMBER", 0);
				descParams.Add("SEGMENTPOSITION", 0.15);
				descParams.Add("PLACEMENT", ESide.BOTTOM_RIGHT);
				descParams.Add("BENDING", onScrBExt);
				
				int barCount = 0;
				if (rebarSet.MainBarDistributions != null) {
					for (int i=0; i<rebarSet.MainBarDistributions[u].Length; i++) {
						if (rebarSet.MainBarDistributions[u] != null) {
							barCount += rebarSet.MainBarDistributions[u][i].Count;
						}
					}
				}
				
				if (rebarSet.MainBarDistributions != null && rebarSet.MainBarDistributions[u].Length == 1) {
					descParams.Add("SPACE", rcadSys.Pref.Convert(rebarSet.MainBarDistributions[u][0].Spacing, unit, unitElem));
					descParams.Add("SPACEHAVE", true);
				}

				RCADDescriptionManager.SetCommonParam(ref descParams, true, pos, 3, true, true, barCount, true, false, 0.0, true);
				descParams.Add("LENGTHHAVE", true);
				rcadDescMng.Create(EDescObj.BAR, descParams);
				
				positions.Add(RCADDrawFootCont.DescKeys.BarElement+u.ToString(), pos++);
			}
			return pos;
		}
		
		/// <summary>
		/// Dimensions the outline's full width, with the dimension line running along the bottom of
		/// everything drawn so far; it runs after the bars and axis so that boundary already
		/// includes them.
		/// </summary>
		private void DrawHorizontalDimension()
		{
			SortedList s3 = new SortedList();
			RCADBoundary bound = rcadSys.Tool.Boundary(rcadSys.Trash.GetAllIds());
			RCADVector vec = new RCADVector(bound.Min, new RCADPoint(bound.Max.X, bound.Min.Y, bound.Min.Z));
			s3.Add("VECTOR", vec);
			RCADDimension dim = rcadSys.Acad.Dimension(s3);
			dim.Add(outline.Min);
			dim.Add(outline.Max);
			dim.DrawEntities();
		}
		
		/// <summary>
		/// Vertical axis from one on-screen extrusion below the formwork to one above everything
		/// drawn so far, labelled with drawData.AxisVertical.
		/// </summary>
		private void DrawAxis(double x)
		{
			RCADPointArray points = new RCADPointArray();
			RCADBoundary bound = rcadSys.Tool.Boundary(rcadSys.Trash.GetAllIds());
			RCADPoint origin = new RCADPoint(x, rcadFormw.GetBoundary().Min.Y-onScrBExt, bound.Min.Z);
			points.Add(origin);
			origin.Set(origin.X, bound.Max.Y+onScrBExt, origin.Z);
			points.Add(origin);
			SortedList s3 = new SortedList();
			s3.Add("POINTS", points);
			s3.Add("LABEL", drawData.AxisVertical);
			RCADSymbolAxis rcadSymA = rcadSys.Rcad.Axis(s3);
			rcadSymA.DrawEntity();
		}
		
		/// <summary>
		/// Dimension chain on the right side of the outline from point 1 to point 2. For Tapered
		/// shapes it continues to point 3, and a second row gives the total from 1 to 3.
		/// </summary>
		private void DrawVerticalDimensions()
		{
			SortedList s3 = new SortedList();
			RCADVector vec = new RCADVector(new RCADPoint(outline.Max.X, outline.Min.Y, outline.Min.Z), outline.Max);
			s3.Add("VECTOR", vec);
			RCADDimension dim = rcadSys.Acad.Dimension(s3);
			dim.Add(outline[1]);
			dim.Add(outline[2]);
			if (geoParam.Shape == DimensionTypes.DimensionKind.Tapered) {
				dim.Add(outline[3]);
				dim.Add(EDimCtrl.NEWLINE);
				dim.Add(outline[1]);
				dim.Add(outline[3]);
			}
			dim.DrawEntities();
		}
		
		/// <summary>
		/// Level marker: a vertical line of footing height starting one extrusion left of
		/// basePoint, carrying geoParam.Level. If the symbol reaches closer than onScrBExt to the
		/// left edge of the formwork drawing, it is moved left so its right edge ends onScrBExt
		/// before that edge. With symbol max X -2, boundary min X 0 and onScrBExt 5, it moves by
		/// 0-(-2)-5 = -3.
		/// </summary>
		private void DrawLevel()
		{
			double level = rcadSys.Pref.Convert(geoParam.Level, unit, unitElem);
			RCADPointArray o = new RCADPointArray();
			RCADPoint c = new RCADPoint(basePoint);

			c.AddVal(-onScrBExt,0,0);
			o.Add(c);
			c.AddVal(0, levelLength, 0);
			o.Add(c);
			
			SortedList levelParams = new SortedList();
			levelParams.Add("POINTS", o);
			levelParams.Add("LEVEL", level);
			RCADBoundary bound = rcadSys.Tool.Boundary(rcadSys.Trash.GetAllIds());
			RCADSymbolLevel levelSymbol = rcadSys.Rcad.Level(levelParams);
			long idshv = levelSymbol.DrawEntity();
			if (levelSymbol.GetBoundary().Max.X > bound.Min.X-onScrBExt) {
				RCADVector vec = new RCADVector(bound.Min.X - levelSymbol.GetBoundary().Max.X - onScrBExt, 0, 0);
				rcadSys.Tool.MoveObject(idshv, vec);
				levelSymbol.SetBoundary();
			}
		}
		
		/// <summary>
		/// Anchor at the top-right corner of all drawn entities, moved right by offset.
		/// </summary>
		private void GetTablePoint(double offset, out RCADPoint tablePoint)
		{
			RCADBoundary bound = rcadSys.Tool.Boundary(rcadSys.Trash.GetAllIds());
			tablePoint = new RCADPoint(bound.Max.X + offset, bound.Max.Y, bound.Max.Z);
		}
		
		/// <summary>
		/// Draws an element table listing the new element when one was created; otherwise draws a
		/// bar table limited to the range firstPos-lastPos, e.g. "12-17". REFRESH is the inverse of
		/// the local-table preference.
		/// </summary>
		private void DrawTable(RCADPoint tablePoint, int firstPos, int lastPos, int elemId)
		{
			SortedList c = new SortedList();
			c.Add("POINT", tablePoint);
			
			ERnfTable ert = (drawData.AddElem && elemId != 0) ? ERnfTable.BAR_ELEMENT : ERnfTable.BAR;
			
			c.Add("TYPE", ert);
			c.Add("REFRESH", !rcadSys.Pref.RBCR.LocalTable);
			if (ert == ERnfTable.BAR) {
				c.Add("RANGE", firstPos.ToString() + "-" + lastPos.ToString());
			}
			else if (ert == ERnfTable.BAR_ELEMENT && elemId != 0) {
				c.Add("OBJECTS", new long[]{elemId});
			}
			rcadRnfTab = rcadSys.Rcad.Table(c);
			rcadRnfTab.DrawEntity();
		}
		
		/// <summary>
		/// Creates a named element with the drawing's quantity. A result of 0 means creation failed
		/// and is returned unchanged. Otherwise the element is emptied and every entity tracked so
		/// far is added; the table, drawn later, is not included.
		/// </summary>
		private int AddElement(string elemName)
		{
			int elemId = rcadSys.Tool.engine.CreateNamedElement(elemName, drawData.ElementQuantity);
			if (elemId == 0)
				return elemId;
			
			rcadSys.Tool.engine.ClearElements(new int[] { elemId });
			rcadSys.Tool.engine.AddMembers(elemId, rcadSys.Trash.GetAllIds());

			return elemId;
		}
		
		#endregion

		#region Progress bar
		private IREXProgress progress;
			
		/// <summary>
		/// Step count is 9 plus one for each optional part Draw will run: stirrups, main bars,
		/// dowels and element creation. With all three reinforcement groups and AddElem it is 13.
		/// </summary>
		private void InitProgress (IREXProgress prog) {
			int arSize = 9;
			progress = prog;
			if (rebarSet.ContourDistributionCount > 0) arSize += 1;
			if (rebarSet.MainBarDistributionCount > 0) arSize += 1;
			if (rebarSet.StarterDistributionCount > 0) arSize += 1;
			if (drawData.AddElem) arSize += 1;
			
			progress.Steps = arSize;			
		}
		#endregion

		/// <summary>
		/// Key prefixes for the position list built by the Describe methods; an index is appended
		/// where a group has several entries.
		/// </summary>
		struct DescKeys {
			public const string TopStirrupLabel = "LONONSTIRTOP";
			public const string BottomStirrupLabel = "LONONSTIRBOTTOM";
			public const string BarLabel = "LONONBAR";
			public const string BarElement = "BAR";
			public const string StirrupElement = "STIRRUP";
			public const string DowelElement = "DOWEL";
		}
		
		/// <summary>
		/// Callers fill the constructor's SortedList under these keys, which match the strings the
		/// constructor reads.
		/// </summary>
		public struct ParamKeys {
			public const string RNF_CONT_FOOT_GEOM_PARAM = "GEOMPARAM";
			public const string RNF_CONT_FOOT_BAR_PARAM = "BARPARAM";
			public const string RNF_CONT_FOOT_COLUMN_PARAM = "COLUMNPARAM";
			public const string RNF_CONT_FOOT_STEEL_ELEM_PARAM = "STEELPARAM";
			public const string RNF_CONT_FOOT = "REINFOBJ";
			public const string RCAD_DRAWING_DATA = "DRAWINGDATA";
			public const string RCAD_DB_BAR_ARR = "BARDBASE";
		}		
	}
}
