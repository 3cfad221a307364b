/*
 * Produces a reinforcement drawing for one slab opening: the plan outline, a section, bars,
 * stirrups, distribution zones, axes, a level mark, position descriptions, pulled bars, notes and
 * a bar table. The constructor takes its input from a SortedList keyed by the PAR constants, and
 * Draw then runs a fixed sequence of private steps. Each step leaves shared state in fields for
 * the steps after it: reference points, the plan-to-section offset vector, the opening extents,
 * the arrays of drawn reinforcement objects and the two description managers. Objects are grouped
 * into the "PLAN" and "SECTION" areas. Later steps read these areas back as bounding boxes, so the
 * order of drawing decides where labels and views end up.
 */
using System;
using System.Collections;
using ACAD = Rcad.Common.Acad;
using SELROZO = DrasaRex;
using Rcad.Common;
using Rcad.Common.Acad;
using Rcad.Common.Reinforcement;
using REX.Drawing;

namespace REX.DReinfSlabOpening
{
	/// <summary>
	/// Draws the reinforcement of a slab opening.
	/// </summary>
	public class RCADDrawSlabOpening
	{		
		/// <summary>
		/// Supplies the unit preferences, drawing tools, reinforcement factories and the per-view
		/// object registry (Trash) that every method below uses.
		/// </summary>
		private RCADSystem      sys = null;

		/// <summary>
		/// Host progress indicator. ProgInit fixes its step count, which has to match the number of
		/// ProgressStep calls that Draw makes.
		/// </summary>
		private Autodesk.REX.Common.IREXProgress progress = null;

		// Slab opening data.
		private sSlabOpeningGeomParam slabOpeningData;
		/// <summary>
		/// slabOpeningReinfData holds bar data indexed by opening side. In SetPoints, side i is the
		/// edge from opening point i to point i+1, and MainBars, NeutralBars, Stirrups and Zones
		/// all use this index.
		/// </summary>
		private SteelParameters steelData;
		private ReinforcementObject slabOpeningReinfData;

		// RCAD drawing data.
		private RCADDrawingData drwg;
		
		// RCAD bar database.
		RCAD_DB_Bar[]		barDBase = null;


		// Unit of geometry data.
		private EUnit outunit;
		// Drawing unit.
		private EUnit inunit;

		// Objects in model space
		private RCADFormwork frmwPlan = null;
		/// <summary>
		/// Only MoveViews reads frmwSideSection, and it moves the SIDESECTION area when the field
		/// is non-null.
		/// </summary>
		private RCADFormwork frmwSection = null;
		private RCADFormwork frmwSideSection = null;

		// Reference points
		private RCADPoint pntRefPlan = null;
		/// <summary>
		/// Top-left corner of the section view. DrawSectionFormwork sets it 10 symbScale below the
		/// plan origin.
		/// </summary>
		private RCADPoint pntRefSection = null;

		// Link vector between Plan and Section views.
		private RCADVector vctRefSecPlan = null;

		// Slab opening data in drawing units.
		private double openingLevel;
		/// <summary>
		/// openingSheight is the slab thickness in drawing units, used as the depth of the section.
		/// </summary>
		private double openingSheight;
		private double openingwidth;
		/// <summary>
		/// openingwidth and openingheight are the X and Y extents of the opening outline, that is,
		/// its bounding rectangle in plan.
		/// </summary>
		private double openingheight;

		// Some geometry data.
		private double symbScale;

		// Reinforcements
		RCADRnfStir[] rnfStirArr = null;		
		/// <summary>
		/// Plan bars per side, with the same shape as the source arrays, so a null side in the
		/// input stays null here.
		/// </summary>
		RCADRnfBar[][] rnfMainBarPlanArr = null;
		RCADRnfBar[][] rnfHoleBarPlanArr = null;
		/// <summary>
		/// Section point bars. Index 0 is built from side 1 and index 1 from side 3.
		/// </summary>
		RCADRnfDistrPtFree[] rnfNegativeGenBarArr = null;
		RCADRnfDistrPtFree[] rnfNeutralGenBarArr = null;
		/// <summary>
		/// Four plan zones indexed like Stirrups and Zones. An entry stays null for a side whose
		/// stirrup has no points.
		/// </summary>
		RCADRnfDistrLinearZone[] rnfDistrZoneArr = null;

		// ReinfTable
		RCADRnfTable	barTable = null;

		// Description manager.
		ACAD.RCADDescriptionManager rnfSectionDescrManager;
		/// <summary>
		/// Both description managers are created by DescrManager from the view bounds. They must
		/// exist before DescribeReinforcement runs.
		/// </summary>
		ACAD.RCADDescriptionManager rnfPlanDescrManager;

		// Slab opening text.
		RCADText		slabOpeningText = null;

		/// <summary>
		/// When false, bar diameter and steel are looked up in barDBase by BarIndex; otherwise they
		/// are taken from the bar data itself. The constructor sets it to false.
		/// </summary>
		private bool UnitConverter;
        /// <summary>
        /// Base text height. OnScreenLen turns it into model lengths such as symbScale and the
        /// spacing for pulled bars and notes.
        /// </summary>
        private int txtHeight = 5; // mm

        #region Constructors

        /// <summary>
        /// Stores the inputs and sets units. Nothing is drawn until Draw is called.
        /// </summary>
        public RCADDrawSlabOpening(RCADSystem sys, SortedList listpar, EUnit unit, EUnit massunit, REX.Common.REXExtensionObject ext)
		{
			UnitConverter = false;
			this.sys = sys;

			this.outunit = unit;
			this.inunit = EUnit.MM;
			// The user unit is forced to millimetres, so every Convert(..., outunit, inunit) call
			// below yields millimetres, whatever unit the geometry arrives in.
			sys.Pref.Unit.User = this.inunit;
			sys.Database.GetStore().Unit = unit;
			sys.Database.GetStore().MassUnit = massunit;

			// The keys are the PAR constants. The caller must store values of exactly these types
			// under them, or the casts fail.
			slabOpeningData = (sSlabOpeningGeomParam)listpar[PAR.RNF_SLAB_OPENING_GEOM_PARAM];
			steelData = (SteelParameters)listpar[PAR.RNF_SLAB_OPENING_STEEL_ELEM_PARAM];
			slabOpeningReinfData = (ReinforcementObject)listpar[PAR.RNF_SLAB_OPENING];
			drwg = (RCADDrawingData)listpar[PAR.RCAD_DRAWING_DATA];
			barDBase = (RCAD_DB_Bar[])listpar[PAR.RCAD_DB_BAR_ARR];
			
			// Must come after drwg is assigned, because ProgInit reads drwg.AddElem and
			// drwg.DrawPulledBars.
			this.ProgInit(ext.ThisExtension.System.SystemBase.Tools.Prograss);
		}

		#endregion Constructors


		#region Reinforcement drawing

		private void ProgInit(Autodesk.REX.Common.IREXProgress prg)
		{
			// Draw always makes ten ProgressStep calls, adds step 13 only when pulled bars are
			// drawn and step 14 only when an element is added. For example, with both flags set
			// the total is 12.
			int nSteps = 10; // Initialization
			if (drwg.AddElem == true) ++nSteps;
			if (drwg.DrawPulledBars == true) ++nSteps;
			progress = prg;
			progress.Steps = nSteps;
		}

