/*
 * Produces a reinforcement drawing of a footing in three views, PLAN, SECTION_1 and SECTION_2:
 * formwork outlines, main bars, stirrups, dowels, dimensions, axes, level marks, numbered
 * descriptions, a title and a bar table. The constructor takes its inputs from a SortedList by
 * key, and Execute runs a fixed sequence, reporting progress between stages. DrawPlan must run
 * first because it converts the footing, top and column outlines and sets planShift, which later
 * stages use to place result coordinates. The section drawings then keep their contours and axis
 * offsets for dimensions, axes and description managers. Bars come before their distributions
 * because distributions refer to bar IDs, and descriptions number each bar group into a shared
 * list that pulled bars and the table read afterwards.
 */
using System;
using System.Collections;
using Autodesk.REX.Common;
using DrasaRex;
using REX.Common;
using REX.Drawing;
using Rcad.Common;
using Rcad.Common.Acad;
using Rcad.Common.Reinforcement;
using Telemetry;

namespace RebarDrawing
{
	internal partial class RebarDrawingCommand : ExtensionObjectBase
	{
		/// <summary>
		/// Keys under which the constructor expects each input in the parameter list. The
		/// constructor writes the same strings out as literals, so a value changed here must also
		/// be changed there.
		/// </summary>
		public struct ParameterKeys
		{
			public const string GeometryParam = "GEOMPARAM";

			public const string BarParam = "BARPARAM";

			public const string DowelParam = "DOWELPARAM";

			public const string StirrupParam = "STIRPARAM";

			public const string SteelParam = "STEELPARAM";

			public const string ReinforcementObject = "REINFOBJ";

			public const string DrawingData = "DRAWINGDATA";

			public const string BarDatabase = "BARDBASE";
		}

		/// <summary>
		/// Keys of the positions list. The Describe methods store each bar group's position number
		/// under these keys, and the pulled-bar and distribution descriptions read the numbers
		/// back. The code writes the strings out as literals, so the value of Dowel2 must match the
		/// literal used in those methods.
		/// </summary>
		private struct DescriptionKeys
		{
			public const string TopUpBar = "TOPUPBAR";

			public const string TopDownBar = "TOPDOWNBAR";

			public const string BottomUpBar = "BOTTOMUPBAR";

			public const string BottomDownBar = "BOTTOMDOWNBAR";

			public const string Stirrup = "STIRRUP";

			public const string Dowel1 = "DOWEL_1";

			public const string Dowel2 = "DOWE_2";

			public const string SteelColumn = "STEELCOLUMN";
		}

		/// <summary>
		/// Area names used as view identifiers. Every created object is tied to one area, and later
		/// steps collect a view's objects and boundary with GetIdArrayOfArea or find a bar's view
		/// with GetAreaName.
		/// </summary>
		private struct ViewNames
		{
			public const string Plan = "PLAN";

			public const string Section1 = "SECTION_1";

			public const string Section2 = "SECTION_2";

			public const string Table = "TABLE";
		}

		/// <summary>
		/// True when the host product type is REX_IF_CUSTOM. It decides whether the bar list is
		/// pushed to the store, whether a steel profile and the extra plan dimension chains are
		/// drawn, and which table type is chosen.
		/// </summary>
		private bool isCustomProduct;

		/// <summary>
		/// Negation of geometry.NT. When false, only formwork, dimensions, axes, level marks and
		/// the title are drawn, and no position numbers are assigned.
		/// </summary>
		private bool drawReinforcement;

		/// <summary>
		/// Always true when reinforcement is not drawn; otherwise it follows the
		/// RBCR.DrawDimensions preference.
		/// </summary>
		private bool drawDimensions;

		private RCADSystem rcadSystem;

		private IREXProgress progress;

		private GeometryData geometry;

		/// <summary>
		/// Its Level and Count values choose which section each main bar is drawn in.
		/// </summary>
		private Telemetry.Sample barParams;

		private DowelData dowelParams;

		private StirrupData stirrupParams;

		private SteelData steelParams;

		private DesignResult result;

		private RCADDrawingData drawingData;

		private RCAD_DB_Bar[] barDatabase;

		/// <summary>
		/// Unit of all lengths in the input objects; every length is converted from it to
		/// drawingUnit before drawing.
		/// </summary>
		private EUnit userUnit;

		/// <summary>
		/// Fixed to millimetres in the constructor. Bar diameters from the bar database are
		/// converted from millimetres into it.
		/// </summary>
		private EUnit drawingUnit;

		private RCADFormwork section1Formwork;

		private RCADFormwork section2Formwork;

		private RCADFormwork planFormwork;

		/// <summary>
		/// Origins of the three views before ArrangeViews moves them. The plan sits at (0,0,0), and
		/// section 1 keeps the plan's X, so plan X coordinates can be reused in section 1
		/// unchanged.
		/// </summary>
		private RCADPoint section1Origin;

		private RCADPoint section2Origin;

		private RCADPoint planOrigin;

		/// <summary>
		/// Set only for a steel column in the custom product, to the top middle of the top outline
		/// in each section. DrawSteelProfile starts its column lines there.
		/// </summary>
		private RCADPoint section1ColumnPoint;

		private RCADPoint section2ColumnPoint;

		/// <summary>
		/// Middle of the top outline's bounding box in the plan; the steel profile section is drawn
		/// there.
		/// </summary>
		private RCADPoint planColumnCenter;

		/// <summary>
		/// Outlines in drawing units, shifted by planShift so that the footing's minimum corner
		/// lies on the plan origin. The footing and top outlines are closed by repeating the first
		/// point. The column outline is closed the same way unless it is circular; then index 0 is
		/// the circle centre. It stays null when geometry.c_K is null or empty.
		/// </summary>
		private RCADPointArray footingOutline;

		private RCADPointArray topOutline;

		private RCADPointArray columnOutline;

		/// <summary>
		/// Section profiles after being moved onto their section origins. DrawViewDimensions picks
		/// dimension points from them by index, and CreateDescriptionManagers reads their extents.
		/// </summary>
		private RCADPointArray section1Contour;

		private RCADPointArray section2Contour;

		/// <summary>
		/// Vector from the converted footing's minimum corner to the plan origin. Adding it, or
		/// some of its components, moves any result coordinate into the plan frame.
		/// </summary>
		private RCADVector planShift;

		private double columnRadius;

		private double edgeHeight;

		private double footingHeight;

		/// <summary>
		/// Screen-relative gap (OnScreenLen of screenUnit), used to keep axes and level marks clear
		/// of the views.
		/// </summary>
		private double screenGap;

		/// <summary>
		/// Horizontal axis positions measured in the shifted plan frame, where the footing starts
		/// at X = 0 and the mirrored section 2 starts at mirrorY − footing max Y = 0. Adding the
		/// section origin's X therefore places them in the section.
		/// </summary>
		private double section1AxisX;

		private double section2AxisX;

		/// <summary>
		/// Right edge of the plan's vertical dimension. DrawAxes ends the horizontal plan axis past
		/// it. It keeps its default of 0 when dimensions are not drawn.
		/// </summary>
		private double planDimensionRight;

		/// <summary>
		/// Set only by DrawSteelProfile. DrawAxes lengthens the section axes by it so they reach
		/// above the steel column.
		/// </summary>
		private double steelColumnHeight;

		/// <summary>
		/// Base size for every OnScreenLen call in this class; spacings are multiples or fractions
		/// of it.
		/// </summary>
		private int screenUnit;

		private bool isSteelColumn;

		private RCADRnfStir stirrup;

		/// <summary>
		/// One entry per section: index 0 is drawn in SECTION_1 and index 1 in SECTION_2.
		/// </summary>
		private RCADRnfDistrLinearZone[] stirrupDistributions;

		/// <summary>
		/// Main bars in result order. Index 0 to 3 pair with the BOTTOMDOWNBAR, BOTTOMUPBAR,
		/// TOPUPBAR and TOPDOWNBAR position keys, and bars 0/1 and 2/3 are treated as partners.
		/// </summary>
		private RCADRnfBar[] mainBars;

		private RCADRnfDistrLinearZone[] mainBarDistributions;

		private RCADRnfDistrPtFreeBar[] mainBarPointDistributions;

		/// <summary>
		/// Four bars for hooked layouts (0 and 1 in SECTION_1, 2 and 3 in SECTION_2), or one or two
		/// bars for the U-shaped layout, one per dowel direction group.
		/// </summary>
		private RCADRnfBar[] dowelBars;

		private RCADRnfDistrPtFreeBar[] dowelPointDistributions;

		/// <summary>
		/// True when at least one U-shaped dowel's base is not parallel to the first dowel's base.
		/// </summary>
		private bool hasTwoDowelDirections;

		private RCADVector dowelDirection;

		private RCADSteelProfile steelProfile;

		private RCADRnfTable table;

		private RCADText titleText;

		/// <summary>
		/// One description manager per view. They must exist before any Describe method runs,
		/// because those methods call Create on them.
		/// </summary>
		private RCADDescriptionManager planDescriptions;

		private RCADDescriptionManager section1Descriptions;

		private RCADDescriptionManager section2Descriptions;

		/// <summary>
		/// Reads every input by key and casts it to its expected type, then fixes the drawing unit
		/// to millimetres while the store keeps the user's length and mass units.
		/// InitializeProgress is called last because it reads stirrupParams, dowelParams and
		/// drawingData.
		/// </summary>
		public RebarDrawingCommand(RCADSystem sys, SortedList listpar, EUnit unit, EUnit massunit, REXExtensionObject ext)
			: base(ext)
		{
			rcadSystem = sys;
			userUnit = unit;
			drawingUnit = EUnit.MM;
			// Sets the preference's user unit to the drawing unit, while the database store at the
			// next line keeps the unit the inputs were given in.
			rcadSystem.Pref.Unit.User = drawingUnit;
			rcadSystem.Database.GetStore().Unit = unit;
			rcadSystem.Database.GetStore().MassUnit = massunit;
			geometry = (GeometryData)listpar["GEOMPARAM"];
			drawReinforcement = !geometry.NT;
			// Example: with geometry.NT true, drawReinforcement is false and dimensions are drawn
			// whatever the preference says.
			drawDimensions = !drawReinforcement || rcadSystem.Pref.RBCR.DrawDimensions;
			barParams = (Telemetry.Sample)listpar["BARPARAM"];
			dowelParams = (DowelData)listpar["DOWELPARAM"];
			stirrupParams = (StirrupData)listpar["STIRPARAM"];
			steelParams = (SteelData)listpar["STEELPARAM"];
			result = (DesignResult)listpar["REINFOBJ"];
			drawingData = (RCADDrawingData)listpar["DRAWINGDATA"];
			barDatabase = (RCAD_DB_Bar[])listpar["BARDBASE"];
			// Must run after the base constructor, which makes the extension field available.
			isCustomProduct = extension.ThisApplication.Context2.Product.Type == REXInterfaceType.REX_IF_CUSTOM;
			InitializeProgress(ext.ThisExtension.System.SystemBase.Tools.Prograss);
		}

		/// <summary>
		/// Sets the progress bar's total to the number of ReportStep calls Execute makes when
		/// reinforcement is drawn. The base of 10 covers the unconditional calls; closed stirrups
		/// and full-length dowels add two steps each, and pulled bars and an added element add one
		/// each. Example: all four options on gives 10 + 2 + 2 + 1 + 1 = 16.
		/// </summary>
		private void InitializeProgress(IREXProgress progressBar)
		{
			int steps = 10;
			progress = progressBar;
			if (stirrupParams.Closed)
			{
				steps += 2;
			}
			if (dowelParams.FullLength)
			{
				steps += 2;
			}
			if (drawingData.DrawPulledBars)
			{
				steps++;
			}
			if (drawingData.AddElem)
			{
				steps++;
			}
			progress.Steps = steps;
		}

		/// <summary>
		/// Advances the progress bar by one step with the text for the given stage number; numbers
		/// outside 1 to 15 do nothing. If reading the text or stepping throws, a fixed text is
		/// stepped instead; an exception from that second call is not caught.
		/// </summary>
		public void ReportStep(int step)
		{
			try
			{
				switch (step)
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
				}
			}
			catch
			{
				progress.Step("Resources error!");
			}
		}

