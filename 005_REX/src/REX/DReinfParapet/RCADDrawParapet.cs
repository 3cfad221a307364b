using System;
using System.Collections;
using System.Collections.Generic;

using Autodesk.REX.Common;
using Conversions;
using DrasaRex;
using Rcad.Common;
using Rcad.Common.Acad;
using Rcad.Common.Reinforcement;
using REX.Common;
using REX.Drawing;
using aj;
using omoPmDrqnjjwLv7VyfO;
using Wg8cJ0xv9UdB89QPjlN;
using XC58NfrctA3kQd6Tq5B;

namespace REX.DReinfParapet
{
	/// <summary>
	/// Generate drawing of parapet bar reinforcement.
	/// </summary>
	public class RCADDrawParapet
	{
		/* Struct */
		/// <summary>
		/// Drawing areas.
		/// </summary>
		public struct AREA
		{
			/// <summary> Main drawing area . </summary>
			public const string PLAN = "PLAN";
		};

		/// <summary>
		/// Input parameters.
		/// </summary>
		public struct PAR
		{
			/// <summary> Parapet reinforcement geometry parameters. </summary>
			public const string RNF_PARAPET_GEOM_PARAM		= "GEOMPARAM";
			/// <summary> Parapet steel element parameters. </summary>
			public const string RNF_PARAPET_STEEL_ELEM_PARAM		= "STEELPARAM";
			/// <summary> Parapet reinforcement data. </summary>
			public const string RNF_PARAPET_REINFORCEMENT	= "REINFOBJ";
			/// <summary> Drawing properties. </summary>
			public const string RCAD_DRAWING_DATA			= "DRAWINGDATA";
			/// <summary> Bar type database. </summary>
			public const string RCAD_DB_BAR_ARR				= "BARDBASE";
		};

		/* Variables */
		/// <summary> Total step number. </summary>
		private const int Numsteps = 5;
		/// <summary> RCAD system object. </summary>
		private RCADSystem system;
		/// <summary> Progress indicator. </summary>
		private IREXProgress progress;
		/// <summary> Drawing data. </summary>
		private RCADDrawingData drawdata;
		/// <summary> Database type array. </summary>
		private RCAD_DB_Bar[] barbase;
		/// <summary> Length unit (projection/text). </summary>
		private EUnit unit;
		/// <summary> Unit for draft (always mm). </summary>
		private EUnit draftunit;

		/// <summary> Window arch element to descript reinforcement. </summary>
		RCADRnfTable table;
		/// <summary> Text element to descript plank. </summary>
		RCADText PlankText;
		/// <summary> Description manager to descript stirrups. </summary>
		RCADDescriptionManager dm;
		/// <summary> Text shift index on screen. </summary>
		private double dmTabletSpacing;
		/// <summary> Text shift value on screen. </summary>
		private double dmTabletShift;
		/// <summary> Text distance from element on screen. </summary>
		private double dmTxtDistance;
		/// <summary> Base description distance on screen. </summary>
		private double dmBaseDist;
		/// <summary> Distance of stirrup reinforcement text position. </summary>
		private double dmDist;

		/// <summary> Type of parapet. </summary>
		private GeometryParams parapetData;
		/// <summary> Parapet element reinforcement. </summary>
		private ConversionData parapetRnf;
		/// <summary> Parapet element steel items data. </summary>
		private SteelParams steelData;

		/// <summary> Idealized parapet polyline origo. </summary>
		private RCADPoint parap0;
		/// <summary> Vector from origo to lower left idealized parapet polyline. </summary>
		private RCADVector vec;
		/// <summary> Parapet polyline. </summary>
		private RCADPointArray ppts;
		/// <summary> Parapet formwork element. </summary>
		private RCADFormwork formwork;

		/// <summary> Parapet bar handles. </summary>
		private RCADRnfStir[] rnfStirrups;
		/// <summary> Position numbers. </summary>
		private int[] posnums;

		/// <summary> Parapet distribution point. </summary>
		private RCADRnfDistrPtFree[] rnfDistrPts;

		private int steelelemnum;