		/// <summary>
		/// Maps a step number to a localized progress text. Numbers without a case advance nothing.
		/// </summary>
		public void ProgressStep(int stepnum)
		{
			try {
				switch(stepnum) {
					case 1:
						progress.Step(RCADTXT.STEPFormwork);
						break;
					case 2:
						progress.Step(RCADTXT.STEPBarMain);
						break;
					case 3:
						progress.Step(RCADTXT.STEPStirrups);
						break;
					case 4:
						progress.Step(RCADTXT.STEPDistributionStirrups);
						break;
					case 5:
						progress.Step(RCADTXT.STEPPulledBars);
						break;
					case 6:
						progress.Step(RCADTXT.STEPTable);
						break;
					case 7:
						progress.Step(RCADTXT.STEPDimensions);
						break;
					case 8:
						progress.Step(RCADTXT.STEPDescriptions);
						break;
					case 9:
						progress.Step(RCADTXT.STEPDescriptions);
						break;
					case 10:
						progress.Step(RCADTXT.STEPDistributionMain);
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
						progress.Step(RCADTXT.STEPInitDescriptionManager);
						break;
				}
			}
			catch {
				// Reached when reading a resource text throws. The step is still counted, so the
				// progress bar keeps in step with the planned count.
				progress.Step("Resources error!");
			}
		}		

		/// <summary>
		/// The order of calls is load-bearing. Geometry sets the shared reference fields, bars must
		/// exist before the managers capture view bounds, descriptions assign the position numbers
		/// used by pulled bars and the table, and views are moved last so the table can be placed
		/// beside them.
		/// </summary>
		public void Draw()
		{
			// Set active bar database.
			sys.Database.GetStore().SetBarList(this.barDBase);

			// Set position multiplier
			int qnt = Math.Max(drwg.ElementQuantity, 1);
			// An ElementQuantity below 1 is treated as 1, so 0 gives 1 and 4 stays 4.
			sys.Rcad.PositionMultiplier = qnt;
			// First position number to use. The Describe* methods number the bar groups upward
			// from here.
			int pos = sys.Rcad.GetPositionNumber();

			// Calculate offset in drawing units.
			symbScale = sys.Tool.OnScreenLen(this.txtHeight);
			// Computed before SetupGeometry because DrawSectionFormwork uses openingSheight as the
			// section depth.
			openingSheight = sys.Pref.Convert(this.slabOpeningData.SlabHeight, outunit, inunit);

			// Setup vectors, points and formworks.
			ProgressStep(1);
			// Has to run before any bar is drawn. It sets pntRefPlan, vctRefSecPlan, openingLevel,
			// openingwidth, openingheight and pntRefSection, which all later placement depends on.
			SetupGeometry();
			sys.Tool.ZoomCurrent();

			// Draw main bars.
			this.ProgressStep(4);
			DescribeMainBarPlan();
			DescribeHoleBarPlan();

			// Section stirrups
			ProgressStep(2);
			// Fills rnfStirArr. DrawLinearZone and DescribeStirrup both need it.
			DrawStirr();

			// Distribution zones
			ProgressStep(3);
			DrawLinearZone();

			// General bars, axis and level
			ProgressStep(6);
			DrawNegativeGenBars();
			DrawNeutralGenBars();
			DrawAxis();
			DrawLevel();

			// Description managers
			ProgressStep(8);
			// Runs after all bars, axes and the level are drawn, because the managers are set up
			// from the PLAN and SECTION bounding boxes as they stand now.
			DescrManager();

			// Descriptions
			ProgressStep(9);
			SortedList posNumCont = new SortedList();
			// posNumCont receives the MAINWIDTH, MAINHEIGHT, CORNERS and STIRRUP position numbers,
			// and posEnd is the last position used. Together with pos this gives the table range.
			int posEnd = DescribeReinforcement(pos, ref posNumCont);

            if (drwg.DrawPulledBars)
			{
				ProgressStep(13);
				// Pull bars.
				double undershift = sys.Tool.OnScreenLen(2 * this.txtHeight);
				// Relies on the position numbers that DescribeReinforcement stored in posNumCont.
				PulledBars(posNumCont, undershift);                
            }
            double rebarPosStep = sys.Tool.OnScreenLen(3 * this.txtHeight);
            // Write notes.
            String dwgNote = drwg.ElementName;
			// With AddElem set, the element name is made unique before it is written as a note and
			// used to create the element.
			if (drwg.AddElem)
				dwgNote = sys.Tool.engine.MakeUniqueName(dwgNote);

			DrawText(dwgNote, rebarPosStep);
			// Write additional info.
			int elementId = 0;
			// Runs after DrawText, so the element built from all registered objects also contains
			// the note text.
			if (drwg.AddElem)
			{
				ProgressStep(14);
				elementId = AddElement(dwgNote);
			}

			//Move views
			ProgressStep(11);
			RCADPoint newSheetPt;
			// Leaves 6 symbScale between the views. newSheetPt comes back to the right of the
			// plan, at the height of the top of the plan formwork.
			MoveViews(6.0 * symbScale, out newSheetPt);

			// Table
			ProgressStep(10);
			// A non-zero elementId switches the table to the element form (see WriteTable).
			WriteTable(newSheetPt, pos, posEnd, elementId);

			posNumCont= null;
            ProgressStep(12);
		}

		// Set objects in model space.
		private void SetupGeometry()
		{
			// SetPoints must come first, because DrawSectionFormwork uses openingwidth and
			// pntRefPlan.
			SetPoints();
			DrawSectionFormwork();
		}

		// Get reference points & vectors.
		private void SetPoints()
		{
			// Length of the boundary ticks.
			double spc = sys.Tool.OnScreenLen(15);

			// The plan is drawn with its first opening point at the model origin.
			pntRefPlan = new RCADPoint(0, 0, 0);

			// Level of the opening points.
			openingLevel = sys.Pref.Convert(this.slabOpeningData.OpeningPoints[2], outunit, inunit);

			// OpeningPoints is a flat X,Y,Z array, read three values per point. Index 2 above is
			// the Z of the first point, so openingLevel is the opening's elevation.
			RCADPointArray pntArr = new RCADPointArray(slabOpeningData.OpeningPoints);
			pntArr = sys.Pref.Convert(pntArr, outunit, inunit);
			// The vector from the first opening point to the origin. Adding it to any converted
			// geometry moves it into plan coordinates. For example, a first point (3000, 2000)
			// maps to (0, 0) and a point (4000, 2000) maps to (1000, 0).
			vctRefSecPlan = new RCADVector(pntArr[0], pntRefPlan);

			// Shift origin.
			pntArr.AddVal(vctRefSecPlan.ToPoint());
			// Repeats the first point at the end, closing the outline, so pntArr[i+1] is valid for
			// the last side too.
			pntArr.Add(pntArr[0]);

			// minimal rectangle containing slab opening

			openingwidth = pntArr.LenX;
			// The extents come from the closed, shifted outline and are used for the section, the
			// zones and the axes.
			openingheight = pntArr.LenY;

			// Plan formwork.
			frmwPlan = new RCADFormwork(sys, "PLAN");
			// A rectangular outline is drawn side by side. Only sides that carry main bars get an
			// edge line, and short ticks of length spc mark where a side with bars meets a side
			// without.
			switch(slabOpeningData.Shape)
			{
				case eSlabOpeningShape.RECTANGULAR :
				{
					// One side per point. With 4 points, i = 0 pairs with prv = 3, and the edge of
					// side 3 ends at pntArr[4], the closing copy of point 0.
					int nPts = slabOpeningData.OpeningPoints.Length / 3;

					for (int i = 0; i < nPts; i++)
					{
									
						int prv = (i==0) ? nPts-1 : i-1;
						// Indexes MainBars by side, so this branch expects the array to have an
						// entry for every point.
						bool endAtPrv = slabOpeningReinfData.MainBars[prv] == null;
						
						if (slabOpeningReinfData.MainBars[i] == null)
						{
							// When side i has no bars but the previous side has, a tick is drawn
							// at the end point of the previous side, along that side's normal.
							if (!endAtPrv)
							{
								RCADVector vec = new RCADVector(pntArr[prv], pntArr[prv+1]);
								RCADPointArray pntA = new RCADPointArray();
								pntA.Add(pntArr[prv+1]);
								// The tick runs from the shared corner along the edge normal, spc
								// long (15 screen mm).
								pntA.Add(pntArr[prv+1] + spc * vec.Normal.ToPoint());
								frmwPlan.AddPolyline(pntA);
							}
						}
						else
						{
							RCADPointArray pntA = new RCADPointArray();
							pntA.Add(pntArr[i]);
							pntA.Add(pntArr[i+1]);
							frmwPlan.AddPolyline(pntA);
							// When the previous side has no bars, a tick also marks the start of
							// this side.
							if (endAtPrv == true)
							{
								RCADVector vec = new RCADVector(pntArr[i], pntArr[i+1]);
								pntA = new RCADPointArray();
								pntA.Add(pntArr[i]);
								pntA.Add(pntArr[i] + spc * vec.Normal.ToPoint());
								frmwPlan.AddPolyline(pntA);
							}
						}
					}
				}
					break;

				case eSlabOpeningShape.ROUND :
				{
					// The centre is converted like the points and shifted by the same vector, so
					// the circle sits in plan coordinates.
					RCADPoint cent = new RCADPoint(sys.Pref.Convert(slabOpeningData.OpeningCenter, outunit, inunit));
					cent += this.vctRefSecPlan;
					frmwPlan.AddCircle(cent, 
						sys.Pref.Convert(slabOpeningData.OpeningRadius, outunit, inunit));
				}
					break;
			}
			// Ticks and edges are only collected by the Add* calls. This call puts them into the
			// drawing.
			frmwPlan.DrawEntities();
		}