		/// <summary>
		/// Runs the drawing stages in a required order: formwork fixes the outlines and origins,
		/// dimensions set planDimensionRight for the axes, description managers need the section
		/// contours, bars precede their distributions, and descriptions fill the positions list
		/// used by pulled bars. The views are arranged before the table so that the table can be
		/// placed beside them.
		/// </summary>
		public override void Execute()
		{
			// The bar database is pushed to the store only outside the custom product and only
			// when reinforcement is drawn.
			if (!isCustomProduct && drawReinforcement)
			{
				rcadSystem.Database.GetStore().SetBarList(barDatabase);
			}
			// At least 1, so a quantity of 0 or less still gives a multiplier of 1.
			rcadSystem.Rcad.PositionMultiplier = Math.Max(drawingData.ElementQuantity, 1);
			// First position number for this drawing. Descriptions number bar groups consecutively
			// from it, and the table range starts from it.
			int positionNumber = rcadSystem.Rcad.GetPositionNumber();
			InitializeSizes();
			ReportStep(1);
			DrawFormwork();
			rcadSystem.Tool.ZoomCurrent();
			ReportStep(7);
			// DrawViewDimensions also sets planDimensionRight, which DrawAxes reads later in this
			// method.
			if (drawDimensions)
			{
				DrawViewDimensions();
			}
			ReportStep(8);
			// Must follow DrawFormwork and the view dimensions, because the managers take their
			// limits from the section contours and from the current area boundaries.
			CreateDescriptionManagers();
			SortedList positions = new SortedList();
			int lastPosition = 0;
			if (drawReinforcement)
			{
				if (stirrupParams.Closed)
				{
					ReportStep(2);
					CreateStirrup();
					ReportStep(3);
					CreateStirrupDistributions();
				}
				ReportStep(4);
				// The zones need the main bars' IDs and views, and the point distributions need
				// the zones' points, so these three calls must stay in this order.
				CreateMainBars();
				ReportStep(6);
				CreateMainBarZones();
				CreateMainBarPoints();
				if (dowelParams.FullLength)
				{
					ReportStep(5);
					CreateDowelBars();
					ReportStep(15);
					CreateDowelDistributions();
				}
				ReportStep(9);
				positions = new SortedList();
				// Returns one past the last position number used; the positions list then holds
				// one number per described bar group.
				lastPosition = DescribeReinforcement(positionNumber, ref positions);
			}
			ReportStep(7);
			// Runs after DrawViewDimensions because the horizontal plan axis extends past
			// planDimensionRight.
			DrawAxes(section1AxisX, section2AxisX);
			if (drawDimensions)
			{
				DrawPlanDimensions();
			}
			// Pulled bars read position numbers from the positions list, so they are drawn only
			// when descriptions were made.
			if (drawReinforcement && drawingData.DrawPulledBars)
			{
				ReportStep(13);
				double distance = rcadSystem.Tool.OnScreenLen(screenUnit);
				DrawPulledBars(positions, distance);
			}
			// Base spacing of OnScreenLen(15). The title gets a third of it and the view
			// arrangement gets twice it.
			double spacing = rcadSystem.Tool.OnScreenLen(3 * screenUnit);
			string elementName = drawingData.ElementName;
			if (drawingData.AddElem)
			{
				// An added element needs a unique name; the title then shows the adjusted name.
				elementName = rcadSystem.Tool.engine.MakeUniqueName(elementName);
			}
			DrawTitle(elementName, spacing / 3.0);
			// Stays 0 when no element is registered; CreateTable then picks the table type without
			// an element.
			int elementId = 0;
			if (drawingData.AddElem)
			{
				ReportStep(14);
				elementId = RegisterElement(elementName);
			}
			ReportStep(11);
			ArrangeViews(2.0 * spacing, out RCADPoint tablePoint);
			if (drawReinforcement)
			{
				ReportStep(10);
				CreateTable(tablePoint, positionNumber, lastPosition, elementId);
				positions = null;
			}
			ReportStep(12);
		}

		/// <summary>
		/// Converts the quantities later stages use from the user unit. footingHeight is the
		/// difference between element 2 of geometry.c_C and element 2 of geometry.c_F. A column
		/// type of Other counts as a steel column.
		/// </summary>
		private void InitializeSizes()
		{
			edgeHeight = rcadSystem.Pref.Convert(geometry.H, userUnit, drawingUnit);
			footingHeight = rcadSystem.Pref.Convert(geometry.c_C[2] - geometry.c_F[2], userUnit, drawingUnit);
			isSteelColumn = geometry.Column_Type == GeometryShape.Other;
			screenUnit = 5;
			screenGap = rcadSystem.Tool.OnScreenLen(screenUnit);
		}

		/// <summary>
		/// Draws the plan first because it fills the outlines and planShift that both sections use.
		/// Section 1 is placed above the plan by twice the plan's height; for example, a plan
		/// boundary 2000 high puts section 1's origin at Y = 4000. Section 2 goes to its right by
		/// twice section 1's width. The steel profile and levels come last because they read both
		/// sections.
		/// </summary>
		private void DrawFormwork()
		{
			planOrigin = new RCADPoint(0.0, 0.0, 0.0);
			planFormwork = new RCADFormwork(rcadSystem, "PLAN");
			DrawPlan(ref planFormwork, out planColumnCenter, planOrigin);
			double columnHeight = rcadSystem.Tool.OnScreenLen(10.0);
			double leanThickness = rcadSystem.Tool.OnScreenLen(4.0);
			section1Origin = planOrigin + new RCADPoint(0.0, 2.0 * planFormwork.GetBoundary().LenY, 0.0);
			section1Formwork = new RCADFormwork(rcadSystem, "SECTION_1");
			DrawSection1(ref section1Formwork, out section1AxisX, out section1ColumnPoint, columnHeight, leanThickness);
			section2Origin = section1Origin + new RCADPoint(2.0 * section1Formwork.GetBoundary().LenX, 0.0, 0.0);
			section2Formwork = new RCADFormwork(rcadSystem, "SECTION_2");
			DrawSection2(ref section2Formwork, out section2AxisX, out section2ColumnPoint, columnHeight, leanThickness);
			if (isSteelColumn && isCustomProduct && drawReinforcement)
			{
				DrawSteelProfile();
			}
			DrawLevels();
		}

		/// <summary>
		/// Draws a steel profile as two vertical lines of steelColumnHeight, starting at each
		/// section's column point, together with its section in the plan at the column centre. It
		/// draws nothing unless geometry.Steel_Column is set.
		/// </summary>
		private void DrawSteelProfile()
		{
			if (!geometry.Steel_Column)
			{
				return;
			}
			steelProfile = new RCADSteelProfile(rcadSystem, geometry.Steel_Ang);
			steelProfile.NumView = 2;
			steelColumnHeight = rcadSystem.Pref.Convert(geometry.Angle_Sect, userUnit, drawingUnit);
			steelProfile.ViewPts = new RCADPointArray[2]
			{
				new RCADPointArray(new double[6]
				{
					section1ColumnPoint.X,
					section1ColumnPoint.Y,
					section1ColumnPoint.Z,
					section1ColumnPoint.X,
					section1ColumnPoint.Y + steelColumnHeight,
					section1ColumnPoint.Z
				}),
				new RCADPointArray(new double[6]
				{
					section2ColumnPoint.X,
					section2ColumnPoint.Y,
					section2ColumnPoint.Z,
					section2ColumnPoint.X,
					section2ColumnPoint.Y + steelColumnHeight,
					section2ColumnPoint.Z
				})
			};
			steelProfile.ViewAngle = new int[2]
			{
				3,
				2
			};
			steelProfile.ViewArea = new string[2]
			{
				"SECTION_1",
				"SECTION_2"
			};
			steelProfile.SectionArea = "PLAN";
			steelProfile.SectionPt = new RCADPoint(planColumnCenter);
			steelProfile.DrawEntities();
		}

		/// <summary>
		/// Builds section 1 as a profile in the plan's X–Z plane. The path starts at the column's
		/// top left, or at the top outline's max corner when there is no concrete column, then runs
		/// down, across the footing bottom and up, ending at the column's top right or back at the
		/// start. The whole profile is then moved so its minimum corner lands on section1Origin.
		/// Stepped footings add a corner at the step on each side.
		/// </summary>
		private void DrawSection1(ref RCADFormwork formwork, out double axisX, out RCADPoint columnTop, double columnHeight, double leanThickness)
		{
			RCADPoint origin = new RCADPoint(section1Origin);
			RCADPointArray contour = new RCADPointArray();
			axisX = 0.0;
			if (!isSteelColumn && columnOutline != null)
			{
				if (geometry.Column_Type == GeometryShape.Rectangular)
				{
					// Rectangular concrete columns use the outline's bounding box; circular ones
					// use the centre at index 0, plus or minus columnRadius.
					contour.Add(new RCADPoint(columnOutline.Min.X, columnOutline.Min.Z + columnHeight, 0.0));
					contour.Add(new RCADPoint(columnOutline.Min.X, columnOutline.Min.Z, 0.0));
					axisX = columnOutline.Min.X + 0.5 * columnOutline.LenX;
				}
				else if (geometry.Column_Type == GeometryShape.Circular)
				{
					contour.Add(new RCADPoint(columnOutline[0].X - columnRadius, columnOutline[0].Z + columnHeight, 0.0));
					contour.Add(new RCADPoint(columnOutline[0].X - columnRadius, columnOutline[0].Z, 0.0));
					axisX = columnOutline[0].X;
				}
			}
			else
			{
				// Without a concrete column outline the profile starts at the top outline's max
				// corner and ends there again at the last point below, so the profile is closed.
				contour.Add(new RCADPoint(topOutline.Max.X, topOutline.Max.Z, 0.0));
				axisX = topOutline.Min.X + 0.5 * topOutline.LenX;
			}
			contour.Add(new RCADPoint(topOutline.Min.X, topOutline.Min.Z, 0.0));
			if (geometry.Footing_Type == ExtrusionKind.Stepped)
			{
				contour.Add(new RCADPoint(topOutline.Min.X, footingOutline.Min.Z + edgeHeight, 0.0));
			}
			contour.Add(new RCADPoint(footingOutline.Min.X, footingOutline.Min.Z + edgeHeight, 0.0));
			contour.Add(new RCADPoint(footingOutline.Min.X, footingOutline.Min.Z, 0.0));
			contour.Add(new RCADPoint(footingOutline.Max.X, footingOutline.Max.Z, 0.0));
			contour.Add(new RCADPoint(footingOutline.Max.X, footingOutline.Max.Z + edgeHeight, 0.0));
			if (geometry.Footing_Type == ExtrusionKind.Stepped)
			{
				contour.Add(new RCADPoint(topOutline.Max.X, footingOutline.Max.Z + edgeHeight, 0.0));
			}
			contour.Add(new RCADPoint(topOutline.Max.X, topOutline.Max.Z, 0.0));
			if (!isSteelColumn && columnOutline != null)
			{
				if (geometry.Column_Type == GeometryShape.Rectangular)
				{
					contour.Add(new RCADPoint(columnOutline.Max.X, columnOutline.Max.Z, 0.0));
					contour.Add(new RCADPoint(columnOutline.Max.X, columnOutline.Max.Z + columnHeight, 0.0));
				}
				else if (geometry.Column_Type == GeometryShape.Circular)
				{
					contour.Add(new RCADPoint(columnOutline[0].X + columnRadius, columnOutline[0].Z, 0.0));
					contour.Add(new RCADPoint(columnOutline[0].X + columnRadius, columnOutline[0].Z + columnHeight, 0.0));
				}
			}
			// Moves the profile so its minimum corner lands on the section origin. The same shift
			// is applied to the lean concrete line and the column projection.
			RCADVector shift = new RCADVector(contour.Min, origin);
			contour += shift.ToPoint();
			section1Contour = new RCADPointArray(contour);
			formwork.AddPolyline(contour);
			columnTop = new RCADPoint();
			if (!isSteelColumn && columnOutline != null)
			{
				// With a concrete column the profile is open at the top; a zigzag break line joins
				// the two column tops, which are the first and last points.
				RCADPointArray breakLine = new RCADPointArray();
				breakLine.Add(contour[0]);
				breakLine.Add(contour[contour.Count - 1]);
				formwork.AddZigZag(breakLine, 0.3 * columnHeight);
			}
			else if (isSteelColumn && !isCustomProduct)
			{
				// For a steel column outside the custom product, the column outline is projected
				// as vertical lines above the first profile point, and the axis moves to the
				// middle of the column outline.
				DrawColumnProjection(ref formwork, columnOutline + shift.ToPoint(), new RCADVector(0.0, 1.0, 0.0), contour[0], columnHeight);
				axisX = columnOutline.Min.X + 0.5 * columnOutline.LenX;
			}
			else if (isSteelColumn && isCustomProduct)
			{
				columnTop = new RCADPoint(topOutline.Min.X + 0.5 * topOutline.LenX, topOutline.Max.Z, 0.0);
				columnTop += shift.ToPoint();
			}
			// Lean concrete is drawn under the footing bottom edge, between its two bottom
			// corners, after the same shift.
			contour = new RCADPointArray();
			contour.Add(new RCADPoint(footingOutline.Min.X, footingOutline.Min.Z, 0.0));
			contour.Add(new RCADPoint(footingOutline.Max.X, footingOutline.Max.Z, 0.0));
			contour += shift.ToPoint();
			formwork.AddLeanConcrete(contour, leanThickness);
			formwork.DrawEntities();
		}