		/// <summary>
		/// Creator.
		/// </summary>
		/// <param name="sys">RCAD system object.</param>
		/// <param name="listpar">Input parameters.</param>
		/// <param name="unit">Length unit (projection/text).</param>
		/// <param name="massunit">Unit of mass.</param>
		/// <param name="ext">REX extension object.</param>
		public RCADDrawParapet(RCADSystem sys, SortedList listpar, EUnit unit, EUnit massunit, REXExtensionObject ext)
		{
			system = sys;
			this.unit = unit;
			this.draftunit = EUnit.MM;
			// User level unit is mm.
			system.Pref.Unit.User = this.draftunit;
			// RCAD database's unit is rebars's internal unit: 'unit'
			system.Database.GetStore().Unit = unit;
			system.Database.GetStore().MassUnit = massunit;
			// get parameters
			this.parapetData = (GeometryParams) listpar[ PAR.RNF_PARAPET_GEOM_PARAM];
			this.steelData = (SteelParams) listpar[ PAR.RNF_PARAPET_STEEL_ELEM_PARAM];
			this.parapetRnf = (ConversionData) listpar[ PAR.RNF_PARAPET_REINFORCEMENT];
			this.drawdata = (RCADDrawingData) listpar[ PAR.RCAD_DRAWING_DATA];
			this.barbase = (RCAD_DB_Bar[]) listpar[ PAR.RCAD_DB_BAR_ARR];

			SetProgressSteps(ext.ThisExtension.System.SystemBase.Tools.Prograss);
		}

		/// <summary>
		/// Set progress indicator.
		/// </summary>
		/// <param name="a">Progress indication object.</param>
		private void SetProgressSteps(IREXProgress a)
		{
			// The seven steps that always run: 1, 4, 6, 9, 11, 10 and 12. Steps 13 and 14 are
			// added only when pulled bars or the element are drawn, so the count matches the calls
			// made by Draw.
			int secondnum = 7;
			progress = a;
			if (drawdata.AddElem)
				secondnum++;
			if (drawdata.DrawPulledBars)
				secondnum++;
			progress.Steps = secondnum;
		}

		/// <summary>
		/// Send progress indicator.
		/// </summary>
		/// <param name="stepnum">Progress indicator value.</param>
		public void ProgressStep(int stepnum)
		{
			try
			{
				switch (stepnum)
				{
					case 1 : progress.Step(Rcad.Common.RCADTXT.STEPFormwork);
						break;
					case 2 : progress.Step(Rcad.Common.RCADTXT.STEPArrange);
						break;
					case 3 : progress.Step(Rcad.Common.RCADTXT.STEPElement);
						break;
					case 4 : progress.Step(Rcad.Common.RCADTXT.STEPBarMain);
						break;
					case 5 : progress.Step(Rcad.Common.RCADTXT.STEPDistributionMain);
						break;
					case 6 : progress.Step(Rcad.Common.RCADTXT.STEPStirrups);
						break;
					case 7 : progress.Step(Rcad.Common.RCADTXT.STEPOnScreenPosition);
						break;
					case 8 : progress.Step(Rcad.Common.RCADTXT.STEPDistributionStirrups);
						break;
					case 9 : progress.Step(Rcad.Common.RCADTXT.STEPDescriptions);
						break;
					case 10 : progress.Step(Rcad.Common.RCADTXT.STEPTable);
						break;
					case 11 : progress.Step(Rcad.Common.RCADTXT.STEPTable);
						break;
					case 12 : progress.Step(Rcad.Common.RCADTXT.STEPArrange);
						break;
					case 13 : progress.Step(Rcad.Common.RCADTXT.STEPPulledBars);
						break;
					case 14 : progress.Step(Rcad.Common.RCADTXT.INFElemNum);
						break;
				}
			}
			catch
			{
				progress.Step("Resources error!");
			}
		}