		// Draw section formwork.
		private void DrawSectionFormwork()
		{
			// Section lies below the plan.
			double lowShift = 10 * symbScale;
			// The section lies 10 symbScale below the plan origin. Its top line is at the level of
			// the slab's upper face.
			pntRefSection = pntRefPlan - new RCADPoint(0, lowShift, 0);

			frmwSection = new RCADFormwork(sys, "SECTION");
            double xstart = 0;

            // xstart is half of how far a main bar reaches past the opening. Points[0] and
            // Points[3] are the X values of the bar's first two points. For example, a 1400 bar
            // over a 1000 wide opening gives xstart = 0.5 × (1400 − 1000) = 200.
            if (this.slabOpeningReinfData.MainBars != null)
			{
				// Side 0 is preferred and side 2 is the fallback. Only the first bar of the side
				// is measured.
				if (slabOpeningReinfData.MainBars[0] != null)
                    xstart = Math.Abs(slabOpeningReinfData.MainBars[0][0].Points[0] - slabOpeningReinfData.MainBars[0][0].Points[3]);
				else if (slabOpeningReinfData.MainBars[2] != null)
                    xstart = Math.Abs(slabOpeningReinfData.MainBars[2][0].Points[0] - slabOpeningReinfData.MainBars[2][0].Points[3]);

				// Applied only when side 0 or side 2 was measured. Otherwise xstart stays 0, and
				// the raw value is converted before the width is subtracted.
				if (slabOpeningReinfData.MainBars[0] != null || slabOpeningReinfData.MainBars[2] != null)
					xstart = 0.5*(sys.Pref.Convert(xstart, outunit, inunit) - openingwidth);
			}

			RCADPointArray pntArr = new RCADPointArray();
			// The top line is extended past the opening by xstart only on sides 3 and 1 where main
			// bars exist. Without any main bars the line is not extended.
			pntArr.Add(pntRefSection + new RCADPoint(slabOpeningReinfData.MainBars != null && slabOpeningReinfData.MainBars[3]!=null ? -xstart : 0.0, 0, 0));
			pntArr.Add(pntRefSection + new RCADPoint(openingwidth + (slabOpeningReinfData.MainBars != null && slabOpeningReinfData.MainBars[1]!=null ? xstart : 0.0), 0, 0));

			frmwSection.AddPolyline(pntArr);

			// The same two points moved down by the slab thickness give the bottom face line.
			pntArr.AddVal(new RCADPoint(0, -openingSheight, 0));

			frmwSection.AddPolyline(pntArr); 

			// The two vertical lines mark the opening's edges at X = 0 and X = openingwidth,
			// across the full slab depth.
			pntArr = new RCADPointArray();
			pntArr.Add(pntRefSection);
			pntArr.Add(pntRefSection - new RCADPoint(0, openingSheight, 0));

			frmwSection.AddPolyline(pntArr);

			pntArr.AddVal(new RCADPoint(openingwidth, 0, 0));

			frmwSection.AddPolyline(pntArr);

			// Only at this point are the four collected section lines drawn.
			frmwSection.DrawEntities();
		}

		// Describe main bar in plan view.
		private void DescribeMainBarPlan()
		{
			// Main bars go to rnfMainBarPlanArr. DescribeMainBars and PulledBars read them from
			// there.
			DescribeMainBarsInView(slabOpeningReinfData.MainBars, out rnfMainBarPlanArr);
		}

		// Describe hole bar in plan view.
		private void DescribeHoleBarPlan()
		{
			// Corner bars go to rnfHoleBarPlanArr. DescribeCornerBars and PulledBars read them
			// from there.
			DescribeMainBarsInView(slabOpeningReinfData.CornerBars, out rnfHoleBarPlanArr);		
		}

		// Draw bars in plan view.
		private void DescribeMainBarsInView(BarPoint[][] bars, out RCADRnfBar[][] rnfBars)
		{
			// Set barraay
			rnfBars = null;
			// A null input leaves the output array null. Describe* and PulledBars test for this
			// and skip that bar group.
			if (bars == null)
				return;

			// Description.
			rnfBars = new RCADRnfBar[bars.Length][];
			// Each side q, and each bar j within it, becomes one plan bar. Null sides are left as
			// null entries.
			for (int q = 0; q < bars.Length; q++)
			{
				if (bars[q] != null)
				{
					rnfBars[q] = new RCADRnfBar[bars[q].Length];
					for (int j = 0; j < bars[q].Length; j++)
					{
						BarPoint bar = bars[q][j];
						SortedList prmt = new SortedList();

						// Points
						RCADPointArray pntArr = new RCADPointArray(sys.Pref.Convert(bar.Points,
							outunit, inunit));
						// Moved into plan coordinates with the same vector as the outline, so bars
						// line up with the formwork.
						pntArr += vctRefSecPlan.ToPoint();

						prmt.Add("HOOKANGLES", new int[] {
							bar.HookStart,
							bar.HookEnd});
						prmt.Add("POINTS", pntArr);
						prmt.Add("ONAXIS", true);
						// The bar database stores diameters in millimetres, so this branch always
						// converts from MM instead of from outunit.
						if (!UnitConverter)
							prmt.Add("DIAMETER", sys.Pref.Convert(barDBase[bar.BarIndex].Diameter, EUnit.MM, inunit));
						else
							prmt.Add("DIAMETER", sys.Pref.Convert(bar.Diameter, outunit, inunit));
						prmt.Add("COVER", sys.Pref.Convert(bar.Cover, outunit, inunit));
						if (!UnitConverter)
							prmt.Add("STEEL", barDBase[bar.BarIndex].Steel);
						else
							prmt.Add("STEEL", bar.Steel);

						// Registered in the PLAN area, so later PLAN bounding boxes include these
						// bars.
						rnfBars[q][j] = sys.Rcad.Bar(prmt, "PLAN");
						rnfBars[q][j].DrawEntity();
					}
				}
			}
	
		}