		/// <summary>
		/// Same construction as DrawSection1, but the view looks along X: each horizontal
		/// coordinate is mirrorY − Y, with mirrorY the footing's max Y. Example: a footing spanning
		/// Y 0 to 3000 maps a point at Y = 500 to 2500. Because of the mirror, the path starts from
		/// the column's max-Y side.
		/// </summary>
		private void DrawSection2(ref RCADFormwork formwork, out double axisX, out RCADPoint columnTop, double columnHeight, double leanThickness)
		{
			RCADPoint origin = new RCADPoint(section2Origin);
			RCADPointArray contour = new RCADPointArray();
			double mirrorY = footingOutline.Max.Y;
			axisX = 0.0;
			if (!isSteelColumn && columnOutline != null)
			{
				if (geometry.Column_Type == GeometryShape.Rectangular)
				{
					contour.Add(new RCADPoint(mirrorY - columnOutline.Max.Y, columnOutline.Max.Z + columnHeight, 0.0));
					contour.Add(new RCADPoint(mirrorY - columnOutline.Max.Y, columnOutline.Max.Z, 0.0));
					axisX = mirrorY - columnOutline.Max.Y + 0.5 * columnOutline.LenY;
				}
				else if (geometry.Column_Type == GeometryShape.Circular)
				{
					contour.Add(new RCADPoint(mirrorY - columnOutline[0].Y - columnRadius, columnOutline[0].Z + columnHeight, 0.0));
					contour.Add(new RCADPoint(mirrorY - columnOutline[0].Y - columnRadius, columnOutline[0].Z, 0.0));
					axisX = mirrorY - columnOutline[0].Y;
				}
			}
			else
			{
				// Starts and ends at the top outline's min-Y corner, which closes the profile when
				// there is no concrete column.
				contour.Add(new RCADPoint(mirrorY - topOutline.Min.Y, topOutline.Min.Z, 0.0));
				axisX = mirrorY - topOutline.Max.Y + 0.5 * topOutline.LenY;
			}
			contour.Add(new RCADPoint(mirrorY - topOutline.Max.Y, topOutline.Max.Z, 0.0));
			if (geometry.Footing_Type == ExtrusionKind.Stepped)
			{
				contour.Add(new RCADPoint(mirrorY - topOutline.Max.Y, footingOutline.Max.Z + edgeHeight, 0.0));
			}
			contour.Add(new RCADPoint(mirrorY - footingOutline.Max.Y, footingOutline.Max.Z + edgeHeight, 0.0));
			contour.Add(new RCADPoint(mirrorY - footingOutline.Max.Y, footingOutline.Max.Z, 0.0));
			contour.Add(new RCADPoint(mirrorY - footingOutline.Min.Y, footingOutline.Min.Z, 0.0));
			contour.Add(new RCADPoint(mirrorY - footingOutline.Min.Y, footingOutline.Min.Z + edgeHeight, 0.0));
			if (geometry.Footing_Type == ExtrusionKind.Stepped)
			{
				contour.Add(new RCADPoint(mirrorY - topOutline.Min.Y, footingOutline.Min.Z + edgeHeight, 0.0));
			}
			contour.Add(new RCADPoint(mirrorY - topOutline.Min.Y, topOutline.Min.Z, 0.0));
			if (!isSteelColumn && columnOutline != null)
			{
				if (geometry.Column_Type == GeometryShape.Rectangular)
				{
					contour.Add(new RCADPoint(mirrorY - columnOutline.Min.Y, columnOutline.Min.Z, 0.0));
					contour.Add(new RCADPoint(mirrorY - columnOutline.Min.Y, columnOutline.Min.Z + columnHeight, 0.0));
				}
				else if (geometry.Column_Type == GeometryShape.Circular)
				{
					contour.Add(new RCADPoint(mirrorY - columnOutline[0].Y + columnRadius, columnOutline[0].Z, 0.0));
					contour.Add(new RCADPoint(mirrorY - columnOutline[0].Y + columnRadius, columnOutline[0].Z + columnHeight, 0.0));
				}
			}
			RCADVector shift = new RCADVector(contour.Min, origin);
			contour += shift.ToPoint();
			section2Contour = new RCADPointArray(contour);
			formwork.AddPolyline(contour);
			columnTop = new RCADPoint();
			if (!isSteelColumn && columnOutline != null)
			{
				RCADPointArray breakLine = new RCADPointArray();
				breakLine.Add(contour[0]);
				breakLine.Add(contour[contour.Count - 1]);
				formwork.AddZigZag(breakLine, 0.3 * columnHeight);
			}
			else if (isSteelColumn && !isCustomProduct)
			{
				// Rewrites the column outline into section 2's frame as (mirrorY − Y, X) so that
				// DrawColumnProjection can use X as the horizontal coordinate.
				RCADPointArray projected = new RCADPointArray();
				for (int i = 0; i < columnOutline.Count; i++)
				{
					projected.Add(new RCADPoint(mirrorY - columnOutline[i].Y, columnOutline[i].X, 0.0));
				}
				DrawColumnProjection(ref formwork, projected + shift.ToPoint(), new RCADVector(0.0, 1.0, 0.0), contour[0], columnHeight);
				axisX = projected.Min.X + 0.5 * projected.LenX;
			}
			else if (isSteelColumn && isCustomProduct)
			{
				columnTop = new RCADPoint(mirrorY - topOutline.Max.Y + 0.5 * topOutline.LenY, topOutline.Min.Z, 0.0);
				columnTop += shift.ToPoint();
			}
			contour = new RCADPointArray();
			contour.Add(new RCADPoint(mirrorY - footingOutline.Max.Y, footingOutline.Max.Z, 0.0));
			contour.Add(new RCADPoint(mirrorY - footingOutline.Min.Y, footingOutline.Min.Z, 0.0));
			contour += shift.ToPoint();
			formwork.AddLeanConcrete(contour, leanThickness);
			formwork.DrawEntities();
		}

		/// <summary>
		/// Converts the footing outline (geometry.c_F) and derives planShift, which moves its
		/// minimum corner onto the origin. It then converts and shifts the top outline (c_C) and,
		/// if c_K has points, the column outline. Each outline is closed by repeating its first
		/// point, except for a circular column, which is drawn as one circle around point 0.
		/// </summary>
		private void DrawPlan(ref RCADFormwork formwork, out RCADPoint columnCenter, RCADPoint origin)
		{
			footingOutline = new RCADPointArray(rcadSystem.Pref.Convert(geometry.c_F, userUnit, drawingUnit));
			planShift = new RCADVector(footingOutline.Min, origin);
			RCADVector shift = new RCADVector(planShift);
			footingOutline += shift.ToPoint();
			footingOutline.Add(footingOutline[0]);
			formwork.AddPolyline(footingOutline);
			topOutline = new RCADPointArray(rcadSystem.Pref.Convert(geometry.c_C, userUnit, drawingUnit));
			topOutline += shift.ToPoint();
			topOutline.Add(topOutline[0]);
			formwork.AddPolyline(topOutline);
			columnCenter = new RCADPoint(topOutline.Min.X + 0.5 * topOutline.LenX, topOutline.Min.Y + 0.5 * topOutline.LenY, 0.0);
			columnOutline = null;
			if (geometry.c_K != null && geometry.c_K.Length > 0)
			{
				columnOutline = new RCADPointArray(rcadSystem.Pref.Convert(geometry.c_K, userUnit, drawingUnit));
				columnOutline += shift.ToPoint();
				if (geometry.Column_Type == GeometryShape.Circular)
				{
					columnRadius = rcadSystem.Pref.Convert(geometry.R, userUnit, drawingUnit);
					formwork.AddCircle(columnOutline[0], columnRadius);
				}
				else
				{
					columnOutline.Add(columnOutline[0]);
					formwork.AddPolyline(columnOutline);
				}
			}
			if (geometry.Footing_Type == ExtrusionKind.Sloped && topOutline != null)
			{
				DrawSlopeEdges(ref formwork);
			}
			formwork.DrawEntities();
		}

		/// <summary>
		/// Draws four lines joining the matching corners of the footing's and the top outline's
		/// bounding boxes: (min X, max Y), max, (max X, min Y) and min. Each end takes its Z from
		/// the corner it comes from.
		/// </summary>
		private void DrawSlopeEdges(ref RCADFormwork formwork)
		{
			for (int i = 0; i < 4; i++)
			{
				RCADPointArray edge = new RCADPointArray();
				switch (i)
				{
				case 0:
					edge.Add(new RCADPoint(footingOutline.Min.X, footingOutline.Max.Y, footingOutline.Max.Z));
					edge.Add(new RCADPoint(topOutline.Min.X, topOutline.Max.Y, topOutline.Max.Z));
					break;
				case 1:
					edge.Add(footingOutline.Max);
					edge.Add(topOutline.Max);
					break;
				case 2:
					edge.Add(new RCADPoint(footingOutline.Max.X, footingOutline.Min.Y, footingOutline.Min.Z));
					edge.Add(new RCADPoint(topOutline.Max.X, topOutline.Min.Y, topOutline.Min.Z));
					break;
				case 3:
					edge.Add(footingOutline.Min);
					edge.Add(topOutline.Min);
					break;
				}
				formwork.AddPolyline(edge);
			}
		}

		/// <summary>
		/// Draws one vertical line of the given height above basePoint at the X of each outline
		/// point that FindVisiblePointsIndex reports for the viewing direction. It then caps them
		/// with a horizontal line from the smallest to the largest of those X values at the top.
		/// </summary>
		private void DrawColumnProjection(ref RCADFormwork formwork, RCADPointArray column, RCADVector direction, RCADPoint basePoint, double height)
		{
			ArrayList visible = rcadSystem.Tool.FindVisiblePointsIndex(column, direction);
			double minX = double.PositiveInfinity;
			double maxX = double.NegativeInfinity;
			RCADPointArray line = null;
			for (int i = 0; i < visible.Count; i++)
			{
				line = new RCADPointArray();
				RCADPoint point = new RCADPoint(column[(int)visible[i]].X, basePoint.Y, basePoint.Z);
				line.Add(point);
				line.Add(point + new RCADPoint(0.0, height, 0.0));
				minX = Math.Min(point.X, minX);
				maxX = Math.Max(point.X, maxX);
				formwork.AddPolyline(line);
			}
			line = new RCADPointArray();
			line.Add(new RCADPoint(minX, basePoint.Y + height, basePoint.Z));
			line.Add(new RCADPoint(maxX, basePoint.Y + height, basePoint.Z));
			formwork.AddPolyline(line);
		}