		/// <summary>
		/// Drawing command.
		/// </summary>
		public void Draw()
		{
			//====== Get and refresh database ======
			this.system.Database.GetStore().SetBarList(this.barbase);

			//====== Compute initial parameters
			// Multiply handle number to make each part's handle range different from the other parts
			this.system.Rcad.PositionMultiplier = System.Math.Max(drawdata.ElementQuantity,1);

			// Read before any bar is drawn so the table range and the description numbers start at
			// the first bar of this drawing.
			int firstbarposnum = this.system.Rcad.GetPositionNumber();

			this.dmTxtDistance = this.system.Tool.OnScreenLen(5.0d);
			//====== 1, Construct parameters ======
			ProgressStep(1);
			InitConstructParams();
			this.system.Tool.ZoomCurrent();

			//====== 4, Draw stirrups ======
			ProgressStep(4);
			DrawRnfStirrups();
			//====== 6, Draw distribution points ======
			ProgressStep(6);
			DrawRnfDistrPts();
			// Must run after stirrups and distribution points are drawn: the manager is set up
			// from the boundary of everything already in the PLAN area.
			InitRnfBarDescriptions();

			//====== 9, Drawing descriptions ======
			ProgressStep(9);
			// Fills posnums, which DrawPulledBarRefLine needs, so descriptions must precede the
			// pulled bars.
			int lastbarposnum = DrawRnfBarDescriptions(firstbarposnum);

			//====== 13, Draw pull bar reference line ======
			if (this.drawdata.DrawPulledBars)
			{
				ProgressStep(13);
				double len = 2.0 * this.dmTxtDistance;
				DrawPulledBarRefLine(len);
			}

			//====== Drawing text ======
			double elemtxty1 = 3.0 * this.dmTxtDistance;

			string txt = this.drawdata.ElementName;
			if (this.drawdata.AddElem)
				txt = this.system.Tool.engine.MakeUniqueName(txt);

			// Drawn before the table so its text is part of the boundary DrawOtherTableP0
			// measures; the table is then placed below all of it.
			DrawingText(txt, elemtxty1);

			//====== 14, Draw element ======
			int reinfid = 0;
			if (this.drawdata.AddElem)
			{
				ProgressStep(14);
				reinfid = DrawElement( txt);
			}

			//====== 11, Draw table ======
			ProgressStep(11);
			RCADPoint p0;
			// Table origin sits at the left formwork edge, five text distances below the lowest
			// drawn object.
			DrawOtherTableP0(5d * this.dmTxtDistance, out p0);

			//====== 10, Draw reinforcement table ======
			ProgressStep(10);
			DrawTable( p0, firstbarposnum, lastbarposnum, reinfid);

			//====== 12, Closing drawing (hide progress indicator) ======
			ProgressStep(12);
			progress.Hide();
		}

		/// <summary>
		/// Initial parameters.
		/// </summary>
		private void InitConstructParams()
		{
			ConstructParams();
		}

		#region CONSTRUCT
		/// <summary>
		/// Construct parapet polyline.
		/// </summary>
		private void ConstructParams()
		{
			// parap origo
			this.parap0 = new RCADPoint(0.0d, 0.0d, 0d);
			// parapet polygon
			RCADPointArray polypts = new RCADPointArray( this.system.Pref.Convert( this.parapetData.Outline, this.unit, this.draftunit));
			polypts.Z = 0.0d;
			// Vector moving the polygon's minimum corner to the origin. The same shift is applied
			// to stirrups and distribution points so all geometry stays aligned.
			this.vec = new RCADVector( polypts.Min, this.parap0); 
			polypts.AddVal( this.vec.ToPoint());

			this.ppts = new RCADPointArray( polypts);

			// formwork
			this.formwork = new RCADFormwork( this.system, RCADDrawParapet.AREA.PLAN);
			this.formwork.AddPolyline( polypts);

			// zigzag shift
			RCADVector shiftvec = new RCADVector( polypts[0], polypts[polypts.Count - 1]);
			double shiftval = this.system.Tool.OnScreenLen( 1.0d);

			polypts = new RCADPointArray();
			polypts.Add( shiftvec.Start - shiftval*shiftvec.Unitary);
			polypts.Add( shiftvec.End + shiftval*shiftvec.Unitary);
			this.formwork.AddZigZag( polypts, 2d*shiftval);
			this.formwork.DrawEntities();
		}
		#endregion