		// Draw section stirrup.
		private void DrawStirr()
		{
			// Main bars.
			if (slabOpeningReinfData.Stirrups == null)
				return;

			// Only two section stirrups are drawn. k = 0 uses Stirrups[1] and k = 1 uses
			// Stirrups[3].
			rnfStirArr = new RCADRnfStir[2];

			for (int k = 0; k < rnfStirArr.Length; k++)
			{
				int id = (k == 0) ? 1 : 3;
				// A stirrup with null Points is skipped and its slot stays null. Later code then
				// falls back to the other slot.
				if (slabOpeningReinfData.Stirrups[id].Points != null)
				{
					SortedList prmt = new SortedList();

					int barID = slabOpeningReinfData.Stirrups[id].BarIndex;
					double diam;
					if (!UnitConverter)
						diam = sys.Pref.Convert(barDBase[barID].Diameter,
							EUnit.MM, inunit);

					else
						diam = sys.Pref.Convert(slabOpeningReinfData.Stirrups[id].Diameter,
							                    outunit, inunit);

					prmt.Add("DIAMETER", diam);
					//Creation the bar with the new stirrup type and standard diameters
					double cover = sys.Pref.Convert(
						slabOpeningReinfData.Stirrups[id].Cover,
						outunit, inunit);
					prmt.Add("COVER", cover);
					if (!UnitConverter)
						prmt.Add("STEEL", barDBase[barID].Steel);
					else
						prmt.Add("STEEL", slabOpeningReinfData.Stirrups[id].Steel);

					prmt.Add("HOOKANGLES", new int[] {
													 slabOpeningReinfData.Stirrups[id].HookStart, 
													 slabOpeningReinfData.Stirrups[id].HookEnd} );

					// Points
					RCADPointArray pntArr = new RCADPointArray(
						sys.Pref.Convert(slabOpeningReinfData.Stirrups[id].SectionPoints,
						outunit, inunit));

					// The section works in the X–Z plane of the model. Z becomes Y measured from
					// the opening level, so a point at the opening level lands on the section's
					// top line.
					for (int j = 0; j < pntArr.Count; j++)
						pntArr[j].Y =  pntArr[j].Z - openingLevel;
					pntArr.Z=0;
					//Shift origin
					pntArr.AddVal(pntRefSection);
					// Only the X part of the plan offset is applied, so the section stays aligned
					// horizontally with the plan above it.
					pntArr.AddVal(vctRefSecPlan.X, 0, 0);

					prmt.Add("POINTS", pntArr);
					prmt.Add("ISCLOSED", false); // opening data forms polyline though plan

					// IsRectangular picks which factory builds the stirrup. Both take the same
					// parameter list.
					if (!slabOpeningReinfData.Stirrups[id].IsRectangular)
					{
						rnfStirArr[k] = sys.Rcad.Stirrup(prmt, "SECTION");
					}
					else
					{
						rnfStirArr[k] = sys.Rcad.StirrupRectangular(prmt, "SECTION");
					}

					rnfStirArr[k].DrawEntity();
				}

			}

		}

		// Draw linear zone.
		private void DrawLinearZone()
		{
			// Zones need a drawn stirrup to take the bar ID, cover and diameter from.
			if (rnfStirArr == null)
				return;
            // The first non-null stirrup supplies the ID, cover and diameter for all four zones.
            RCADRnfStir activeStirr= rnfStirArr[0] == null ? rnfStirArr[1] : rnfStirArr[0];
			if(slabOpeningReinfData.Stirrups == null)
                return;
			if (activeStirr == null)
				return;
            rnfDistrZoneArr = new RCADRnfDistrLinearZone[4];

            // Loops over every stirrup side, including sides 0 and 2 that were not drawn in
            // section, and writes the result to rnfDistrZoneArr[i]. This array has four slots.
            for (int i = 0; i < slabOpeningReinfData.Stirrups.Length; i++)
			{
				if (slabOpeningReinfData.Stirrups[i].Points != null)
				{
					// Data for linear zone.
					EViewType viewType = EViewType.I_VIEW_Y;
					RCADPoint startPt = null, endPt = null;
					// minBoundPt is the plan origin coordinate along the zone direction, X for
					// horizontal zones and Y for vertical ones, and it is passed to ZoneHelper.
					double minBoundPt = 0;

					// Plan view.
					switch(i)
					{
						// Side 0 runs along the bottom edge of the plan bounding rectangle and
						// side 1 up its right edge.
						case 0:
							startPt = new RCADPoint(pntRefPlan);
							endPt = startPt + new RCADPoint(openingwidth, 0);
							minBoundPt = pntRefPlan.X;
							break;
						case 1:
							startPt = pntRefPlan + new RCADPoint(openingwidth, 0);
							endPt = startPt + new RCADPoint(0, openingheight);
							minBoundPt = pntRefPlan.Y;
							break;
						case 2:
							// Sides 2 and 3 are moved outward by 2 × cover + diameter. For
							// example, cover 20 and diameter 10 move the top zone up by 50 and the
							// left zone left by 50.
							startPt = pntRefPlan + new RCADPoint(0, openingheight);
							startPt += new RCADPoint(0, 2 * activeStirr.Cover + activeStirr.Diameter);
							endPt = startPt + new RCADPoint(openingwidth, 0);
							minBoundPt = pntRefPlan.X;
							break;
						case 3:
							startPt = new RCADPoint(pntRefPlan);
							startPt += new RCADPoint(-2 * activeStirr.Cover - activeStirr.Diameter, 0);
							endPt = startPt + new RCADPoint(0, openingheight);
							minBoundPt = pntRefPlan.Y;
							break;
						default:
							break;
					}

					// Prmts.
					RCADPointArray pntArr = new RCADPointArray();
					pntArr.Add(startPt);
					pntArr.Add(endPt);

					SortedList prmt = new SortedList();
					prmt.Add("BARID", activeStirr.ID);
					prmt.Add("BOUNDARY", pntArr);
					prmt.Add("VIEWTYPE", viewType);
					
					// Zones.
					RCADDistrZone[] zoneArr = ZoneHelper.CreateZones(slabOpeningReinfData.Zones[i], 
						sys, minBoundPt, outunit, inunit);
					prmt.Add("ZONE", zoneArr);

					// Drawing.
					rnfDistrZoneArr[i] = sys.Rcad.DistrLinearZone(prmt, "PLAN");
					rnfDistrZoneArr[i].DrawEntity();
				}

			}
		}