		/// <summary>
		/// Draws a vertical axis in each section and both axes in the plan. Each runs screenGap
		/// past the view's formwork, and the section axes are lengthened by steelColumnHeight when
		/// a steel profile is drawn. The plan's horizontal axis sits at footing max Y − section 2
		/// offset, which reverses section 2's mirror. Example: max Y 3000 and offset 1200 give Y =
		/// 1800.
		/// </summary>
		private void DrawAxes(double verticalAxisOffset, double horizontalAxisOffset)
		{
			RCADPointArray points = new RCADPointArray();
			RCADBoundary boundary = rcadSystem.Tool.Boundary(rcadSystem.Trash.GetIdArrayOfArea("SECTION_1"));
			RCADPoint point = new RCADPoint(section1Origin.X + verticalAxisOffset, section1Formwork.GetBoundary().Min.Y - screenGap, boundary.Min.Z);
			points.Add(point);
			point.Set(point.X, section1Formwork.GetBoundary().Max.Y + screenGap, point.Z);
			if (isSteelColumn && isCustomProduct)
			{
				point.Y += steelColumnHeight;
			}
			points.Add(point);
			DrawAxis(points, drawingData.AxisVertical, "SECTION_1");
			points = new RCADPointArray();
			boundary = rcadSystem.Tool.Boundary(rcadSystem.Trash.GetIdArrayOfArea("SECTION_2"));
			point = new RCADPoint(section2Origin.X + horizontalAxisOffset, section2Formwork.GetBoundary().Min.Y - screenGap, boundary.Min.Z);
			points.Add(point);
			point.Set(point.X, section2Formwork.GetBoundary().Max.Y + screenGap, point.Z);
			if (isSteelColumn && isCustomProduct)
			{
				point.Y += steelColumnHeight;
			}
			points.Add(point);
			DrawAxis(points, drawingData.AxisHorizontal, "SECTION_2");
			points = new RCADPointArray();
			boundary = rcadSystem.Tool.Boundary(rcadSystem.Trash.GetIdArrayOfArea("PLAN"));
			point = new RCADPoint(planOrigin.X + verticalAxisOffset, footingOutline.Min.Y - screenGap, boundary.Min.Z);
			points.Add(point);
			point.Set(point.X, boundary.Max.Y + screenGap, point.Z);
			points.Add(point);
			DrawAxis(points, drawingData.AxisVertical, "PLAN");
			points = new RCADPointArray();
			// Ends screenGap past planDimensionRight, which is 0 if dimensions were not drawn.
			point = new RCADPoint(footingOutline.Min.X - screenGap, footingOutline.Max.Y - horizontalAxisOffset, boundary.Max.Z);
			points.Add(point);
			point.Set(planDimensionRight + screenGap, point.Y, point.Z);
			points.Add(point);
			DrawAxis(points, drawingData.AxisHorizontal, "PLAN");
		}

		private void DrawAxis(RCADPointArray points, string label, string viewName)
		{
			SortedList parameters = new SortedList();
			parameters.Add("POINTS", points);
			parameters.Add("LABEL", label);
			RCADSymbolAxis axis = rcadSystem.Rcad.Axis(parameters, viewName);
			axis.DrawEntity();
		}

		/// <summary>
		/// Places a level symbol with the converted geometry.Bottom_Level in each section, on a
		/// segment screenGap left of the section origin and footingHeight tall. If the symbol
		/// reaches within screenGap of the view's left edge, it is moved so its right edge sits
		/// exactly screenGap left of it. Example: left edge 1000, gap 50 and symbol right 1020 give
		/// a move of 1000 − 1020 − 50 = −70, so the symbol's right edge ends at 950.
		/// </summary>
		private void DrawLevels()
		{
			double level = rcadSystem.Pref.Convert(geometry.Bottom_Level, userUnit, drawingUnit);
			for (int i = 0; i < 2; i++)
			{
				RCADPointArray points = new RCADPointArray();
				RCADPoint point = new RCADPoint((i == 0) ? section1Origin : section2Origin);
				point.AddVal(-screenGap, 0.0, 0.0);
				points.Add(point);
				point.AddVal(0.0, footingHeight, 0.0);
				points.Add(point);
				SortedList parameters = new SortedList();
				parameters.Add("POINTS", points);
				parameters.Add("LEVEL", level);
				RCADBoundary boundary = rcadSystem.Tool.Boundary(rcadSystem.Trash.GetIdArrayOfArea((i == 0) ? "SECTION_1" : "SECTION_2"));
				RCADSymbolLevel levelSymbol = rcadSystem.Rcad.Level(parameters, (i == 0) ? "SECTION_1" : "SECTION_2");
				long symbolId = levelSymbol.DrawEntity();
				if (levelSymbol.GetBoundary().Max.X > boundary.Min.X - screenGap)
				{
					RCADVector move = new RCADVector(boundary.Min.X - levelSymbol.GetBoundary().Max.X - screenGap, 0.0, 0.0);
					rcadSystem.Tool.MoveObject(symbolId, move);
					// Refreshes the symbol's stored boundary after the move.
					levelSymbol.SetBoundary();
				}
			}
		}

		/// <summary>
		/// Draws one main bar in the given section or returns null when the bar has no shape or
		/// zero length. Points are projected onto the view plane, (Y, Z) for SECTION_2 and (X, Z)
		/// otherwise, then moved by the section origin plus the matching planShift components. Bars
		/// 0 and 1 are reversed when they run left to right, and bars 2 and up when they run right
		/// to left. The hook angles are swapped with the points so each hook stays at its end.
		/// </summary>
		private RCADRnfBar CreateMainBar(BarDefinition bar, string viewName, int index)
		{
			if (bar.Shape == null || bar.Length == 0.0)
			{
				return null;
			}
			SortedList parameters = new SortedList();
			RCADPointArray points = new RCADPointArray(rcadSystem.Pref.Convert(bar.Points, userUnit, drawingUnit));
			if (viewName == "SECTION_2")
			{
				for (int i = 0; i < points.Count; i++)
				{
					points[i].Set(points[i].Y, points[i].Z, 0.0);
				}
			}
			else
			{
				for (int j = 0; j < points.Count; j++)
				{
					points[j].Set(points[j].X, points[j].Z, 0.0);
				}
			}
			if (viewName == "SECTION_1")
			{
				points += section1Origin + new RCADPoint(planShift.X, planShift.Z, 0.0);
			}
			else if (viewName == "SECTION_2")
			{
				points += section2Origin + new RCADPoint(planShift.Y, planShift.Z, 0.0);
			}
			bool reverse = false;
			reverse = ((index <= 1) ? (points[0].X < points[1].X) : (points[1].X < points[0].X));
			if (reverse)
			{
				points.Reverse();
				parameters.Add("HOOKANGLES", new int[2]
				{
					bar.HookEnd,
					bar.HookStart
				});
			}
			else
			{
				parameters.Add("HOOKANGLES", new int[2]
				{
					bar.HookStart,
					bar.HookEnd
				});
			}
			parameters.Add("POINTS", points);
			parameters.Add("ONAXIS", true);
			// Bar database diameters are in millimetres whatever the user unit; covers come in the
			// user unit.
			parameters.Add("DIAMETER", rcadSystem.Pref.Convert(barDatabase[bar.SteelIndex].Diameter, EUnit.MM, drawingUnit));
			parameters.Add("COVER", rcadSystem.Pref.Convert(bar.Cover, userUnit, drawingUnit));
			parameters.Add("STEEL", barDatabase[bar.SteelIndex].Steel);
			RCADRnfBar rnfBar = rcadSystem.Rcad.Bar(parameters, viewName);
			rnfBar.DrawEntity();
			return rnfBar;
		}

		/// <summary>
		/// Creates one bar per result entry. With barParams.Level equal to 1, bar 0 goes to
		/// SECTION_1 and bar 1 to SECTION_2, otherwise they are swapped. barParams.Count chooses
		/// the same way between bar 2 and the later bars.
		/// </summary>
		private void CreateMainBars()
		{
			mainBars = new RCADRnfBar[result.MainBars.Length];
			for (int i = 0; i < mainBars.Length; i++)
			{
				if (i < 2)
				{
					mainBars[i] = CreateMainBar(result.MainBars[i], (barParams.Level == 1) ? ((i == 0) ? "SECTION_1" : "SECTION_2") : ((i == 0) ? "SECTION_2" : "SECTION_1"), i);
				}
				else
				{
					mainBars[i] = CreateMainBar(result.MainBars[i], (barParams.Count == 1) ? ((i == 2) ? "SECTION_1" : "SECTION_2") : ((i == 2) ? "SECTION_2" : "SECTION_1"), i);
				}
			}
		}

		/// <summary>
		/// Draws each main bar's spread in the plan as a linear zone distribution along a footing
		/// edge, using the bar's zones from the result. Bars drawn in SECTION_1 run along the min-X
		/// edge, moved right by half the difference between the footing width and the bar's extent.
		/// Example: width 3000 and bar extent 2800 give a move of 100. Bars in SECTION_2 run along
		/// the max-Y edge, moved down the same way. Bars 0 and 1 show their first two bars, later
		/// bars their last two.
		/// </summary>
		private void CreateMainBarZones()
		{
			mainBarDistributions = new RCADRnfDistrLinearZone[mainBars.Length];
			for (int i = 0; i < mainBarDistributions.Length; i++)
			{
				RCADDistrZone[] zones = DistributionZoneFactory.ToZones(result.MainBarZones[i], rcadSystem, 0.0, userUnit, drawingUnit);
				string viewName = rcadSystem.Trash.GetAreaName(mainBars[i].ID);
				SortedList parameters = new SortedList();
				RCADPointArray boundary = new RCADPointArray();
				if (viewName == "SECTION_1")
				{
					boundary.Add(footingOutline.Min);
					boundary.Add(new RCADPoint(footingOutline.Min.X, footingOutline.Max.Y, footingOutline.Max.Z));
					boundary += new RCADPoint(0.5 * (footingOutline.LenX - mainBars[i].Points.LenX), 0.0, 0.0);
				}
				else if (viewName == "SECTION_2")
				{
					boundary.Add(new RCADPoint(footingOutline.Min.X, footingOutline.Max.Y, footingOutline.Max.Z));
					boundary.Add(footingOutline.Max);
					boundary -= new RCADPoint(0.0, 0.5 * (footingOutline.LenY - mainBars[i].Points.LenX), 0.0);
				}
				parameters.Add("BARID", mainBars[i].ID);
				parameters.Add("BOUNDARY", boundary);
				parameters.Add("VIEWTYPE", EViewType.I_VIEW_Y);
				parameters.Add("ZONE", zones);
				mainBarDistributions[i] = rcadSystem.Rcad.DistrLinearZone(parameters, "PLAN");
				mainBarDistributions[i].DrawEntity();
				int[] visibleBars = (i >= 2) ? new int[2]
				{
					mainBarDistributions[i].Count() - 1,
					mainBarDistributions[i].Count() - 2
				} : new int[2]
				{
					0,
					1
				};
				mainBarDistributions[i].SetVisibleBars(visibleBars);
			}
		}

		/// <summary>
		/// Shows each main bar's spread as points in the other section. Partners are 0 with 1 and 2
		/// with 3; a bar whose highest Y is above its partner's pushes its points up, otherwise
		/// down. The plan distribution points are placed at the bar's first-point level, raised
		/// half a diameter for bars 0 and 1 and lowered half a diameter for the others. For
		/// SECTION_2 they are mirrored as section2Origin.X + mirrorY − Y, while SECTION_1 keeps the
		/// plan X.
		/// </summary>
		private void CreateMainBarPoints()
		{
			mainBarPointDistributions = new RCADRnfDistrPtFreeBar[mainBars.Length];
			for (int i = 0; i < mainBarPointDistributions.Length; i++)
			{
				SortedList parameters = new SortedList();
				int pair = (i % 2 == 0) ? (i + 1) : (i - 1);
				bool above = mainBars[i].Points.Max.Y > mainBars[pair].Points.Max.Y;
				string viewName = (rcadSystem.Trash.GetAreaName(mainBars[i].ID) == "SECTION_1") ? "SECTION_2" : "SECTION_1";
				RCADPointArray points = mainBarDistributions[i].Points();
				RCADVector direction = new RCADVector(0.0, above ? 1 : (-1), 0.0);
				double level = mainBars[i].Points[0].Y + ((i > 1) ? (-0.5) : 0.5) * mainBars[i].Diameter;
				double mirrorY = footingOutline.Max.Y;
				int j;
				if (viewName == "SECTION_2")
				{
					for (j = 0; j < points.Count; j++)
					{
						points[j].Set(section2Origin.X + mirrorY - points[j].Y, level, 0.0);
					}
				}
				else
				{
					for (j = 0; j < points.Count; j++)
					{
						points[j].Set(points[j].X, level, 0.0);
					}
				}
				double diameter = mainBars[i].Diameter;
				// Moves the points by half the difference between the drawn point size and the
				// real diameter, so the larger drawn dot stays on the bar's side of the line.
				double offset = 0.5 * (rcadSystem.Rcad.RealPtDiameter(diameter) - diameter);
				points += (offset * direction).ToPoint();
				parameters.Add("BARID", mainBars[i].ID);
				parameters.Add("POINTS", points);
				mainBarPointDistributions[i] = rcadSystem.Rcad.PointDistrFreeBar(parameters, viewName);
				mainBarPointDistributions[i].DrawEntity();
			}
		}