		#region Draw
		/// <summary>
		/// Draw individual stirrups.
		/// </summary>
		private void DrawRnfStirrups()
		{
			// Without stirrups rnfStirrups stays null, and descriptions and pulled bars skip them.
			if (this.parapetRnf.Terms == null)
				return;

			this.rnfStirrups = new RCADRnfStir[this.parapetRnf.Terms.Length];

			for ( int i=0; i<this.rnfStirrups.Length; i++)
			{
				StirrupInfo stir = this.parapetRnf.Terms[i];

				int typenum = stir.BarType;

				// polygon
				RCADPointArray pts = new RCADPointArray( this.system.Pref.Convert( stir.Points, this.unit, this.draftunit));
				pts.Z = 0.0d;
				pts.AddVal( this.vec.ToPoint());

				SortedList parList = new SortedList();
				// Bar database diameters are stored in mm, whatever the project unit.
				double diam = this.system.Pref.Convert( this.barbase[typenum].Diameter, EUnit.MM, this.draftunit);
				double spac = this.system.Pref.Convert( stir.Spacing, this.unit, this.draftunit);
				parList.Add( "DIAMETER", diam);
				parList.Add( "COVER", 0.0d);
				parList.Add( "ONAXIS", true);
				parList.Add( "STEEL", this.barbase[typenum].Steel);
				parList.Add( "HOOKANGLES", new int[2]{stir.StartHook, stir.EndHook});
				parList.Add( "POINTS", pts);

				this.rnfStirrups[i] = this.system.Rcad.Stirrup(parList, RCADDrawParapet.AREA.PLAN);
				this.rnfStirrups[i].DrawEntity();
			}
		}
		/// <summary>
		/// Draw distribution points.
		/// </summary>
		private void DrawRnfDistrPts()
		{
			// Only one free point distribution is built; the bar type of the first unit applies to
			// every point.
			if (this.parapetRnf.Units == null)
				return;

			this.rnfDistrPts = new RCADRnfDistrPtFree[1];

			int typenum = this.parapetRnf.Units[0].BarType;

			// polygon
			double diam = this.system.Pref.Convert( this.barbase[typenum].Diameter, EUnit.MM, this.draftunit);
			RCADPointArray pts = new RCADPointArray();

			double l = this.system.Pref.Convert( this.parapetRnf.Offset, this.unit, this.draftunit);
			for ( int i=0; i<this.parapetRnf.Units.Length; i++)
			{
				DistributionInfo aa = this.parapetRnf.Units[i];

				RCADPointArray addpts = new RCADPointArray( this.system.Pref.Convert( aa.Points, this.unit, this.draftunit));

				double sep = this.system.Pref.Convert( aa.Diameter, this.unit, this.draftunit);
				// Moves each point along its normal by half the gap between the drawn point
				// diameter and the real bar diameter, so the drawn circle keeps to the same face.
				// Only the first point of each unit is used.
				double shiftval = 0.5d * (this.system.Rcad.RealPtDiameter( sep) - sep);
				RCADVector nvec =new RCADVector( aa.Normal);

				addpts.AddVal( shiftval * nvec.ToPoint());
				pts.Add( addpts[0]);
			}

			pts.Z = 0.0d;
			pts.AddVal( this.vec.ToPoint());

			SortedList parList = new SortedList();
			parList.Add( "POINTS", pts);
			parList.Add( "DIAMETER", diam);
			parList.Add( "LENGTH", l);
			parList.Add( "STEEL", this.barbase[typenum].Steel);

			this.rnfDistrPts[0] = this.system.Rcad.PointDistrFree(parList, RCADDrawParapet.AREA.PLAN);
			this.rnfDistrPts[0].DrawEntity();
		}
		#endregion

		#region REINFORCEMENT DESCRIPTION