		// Draw negative general bars.
		private void DrawNegativeGenBars()
		{
			double diameter = 0;
			double shift = 0;

			// Short general bars - section.
			if (slabOpeningReinfData.MainBars != null)
			{
				// Slot 0 takes side 1 and slot 1 takes side 3. A slot stays null when its side has
				// no main bars.
				rnfNegativeGenBarArr = new RCADRnfDistrPtFree[2];

				if (slabOpeningReinfData.MainBars[1] != null)
				{
					diameter = sys.Pref.Convert(slabOpeningReinfData.MainBars[1][0].Diameter, outunit, inunit);
					// Half the difference between the drawn point diameter and the real diameter.
					// It is converted back to outunit because PtFreedrwg applies it before
					// converting. For example, 12 drawn as 16 gives a shift of 2 mm.
					shift = sys.Rcad.RealPtDiameter(diameter) - diameter;
					shift = 0.5 * sys.Pref.Convert(shift, inunit, outunit);
					rnfNegativeGenBarArr[0] = PtFreedrwg(slabOpeningReinfData.MainBars[1], shift);
				}
				if (slabOpeningReinfData.MainBars[3] != null)
				{
					diameter = sys.Pref.Convert(slabOpeningReinfData.MainBars[3][0].Diameter, outunit, inunit);
					shift = sys.Rcad.RealPtDiameter(diameter) - diameter;
					shift = 0.5 * sys.Pref.Convert(shift, inunit, outunit);
					rnfNegativeGenBarArr[1] = PtFreedrwg(slabOpeningReinfData.MainBars[3], shift);
				}
			}
		}
		// Draw neutral general bars.
		private void DrawNeutralGenBars()
		{
			double diameter = 0;
			double shift = 0;

			// Short general bars - section.
			if (slabOpeningReinfData.NeutralBars  != null)
			{
				// Same handling as DrawNegativeGenBars, but for NeutralBars on sides 1 and 3.
				rnfNeutralGenBarArr = new RCADRnfDistrPtFree[2];

				if (slabOpeningReinfData.NeutralBars[1]!=null)
				{
					diameter = sys.Pref.Convert(slabOpeningReinfData.NeutralBars[1][0].Diameter, outunit, inunit);
					shift = sys.Rcad.RealPtDiameter(diameter) - diameter;
					shift = 0.5 * sys.Pref.Convert(shift, inunit, outunit);
					rnfNeutralGenBarArr[0] = PtFreedrwg(slabOpeningReinfData.NeutralBars[1], shift);
				}
				if (slabOpeningReinfData.NeutralBars[3]!=null)
				{
					diameter = sys.Pref.Convert(slabOpeningReinfData.NeutralBars[3][0].Diameter, outunit, inunit);
					shift =  sys.Rcad.RealPtDiameter(diameter)  - diameter;
					shift = 0.5 * sys.Pref.Convert(shift, inunit, outunit);
					rnfNeutralGenBarArr[1] = PtFreedrwg(slabOpeningReinfData.NeutralBars[3], shift);
				}
			}
		}		
		// Draw single piece generalized bar
		private RCADRnfDistrPtFree PtFreedrwg(BarPoint[] newReinfBarGenGeom, double shift)
		{
			// Null sides produce no section object, so the caller's slot stays null.
			if (newReinfBarGenGeom ==null)
				return null;

			RCADRnfDistrPtFree rnfBar = null;		
			SortedList prmt = new SortedList();

			// Points
			RCADPointArray pntArr = new RCADPointArray();
			for (int i = 0; i < newReinfBarGenGeom.Length; i++)
			{
				RCADPoint pnt = new RCADPoint(newReinfBarGenGeom[i].Points);
				// Elevation is moved into the section's vertical axis and the plan depth is
				// dropped, the same mapping DrawStirr uses.
				pnt.Y = pnt.Z;
				pnt.Z = 0;

				if (shift != 0)
				{
					pnt += new RCADPoint(newReinfBarGenGeom[i].Direction)*shift; // shift opening boundary from rebar barycenter to rebar outline.
				}
				pntArr.Add(pnt);
			}
			pntArr = sys.Pref.Convert(pntArr, outunit, inunit);
			// X is moved like the plan. Y is shifted so the opening level sits on the section's
			// top line (pntRefSection.Y).
			pntArr.AddVal(vctRefSecPlan.X, pntRefSection.Y - openingLevel, 0);

			prmt.Add("POINTS", pntArr);
			// Diameter, length and steel come from the first bar only. Every bar in the array is
			// drawn as one point distribution with these values.
			prmt.Add("DIAMETER", sys.Pref.Convert(newReinfBarGenGeom[0].Diameter, outunit, inunit));
			prmt.Add("LENGTH", sys.Pref.Convert(newReinfBarGenGeom[0].Length, outunit, inunit));
			if (!UnitConverter)
				prmt.Add("STEEL", barDBase[newReinfBarGenGeom[0].BarIndex].Steel);
			else
				prmt.Add("STEEL", newReinfBarGenGeom[0].Steel);

			rnfBar = sys.Rcad.PointDistrFree(prmt, "SECTION");
			rnfBar.DrawEntity();

			return rnfBar;
		}  

		#endregion Reinforcement drawing


		#region Axis drawing

		// Describe axis.
		private void DrawAxis()
		{

			RCADPointArray pntArr = null;
			// The PLAN bounding box at this point includes formwork, bars and zones, so the axes
			// extend past all of them.
			RCADBoundary bound = sys.Tool.Boundary(
				sys.Trash.GetIdArrayOfArea("PLAN"));

			// Vertical
			if (drwg.AxisVertical != "")
			{
				pntArr = new RCADPointArray();
				// The vertical axis runs through the opening's centre in X, from one symbScale
				// below the plan bounds to one symbScale above.
				RCADPoint pnt = new RCADPoint(pntRefPlan.X + 0.5*openingwidth, 
					bound.Min.Y - symbScale, bound.Min.Z);
				pntArr.Add(pnt);
				pnt.Set(pnt.X, bound.Max.Y + symbScale, pnt.Z);
				pntArr.Add(pnt);
				DrawAxisLine(pntArr, drwg.AxisVertical, "PLAN");
			}

			// Horizontal
			if (drwg.AxisHorizontal != "")
			{
				pntArr = new RCADPointArray();
				// The horizontal axis runs through the opening's centre in Y and extends one
				// symbScale past the plan bounds on each side.
				RCADPoint pnt = new RCADPoint(bound.Min.X - symbScale, 
					pntRefPlan.Y + 0.5*openingheight, bound.Min.Z);
				pntArr.Add(pnt);
				pnt.Set(bound.Max.X + symbScale, pnt.Y, pnt.Z);
				pntArr.Add(pnt);
				DrawAxisLine(pntArr, drwg.AxisHorizontal, "PLAN");
			}
		}

		// Draw single axis element as a line.
		private void DrawAxisLine(RCADPointArray points, string label, string view)
		{
			SortedList lbParam = new SortedList();
			lbParam.Add("POINTS", points);
			lbParam.Add("LABEL", label);

			RCADSymbolAxis axis = sys.Rcad.Axis(lbParam, view);
			axis.DrawEntity();
		}			
		#endregion


		#region Level drawing

		// Describe elevation.
		private void DrawLevel()
		{
			// Line points.
			RCADPointArray pntArr = new RCADPointArray();
			// The level line is vertical, one symbScale left of the section, and spans the slab
			// thickness from its top face down.
			RCADPoint pnt = new RCADPoint(pntRefSection);
			pnt.AddVal(-symbScale, 0, 0);
			pntArr.Add(pnt);
			pnt.AddVal(0, -openingSheight, 0);
			pntArr.Add(pnt);

			// Parameters
			SortedList prmt = new SortedList();
			prmt.Add("POINTS", pntArr);
			prmt.Add("LEVEL", sys.Pref.Convert(slabOpeningData.Zcoord, outunit, inunit));

			RCADBoundary secBound = sys.Tool.Boundary(
				sys.Trash.GetIdArrayOfArea("SECTION"));

			RCADSymbolLevel lvl = sys.Rcad.Level(prmt, "SECTION");
			long objid = lvl.DrawEntity();

			// Manage a space between formwork and level label.
			if (lvl.GetBoundary().Max.X > secBound.Min.X - symbScale)
			{
				RCADVector vec = new RCADVector(
					secBound.Min.X - lvl.GetBoundary().Max.X - symbScale, 0, 0);
				sys.Tool.MoveObject(objid, vec);
				// Refreshes the cached boundary after the move.
				lvl.SetBoundary();
			}
		}
		#endregion