		/// <summary>
		/// Dispatches on the dowel layout: U-shaped dowels use their own distribution method, and
		/// every other layout is treated as hooked.
		/// </summary>
		private void CreateDowelDistributions()
		{
			DowelLayoutKind layout = dowelParams.Layout;
			if (layout == DowelLayoutKind.UShaped)
			{
				DistributeUShapedDowels();
			}
			else
			{
				DistributeHookedDowels();
			}
		}

		/// <summary>
		/// Builds a single plan point distribution tied to dowelBars[1]. Each dowel's first point
		/// is pushed along its own direction by the dot-size offset, then moved into the plan
		/// frame.
		/// </summary>
		private void DistributeHookedDowels()
		{
			RCADPointArray points = new RCADPointArray();
			double diameter = dowelBars[1].Diameter;
			double offset = 0.5 * (rcadSystem.Rcad.RealPtDiameter(diameter) - diameter);
			for (int i = 0; i < result.Dowels.Length; i++)
			{
				RCADPoint point = new RCADPointArray(rcadSystem.Pref.Convert(result.Dowels[i].Points, userUnit, drawingUnit))[0];
				point += new RCADPoint(result.Dowels[i].Direction) * offset;
				points.Add(point);
			}
			points += planShift.ToPoint();
			dowelPointDistributions = new RCADRnfDistrPtFreeBar[1];
			SortedList parameters = new SortedList();
			parameters.Add("POINTS", points);
			parameters.Add("BARID", dowelBars[1].ID);
			dowelPointDistributions[0] = rcadSystem.Rcad.PointDistrFreeBar(parameters, "PLAN");
			dowelPointDistributions[0].DrawEntity();
		}

		private void CreateDowelBars()
		{
			DowelLayoutKind layout = dowelParams.Layout;
			if (layout == DowelLayoutKind.UShaped)
			{
				CreateUShapedDowelBars();
			}
			else
			{
				CreateHookedDowelBars();
			}
		}

		/// <summary>
		/// Draws four section views of a hooked dowel using dowel 0's shape. Bars 0 and 1 go in
		/// SECTION_1 at the minimum and maximum X of all dowels' points, and bars 2 and 3 in
		/// SECTION_2 at the mirrored maximum and minimum Y. Each bar has a vertical leg from the
		/// shape's first to second Z and, if the shape has a third point, a foot of the length of
		/// its second segment. The foot points outward (−X for even bars, +X for odd bars) and is
		/// flipped for HookedInward.
		/// </summary>
		private void CreateHookedDowelBars()
		{
			RCADPointArray points = new RCADPointArray();
			for (int i = 0; i < result.Dowels.Length; i++)
			{
				points.Add(new RCADPoint(rcadSystem.Pref.Convert(result.Dowels[i].Points, userUnit, drawingUnit)));
			}
			RCADBoundary dowelBounds = new RCADBoundary(points.Min, points.Max);
			points = new RCADPointArray(rcadSystem.Pref.Convert(result.Dowels[0].Points, userUnit, drawingUnit));
			SortedList parameters = new SortedList();
			parameters.Add("ONAXIS", true);
			parameters.Add("DIAMETER", rcadSystem.Pref.Convert(barDatabase[result.Dowels[0].SteelIndex].Diameter, EUnit.MM, drawingUnit));
			parameters.Add("COVER", rcadSystem.Pref.Convert(result.Dowels[0].Cover, userUnit, drawingUnit));
			parameters.Add("STEEL", barDatabase[result.Dowels[0].SteelIndex].Steel);
			dowelBars = new RCADRnfBar[4];
			for (int j = 0; j < dowelBars.Length; j++)
			{
				if (dowelParams.Layout == DowelLayoutKind.HookedOutward)
				{
					// HookedOutward negates the start hook on even bars and the end hook on odd
					// bars; the other layouts swap start and end on even bars.
					if (j % 2 == 0)
					{
						parameters.Add("HOOKANGLES", new int[2]
						{
							-result.Dowels[0].HookStart,
							result.Dowels[0].HookEnd
						});
					}
					else
					{
						parameters.Add("HOOKANGLES", new int[2]
						{
							result.Dowels[0].HookStart,
							-result.Dowels[0].HookEnd
						});
					}
				}
				else if (j % 2 == 0)
				{
					parameters.Add("HOOKANGLES", new int[2]
					{
						result.Dowels[0].HookEnd,
						result.Dowels[0].HookStart
					});
				}
				else
				{
					parameters.Add("HOOKANGLES", new int[2]
					{
						result.Dowels[0].HookStart,
						result.Dowels[0].HookEnd
					});
				}
				double position = 0.0;
				if (j == 0)
				{
					position = dowelBounds.Min.X + planShift.X;
				}
				else if (j == 1)
				{
					position = dowelBounds.Max.X + planShift.X;
				}
				else if (j == 2)
				{
					// Equivalent to mirrorY − (shifted Y), the same mirror DrawSection2 uses for
					// its horizontal coordinate.
					position = footingOutline.Max.Y - dowelBounds.Max.Y - planShift.Y;
				}
				else if (j == 3)
				{
					position = footingOutline.Max.Y - dowelBounds.Min.Y - planShift.Y;
				}
				RCADPointArray barPoints = new RCADPointArray();
				barPoints.Add(new RCADPoint(position, points[0].Z + planShift.Z, 0.0));
				barPoints.Add(new RCADPoint(position, points[1].Z + planShift.Z, 0.0));
				if (points.Count > 2)
				{
					RCADVector footDirection = new RCADVector((j % 2 == 0) ? (-1) : 1, 0.0, 0.0);
					if (dowelParams.Layout == DowelLayoutKind.HookedInward)
					{
						footDirection = -footDirection;
					}
					RCADVector foot = new RCADVector(points[1], points[2]);
					barPoints.Add(barPoints[1] + (foot.Length * footDirection).ToPoint());
				}
				barPoints += ((j < 2) ? section1Origin : section2Origin);
				// Inward even bars are reversed, so the swapped hook angles given above apply to
				// the opposite ends.
				if (dowelParams.Layout == DowelLayoutKind.HookedInward && j % 2 == 0)
				{
					barPoints.Reverse();
				}
				parameters.Add("POINTS", barPoints);
				dowelBars[j] = rcadSystem.Rcad.Bar(parameters, (j < 2) ? "SECTION_1" : "SECTION_2");
				dowelBars[j].DrawEntity();
				// The parameter list is reused, and SortedList.Add rejects a key that is already
				// present, so the per-bar keys must be removed before the next iteration.
				parameters.Remove("POINTS");
				parameters.Remove("HOOKANGLES");
			}
		}

		/// <summary>
		/// Draws one U-shaped dowel per base direction found among the result dowels. A dowel whose
		/// base (segment 1 to 2) is parallel or antiparallel to the first dowel's base, with |dot|
		/// within 0.01 of 1, joins group 0; any other joins group 1. For each group the dowel with
		/// the largest |X| and the largest |Y| base component is recorded. The unconverted points
		/// are enough here because only the unit direction is used.
		/// </summary>
		private void CreateUShapedDowelBars()
		{
			hasTwoDowelDirections = false;
			RCADVector direction = null;
			RCADVector firstDirection = null;
			double[] maxX = new double[2]
			{
				double.NegativeInfinity,
				double.NegativeInfinity
			};
			double[] maxY = new double[2]
			{
				double.NegativeInfinity,
				double.NegativeInfinity
			};
			int[] indexX = new int[2]
			{
				-1,
				-1
			};
			int[] indexY = new int[2]
			{
				-1,
				-1
			};
			for (int i = 0; i < result.Dowels.Length; i++)
			{
				RCADPointArray shape = new RCADPointArray(result.Dowels[i].Points);
				direction = new RCADVector(shape[1], shape[2]).Unitary;
				if (i == 0)
				{
					firstDirection = new RCADVector(direction);
				}
				int group = 0;
				if (Math.Abs(Math.Abs(firstDirection.ProductScalar(direction)) - 1.0) > 0.01)
				{
					hasTwoDowelDirections = true;
					group = 1;
				}
				if (Math.Abs(direction.X) > maxX[group])
				{
					maxX[group] = Math.Abs(direction.X);
					indexX[group] = i;
				}
				if (Math.Abs(direction.Y) > maxY[group])
				{
					maxY[group] = Math.Abs(direction.Y);
					indexY[group] = i;
				}
			}
			dowelDirection = new RCADVector(firstDirection);
			string[] views = new string[2]
			{
				"SECTION_1",
				"SECTION_2"
			};
			// If group 0's bases lean more along Y than X, group 0 is drawn from its strongest-Y
			// dowel in SECTION_2 and group 1 from its strongest-X dowel in SECTION_1. Otherwise
			// group 0 uses its strongest-X dowel in SECTION_1 and group 1 its strongest-Y dowel in
			// SECTION_2.
			if (maxX[0] < maxY[0])
			{
				indexX[0] = indexY[0];
				views = new string[2]
				{
					"SECTION_2",
					"SECTION_1"
				};
			}
			else
			{
				indexX[1] = indexY[1];
			}
			SortedList parameters = new SortedList();
			parameters.Add("ONAXIS", true);
			parameters.Add("DIAMETER", rcadSystem.Pref.Convert(barDatabase[result.Dowels[0].SteelIndex].Diameter, EUnit.MM, drawingUnit));
			parameters.Add("COVER", rcadSystem.Pref.Convert(result.Dowels[0].Cover, userUnit, drawingUnit));
			parameters.Add("STEEL", barDatabase[result.Dowels[0].SteelIndex].Steel);
			parameters.Add("HOOKANGLES", new int[2]
			{
				result.Dowels[0].HookEnd,
				result.Dowels[0].HookStart
			});
			dowelBars = new RCADRnfBar[hasTwoDowelDirections ? 2 : 1];
			for (int j = 0; j < dowelBars.Length; j++)
			{
				// The chosen dowel becomes a U in the section: a leg at its base position from the
				// first to the second Z, across by the base length, then a second leg up to the
				// fourth point's Z.
				RCADPointArray source = new RCADPointArray(rcadSystem.Pref.Convert(result.Dowels[indexX[j]].Points, userUnit, drawingUnit));
				RCADPointArray barPoints = new RCADPointArray();
				double position = 0.0;
				if (views[j] == "SECTION_1")
				{
					position = source[0].X + planShift.X;
				}
				else
				{
					position = footingOutline.Max.Y - source[0].Y - planShift.Y;
				}
				barPoints.Add(new RCADPoint(position, source[0].Z + planShift.Z, 0.0));
				barPoints.Add(new RCADPoint(position, source[1].Z + planShift.Z, 0.0));
				direction = new RCADVector(source[1], source[2]);
				barPoints.Add(new RCADPoint(position + direction.Length, source[2].Z + planShift.Z, 0.0));
				barPoints.Add(new RCADPoint(position + direction.Length, source[3].Z + planShift.Z, 0.0));
				barPoints += ((views[j] == "SECTION_1") ? section1Origin : section2Origin);
				// SymmetryByX is applied with the section axis's absolute X, taken from the origin
				// plus the stored axis offset. Only HOOKANGLES stays in the list across
				// iterations, so only POINTS is removed below.
				barPoints = barPoints.SymmetryByX((views[j] == "SECTION_1") ? (section1Origin.X + section1AxisX) : (section2Origin.X + section2AxisX));
				barPoints.Reverse();
				parameters.Add("POINTS", barPoints);
				dowelBars[j] = rcadSystem.Rcad.Bar(parameters, views[j]);
				dowelBars[j].DrawEntity();
				parameters.Remove("POINTS");
			}
		}