		/// <summary>
		/// Draw pulled bar reference line.
		/// </summary>
		/// <param name="len">Vertical length of dimension line.</param>
		private void DrawPulledBarRefLine(double len)
		{
			this.system.Trash.GetIdArrayOfArea("PLAN");
			// Pulled bars are laid out from the bottom of the whole drawing.
			RCADBoundary bound = this.system.Tool.Boundary( this.system.Trash.GetIdArrayOfArea("PLAN"));

			if ( this.rnfStirrups != null)
			{
				// Runs from the last stirrup to the first. Each pulled bar's boundary becomes the
				// border for the next one, so they stack without overlapping.
				for (int i=this.rnfStirrups.Length-1; i>=0; i--)
				{
					SortedList parList = new SortedList();
					int id = (int)this.rnfStirrups[i].ID;
					parList.Add( "ID", id);
					parList.Add( "POSITION", (int)posnums[i]);
					parList.Add( "DESCSIDE", ESide.BOTTOM);
					parList.Add( "BYSIDE", true);
					parList.Add( "PULLSIDE", ESide.LEFT);
					parList.Add( "DISTANCE", len);
					parList.Add( "BORDER", bound);
					parList.Add( "HAVENUMBER", true);

					RCADRnfPullBar pull = this.system.Rcad.PullBar(parList, "PLAN");
					pull.DrawEntity();

					bound = new RCADBoundary( pull.GetBoundary().Min, pull.GetBoundary().Max);
				}
			}
		}
		
		/// <summary>
		/// Drawing description with text.
		/// </summary>
		/// <param name="txt">Text to print.</param>
		/// <param name="dist">Put rebar texts higher by this value.</param>
		private void DrawingText(string txt, double dist)
		{
			// reinforcement text
			System.Collections.ArrayList txtlist = new System.Collections.ArrayList();
			try
			{
				if (txt.Length > 0)
					txtlist.Add(txt);
				if (this.drawdata.Position.Length > 0)
					txtlist.Add(RCADTXT.INFPosition + this.drawdata.Position);
				if (this.drawdata.ElementQuantity > 0)
					txtlist.Add(RCADTXT.INFObjNumCol + this.drawdata.ElementQuantity.ToString());
			}
			catch
			{
				txtlist.Clear();
				if (txt.Length > 0)
					txtlist.Add(txt);
				if (this.drawdata.Position.Length > 0)
					txtlist.Add(this.drawdata.Position);
				if (this.drawdata.ElementQuantity > 0)
					txtlist.Add(this.drawdata.ElementQuantity.ToString());
			}

			RCADBoundary formbound = this.system.Tool.Boundary(this.system.Trash.GetIdArrayOfArea("PLAN"));
			// Text centred above the formwork width, 37.5 drawing units plus dist above the
			// highest drawn object.
			RCADPoint p = new RCADPoint(formwork.GetBoundary().Min.X + 0.5d*formwork.GetWidth(), formbound.Max.Y + 37.5d + dist, formbound.Max.Z);

			SortedList parList = new SortedList();
			parList.Add("TEXT", (string[])txtlist.ToArray(typeof(string)));
			parList.Add("POINT", p);
			parList.Add("SIZE", 75d * this.system.Pref.ScaleFactor);
			parList.Add("FONT", "Arial");
			parList.Add("COLOR", ESelrozoAcadColor.selrozoRed);
			this.PlankText = this.system.Acad.Text(parList, "PLAN");
			this.PlankText.DrawEntities();
		}
		

		/// <summary>
		/// Set up description manager.
		/// </summary>
		private void InitRnfBarDescriptions()
		{
			RCADPointArray p1 = new RCADPointArray();

			this.dmTabletSpacing = this.system.Tool.OnScreenLen( 5.0d);
			this.dmTabletShift = this.system.Tool.OnScreenLen( 10.0d);
			this.dmBaseDist = this.system.Tool.OnScreenLen( 5.0d);

			SortedList description = new SortedList();
			string HHKF = "PLAN";
			RCADBoundary b = this.system.Tool.Boundary( this.system.Trash.GetIdArrayOfArea( HHKF));

			// The upper and lower limits both receive Min.Y and Max.Y in crossed order; they are
			// passed to the manager as given.
			description.Add("XRIGHT", b.Max.X);
			description.Add("UPRIGHT", b.Min.Y);
			description.Add("UPLEFT", b.Max.Y);
			description.Add("XLEFT", b.Min.X);
			description.Add("LOWRIGHT", b.Min.Y);
			description.Add("LOWLEFT", b.Max.Y);
			description.Add("SCALE", this.system.Pref.Scale);
			description.Add("TABLETSPACING", this.dmTabletSpacing);
			description.Add("TABLETSHIFT", this.dmTabletShift);


			dm = this.system.Rcad.DescriptionManager(description, HHKF);
			this.dmDist = dm.GetDist( "DISTRIBUTION");
		}