		#region Notes
		// Draw slab opening text.
		private void DrawText(string dwgname, double shift)
		{
			ArrayList tArr = new ArrayList();

			try
			{
				// Builds up to three note lines: the name, the position and the element count.
				// Each is added only when it has content.
				if (dwgname.Length > 0)
					tArr.Add(dwgname);
				if (drwg.Position.Length > 0)
					tArr.Add(RCADTXT.INFPosition +
						drwg.Position);
				if (drwg.ElementQuantity > 0)
					tArr.Add(RCADTXT.INFElemNum + 
						drwg.ElementQuantity.ToString());
			}
			catch
			{
				// If a resource text cannot be read, the lines are rebuilt without their localized
				// prefixes.
				tArr.Clear();
				if (dwgname.Length > 0)
					tArr.Add(dwgname);
				if (drwg.Position.Length > 0)
					tArr.Add(drwg.Position);
				if (drwg.ElementQuantity > 0)
					tArr.Add(drwg.ElementQuantity.ToString());
			}
			// Text
			RCADBoundary fb = sys.Tool.Boundary(
				sys.Trash.GetIdArrayOfArea("PLAN"));
			// The note is centred on the plan formwork and placed above the PLAN bounding box by
			// 37.5 plus the requested shift.
			RCADPoint bndPt = new RCADPoint(frmwPlan.GetBoundary().Min.X + 0.5*frmwPlan.GetWidth(),
				fb.Max.Y + 37.5 + shift, fb.Max.Z);
			SortedList SoP2 = new SortedList();
			SoP2.Add("TEXT",(string[])tArr.ToArray(typeof(string)));
			SoP2.Add("POINT",bndPt);
			SoP2.Add("SIZE",75.0*sys.Pref.ScaleFactor);
			SoP2.Add("FONT","Arial");
			SoP2.Add("COLOR",SELROZO.ESelrozoAcadColor.CRED);
			
			// Create
			slabOpeningText = sys.Acad.Text(SoP2);
			slabOpeningText.DrawEntities();
		}

		// Reinforcement table.
		private void WriteTable(RCADPoint point, int firstPos, int lastPos, int elementId)
		{
			// Parameters.
			SortedList prmt = new SortedList();
			prmt.Add("POINT", point);
			ERnfTable type;

			// The element form is used only when an element was actually created. If creation
			// failed and returned 0, the plain range form is used.
			if(this.drwg.AddElem == true && elementId != 0)
			{
				type = ERnfTable.BAR_ELEMENT;
			}
			else
			{		
				type = ERnfTable.BAR;
			}
			prmt.Add("TYPE", type);
			prmt.Add("REFRESH", !sys.Pref.RBCR.LocalTable);
			if(type == ERnfTable.BAR)			
				prmt.Add("RANGE", firstPos + "-" + lastPos);

			else if(type == ERnfTable.BAR_ELEMENT && elementId != 0)
			{
				prmt.Add("OBJECTS",new long[]{elementId});
			}
			// Drawing			
			barTable = sys.Rcad.Table(prmt);
			barTable.DrawEntity();
		}
		#endregion

		#region Descriptions
		// Add the drawing element to the database.
		private int AddElement(string name)
		{
			int elid;

			// A returned ID of 0 means no element exists, and 0 is passed back to Draw unchanged.
			elid = sys.Tool.engine.CreateNamedElement(name, drwg.ElementQuantity);
			if (elid == 0)
				return elid;
			SelrozoElements.SelrozoElementService database = sys.Tool.engine;
			database.CreateGroupFromElements(new int[]{elid});
			// Every object registered so far becomes a member of the element, including the notes,
			// but not the table or the pulled-bar views drawn later.
			sys.Tool.engine.AddMembers(elid, sys.Trash.GetAllIds());

			return elid ;
		}

		// Describe distribution zones.
		void DescribeZones(SortedList posNumCont)
		{
			// Describes the top zone (2) and the left zone (3) in plan. If one is missing, its
			// opposite zone (0 or 1) is described in its place.
			if (rnfDistrZoneArr ==null)
				return;

			SortedList prmt = new SortedList();

			RCADBoundary bound = sys.Tool.Boundary(
				sys.Trash.GetIdArrayOfArea("PLAN"));

			// Top and left distributions.
			for (int i = 2; i<4 ; i++)
			{
				prmt.Clear();
				RCADRnfDistrLinearZone descr = rnfDistrZoneArr[i];
				if (descr ==null)
				{
					descr = rnfDistrZoneArr[i-2];
					// If both a zone and its opposite are missing, the method returns, which also
					// skips the left description when the top pair is empty.
					if (descr ==null)
						return;
				}
				prmt.Add("ID",descr.ID);				
				// Uses the stirrup position stored by DescribeStirrup, which DescribeReinforcement
				// calls before this method.
				int barpos = (int)posNumCont[DescriptionKeys.Stirrup];
				prmt.Add("POSITIONCOUNT", false);
				prmt.Add("POSITIONNUMBER", barpos);
				prmt.Add("DIAMETERHAVE", true);
				prmt.Add("BARNUMHAVE", true);
				prmt.Add("STYLE", 0);
				
				if (i==2)
				{
					// The top description spans the width of the plan formwork at the top edge of
					// the PLAN bounding box.
					RCADPoint pnt = new RCADPoint(frmwPlan.GetBoundary().Min.X, bound.Max.Y, bound.Max.Z);
					prmt.Add("STARTPOINT", new RCADPoint(pnt));
					pnt = new RCADPoint(frmwPlan.GetBoundary().Max.X, bound.Max.Y, bound.Max.Z);
					prmt.Add("ENDPOINT", new RCADPoint(pnt));
					prmt.Add("PLACEMENT", ESide.TOP_RIGHT);
					prmt.Add("TEXTPOSITION", 3);
					rnfPlanDescrManager.Create(ACAD.EDescObj.VIEWDISTRIBUTION, prmt);
				}
				else
				{
					// The left description spans the height of the plan formwork at the left edge
					// of the PLAN bounding box.
					RCADPoint pnt = new RCADPoint(bound.Min.X, frmwPlan.GetBoundary().Min.Y, bound.Min.Z);
					prmt.Add("STARTPOINT", new RCADPoint(pnt));
					pnt = new RCADPoint(bound.Min.X, frmwPlan.GetBoundary().Max.Y, bound.Min.Z);
					prmt.Add("ENDPOINT", new RCADPoint(pnt));
					prmt.Add("PLACEMENT", ESide.TOP_LEFT);
					prmt.Add("TEXTPOSITION", -1);
					rnfPlanDescrManager.Create(ACAD.EDescObj.VERTICALDISTRIBUTION, prmt);
				}
			}
		}
		#endregion

