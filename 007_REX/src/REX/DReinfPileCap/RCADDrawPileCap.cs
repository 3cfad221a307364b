/*
 * Draws a pile cap: a plan with the pile outlines, up to five section views, stirrups and main and
 * pile bars, their distributions and descriptions, axes, dimensions, a level symbol, a title, an
 * optional named element and a bar table. Draw runs the steps in a fixed order, and each step
 * reads fields filled by earlier ones. The plan and section steps set rectprojector, Sp, Vr and
 * sectionpl. Bar creation fills Bs, Dic and Pos, and the distribution steps fill StirrupDistr, Tag
 * and TagB. CrDmg builds the description managers, and CreateBarDescriptions assigns the TagQ and
 * StirrupPos positions that later descriptions and pulled bars read. Geometry is converted from
 * the input unit to millimetres and grouped into named areas ('PLAN', 'SECTION0' to 'SECTION4');
 * later steps read those areas for boundaries and move them as whole groups.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.REX.Common;

namespace REX.DReinfPileCap
{
    
	public class RCADDrawPileCap
	{
		/// <summary>
		/// Names of the drawing areas used when looking up or placing entities; sections are
		/// addressed as SECTION plus an index from 0 to 4.
		/// </summary>
		public struct AREA
		{
			public const string PLAN = "PLAN";
			public const string SECTION = "SECTION";
		}

		/// <summary>
		/// Keys under which the constructor expects its inputs in the listpar SortedList: geometry,
		/// steel data, reinforcement object, drawing options and the bar database.
		/// </summary>
		public struct PAR
		{
			public const string RNF_PILE_CAP_GEOM_PARAM = "GEOMPARAM";
			public const string RNF_PILE_CAP_STEEL_ELEM_PARAM = "STEELPARAM";
			public const string RNF_PILE_CAP = "REINFOBJ";
			public const string RCAD_DRAWING_DATA = "DRAWINGDATA";
            public const string RCAD_DB_BAR_ARR = "BARDBASE";
		}

		/// <summary>
		/// Base length handed to OnScreenLen to get the screen-relative spacing used by Draw,
		/// GenLvl and GenAxsTX.
		/// </summary>
		private const int nTIME = 5;
        private const int nSTEPS = 5;
		/// <summary>
		/// Drawing system through which every entity, unit conversion, boundary query and move is
		/// done.
		/// </summary>
		private Rcad.Common.RCADSystem m_sys;
		private IREXProgress m_extprogress;
		private GeomParam gremp;
		private SteelData cremp;
		private ReinfObject oremp;
		private REX.Drawing.RCADDrawingData m_REXdrawingData;
		/// <summary>
		/// Bar database indexed by the BarIndex values of segments and bars; diameters are read
		/// from it in millimetres.
		/// </summary>
		private Rcad.Common.RCAD_DB_Bar[] m_REXbar;
		private Rcad.Common.EUnit InputUnit;
        private Rcad.Common.EUnit OutputUnit;
        /// <summary>
        /// Stirrup entities, one slot per item of oremp.Stirrups in the same order; GenDstr,
        /// CreateBarDescriptions and CreatePullBars index both lists with the same i.
        /// </summary>
        private Rcad.Common.Reinforcement.RCADRnfBarEntity[] Bs;
        /// <summary>
        /// Position number given to each stirrup by CreateBarDescriptions, indexed like Bs.
        /// </summary>
        private int[] StirrupPos;
        /// <summary>
        /// For each stirrup i, slot 0 holds its linear distribution in section 0 and slot 1 its
        /// point distribution in section 1.
        /// </summary>
        private Rcad.Common.Reinforcement.RCADRnfEntity[][] StirrupDistr;
        /// <summary>
        /// One drawn bar entity per BarSide; the first bar of a side wins and main bars are
        /// processed before pile bars.
        /// </summary>
        private SortedList<BarSide, Rcad.Common.Reinforcement.RCADRnfBarEntity> Dic;
		/// <summary>
		/// Section index (0 to 4) in which the Dic bar of each side was drawn.
		/// </summary>
		private SortedList<BarSide, int> Pos;
		/// <summary>
		/// Maps the ID of each linear or variable distribution built by Gen1Dstr to the side of its
		/// bar.
		/// </summary>
		private SortedList<long, BarSide> TagB;
		/// <summary>
		/// Same distribution IDs as TagB, mapped to the distribution entities so their type and
		/// vector can be read later.
		/// </summary>
		private SortedList<long, Rcad.Common.Reinforcement.RCADRnfDistr> Tag;
		/// <summary>
		/// Maps IDs of the point distributions built by GenRctDstr to the side of their bar.
		/// </summary>
		private SortedList<long, BarSide> TagBP;
		private SortedList<long, Rcad.Common.Reinforcement.RCADRnfDistrPtFree> TagP;
		/// <summary>
		/// Position number assigned to the Dic bar of each side by CreateBarDescriptions.
		/// </summary>
		private SortedList<BarSide, int> TagQ;
        private Rcad.Common.Reinforcement.RCADRnfTable rnfTable;
        private Rcad.Common.Acad.RCADText drawnDesc;
        private Rcad.Common.Acad.RCADDescriptionManager rdm;
        /// <summary>
        /// Description managers for section areas 0 to 4; rdm is the plan manager.
        /// </summary>
        private Rcad.Common.Acad.RCADDescriptionManager[] m_rdm;
        /// <summary>
        /// Distance read from the plan description manager; used as the step between stacked
        /// distribution descriptions.
        /// </summary>
        private double fRMD_Distr;
        private double fRMD_DistrH;
        private double fRMD_TabShift;
        private double fRMD_Distance;
        /// <summary>
        /// Cap outline in output units before it is shifted into plan position.
        /// </summary>
        private Rcad.Common.RCADPointArray rectpoints;
        private Rcad.Common.RCADPoint rectorigin;
        private Rcad.Common.RCADPoint[] rectorigins;
        /// <summary>
        /// Offset from the outline's minimum corner to rectorigin; every plan item (cap, piles,
        /// stirrups, distribution outlines) is shifted by it so they line up.
        /// </summary>
        private Rcad.Common.RCADVector rectprojector;
        /// <summary>
        /// Per-section offset that moves the section outline's minimum corner to rectorigins[i];
        /// bar geometry for section i is shifted by the same vector.
        /// </summary>
        private Rcad.Common.RCADVector[] Sp;
        /// <summary>
        /// Plan cut line for each inclined section; null for sections 0 and 1, which are axis
        /// aligned.
        /// </summary>
        private Rcad.Common.RCADVector[] Vr;
        /// <summary>
        /// Cap height in output units, used as the height of every section outline.
        /// </summary>
        private double rectshift;
        private Rcad.Common.Acad.RCADPolyline rectpl;
        /// <summary>
        /// Section outlines by index; a null slot means that section was never drawn, and later
        /// steps skip it.
        /// </summary>
        private Rcad.Common.Acad.RCADPolyline[] sectionpl;
        
		/// <summary>
		/// Sets the output unit to millimetres and reads all inputs from listpar by the PAR keys;
		/// the casts throw if an entry has another type.
		/// </summary>
		public RCADDrawPileCap(Rcad.Common.RCADSystem sys, SortedList listpar, Rcad.Common.EUnit unit, Rcad.Common.EUnit massunit, REX.Common.REXExtensionObject ext)
		{
            m_sys = sys;
			InputUnit = unit;

            OutputUnit = Rcad.Common.EUnit.MM;
            m_sys.Pref.Unit.User = OutputUnit;

            // The database store keeps the input length unit and the mass unit, while the user
            // preference is set to the output unit.
            m_sys.Database.GetStore().Unit = unit;
            m_sys.Database.GetStore().MassUnit = massunit;

			gremp = (GeomParam)listpar[PAR.RNF_PILE_CAP_GEOM_PARAM];
			cremp = (SteelData)listpar[PAR.RNF_PILE_CAP_STEEL_ELEM_PARAM];
			oremp = (ReinfObject)listpar[PAR.RNF_PILE_CAP];
			m_REXdrawingData = (REX.Drawing.RCADDrawingData)listpar[PAR.RCAD_DRAWING_DATA];
            m_REXbar = (Rcad.Common.RCAD_DB_Bar[])listpar[PAR.RCAD_DB_BAR_ARR];

            PrepareProgress(ext.ThisExtension.System.SystemBase.Tools.Prograss);
		}

        /// <summary>
        /// Sets the progress bar length: 11 base steps, plus one when an element is added and one
        /// when pulled bars are drawn, so 13 when both are on.
        /// </summary>
        void PrepareProgress(IREXProgress objREXProgress)
		{
            int nProgressSteps = 11;
			m_extprogress = objREXProgress;
            if (m_REXdrawingData.AddElem)
                ++nProgressSteps;
            if (m_REXdrawingData.DrawPulledBars)
                ++nProgressSteps;
			m_extprogress.Steps = nProgressSteps;
		}
		
		/// <summary>
		/// Shows the progress message that belongs to a step number; numbers outside 1 to 15 do
		/// nothing. The number only picks the text, and Draw calls them in its own order.
		/// </summary>
		public void ProgressStep(int stepnum)
		{
			try
		    {
				if (stepnum == 1)
				{
                    m_extprogress.Step(Rcad.Common.RCADTXT.STEPFormwork);
				}
				else if (stepnum == 2)
				{
                    m_extprogress.Step(Rcad.Common.RCADTXT.STEPStirrups);
				}
				else if (stepnum == 3)
				{
                    m_extprogress.Step(Rcad.Common.RCADTXT.STEPDistributionStirrups);
				}
				else if (stepnum == 4)
				{
                    m_extprogress.Step(Rcad.Common.RCADTXT.STEPBarMain);
				}
				else if (stepnum == 5)
				{
                    m_extprogress.Step(Rcad.Common.RCADTXT.STEPDistributionMain);
				}
				else if (stepnum == 6)
				{
                    m_extprogress.Step(Rcad.Common.RCADTXT.STEPDistributionMain);
				}
				else if (stepnum == 7)
				{
                    m_extprogress.Step(Rcad.Common.RCADTXT.STEPPulledBars);
				}
				else if (stepnum == 8)
				{
                    m_extprogress.Step(Rcad.Common.RCADTXT.STEPDescriptions);
				}
				else if (stepnum == 9)
				{
                    m_extprogress.Step(Rcad.Common.RCADTXT.STEPDimensions);
				}
				else if (stepnum == 10)
				{
                    m_extprogress.Step(Rcad.Common.RCADTXT.STEPArrange);
				}
				else if (stepnum == 11)
				{
                    m_extprogress.Step(Rcad.Common.RCADTXT.STEPArrange);
				}
				else if (stepnum == 12)
				{
                    m_extprogress.Step(Rcad.Common.RCADTXT.STEPDimensions);
				}
				else if (stepnum == 13)
				{
                    m_extprogress.Step(Rcad.Common.RCADTXT.STEPDimensions);
				}
				else if (stepnum == 14)
				{
                    m_extprogress.Step(Rcad.Common.RCADTXT.STEPTable);
				}
				else if (stepnum == 15)
				{
                    m_extprogress.Step(Rcad.Common.RCADTXT.STEPElement);
				}
			}
			catch
		    {
                // Reached when reading a message text throws; a fixed text is shown instead so the
                // progress still advances.
                m_extprogress.Step("Resources error!");
		    }
		}

        /// <summary>
        /// Runs the whole drawing. The order is required: sections must exist before bars are
        /// placed in them, bars before their distributions, description managers before
        /// descriptions, positions before pulled bars and distribution texts, and everything before
        /// the element collects all IDs and the views are arranged.
        /// </summary>
        public void Draw()
		{
            // The bar database must be registered before any bar or stirrup is created.
            m_sys.Database.GetStore().SetBarList(m_REXbar);

            // Quantities are multiplied by the element count; a count of zero or less is treated
            // as 1.
            m_sys.Rcad.PositionMultiplier = Math.Max(m_REXdrawingData.ElementQuantity, 1);

            // First position number of this drawing; bar positions count up from it, and the table
            // covers the range from it to the last one used.
            int QUOTPOSSTART = m_sys.Rcad.GetPositionNumber();
            // Screen-relative gap, doubled or tripled below for section symbols, pulled bars,
            // title and view spacing.
            double TPSHIFT = m_sys.Tool.OnScreenLen(nTIME);
			ProgressStep(1);
			// Must come first: sets rectprojector, Sp, Vr, sectionpl and rectorigins, which all
			// later geometry relies on.
			GenMisRct();
            m_sys.Tool.ZoomCurrent();
            ProgressStep(2);
			CreateRnfC();
			ProgressStep(4);
            CreateRnfP();
            ProgressStep(3);
			GenDstr();
			ProgressStep(6);
			Gen1Dstr();
            GenRctDstr();
            CreateSectionSymbols(2.0 * TPSHIFT);
            GenAxsTX();
            CreateVertDimensions();
            ProgressStep(8);
			CrDmg();
            ProgressStep(9);
            // Returns the last position number used; it closes the range printed in the table.
            int NRES_QD = CreateBarDescriptions(QUOTPOSSTART);
			PredmgTX();
            GenLvl();
			ProgressStep(7);
            CreateHorDimensions();
            if (m_REXdrawingData.DrawPulledBars)
            {
			    ProgressStep(13);
                double DSTDEL = 2.0 * TPSHIFT;
                CreatePullBars(DSTDEL);
            }
            double SMAXS = 3.0 * TPSHIFT;
            string TableName = m_REXdrawingData.ElementName;
            // When an element is added, the title is made unique so the element and the table
            // share a name that no other element uses.
            if (m_REXdrawingData.AddElem)
            {
                TableName = m_sys.Tool.engine.MakeUniqueName(TableName);
            }
            Scrivi(TableName, SMAXS);
            int LSTOBJ = 0;
            if (m_REXdrawingData.AddElem)
            {
                ProgressStep(14);
                // CreateElement returns 0 if the element could not be made; GenTable then falls
                // back to a plain bar table.
                LSTOBJ = CreateElement(TableName);
            }
            ProgressStep(11);
            Rcad.Common.RCADPoint rb;
            // Moves the sections into a row and the plan below them, and returns the point where
            // the table is placed.
            ArrangeViews(2.0 * TPSHIFT, out rb);
            ProgressStep(10);
            GenTable(rb, QUOTPOSSTART, NRES_QD, LSTOBJ);
            ProgressStep(12);
		}

        void GenMisRct()
        {
            // Plan first: DrawSections reads rectpoints and rectorigin set here.
            fnDropCombedShape();
            DrawSections();
        }

        /// <summary>
        /// Draws the plan outline and each pile outline, shifted so the cap's minimum corner sits
        /// at the origin.
        /// </summary>
        void fnDropCombedShape()
        {
            rectorigin = new Rcad.Common.RCADPoint(0, 0, 0);
            rectpoints = new Rcad.Common.RCADPointArray(m_sys.Pref.Convert(gremp.Contour, InputUnit, OutputUnit));
            // When the contour is not flagged as ordered, its point order is reversed before use.
            if (!gremp.IsContourOrdered) 
                rectpoints.Reverse();
            Rcad.Common.RCADPointArray pl = new Rcad.Common.RCADPointArray(rectpoints);
            // Closes the polyline by repeating the first point.
            pl.Add(pl[0]);
            rectprojector = new Rcad.Common.RCADVector(pl.Min, rectorigin); 
            pl.AddVal(rectprojector.ToPoint());
            rectpl = m_sys.Acad.Polyline(pl, "PLAN");
            rectpl.DrawEntity();
            if (gremp.PileOutlines != null)
            {
                // k walks the rows of PileRows and l the pile inside a row; each row is a flat
                // list of x, y, z triples. With rows of 6 and 3 values, outlines 0, 1 and 2 get
                // positions (k,l) = (0,0), (0,1), (1,0).
                int k = 0; int l = 0;
                for (int i = 0; i < gremp.PileOutlines.Length; i++)
                {
                    double[] block = new double[3];
                    block[0] = gremp.PileRows[k][l * 3];
                    block[1] = gremp.PileRows[k][l * 3 + 1];
                    block[2] = gremp.PileRows[k][l * 3 + 2];
                    // Move to the next triple of the same row while one remains, otherwise start
                    // the next row.
                    if (gremp.PileRows[k].GetLength(0) > (l * 3 + 3))
                        l++;
                    else { l = 0; k++; }

                    int NUMBER = gremp.PileOutlines[i].GetLength(0);
                    double[] arrayPts = new double[NUMBER];

                    // Each outline triple is offset by the pile position; with integer division by
                    // 3, any trailing values beyond whole triples stay zero.
                    for (int ii = 0; ii < (NUMBER / 3); ii++)
                    {
                        arrayPts[ii * 3] = gremp.PileOutlines[i][ii * 3] + block[0];
                        arrayPts[ii * 3 + 1] = gremp.PileOutlines[i][ii * 3 + 1] + block[1];
                        arrayPts[ii * 3 + 2] = gremp.PileOutlines[i][ii * 3 + 2] + block[2];
                    }

                    // Piles get the same projector as the cap, so they land inside its outline.
                    pl = new Rcad.Common.RCADPointArray(m_sys.Pref.Convert(arrayPts, InputUnit, OutputUnit));
                    pl.Add(pl[0]);
                    pl.AddVal(rectprojector.ToPoint());
                    Rcad.Common.Acad.RCADPolyline rpl = m_sys.Acad.Polyline(pl, Rcad.Common.Acad.ELineType.ACAD_ISO03W100, "PLAN");
                    rpl.SetLayer(DrasaRex.ESelrozoRCADLayerType.eSelrozoRCADLayerType_3DSolid);
                    rpl.DrawEntity();
                }
            }
        }

		/// <summary>
		/// Draws the rectangular section outlines: section 0 along X, section 1 across Y and, for
		/// regular layouts with pile bars, section 2 along the plan diagonal. Each is rectshift
		/// tall and placed at its own origin.
		/// </summary>
		void DrawSections()
		{
			rectshift = m_sys.Pref.Convert(gremp.Height, InputUnit, OutputUnit);
            sectionpl = new Rcad.Common.Acad.RCADPolyline[5];
            rectorigins = new Rcad.Common.RCADPoint[5];
            Sp = new Rcad.Common.RCADVector[5];
            Vr = new Rcad.Common.RCADVector[5];
            // Section 0 sits above the plan, two plan depths up.
            rectorigins[0] = new Rcad.Common.RCADPoint(rectorigin + new Rcad.Common.RCADPoint(0, 2.0 * rectpoints.LenY, 0));
			Rcad.Common.RCADPointArray pl = new Rcad.Common.RCADPointArray();
			// Horizontal axis taken from plan X and vertical from Z; the outline spans Min.X to
			// Max.X and is rectshift high.
			pl.Add(new Rcad.Common.RCADPoint(rectpoints.Min.X, rectpoints.Min.Z, 0));
			pl.Add(new Rcad.Common.RCADPoint(rectpoints.Min.X, rectpoints.Min.Z + rectshift, 0));
			pl.Add(new Rcad.Common.RCADPoint(rectpoints.Max.X, rectpoints.Max.Z + rectshift, 0));
			pl.Add(new Rcad.Common.RCADPoint(rectpoints.Max.X, rectpoints.Max.Z, 0));
			pl.Add(pl[0]);
            Vr[0] = null;
			Sp[0] = new Rcad.Common.RCADVector(pl.Min, rectorigins[0]);
			pl.AddVal(Sp[0].ToPoint());
			sectionpl[0] = m_sys.Acad.Polyline(pl, "SECTION0");
            sectionpl[0].DrawEntity();
			// Section 1 starts two plan widths right of section 0.
			rectorigins[1] = new Rcad.Common.RCADPoint(rectorigins[0] + new Rcad.Common.RCADPoint(2.0 * rectpoints.LenX, 0, 0));
			pl = new Rcad.Common.RCADPointArray();
			// Plan Y is mirrored as LenY - Y, so section 1 is seen from the other side; bars
			// mapped into section 1 use the same formula.
			pl.Add(new Rcad.Common.RCADPoint(rectpoints.LenY - rectpoints.Max.Y, rectpoints.Max.Z, 0));
			pl.Add(new Rcad.Common.RCADPoint(rectpoints.LenY - rectpoints.Max.Y, rectpoints.Max.Z + rectshift, 0));
			pl.Add(new Rcad.Common.RCADPoint(rectpoints.LenY - rectpoints.Min.Y, rectpoints.Min.Z + rectshift, 0));
			pl.Add(new Rcad.Common.RCADPoint(rectpoints.LenY - rectpoints.Min.Y, rectpoints.Min.Z, 0));
			pl.Add(pl[0]);
			Vr[1] = null;
			Sp[1] = new Rcad.Common.RCADVector(pl.Min, rectorigins[1]);
			pl.AddVal(Sp[1].ToPoint());
			sectionpl[1] = m_sys.Acad.Polyline(pl, "SECTION1");
            sectionpl[1].DrawEntity();
			// Section 2 only exists for regular layouts that carry pile bars.
			if (gremp.Layout == LayoutType.USER_REGULAR && oremp.PileBars != null && oremp.PileBars.Count > 0)
			{
				rectorigins[2] = new Rcad.Common.RCADPoint(rectorigins[1] + new Rcad.Common.RCADPoint(rectpoints.LenX + rectpoints.LenY, 0, 0));
				// The cut runs from the outline's minimum to its maximum corner; rotating it to
				// angle zero gives a horizontal line as long as the diagonal.
				Vr[2] = new Rcad.Common.RCADVector(rectpoints.Min, rectpoints.Max);
				Rcad.Common.RCADVector or_ = new Rcad.Common.RCADVector(Vr[2]);
				or_.Rotate(-or_.Angle());
				pl = new Rcad.Common.RCADPointArray();
				pl.Add(new Rcad.Common.RCADPoint(or_.Start.X, or_.Start.Z, 0));
				pl.Add(new Rcad.Common.RCADPoint(or_.Start.X, or_.Start.Z + rectshift, 0));
				pl.Add(new Rcad.Common.RCADPoint(or_.End.X, or_.End.Z + rectshift, 0));
				pl.Add(new Rcad.Common.RCADPoint(or_.End.X, or_.End.Z, 0));
				pl.Add(pl[0]);
				Sp[2] = new Rcad.Common.RCADVector(pl.Min, rectorigins[2]);
				pl.AddVal(Sp[2].ToPoint());
				sectionpl[2] = m_sys.Acad.Polyline(pl, "SECTION2");
                sectionpl[2].DrawEntity();
			}
		}

		/// <summary>
		/// Creates and draws one plan entity per stirrup item; Bs[i] matches oremp.Stirrups[i].
		/// </summary>
		void CreateRnfC()
		{
            int listcount = oremp.Stirrups.Count;
            Bs = new Rcad.Common.Reinforcement.RCADRnfBarEntity[listcount];
			// For polygonal layouts with two or more stirrups, the first two are compared by the
			// top Y of their first segment axis. If the first lies higher, it is moved to the end
			// of the list. This changes oremp.Stirrups itself, so later indexing sees the new
			// order.
			if (gremp.Layout == LayoutType.USER_POLYGONAL && listcount > 1)
			{
                double[] zs = new double[2];
	            for (int i = 0; i < 2; i++)
                {
                    object item = oremp.Stirrups[i];
                    Rcad.Common.RCADPointArray pCr = null;
                    if (item is StirrupBar)
                        pCr = new Rcad.Common.RCADPointArray(((StirrupBar)item).Segments[0].AxisPoints);
                    else if (item is HookedBar)
                        pCr = new Rcad.Common.RCADPointArray(((HookedBar)item).Segments[0].AxisPoints);
                    // Max.Y of the first segment's axis points is the value compared.
                    zs[i] = pCr.Max.Y;
                }
                if (zs[0] > zs[1])
                {
                    oremp.Stirrups.Add(oremp.Stirrups[0]);
                    oremp.Stirrups.RemoveAt(0);
                }
			}
            for (int i = 0; i < oremp.Stirrups.Count; i++)
            {
                object item = oremp.Stirrups[i];
                if (item is StirrupBar)
                    Bs[i] = CreateStirrup((StirrupBar)item);
                else if (item is HookedBar)
                    Bs[i] = CreateHookedBar((HookedBar)item);
                Bs[i].DrawEntity();
            }
		}

        /// <summary>
        /// Builds a plan stirrup from its first segment; returns null when the bar has no segments.
        /// </summary>
        Rcad.Common.Reinforcement.RCADRnfBarEntity CreateStirrup(StirrupBar brnf)
		{
			if (brnf.Segments.Count < 1)
				return null;
			SortedList vs = new SortedList();
            StirrupSegment brfpnt = brnf.Segments[0];
            int barIdx = brfpnt.BarIndex;
            // Bar database diameters are in millimetres, so they are converted from MM, not from
            // the input unit.
            double DS1R = m_sys.Pref.Convert(m_REXbar[barIdx].Diameter, Rcad.Common.EUnit.MM, OutputUnit);
            vs.Add("DIAMETER", DS1R);
            double PS1R = m_sys.Pref.Convert(brfpnt.Cover, InputUnit, OutputUnit);
			vs.Add("COVER", PS1R);			
            vs.Add("STEEL", m_REXbar[barIdx].Steel);
            vs.Add("HOOKANGLES", new int[] { brfpnt.StartAngle, brfpnt.EndAngle });
            Rcad.Common.RCADPointArray pr;
            pr = new Rcad.Common.RCADPointArray(m_sys.Pref.Convert(brfpnt.Points, InputUnit, OutputUnit));
            // More axis points than shape points marks a closed stirrup, so the first point is
            // repeated to close it.
            if (brfpnt.AxisPoints.Length > brfpnt.Points.Length) 
            {
                pr.Add(pr[0]);
            }
            pr.AddVal(rectprojector.ToPoint());
            vs.Add("POINTS", pr);
            return m_sys.Rcad.Stirrup(vs, "PLAN");
		}

        /// <summary>
        /// Builds a plan bar from the first segment of a hooked bar. It also draws the bar path as
        /// a plain polyline and places the bar on its axis. Returns null without segments.
        /// </summary>
        Rcad.Common.Reinforcement.RCADRnfBarEntity CreateHookedBar(HookedBar srnf)
        {
            if (srnf.Segments.Count < 1)
                return null;
            SortedList vs = new SortedList();
            HookedSegment spnt = srnf.Segments[0];
            int barIdx = spnt.BarIndex;
            double DS1R = m_sys.Pref.Convert(m_REXbar[barIdx].Diameter, Rcad.Common.EUnit.MM, OutputUnit);
            vs.Add("DIAMETER", DS1R);
            double PS1R = m_sys.Pref.Convert(spnt.Cover, InputUnit, OutputUnit);
            vs.Add("COVER", PS1R);
            vs.Add("STEEL", m_REXbar[barIdx].Steel);
            vs.Add("HOOKANGLES", new int[] { spnt.StartAngle, spnt.EndAngle });
            Rcad.Common.RCADPointArray pr;
            pr = new Rcad.Common.RCADPointArray(m_sys.Pref.Convert(spnt.Points, InputUnit, OutputUnit));
            pr.AddVal(rectprojector.ToPoint());
            vs.Add("POINTS", pr);
            vs.Add("ONAXIS", true);
            Rcad.Common.Acad.RCADPolyline pl = m_sys.Acad.Polyline(pr, "PLAN");
            pl.DrawEntity();
            return m_sys.Rcad.Bar(vs, "PLAN");
        }

		/// <summary>
		/// Builds one section bar per side from main bars, then pile bars; a side already in Dic is
		/// skipped, so the first bar of each side is the one shown.
		/// </summary>
		void CreateRnfP()
		{
			Pos = new SortedList<BarSide, int>();
            Dic = new SortedList<BarSide, Rcad.Common.Reinforcement.RCADRnfBarEntity>();
			if (oremp.MainBars != null) 
		    {
                // creates the section details
		        for (int i = 0; i < oremp.MainBars.Count; i++)
		        { 
			        ReinfItem ts = oremp.MainBars[i];
                    if (!Dic.ContainsKey(ts.Side))
                    {
						Rcad.Common.Reinforcement.RCADRnfBarEntity rb = null;
				        if (gremp.Layout == LayoutType.USER_REGULAR)
					        rb = CreateRegularBar(ts);
				        else
					        rb = CreateBar(ts);
                        // Entities that are null or got ID 0 are not stored, so later steps skip
                        // that side.
                        if (rb != null && rb.ID != 0)
                            Dic.Add(ts.Side, rb);
                    }
		        }
		    }
            if (oremp.PileBars != null)
		    {
                // creates the section details
		        for (int i = 0; i < oremp.PileBars.Count; i++)
                { 
			        ReinfItem ts = oremp.PileBars[i];
                    if (!Dic.ContainsKey(ts.Side))
                    {
				        Rcad.Common.Reinforcement.RCADRnfBarEntity ret = null;
				        if (gremp.Layout == LayoutType.USER_REGULAR)
					        ret = CreateRegularBar(ts);
				        else
					        ret = CreateBar(ts);
				        if (ret != null && ret.ID != 0)
					        Dic.Add(ts.Side, ret);
                    }
                }
		    }
		}

        /// <summary>
        /// Places a bar of a regular layout in a section view and returns the drawn entity, or null
        /// when a VRF_LAT_LOW bar runs along the other diagonal. The section index chosen here is
        /// recorded in Pos.
        /// </summary>
        Rcad.Common.Reinforcement.RCADRnfBarEntity CreateRegularBar(ReinfItem cmr)
		{
			Rcad.Common.RCADPointArray pr = null;
			HookedSegment brlaw = default(HookedSegment);
            StirrupSegment brlas = default(StirrupSegment);
			int m = 0;
			int barIdx = 0;
			bool isHooked = cmr is HookedBar;
			if (isHooked)
			{
                // VRF_LAT_LOW uses the middle segment: 5 segments give index (5-1)/2 = 2, 4
                // segments give 4/2-1 = 1. All other sides use segment 0.
                if (cmr.Side == BarSide.VRF_LAT_LOW)
                {
                    barIdx = ((HookedBar)cmr).Segments.Count;
                    if (barIdx % 2 > 0)
                        barIdx = (barIdx - 1) / 2;
                    else
                        barIdx = barIdx / 2 - 1;
                }
				brlaw = ((HookedBar)cmr).Segments[barIdx];
                // From here barIdx holds the bar database index, not the segment index.
                barIdx = brlaw.BarIndex;
                pr = new Rcad.Common.RCADPointArray(m_sys.Pref.Convert(brlaw.Points, InputUnit, OutputUnit));
			}
			else
			{
                if (cmr.Side == BarSide.VRF_LAT_LOW)
                {
                    barIdx = ((StirrupBar)cmr).Segments.Count;
                    if (barIdx % 2 > 0)
                        barIdx = (barIdx - 1) / 2;
                    else
                        barIdx = barIdx / 2 - 1;
                }
				brlas = ((StirrupBar)cmr).Segments[barIdx];
                barIdx = brlas.BarIndex;
                pr = new Rcad.Common.RCADPointArray(m_sys.Pref.Convert(brlas.Points, InputUnit, OutputUnit));
				if (brlas.AxisPoints.Length > brlas.Points.Length)
					    pr.Add(pr[0]);
			}
			// Sides shown in section 0 keep plan X and take Z as the vertical; UP and UPDOWN
			// hooked bars are reversed to match the drawing direction.
			if (cmr.Side == BarSide.HRF_UP || cmr.Side == BarSide.HRF_DOWN || cmr.Side == BarSide.HRF_UPDOWN)
			{
				m = 0;
				for (int i = 0; i < pr.Count; i++)
                    pr[i].Y = pr[i].Z;
				if ((cmr.Side == BarSide.HRF_UP || cmr.Side == BarSide.HRF_UPDOWN) && isHooked) 
					    pr.Reverse();
			}
			else if (cmr.Side == BarSide.HRF_LEFT || cmr.Side == BarSide.HRF_RIGHT || cmr.Side == BarSide.VRF_HOOK)
			{
				m = 1;
				for (int i = 0; i < pr.Count; i++)
					{
                        pr[i].X = rectpoints.LenY - pr[i].Y;
						pr[i].Y = pr[i].Z;
					}
				if ((cmr.Side == BarSide.HRF_RIGHT || (cmr.Side == BarSide.HRF_LEFT && !isHooked)))
					pr.Reverse();
			}
			else if (cmr.Side == BarSide.VRF_LAT_LOW)
			{
                m = 2;
				// Rejects bars whose ends go right and down or left and up, that is bars running
				// against the cut diagonal of section 2.
				if (pr[0].X < pr[pr.Count-1].X && pr[0].Y > pr[pr.Count-1].Y || pr[pr.Count-1].X < pr[0].X && pr[pr.Count-1].Y > pr[0].Y)
					return null;
				Rcad.Common.RCADVector vr;
				vr = new Rcad.Common.RCADVector(Vr[m]);
				double ru = vr.Angle();
				Rcad.Common.RCADPoint pt = new Rcad.Common.RCADPoint(vr.Start);
				for (int i = 0; i < pr.Count; i++)
				{
					// Each point is projected onto the diagonal and measured from its start, then
					// turned by minus the diagonal angle so distance along the cut becomes X; Z
					// then becomes Y.
					Rcad.Common.RCADPoint proj = vr.Project(pr[i]);
					Rcad.Common.RCADVector vp = new Rcad.Common.RCADVector(pt, proj);
					vp.Rotate(-ru);
                    pr[i].X = vp.End.X;
                    pr[i].Y = vp.End.Y;
					pr[i].Y = pr[i].Z;
				}
				pr.Reverse();
			}
			// Moves the section-local points into the section view and flattens them onto Z = 0.
			pr.AddVal(Sp[m].ToPoint());
            pr.Z = 0;
            Rcad.Common.Reinforcement.RCADRnfBarEntity retval = null;
			SortedList _parr = new SortedList();
            double DS1R = m_sys.Pref.Convert(m_REXbar[barIdx].Diameter, Rcad.Common.EUnit.MM, OutputUnit);
            double PS1R = 0.0;
    		if (isHooked)
			{
				_parr.Add("DIAMETER", DS1R);
                PS1R = m_sys.Pref.Convert(brlaw.Cover, InputUnit, OutputUnit);
    			_parr.Add("COVER", PS1R);
	            _parr.Add("STEEL", m_REXbar[barIdx].Steel);
    			_parr.Add("HOOKANGLES", new int[] { brlaw.StartAngle, brlaw.EndAngle });
	            _parr.Add("POINTS", pr);
	            _parr.Add("ONAXIS", true);
                retval = m_sys.Rcad.Bar(_parr, "SECTION" + m);
			}
			else
			{
	            _parr.Add("DIAMETER", DS1R);
                PS1R = m_sys.Pref.Convert(brlas.Cover, InputUnit, OutputUnit);
		        _parr.Add("COVER", PS1R);
		        _parr.Add("STEEL", m_REXbar[barIdx].Steel);
	            _parr.Add("HOOKANGLES", new int[] { brlas.StartAngle, brlas.EndAngle });
	            _parr.Add("POINTS", pr);
                retval = m_sys.Rcad.Stirrup(_parr, "SECTION" + m);
			}
            // Pos.Add throws on a repeated side; CreateRnfP calls this only for sides not yet in
            // Dic.
            Pos.Add(cmr.Side, m);
			retval.DrawEntity();
			return retval;
		}

        /// <summary>
        /// Returns the index of the segment whose axis points have the largest XY bounding-box
        /// diagonal, or -1 when there are no segments. Boxes of 3 by 4 and 6 by 8 give 5 and 10, so
        /// index 1 is returned.
        /// </summary>
        int LongestSegment(ReinfItem xp)
		{
			HookedBar ncl = new HookedBar();
			StirrupBar brnf = new StirrupBar();
			int n = 0;
			bool nat3 = false;
			if (xp is HookedBar)
			{
				ncl = (HookedBar)xp;
                n = ncl.Segments.Count;
				nat3 = true;
			}
			else
			{
				brnf = (StirrupBar)xp;
                n = brnf.Segments.Count;
			}
			double k_1 = Double.NegativeInfinity;
			int longest = -1;
			Rcad.Common.RCADPointArray pk = null;
			for (int i = 0; i < n; i++)
			{
				if (nat3)
                    pk = new Rcad.Common.RCADPointArray(m_sys.Pref.Convert(ncl.Segments[i].AxisPoints, InputUnit, OutputUnit));
				else
                    pk = new Rcad.Common.RCADPointArray(m_sys.Pref.Convert(brnf.Segments[i].AxisPoints, InputUnit, OutputUnit));
				// Only LenX and LenY count; the Z extent is ignored.
				double k_2 = Math.Sqrt(pk.LenX * pk.LenX + pk.LenY * pk.LenY);
				if (k_2 > k_1)
				{
					k_1 = k_2;
					longest = i;
				}
			}
			return longest;
		}

		/// <summary>
		/// Places a bar of a polygonal layout in a section view. VARIABLE zone bars use their
		/// longest segment. VRF_HOOK and VRF_LAT bars get a new inclined section built by
		/// CreateSection, unless their cut is found to match section 1.
		/// </summary>
		Rcad.Common.Reinforcement.RCADRnfBarEntity CreateBar(ReinfItem cmr)
		{
			Rcad.Common.RCADPointArray pr = null;
			HookedSegment brlaw = default(HookedSegment);
            StirrupSegment brlas = default(StirrupSegment);
			int m = 0;
			int barIdx = 0;
			bool isHooked = cmr is HookedBar;
            if (cmr.Zone == ZoneType.VARIABLE)
                barIdx = LongestSegment(cmr);
			if (isHooked)
			{
				brlaw = ((HookedBar)cmr).Segments[barIdx];
                barIdx = brlaw.BarIndex;
                pr = new Rcad.Common.RCADPointArray(m_sys.Pref.Convert(brlaw.Points, InputUnit, OutputUnit));
			}
			else
			{
				brlas = ((StirrupBar)cmr).Segments[barIdx];
                barIdx = brlas.BarIndex;
                pr = new Rcad.Common.RCADPointArray(m_sys.Pref.Convert(brlas.Points, InputUnit, OutputUnit));
				if (brlas.AxisPoints.Length > brlas.Points.Length)
					    pr.Add(pr[0]);
			}
			if (cmr.Side == BarSide.HRF_UP || cmr.Side == BarSide.HRF_DOWN || cmr.Side == BarSide.HRF_UPDOWN)
			{
				m = 0;
				for (int i = 0; i < pr.Count; i++)
                    pr[i].Y = pr[i].Z;
                if ((cmr.Side == BarSide.HRF_UP || cmr.Side == BarSide.HRF_UPDOWN) && isHooked) 
					    pr.Reverse();
			}
			else if (cmr.Side == BarSide.HRF_LEFT || cmr.Side == BarSide.HRF_RIGHT)
			{
				m = 1;
				for (int i = 0; i < pr.Count; i++)
					{
                        pr[i].X = rectpoints.LenY - pr[i].Y;
						pr[i].Y = pr[i].Z;
					}
				if (cmr.Side == BarSide.HRF_RIGHT || (!isHooked && (cmr.Side == BarSide.HRF_LEFT)))
					pr.Reverse();
			}
			else if (cmr.Side == BarSide.VRF_HOOK)
			{
                // VRF_HOOK asks CreateSection for section 2. If that reports section 1 instead,
                // the bar is mirrored like section 1; otherwise it is rotated into the cut frame.
                m = 2;
				if (pr[0].X < pr[pr.Count-1].X && pr[0].Y > pr[pr.Count-1].Y || pr[pr.Count-1].X < pr[0].X && pr[pr.Count-1].Y > pr[0].Y)
					return null;
				CreateSection(ref m, pr);
				if (m == 1)
				{
					for (int i = 0; i < pr.Count; i++)
					{
						pr[i].X = rectpoints.LenY - pr[i].Y;
						pr[i].Y = pr[i].Z;
					}
				}
				else
				{
                Rcad.Common.RCADVector vr;
				vr = new Rcad.Common.RCADVector(Vr[m]);
				double ru = vr.Angle();
				Rcad.Common.RCADPoint pt = new Rcad.Common.RCADPoint(vr.Start);
				// Each point is measured from the cut start and turned by minus the cut angle,
				// with no projection, so the distance along the cut becomes X.
				for (int i = 0; i < pr.Count; i++)
				{
					vr = new Rcad.Common.RCADVector(pt, pr[i]);
					vr.Rotate(-ru);
                    pr[i].X = vr.End.X;
                    pr[i].Y = vr.End.Y;
					pr[i].Y = pr[i].Z;
				}
				pr.Reverse();
				}
			}
			else if (cmr.Side == BarSide.VRF_LAT_UPP || cmr.Side == BarSide.VRF_LAT_LOW)
			{
                // VRF_LAT_UPP asks for section 4 and VRF_LAT_LOW for section 3; only VRF_LAT_LOW
                // applies the wrong-diagonal rejection.
                if (cmr.Side == BarSide.VRF_LAT_UPP)
                    m = 4;
				else
				{
                    m = 3;
					if (pr[0].X < pr[pr.Count-1].X && pr[0].Y > pr[pr.Count-1].Y || pr[pr.Count-1].X < pr[0].X && pr[pr.Count-1].Y > pr[0].Y)
						return null;
				}
                CreateSection(ref m, pr);
				if (m > 1)
				{
					Rcad.Common.RCADVector vr;
					vr = new Rcad.Common.RCADVector(Vr[m]);
					double ru = vr.Angle();
					Rcad.Common.RCADPoint pt = new Rcad.Common.RCADPoint(vr.Start);
					for (int i = 0; i < pr.Count; i++)
					{
						vr = new Rcad.Common.RCADVector(pt, pr[i]);
						vr.Rotate(-ru);
                        pr[i].X = vr.End.X;
                        pr[i].Y = vr.End.Y;
						pr[i].Y = pr[i].Z;
					}
					pr.Reverse();
				}
                else if (m == 1)
                {
                    for (int i = 0; i < pr.Count; i++)
                    {
                        pr[i].X = rectpoints.LenY - pr[i].Y;
                        pr[i].Y = pr[i].Z;
                    }
                }
			}
			pr.AddVal(Sp[m].ToPoint());
            pr.Z = 0;
            Rcad.Common.Reinforcement.RCADRnfBarEntity retval = null;
			SortedList _parr = new SortedList();
            double DS1R = m_sys.Pref.Convert(m_REXbar[barIdx].Diameter, Rcad.Common.EUnit.MM, OutputUnit);
            double PS1R = 0.0;
    		if (isHooked)
			{
				_parr.Add("DIAMETER", DS1R);
                PS1R = m_sys.Pref.Convert(brlaw.Cover, InputUnit, OutputUnit);
    			_parr.Add("COVER", PS1R);
	            _parr.Add("STEEL", m_REXbar[barIdx].Steel);
    			_parr.Add("HOOKANGLES", new int[] { brlaw.StartAngle, brlaw.EndAngle });
	            _parr.Add("POINTS", pr);
	            _parr.Add("ONAXIS", true);
                retval = m_sys.Rcad.Bar(_parr, "SECTION" + m);
			}
			else
			{
	            _parr.Add("DIAMETER", DS1R);
                PS1R = m_sys.Pref.Convert(brlas.Cover, InputUnit, OutputUnit);
		        _parr.Add("COVER", PS1R);
		        _parr.Add("STEEL", m_REXbar[barIdx].Steel);
	            _parr.Add("HOOKANGLES", new int[] { brlas.StartAngle, brlas.EndAngle });
	            _parr.Add("POINTS", pr);
                retval = m_sys.Rcad.Stirrup(_parr, "SECTION" + m);
			}
            Pos.Add(cmr.Side, m);
			retval.DrawEntity();
			return retval;
		}
		
		/// <summary>
		/// Draws an inclined section along the line through the first and last bar points, or sets
		/// sect to 1 when that line's coefficients are A about ±1 and B about 0 (tolerance 0.001).
		/// If the line does not cut the plan outline, nothing is drawn and sect stays as given.
		/// </summary>
		void CreateSection(ref int sect, Rcad.Common.RCADPointArray n)
		{
            Rcad.Common.RCADPointArray rect = new Rcad.Common.RCADPointArray(rectpoints);
		    rect.Add(rect[0]);
			Rcad.Common.RCADVector vr = new Rcad.Common.RCADVector(n[0], n[n.Count-1]);
			Rcad.Common.RCADLine lnv = vr.ToLine();
			if (Math.Abs(Math.Abs(lnv.A) - 1.0) < 0.001 && Math.Abs(lnv.B) < 0.001)
			{
				sect = 1;
				return;
			}
			// The closed plan outline is cut by the bar line; the crossing points give the section
			// length.
			Rcad.Common.RCADPointArray pro = rect.LineIntersection(lnv);
			if (pro == null)
				return;
			double tg;
			// When the first crossing has both larger X and larger Y than the last, their
			// coordinates are swapped so the cut starts at the lower left end.
			if (pro[0].X > pro[pro.Count-1].X && pro[0].Y > pro[pro.Count-1].Y)
			{	
				tg = pro[0].X;
				pro[0].X = pro[pro.Count-1].X;
				pro[pro.Count-1].X = tg;
				tg = pro[0].Y;
				pro[0].Y = pro[pro.Count-1].Y;
				pro[pro.Count-1].Y = tg;
			}
            // The new section is placed right of the previous slot, at a distance of the plan
            // width plus that section's width; if the previous slot is empty, section 1 is used as
            // the reference.
            if (sectionpl[sect-1] != null)
            {
				rectorigins[sect] = new Rcad.Common.RCADPoint(rectorigins[sect-1] + new Rcad.Common.RCADPoint(rectpoints.LenX + sectionpl[sect-1].GetWidth(), 0, 0)); 
            }
            else
            {
				rectorigins[sect] = new Rcad.Common.RCADPoint(rectorigins[1] + new Rcad.Common.RCADPoint(rectpoints.LenX + sectionpl[1].GetWidth(), 0, 0)); 
            }
			Vr[sect] = new Rcad.Common.RCADVector(pro[0], pro[1]);
			Rcad.Common.RCADVector red = new Rcad.Common.RCADVector(Vr[sect]);
			red.Rotate(-red.Angle());
			pro = new Rcad.Common.RCADPointArray();
			pro.Add(new Rcad.Common.RCADPoint(red.Start.X, red.Start.Z, 0));
			pro.Add(new Rcad.Common.RCADPoint(red.Start.X, red.Start.Z + rectshift, 0));
			pro.Add(new Rcad.Common.RCADPoint(red.End.X, red.End.Z + rectshift, 0));
			pro.Add(new Rcad.Common.RCADPoint(red.End.X, red.End.Z, 0));
			pro.Add(pro[0]);
			Sp[sect] = new Rcad.Common.RCADVector(pro.Min, rectorigins[sect]);
			pro.AddVal(Sp[sect].ToPoint());
			sectionpl[sect] = m_sys.Acad.Polyline(pro, "SECTION" + sect);
            sectionpl[sect].DrawEntity();
		}

        /// <summary>
        /// For every stirrup, draws a linear zone distribution in section 0 and a point
        /// distribution in section 1. When there is only one stirrup, it also draws free points on
        /// the opposite face.
        /// </summary>
        void GenDstr()
        {
            StirrupDistr = new Rcad.Common.Reinforcement.RCADRnfEntity[Bs.Length][];
			for (int i = 0; i < StirrupDistr.Length; i++)
			{
                StirrupDistr[i] = new Rcad.Common.Reinforcement.RCADRnfEntity[2];
                long asi = Bs[i].ID;
				ReinfItem ts = oremp.Stirrups[i];
				// Zones are laid out from the bottom of the section 0 outline.
				double lzak = sectionpl[0].GetBoundary().Min.Y;
                Rcad.Common.Reinforcement.RCADDistrZone[] zones = DistrZoneBuilder.Create(ts.Distribution, m_sys, lzak, InputUnit, OutputUnit);
				SortedList xU = new SortedList();
                Rcad.Common.RCADPointArray test = new Rcad.Common.RCADPointArray();
				Rcad.Common.RCADPoint corner = new Rcad.Common.RCADPoint(Bs[i].GetBoundary().Min);
				// The boundary is a vertical line one cover outside the stirrup's left edge,
				// starting at the section bottom and as tall as the section.
				corner.AddVal(-Bs[i].Cover, sectionpl[0].GetBoundary().Min.Y - corner.Y, 0);
				test.Add(corner);
				corner.AddVal(0, sectionpl[0].GetHeight(), 0);
				test.Add(corner);
                xU.Add("BARID", asi);
				xU.Add("BOUNDARY", test);
		        xU.Add("VIEWTYPE", Rcad.Common.Reinforcement.EViewType.I_VIEW_Y);
		        xU.Add("ZONE", zones);
	            StirrupDistr[i][0] = m_sys.Rcad.DistrLinearZone(xU, "SECTION0");
				StirrupDistr[i][0].DrawEntity();
				Rcad.Common.RCADPointArray pa = new Rcad.Common.RCADPointArray();
                Rcad.Common.RCADPointArray ppar = new Rcad.Common.RCADPointArray();
				bool xs = (Bs.Length == 1) ? true : false;
				bool isPolygonal = gremp.Layout == LayoutType.USER_POLYGONAL;
				// Stirrup points with the plan projector removed, so they can be mapped into
				// section 1 like plan coordinates.
				Rcad.Common.RCADPointArray ptv = new Rcad.Common.RCADPointArray(Bs[i].Points - rectprojector.ToPoint());
				if (i == 0)
				{
					// The first stirrup starts at its minimum corner for polygonal layouts and at
					// its maximum for regular ones; other stirrups take the opposite corner. A
					// single stirrup also seeds the opposite face in ppar.
					pa.Add(isPolygonal ? ptv.Min : ptv.Max);
					if (xs)
						ppar.Add(isPolygonal ? ptv.Max : ptv.Min);
				}
				else
					pa.Add(isPolygonal ? ptv.Max : ptv.Min);
				pa[0].X = rectpoints.LenY - pa[0].Y;
				pa[0].Y = pa[0].Z;
				if (xs)
				{
					ppar[0].X = rectpoints.LenY - ppar[0].Y;
					ppar[0].Y = ppar[0].Z;
				}
				Rcad.Common.RCADVector sl = new Rcad.Common.RCADVector(0, 1, 0);
				pa.AddVal(Sp[1].ToPoint());
				pa.Z = 0;
				if (xs)
				{
					ppar.AddVal(Sp[1].ToPoint());
					ppar.Z = 0;
				}
				// Each zone moves the first point up by its start offset and adds nBar-1 points
				// spaced dSpace apart. For a start offset of 50, 3 bars and a spacing of 200,
				// points lie at y0+50, y0+250 and y0+450. Further zones start from the already
				// moved first point.
				for (int h = 0; h < zones.Length; h++) 
				{
					pa[0] = pa[0] + zones[h].dOffsetBeg * sl.ToPoint();
					if (xs)
						ppar[0] = ppar[0] + zones[h].dOffsetBeg * sl.ToPoint();
					for (int nr = 1; nr < zones[h].nBar; nr++)
			        {
						pa.Add(pa[0] + nr * zones[h].dSpace * sl.ToPoint());
						if (xs)
							ppar.Add(ppar[0] + nr * zones[h].dSpace * sl.ToPoint());
			        }
				}
				xU = new SortedList();
                xU.Add("BARID", asi);
				if (i == 0)
				{
					// Points are moved horizontally by cover plus half the diameter (50 + 12/2 =
					// 56). The sign depends on the stirrup index and the layout, and ppar always
					// moves the opposite way.
					pa += (double)(isPolygonal ? -1 : 1) * new Rcad.Common.RCADPoint(Bs[i].Cover + Bs[i].Diameter/2.0, 0, 0);
					if (xs)
						ppar -= (double)(isPolygonal ? -1 : 1) * new Rcad.Common.RCADPoint(Bs[i].Cover + Bs[i].Diameter/2.0, 0, 0);
				}
				else
					pa += (double)(isPolygonal ? -1 : 1) * new Rcad.Common.RCADPoint(-Bs[i].Cover - Bs[i].Diameter/2.0, 0, 0);
                xU.Add("POINTS", pa);
	            StirrupDistr[i][1] = m_sys.Rcad.PointDistrFreeBar(xU, "SECTION1");
				StirrupDistr[i][1].DrawEntity();
				if (xs)
				{
                    xU = new SortedList();
     	            xU.Add("POINTS", ppar);
     	            xU.Add("DIAMETER", Bs[i].Diameter);
     	            xU.Add("STEEL", Bs[i].Steel);
		            // The opposite-face points carry their own diameter and steel rather than a
		            // BARID.
		            Rcad.Common.Reinforcement.RCADRnfDistrPtFree rdp = m_sys.Rcad.PointDistrFree(xU, "SECTION1");
			        rdp.DrawEntity();
				}
			}
        }

        /// <summary>
        /// Builds the plan distribution of every main and pile bar whose side has a drawn entity.
        /// CONSTANT zones get a linear distribution and other zones a variable-bar one. Each
        /// non-zero ID is recorded in TagB.
        /// </summary>
        void Gen1Dstr()
        {
            TagB = new SortedList<long, BarSide>();
            Tag = new SortedList<long, Rcad.Common.Reinforcement.RCADRnfDistr>();
            if (oremp.MainBars != null)
			    {
			        for (int i = 0; i < oremp.MainBars.Count; i++)
			        {
                        ReinfItem ts = oremp.MainBars[i];
                        if (Dic.ContainsKey(ts.Side))
                        {
                            long luk = 0;
						    if (ts.Zone == ZoneType.CONSTANT)
							    luk = CreateLinearDistr(ts);
                            else
							    luk = CreateVarDistr(ts);
                            if (0 != luk)
                                TagB.Add(luk, ts.Side);
                        }
			        }
			    }
            if (oremp.PileBars != null)
			    {
			        for (int i = 0; i < oremp.PileBars.Count; i++)
			        {
                        ReinfItem ts = oremp.PileBars[i];
                        if (Dic.ContainsKey(ts.Side))
                        {
                            long luk = 0;
						    if (ts.Zone == ZoneType.CONSTANT)
							    luk = CreateLinearDistr(ts);
                            else
							    luk = CreateVarDistr(ts);
                            if (0 != luk)
                                TagB.Add(luk, ts.Side);
                        }
                    }
			    }
        }

        /// <summary>
        /// Builds cross-section point distributions for the same bars and records their IDs in
        /// TagBP.
        /// </summary>
        void GenRctDstr()
        {
            TagBP = new SortedList<long, BarSide>();
            TagP = new SortedList<long, Rcad.Common.Reinforcement.RCADRnfDistrPtFree>();
            if (oremp.MainBars != null)
            {
                for (int i = 0; i < oremp.MainBars.Count; i++)
                {
                    ReinfItem ts = oremp.MainBars[i];
                    if (Dic.ContainsKey(ts.Side))
                    {
                        long luk = CreatePointDistr(ts);
                        if (0 != luk)
                            TagBP.Add(luk, ts.Side);
                    }
                }
            }
            if (oremp.PileBars != null)
            {
                for (int i = 0; i < oremp.PileBars.Count; i++)
                {
                    ReinfItem ts = oremp.PileBars[i];
                    if (Dic.ContainsKey(ts.Side))
                    {
                        long luk = CreatePointDistr(ts);
                        if (0 != luk)
                            TagBP.Add(luk, ts.Side);
                    }
                }
            }
        }

        /// <summary>
        /// Draws the bars of one item as dots in the section across its direction and returns the
        /// entity ID. Returns 0 for sides not shown this way: VRF_HOOK only counts in regular
        /// layouts, and VRF_LAT_UPP only in polygonal ones whose bar was placed in SECTION1.
        /// </summary>
        long CreatePointDistr(ReinfItem gel)
        {
            if (gel.Side != BarSide.HRF_LEFT && gel.Side != BarSide.HRF_UP && gel.Side != BarSide.HRF_RIGHT &&
                gel.Side != BarSide.HRF_DOWN &&
                !(gel.Side == BarSide.VRF_HOOK && gremp.Layout == LayoutType.USER_REGULAR) &&
                !(gel.Side == BarSide.VRF_LAT_UPP && gremp.Layout == LayoutType.USER_POLYGONAL) &&
                gel.Side != BarSide.HRF_UPDOWN)
                return 0;
            if (gel.Side == BarSide.VRF_LAT_UPP && m_sys.Trash.GetAreaName(Dic[gel.Side].ID) != "SECTION1")
                return 0;
            bool isHooked = gel is HookedBar;
            bool nat3 = false;
            Rcad.Common.RCADPointArray pr = null;
            int m = 0;
            if (isHooked)
            {
                HookedSegment brlaw = ((HookedBar)gel).Segments[0];
                pr = new Rcad.Common.RCADPointArray(m_sys.Pref.Convert(brlaw.AxisPoints, InputUnit, OutputUnit));
                // Axis points longer than shape points mark a closed bar, which gets dots on both
                // faces.
                if (brlaw.AxisPoints.Length > brlaw.Points.Length)
                    nat3 = true;
            }
            else
            {
                StirrupSegment brlas = ((StirrupBar)gel).Segments[0];
                pr = new Rcad.Common.RCADPointArray(m_sys.Pref.Convert(brlas.AxisPoints, InputUnit, OutputUnit));
                if (brlas.AxisPoints.Length > brlas.Points.Length)
                    nat3 = true;
            }
            Rcad.Common.RCADPointArray p2D = new Rcad.Common.RCADPointArray();
            // Left, up, hook, UPDOWN and VRF_LAT_UPP start from the minimum corner and right or
            // down from the maximum; the second face uses the other corner.
            if (gel.Side == BarSide.HRF_LEFT || gel.Side == BarSide.HRF_UP || gel.Side == BarSide.VRF_HOOK || gel.Side == BarSide.HRF_UPDOWN || gel.Side == BarSide.VRF_LAT_UPP)
            {
                p2D.Add(pr.Min);
                if (nat3)
                    p2D.Add(pr.Max);
            }
            else if (gel.Side == BarSide.HRF_RIGHT || gel.Side == BarSide.HRF_DOWN)
            {
                p2D.Add(pr.Max);
                if (nat3)
                    p2D.Add(pr.Min);
            }
            Rcad.Common.RCADVector d = null;
            // Bars drawn in section 1 appear as dots in section 0, stepping along +X (VRF_LAT_UPP
            // along -X). Up, down and UPDOWN bars appear in section 1, mirrored as LenY - Y and
            // stepping along -X.
            if (gel.Side == BarSide.HRF_LEFT || gel.Side == BarSide.HRF_RIGHT || gel.Side == BarSide.VRF_HOOK ||
                    gel.Side == BarSide.VRF_LAT_UPP)
            {
                m = 0;
                for (int i = 0; i < p2D.Count; i++)
                    p2D[i].Y = p2D[i].Z;
                d = new Rcad.Common.RCADVector(1.0, 0.0, 0.0);
                if (gel.Side == BarSide.VRF_LAT_UPP)
                    d = new Rcad.Common.RCADVector(-1.0, 0.0, 0.0);
            }
            else if (gel.Side == BarSide.HRF_UP || gel.Side == BarSide.HRF_DOWN || 
                    gel.Side == BarSide.HRF_UPDOWN)
            {
                m = 1;
                for (int i = 0; i < p2D.Count; i++)
                {
                    p2D[i].X = rectpoints.LenY - p2D[i].Y;
                    p2D[i].Y = p2D[i].Z;
                }
                d = new Rcad.Common.RCADVector(-1.0, 0.0, 0.0);
            }
            p2D.AddVal(Sp[m].ToPoint());
            p2D.Z = 0;
            Rcad.Common.Reinforcement.RCADDistrZone[] zones = DistrZoneBuilder.Create(gel.Distribution, m_sys, 0, InputUnit, OutputUnit);
            int n_1 = (int)p2D.Count;
            // For each zone and each starting point, the first bar moves the point by the zone
            // offset and the others are appended at nr times the spacing. For a start at 20, 4
            // bars, a spacing of 100, no offset and d = +X, dots fall at 20, 120, 220 and 320.
            // Polygonal layouts always use a zero offset.
            for (int i = 0; i < zones.Length; i++)
            {
                if (gremp.Layout == LayoutType.USER_POLYGONAL)
                    zones[i].dOffsetBeg = 0;
                for (int j = 0; j < n_1; j++)
                {
                    for (int nr = 0; nr < zones[i].nBar; nr++)
                    {
                        if (nr == 0)
                            p2D[j] = p2D[j] + zones[i].dOffsetBeg * d.ToPoint();
                        else
                            p2D.Add(p2D[j] + nr * zones[i].dSpace * d.ToPoint());
                    }
                }
            }
            SortedList xU = new SortedList();
            xU.Add("POINTS", p2D);
	        // Diameter and steel come from the item's own BarIndex, not from its segment.
	        xU.Add("DIAMETER", m_REXbar[gel.BarIndex].Diameter);
            xU.Add("STEEL", m_REXbar[gel.BarIndex].Steel);
	        Rcad.Common.Reinforcement.RCADRnfDistrPtFree rdp = m_sys.Rcad.PointDistrFree(xU, "SECTION" + m);
		    rdp.DrawEntity();
            TagP.Add(rdp.ID, rdp);
            return rdp.ID;
        }

        /// <summary>
        /// Builds a variable-bar distribution in plan over the item's contour, linked to the side's
        /// bar. Frame: the contour is rotated so the item's Direction lies along X.
        /// </summary>
        long CreateVarDistr(ReinfItem gel)
        {
            Rcad.Common.Reinforcement.RCADDistrZone[] zones = DistrZoneBuilder.Create(gel.Distribution, m_sys, 0, InputUnit, OutputUnit);
            // The first zone starts 1 unit in and ends at the contour width plus 2, matching the
            // boundary built below.
            zones[0].dOffsetBeg = 1;
            Rcad.Common.Reinforcement.RCADRnfBarEntity asl = Dic[gel.Side];
            long asli = asl.ID;
			Rcad.Common.RCADPointArray ptpos = new Rcad.Common.RCADPointArray(m_sys.Pref.Convert(gel.Contour, InputUnit, OutputUnit));
            ptpos.Add(ptpos[0]);
			ptpos.AddVal(rectprojector.ToPoint());
			Rcad.Common.RCADVector verset = new Rcad.Common.RCADVector(gel.Direction);
			double angl = verset.Angle();
			ptpos.RotateXY(-angl);
			Rcad.Common.RCADPointArray bord = new Rcad.Common.RCADPointArray();
			// The boundary line starts 1 unit left of the rotated contour at its top and runs LenX
			// + 2. For a width of 800 it spans 802, from Min.X - 1 to Max.X + 1.
			bord.Add(new Rcad.Common.RCADPoint(ptpos.Min.X - 1, ptpos.Max.Y, ptpos.Max.Z));
			verset = new Rcad.Common.RCADVector(1, 0, 0);
			verset *= ptpos.LenX + 2;
			zones[0].dEnd = ptpos.LenX + 2;
			bord.Add(bord[0] + verset.ToPoint());
			bord.RotateXY(angl);
			double rstx = ptpos.Min.X; 
            double rstx2 = ptpos.Max.X;
			// Outline points lying within 0.1 of the left or right extreme are pushed out by 1
			// unit, so the outline reaches the ends of the boundary.
			for (int i = 0; i < ptpos.Count; i++)
			{
				if (Math.Abs(ptpos[i].X - rstx) < 0.1)
					ptpos[i].X = ptpos[i].X - 1;
				else if (Math.Abs(ptpos[i].X - rstx2) < 0.1)
					ptpos[i].X = ptpos[i].X + 1;
			}
			ptpos.RotateXY(angl);
			SortedList xU = new SortedList();
            xU.Add("BARID", asli);
			xU.Add("OUTLINE", ptpos);
            xU.Add("VIEWTYPE", Rcad.Common.Reinforcement.EViewType.I_VIEW_Y);
			xU.Add("ZONE", zones);
			xU.Add("BOUNDARY", bord);
            int[] varseg = null;
			// VARSEG picks the bar segments whose length varies: segment 0 for 2 points, segment 1
			// for 4 points, segments 0 and 2 when the first segment is not vertical, otherwise
			// segments 1 and 3.
			if (asl.Points.Count == 2)
				varseg = new int[] {0};
			else if (asl.Points.Count == 4)
				varseg = new int[] {1};
			else if (Math.Abs(asl.Points[0].X - asl.Points[1].X) > 0.1)
				varseg = new int[] {0, 2};
			else 
				varseg = new int[] {1, 3};
            xU.Add("VARSEG", varseg);
	        Rcad.Common.Reinforcement.RCADRnfDistrLinerZonesVarBar rdp = m_sys.Rcad.DistrLinearZoneVarBar(xU, "PLAN");
		    rdp.DrawEntity();
            Tag.Add(rdp.ID, rdp);
            if (null == rdp)
                return 0;
            return rdp.ID;
        }

        /// <summary>
        /// Builds a constant linear distribution in plan for one item, tied to the side's bar. The
        /// boundary follows the section the bar was drawn in: a vertical line for section 0, a
        /// horizontal one for section 1.
        /// </summary>
        long CreateLinearDistr(ReinfItem gel)
        {
            Rcad.Common.Reinforcement.RCADDistrZone[] zones = DistrZoneBuilder.Create(gel.Distribution, m_sys, 0, InputUnit, OutputUnit);
			Rcad.Common.Reinforcement.RCADRnfBarEntity asl = Dic[gel.Side];
			long asli = asl.ID;
            int Pkan = Pos[gel.Side];
			double shift = 0;
            SortedList xU = new SortedList();
			Rcad.Common.RCADPointArray ptpos = null;
			// Without an own contour, the cap outline is used. The shift is the bar's distance
			// from the left edge of its section view, and it moves the boundary by the same amount
			// in plan.
			if (gel.Contour == null)
			{
				ptpos = rectpoints;
				shift = asl.Points.Min.X - sectionpl[Pkan].GetBoundary().Min.X;
			}
            else
                ptpos = new Rcad.Common.RCADPointArray(m_sys.Pref.Convert(gel.Contour, InputUnit, OutputUnit));
            Rcad.Common.RCADPointArray test = new Rcad.Common.RCADPointArray();
			if (Pkan == 0)
			{
				Rcad.Common.RCADPoint corner = new Rcad.Common.RCADPoint(ptpos.Min);
				corner.X += shift;
				test.Add(corner);
				// The 1.01 factor makes the boundary slightly longer than the outline.
				corner.AddVal(0, 1.01 * ptpos.LenY, 0);
				test.Add(corner);
			}
			else if (1 == Pkan)
			{
				Rcad.Common.RCADPoint ors = new Rcad.Common.RCADPoint(ptpos.Min.X, ptpos.Max.Y);
				ors.Y -= shift;
				test.Add(ors);
				ors.AddVal(1.01 * ptpos.LenX, 0, 0);
				test.Add(ors);
			}
			// The boundary is moved into plan position; the outline itself is not.
			test.AddVal(rectprojector.ToPoint());
            xU.Add("BARID", asli);
			xU.Add("BOUNDARY", test);
            xU.Add("VIEWTYPE", Rcad.Common.Reinforcement.EViewType.I_VIEW_Y);
			xU.Add("ZONE", zones);
	        Rcad.Common.Reinforcement.RCADRnfDistrLinearZone rdp = m_sys.Rcad.DistrLinearZone(xU, "PLAN");
		    rdp.DrawEntity();
            Tag.Add(rdp.ID, rdp);
            return rdp.ID;
        }

        /// <summary>
        /// Draws a pulled-out bar shape for each Dic bar inside the SECTION0 boundary and for each
        /// stirrup inside the PLAN boundary. Needs TagQ and StirrupPos from CreateBarDescriptions.
        /// </summary>
        void CreatePullBars(double dist)
        {
			SortedList sl = new SortedList();
			if (Dic != null)
			{
				for (int i = 0; i < Dic.Count; i++)
				{
					sl.Clear();
                    BarSide gdt = Dic.Keys[i];
                    long id = Dic[gdt].ID;
					sl.Add("ID", (int)id);
					int posnum = TagQ[gdt];
					sl.Add("POSITION", posnum);
					sl.Add("DESCSIDE", Rcad.Common.ESide.BOTTOM);
					sl.Add("BYSIDE", true);
					sl.Add("PULLSIDE", Rcad.Common.ESide.LEFT);
					sl.Add("DISTANCE", dist);
                    Rcad.Common.RCADBoundary bd = m_sys.Tool.Boundary(m_sys.Trash.GetIdArrayOfArea("SECTION0"));
					sl.Add("BORDER", bd);
					sl.Add("HAVENUMBER", true);
					sl.Add("BARCOUNT", 0);
                    Rcad.Common.Reinforcement.RCADRnfPullBar plb = m_sys.Rcad.PullBar(sl, "SECTION0");
					plb.DrawEntity();
				}
			}
			if (Bs != null)
			{
				for (int i = 0; i < Bs.Length; i++)
				{
					sl.Clear();
                    long id = Bs[i].ID;
					sl.Add("ID", (int)id);
					int posnum = StirrupPos[i];
					sl.Add("POSITION", posnum);
					sl.Add("DESCSIDE", Rcad.Common.ESide.BOTTOM);
					sl.Add("BYSIDE", true);
					sl.Add("PULLSIDE", Rcad.Common.ESide.LEFT);
					sl.Add("DISTANCE", dist);
                    Rcad.Common.RCADBoundary bd = m_sys.Tool.Boundary(m_sys.Trash.GetIdArrayOfArea("PLAN"));
					sl.Add("BORDER", bd);
					sl.Add("HAVENUMBER", true);
					sl.Add("BARCOUNT", 0);
                    Rcad.Common.Reinforcement.RCADRnfPullBar plb = m_sys.Rcad.PullBar(sl, "PLAN");
					plb.DrawEntity();
				}
			}
        }

        /// <summary>
        /// Writes the title block above section 0 from the element name, position and quantity;
        /// empty strings and a quantity of zero or less are left out.
        /// </summary>
        void Scrivi(string tableName, double dist)
		{
            ArrayList txt = new ArrayList();
			try
			{
                if (tableName.Length > 0)
					txt.Add(tableName);
				if (m_REXdrawingData.Position.Length > 0)
                    txt.Add(Rcad.Common.RCADTXT.INFPosition + m_REXdrawingData.Position);
				if (m_REXdrawingData.ElementQuantity > 0)
                    txt.Add(Rcad.Common.RCADTXT.INFElemNum + m_REXdrawingData.ElementQuantity.ToString());
			}
			catch
			{
                txt.Clear();
				if (tableName.Length > 0)
					txt.Add(tableName);
				if (m_REXdrawingData.Position.Length > 0)
					txt.Add(m_REXdrawingData.Position);
				if (m_REXdrawingData.ElementQuantity > 0)
					txt.Add(m_REXdrawingData.ElementQuantity.ToString());
			}
            Rcad.Common.RCADBoundary bds = m_sys.Tool.Boundary(m_sys.Trash.GetIdArrayOfArea("SECTION0"));
            // Centred over the section 0 outline, and 37.5 plus dist above everything in the
            // SECTION0 area.
            Rcad.Common.RCADPoint pnt = new Rcad.Common.RCADPoint(sectionpl[0].GetBoundary().Min.X + 0.5 * sectionpl[0].GetWidth(), bds.Max.Y + 37.5 + dist, bds.Max.Z);
			SortedList vs = new SortedList();
			vs.Add("TEXT", (string[])txt.ToArray(typeof(string)));
			vs.Add("POINT", pnt);
			vs.Add("SIZE", 75.0 * m_sys.Pref.ScaleFactor);
			vs.Add("FONT", "Arial");
			vs.Add("COLOR", DrasaRex.ESelrozoAcadColor.eSelrozoAcadColor_1);
			drawnDesc = m_sys.Acad.Text(vs, "SECTION0");
			drawnDesc.DrawEntities();
		}

        /// <summary>
        /// Creates a description manager for each drawn section and one for the plan, each with the
        /// free edges of its area, and reads the spacing between distributions from the plan
        /// manager.
        /// </summary>
        void CrDmg()
        {
			SortedList _free = new SortedList();
            Rcad.Common.RCADBoundary bd = null;
			fRMD_DistrH = m_sys.Tool.OnScreenLen(2.5);
			fRMD_TabShift = m_sys.Tool.OnScreenLen(10);
			fRMD_Distance = m_sys.Tool.OnScreenLen(5);
            m_rdm = new Rcad.Common.Acad.RCADDescriptionManager[5];
            // Runs six times: i from 0 to 4 are sections, skipped when not drawn, and i = 5 is the
            // plan, which sets rdm.
            for (int i = 0; i <= 5; i++)
            {
                _free.Clear();
                string group;
                Rcad.Common.RCADPointArray p;
                if (i < 5)
                {
                    group = ("SECTION" + i.ToString());
                    if (sectionpl[i] == null)
                        continue;
                    p = sectionpl[i].Points();
                    bd = m_sys.Tool.Boundary(m_sys.Trash.GetIdArrayOfArea(group));
                    // Sections take the right edge from all objects in their area but the other
                    // edges from the outline; the plan takes every edge except the left one from
                    // its area.
                    _free.Add("XRIGHT", bd.Max.X); 
					_free.Add("UPRIGHT", p.Max.Y); 
					_free.Add("UPLEFT", p.Max.Y);
					_free.Add("XLEFT", p.Min.X); 
					_free.Add("LOWRIGHT", p.Min.Y); 
					_free.Add("LOWLEFT", p.Min.Y);
                }
                else
                {
                    group = "PLAN";
                    p = rectpl.Points();
                    bd = m_sys.Tool.Boundary(m_sys.Trash.GetIdArrayOfArea(group));
                    _free.Add("XRIGHT", bd.Max.X);
                    _free.Add("UPRIGHT", bd.Max.Y);
                    _free.Add("UPLEFT", bd.Max.Y);
                    _free.Add("XLEFT", p.Min.X);
                    _free.Add("LOWRIGHT", bd.Min.Y);
                    _free.Add("LOWLEFT", bd.Min.Y);
                }
                _free.Add("SCALE", m_sys.Pref.Scale);
                _free.Add("TABLETSPACING", fRMD_DistrH);
                _free.Add("TABLETSHIFT", fRMD_TabShift);
                if (i < 5)
					m_rdm[i] = m_sys.Rcad.DescriptionManager(_free, group);
				else
					rdm = m_sys.Rcad.DescriptionManager(_free, group);
            }
            fRMD_Distr = rdm.GetDist("DISTRIBUTION");
        }

		/// <summary>
		/// Gives consecutive position numbers from posStart, first to Dic bars in BarSide key order
		/// and then to the stirrups in Bs order, and creates a description for each. Returns the
		/// last number given, so posStart 1 with three bars and two stirrups returns 5.
		/// </summary>
		int CreateBarDescriptions(int posStart)
		{
			double dist = m_sys.Tool.OnScreenLen(5);
			int posNum = posStart;
			TagQ = new SortedList<BarSide, int>();
            int[] topCount = {1, 1, 1, 1, 1};
            int[] bottomCount = {1, 1, 1, 1, 1};
            SortedList _parr;
			for (int i = 0; i < Dic.Count; i++)
			{
                BarSide gdt = Dic.Keys[i];
				Rcad.Common.Reinforcement.RCADRnfBarEntity bs = Dic[gdt];
				int sectIdx = Pos[gdt];
				_parr = new SortedList();
				_parr.Add("ID", bs.ID);
				int abl = 0;
				// Segment picked for the label: 0 for 2 points, 1 for 4, otherwise 2 when the
				// first segment is not vertical, else 1.
				if (bs.Points.Count == 2)
					abl = 0;
				else if (bs.Points.Count == 4)
					abl = 1;
				else if (Math.Abs(bs.Points[0].X - bs.Points[1].X) > 0.1)
					abl = 2;
				else 
					abl = 1;
				_parr.Add("SEGMENTNUMBER", abl);
				double fxw = 0;
                Rcad.Common.ESide pst = Rcad.Common.ESide.BOTTOM_RIGHT;
				// Right and down bars are labelled at the top, and the others at the bottom. Each
				// section keeps its own counters, so the first two top labels sit at 0.85 and 0.75
				// and the first two bottom ones at 0.15 and 0.25.
				if (gdt == BarSide.HRF_RIGHT || gdt == BarSide.HRF_DOWN)
				{
					pst = Rcad.Common.ESide.TOP_RIGHT;
					fxw = 0.95 - (topCount[sectIdx]++) * 0.1;
				}
				else
					fxw = 0.05 + (bottomCount[sectIdx]++) * 0.1;
				_parr.Add("SEGMENTPOSITION", fxw);
				_parr.Add("PLACEMENT", pst);
				_parr.Add("BENDING", dist);
				_parr.Add("NEGATIVESIDE", false);
                Rcad.Common.Acad.RCADDescriptionManager.SetCommonParam(ref _parr, 
					true, 
					posNum, 
                    Rcad.Common.Acad.RCADDescriptionManager.TablePosition(pst), 
					true,
					true,
					0,
					true,
					false,
					0,
					true);
                // Bar labels go to the manager of the section the bar was drawn in.
                m_rdm[sectIdx].Create(Rcad.Common.Acad.EDescObj.BAR, _parr);
				TagQ.Add(gdt, posNum++);
			}
            if (Bs != null)
            {
                StirrupPos = new int[Bs.Length];
			    for (int i = 0; i < Bs.Length; i++)
			    {
				    _parr = new SortedList();
                    _parr.Add("ID", Bs[i].ID);
				    // Stirrups are labelled on segment Points.Count/2 - 1, so 5 points give
				    // segment 1. A single stirrup uses segment 2 in regular layouts and segment 1
				    // otherwise.
				    int abl = Bs[i].Points.Count/2 - 1;
                    if (Bs.Length == 1)
                    {
                        if (gremp.Layout == LayoutType.USER_REGULAR)
					        abl = 2;
                        else
						    abl = 1;
				    }
				    _parr.Add("SEGMENTNUMBER", abl);
				    Rcad.Common.ESide pst = Rcad.Common.ESide.BOTTOM_RIGHT;
				    double fxw = 0.15;
				    // With two stirrups in a regular layout the first is labelled at the top, and
				    // in polygonal layouts the second is.
				    if (gremp.Layout == LayoutType.USER_REGULAR && Bs.Length == 2)
				    {
						if (i == 0)
						{
							fxw = 0.85;
							pst = Rcad.Common.ESide.TOP_RIGHT;
						}
						else
						{
							pst = Rcad.Common.ESide.BOTTOM_RIGHT;
							fxw = 0.15;
						}
				    }
				    if (i == 1 && gremp.Layout == LayoutType.USER_POLYGONAL)
				    {
						pst = Rcad.Common.ESide.TOP_RIGHT;
						fxw = 0.85;
				    }
				    _parr.Add("SEGMENTPOSITION", fxw);
				    _parr.Add("PLACEMENT", pst);
				    _parr.Add("BENDING", dist);
				    _parr.Add("NEGATIVESIDE", false);
                    Rcad.Common.Acad.RCADDescriptionManager.SetCommonParam(ref _parr, 
					    true, 
					    posNum, 
                        Rcad.Common.Acad.RCADDescriptionManager.TablePosition(pst),
					    true,
					    true,
					    0,
					    true,
					    false,
					    0,
					    true);
                    rdm.Create(Rcad.Common.Acad.EDescObj.BAR, _parr);
				    StirrupPos[i] = posNum++;
			    }
            }
			return posNum - 1;
		}

        void PredmgTX()
        {
			GenDmgTX();
			CreateDistrDescriptions();
        }

        /// <summary>
        /// Writes the distribution descriptions in three passes over TagB: inclined views first,
        /// then plan and UPDOWN vertical ones, then left, right, up and down. n2 counts vertical
        /// descriptions across the passes, so UPDOWN ones come before up and down.
        /// </summary>
        void CreateDistrDescriptions()
        {
            if (TagB == null)
				return;
			// n1 is the total number of up, down and UPDOWN distributions, needed to stack the
			// vertical descriptions.
			int n1 = 0;
            int n2 = 0;
			for (int ibis = 0; ibis < TagB.Count; ibis++)
			{
                long ld = TagB.Keys[ibis];
                BarSide gdt = TagB[ld];
                switch (gdt) {
                    case BarSide.HRF_UP:
                    case BarSide.HRF_DOWN:
                    case BarSide.HRF_UPDOWN:
                        break;
                    default: 
					    continue;
                }
                n1++;
			}
            for (int ibis = 0; ibis < TagB.Count; ibis++)
			{
                long ld = TagB.Keys[ibis];
                BarSide gdt = TagB[ld];
                switch (gdt) {
                    case BarSide.VRF_HOOK: 
					    if (gremp.Layout != LayoutType.USER_POLYGONAL)
						    continue;
						CreateViewDescription(gdt, ld);
					    continue;
                    case BarSide.VRF_LAT_LOW: 
					    CreateViewDescription(gdt, ld);
					    continue;
                    case BarSide.VRF_LAT_UPP: 
				        if (gremp.Layout == LayoutType.USER_REGULAR)
					        CreateViewDescription(gdt, ld);
					    continue;
                }
			}
			// Plan outline bounds widened to the left by one distribution spacing, used as the
			// anchor for vertical descriptions.
			Rcad.Common.RCADBoundary bd = new Rcad.Common.RCADBoundary(rectpl.GetBoundary().Min, rectpl.GetBoundary().Max);
            bd.Min.X -= fRMD_Distr;
            for (int ibis = 0; ibis < TagB.Count; ibis++)
			{
                long ld = TagB.Keys[ibis];
                BarSide gdt = TagB[ld];
                switch (gdt)
				{
                case BarSide.VRF_HOOK: 
					if (gremp.Layout != LayoutType.USER_REGULAR)
						continue;
					CreatePlanDescription(gdt, ld);
					continue;
                case BarSide.HRF_UPDOWN: 
					CreateVerticalDescription(gdt, ld, n1, ++n2, bd);
					continue;
				case BarSide.VRF_LAT_UPP:
				    if (gremp.Layout == LayoutType.USER_POLYGONAL)
						CreatePlanDescription(gdt, ld);
					continue;
				}
			}
            for (int ibis = 0; ibis < TagB.Count; ibis++)
			{
                long ld = TagB.Keys[ibis];
                BarSide gdt = TagB[ld];
                switch (gdt)
				{
                case BarSide.HRF_LEFT: 
					CreatePlanDescription(gdt, ld);
					continue;
                case BarSide.HRF_RIGHT: 
					CreatePlanDescription(gdt, ld);
					continue;
                case BarSide.HRF_UP: 
					CreateVerticalDescription(gdt, ld, n1, ++n2, bd);
					continue;
				case BarSide.HRF_DOWN:
					CreateVerticalDescription(gdt, ld, n1, ++n2, bd);
					continue;
				}
			}
        }
		
		/// <summary>
		/// Describes a variable-bar distribution beside its vector; other distribution types are
		/// skipped.
		/// </summary>
		void CreateViewDescription(BarSide side, long id)
		{
            if (!(Tag[id] is Rcad.Common.Reinforcement.RCADRnfDistrLinerZonesVarBar))
				return;
            Rcad.Common.Reinforcement.RCADRnfDistrLinerZonesVarBar mm = (Rcad.Common.Reinforcement.RCADRnfDistrLinerZonesVarBar)Tag[id];
            Rcad.Common.RCADVector red = mm.Vector();
			SortedList _parr = new SortedList();
			_parr.Add("ID", id);
			_parr.Add("POSITIONCOUNT", true);
			_parr.Add("POSITIONNUMBER", TagQ[side]);
			_parr.Add("DIAMETERHAVE", true);
			_parr.Add("BARNUMHAVE", true);
            // The anchor is one spacing off the vector along minus its normal and one unit back
            // from its end. For angles below 0 or above π, it moves to the start, on the other
            // side, with text position 3.
            Rcad.Common.RCADVector offset = -1 * fRMD_Distr * red.Normal;
            Rcad.Common.RCADPoint p = red.End + offset.ToPoint() - red.Unitary.ToPoint();
            int te = -1;
            Rcad.Common.ESide pst = Rcad.Common.ESide.TOP_LEFT;
            if (red.Angle() < 0 || red.Angle() > Math.PI)
            {
                pst = Rcad.Common.ESide.TOP_RIGHT;
                p = red.Start + offset.ToPoint() + red.Unitary.ToPoint();
                te = 3;
            }
			_parr.Add("STARTPOINT", p);
            _parr.Add("SCEW", true);
            _parr.Add("PLACEMENT", pst);
			_parr.Add("STYLE", 0);
			_parr.Add("LASTLENHAVE", true);
			_parr.Add("LASTLEN", fRMD_DistrH);
			_parr.Add("TEXTPOSITION", te);
            rdm.Create(Rcad.Common.Acad.EDescObj.VIEWDISTRIBUTION, _parr);
		}
		
		/// <summary>
		/// Adds one stacked vertical description. The end point rises by (count - num) spacings, so
		/// with count 3 the first rises two spacings and the last none. From the second on, each is
		/// shifted left by (num - 1) times the spacing plus tablet spacing.
		/// </summary>
		void CreateVerticalDescription(BarSide side, long id, int count, int num, Rcad.Common.RCADBoundary n)
		{
			SortedList _parr = new SortedList();
			_parr.Add("ID", id);
			_parr.Add("POSITIONCOUNT", true);
			_parr.Add("POSITIONNUMBER", TagQ[side]);
			_parr.Add("DIAMETERHAVE", true);
			_parr.Add("BARNUMHAVE", true);
			_parr.Add("MINIMALDIST", fRMD_Distr);
			_parr.Add("STARTPOINT", n.Min);
			Rcad.Common.RCADPoint endPt = new Rcad.Common.RCADPoint(n.Min.X, n.Max.Y + (count - num)*fRMD_Distr, n.Max.Z);
			if (num > 1)
			{
				_parr.Add("ENDPOINT", endPt);
				_parr.Add("FORCESHIFT", true);
				_parr.Add("SHIFTVECTOR", new Rcad.Common.RCADVector(- (num-1) *( fRMD_Distr + fRMD_DistrH), 0, 0));
			}
			else
				_parr.Add("ENDPOINT", endPt);
			_parr.Add("PLACEMENT", Rcad.Common.ESide.TOP_LEFT);
			_parr.Add("STYLE", 0);
			_parr.Add("TEXTPOSITION", -1); 
            rdm.Create(Rcad.Common.Acad.EDescObj.VERTICALDISTRIBUTION, _parr);
		}
		
		/// <summary>
		/// Describes a distribution from the lower left corner of the plan outline, placed at the
		/// bottom right.
		/// </summary>
		void CreatePlanDescription(BarSide side, long id)
		{
			SortedList _parr = new SortedList();
			_parr.Add("ID", id);
			_parr.Add("POSITIONCOUNT", true);
			_parr.Add("POSITIONNUMBER", TagQ[side]);
			_parr.Add("DIAMETERHAVE", true);
			_parr.Add("BARNUMHAVE", true);
			_parr.Add("STARTPOINT", rectpl.GetBoundary().Min);
			_parr.Add("PLACEMENT", Rcad.Common.ESide.BOTTOM_RIGHT);
			_parr.Add("STYLE", 0);
			_parr.Add("TEXTPOSITION", 3); 
            rdm.Create(Rcad.Common.Acad.EDescObj.VIEWDISTRIBUTION, _parr);
		}
		
        /// <summary>
        /// Describes each stirrup's two distributions: a vertical description in section 0 and a
        /// point-distribution description in section 1. Only the section 0 one counts positions.
        /// </summary>
        void GenDmgTX()
		{
            if (StirrupDistr == null)
                return;
            Rcad.Common.RCADBoundary[] bds = new Rcad.Common.RCADBoundary[sectionpl.Length];
			for (int i = 0; i < sectionpl.Length; i++)
			{
				if (sectionpl[i] != null)
                {
					// Bounds take X from all objects in the section area and Y and Z from the
					// outline alone.
					Rcad.Common.RCADBoundary bd = m_sys.Tool.Boundary(m_sys.Trash.GetIdArrayOfArea(RCADDrawPileCap.AREA.SECTION + i.ToString()));
                    bds[i] = new Rcad.Common.RCADBoundary(
						new Rcad.Common.RCADPoint(bd.Min.X, sectionpl[i].GetBoundary().Min.Y, sectionpl[i].GetBoundary().Min.Z),
						new Rcad.Common.RCADPoint(bd.Max.X, sectionpl[i].GetBoundary().Max.Y, sectionpl[i].GetBoundary().Max.Z));
                }
			}
            for (int nr = 0; nr < StirrupDistr.Length; nr++)
			{
				if (StirrupDistr[nr] == null)
					continue;
				for (int i = 0; i < 2; i++)
				{
					if (sectionpl[i] == null)
						continue;
					SortedList vs = new SortedList();
					vs.Add("ID", StirrupDistr[nr][i].ID);
					vs.Add("POSITIONCOUNT", i == 0);
					vs.Add("POSITIONNUMBER", StirrupPos[nr]);
					vs.Add("DIAMETERHAVE", true);
					vs.Add("BARNUMHAVE", true);
					if (i == 0)
					{
						vs.Add("STARTPOINT", bds[i].Min);
						Rcad.Common.RCADPoint xrd = new Rcad.Common.RCADPoint(bds[i].Min.X, bds[i].Max.Y, bds[i].Max.Z);
						// Later stirrups are shifted left by one spacing; the first gets an end
						// point raised by one spacing.
						if (nr > 0)
						{
							vs.Add("ENDPOINT", xrd);
							vs.Add("FORCESHIFT", true);
							vs.Add("SHIFTVECTOR", new Rcad.Common.RCADVector(-fRMD_Distr - fRMD_DistrH, 0, 0));
						}
						else
						{
							if (StirrupDistr.Length > 0)
                                xrd = xrd + new Rcad.Common.RCADPoint(0, fRMD_Distr, 0); 
							vs.Add("ENDPOINT", xrd);
						}
					}
					else
					{
						// Section 1 texts start at the top of the bounds, (count - nr) steps to
						// the left, so with two stirrups the first is two steps left and the
						// second one step.
						vs.Add("STARTPOINT", bds[i].Min + new Rcad.Common.RCADPoint(-(StirrupDistr.Length - nr)* (fRMD_Distr + fRMD_DistrH), bds[i].LenY, 0));
						vs.Add("LASTLEN", 0.0);
						vs.Add("LASTLENHAVE", true);
						vs.Add("SCEW", true);
						vs.Add("FORCENUM", false);
					}
                    vs.Add("PLACEMENT", Rcad.Common.ESide.TOP_LEFT);
					vs.Add("STYLE", 0);
					vs.Add("TEXTPOSITION", -1);
					if (i == 0)
						m_rdm[i].Create(Rcad.Common.Acad.EDescObj.VERTICALDISTRIBUTION, vs);
					else
                        m_rdm[i].Create(Rcad.Common.Acad.EDescObj.POINTDISTRIBUTION, vs);
			    }
			}
		}

        /// <summary>
        /// Places the bottom level symbol left of section 0, rectshift tall. If its right edge is
        /// closer than dist to the section 0 contents, it is moved left. For a section edge at 0,
        /// dist 10 and a symbol edge at -4, it moves by -6, ending at -10.
        /// </summary>
        void GenLvl()
        {
			double level = m_sys.Pref.Convert(gremp.BottomLevel, InputUnit, OutputUnit);
			double dist = m_sys.Tool.OnScreenLen(nTIME);
            Rcad.Common.RCADPointArray pa = new Rcad.Common.RCADPointArray();
            Rcad.Common.RCADPoint xrd = new Rcad.Common.RCADPoint(rectorigins[0]);
			xrd.AddVal(-dist, 0, 0); pa.Add(xrd);
			xrd.AddVal(0, rectshift, 0);
			pa.Add(xrd);
			SortedList _parr = new SortedList();
			_parr.Add("POINTS", pa);
			_parr.Add("LEVEL", level);
            Rcad.Common.RCADBoundary prospettive = m_sys.Tool.Boundary(m_sys.Trash.GetIdArrayOfArea(RCADDrawPileCap.AREA.SECTION + 0));
            Rcad.Common.Reinforcement.RCADSymbolLevel pb = m_sys.Rcad.Level(_parr, RCADDrawPileCap.AREA.SECTION + 0);
            long id = pb.DrawEntity();
            if (pb.GetBoundary().Max.X > prospettive.Min.X - dist) 
			{
	            Rcad.Common.RCADVector real = new Rcad.Common.RCADVector(prospettive.Min.X - pb.GetBoundary().Max.X - dist, 0, 0);
				m_sys.Tool.MoveObject(id, real);
				pb.SetBoundary();
			}
        }

        /// <summary>
        /// Draws axis lines through the middle of section 0 and, for regular layouts, section 1,
        /// plus a vertical plan axis. Regular layouts also get a horizontal plan axis. Each line
        /// runs dist beyond its area.
        /// </summary>
        void GenAxsTX()
        {
            double dist = m_sys.Tool.OnScreenLen(nTIME);
            Rcad.Common.RCADPointArray pa = null;
            Rcad.Common.RCADBoundary bd = null;
            for (int i = 0; i < 2; i++)
            {
                if (sectionpl[i] != null)
                {
                    if (i == 1 && gremp.Layout == LayoutType.USER_POLYGONAL)
                        break;
                    pa = new Rcad.Common.RCADPointArray();
                    bd = m_sys.Tool.Boundary(m_sys.Trash.GetIdArrayOfArea(RCADDrawPileCap.AREA.SECTION + i.ToString()));
                    Rcad.Common.RCADPoint xrd = new Rcad.Common.RCADPoint(rectorigins[i].X + 0.5 * sectionpl[i].GetWidth(),
						sectionpl[i].GetBoundary().Min.Y - dist, bd.Min.Z);
                    pa.Add(xrd);
                    xrd.Set(xrd.X, bd.Max.Y + dist, xrd.Z);
					pa.Add(xrd);
					DrawAxis(pa, i == 0 ? m_REXdrawingData.AxisVertical : m_REXdrawingData.AxisHorizontal, RCADDrawPileCap.AREA.SECTION + i.ToString());
                }
            }
            pa = new Rcad.Common.RCADPointArray();
            bd = m_sys.Tool.Boundary(m_sys.Trash.GetIdArrayOfArea(RCADDrawPileCap.AREA.PLAN));
            Rcad.Common.RCADPoint oprd = new Rcad.Common.RCADPoint(rectorigin.X + 0.5 * rectpl.GetWidth(),
                rectpl.GetBoundary().Min.Y - dist, bd.Min.Z);
            pa.Add(oprd);
            oprd.Set(oprd.X, bd.Max.Y + dist, oprd.Z);
			pa.Add(oprd);
			DrawAxis(pa, m_REXdrawingData.AxisVertical, RCADDrawPileCap.AREA.PLAN);
			if (gremp.Layout == LayoutType.USER_REGULAR)
			{
	            pa = new Rcad.Common.RCADPointArray();
	            oprd = new Rcad.Common.RCADPoint(rectorigin.X - dist, rectpl.GetBoundary().Min.Y + 0.5 * rectpl.GetHeight(), bd.Min.Z);
                pa.Add(oprd);
                oprd.Set(rectpl.GetBoundary().Max.X + dist, oprd.Y, oprd.Z);
				pa.Add(oprd);
				DrawAxis(pa, m_REXdrawingData.AxisHorizontal, RCADDrawPileCap.AREA.PLAN);
			}
        }
        
		void DrawAxis(Rcad.Common.RCADPointArray cr, string label, string gruppo)
		{
			SortedList vs = new SortedList();
			vs.Add("POINTS", cr);
			vs.Add("LABEL", label);
            Rcad.Common.Reinforcement.RCADSymbolAxis bnc = m_sys.Rcad.Axis(vs, gruppo);
			bnc.DrawEntity();
		}

        /// <summary>
        /// Draws section cut symbols in the plan linked to each section view. Regular layouts use a
        /// vertical cut A and the diagonal cut B. Polygonal layouts label sections 1 to 4 as A to
        /// D.
        /// </summary>
        void CreateSectionSymbols(double dist)
        {
		    if (gremp.Layout == LayoutType.USER_REGULAR)
		    {
				if (sectionpl[1] != null)
				{
					SortedList vs = new SortedList();
					Rcad.Common.RCADPointArray pl = new Rcad.Common.RCADPointArray();
					Rcad.Common.RCADBoundary rect = new Rcad.Common.RCADBoundary(rectpl.GetBoundary().Min, rectpl.GetBoundary().Max);
					// The cut line is half a gap left of the plan centre and reaches dist above
					// and below the outline.
					pl.Add(new Rcad.Common.RCADPoint(rect.Min.X + 0.5 * (rect.LenX - dist), rect.Max.Y + dist, rect.Max.Z));
					pl.Add(new Rcad.Common.RCADPoint(rect.Min.X + 0.5 * (rect.LenX - dist), rect.Min.Y - dist, rect.Min.Z));
					vs.Add("SECTIONPOINTS", pl);
					Rcad.Common.RCADPoint xrd = new Rcad.Common.RCADPoint(sectionpl[1].GetBoundary().Min.X + 0.5 * sectionpl[1].GetWidth(),
						sectionpl[1].GetBoundary().Max.Y + dist, sectionpl[1].GetBoundary().Max.Z);
					vs.Add("DESCRIPTIONPOINT", xrd);
					vs.Add("LABEL", "A");
                    Rcad.Common.Reinforcement.RCADSymbolSection bsp = m_sys.Rcad.Section(vs, "PLAN", "SECTION1");
					bsp.DrawEntities();
				}
				if (sectionpl[2] != null)
				{
					SortedList vs = new SortedList();
					Rcad.Common.RCADPointArray p = new Rcad.Common.RCADPointArray();
					p.Add(rectpl.GetBoundary().Max + new Rcad.Common.RCADPoint(0.5 * dist, 0.5 * dist, 0));
					p.Add(rectpl.GetBoundary().Min - new Rcad.Common.RCADPoint(0.5 * dist, 0.5 * dist, 0));
					vs.Add("SECTIONPOINTS", p);
					Rcad.Common.RCADPoint xrd = new Rcad.Common.RCADPoint(sectionpl[2].GetBoundary().Min.X + 0.5 * sectionpl[2].GetWidth(),
						sectionpl[2].GetBoundary().Max.Y + dist, sectionpl[2].GetBoundary().Max.Z);
					vs.Add("DESCRIPTIONPOINT", xrd);
					vs.Add("LABEL", "B");
					Rcad.Common.Reinforcement.RCADSymbolSection bsp = m_sys.Rcad.Section(vs, "PLAN", "SECTION2");
					bsp.DrawEntities();
				}
		    }
		    else
		    {
				// Maps sections 2, 3 and 4 to the bar side whose variable distribution defines
				// their cut.
				BarSide[] tps = new BarSide[5];
			    tps[2] = BarSide.VRF_HOOK;
			    tps[3] = BarSide.VRF_LAT_LOW;
			    tps[4] = BarSide.VRF_LAT_UPP;
			    for (int i = 1; i < sectionpl.Length; i++) 
				{ 
				    if (sectionpl[i] == null)
					    continue;
					    SortedList vs = new SortedList();
					    Rcad.Common.RCADPointArray pl = null;
					    Rcad.Common.RCADPoint xrd = null;
                        if (i == 1)
                        {
					        pl = new Rcad.Common.RCADPointArray();
					        pl.Add(rectpl.GetBoundary().Max + new Rcad.Common.RCADPoint(- 0.5 * rectpl.GetWidth() + 0.5 * dist, dist, 0));
					        pl.Add(rectpl.GetBoundary().Min + new Rcad.Common.RCADPoint(0.5 * rectpl.GetWidth() + 0.5 * dist, - dist, 0));
                        }
                        else
                        {
							for (int j = 0; j < TagB.Count; j++)
							{
                                long ld = TagB.Keys[j];
                                BarSide gdt = TagB[ld];
                                if (tps[i] == gdt && Tag[ld] is Rcad.Common.Reinforcement.RCADRnfDistrLinerZonesVarBar)
                                {
                                    Rcad.Common.Reinforcement.RCADRnfDistrLinerZonesVarBar mm = (Rcad.Common.Reinforcement.RCADRnfDistrLinerZonesVarBar)Tag[ld];
                                    Rcad.Common.RCADVector red = new Rcad.Common.RCADVector(mm.Vector());
									// The cut runs across the distribution, so its vector is
									// turned 90 degrees and intersected with the plan outline.
									red.Rotate(Math.PI / 2);
                                    pl = rectpl.Points().LineIntersection(red.ToLine());
									Rcad.Common.RCADPoint offset = (1.5 * dist * red.Unitary).ToPoint();
									Rcad.Common.RCADVector vr = new Rcad.Common.RCADVector(pl[0], pl[1]);
									// When the crossing order matches the cut direction, the
									// points are reversed; the ends are then each pushed 1.5 dist
									// outward along the cut.
									if (red.ProductScalar(vr) > 0)
										pl.Reverse();
									pl[0] = pl[0] + offset;
									pl[1] = pl[1] - offset;
									break;
                                }
                            }
                        }
					    vs.Add("SECTIONPOINTS", pl);
					    xrd = new Rcad.Common.RCADPoint(sectionpl[i].GetBoundary().Min.X + 0.5 * sectionpl[i].GetWidth(),
						    sectionpl[i].GetBoundary().Max.Y + dist, sectionpl[i].GetBoundary().Max.Z);
					    vs.Add("DESCRIPTIONPOINT", xrd);
					    vs.Add("LABEL", ((char)('A' + i - 1)).ToString());
                        Rcad.Common.Reinforcement.RCADSymbolSection bsp = m_sys.Rcad.Section(vs, "PLAN", "SECTION" + i.ToString());
					    bsp.DrawEntities();
			    }
		    }
        }

        /// <summary>
        /// Dimensions the height of sections 0 and 1 along their right edge, then the plan along
        /// the right of its area. For polygonal plans, a chain through the outline vertices on the
        /// right edge comes first.
        /// </summary>
        void CreateVertDimensions()
        {
			Rcad.Common.Acad.RCADDimension dim = null;
            Rcad.Common.RCADPointArray pa = null;
            SortedList _parr = null;
            Rcad.Common.RCADVector vector = null;
            for (int i = 0; i < 2; i++)
            {
                if (sectionpl[i] != null)
                {
					_parr = new SortedList();
			        vector = new Rcad.Common.RCADVector(
				        new Rcad.Common.RCADPoint(sectionpl[i].GetBoundary().Max.X, sectionpl[i].GetBoundary().Min.Y, sectionpl[i].GetBoundary().Min.Z),
				        sectionpl[i].GetBoundary().Max);
			        _parr.Add("VECTOR", vector);
                    dim = m_sys.Acad.Dimension(_parr, "SECTION" + i.ToString());
					dim.Add(new Rcad.Common.RCADPoint(sectionpl[i].GetBoundary().Max.X,
						sectionpl[i].GetBoundary().Min.Y, sectionpl[i].GetBoundary().Min.Z));
					dim.Add(sectionpl[i].GetBoundary().Max);
					dim.Add(Rcad.Common.Acad.EDimCtrl.NEWLINE);
					dim.DrawEntities();
                }
            }
			if (rectpl != null)
			{
				Rcad.Common.RCADBoundary prospettive = m_sys.Tool.Boundary(m_sys.Trash.GetIdArrayOfArea(RCADDrawPileCap.AREA.PLAN));
				_parr = new SortedList();
		        vector = new Rcad.Common.RCADVector(
			        new Rcad.Common.RCADPoint(prospettive.Max.X, rectpl.GetBoundary().Min.Y, rectpl.GetBoundary().Min.Z),
			        prospettive.Max);
		        _parr.Add("VECTOR", vector);
                dim = m_sys.Acad.Dimension(_parr, "PLAN");
				if (gremp.Layout == LayoutType.USER_POLYGONAL)
				{
					pa = new Rcad.Common.RCADPointArray(rectpl.Points());
					Rcad.Common.RCADPointArray p = new Rcad.Common.RCADPointArray();
					for (int i = 0; i < pa.Count; i++)
					{
						// Vertices within 0.1 of the right edge are kept and put bottom to top by
						// comparing the first two.
						if (Math.Abs(pa[i].X - pa.Max.X) < 0.1)
							p.Add(pa[i]);
					}
					if (p[0].Y > p[1].Y)
						p.Reverse();
					for (int i = 0; i < p.Count; i++)
						dim.Add(p[i]);
					dim.Add(pa.Max);
					dim.Add(Rcad.Common.Acad.EDimCtrl.NEWLINE);
				}
				dim.Add(rectpl.GetBoundary().Min);
				dim.Add(rectpl.GetBoundary().Max);
				dim.Add(Rcad.Common.Acad.EDimCtrl.NEWLINE);
				dim.DrawEntities();
			}
        }

        /// <summary>
        /// Dimensions the plan width below its area; polygonal plans first get a chain through the
        /// outline vertices on the top edge, ordered left to right.
        /// </summary>
        void CreateHorDimensions()
        {
			Rcad.Common.Acad.RCADDimension dim = null;
            Rcad.Common.RCADPointArray pa = null;
            SortedList _parr = null;
            Rcad.Common.RCADVector vector = null;
            if (rectpl != null)
			{
				Rcad.Common.RCADBoundary prospettive = m_sys.Tool.Boundary(m_sys.Trash.GetIdArrayOfArea(RCADDrawPileCap.AREA.PLAN));
				_parr = new SortedList();
                vector = new Rcad.Common.RCADVector(
			        new Rcad.Common.RCADPoint(rectpl.GetBoundary().Min.X, prospettive.Min.Y, rectpl.GetBoundary().Min.Z),
			        new Rcad.Common.RCADPoint(rectpl.GetBoundary().Max.X, prospettive.Min.Y, rectpl.GetBoundary().Max.Z));
                _parr.Add("VECTOR", vector);
                dim = m_sys.Acad.Dimension(_parr, "PLAN");
		        if (gremp.Layout == LayoutType.USER_POLYGONAL)
				{
					pa = new Rcad.Common.RCADPointArray(rectpl.Points());
					dim.Add(pa.Min);
					Rcad.Common.RCADPointArray p = new Rcad.Common.RCADPointArray();
					for (int i = 0; i < pa.Count; i++)
					{
						if (Math.Abs(pa[i].Y - pa.Max.Y) < 0.1)
							p.Add(pa[i]);
					}
					if (p[0].X > p[1].X)
						p.Reverse();
					for (int i = 0; i < p.Count; i++)
						dim.Add(p[i]);
					dim.Add(pa.Max);
					dim.Add(Rcad.Common.Acad.EDimCtrl.NEWLINE);
				}
				dim.Add(rectpl.GetBoundary().Min);
				dim.Add(rectpl.GetBoundary().Max);
				dim.Add(Rcad.Common.Acad.EDimCtrl.NEWLINE);
				dim.DrawEntities();
			}
        }

        /// <summary>
        /// Draws the bar table at pnt: an element table when an element ID exists, otherwise a
        /// table for the position range, for example "1-5".
        /// </summary>
        void GenTable(Rcad.Common.RCADPoint pnt, int firstPos, int lastPos, int element)
        {
            SortedList vs = new SortedList();
            vs.Add("POINT", pnt);
            Rcad.Common.Reinforcement.ERnfTable type = (m_REXdrawingData.AddElem && element != 0)
                ? Rcad.Common.Reinforcement.ERnfTable.BAR_ELEMENT
                : Rcad.Common.Reinforcement.ERnfTable.BAR;
            vs.Add("TYPE", type);
            vs.Add("REFRESH", !m_sys.Pref.RBCR.LocalTable);
            if (type == Rcad.Common.Reinforcement.ERnfTable.BAR)
                vs.Add("RANGE", firstPos.ToString() + "-" + lastPos.ToString());
            else if (type == Rcad.Common.Reinforcement.ERnfTable.BAR_ELEMENT && element != 0)
                vs.Add("OBJECTS", new long[] { element });
            rnfTable = m_sys.Rcad.Table(vs);
            rnfTable.DrawEntity();
        }

        /// <summary>
        /// Lines up the drawn sections right of section 0 with a gap of dist between them. The plan
        /// is moved so its top sits dist below the lowest section. Returns the point right of the
        /// plan where the table goes.
        /// </summary>
        void ArrangeViews(double dist, out Rcad.Common.RCADPoint tablePoint)
        {
            Rcad.Common.RCADBoundary bd = m_sys.Tool.Boundary(m_sys.Trash.GetIdArrayOfArea("SECTION0"));
            long[] planObjects = m_sys.Trash.GetIdArrayOfArea("PLAN");
            Rcad.Common.RCADBoundary planBd = m_sys.Tool.Boundary(planObjects);
            double xmax = bd.Max.X;
            double ymin = bd.Min.Y;
            Rcad.Common.RCADVector move = null;
            for (int i = 1; i < sectionpl.Length; i++)
            {
                if (sectionpl[i] != null)
                {
                    long[] objects = m_sys.Trash.GetIdArrayOfArea("SECTION" + i.ToString());
                    bd = m_sys.Tool.Boundary(objects);
                    // Moves each section so its left edge lands dist right of the previous right
                    // edge: with the previous edge at 1000, dist 20 and a left edge at 1500, the
                    // move is -480.
                    move = new Rcad.Common.RCADVector(xmax - bd.Min.X + dist, 0, 0);
                    m_sys.Tool.MoveObject(objects, move);
                    bd.Max.X += move.X;
                    bd.Min.X += move.X;
                    ymin = Math.Min(ymin, bd.Min.Y);
                    xmax = bd.Max.X;
                }
            }
            move = new Rcad.Common.RCADVector(0, ymin - planBd.Max.Y - dist, 0);
            m_sys.Tool.MoveObject(planObjects, move);
            // The table sits dist right of the plan area, at the plan outline's moved top.
            tablePoint = new Rcad.Common.RCADPoint(planBd.Max.X + dist, rectpl.GetBoundary().Max.Y + move.Y, 0);
        }

        /// <summary>
        /// Creates a named element with the element quantity and adds every entity drawn so far to
        /// it. Returns 0 without adding anything if creation fails.
        /// </summary>
        int CreateElement(string name)
        {
            int id = m_sys.Tool.engine.CreateNamedElement(name, m_REXdrawingData.ElementQuantity);
            if (id == 0)
                return id;
            SelrozoElements.SelrozoElementService tool = m_sys.Tool.engine;
            tool.CreateGroupFromElements(new int[] { id });
            m_sys.Tool.engine.AddMembers(id, m_sys.Trash.GetAllIds());
            return id;
        }
	}
}