		/// <summary>
		/// Draw rebar descriptions.
		/// </summary>
		/// <param name="firstbarposnum">Handle number of first drawn rebar.</param>
		/// <returns>Handle number of last drawn rebar.</returns>
		private int DrawRnfBarDescriptions(int firstbarposnum)
		{
			// draw descriptions
			double hh = this.system.Tool.OnScreenLen( 5.0d);
			int hh2 = firstbarposnum;

			if (this.rnfStirrups != null)
			{	
				System.Collections.Generic.SortedList<double, long> descYCoornID = new System.Collections.Generic.SortedList<double, long>();

				System.Collections.Generic.SortedList<long, int> numsegments = new System.Collections.Generic.SortedList<long, int>();
				System.Collections.Generic.SortedList<long, double> segpositions = new System.Collections.Generic.SortedList<long, double>();
				System.Collections.Generic.SortedList<long, int> descposes = new System.Collections.Generic.SortedList<long, int>();
				System.Collections.Generic.SortedList<long, ESide> placement = new System.Collections.Generic.SortedList<long, ESide>();

				// One more slot than the stirrup count; only the first Length entries are filled.
				this.posnums = new int[this.rnfStirrups.Length+1];

				int i = 0;
				for ( i=0; i<this.rnfStirrups.Length; i++)
				{
					long id = this.rnfStirrups[i].ID;

					// Fraction along segment 0 where the description leader attaches; staggered by
					// index so labels do not coincide, e.g. with 3 stirrups: 0.4, 0.5, 0.6. The
					// shape switch below may override it with a fixed value.
					double sp = 0.3d + 0.3d*(i+1)/this.rnfStirrups.Length;
					RebarEntities.RebarEntity reinf = new RebarEntities.RebarEntity( this.system, id);

					// get segment type
					int segtype = 0;
					ESide pos = ESide.TOP_RIGHT;
					// Per shape type and variant, selects which segment of each stirrup carries
					// its label, the side of the table and the leader position. Unlisted variants
					// and indexes keep segment 0, TOP_RIGHT and the staggered fraction.
					switch (this.parapetData.ShapeType)
					{
						case TypeShape.Basic:
							switch (this.parapetData.ShapeVariant)
							{
								case 0:
									if ( i==0)
										pos = ESide.BOTTOM_RIGHT;
									break;
								case 1:
									switch (i)
									{
										case 0:
											pos = ESide.BOTTOM_RIGHT;
											break;
										case 2:
											sp = 0.5;
											break;
									}
									break;
								case 2:
									switch (i)
									{
										case 0:
											pos = ESide.BOTTOM_RIGHT;
											break;
										case 1:
											segtype = 1;
											break;
									}
									break;
							}
							break;

						case TypeShape.Cantilever:
							switch (this.parapetData.ShapeVariant)
							{
								case 0:
									switch (i)
									{
										case 0:
											pos = ESide.BOTTOM_RIGHT;
											break;
										case 1:
											segtype = 1;
											break;
										case 2:
											sp = 0.5;
											break;
									}
									break;
								case 1:
									switch (i)
									{
										case 0:
											pos = ESide.BOTTOM_RIGHT;
											break;
										case 1:
											segtype = 1;
											break;
										case 2:
											sp = 0.5;
											segtype = 2;
											break;
									}
									break;
								case 2:
									switch (i)
									{
										case 0:
											pos = ESide.BOTTOM_RIGHT;
											sp = 0.9d;
											break;
										case 1:
											segtype = 1;
											// A negative fraction is the flag for NEGATIVESIDE
											// below; only its absolute value is passed as
											// SEGMENTPOSITION.
											sp = -sp;
											break;
										case 2:
											sp = 0.5;
											segtype = 3;
											break;
									}
									break;
							}
							break;
						
						case TypeShape.Slanted:
							switch (this.parapetData.ShapeVariant)
							{
								case 0:
									switch (i)
									{
										case 0:
											pos = ESide.BOTTOM_RIGHT;
											break;
										case 1:
											segtype = 1;
											break;
										case 2:
											segtype = 2;
											sp = 0.5;
											break;
									}
									break;
								case 1:
									switch (i)
									{
										case 0:
											pos = ESide.BOTTOM_RIGHT;
											sp = 0.9d;
											break;
										case 1:
											segtype = 1;
											sp = -sp;
											break;
										case 2:
											segtype = 3;
											sp = 0.5;
											break;
									}
									break;
							}
							break;

						case TypeShape.Sharp:
							switch (this.parapetData.ShapeVariant)
							{
								case 0:
									if ( i==0)
										pos = ESide.BOTTOM_RIGHT;
									break;
								case 1:
									switch (i)
									{
										case 0:
											pos = ESide.BOTTOM_RIGHT;
											break;
										case 2:
											sp = 0.5;
											break;
									}
									break;
								case 2:
									switch (i)
									{
										case 0:
											pos = ESide.BOTTOM_RIGHT;
											break;
										case 1:
											segtype = 1;
											break;
									}
									break;
								case 3:
									switch (i)
									{
										case 0:
											pos = ESide.BOTTOM_RIGHT;
											sp = 0.9d;
											break;
										case 1:
											segtype = 1;
											sp = -sp;
											break;
										case 2:
											segtype = 2;
											sp = 0.5;
											break;
									}
									break;
							}
							break;
					}

					segpositions.Add( id, sp);
					numsegments.Add( id, segtype);
					placement.Add( id, pos);

					RCADPoint p = reinf.GetPointOnSegment(0, sp);
					// Keys of descYCoornID must be unique, so an equal Y is nudged up by 0.1 until
					// free. The nudged value serves only as a sort key; the leader itself uses
					// SEGMENTPOSITION.
					while ( descYCoornID.ContainsKey(p.Y))
						p.Y = p.Y+0.1;
					descYCoornID.Add( p.Y, id);

					// Position numbers are handed out in stirrup order, starting from the first
					// free number read before drawing. DrawPulledBarRefLine later reads posnums by
					// the same index.
					this.posnums[i] = hh2;
					descposes.Add( id, hh2++);
				}
				// Descriptions are created in ascending Y of their attach points, so the bending
				// length grows with height: with 3 stirrups and hh = 5 the values are hh/3, 2hh/3
				// and hh.
				for ( int i1 = 0; i1 < descYCoornID.Count; i1++)
				{
					SortedList descParams = new SortedList();
					long id = descYCoornID[descYCoornID.Keys[i1]];

					descParams.Add( "ID", id);
					descParams.Add( "SEGMENTNUMBER", numsegments[id]);
					descParams.Add( "SEGMENTPOSITION", System.Math.Abs(segpositions[id]));
					descParams.Add( "PLACEMENT", placement[id]);
					descParams.Add( "BENDING", (i1+1)*hh/descYCoornID.Count);
					descParams.Add( "NEGATIVESIDE", segpositions[id]>0 ? false : true);

					RCADDescriptionManager.SetCommonParam( ref descParams, true, descposes[id], RCADDescriptionManager.TablePosition(placement[id]), true, true, this.parapetRnf.Exponent, true, false, 0.0, true);
					descParams.Add( "SPACEHAVE", true);
					descParams.Add( "SPACE", this.system.Pref.Convert( this.parapetRnf.Coefficient, this.unit, this.draftunit));

					this.dm.Create( EDescObj.BAR, descParams);
				}
			}

			if (this.rnfDistrPts != null)
			{
				// Distribution point leader line
				ESide placement = ESide.BOTTOM_RIGHT;
				bool scew = true;
				System.Collections.SortedList descParams = new System.Collections.SortedList();
				descParams.Add( "ID", this.rnfDistrPts[0].ID);
				descParams.Add( "PLACEMENT", placement);
				descParams.Add( "BENDING", hh);

				// Extremities
				int i = 0, k = 1;
				// Single pass that keeps the lowest Y in i and a lower runner-up in k, for the two
				// arrow points of the distribution leader. The runner-up is taken only from points
				// that are not a new minimum, so k can differ from the true second lowest; k stays
				// 1 if no point qualifies.
				double minx = double.PositiveInfinity;
				double minz = double.PositiveInfinity;
				for ( int j=0; j<rnfDistrPts[0].Points.Count; j++)
				{
					double z = rnfDistrPts[0].Points[j].Y;
					if (z < minx)
					{
						i = j;
						minx = z;
					}
					else if (z < minz)
					{
						k = j;
						minz = z;
					}
				}
				descParams.Add( "ARROWPOINTS", new int[2]{i, k});
				descParams.Add( "STARTPOINT", new RCADPoint(rnfDistrPts[0].Points.Min.X + 0.5d*rnfDistrPts[0].Points.LenX, 
					rnfDistrPts[0].Points.Min.Y - 2.0 * this.dm.GetDist( "BAR"), 
					rnfDistrPts[0].Points.Min.Z));

				// The distribution description takes the number that follows the last stirrup
				// number.
				RCADDescriptionManager.SetCommonParam( ref descParams, true, hh2, 3, true, true, 0, true, true, 2.0d*rnfDistrPts[0].Points.LenX, false);
				descParams.Add( "LENGTHHAVE", true);
				descParams.Add( "STYLE", 2);
				descParams.Add( "ORIENTATION", EDescDirection.HORIZONTAL);
				descParams.Add( "SCEW", scew);

				this.dm.Create( EDescObj.POINTDISTRIBUTION, descParams);
			}
			else
				hh2--;

			// The returned number closes the range listed in the bar table.
			return hh2;
		}
		#endregion