		/// <summary>
		/// Draws the stirrup in the plan. A circular column gets a round stirrup around the
		/// converted, shifted c_K point with geometry.R as radius; other columns get a polyline
		/// from the result's stirrup points, flattened to Z = 0 and shifted.
		/// </summary>
		private void CreateStirrup()
		{
			if (!stirrupParams.Closed)
			{
				return;
			}
			SortedList parameters = new SortedList();
			int barIndex = result.Stirrup.SteelIndex;
			double diameter = rcadSystem.Pref.Convert(barDatabase[barIndex].Diameter, EUnit.MM, drawingUnit);
			parameters.Add("DIAMETER", diameter);
			double cover = rcadSystem.Pref.Convert(result.Stirrup.Cover, userUnit, drawingUnit);
			parameters.Add("COVER", cover);
			parameters.Add("STEEL", barDatabase[barIndex].Steel);
			parameters.Add("HOOKANGLES", new int[2]
			{
				result.Stirrup.HookStart,
				result.Stirrup.HookEnd
			});
			GeometryShape shape = geometry.Column_Type;
			if (shape == GeometryShape.Circular)
			{
				RCADPoint center = new RCADPoint(rcadSystem.Pref.Convert(geometry.c_K, userUnit, drawingUnit));
				center += planShift.ToPoint();
				center.Z = 0.0;
				parameters.Add("CENTER", center);
				double radius = rcadSystem.Pref.Convert(geometry.R, userUnit, drawingUnit);
				parameters.Add("RADIUS", radius);
				// The lap is a tenth of the circumference of a circle of radius radius − cover −
				// diameter/2, passed in diameters. Example: radius 300, cover 50 and diameter 10
				// give 2π·245/10 ≈ 153.9, so the value passed is about 15.4.
				double lapSplice = 6.2831853071795862 * (radius - cover - 0.5 * diameter) / 10.0;
				parameters.Add("LAPSPLICE", lapSplice / diameter);
				stirrup = rcadSystem.Rcad.StirrupRound(parameters, "PLAN");
			}
			else
			{
				RCADPointArray points = new RCADPointArray(rcadSystem.Pref.Convert(result.Stirrup.Points, userUnit, drawingUnit));
				points.Z = 0.0;
				points += planShift.ToPoint();
				parameters.Add("POINTS", points);
				parameters.Add("ISCLOSED", false);
				stirrup = rcadSystem.Rcad.StirrupRectangular(parameters, "PLAN");
			}
			stirrup.DrawEntity();
		}

		/// <summary>
		/// Shows the stirrup spread in both sections as a vertical linear zone of footingHeight,
		/// running down from the footing top at each section's origin. In SECTION_1 it sits at the
		/// stirrup's max plan X plus cover, which works because section 1 shares the plan's X. In
		/// SECTION_2 the stirrup's min Y is mirrored against the plan's max Y and moved by the
		/// section origin.
		/// </summary>
		private void CreateStirrupDistributions()
		{
			if (stirrup == null)
			{
				return;
			}
			RCADDistrZone[] zones = DistributionZoneFactory.ToZones(result.StirrupZones, rcadSystem, 0.0, userUnit, drawingUnit);
			long stirrupId = stirrup.ID;
			stirrupDistributions = new RCADRnfDistrLinearZone[2];
			for (int i = 0; i < stirrupDistributions.Length; i++)
			{
				SortedList parameters = new SortedList();
				RCADPointArray boundary = new RCADPointArray();
				RCADPoint point = new RCADPoint();
				if (i == 0)
				{
					point.Set(stirrup.GetBoundary().Max.X + stirrup.Cover, section1Origin.Y + footingHeight, section1Origin.Z);
				}
				else if (i == 1)
				{
					point.Set(planFormwork.GetBoundary().Max.Y - stirrup.GetBoundary().Min.Y + section2Origin.X + stirrup.Cover, section2Origin.Y + footingHeight, section2Origin.Z);
				}
				boundary.Add(point);
				point += new RCADPoint(0.0, -footingHeight, 0.0);
				boundary.Add(point);
				parameters.Add("BARID", stirrupId);
				parameters.Add("BOUNDARY", boundary);
				parameters.Add("VIEWTYPE", (EViewType)((i == 0) ? 1 : 0));
				parameters.Add("ZONE", zones);
				stirrupDistributions[i] = rcadSystem.Rcad.DistrLinearZone(parameters, (i == 0) ? "SECTION_1" : "SECTION_2");
				stirrupDistributions[i].DrawEntity();
			}
		}

		/// <summary>
		/// Draws a pulled-out bar sketch with its position number for every main bar, each dowel
		/// distribution and the stirrup, bounded by the view the bar lies in. The positions list
		/// must already hold the keys used here, because each value is unboxed to int.
		/// </summary>
		private void DrawPulledBars(SortedList positions, double distance)
		{
			SortedList parameters = new SortedList();
			RCADBoundary boundary = null;
			RCADRnfPullBar pullBar = null;
			for (int i = mainBars.Length - 1; i > -1; i--)
			{
				parameters.Clear();
				parameters.Add("ID", (int)mainBars[i].ID);
				// Index 0 reads BOTTOMDOWNBAR, 1 BOTTOMUPBAR, 2 TOPUPBAR, and any later index
				// TOPDOWNBAR, matching the keys DescribeMainBars stores.
				parameters.Add("POSITION", (int)((i == 0) ? positions["BOTTOMDOWNBAR"] : ((i == 1) ? positions["BOTTOMUPBAR"] : ((i == 2) ? positions["TOPUPBAR"] : positions["TOPDOWNBAR"]))));
				parameters.Add("DESCSIDE", ESide.BOTTOM);
				parameters.Add("BYSIDE", true);
				parameters.Add("PULLSIDE", ESide.BOTTOM);
				parameters.Add("DISTANCE", distance);
				string viewName = rcadSystem.Trash.GetAreaName(mainBars[i].ID);
				boundary = rcadSystem.Tool.Boundary(rcadSystem.Trash.GetIdArrayOfArea(viewName));
				parameters.Add("BORDER", boundary);
				parameters.Add("HAVENUMBER", true);
				parameters.Add("BARCOUNT", mainBarPointDistributions[i].Points.Count);
				pullBar = rcadSystem.Rcad.PullBar(parameters, viewName);
				pullBar.DrawEntity();
			}
			if (dowelPointDistributions != null)
			{
				for (int j = 0; j < dowelPointDistributions.Length; j++)
				{
					parameters.Clear();
					// Hooked layouts have one distribution, which belongs to dowelBars[1];
					// U-shaped layouts pair distribution j with bar j.
					int barIndex = (dowelParams.Layout == DowelLayoutKind.UShaped) ? j : 1;
					parameters.Add("ID", (int)dowelBars[barIndex].ID);
					parameters.Add("POSITION", (int)((j == 0) ? positions["DOWEL_1"] : positions["DOWE_2"]));
					parameters.Add("DESCSIDE", ESide.BOTTOM);
					parameters.Add("BYSIDE", true);
					parameters.Add("PULLSIDE", ESide.RIGHT);
					parameters.Add("DISTANCE", distance);
					string dowelView = rcadSystem.Trash.GetAreaName(dowelBars[barIndex].ID);
					boundary = rcadSystem.Tool.Boundary(rcadSystem.Trash.GetIdArrayOfArea(dowelView));
					parameters.Add("BORDER", boundary);
					parameters.Add("HAVENUMBER", true);
					parameters.Add("BARCOUNT", dowelPointDistributions[j].Points.Count);
					pullBar = rcadSystem.Rcad.PullBar(parameters, dowelView);
					pullBar.DrawEntity();
				}
			}
			if (stirrup != null)
			{
				parameters.Clear();
				parameters.Add("ID", (int)stirrup.ID);
				parameters.Add("POSITION", (int)positions["STIRRUP"]);
				parameters.Add("DESCSIDE", ESide.BOTTOM);
				parameters.Add("BYSIDE", true);
				parameters.Add("PULLSIDE", ESide.BOTTOM);
				parameters.Add("DISTANCE", distance);
				boundary = rcadSystem.Tool.Boundary(rcadSystem.Trash.GetIdArrayOfArea("PLAN"));
				parameters.Add("BORDER", boundary);
				parameters.Add("HAVENUMBER", true);
				// The count comes from the SECTION_1 stirrup distribution.
				parameters.Add("BARCOUNT", stirrupDistributions[0].Count());
				pullBar = rcadSystem.Rcad.PullBar(parameters, "PLAN");
				pullBar.DrawEntity();
			}
		}

		/// <summary>
		/// Creates one description manager per view with the region its labels may use. The
		/// sections take their right limit from the contour, their top from the second contour
		/// point's Y, and their left and bottom from the view's current boundary. The plan uses the
		/// footing outline's extent, padded by the tablet spacing above and below.
		/// </summary>
		private void CreateDescriptionManagers()
		{
			SortedList parameters = new SortedList();
			RCADBoundary boundary = null;
			double tabletSpacing = rcadSystem.Tool.OnScreenLen(0.5 * screenUnit);
			double tabletShift = rcadSystem.Tool.OnScreenLen(2 * screenUnit);
			for (int i = 0; i < 3; i++)
			{
				string viewName;
				RCADPointArray contour;
				if (i == 0)
				{
					viewName = "SECTION_1";
					contour = section1Contour;
				}
				else if (i == 1)
				{
					viewName = "SECTION_2";
					contour = section2Contour;
				}
				else
				{
					viewName = "PLAN";
					contour = footingOutline;
				}
				parameters.Clear();
				boundary = rcadSystem.Tool.Boundary(rcadSystem.Trash.GetIdArrayOfArea(viewName));
				parameters.Add("SCALE", rcadSystem.Pref.Scale);
				parameters.Add("TABLETSPACING", tabletSpacing);
				parameters.Add("TABLETSHIFT", tabletShift);
				parameters.Add("XRIGHT", contour.Max.X);
				if (i < 2)
				{
					parameters.Add("UPRIGHT", contour[1].Y);
					parameters.Add("UPLEFT", contour[1].Y);
					parameters.Add("XLEFT", boundary.Min.X);
					parameters.Add("LOWRIGHT", boundary.Min.Y);
					parameters.Add("LOWLEFT", boundary.Min.Y);
				}
				else
				{
					parameters.Add("UPRIGHT", contour.Max.Y + tabletSpacing);
					parameters.Add("UPLEFT", contour.Max.Y + tabletSpacing);
					parameters.Add("XLEFT", contour.Min.X);
					parameters.Add("LOWRIGHT", boundary.Min.Y - tabletSpacing);
					parameters.Add("LOWLEFT", boundary.Min.Y - tabletSpacing);
				}
				if (i == 0)
				{
					section1Descriptions = rcadSystem.Rcad.DescriptionManager(parameters, viewName);
				}
				else if (i == 1)
				{
					section2Descriptions = rcadSystem.Rcad.DescriptionManager(parameters, viewName);
				}
				else
				{
					planDescriptions = rcadSystem.Rcad.DescriptionManager(parameters, viewName);
				}
			}
		}

		/// <summary>
		/// Numbers bar groups consecutively in a fixed order: main bars, stirrup, dowels, then the
		/// steel column. Example: starting at 1 with four main bars, a stirrup and two U-shaped
		/// dowels gives 1 to 4, 5, 6 and 7, and the method returns 8. Distribution descriptions
		/// come afterwards because they only read the numbers already stored.
		/// </summary>
		private int DescribeReinforcement(int position, ref SortedList positions)
		{
			position = DescribeMainBars(position, ref positions);
			position = DescribeStirrup(position, ref positions);
			position = DescribeDowelBars(position, ref positions);
			if (isSteelColumn && isCustomProduct)
			{
				position = DescribeSteelColumn(position, ref positions);
			}
			DescribeDowelDistributions(positions);
			DescribeDistributions(positions);
			return position;
		}

		/// <summary>
		/// Labels the steel profile's section in the plan, starting a quarter of the way across the
		/// top outline and one screen unit above it. It takes the next position number and stores
		/// it under STEELCOLUMN.
		/// </summary>
		private int DescribeSteelColumn(int position, ref SortedList positions)
		{
			if (steelProfile == null)
			{
				return position;
			}
			SortedList parameters = new SortedList();
			double distance = rcadSystem.Tool.OnScreenLen(screenUnit);
			parameters.Add("ID", (long)steelProfile.SectionId);
			parameters.Add("POSITIONCOUNT", true);
			parameters.Add("POSITIONNUMBER", position);
			positions.Add("STEELCOLUMN", position++);
			parameters.Add("PLACEMENT", ESide.TOP_LEFT);
			parameters.Add("STARTPOINT", new RCADPoint(topOutline.Min.X + 0.25 * topOutline.LenX, topOutline.Max.Y + distance));
			parameters.Add("LASTLENHAVE", true);
			parameters.Add("LASTLEN", 2.0 * distance);
			parameters.Add("BENDING", 0.5 * distance);
			parameters.Add("MINIMALDIST", rcadSystem.Pref.Convert(100.0, EUnit.MM, drawingUnit));
			parameters.Add("SPACE", rcadSystem.Pref.Convert(70.0, EUnit.MM, drawingUnit));
			parameters.Add("TEXTPOSITION", -1);
			planDescriptions.Create(EDescObj.STEELSECTION, parameters);
			return position;
		}