		#region SetPointOperations
		private void MoveViews(double k, out RCADPoint newSheetPt)
		{
			//first move frames of model space
			//get bounding box of Plan
			RCADBoundary acrossboundary = sys.Tool.Boundary(sys.Trash.GetIdArrayOfArea("PLAN"));

			// The table anchor sits k to the right of the plan bounds, level with the top of the
			// plan formwork.
			newSheetPt = new RCADPoint(acrossboundary.Max.X + k,
				frmwPlan.GetBoundary().Max.Y, acrossboundary.Max.Z);//y position should be corrected below

			//first try to move Sidesec if it exists
			if (frmwSideSection != null)
			{
				long[] idsideSec = sys.Trash.GetIdArrayOfArea("SIDESECTION");
				RCADBoundary idsideSecboundary = sys.Tool.Boundary(idsideSec);
				//Move it to X direction 
				RCADVector vector = new RCADVector(acrossboundary.Max.X - idsideSecboundary.Min.X + k, 0, 0);
				sys.Tool.MoveObject(idsideSec, vector);//next time, recalculate boundaries
				idsideSecboundary = sys.Tool.Boundary(idsideSec);
				newSheetPt = new RCADPoint(idsideSecboundary.Max.X + k, newSheetPt.Y, newSheetPt.Z);//last newly plan point
			}

			//than move Section
			long[] idSec = sys.Trash.GetIdArrayOfArea("SECTION");
			RCADBoundary idsecboundary = sys.Tool.Boundary(idSec);

			//Move it to Y direction 
			RCADVector vector2 = new RCADVector(0, acrossboundary.Min.Y - idsecboundary.Max.Y - k, 0);
			sys.Tool.MoveObject(idSec, vector2);
		}

		#endregion

		#region SetParameters
		// Describe all reinforcement, returns the last used position.
		private int DescribeReinforcement(int pos, ref SortedList prmt)
		{
			// Each Describe* call uses pos for its group and returns it incremented, so groups get
			// consecutive numbers in the order main, corner, stirrup.
			pos = DescribeMainBars(pos, ref prmt);
			pos = DescribeCornerBars(pos, ref prmt);
			pos = DescribeStirrup(pos, ref prmt);
			DescribeZones(prmt);
			// Steps back to the last number used. For example, start 5 with width, height, corners
			// and stirrup gives 5 to 8 and returns 8. With no groups it returns 4.
			pos--;
			return pos;
		}

		private int DescribeMainBars(int pos, ref SortedList prmt)
		{
			SortedList prmt2 = new SortedList();
			double strings = sys.Tool.OnScreenLen(this.txtHeight);

			if (rnfMainBarPlanArr == null)
				return (pos);

			bool widthDone = false;
			bool heightDone = false;
			
			// Sides 0 and 2 share one width description and sides 1 and 3 share one height
			// description. The opposite side is described only when the first side of its pair is
			// null.
			for (int q = 0; q < 4; q++)
			{
				if (rnfMainBarPlanArr[q] != null)
				{
					if (q == 2 && widthDone == true)
						continue;
					if (q == 3 && heightDone == true)
						continue;

					prmt2.Clear();
					// The label attaches to the last bar of the side.
					prmt2.Add("ID",
						rnfMainBarPlanArr[q][rnfMainBarPlanArr[q].Length - 1].ID);
					prmt2.Add("SEGMENTNUMBER", 0);
					prmt2.Add("SEGMENTPOSITION", (q == 2) ? 0.15 : 0.85);
					ESide pl = ESide.BOTTOM_RIGHT;
					if (q == 0) pl = ESide.BOTTOM_RIGHT;
					else if (q == 1 || q == 2) pl = ESide.TOP_RIGHT;
					else pl = ESide.TOP_LEFT;
					prmt2.Add("PLACEMENT", pl);
					prmt2.Add("BENDING", strings);

					//Common parameters
					int brcnt2 = 0;
					brcnt2 += rnfMainBarPlanArr[q].Length;
					// The count covers this side plus its opposite side, when present, and is then
					// doubled. For example, 3 + 3 bars give 12. For side 2 or 3 only its own bars
					// are counted.
					if (q < 2 && rnfMainBarPlanArr[q + 2] != null)
						brcnt2 += rnfMainBarPlanArr[q + 2].Length;
					brcnt2 *= 2;

					ACAD.RCADDescriptionManager.SetCommonParam(ref prmt2, true, pos,
						ACAD.RCADDescriptionManager.TablePosition(pl), true, true,
						brcnt2, true, false, 0, true);

					//negativni strana
					if (q == 3)
						prmt2.Add("NEGATIVESIDE", true);

					rnfPlanDescrManager.Create(ACAD.EDescObj.BAR, prmt2);
					if (q == 0 || q == 2)
					{
						// The keys go into the caller's list with SortedList.Add, which throws on
						// duplicates. widthDone and heightDone make sure each key is added at most
						// once.
						prmt.Add("MAINWIDTH", pos++);
						widthDone = true;
					}
					else
					{
						prmt.Add("MAINHEIGHT", pos++);
						heightDone = true;
					}

				}
			}
			return (pos);
		}

		private int DescribeCornerBars(int pos, ref SortedList prmt)
		{
			SortedList prmt2 = new SortedList();
			double antwer = sys.Tool.OnScreenLen(this.txtHeight);

			if (rnfHoleBarPlanArr == null)
				return (pos);

			//find info slot with some geometry (all have some geometry)
			int found = -1;
			int lp;
			for (lp = 0; lp < rnfHoleBarPlanArr.Length; lp++)
			{
				if (rnfHoleBarPlanArr[lp] != null)
				{
					found = lp; break;
				}
			}
			if (found < 0)
				return (pos);


			prmt2.Add("ID",
				rnfHoleBarPlanArr[found][rnfHoleBarPlanArr[found].Length - 1].ID);
			prmt2.Add("SEGMENTNUMBER", 0);
			prmt2.Add("SEGMENTPOSITION", 0.65);
			prmt2.Add("PLACEMENT", ESide.BOTTOM_LEFT);
			prmt2.Add("BENDING", antwer);
			prmt2.Add("NEGATIVESIDE", true);

			//Common parameters
			int brcnt2 = 0;
			for (int q = 0; q < rnfHoleBarPlanArr.Length; q++)
			{
				if (rnfHoleBarPlanArr[q] != null)
					brcnt2 += rnfHoleBarPlanArr[q].Length;
			}
			// Doubled like the main bar counts. For example, four sides with 2 bars each give 16.
			brcnt2 *= 2;

			ACAD.RCADDescriptionManager.SetCommonParam(ref prmt2, true, pos,
				-1, true, true,
				brcnt2, true, false, 0, true);

			//Create
			rnfPlanDescrManager.Create(ACAD.EDescObj.BAR, prmt2);
			// The CORNERS position is read back by PulledBars.
			prmt.Add("CORNERS", pos++);
			return (pos);

		}

