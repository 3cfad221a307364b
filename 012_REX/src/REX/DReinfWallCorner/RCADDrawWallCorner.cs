/*
 * Draws a plan view of a wall junction (corner, T or cross) with its reinforcement, bar
 * descriptions, a title text block and a reinforcement table. The constructor takes its inputs
 * from a SortedList keyed by PAR, fixes drawing units to millimetres and sets the progress step
 * count. Draw then runs a fixed sequence: getPar builds the outline, BarsLine and PointDistrFree
 * draw the bars, createDescriptions sets up the description manager, and renumberBars assigns
 * position numbers and creates descriptions. After that come optional pulled bars, the title, an
 * optional named element, and finally the table. Later steps read fields filled by earlier ones
 * (_zAxis, _contour, _descManager, _lineBarPositions), so that order must hold.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using Rcad.Common;
using Rcad.Common.Acad;
using Rcad.Common.Reinforcement;
using DrasaRex;
using REX.Drawing;
using Autodesk.REX.Common;
using REX.Common;




namespace REX.DReinfWallCorner
{
    public class RCADDrawWallCorner
    {

        /// <summary>
        /// PLAN is the area name given to every entity created here and to Trash.GetIdArrayOfArea,
        /// so each boundary computed from it covers everything drawn into the plan so far.
        /// </summary>
        public struct AREA
        {
            public const String PLAN = "PLAN";
        };

        /// <summary>
        /// Keys of the SortedList passed to the constructor; each value is cast to a fixed type
        /// there, and a missing key yields null that fails only when the field is first used.
        /// </summary>
        public struct PAR
        {
            public const String RNF_WALLCORNER_GEOM_PARAM = "GEOMPARAM";
            public const String RNF_WALLCORNER_STEEL_ELEM_PARAM = "STEELPARAM";
            public const String RNF_WALLCORNER_REINFORCEMENT = "REINFOBJ";
            public const String RCAD_DRAWING_DATA = "DRAWINGDATA";
            public const String RCAD_DB_BAR_ARR = "BARDBASE";

        };

        const int _numFirstTable = 5;
        /// <summary>
        /// Base multiplier for screen spacing: _unitRep, the table offset in Table, the description
        /// bending length and the title text height are all derived from it.
        /// </summary>
        const int _posDesc = 5;

        private RCADSystem _sys;

        //Progress of Drawing
        private IREXProgress _prog;

        //Source element params:
        private RCADDrawingData _drawData;
        /// <summary>
        /// Bar catalog looked up by BarPath.CatalogIndex for diameter and steel; Draw also
        /// registers it with the store before any bar is created.
        /// </summary>
        private RCAD_DB_Bar[] _barBase;

        //Units
        private EUnit _unit;    //length
        /// <summary>
        /// Fixed to MM by the constructor; every length read from the inputs is converted from
        /// _unit to this unit.
        /// </summary>
        private EUnit _unitLoc; //length

        //units of scaled model
        private double _unitRep;    //scaled drawing unit
        //Tables  
        private RCADRnfTable _rnfTable;
        private RCADText _T;
        private RCADDescriptionManager _descManager;
        /// <summary>
        /// Set in createDescriptions and read in renumberBars, so descriptions must be initialised
        /// before renumbering.
        /// </summary>
        private double _varDraw1, _varDraw2;
        private double _gap1Dist;
        private double _tableDisps;

        private DataGeometry _geomData;
        private BarPlacementSet _reinforcement;
        private BarCatalog _steelElemData_logitud;



        private int[] _indxWalls;        //indices of crossing walls
        private double[] _thicknessWalls; //thicknesses
        private double[] _Lens; //lengths
        /// <summary>
        /// The plan is built around (0,0,0); input points are moved here by adding _zAxis.
        /// </summary>
        private RCADPoint _origin;       //origin
        /// <summary>
        /// Despite the existing note, this holds the shift from the first wall's crossing point (z
        /// dropped) to the origin, which BarsLine and PointDistrFree add to every input point.
        /// </summary>
        private RCADVector _zAxis;       //local z for plan
        /// <summary>
        /// Unit direction of each wall, indexed like _indxWalls and _thicknessWalls.
        /// </summary>
        private RCADVector[] _xAxis;     //wall axis
        private RCADFormwork _contour;    //contour
        /// <summary>
        /// One drawn bar per entry of _reinforcement.LineBars, same index; stays null when there
        /// are no line bars.
        /// </summary>
        private RCADRnfBar[] _lineBars;
        /// <summary>
        /// Position number of each line bar by index, written by renumberBars and read by pullBars,
        /// so pulling must come after renumbering.
        /// </summary>
        private int[] _lineBarPositions;
        /// <summary>
        /// Holds at most one free point distribution that groups all point bars.
        /// </summary>
        private RCADRnfDistrPtFree[] _barMarks;


        /// <summary>
        /// Preferences switch to millimetres while the store keeps the caller's length and mass
        /// units, which is why inputs pass through Convert(_unit, _unitLoc) everywhere.
        /// </summary>
        public RCADDrawWallCorner(RCADSystem sys, SortedList listpar, EUnit unit, EUnit massunit, REXExtensionObject ext)
        {
            _sys = sys;
            _unit = unit;
            _unitLoc = EUnit.MM;
            // Every thing is generated in this extension object(command) is redaly Metric!
            _sys.Pref.Unit.User = _unitLoc;
            _sys.Database.GetStore().Unit = unit;
            _sys.Database.GetStore().MassUnit = massunit;

            _geomData = (DataGeometry)listpar[PAR.RNF_WALLCORNER_GEOM_PARAM];
            _steelElemData_logitud = (BarCatalog)listpar[PAR.RNF_WALLCORNER_STEEL_ELEM_PARAM];
            _reinforcement = (BarPlacementSet)listpar[PAR.RNF_WALLCORNER_REINFORCEMENT];
            _drawData = (RCADDrawingData)listpar[PAR.RCAD_DRAWING_DATA];
            _barBase = (RCAD_DB_Bar[])listpar[PAR.RCAD_DB_BAR_ARR];

            // resetProgress reads flags from _drawData, so the inputs must be unpacked before it
            // runs.
            resetProgress(ext.ThisExtension.System.SystemBase.Tools.Prograss);
        }

        /// <summary>
        /// Counts 7 base stages plus one per optional flag, which matches Draw: steps 1, 4, 6, 9,
        /// 11, 10 and 12 always run, 13 only with DrawPulledBars and 14 only with AddElem; with
        /// both flags set this gives 9.
        /// </summary>
        private void resetProgress(IREXProgress P)
        {
            int NumStages = 7;
            _prog = P;
            if (_drawData.AddElem)
            {
                NumStages++;
            }
            if (_drawData.DrawPulledBars)
            {
                NumStages++;
            }
            _prog.Steps = NumStages; //predefined 
        }


        //Next steps of progress ar sent by this function
        public void ProgressStep(int stepnum)
        {
            try
            {
                if (stepnum == 1)
                {
                    _prog.Step(RCADTXT.STEPFormwork);
                }
                else if (stepnum == 2)
                {
                    _prog.Step(RCADTXT.STEPStirrups);
                }
                else if (stepnum == 3)
                {
                    _prog.Step(RCADTXT.STEPDistributionStirrups);
                }
                else if (stepnum == 4)
                {
                    _prog.Step(RCADTXT.STEPBarMain);
                }
                else if (stepnum == 5)
                {
                    _prog.Step(RCADTXT.STEPBarDowels);
                }
                else if (stepnum == 6)
                {
                    _prog.Step(RCADTXT.STEPDistributionMain);
                }
                else if (stepnum == 7)
                {
                    _prog.Step(RCADTXT.STEPDimensions);
                }
                else if (stepnum == 8)
                {
                    _prog.Step(RCADTXT.STEPInitDescriptionManager);
                }
                else if (stepnum == 9)
                {
                    _prog.Step(RCADTXT.STEPDescriptions);
                }
                else if (stepnum == 10)
                {
                    _prog.Step(RCADTXT.STEPTable);
                }
                else if (stepnum == 11)
                {
                    _prog.Step(RCADTXT.STEPArrange);
                }
                else if (stepnum == 12)
                {
                    _prog.Step(RCADTXT.STEPOnScreenPosition);
                }
                else if (stepnum == 13)
                {
                    _prog.Step(RCADTXT.STEPPulledBars);
                }
                else if (stepnum == 14)
                {
                    _prog.Step(RCADTXT.STEPElement);
                }

            }
            catch
            {
                // If the text lookup or the first step throws, one fallback step is reported, so
                // the bar still advances once; an exception here propagates.
                _prog.Step("Resources error!");
            }
        }

        public void Draw()
        {
            _sys.Database.GetStore().SetBarList(_barBase);
            // A quantity of 0 or less is treated as 1 for the multiplier.
            _sys.Rcad.PositionMultiplier = Math.Max(_drawData.ElementQuantity, 1);

            // First position number of this drawing; renumberBars counts up from it and the table
            // range starts at it.
            int startPos = _sys.Rcad.GetPositionNumber();

            //User scale
            _unitRep = _sys.Tool.OnScreenLen(_posDesc);

            ProgressStep(1);
            //Global geometry
            getPar();

            _sys.Tool.ZoomCurrent();
            ProgressStep(4);

            //2 axis lines
            BarsLine();

            // Both bar kinds must be drawn before createDescriptions, because it sizes its layout
            // from the boundary of everything already in the plan.
            ProgressStep(6);

            //Barmarks
            PointDistrFree();

            //Descriptions
            createDescriptions();

            // Example for renumberBars: startPos 10, three line bars and a point distribution give
            // positions 10, 11, 12, then 13 for the mark, and 13 is returned; without the mark it
            // returns 12.
            ProgressStep(9);

            //bar quantity
            int pos = renumberBars(startPos);

            // Offset for pulled bars is two screen units.
            double ourtDistUp;
            if (_drawData.DrawPulledBars)
            {
                ProgressStep(13);
                ourtDistUp = 2 * _unitRep;
                pullBars(ourtDistUp);
            }


            //Bar Marks:
            double distMarkScetch = 3 * _unitRep;
            // When an element is added, the name is made unique first so the title and the named
            // element carry the same name.
            String elName = _drawData.ElementName;
            if (_drawData.AddElem)
            {
                elName = _sys.Tool.engine.MakeUniqueName(elName);
            }
            CreateBarMarks(elName, distMarkScetch);

            // Stays 0 without an element; TablePlan reads 0 as no element.
            int idLabel = 0;
            if (_drawData.AddElem)
            {
                ProgressStep(14);
                idLabel = CreateDBLabel(elName);
            }

            // The table point is computed last so the plan boundary already includes the title and
            // pulled bars; progress reports 11 before 10 here.
            ProgressStep(11);
            RCADPoint pt1;
            Table(_unitRep * _posDesc, out pt1);
            ProgressStep(10);


            // The table covers positions startPos..pos.
            TablePlan(pt1, startPos, pos, idLabel);
            ProgressStep(12);
        }

        //Get all lenghts and thicknesses
        private void getPar()
        {
            //Convert os unit sof GEomData to user units
            _thicknessWalls = new double[] { this._sys.Pref.Convert(_geomData.Thickness1, _unit, _unitLoc), this._sys.Pref.Convert(_geomData.Thickness2, _unit, _unitLoc) };
            // Index 0 is the first wall and 1 the second for thickness, length and axis alike.
            _Lens = new double[] { this._sys.Pref.Convert(_geomData.Len1, _unit, _unitLoc), this._sys.Pref.Convert(_geomData.Len2, _unit, _unitLoc) };

            // This order decides which wall is wall 0 in every contour method.
            _indxWalls = new int[] { _geomData.IndxFisrtElem, _geomData.IndxSecondElem };
            _xAxis = new RCADVector[2];

            //normalized base vectors
            for (int bb = 0; bb < 2; bb++)
            {
                DataWall wall = _geomData.DataWall(_indxWalls[bb]);
                _xAxis[bb] = (new RCADVector(wall.wallOrient)).Unitary;
            }

            // Needs the thicknesses, lengths and axes filled above.
            ContourLines();
        }

        /// <summary>
        /// Sets the origin and shift vector, then draws the outline for the joint type; any other
        /// type leaves the outline empty, but it is still drawn.
        /// </summary>
        private void ContourLines()
        {
            _origin = new RCADPoint(0, 0, 0);
            // Example: a crossing point at (2000, 500, 300) mm becomes (2000, 500, 0), so adding
            // _zAxis moves it onto the origin.
            RCADPoint ptCenterWall = new RCADPoint(this._sys.Pref.Convert(_geomData.DataWall(_geomData.IndxFisrtElem).ptCross, _unit, _unitLoc));
            ptCenterWall.Z = 0;
            _zAxis = new RCADVector(ptCenterWall, _origin);

            _contour = new RCADFormwork(_sys, AREA.PLAN);

            switch (_geomData.typeJoint)
            {
                case TypeShape.CORNER:
                    contourCorner(_contour);
                    break;
                case TypeShape.T_SHAPE:
                    contour_T_Shape(_contour);
                    break;
                case TypeShape.CROSS:
                    contour_Cross(_contour);
                    break;
            }

            //Show it on acad!
            _contour.DrawEntities();
        }

        /// <summary>
        /// Two passes draw the inner and outer L faces: each wall axis is offset by half its
        /// thickness along its normal, with opposite signs for the two walls flipped between
        /// passes, and the offset lines are joined at their intersection; a 200 mm wall gives faces
        /// 100 mm each side.
        /// </summary>
        private void contourCorner(RCADFormwork tline)
        {
            for (int i = 0; i < 2; i++)
            {
                //we need vectors along thicknesses to define new lines!
                RCADVector[] axTh = new RCADVector[2]{((i == 0) ? 1 : -1) * _xAxis[0].Normal,
            ((i == 0) ? -1 : 1) * _xAxis[1].Normal};
                double prd = RCADVector.ProductScalar(axTh[0], _xAxis[1]);
                RCADVector[] axesXt = new RCADVector[2];
                //axis of a wall defines also by end of thickness!
                for (int ti = 0; ti < 2; ti++)
                {
                    // Each face line starts at the offset point and runs the wall length, so the
                    // polyline is face 0 end, corner, face 1 end.
                    RCADPoint pt0 = _origin + 0.5 * _thicknessWalls[ti] * axTh[ti];
                    axesXt[ti] = new RCADVector(pt0, pt0 + _Lens[ti] * _xAxis[ti]);
                }

                RCADPointArray pl = new RCADPointArray();
                pl.Add(axesXt[0].End);
                // The lines are intersected as infinite lines, so the faces meet at the corner
                // even though the segments start at the offset points.
                pl.Add(RCADGeom.Intersection(axesXt[0].ToLine(), axesXt[1].ToLine()));
                pl.Add(axesXt[1].End);


                //Draw a polyline for contour (in Plan)
                tline.AddPolyline(pl);
            }
        }

        /// <summary>
        /// The long wall runs through the joint. For each of its two faces, a face pointing toward
        /// the branch wall becomes two L polylines, one per branch face; the opposite face becomes
        /// one straight line.
        /// </summary>
        private void contour_T_Shape(RCADFormwork tline)
        {
            // If the first wall is not flagged IsLong, the second is taken as the long one without
            // checking it.
            int indexLong = (_geomData.DataWall(_indxWalls[0]).IsLong) ? 0 : 1;
            int indexThin = 1 - indexLong;

            //we need vectors along thicknesses to define new lines!
            RCADVector[] axisThick = new RCADVector[2];

            for (int sign = 0; sign < 2; sign++)
            {
                int signCoeff = (sign == 0) ? 1 : -1;

                axisThick[indexLong] = signCoeff * _xAxis[indexLong].Normal;

                double prod = RCADVector.ProductScalar(axisThick[indexLong], _xAxis[indexThin]);
                // A positive dot product means this face of the long wall faces the branching
                // wall, so it is interrupted by it.
                if (prod > 0)
                {
                    for (int sgnThin = 0; sgnThin < 2; sgnThin++)
                    {
                        // sgnThin pairs the branch face with the long-wall direction: 0 negates
                        // the branch normal and runs the long face in +x, 1 does the reverse,
                        // giving the two inner corners on either side of the branch.
                        axisThick[indexThin] = ((sgnThin == 0) ? -1 : 1) * signCoeff * _xAxis[indexThin].Normal;
                        RCADVector[] axesXt = new RCADVector[2];
                        RCADPoint pt0;

                        pt0 = _origin + 0.5 * _thicknessWalls[indexLong] * axisThick[indexLong];
                        axesXt[indexLong] = new RCADVector(pt0, pt0 + ((sgnThin == 0) ? 1 : -1) * _Lens[indexLong] * _xAxis[indexLong]);

                        pt0 = _origin + 0.5 * _thicknessWalls[indexThin] * axisThick[indexThin];
                        axesXt[indexThin] = new RCADVector(pt0, pt0 + _Lens[indexThin] * _xAxis[indexThin]);

                        RCADPointArray pl = new RCADPointArray();
                        pl.Add(axesXt[0].End);
                        pl.Add(RCADGeom.Intersection(axesXt[0].ToLine(), axesXt[1].ToLine()));
                        pl.Add(axesXt[1].End);

                        //Draw a polyline for contour (in Plan)
                        tline.AddPolyline(pl);
                    }
                }
                else
                {
                    RCADPointArray pls = new RCADPointArray();

                    RCADPoint pt0 = _origin + 0.5 * _thicknessWalls[indexLong] * axisThick[indexLong];
                    // The uninterrupted face spans from +Len to -Len around the offset point, a
                    // total of twice the long wall length.
                    pls.Add(pt0 + _Lens[indexLong] * _xAxis[indexLong]);
                    pls.Add(pt0 - _Lens[indexLong] * _xAxis[indexLong]);
                    tline.AddPolyline(pls);
                }
            }
        }

        /// <summary>
        /// Draws four L polylines, one per quadrant: signCoeff chooses the side of wall 0 and the
        /// run direction of wall 1, and sgnThin chooses the side of wall 1 and, combined with
        /// signCoeff, the run direction of wall 0.
        /// </summary>
        private void contour_Cross(RCADFormwork tline)
        {
            //we need vectors along thicknesses to define new lines!
            RCADVector[] axisThick = new RCADVector[2];
            for (int sign = 0; sign < 2; sign++)
            {
                int signCoeff = (sign == 0) ? 1 : -1;
                axisThick[0] = signCoeff * _xAxis[0].Normal;
                for (int sgnThin = 0; sgnThin < 2; sgnThin++)
                {
                    axisThick[1] = ((sgnThin == 0) ? -1 : 1) * signCoeff * _xAxis[1].Normal;
                    RCADVector[] axesXt = new RCADVector[2];
                    //axis of a wall defines also by end of thickness!
                    for (int i = 0; i < 2; i++)
                    {
                        RCADPoint pt0;
                        pt0 = _origin + 0.5 * _thicknessWalls[i] * axisThick[i];

                        if (i == 0)
                        {
                            // The direction of wall 0 is signCoeff times ±1, so the four passes
                            // cover all four combinations of run directions.
                            axesXt[i] = new RCADVector(pt0, pt0 + signCoeff * ((sgnThin == 0) ? 1 : -1) * _Lens[i] * _xAxis[i]);
                        }
                        else
                        {
                            axesXt[i] = new RCADVector(pt0, pt0 + signCoeff * _Lens[i] * _xAxis[i]);
                        }
                    }

                    RCADPointArray pl = new RCADPointArray();
                    pl.Add(axesXt[0].End);
                    pl.Add(RCADGeom.Intersection(axesXt[0].ToLine(), axesXt[1].ToLine()));
                    pl.Add(axesXt[1].End);

                    //Draw a polyline for contour (in Plan)
                    tline.AddPolyline(pl);
                }
            }
        }

        /// <summary>
        /// Creates and draws one plan bar per line bar: points are converted to mm, flattened,
        /// shifted to the origin and reversed before the bar is built.
        /// </summary>
        private void BarsLine()
        {
            // With no line bars, _lineBars stays null, and renumberBars and pullBars check for
            // that.
            if (_reinforcement.LineBars == null)
                return;
            _lineBars = new RCADRnfBar[_reinforcement.LineBars.Count];
            for (int bb = 0; bb < _lineBars.Length; bb++)
            {
                BarPath stElem = _reinforcement.LineBars[bb].Position;
                int dtableindx = stElem.CatalogIndex;

                RCADPointArray pts = new RCADPointArray(_sys.Pref.Convert(stElem.Points, _unit, _unitLoc));
                // Z is zeroed before the shift so every bar lies in the plan plane.
                pts.Z = 0;
                pts.AddVal(_zAxis.ToPoint());
                SortedList list = new SortedList();

                // CatalogIndex must be a valid index into _barBase, or this throws.
                double diam = _barBase[dtableindx].Diameter;
                // Zero cover together with ONAXIS means the points are taken as the bar axis
                // itself.
                double cover = 0;
                list.Add("DIAMETER", diam);
                list.Add("COVER", cover);
                list.Add("STEEL", _barBase[dtableindx].Steel);
                // The point order is reversed after the shift, so the hook angles swap with it.
                pts.Reverse();
                list.Add("HOOKANGLES", new int[] { stElem.EndHookAngle, stElem.StartHookAngle });
                list.Add("POINTS", pts);
                list.Add("ONAXIS", true);
                _lineBars[bb] = _sys.Rcad.Bar(list, AREA.PLAN);

                _lineBars[bb].DrawEntity();
            }
        }

        /// <summary>
        /// Gathers the first point of each point bar, pushed along its normal by half the extra
        /// drawn diameter, into one free distribution; diameter, steel and length come from the
        /// first bar only.
        /// </summary>
        private void PointDistrFree()
        {
            if (_reinforcement.PointBars == null)
                return;

            // An empty list returns before _barMarks is allocated, so renumberBars sees null and
            // takes its no-mark branch.
            if (_reinforcement.PointBars.Count < 1)
                return;
            _barMarks = new RCADRnfDistrPtFree[1];

            //Bar diameter
            int dtableindx = _reinforcement.PointBars[0].Position.CatalogIndex;
            double diam = _barBase[dtableindx].Diameter;
            //scetch
            RCADPointArray pts = new RCADPointArray();
            //with respect to diameter!

            double length = 0;
            for (int max = 0; max < _reinforcement.PointBars.Count; max++)
            {
                BarPath steelElem = _reinforcement.PointBars[max].Position;

                RCADPointArray leadSeg = new RCADPointArray(_sys.Pref.Convert(steelElem.Points, _unit, _unitLoc));

                // Only the first bar's length is used for the whole distribution.
                if (max == 0)
                    length = _sys.Pref.Convert(_reinforcement.PointBars[max].Position.Length, _unit, _unitLoc);

                //z-axis diameter
                double diam1 = _sys.Pref.Convert(steelElem.Diameter, _unit, _unitLoc);
                // Example: if RealPtDiameter gives 20 for a 12 mm bar, the point moves 4 mm
                // outward.
                double diamPlus = 0.5 * (_sys.Rcad.RealPtDiameter(diam1) - diam1);

                RCADVector ptOr = new RCADVector(steelElem.Normal);
                leadSeg.AddVal(diamPlus * ptOr.ToPoint());

                // Only the first point of each shifted path enters the distribution.
                pts.Add(leadSeg[0]);
            }
            // Flattened and shifted the same way as the line bars, so both sets share one frame.
            pts.Z = 0;
            //Z-axis!!!
            pts.AddVal(_zAxis.ToPoint());

            //essentionals!
            SortedList list = new SortedList();
            list.Add("POINTS", pts);
            list.Add("DIAMETER", diam);
            list.Add("LENGTH", length);
            list.Add("STEEL", _barBase[dtableindx].Steel);

            //create a barmark 
            _barMarks[0] = _sys.Rcad.PointDistrFree(list, AREA.PLAN);
            _barMarks[0].DrawEntity();
        }

        //Function used to create description:
        private void CreateBarMarks(string elname, double varDraw)
        {

            //String array:
            ArrayList lst = new ArrayList();//list of strings
            // If building a prefixed line throws, the list is rebuilt below with the raw values
            // and no prefixes.
            try
            {
                // An empty name or position, or a quantity of 0 or less, leaves that line out.
                if (elname.Length > 0)
                {
                    lst.Add(elname);
                }
                if (_drawData.Position.Length > 0)
                {
                    lst.Add(RCADTXT.INFPosition + _drawData.Position);
                }
                if (_drawData.ElementQuantity > 0)
                {
                    lst.Add(RCADTXT.INFElemNum + _drawData.ElementQuantity.ToString());
                }
            }
            catch
            {
                lst.Clear();
                if (elname.Length > 0)
                {
                    lst.Add(elname);
                }
                if (_drawData.Position.Length > 0)
                {
                    lst.Add(_drawData.Position);
                }
                if (_drawData.ElementQuantity > 0)
                {
                    lst.Add(_drawData.ElementQuantity.ToString());
                }
            }

            RCADBoundary ExtBLock = _sys.Tool.Boundary(_sys.Trash.GetIdArrayOfArea(AREA.PLAN));
            // x centres the text over the outline (minimum x plus half its width); y sits above
            // the top of everything drawn, plus 37.5, plus varDraw.
            RCADPoint pt = new RCADPoint(_contour.GetBoundary().Min.X + 0.5 * _contour.GetWidth(), ExtBLock.Max.Y + 37.5 + varDraw, ExtBLock.Max.Z);

            SortedList list = new SortedList();
            list.Add("TEXT", (string[])lst.ToArray(typeof(string)));
            list.Add("POINT", pt);

            // With _posDesc 5, the height is 75 times ScaleFactor.
            double height = 3 * 5 * _posDesc * _sys.Pref.ScaleFactor;
            list.Add("SIZE", height);
            list.Add("FONT", "Arial");
            list.Add("COLOR", (ESelrozoAcadColor)1);
            _T = _sys.Acad.Text(list, AREA.PLAN);
            _T.DrawEntities();
        }

        /// <summary>
        /// Hands the manager the plan's bounding box as layout limits; for a box spanning y
        /// 0..1000, LOWRIGHT is 400 and UPLEFT is 1000 plus a quarter of _varDraw1.
        /// </summary>
        private void createDescriptions() //of bars and bar marker
        {
            _varDraw1 = _sys.Tool.OnScreenLen(5); //user scale        
            _gap1Dist = _sys.Tool.OnScreenLen(10);
            _varDraw2 = _sys.Tool.OnScreenLen(5);

            //Fill Parameters:
            SortedList lst = new SortedList();
            string str = AREA.PLAN;
            RCADBoundary BBG = _sys.Tool.Boundary(_sys.Trash.GetIdArrayOfArea(str));
            lst.Add("XRIGHT", BBG.Max.X); //max x
            lst.Add("UPRIGHT", BBG.Max.Y); //max y    
            lst.Add("UPLEFT", BBG.Max.Y + 0.25 * _varDraw1);
            lst.Add("XLEFT", BBG.Min.X);
            lst.Add("LOWRIGHT", BBG.Min.Y + 0.4 * BBG.LenY);
            lst.Add("LOWLEFT", BBG.Min.Y);
            lst.Add("SCALE", _sys.Pref.Scale);
            lst.Add("TABLETSPACING", _varDraw1);
            lst.Add("TABLETSHIFT", _gap1Dist);
            _descManager = _sys.Rcad.DescriptionManager(lst, str);

            _tableDisps = _descManager.GetDist("DISTRIBUTION");
        }

        /// <summary>
        /// Assigns positions to line bars in input order, then creates their descriptions in order
        /// of marker y; the point distribution gets the next position, and the last position used
        /// is returned.
        /// </summary>
        private int renumberBars(int a)
        {
            double tableDist = _sys.Tool.OnScreenLen(_posDesc);

            int pos = a;
            //Now renumber all bars and distribution TABLES
            if (_lineBars != null)
            {
                int i = 0;
                //first, all y-coords must be known for automatic numbering
                SortedList<double, int> yCrds = new SortedList<double, int>(); //Order of Yes!
                SortedList<long, int> positions = new SortedList<long, int>(); //Order of IDs
                SortedList<long, double> sgPoses = new SortedList<long, double>(); //Order of IDs

                SortedList<long, double> sgNormFirst = new SortedList<long, double>(); //Order of IDs


                _lineBarPositions = new int[_lineBars.Length + 1];

                for (int b = 0; b < _lineBars.Length; b++)
                {
                    // Spreads the markers along segment 0; with 3 bars the fractions are 0.285,
                    // 0.47 and 0.655.
                    double segPos = (0.1 + (0.555 * (b + 1) / _lineBars.Length));

                    sgPoses.Add(_lineBars[b].ID, segPos);

                    RebarEntities.RebarEntity rcadBar = new RebarEntities.RebarEntity(_sys, _lineBars[b].ID);
                    RCADPoint ptMarker = rcadBar.GetPointOnSegment(0, segPos);

                    //Because y can be the same for two crossings
                    while (yCrds.ContainsKey(ptMarker.Y))
                    {
                        ptMarker.Y += 0.1;
                    }
                    yCrds.Add(ptMarker.Y, b);
                    // Positions follow input order a, a+1, …; sorting by y only changes the
                    // description layout.
                    _lineBarPositions[b] = pos;
                    positions.Add(_lineBars[b].ID, pos++);

                    // i stays 0, so the angle is always that of the first segment.
                    sgNormFirst.Add(_lineBars[b].ID, rcadBar.GetSegmentAngle(i));
                }
                //Now sorted by y and assign renumbering:
                for (int bb = 0; bb < yCrds.Count; bb++)
                {
                    SortedList markValue = new SortedList();
                    int ind = yCrds[yCrds.Keys[bb]];
                    long lineID = _lineBars[ind].ID;
                    markValue.Add("ID", lineID);
                    markValue.Add("SEGMENTNUMBER", i);
                    markValue.Add("SEGMENTPOSITION", sgPoses[lineID]);
                    // Markers at or below the manager's YInitRightDown are described bottom right,
                    // the rest top right.
                    ESide place = (yCrds.Keys[bb] <= _descManager.YInitRightDown) ? ESide.BOTTOM_RIGHT : ESide.TOP_RIGHT;
                    markValue.Add("PLACEMENT", place);
                    // Bending grows with sort rank; with 4 bars the values are 0.25, 0.5, 0.75 and
                    // 1 times tableDist.
                    markValue.Add("BENDING", (bb + 1) * tableDist / yCrds.Count);
                    if (place == ESide.TOP_RIGHT)
                    {
                        // Top-right descriptions go on the negative side when the first segment
                        // points leftward (between 90° and 270°); bottom-right ones take the
                        // opposite case.
                        markValue.Add("NEGATIVESIDE", (sgNormFirst[lineID] > Math.PI / 2 && sgNormFirst[lineID] < 1.5 * Math.PI));
                    }
                    else
                    {
                        markValue.Add("NEGATIVESIDE", (sgNormFirst[lineID] <= Math.PI / 2 || sgNormFirst[lineID] >= 1.5 * Math.PI));
                    }
                    BarGroupInfo cell = (BarGroupInfo)(object)this._reinforcement.LineBars[ind];
                    int stlIndex = cell.Position.CatalogIndex;
                    RCADDescriptionManager.SetCommonParam(ref markValue, true, positions[lineID], RCADDescriptionManager.TablePosition(place), true, true, stlIndex, true, false, 0, true);
                    //Add distance of consecutive bars
                    double distance = _sys.Pref.Convert(cell.Spacings[0].Spacing, _unit, _unitLoc);
                    markValue.Add("SPACE", distance);
                    markValue.Add("SPACEHAVE", true);
                    _descManager.Create(EDescObj.BAR, markValue);
                }
            }

            //Now barmark:
            if (_barMarks != null)
            {
                ESide place = ESide.BOTTOM_LEFT;
                SortedList markValue = new SortedList();

                markValue.Add("ID", _barMarks[0].ID);
                markValue.Add("PLACEMENT", place);
                markValue.Add("BENDING", tableDist);
                //begin center x, min y
                int[] idx = _barMarks[0].Points.SideIdx(ESide.BOTTOM);
                markValue.Add("ARROWPOINTS", idx);


                // Starts below the mark group, midway between its two bottom points; with Min.Y 0,
                // LenY 200 and _varDraw1 50, y is -350.
                markValue.Add("STARTPOINT", new RCADPoint(0.5 * (_barMarks[0].Points[idx[0]].X + _barMarks[0].Points[idx[1]].X), _barMarks[0].Points.Min.Y - 1.5 * _barMarks[0].Points.LenY - _varDraw1, _barMarks[0].Points.Min.Z)
                );

                // pos is now one past the last line-bar position, so the distribution numbers on
                // after them.
                RCADDescriptionManager.SetCommonParam(ref markValue, true, pos,
                    -1, true, true, 0, true, true, 2 * _barMarks[0].Points.LenX, false);
                markValue.Add("LENGTHHAVE", true);


                markValue.Add("STYLE", 2); //right
                markValue.Add("ORIENTATION", EDescDirection.HORIZONTAL);
                markValue.Add("SCEW", true);

                _descManager.Create(EDescObj.POINTDISTRIBUTION, markValue);
            }
            else //Bar count consts numbering:
            {
                // Without a mark, the last position actually used is pos - 1.
                --pos;
            }

            return pos;
        }

        /// <summary>
        /// Pulls the line bars from the last to the first, each one to the left at the given
        /// distance; the border then moves to the bar just pulled, so each one is placed outside
        /// the previous.
        /// </summary>
        private void pullBars(double offset)
        {
            _sys.Trash.GetIdArrayOfArea(AREA.PLAN);
            String str = AREA.PLAN;
            RCADBoundary Onormal = _sys.Tool.Boundary(_sys.Trash.GetIdArrayOfArea(str));

            if (_lineBars != null)
            {
                //pull down from bottom:
                for (int max = _lineBars.Length - 1; max >= 0; max--)
                {
                    SortedList lstPullBars = new SortedList();
                    // The ID is narrowed from long to int here.
                    int id_ = (int)_lineBars[max].ID;
                    lstPullBars.Add("ID", id_);
                    lstPullBars.Add("POSITION", _lineBarPositions[max]);
                    lstPullBars.Add("DESCSIDE", ESide.BOTTOM);
                    lstPullBars.Add("BYSIDE", true);
                    lstPullBars.Add("PULLSIDE", ESide.LEFT);
                    //By these commands we are free to deside on what side we need pull the bars!
                    lstPullBars.Add("DISTANCE", offset);
                    lstPullBars.Add("BORDER", Onormal);
                    lstPullBars.Add("HAVENUMBER", true);

                    //create a pulled bar 
                    RCADRnfPullBar Rec = _sys.Rcad.PullBar(lstPullBars, str);
                    Rec.DrawEntity();

                    // The next bar uses this pulled bar's box as its border.
                    Onormal = new RCADBoundary(Rec.GetBoundary().Min, Rec.GetBoundary().Max);
                }
            }
        }

        /// <summary>
        /// Places the table dist9 to the right of everything in the plan, with its top level with
        /// the outline's top.
        /// </summary>
        private void Table(double dist9, out RCADPoint pt1)
        {
            //area
            long[] objagni = _sys.Trash.GetIdArrayOfArea(AREA.PLAN);
            RCADBoundary Oplan = _sys.Tool.Boundary(objagni);

            pt1 = new RCADPoint(Oplan.Max.X + dist9, _contour.GetBoundary().Max.Y, 0);
        }

        /// <summary>
        /// Picks an element table only when an element was created with a nonzero label; a bar
        /// table lists the range "a-b", for example "10-13".
        /// </summary>
        private void TablePlan(RCADPoint pt1, int a, int b, int labelId)
        {
            SortedList lst1NameRnfHole = new SortedList();

            lst1NameRnfHole.Add("POINT", pt1);
            ERnfTable varRnfTablePlan1 = ((_drawData.AddElem && labelId != 0) ? ERnfTable.BAR_ELEMENT : ERnfTable.BAR);
            lst1NameRnfHole.Add("TYPE", varRnfTablePlan1);

            // With a local table preference, the table is drawn without refresh.
            if (_sys.Pref.RBCR.LocalTable)
            {
                lst1NameRnfHole.Add("REFRESH", false);
            }
            else
            {
                lst1NameRnfHole.Add("REFRESH", true);
            }


            if (ERnfTable.BAR == varRnfTablePlan1)
            {
                //Give bar quantity in range of repositioning constant numbering!
                lst1NameRnfHole.Add("RANGE", a.ToString() + "-" + b.ToString());
            }
            else
            {
                if (ERnfTable.BAR_ELEMENT == varRnfTablePlan1)
                {
                    if (labelId != 0)
                    {
                        lst1NameRnfHole.Add("OBJECTS", new long[] { labelId });
                    }
                }
            }

            _rnfTable = _sys.Rcad.Table(lst1NameRnfHole, AREA.PLAN);
            _rnfTable.DrawEntity();
        }



        /// <summary>
        /// Returns 0 when the engine cannot create the element, leaving it empty; otherwise it
        /// clears the element's members and adds every id in the trash at this point, before
        /// TablePlan draws the table.
        /// </summary>
        private int CreateDBLabel(string elName)
        {
            int label = _sys.Tool.engine.CreateNamedElement(elName, _drawData.ElementQuantity);
            if (label == 0) return label;
            _sys.Tool.engine.ClearElements(new int[] { label });

            //Add created table to element
            _sys.Tool.engine.AddMembers(label, _sys.Trash.GetAllIds());

            return label;
        }
    }
}