		#region DRAW TABLE

		/// <summary>
		/// Draw reinforcement table.
		/// </summary>
		/// <param name="p0">Table origo.</param>
		/// <param name="firstbarid">First bar identifier.</param>
		/// <param name="lastbarid">Last bar identifier.</param>
		/// <param name="reinfid">Element reinforcement identifier.</param>
		private void DrawTable(RCADPoint p0, int firstbarid, int lastbarid, int reinfid)
		{
			SortedList table_param = new SortedList();
			table_param.Add( "POINT", p0);

			// Table type
			Rcad.Common.Reinforcement.ERnfTable tableType = this.drawdata.AddElem && reinfid!=0 ? ERnfTable.BAR_ELEMENT : ERnfTable.BAR;
			table_param.Add("TYPE", tableType);
			table_param.Add("REFRESH", !this.system.Pref.RBCR.LocalTable);

			if (tableType == ERnfTable.BAR)
				// Rebar id range to list
				table_param.Add( "RANGE", firstbarid.ToString() + "-" + lastbarid.ToString());
			else if (tableType == ERnfTable.BAR_ELEMENT)
			{
				if (reinfid != 0)
					// Element identifier
					table_param.Add( "OBJECTS", new long[]{reinfid});
			}

			this.table = this.system.Rcad.Table( table_param, "PLAN");
			this.table.DrawEntity();
		}