		/// <summary>
		/// Labels each main bar distribution in the plan with its position number. Bars drawn in
		/// SECTION_1 get a vertical distribution label along the plan boundary's left edge; bars 2
		/// and up are moved left by the manager's DISTRIBUTION distance plus a half-unit shift, and
		/// bars 0 and 1 have their end raised by the same amount when more than two bars exist.
		/// Bars in SECTION_2 get a view distribution label at the plan's max corner.
		/// </summary>
		private void DescribeMainBarDistributions(SortedList positions)
		{
			if (mainBarDistributions == null)
			{
				return;
			}
			SortedList parameters = new SortedList();
			double tabletShift = rcadSystem.Tool.OnScreenLen(0.5 * screenUnit);
			RCADBoundary boundary = rcadSystem.Tool.Boundary(rcadSystem.Trash.GetIdArrayOfArea("PLAN"));
			for (int i = 0; i < mainBarDistributions.Length; i++)
			{
				string viewName = rcadSystem.Trash.GetAreaName(mainBars[i].ID);
				parameters.Clear();
				parameters.Add("ID", mainBarDistributions[i].ID);
				parameters.Add("POSITIONCOUNT", true);
				parameters.Add("POSITIONNUMBER", (int)((i == 0) ? positions["BOTTOMDOWNBAR"] : ((i == 1) ? positions["BOTTOMUPBAR"] : ((i == 2) ? positions["TOPUPBAR"] : positions["TOPDOWNBAR"]))));
				parameters.Add("DIAMETERHAVE", true);
				parameters.Add("BARNUMHAVE", true);
				parameters.Add("STYLE", 0);
				if (viewName == "SECTION_1")
				{
					parameters.Add("STARTPOINT", boundary.Min);
					RCADPoint endPoint = new RCADPoint(boundary.Min + new RCADPoint(0.0, boundary.LenY, 0.0));
					if (i > 1)
					{
						parameters.Add("ENDPOINT", endPoint);
						parameters.Add("FORCESHIFT", true);
						parameters.Add("SHIFTVECTOR", new RCADVector(-planDescriptions.GetDist("DISTRIBUTION") - tabletShift, 0.0, 0.0));
					}
					else
					{
						if (mainBars.Length > 2)
						{
							endPoint += new RCADPoint(0.0, tabletShift + planDescriptions.GetDist("DISTRIBUTION"), 0.0);
						}
						parameters.Add("ENDPOINT", endPoint);
					}
					parameters.Add("PLACEMENT", ESide.TOP_LEFT);
					parameters.Add("TEXTPOSITION", -1);
					planDescriptions.Create(EDescObj.VERTICALDISTRIBUTION, parameters);
				}
				else
				{
					parameters.Add("STARTPOINT", boundary.Max);
					parameters.Add("PLACEMENT", ESide.TOP_RIGHT);
					parameters.Add("TEXTPOSITION", 3);
					planDescriptions.Create(EDescObj.VIEWDISTRIBUTION, parameters);
				}
			}
		}

		/// <summary>
		/// Labels only the SECTION_1 stirrup distribution, from the view's lower left corner to the
		/// section contour's max corner.
		/// </summary>
		private void DescribeStirrupDistribution(SortedList positions)
		{
			if (stirrupDistributions == null)
			{
				return;
			}
			SortedList parameters = new SortedList();
			RCADBoundary boundary = rcadSystem.Tool.Boundary(rcadSystem.Trash.GetIdArrayOfArea("SECTION_1"));
			parameters.Add("ID", stirrupDistributions[0].ID);
			parameters.Add("POSITIONCOUNT", true);
			parameters.Add("POSITIONNUMBER", (int)positions["STIRRUP"]);
			parameters.Add("DIAMETERHAVE", true);
			parameters.Add("BARNUMHAVE", true);
			parameters.Add("STARTPOINT", boundary.Min);
			parameters.Add("ENDPOINT", section1Contour.Max);
			parameters.Add("PLACEMENT", ESide.TOP_LEFT);
			parameters.Add("STYLE", 0);
			parameters.Add("TEXTPOSITION", -1);
			section1Descriptions.Create(EDescObj.VERTICALDISTRIBUTION, parameters);
		}

		private void DescribeDistributions(SortedList positions)
		{
			DescribeMainBarDistributions(positions);
			DescribeStirrupDistribution(positions);
		}

		/// <summary>
		/// Labels dowel point distributions in the plan. For U-shaped dowels, the loop always
		/// labels first the distribution whose centre lies further right, placing its label 20% of
		/// the footing width to the right of that centre; the other label goes 20% to the left.
		/// Hooked dowels point arrows at the bottom-side points and start the label to the right of
		/// the points. Index 0 reads the DOWEL_1 number, any other index the Dowel2 number.
		/// </summary>
		private void DescribeDowelDistributions(SortedList positions)
		{
			if (dowelPointDistributions == null)
			{
				return;
			}
			double distance = rcadSystem.Tool.OnScreenLen(screenUnit);
			RCADPoint firstCenter = null;
			RCADPoint secondCenter = null;
			bool inOrder = true;
			if (dowelParams.Layout == DowelLayoutKind.UShaped)
			{
				firstCenter = new RCADPoint(dowelPointDistributions[0].Points.Min.X + 0.5 * dowelPointDistributions[0].Points.LenX, dowelPointDistributions[0].Points.Min.Y + 0.5 * dowelPointDistributions[0].Points.LenY);
				secondCenter = new RCADPoint(dowelPointDistributions[1].Points.Min.X + 0.5 * dowelPointDistributions[1].Points.LenX, dowelPointDistributions[1].Points.Min.Y + 0.5 * dowelPointDistributions[1].Points.LenY);
				if (secondCenter.X > firstCenter.X)
				{
					inOrder = false;
				}
			}
			for (int i = 0; i < dowelPointDistributions.Length; i++)
			{
				int index = (dowelParams.Layout == DowelLayoutKind.UShaped) ? (inOrder ? i : (dowelPointDistributions.Length - 1 - i)) : i;
				SortedList parameters = new SortedList();
				parameters.Add("ID", dowelPointDistributions[index].ID);
				parameters.Add("PLACEMENT", ESide.BOTTOM_RIGHT);
				parameters.Add("BENDING", rcadSystem.Tool.OnScreenLen(screenUnit));
				if (dowelParams.Layout == DowelLayoutKind.UShaped)
				{
					RCADPoint center = (i == 0 && inOrder) || (i == 1 && !inOrder) ? firstCenter : secondCenter;
					parameters.Add("ARROWPOINTS", new int[2]
					{
						0,
						dowelPointDistributions[index].Points.Count - 1
					});
					parameters.Add("STARTPOINT", new RCADPoint(center.X + ((i == 0) ? 0.2 : (-0.2)) * footingOutline.LenX, footingOutline.Min.Y, footingOutline.Min.Z));
				}
				else
				{
					parameters.Add("ARROWPOINTS", dowelPointDistributions[index].Points.SideIdx(ESide.BOTTOM));
					parameters.Add("STARTPOINT", new RCADPoint(dowelPointDistributions[index].Points.Max.X + rcadSystem.Tool.OnScreenLen(3.0), footingOutline.Min.Y, footingOutline.Min.Z));
				}
				parameters.Add("POSITIONCOUNT", true);
				parameters.Add("POSITIONNUMBER", (int)((index == 0) ? positions["DOWEL_1"] : positions["DOWE_2"]));
				parameters.Add("TEXTPOSITION", 3);
				parameters.Add("DIAMETERHAVE", true);
				parameters.Add("BARNUMHAVE", true);
				parameters.Add("STYLE", 2);
				parameters.Add("ORIENTATION", EDescDirection.HORIZONTAL);
				parameters.Add("LASTLENHAVE", true);
				parameters.Add("LASTLEN", distance);
				planDescriptions.Create(EDescObj.POINTDISTRIBUTION, parameters);
			}
		}

		/// <summary>
		/// Labels dowel bars in their section at 5% along segment 0. U-shaped layouts label each
		/// bar; hooked layouts label only dowelBars[1], which lies in SECTION_1. The first bar's
		/// number is stored under DOWEL_1 and the second's under the Dowel2 key.
		/// </summary>
		private int DescribeDowelBars(int position, ref SortedList positions)
		{
			if (dowelBars == null)
			{
				return position;
			}
			for (int i = 0; i < ((dowelParams.Layout == DowelLayoutKind.UShaped) ? dowelBars.Length : 1); i++)
			{
				SortedList parameters = new SortedList();
				parameters.Add("PLACEMENT", ESide.TOP_RIGHT);
				parameters.Add("BENDING", rcadSystem.Tool.OnScreenLen(screenUnit));
				parameters.Add("POSITIONCOUNT", true);
				parameters.Add("TEXTPOSITION", 3);
				parameters.Add("DIAMETERHAVE", true);
				parameters.Add("BARNUMHAVE", true);
				parameters.Add("SEGMENTNUMBER", 0);
				parameters.Add("SEGMENTPOSITION", 0.05);
				int barIndex = (dowelParams.Layout == DowelLayoutKind.UShaped) ? i : 1;
				parameters.Add("ID", dowelBars[barIndex].ID);
				parameters.Add("POSITIONNUMBER", position);
				string viewName = rcadSystem.Trash.GetAreaName(dowelBars[barIndex].ID);
				if (viewName == "SECTION_1")
				{
					section1Descriptions.Create(EDescObj.BAR, parameters);
				}
				else
				{
					section2Descriptions.Create(EDescObj.BAR, parameters);
				}
				if (i == 0)
				{
					positions.Add("DOWEL_1", position++);
				}
				else
				{
					positions.Add("DOWE_2", position++);
				}
				parameters.Remove("ID");
				parameters.Remove("POSITIONNUMBER");
			}
			return position;
		}

		/// <summary>
		/// Labels the stirrup in the plan, as a round bar at 60 for a circular column or at 65%
		/// along segment 0 otherwise, and stores its number under STIRRUP.
		/// </summary>
		private int DescribeStirrup(int position, ref SortedList positions)
		{
			if (stirrup == null)
			{
				return position;
			}
			SortedList parameters = new SortedList();
			parameters.Add("ID", stirrup.ID);
			parameters.Add("PLACEMENT", ESide.TOP_RIGHT);
			parameters.Add("BENDING", rcadSystem.Tool.OnScreenLen(screenUnit));
			parameters.Add("POSITIONCOUNT", true);
			parameters.Add("POSITIONNUMBER", position);
			parameters.Add("TEXTPOSITION", 3);
			parameters.Add("DIAMETERHAVE", true);
			parameters.Add("BARNUMHAVE", true);
			if (geometry.Column_Type == GeometryShape.Circular)
			{
				parameters.Add("ANGLE", 60);
				planDescriptions.Create(EDescObj.ROUNDBAR, parameters);
			}
			else
			{
				parameters.Add("SEGMENTNUMBER", 0);
				parameters.Add("SEGMENTPOSITION", 0.65);
				planDescriptions.Create(EDescObj.BAR, parameters);
			}
			positions.Add("STIRRUP", position++);
			return position;
		}

		/// <summary>
		/// Labels each main bar in its own section and stores its number by index: 0 BOTTOMDOWNBAR,
		/// 1 BOTTOMUPBAR, 2 TOPUPBAR, and any later index TOPDOWNBAR. Bars 0 and 1 are labelled at
		/// 15% along segment 0 with placement value 4, later bars at 85% with value 2. The bar
		/// count comes from the matching point distribution.
		/// </summary>
		private int DescribeMainBars(int position, ref SortedList positions)
		{
			if (mainBars == null)
			{
				return position;
			}
			SortedList parameters = new SortedList();
			double distance = rcadSystem.Tool.OnScreenLen(screenUnit);
			for (int i = 0; i < mainBars.Length; i++)
			{
				string viewName = rcadSystem.Trash.GetAreaName(mainBars[i].ID);
				parameters.Clear();
				parameters.Add("ID", mainBars[i].ID);
				parameters.Add("SEGMENTNUMBER", 0);
				parameters.Add("SEGMENTPOSITION", (i < 2) ? 0.15 : 0.85);
				ESide placement = (ESide)((i < 2) ? 4 : 2);
				parameters.Add("PLACEMENT", placement);
				parameters.Add("BENDING", distance);
				RCADDescriptionManager.SetCommonParam(ref parameters, true, position, RCADDescriptionManager.TablePosition(placement), true, true, mainBarPointDistributions[i].Points.Count, true, false, 0.0, true);
				if (viewName == "SECTION_1")
				{
					section1Descriptions.Create(EDescObj.BAR, parameters);
				}
				else
				{
					section2Descriptions.Create(EDescObj.BAR, parameters);
				}
				if (i == 0)
				{
					positions.Add("BOTTOMDOWNBAR", position++);
				}
				else if (i == 1)
				{
					positions.Add("BOTTOMUPBAR", position++);
				}
				else if (i == 2)
				{
					positions.Add("TOPUPBAR", position++);
				}
				else
				{
					positions.Add("TOPDOWNBAR", position++);
				}
			}
			return position;
		}