		private int DescribeStirrup(int pos, ref SortedList prmt)
		{
			SortedList prmt2 = new SortedList();
			double strings = sys.Tool.OnScreenLen(this.txtHeight);

			if (rnfStirArr == null)
				return (pos);

			// Uses the same stirrup choice as DrawLinearZone, so the description and the zones
			// refer to the same bar ID.
			RCADRnfStir stir = rnfStirArr[0]==null ? rnfStirArr[1] : rnfStirArr[0];
			if (stir == null)
				return (pos);

			prmt2.Add("ID", stir.ID);
			prmt2.Add("SEGMENTNUMBER", 2);
			prmt2.Add("SEGMENTPOSITION", 0.35);
			prmt2.Add("PLACEMENT", ESide.BOTTOM_RIGHT);
			prmt2.Add("BENDING", strings);

			// The stirrup count is the total number of bars across all drawn distribution zones.
			int after = 0;
			if (rnfDistrZoneArr != null)
				for (int i = 0; i < rnfDistrZoneArr.Length; i++)
					if (rnfDistrZoneArr[i] != null)
						after += rnfDistrZoneArr[i].Count();

			ACAD.RCADDescriptionManager.SetCommonParam(ref prmt2, true, pos,
				3, true, true, after, true, false, 0, true);
			rnfSectionDescrManager.Create(ACAD.EDescObj.BAR, prmt2);
			prmt.Add("STIRRUP", pos++);
			
			return (pos);
		}

		
		/// <summary>
		/// Each pulled bar takes its position number from prmt, so this must run after
		/// DescribeReinforcement has stored the CORNERS, MAINWIDTH, MAINHEIGHT and STIRRUP keys for
		/// every group present.
		/// </summary>
		void PulledBars(SortedList prmt, double shrt)
		{

			SortedList prmt2 = new SortedList();

			RCADBoundary bound = null;

			// General bars.
			if (rnfHoleBarPlanArr != null)
			{
				// Uses the first side that has corner bars, the same side DescribeCornerBars
				// labelled.
				int k =0;
				for(int kj=0; kj<rnfHoleBarPlanArr.Length; kj++)
				{
					if(rnfHoleBarPlanArr[kj]!=null)
					{
						k = kj;			 
						break;
					}
				}
				prmt2.Clear();
				prmt2.Add("ID", 
					(int)rnfHoleBarPlanArr[k][rnfHoleBarPlanArr[k].Length-1].ID);
				prmt2.Add("POSITION", (int)prmt[DescriptionKeys.Corners]);
				prmt2.Add("DESCSIDE", ESide.BOTTOM);
				prmt2.Add("BYSIDE", true);
				prmt2.Add("PULLSIDE", ESide.LEFT);
				prmt2.Add("DISTANCE", shrt);
				// The border is read again for each pull, so it reflects the PLAN area as it
				// stands when that bar is pulled.
				bound = sys.Tool.Boundary(
					sys.Trash.GetIdArrayOfArea("PLAN"));
				prmt2.Add("BORDER", bound);
				prmt2.Add("HAVENUMBER", true);
				RCADRnfPullBar pb = sys.Rcad.PullBar(prmt2, "PLAN");
				pb.DrawEntity();
			}

			// Main bar.
			if (rnfMainBarPlanArr != null)
			{
				// Width description
				for (int i = 1; i > -1; i--)
				{
					prmt2.Clear();
					// If a side has no bars, the opposite side (i + 2) is used instead. If both
					// are null, the side is skipped.
					int str = (rnfMainBarPlanArr[i] == null) ? i + 2 : i;
					if (rnfMainBarPlanArr[str] == null)
						continue;
					prmt2.Add("ID", 
						(int)rnfMainBarPlanArr[str][rnfMainBarPlanArr[str].Length-1].ID);
					prmt2.Add("POSITION", (i == 0) ? (int)prmt[DescriptionKeys.MainWidth] : (int)prmt[DescriptionKeys.MainHeight]);
					prmt2.Add("DESCSIDE", ESide.BOTTOM);
					prmt2.Add("BYSIDE", true);
					prmt2.Add("PULLSIDE", ESide.LEFT);
					prmt2.Add("DISTANCE", shrt);
					bound = sys.Tool.Boundary(
						sys.Trash.GetIdArrayOfArea("PLAN"));
					prmt2.Add("BORDER", bound);
					prmt2.Add("HAVENUMBER", true);
					RCADRnfPullBar pb = sys.Rcad.PullBar(prmt2, "PLAN");
					pb.DrawEntity();
				}
			}

			// Section.
			if (rnfStirArr != null)
			{
				prmt2.Clear();

				// Uses the same stirrup choice as DescribeStirrup. The pull is drawn in the
				// SECTION view.
				RCADRnfStir descr = (rnfStirArr[0] == null) ? rnfStirArr[1] : rnfStirArr[0];
                if (descr == null)
                    return;

				prmt2.Add("ID", (int)descr.ID);
				prmt2.Add("POSITION", (int)prmt[DescriptionKeys.Stirrup]);
				prmt2.Add("DESCSIDE", ESide.BOTTOM);
				prmt2.Add("BYSIDE", true);
				prmt2.Add("PULLSIDE", ESide.LEFT);
				prmt2.Add("DISTANCE", shrt);
				bound = sys.Tool.Boundary(
					sys.Trash.GetIdArrayOfArea("SECTION"));
				prmt2.Add("BORDER", bound);
				prmt2.Add("HAVENUMBER", true);
				RCADRnfPullBar pb = sys.Rcad.PullBar(prmt2, "SECTION");
				pb.DrawEntity();
			}	 
		}
								
		// Description manager.		
		private void DescrManager()
		{
			// Both managers get the same spacing (half a symbScale) and shift (two symbScale), and
			// differ only in view and bounds.
			double shortline = 0.5 * symbScale;
			double tablebuf = 2 * symbScale;

			SortedList prmt = new SortedList();
			RCADBoundary bound = sys.Tool.Boundary(
				sys.Trash.GetIdArrayOfArea("PLAN"));
			
			//plan layer
			prmt.Add("SCALE", sys.Pref.Scale);
			prmt.Add("TABLETSPACING", shortline);
			prmt.Add("TABLETSHIFT", tablebuf);
			// The four sides of the view's bounding box, as they stand now, limit where
			// description tablets are placed.
			prmt.Add("XRIGHT", bound.Max.X);
			prmt.Add("UPRIGHT", bound.Max.Y);
			prmt.Add("UPLEFT", bound.Max.Y);
			prmt.Add("XLEFT", bound.Min.X);
			prmt.Add("LOWRIGHT", bound.Min.Y);
			prmt.Add("LOWLEFT", bound.Min.Y);
			rnfPlanDescrManager = sys.Rcad.DescriptionManager(prmt, "PLAN");

			//section layer
			prmt.Clear();
			bound = sys.Tool.Boundary(
				sys.Trash.GetIdArrayOfArea("SECTION"));			

			prmt.Add("SCALE", sys.Pref.Scale);
			prmt.Add("TABLETSPACING", shortline);
			prmt.Add("TABLETSHIFT", tablebuf);
			prmt.Add("XRIGHT", bound.Max.X);
			prmt.Add("UPRIGHT", bound.Max.Y);
			prmt.Add("UPLEFT", bound.Max.Y);
			prmt.Add("XLEFT", bound.Min.X);
			prmt.Add("LOWRIGHT", bound.Min.Y);
			prmt.Add("LOWLEFT", bound.Min.Y);
			rnfSectionDescrManager = sys.Rcad.DescriptionManager(prmt, "SECTION");
			
		}
		#endregion
		/// <summary>
		/// Keys that the constructor reads from the parameter list. Callers must use these exact
		/// strings.
		/// </summary>
		public struct PAR
		{
			public const string RNF_SLAB_OPENING_GEOM_PARAM = "GEOMPARAM";
			public const string RNF_SLAB_OPENING_STEEL_ELEM_PARAM = "STEELPARAM";
			public const string RNF_SLAB_OPENING = "REINFOBJ";
			public const string RCAD_DRAWING_DATA = "DRAWINGDATA";
			public const string RCAD_DB_BAR_ARR = "BARDBASE";

		}

		/// <summary>
		/// Same strings as the area names passed as literals throughout the class.
		/// </summary>
		private struct ViewNames
		{
			public const string Plan = "PLAN";
			public const string Section = "SECTION";
			public const string SideSection = "SIDESECTION";			
		}

		/// <summary>
		/// Same strings as the literal keys that DescribeMainBars, DescribeCornerBars and
		/// DescribeStirrup add. Renaming one side alone breaks the lookups in PulledBars and
		/// DescribeZones.
		/// </summary>
		private struct DescriptionKeys
		{
			public const string MainWidth = "MAINWIDTH";
			public const string MainHeight = "MAINHEIGHT";
			public const string Corners = "CORNERS";
			public const string Stirrup = "STIRRUP";			
		}
	}
}