		/// <summary>
		/// Drawing point calculation.
		/// </summary>
		/// <param name="t">Lower table edge / main drawing distance value.</param>
		/// <param name="p0">Calculated point.</param>
		private void DrawOtherTableP0(double t, out RCADPoint p0)
		{
			long[] ids = this.system.Trash.GetIdArrayOfArea("PLAN");
			RCADBoundary bound = this.system.Tool.Boundary(ids);

			p0 = new RCADPoint( formwork.GetBoundary().Min.X, bound.Min.Y - t, 0d);
		}
		#endregion

		#region DRAW ELEMENT
		/// <summary>
		/// Draw or update element.
		/// </summary>
		/// <param name="descript">Element text.</param>
		/// <returns>Identifier of modified element.</returns>
		private int DrawElement(string descript)
		{
			int retid = this.system.Tool.engine.CreateNamedElement( descript, this.drawdata.ElementQuantity);
			// An id of zero means no element was created or updated; the caller then falls back to
			// the bar table.
			if (retid == 0)
				return retid;

			this.system.Tool.engine.CreateGroupFromElements( new int[]{retid});
			// Links all drawn objects to the element, so the element table covers them.
			this.system.Tool.engine.AddMembers( retid, this.system.Trash.GetAllIds());

			return retid;
		}
		#endregion
	}
}