		/// <summary>
		/// Adds vertical dimensions on the right of each section and of the plan. The section chain
		/// starts at contour index Count/2, plus one for a steel column. Example: a stepped footing
		/// with a rectangular concrete column has 12 points, so index 6 is the bottom right corner,
		/// 7 the edge top and 6 + 3 = 9 the top outline's corner. Sloped footings reach the top
		/// corner with a step of 2.
		/// </summary>
		private void DrawViewDimensions()
		{
			SortedList parameters = new SortedList();
			RCADVector vector = new RCADVector(new RCADPoint(section1Contour.Max.X, section1Contour.Min.Y, section1Contour.Min.Z), section1Contour.Max);
			parameters.Add("VECTOR", vector);
			RCADDimension dimension = rcadSystem.Acad.Dimension(parameters, "SECTION_1");
			int start = section1Contour.Count / 2 + (isSteelColumn ? 1 : 0);
			int step = (geometry.Footing_Type == ExtrusionKind.Sloped) ? 2 : 3;
			// The three-point chain is drawn only when both parts are longer than 0.5 drawing
			// units; the overall dimension from the start to the top point is always drawn.
			if (section1Contour[start + 1].Y - section1Contour[start].Y > 0.5 && section1Contour[start + step].Y - section1Contour[start + 1].Y > 0.5)
			{
				dimension.Add(section1Contour[start]);
				dimension.Add(section1Contour[start + 1]);
				dimension.Add(section1Contour[start + step]);
				dimension.Add(EDimCtrl.NEWLINE);
			}
			dimension.Add(section1Contour[start]);
			dimension.Add(section1Contour[start + step]);
			dimension.DrawEntities();
			parameters.Clear();
			vector = new RCADVector(new RCADPoint(section2Contour.Max.X, section2Contour.Min.Y, section2Contour.Min.Z), section2Contour.Max);
			parameters.Add("VECTOR", vector);
			dimension = rcadSystem.Acad.Dimension(parameters, "SECTION_2");
			start = section2Contour.Count / 2 + (isSteelColumn ? 1 : 0);
			if (section2Contour[start + 1].Y - section2Contour[start].Y > 0.5 && section2Contour[start + step].Y - section2Contour[start + 1].Y > 0.5)
			{
				dimension.Add(section2Contour[start]);
				dimension.Add(section2Contour[start + 1]);
				dimension.Add(section2Contour[start + step]);
				dimension.Add(EDimCtrl.NEWLINE);
			}
			dimension.Add(section2Contour[start]);
			dimension.Add(section2Contour[start + step]);
			dimension.DrawEntities();
			parameters.Clear();
			RCADBoundary boundary = rcadSystem.Tool.Boundary(rcadSystem.Trash.GetIdArrayOfArea("PLAN"));
			vector = new RCADVector(new RCADPoint(boundary.Max.X, boundary.Min.Y, boundary.Min.Z), boundary.Max);
			parameters.Add("VECTOR", vector);
			dimension = rcadSystem.Acad.Dimension(parameters, "PLAN");
			// The custom product adds chains from the footing's min corner to the column's and to
			// the top outline's Y limits before the overall footing dimension.
			if (isCustomProduct)
			{
				if (geometry.Column_Type == GeometryShape.Rectangular)
				{
					dimension.Add(footingOutline.Min);
					dimension.Add(columnOutline.Min);
					dimension.Add(columnOutline.Max);
					dimension.Add(EDimCtrl.NEWLINE);
				}
				else if (geometry.Column_Type == GeometryShape.Circular)
				{
					dimension.Add(footingOutline.Min);
					dimension.Add(columnOutline[0] - new RCADPoint(0.0, columnRadius, 0.0));
					dimension.Add(columnOutline[0] + new RCADPoint(0.0, columnRadius, 0.0));
					dimension.Add(EDimCtrl.NEWLINE);
				}
				dimension.Add(footingOutline.Min);
				dimension.Add(topOutline.Min);
				dimension.Add(topOutline.Max);
				dimension.Add(EDimCtrl.NEWLINE);
			}
			dimension.Add(footingOutline.Min);
			dimension.Add(footingOutline.Max);
			dimension.DrawEntities();
			// Stored for DrawAxes, which ends the horizontal plan axis beyond this dimension.
			planDimensionRight = dimension.GetBoundary().Max.X;
		}

		/// <summary>
		/// Adds horizontal dimensions along the plan's bottom edge: in the custom product, chains
		/// across the column and across the top outline to the footing's max X, then the overall
		/// footing width.
		/// </summary>
		private void DrawPlanDimensions()
		{
			SortedList parameters = new SortedList();
			RCADBoundary boundary = rcadSystem.Tool.Boundary(rcadSystem.Trash.GetIdArrayOfArea("PLAN"));
			RCADVector vector = new RCADVector(boundary.Min, new RCADPoint(boundary.Max.X, boundary.Min.Y, boundary.Min.Z));
			parameters.Add("VECTOR", vector);
			RCADDimension dimension = rcadSystem.Acad.Dimension(parameters, "PLAN");
			if (isCustomProduct)
			{
				if (geometry.Column_Type == GeometryShape.Rectangular)
				{
					dimension.Add(columnOutline.Min);
					dimension.Add(columnOutline.Max);
					dimension.Add(footingOutline.Max);
					dimension.Add(EDimCtrl.NEWLINE);
				}
				else if (geometry.Column_Type == GeometryShape.Circular)
				{
					dimension.Add(columnOutline[0] - new RCADPoint(columnRadius, 0.0, 0.0));
					dimension.Add(columnOutline[0] + new RCADPoint(columnRadius, 0.0, 0.0));
					dimension.Add(footingOutline.Max);
					dimension.Add(EDimCtrl.NEWLINE);
				}
				dimension.Add(topOutline.Min);
				dimension.Add(topOutline.Max);
				dimension.Add(footingOutline.Max);
				dimension.Add(EDimCtrl.NEWLINE);
			}
			dimension.Add(footingOutline.Min);
			dimension.Add(footingOutline.Max);
			dimension.DrawEntities();
		}

		/// <summary>
		/// Writes the title above section 1, centred on its formwork: up to three lines for the
		/// element name, the position and the quantity, each skipped when empty or not positive. If
		/// building the prefixed lines throws, the same lines are rebuilt without the RCADTXT
		/// prefixes.
		/// </summary>
		private void DrawTitle(string elementName, double spacing)
		{
			ArrayList lines = new ArrayList();
			try
			{
				if (elementName.Length > 0)
				{
					lines.Add(elementName);
				}
				if (drawingData.Position.Length > 0)
				{
					lines.Add(RCADTXT.INFPosition + drawingData.Position);
				}
				if (drawingData.ElementQuantity > 0)
				{
					lines.Add(RCADTXT.INFElemNum + drawingData.ElementQuantity);
				}
			}
			catch
			{
				lines.Clear();
				if (elementName.Length > 0)
				{
					lines.Add(elementName);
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
			RCADBoundary boundary = rcadSystem.Tool.Boundary(rcadSystem.Trash.GetIdArrayOfArea("SECTION_1"));
			// Placed 37.5 plus spacing above the section 1 area's current top edge; the text size
			// scales with the preference's ScaleFactor.
			RCADPoint point = new RCADPoint(section1Formwork.GetBoundary().Min.X + 0.5 * section1Formwork.GetWidth(), boundary.Max.Y + 37.5 + spacing, boundary.Max.Z);
			SortedList parameters = new SortedList();
			parameters.Add("TEXT", (string[])lines.ToArray(typeof(string)));
			parameters.Add("POINT", point);
			parameters.Add("SIZE", 75.0 * rcadSystem.Pref.ScaleFactor);
			parameters.Add("FONT", "Arial");
			parameters.Add("COLOR", ESelrozoAcadColor.SELROZO_RED);
			titleText = rcadSystem.Acad.Text(parameters, "SECTION_1");
			titleText.DrawEntities();
		}

		/// <summary>
		/// Places the bar table at the given point. With a registered element (non-zero ID) the
		/// type is raw value 31, or 32 for a steel column in the custom product; otherwise it is
		/// 26. If the type is ERnfTable.BAR it gets the text range, for example first 1 and last 8
		/// give "1-8"; if it is BAR_ELEMENT it gets the element ID.
		/// </summary>
		private void CreateTable(RCADPoint point, int firstPosition, int lastPosition, int elementId)
		{
			SortedList parameters = new SortedList();
			parameters.Add("POINT", point);
			ERnfTable tableType = (ERnfTable)((drawingData.AddElem && elementId != 0) ? ((isSteelColumn && isCustomProduct) ? 32 : 31) : 26);
			parameters.Add("TYPE", tableType);
			parameters.Add("REFRESH", !rcadSystem.Pref.RBCR.LocalTable);
			if (tableType == ERnfTable.BAR)
			{
				parameters.Add("RANGE", firstPosition + "-" + lastPosition);
			}
			else if (tableType == ERnfTable.BAR_ELEMENT && elementId != 0)
			{
				parameters.Add("OBJECTS", new long[1]
				{
					elementId
				});
			}
			table = rcadSystem.Rcad.Table(parameters);
			table.DrawEntity();
		}

		/// <summary>
		/// Moves section 2 so its left edge lies spacing to the right of section 1's right edge,
		/// and moves the plan so its top lies spacing below section 1's bottom. Example: section 1
		/// right at 5000, section 2 left at 5200 and spacing 100 give a move of −100. The table
		/// point takes X from the larger of the plan's right edge plus spacing and section 2's left
		/// edge, and Y from the plan's top.
		/// </summary>
		private void ArrangeViews(double spacing, out RCADPoint tablePoint)
		{
			tablePoint = new RCADPoint();
			RCADBoundary section1Bounds = rcadSystem.Tool.Boundary(rcadSystem.Trash.GetIdArrayOfArea("SECTION_1"));
			long[] objects = rcadSystem.Trash.GetIdArrayOfArea("SECTION_2");
			RCADBoundary bounds = rcadSystem.Tool.Boundary(objects);
			RCADVector move = new RCADVector(section1Bounds.Max.X - bounds.Min.X + spacing, 0.0, 0.0);
			rcadSystem.Tool.MoveObject(objects, move);
			RCADBoundary section2Bounds = rcadSystem.Tool.Boundary(objects);
			objects = rcadSystem.Trash.GetIdArrayOfArea("PLAN");
			bounds = rcadSystem.Tool.Boundary(objects);
			move = new RCADVector(0.0, section1Bounds.Min.Y - bounds.Max.Y - spacing, 0.0);
			rcadSystem.Tool.MoveObject(objects, move);
			// From here section1Bounds holds the moved plan's boundary, not section 1's.
			section1Bounds = rcadSystem.Tool.Boundary(objects);
			tablePoint.Set(Math.Max(section1Bounds.Max.X + spacing, section2Bounds.Min.X), section1Bounds.Max.Y, section1Bounds.Max.Z);
		}

		/// <summary>
		/// Creates a named element with the drawing's quantity. A returned ID of 0 is passed back
		/// unchanged, without grouping or members, so CreateTable then picks the table type without
		/// an element. Otherwise the element is grouped and every object id from Trash is added to
		/// it.
		/// </summary>
		private int RegisterElement(string elementName)
		{
			int elementId = rcadSystem.Tool.engine.CreateNamedElement(elementName, drawingData.ElementQuantity);
			if (elementId == 0)
			{
				return elementId;
			}
			rcadSystem.Tool.engine.CreateGroupFromElements(new int[1]
			{
				elementId
			});
			rcadSystem.Tool.engine.AddMembers(elementId, rcadSystem.Trash.GetAllIds());
			return elementId;
		}
	}
}
