/*
 * Draws a reinforced pile into an RCAD drawing from a converted contour, a layout of link and slot
 * groups, a bar database and drawing options, all taken from one keyed parameter list. Draw runs a
 * fixed pipeline: the formwork elevation and section circles, then bar and stirrup entities,
 * distribution zones, dimensions, description managers, position numbering and descriptions,
 * section symbols, optional pulled-out bars, a label, an optional named element, the final
 * arrangement of areas and the bar table. The steps talk only through private fields. CalcBasePar
 * sets the section count, the half width and the placement vectors; the creation steps fill the
 * bar arrays that numbering, descriptions and pulls read; BarsNumbers fills the position map that
 * later steps look up by key. Entities are grouped under area-name strings, which later steps
 * query for bounds, description limits and whole-part moves.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Autodesk.REX.Common;
using REX.Common;
using REX.Drawing;

using Rcad.Common;
using Rcad.Common.Acad;
using Rcad.Common.Reinforcement;
using DrasaRex;

using App.Layout;
using PileData;

namespace REX.DReinfPile
{
    /// <summary>
    /// Draw reads fields that earlier steps of the same call set, and _startBarVectorPos and
    /// _specLineDesc keep whatever a previous run left in them, so the order of steps inside Draw
    /// carries the class's state.
    /// </summary>
    public class RCADDrawPile
    {
        //Magic numbers/ константы
        private const Int32 _TEXTSIZE_ = 5;
        //areas
        public struct AREA
        {
            /// <summary>
            /// Area names tag groups of drawing entities; the Trash lookup by name returns a
            /// group's ids for boundaries and moves. SECTION, STIRRUPADD and STIFF are prefixes
            /// that get a zero-based index appended, so the second section is SECTION1 and the
            /// first stiffener is STIFFNER0, taken from the constant's value and not from its
            /// member name.
            /// </summary>
            public const string SECTION = "SECTION";
            public const string STIFF = "STIFFNER";
            public const string STIRRUPADD = "STIRRUPADD";
            public const string VIEW = "VIEW";
            public const string SIDE = "SIDE";
            public const string PULLSIDESTIRRUPS = "PULLSIDESTIRRUPS";
            public const string PULLSIDEBARS = "PULLSIDEBARS";
            public const string DISTBAR = "DISTBAR";
        }

        //parameters
        public struct PAR
        {
            /// <summary>
            /// Keys of the SortedList handed to the constructor. Each value is cast to the type its
            /// field expects, so a value of another type makes that cast throw.
            /// </summary>
            public const string RNF_PILE_GEOM_PARAM = "GEOMPARAM";
            public const string RNF_PILE_STEEL_ELEM_PARAM = "STEELPARAM";
            public const string RNF_PILE_REINFORCEMENT = "REINFOBJ";
            public const string RCAD_DRAWING_DATA = "DRAWINGDATA";
            public const string RCAD_DB_BAR_ARR = "BARDBASE";
        }

        //numbering positions
        public struct POSITION
        {
            /// <summary>
            /// Keys of the position map filled by the numbering methods. Those methods, the
            /// descriptions and the pulls use the same strings as literals, and STIRRUPADD gets the
            /// additional stirrup's index appended, as in STIRRUPADD0.
            /// </summary>
            public const string MAINVERTICAL = "MAINVERTICAL";
            public const string MAINVERTICALBOTTOM = "MAINVERTICALBOTTOM";
            public const string MAINVERTICALTOP = "MAINVERTICALTOP";
            public const string STIRRUP = "STIRRUP";
            public const string STIRRUPADD = "STIRRUPADD";
            public const string ASSEMBLY = "ASSEMBLY";
            public const string DISTANCE = "DISTANCE";
            public const string STIFFENERBIG = "STIFFENERBIG";
            public const string STIFFENERSMALL = "STIFFENERSMALL";
        }

        /// <summary>
        /// Drawing system through which every entity is created and every unit conversion, boundary
        /// query, area lookup and move goes.
        /// </summary>
        private RCADSystem _rcad;

        /// <summary>
        /// Progress reporter; StartProgress sets its step count to the number of ProgressStep calls
        /// Draw will make.
        /// </summary>
        private IREXProgress _step;

        /// <summary>
        /// Drawing options and the bar database. Every diameter and steel grade is read from
        /// _barDbase at the index carried by a link (Kind) or a slot (BarIndex), and Draw hands the
        /// same array to the store.
        /// </summary>
        private RCADDrawingData _data;
        private RCAD_DB_Bar[] _barDbase;

        //base values/ базовые значения
        private EUnit _elementUnit;
        /// <summary>
        /// _elementUnit is the unit of all input geometry, covers and the cap height; _rcadUnit is
        /// fixed to millimetres in the constructor. Every length is converted into _rcadUnit before
        /// drawing, while database diameters are converted from millimetres.
        /// </summary>
        private EUnit _rcadUnit;
        /// <summary>
        /// Text size in drawing length, from OnScreenLen of _TEXTSIZE_. Draw derives the section
        /// symbol offset, pull spacing, label gap and table gap as 1.5, 2, 3 and 5 times it.
        /// </summary>
        private double _textSize;

        //textual tables
        private RCADRnfTable _tableRnfBar;
        /// <summary>
        /// _tableRnfBar and _text keep the bar table and the label created at the end of Draw.
        /// </summary>
        private RCADText _text;
        /// <summary>
        /// Section managers are indexed like the section arrays, stirrup managers like
        /// _additionalStirrups, and stiffener managers like _stiffnerBars, with null entries where
        /// a stiffener area has no entities.
        /// </summary>
        private RCADDescriptionManager[] _descManSection; //tables of section bars
        private RCADDescriptionManager[] _descManStirrup; //tables of additional stirrups
        private RCADDescriptionManager[] _descManStiffner; //tables of stiffners
        private RCADDescriptionManager _descManView; //describe bars in view 
        private RCADDescriptionManager _descManSide; //describe bars in side view 
        private RCADDescriptionManager _descManDistBar; //describe distributing bar

        //free tables
        private double _wallDescWidth;
        /// <summary>
        /// Layout distances in drawing length that CreateDimmensions derives from screen sizes 2.5,
        /// 10 and 5; _widthRowOfRebar is read from the view manager afterwards and shifts the start
        /// point of stiffener and stirrup distribution descriptions to the right.
        /// </summary>
        private double _heighFreeRow;
        private double _widthRowOfFreeTable;
        private double _widthRowOfRebar;

        /// <summary>
        /// Input objects taken from the constructor's list. The GroupN arrays of _reinforceParam
        /// decide which bar families exist; most steps check a group or the array built from it for
        /// null and skip that family.
        /// </summary>
        private GeometryParams _geomParam;
        private SteelParams _steelParam;
        private LayoutBlock _reinforceParam;

        //Основная геометрия
        private RCADPoint _center; //Point of element's center
        /// <summary>
        /// Centres of the section circles, one per section, laid out left of and below the origin
        /// in steps of the half width.
        /// </summary>
        private RCADPoint[] _scalePoints; //Points of sections (circles)
        /// <summary>
        /// Converted contour points; their extents give the half width and the anchor points of the
        /// placement vectors.
        /// </summary>
        private RCADPointArray _sizes; //Width, height
        /// <summary>
        /// Placement vector of the elevation view. Its point is added to the formwork profile, to
        /// bar points drawn with ESide.RIGHT or ESide.LEFT and to the stiffener marker points.
        /// </summary>
        private RCADVector _horResultVectorPos;
        //section vectors
        private RCADVector[] _horAxisVectorsPos;
        //stiffner vectors
        private RCADVector[] _sideAxisVectorsPos;
        //additional stirrup vectors
        private RCADVector[] _stirratVectorsPos;
        //distributing bar vector
        private RCADVector _startBarVectorPos;
        /// <summary>
        /// Section circles of radius _elemHalfWidth, each in its own SECTIONi area; their
        /// boundaries anchor section descriptions, symbols and the column arrangement.
        /// </summary>
        private RCADCircle[] _circleSec;
        //границы формообразующих
        private RCADFormwork _formwork;

        /// <summary>
        /// True only when both the Group7 (bottom) and Group8 (top) link groups exist; it switches
        /// every per-section array between two entries and one.
        /// </summary>
        private bool _hasSectionReinforcement;
        /// <summary>
        /// _useSideMainBar and _useSpecLine record that the first surface or bottom bar has more
        /// than two points, so an unfolded copy was drawn in the SIDE area; numbering, point
        /// distributions and pulls then use that copy's id in place of the view bar.
        /// </summary>
        private bool _useSideMainBar;
        private bool _useSpecLine;
        /// <summary>
        /// Becomes true once NumberingSection has described the additional stirrups, which keeps
        /// LinearConfigurator from describing them again in its last step.
        /// </summary>
        private bool _specLineDesc;
        /// <summary>
        /// Half the contour's X extent. It is the radius of the section circles and main stirrups
        /// and the grid unit for placing parts: 3 units between stacked rings, 6 to the section
        /// column and side copy, 6 for pulled stirrups and 18 for pulled assembly and distributing
        /// bars.
        /// </summary>
        private double _elemHalfWidth;
        /// <summary>
        /// Cap height in drawing units; stays 0 unless CapHeight is positive.
        /// </summary>
        private double _elemHeigh; //for formwork search
        //  bars
        private RCADRnfBarEntity[] _bottomBars;
        private RCADRnfBarEntity[] _surfBars; //Surface vertical bars
        private RCADRnfBarEntity[] _topBars;
        private RCADRnfBarEntity[] _assemblyBars;
        private RCADRnfBarEntity[] _inLongBars;
        private RCADRnfBarEntity[] _stiffnerBars;
        /// <summary>
        /// _fullLengthBigBar and _surfBarSide are unfolded side copies built from the first bottom
        /// and the first surface link; _fullLenghtBarMovedUp is the distributing bar drawn in the
        /// DISTBAR area.
        /// </summary>
        private RCADRnfBarEntity _fullLengthBigBar;
        private RCADRnfBarEntity _surfBarSide;
        private RCADRnfBarEntity _fullLenghtBarMovedUp;
        /// <summary>
        /// One array of front bars per section, each drawn in that section's area.
        /// </summary>
        private RCADRnfBarEntity[][] _frontElementBars;
        //  stirrups
        private RCADRnfStirRound[] _bigStirrups;
        /// <summary>
        /// One additional stirrup per Group4 slot, each in its own STIRRUPADD area.
        /// </summary>
        private RCADRnfStirRound[] _additionalStirrups;

        //numeration
        private SortedList<string, int> _rnfBarPositionSelect;
        /// <summary>
        /// Indices into the filtered arrays of the bar chosen for descriptions and pulls. For
        /// surface, bottom, top (_distrPos) and assembly bars it is the bar with the largest max X;
        /// _inLongBarPosition and addStirPos follow other rules, set in BarSideCreatn.
        /// </summary>
        private int _surfBarPosition;
        private int _bigBarPosition;
        private int _distrPos;
        private int _assemPosition;
        private int _inLongBarPosition;
        private int[] addStirPos;

        //distributed zones
        private RCADRnfDistrLinearZone _mainFrontLineDistrZone;
        private RCADRnfDistrLinearZone[] _distrLinearZone;
        private RCADRnfDistrLinearZone[] _stirrZone;
        private RCADRnfDistrLinerZonesVarBar _linZonesComplex;
        /// <summary>
        /// Point distributions show vertical bars in the section views. Surface ones have one entry
        /// per section; bottom and top ones can have a single entry even when two sections exist.
        /// </summary>
        private RCADRnfDistrPtFreeBar[] _surfBarDistrPoint;
        private RCADRnfDistrPtFreeBar[] _bottomBarDistrPoint;
        private RCADRnfDistrPtFreeBar[] _topBarDistrPoint;

        /// <summary>
        /// Takes the drawing system, the list keyed by PAR, the element's length and mass units and
        /// the extension whose progress tool is used, then sets up progress.
        /// </summary>
        public RCADDrawPile(RCADSystem sys, SortedList listpar, EUnit unit, EUnit massunit, REXExtensionObject ext)
        {
            _rcad = sys;
            _elementUnit = unit;
            _rcadUnit = EUnit.MM;
            // Drawing preferences work in millimetres, so every input length is converted from
            // _elementUnit before use.
            _rcad.Pref.Unit.User = _rcadUnit;
            _rcad.Database.GetStore().Unit = unit;
            _rcad.Database.GetStore().MassUnit = massunit;

            // SortedList returns null for a missing key, so an absent entry leaves a
            // reference-type field null or makes an unboxing cast throw.
            _geomParam = (GeometryParams)listpar[PAR.RNF_PILE_GEOM_PARAM];
            _steelParam = (SteelParams)listpar[PAR.RNF_PILE_STEEL_ELEM_PARAM];
            _reinforceParam = (LayoutBlock)listpar[PAR.RNF_PILE_REINFORCEMENT];
            _data = (RCADDrawingData)listpar[PAR.RCAD_DRAWING_DATA];
            _barDbase = (RCAD_DB_Bar[])listpar[PAR.RCAD_DB_BAR_ARR];

            // Progress is set up last because StartProgress reads _data, assigned just above.
            StartProgress(ext.ThisExtension.System.SystemBase.Tools.Prograss);
        }

        /// <summary>
        /// Counts the ProgressStep calls Draw makes: nine unconditional ones (ids 1, 4, 6, 7, 9, 7,
        /// 11, 10, 12), plus id 14 when AddElem is set and id 13 when DrawPulledBars is set, so
        /// with both options the count is 11.
        /// </summary>
        private void StartProgress(IREXProgress step)
        {
            int stepsCount = 9;
            _step = step;
            if (_data.AddElem)
                stepsCount++;
            if (_data.DrawPulledBars)
                stepsCount++;
            _step.Steps = stepsCount;
        }
        /// <summary>
        /// Maps a step id from 1 to 14 to its resource text and advances progress by one. Ids are
        /// labels and need not arrive in order; any other id does nothing.
        /// </summary>
        public void ProgressStep(int stepnum)
        {
            try
            {
                if (stepnum == 1)
                {
                    _step.Step(RCADTXT.STEPFormwork);
                }
                else if (stepnum == 2)
                {
                    _step.Step(RCADTXT.STEPStirrups);
                }
                else if (stepnum == 3)
                {
                    _step.Step(RCADTXT.STEPDistributionStirrups);
                }
                else if (stepnum == 4)
                {
                    _step.Step(RCADTXT.STEPBarMain);
                }
                else if (stepnum == 5)
                {
                    _step.Step(RCADTXT.STEPBarDowels);
                }
                else if (stepnum == 6)
                {
                    _step.Step(RCADTXT.STEPDistributionMain);
                }
                else if (stepnum == 7)
                {
                    _step.Step(RCADTXT.STEPDimensions);
                }
                else if (stepnum == 8)
                {
                    _step.Step(RCADTXT.STEPInitDescriptionManager);
                }
                else if (stepnum == 9)
                {
                    _step.Step(RCADTXT.STEPDescriptions);
                }
                else if (stepnum == 10)
                {
                    _step.Step(RCADTXT.STEPTable);
                }
                else if (stepnum == 11)
                {
                    _step.Step(RCADTXT.STEPArrange);
                }
                else if (stepnum == 12)
                {
                    _step.Step(RCADTXT.STEPOnScreenPosition);
                }
                else if (stepnum == 13)
                {
                    _step.Step(RCADTXT.STEPPulledBars);
                }
                else if (stepnum == 14)
                {
                    _step.Step(RCADTXT.STEPElement);
                }
            }
            catch
            {
                // If reading the resource text throws, the step is still taken with a fixed
                // message, so the number of steps taken stays in line with Draw's calls.
                _step.Step("Resources error!");
            }
        }
        /// <summary>
        /// Runs the whole drawing in a fixed order; each step reads fields set by the ones before
        /// it, so reordering the calls below changes or breaks the result.
        /// </summary>
        public void Draw()
        {
            // The bar database goes to the store before any entity is created.
            _rcad.Database.GetStore().SetBarList(_barDbase);
            // A quantity of 0 or less still counts as one element for the multiplier.
            _rcad.Rcad.PositionMultiplier = Math.Max(_data.ElementQuantity, 1);
            // First free position number; numbering starts here and the bar table range starts at
            // it.
            int cntBarPosition = _rcad.Rcad.GetPositionNumber();
            // Converts the 5-unit screen text size into drawing length for the offsets below.
            _textSize = _rcad.Tool.OnScreenLen(_TEXTSIZE_);

            ProgressStep(1);

            // Must come first: it draws the formwork, sets the section count, _elemHalfWidth and
            // the placement vectors, and creates the section circles whose areas later steps
            // query.
            CalcBasePar();//Базовые параметры для геометрии
            _rcad.Tool.ZoomCurrent();//Приближеие к основной геометрии
            ProgressStep(4);

            // Fills the bar and stirrup arrays; GetHighOfSections reads the first surface, top and
            // bottom bars, so it can run only after this.
            CreateRebars();
            ProgressStep(6);

            //Get heights of sections
            double[] sectHigh; GetHighOfSections(out sectHigh);
            // Section heights decide whether bottom and top bars get a point distribution in one
            // section or both, and later give the heights of the section symbols.
            CreateDistributions(sectHigh);

            ProgressStep(7);
            // These dimensions read the formwork, the in-long bars and the distributing bar, all
            // drawn by now.
            HeightDimensions();
            DistBarDimensions();
            // Draws no dimension: it builds the per-area description managers and sets
            // _widthRowOfRebar, both of which BarsNumbers and LinearConfigurator use, so it must
            // run before them.
            CreateDimmensions();
            ProgressStep(9);

            // A fresh map each run, because the numbering methods add keys with SortedList.Add,
            // which throws when a key is already present.
            _rnfBarPositionSelect = new SortedList<string, int>();
            // cnt is the last position number used; from 1 with six numbered items it is 6, which
            // becomes the table range 1-6.
            int cnt = BarsNumbers(cntBarPosition, ref _rnfBarPositionSelect);//нумерация
            // Distribution descriptions need the position numbers just assigned.
            LinearConfigurator(_rnfBarPositionSelect);
            ProgressStep(7);

            // The width dimension line is placed along the current bottom of everything in the
            // VIEW area.
            WidthDimensions();
            // Symbols sit 1.5 text sizes beyond each face of the element, at the heights computed
            // above.
            CreateSections(1.5 * _textSize, sectHigh);

            if (_data.DrawPulledBars)
            {
                // Pulled bars read their numbers from the position map, so they must follow
                // numbering; the gap between pulled items is two text sizes.
                ProgressStep(13);
                double tableshift = 2.0 * _textSize;
                PullSideBars(tableshift);
            }
            double labeldist = 3.0 * _textSize;
            string elementname = _data.ElementName;

            if (_data.AddElem)
            {
                // The label then shows the unique name the engine returns, so label and element
                // carry the same name.
                elementname = _rcad.Tool.engine.MakeUniqueName(elementname);
            }
            CreateLabel(elementname, labeldist);//надпись

            //Create element, if need
            int elemId = 0;
            // elemId stays 0 when no element is requested or when creation returns 0, and
            // DrawRnfTable then falls back to a range table.
            if (_data.AddElem)
            {
                ProgressStep(14);
                elemId = CreateRevitElement(elementname);
            }

            ProgressStep(11);
            RCADPoint barTablePostion;
            // Moves the section column, the side copy and the pulled parts into their final places
            // and returns the table point, so it must run before the table is drawn.
            BarTablePosition(5.0 * _textSize, out barTablePostion);

            ProgressStep(10);
            DrawRnfTable(barTablePostion, cntBarPosition, cnt, elemId);//таблица стержней

            ProgressStep(12);
        }

        /// <summary>
        /// Calculates base parameters (points and vectors)
        /// </summary>
        private void CalcBasePar()
        {
            // The origin anchors the elevation view and, through _scalePoints, the section column.
            _center = new RCADPoint(0, 0, 0);

            // Contour converted into drawing units; its X extent gives the width used everywhere.
            _sizes = new RCADPointArray(_rcad.Pref.Convert(_geomParam.Contour, _elementUnit, _rcadUnit));
            // Built from the contour's mid X, top Z and lowest Y together with the origin; its
            // point is the offset of every elevation entity.
            _horResultVectorPos = new RCADVector(new RCADPoint(0.5 * (_sizes.Min.X + _sizes.Max.X), _sizes.Max.Z, _sizes.Min.Y), _center);

            // The profile swaps each contour point's Y and Z so element height runs along the
            // drawing's Y axis, is offset by the view vector and is flattened to Z = 0.
            RCADPointArray heighpoints = new RCADPointArray();
            for (int i = 0; i < _sizes.Count; i++)
            {
                heighpoints.Add(new RCADPoint(_sizes[i].X, _sizes[i].Z, _sizes[i].Y));
            }
            heighpoints.AddVal(_horResultVectorPos.ToPoint());
            heighpoints.Z = 0;
            _formwork = new RCADFormwork(_rcad, AREA.VIEW);
            _formwork.AddPolyline(heighpoints);
            // The two extension lines reach 0.4 of the profile width past each side: a 600 wide
            // profile makes them stick out 240 to the left and right.
            double helperHeigh = 0.4 * heighpoints.LenX;
            RCADPoint helperPoint = new RCADPoint(heighpoints.Min.X - helperHeigh, heighpoints.Max.Y, heighpoints.Min.Z);
            RCADPoint helperPoint2 = heighpoints.Max + new RCADPoint(helperHeigh, 0, 0);
            RCADPointArray helperLine = new RCADPointArray();
            // One line runs from the first profile point to the right helper point, one from the
            // left helper point to the last profile point.
            helperLine.Add(heighpoints[0]);
            helperLine.Add(helperPoint2);
            _formwork.AddPolyline(helperLine);

            helperLine = new RCADPointArray();
            helperLine.Add(helperPoint);
            helperLine.Add(heighpoints[heighpoints.Count - 1]);
            _formwork.AddPolyline(helperLine);
            // With a cap, a line is added cap height above the helpers' level, and zigzag break
            // lines of amplitude 0.1 times the cap height close both ends: a 500 cap gives a 50
            // zigzag.
            if (_geomParam.CapHeight > 0)
            {
                _elemHeigh = _rcad.Pref.Convert(_geomParam.CapHeight, _elementUnit, _rcadUnit);
                helperLine = new RCADPointArray();
                helperLine.Add(helperPoint);
                helperLine.Add(helperPoint2);
                helperLine.Y = helperLine[0].Y + _elemHeigh;
                _formwork.AddPolyline(helperLine);

                helperLine = new RCADPointArray();
                helperLine.Add(helperPoint);
                helperLine.Add(helperPoint + new RCADPoint(0, _elemHeigh, 0));
                _formwork.AddZigZag(helperLine, 0.1 * _elemHeigh);

                helperLine = new RCADPointArray();
                helperLine.Add(helperPoint2);
                helperLine.Add(helperPoint2 + new RCADPoint(0, _elemHeigh, 0));
                _formwork.AddZigZag(helperLine, 0.1 * _elemHeigh);
            }
            _formwork.DrawEntities();
            // Two sections are drawn only when both the bottom and the top link groups exist;
            // otherwise one.
            _hasSectionReinforcement = (null != _reinforceParam.Group8Links && !(null == _reinforceParam.Group7Links));
            _elemHalfWidth = 0.5 * _sizes.LenX;
            // All per-section arrays get this same length, and later per-section loops index them
            // together.
            _scalePoints = new RCADPoint[(_hasSectionReinforcement) ? 2 : 1];
            _horAxisVectorsPos = new RCADVector[(_hasSectionReinforcement) ? 2 : 1];
            _circleSec = new RCADCircle[(_hasSectionReinforcement) ? 2 : 1];
            //кол-во поперечных сечений 1 или два
            for (int i = 0; i < _scalePoints.Length; i++)
            {
                // Circle centres sit 6 half widths left of the origin and (3i+1) half widths below
                // it: with a half width of 300, section 0 is at (-1800, -300) and section 1 at
                // (-1800, -1200).
                _scalePoints[i] = _center - new RCADPoint(6.0 * _elemHalfWidth, (3 * i + 1) * _elemHalfWidth, 0);
                // Pairs the contour point (mid X, max Y, max Z) with the circle centre; its point
                // is the offset that moves plan geometry of that section onto its circle.
                _horAxisVectorsPos[i] = new RCADVector(new RCADPoint(0.5 * (_sizes.Min.X + _sizes.Max.X), _sizes.Max.Y, _sizes.Max.Z), _scalePoints[i]);

                // Each circle gets its own SECTIONi area, which later steps use to find that
                // section's bounds.
                _circleSec[i] = new RCADCircle(_rcad, "SECTION" + i.ToString(), _scalePoints[i], _elemHalfWidth);
                _circleSec[i].DrawEntity();
            }
        }
        /// <summary>
        /// Get heights of sections
        /// </summary>
        /// <param name="hightSections"></param>
        private void GetHighOfSections(out double[] hightSections)
        {
            // Section 0 is cut at a quarter of the lowest surface bar Y, raised to a quarter of
            // the lowest top bar Y when top links exist; section 1 halfway between the bottom
            // bars' top and the surface bars' bottom. With surface min -8000 and top min -4000,
            // section 0 is max(-2000, -1000) = -1000; with a bottom top of -3000, section 1 is
            // -5500. Index 0 reads _surfBars[0], so surface bars must have been created.
            hightSections = new double[_circleSec.Length];
            for (int i = 0; i < _circleSec.Length; i++)
            {
                if (i == 0)
                {
                    hightSections[i] = 0.25 * _surfBars[0].Points.Min.Y;
                    if (_reinforceParam.Group8Links != null)
                        hightSections[i] = Math.Max(hightSections[i], 0.25 * _topBars[0].Points.Min.Y);
                }
                else
                    hightSections[i] = 0.5 * (_bottomBars[0].Points.Max.Y + _surfBars[0].Points.Min.Y);
            }
        }
        /// <summary>
        /// Creates section symbols in the view
        /// </summary>
        /// <param name="offset"></param>
        /// <param name="sectHigh"></param>
        private void CreateSections(double offset, double[] sectHigh)
        {
            // Every section gets its symbol, with the end points reversed.
            for (int i = 0; i < _circleSec.Length; i++)
            {
                CreateSymbolSection(i, sectHigh[i], offset, true);
            }
        }
        /// <summary>
        /// Builds a section cut line across the elevation at the given height, reaching offset past
        /// each face, with its label centred above everything already in the section's area. Labels
        /// run A, B, ... for indices below 25; index 25 and above give A followed by index - 25, so
        /// index 26 gives A1.
        /// </summary>
        private RCADSymbolSection CreateSymbolSection(int index, double height, double offset, bool reverse)
        {
            SortedList sectionParams = new SortedList();
            RCADPointArray sectionPoints = new RCADPointArray();
            // End points at x = ±(offset + half width): an offset of 15 and a half width of 300
            // give ±315.
            sectionPoints.Add(_center + new RCADPoint(offset + _elemHalfWidth, height, 0));
            sectionPoints.Add(_center + new RCADPoint(-(offset + _elemHalfWidth), height, 0));
            if (reverse)
            {
                sectionPoints.Reverse();
            }
            sectionParams.Add("SECTIONPOINTS", sectionPoints);
            RCADBoundary sectionBound = _rcad.Tool.Boundary(_rcad.Trash.GetIdArrayOfArea(AREA.SECTION + index.ToString()));
            // X is the circle's max X minus half its width, which is the circle's centre X.
            RCADPoint descPoint = new RCADPoint(_circleSec[index].GetBoundary().Max.X - 0.5 * _circleSec[index].GetWidth(), sectionBound.Max.Y + offset, sectionBound.Max.Z);
            sectionParams.Add("DESCRIPTIONPOINT", descPoint);
            sectionParams.Add("LABEL", index < 25 ? ((char)('A' + index)).ToString() : "A" + (index - 25).ToString());
            RCADSymbolSection section = _rcad.Rcad.Section(sectionParams, AREA.VIEW, AREA.SECTION + index.ToString());
            section.DrawEntities();
            return section;
        }
        /// <summary>
        /// Bars come first so GetHighOfSections can read them; additional stirrups set
        /// _stirratVectorsPos, which CeilingStiffner stacks below; CeilingStiffner sets
        /// _startBarVectorPos, which BarSideCreatn shifts when it draws the distributing bar.
        /// </summary>
        private void CreateRebars()
        {
            BarsBudgetForDesc();
            CeilingHorizStirrups();
            CeilingAddStirrups();
            //Linked with CeilingAddStirrups(), must be straight after it
            CeilingStiffner();
            BarSideCreatn();
        }
        /// <summary>
        /// Draws one round stirrup per Group4 slot, each in its own STIRRUPADDi area, stacked below
        /// the base section. Diameter and steel come from the first slot's bar index for all of
        /// them; cover, hook angles, radius and level come from each slot.
        /// </summary>
        private void CeilingAddStirrups()
        {
            if (_reinforceParam.Group4Slots == null) return;
            _additionalStirrups = new RCADRnfStirRound[_reinforceParam.Group4Slots.Length];
            _stirratVectorsPos = new RCADVector[_additionalStirrups.Length];
            int oStL = _reinforceParam.Group4Slots[0].BarIndex;
            //Диаметр арматура
            double diameter = _rcad.Pref.Convert(_barDbase[oStL].Diameter, EUnit.MM, _rcadUnit);
            for (int i = 0; i < _additionalStirrups.Length; i++)
            {
                //Отступ арматуры от элемента
                double elemCover = _rcad.Pref.Convert(_reinforceParam.Group4Slots[i].Cover, _elementUnit, _rcadUnit);
                SortedList paramsPile = new SortedList();
                paramsPile.Add("DIAMETER", diameter);
                paramsPile.Add("COVER", elemCover);
                paramsPile.Add("STEEL", _barDbase[oStL].Steel);
                paramsPile.Add("HOOKANGLES", new int[] { _reinforceParam.Group4Slots[i].StartHookAngle, _reinforceParam.Group4Slots[i].EndHookAngle });
                // The base section is section 1 when two exist, else section 0; stirrup i sits
                // 3(i+1) half widths below it, so with 300 they are 900, 1800, ... below.
                _stirratVectorsPos[i] = _horAxisVectorsPos[(_hasSectionReinforcement ? 1 : 0)] - new RCADVector(new RCADPoint(0, (i + 1) * 3 * _elemHalfWidth, 0));
                RCADPoint fundamentAxisPosition = _stirratVectorsPos[i].ToPoint();
                paramsPile.Add("CENTER", fundamentAxisPosition);
                RCADPointArray other = new RCADPointArray(_rcad.Pref.Convert(_reinforceParam.Group4Slots[i].Points, _elementUnit, _rcadUnit));
                // Radius is half the slot points' X extent plus half a bar: an extent of 580 and a
                // 10 bar give 295.
                double radius = 0.5 * other.LenX + 0.5 * diameter;
                paramsPile.Add("RADIUS", radius);

                // Lap splice is a tenth of the circumference at the bar axis inside the cover,
                // expressed in bar diameters: radius 295, cover 50 and bar 10 give 2π·240 ≈ 1508,
                // a tenth 150.8, so 15.08.
                double len = 2 * Math.PI * (radius - elemCover - 0.5 * diameter);
                double lenspl = len / 10d;
                double lapSplice = lenspl / diameter;

                paramsPile.Add("LAPSPLICE", lapSplice);

                _additionalStirrups[i] = _rcad.Rcad.StirrupRound(paramsPile, AREA.STIRRUPADD + i.ToString());
                _additionalStirrups[i].DrawEntity();
            }
        }
        /// <summary>
        /// Draws stiffener rings for the Group3 links that have points, stacked below the last
        /// additional stirrup (or the base section) in steps of 3 half widths, and sets
        /// _startBarVectorPos one step further down. Links without points leave nulls in both
        /// _stiffnerBars and _sideAxisVectorsPos, which later loops skip.
        /// </summary>
        private void CeilingStiffner()
        {
            // Without stiffeners the anchor goes one step below the last additional stirrup, or
            // below the base section when there are none.
            if (_reinforceParam.Group3Links == null)
            {
                if (_additionalStirrups != null)
                {
                    _startBarVectorPos = _stirratVectorsPos[_additionalStirrups.Length - 1] - new RCADVector(new RCADPoint(0, 3 * _elemHalfWidth, 0));
                    return;
                }
                _startBarVectorPos = _horAxisVectorsPos[(_hasSectionReinforcement ? 1 : 0)] - new RCADVector(new RCADPoint(0, 3 * _elemHalfWidth, 0));
                return;
            }
            _stiffnerBars = new RCADRnfBarEntity[_reinforceParam.Group3Links.Length];
            _sideAxisVectorsPos = new RCADVector[_stiffnerBars.Length];

            for (int i = 0; i < _stiffnerBars.Length; i++)
            {
                if (_reinforceParam.Group3Links[i].PointX != null)
                {
                    SortedList paramsPile = new SortedList();
                    int oS = _reinforceParam.Group3Links[i].Kind;
                    double diameter = _rcad.Pref.Convert(_barDbase[oS].Diameter, EUnit.MM, _rcadUnit);
                    paramsPile.Add("DIAMETER", diameter);
                    // Stiffeners use zero cover, so the lap splice below uses the circumference at
                    // the bar axis directly.
                    double elementCover = 0.0;
                    paramsPile.Add("COVER", elementCover);
                    paramsPile.Add("STEEL", _barDbase[oS].Steel);
                    // RowCount and BarCount are passed as the ring's hook angles, in that order.
                    paramsPile.Add("HOOKANGLES", new int[] { _reinforceParam.Group3Links[i].RowCount, _reinforceParam.Group3Links[i].BarCount });

                    // Stiffener i sits 3(i+1) half widths below the last additional stirrup when
                    // there are any, so stiffeners continue the same column.
                    if (_additionalStirrups != null)
                        _sideAxisVectorsPos[i] = _stirratVectorsPos[_additionalStirrups.Length - 1] - new RCADVector(new RCADPoint(0, (i + 1) * 3 * _elemHalfWidth, 0));
                    else
                        _sideAxisVectorsPos[i] = _horAxisVectorsPos[(_hasSectionReinforcement ? 1 : 0)] - new RCADVector(new RCADPoint(0, (i + 1) * 3 * _elemHalfWidth, 0));

                    paramsPile.Add("CENTER", _sideAxisVectorsPos[i].ToPoint());
                    RCADPointArray other = new RCADPointArray(_rcad.Pref.Convert(_reinforceParam.Group3Links[i].PointX, _elementUnit, _rcadUnit));
                    other.Reverse();
                    // Same radius rule as the additional stirrups: half of extent plus bar
                    // diameter.
                    double radius = 0.5 * (other.LenX + diameter);
                    paramsPile.Add("RADIUS", radius);

                    double len = 2 * Math.PI * (radius - elementCover - 0.5 * diameter);
                    double lenspl = len / 10.0;
                    double lapSplice = lenspl / diameter;

                    paramsPile.Add("LAPSPLICE", lapSplice);
                    _stiffnerBars[i] = _rcad.Rcad.StirrupRound(paramsPile, AREA.STIFF + i.ToString());
                    _stiffnerBars[i].DrawEntity();
                }
            }
            // The distributing bar goes below the last stiffener that exists, or else below the
            // one before it. If neither exists, _startBarVectorPos stays unset. A one-element
            // array has no entry before the last, so only the last is checked.
            if (_sideAxisVectorsPos[_sideAxisVectorsPos.Length - 1] != null)
            {
                _startBarVectorPos = _sideAxisVectorsPos[_sideAxisVectorsPos.Length - 1] - new RCADVector(new RCADPoint(0, 3 * _elemHalfWidth, 0));
            }
            else if (_sideAxisVectorsPos.Length > 1 && _sideAxisVectorsPos[_sideAxisVectorsPos.Length - 2] != null)
            {
                _startBarVectorPos = _sideAxisVectorsPos[_sideAxisVectorsPos.Length - 2] - new RCADVector(new RCADPoint(0, 3 * _elemHalfWidth, 0));
            }
        }
        /// <summary>
        /// Draws the assembly bars (Group9) and in-long bars (Group10) in the elevation, the
        /// distributing bar from the first kept Group10 link, and the front bars of each section.
        /// Links are kept by a coordinate filter, or all of a single-link group, and from each kept
        /// set one bar is remembered for descriptions.
        /// </summary>
        private void BarSideCreatn()
        {
            if (_reinforceParam.Group9Links != null)
            {
                ArrayList compare = new ArrayList();
                for (int i = 0; i < _reinforceParam.Group9Links.Length; i++)
                {
                    // Keeps links whose PointX[1] is at least minus 0.01 ft converted into element
                    // units, or the only link; in millimetres the bound is -3.048.
                    if (_reinforceParam.Group9Links[i].PointX[1] >= -_rcad.Pref.Convert(0.01, EUnit.FT, _elementUnit) || _reinforceParam.Group9Links.Length == 1)
                    {
                        compare.Add(i);
                    }
                }
                if (compare.Count != 0)
                {
                    // _assemPosition ends on the kept assembly bar with the largest max X.
                    double posit = double.NegativeInfinity;
                    _assemPosition = 0;
                    _assemblyBars = new RCADRnfBar[compare.Count];
                    for (int j = 0; j < compare.Count; j++)
                    {
                        int posCompare = (int)compare[j];
                        // ESide.LEFT keeps the bar's end segments and gives its middle segment a
                        // curve point.
                        _assemblyBars[j] = BarSavedEntity(_reinforceParam.Group9Links[posCompare], ESide.LEFT, 0);
                        _assemblyBars[j].DrawEntity();
                        if (_assemblyBars[j].Points.Max.X > posit)
                        {
                            posit = _assemblyBars[j].Points.Max.X;
                            _assemPosition = j;
                        }
                    }
                }
            }
            if (_reinforceParam.Group10Links != null)
            {
                ArrayList compare = new ArrayList();
                ArrayList compare2 = new ArrayList();
                // compare2 keeps links whose PointX[2] lies within 0.1 of the last kept value,
                // starting from the first link's: 1000, 1000.05 and 1500 keep the first two.
                // Because the reference follows each match, small steps can chain away from the
                // start.
                double checkpointy = _reinforceParam.Group10Links[0].PointX[2];
                for (int i = 0; i < _reinforceParam.Group10Links.Length; i++)
                {
                    // This bound of -0.1 on PointX[1] is in element units, without conversion.
                    if (_reinforceParam.Group10Links[i].PointX[1] >= -0.1 || _reinforceParam.Group10Links.Length == 1)
                    {
                        compare.Add(i);
                    }
                    if (Math.Abs(_reinforceParam.Group10Links[i].PointX[2] - checkpointy) < 0.1 || _reinforceParam.Group10Links.Length == 1)
                    {
                        compare2.Add(i);
                        checkpointy = _reinforceParam.Group10Links[i].PointX[2];
                    }
                }
                if (compare.Count != 0)
                {
                    double posit = double.NegativeInfinity;
                    double posit1 = double.PositiveInfinity;
                    _inLongBarPosition = 0;
                    _inLongBars = new RCADRnfBar[compare.Count];
                    for (int j = 0; j < compare.Count; j++)
                    {
                        int posCompare = (int)compare[j];
                        _inLongBars[j] = BarSavedEntity(_reinforceParam.Group10Links[posCompare], ESide.RIGHT, 0);
                        _inLongBars[j].DrawEntity();
                        // The record is replaced when a bar lies further right or lower, either
                        // one, so _inLongBarPosition is the last bar that beat the running record
                        // on one of the two tests.
                        if (_inLongBars[j].Points.Max.X > posit || _inLongBars[j].Points.Min.Y < posit1)
                        {
                            posit = _inLongBars[j].Points.Max.X;
                            posit1 = _inLongBars[j].Points.Min.Y;
                            _inLongBarPosition = j;
                        }
                    }
                    // The only call with ESide.BOTTOM_RIGHT; it also shifts _startBarVectorPos,
                    // and this branch runs once per call.
                    _fullLenghtBarMovedUp = BarSavedEntity(_reinforceParam.Group10Links[(int)compare[0]], ESide.BOTTOM_RIGHT, 0);
                    _fullLenghtBarMovedUp.DrawEntity();
                }
                if (compare2.Count != 0)
                {
                    // Front bars are drawn once per section with ESide.TOP, giving each section
                    // its own copy in its own area.
                    _frontElementBars = new RCADRnfBarEntity[(_hasSectionReinforcement) ? 2 : 1][];
                    addStirPos = new int[_frontElementBars.Length];
                    for (int y = 0; y < _frontElementBars.Length; y++)
                    {
                        double limitPosit = double.PositiveInfinity;
                        addStirPos[y] = 0;
                        _frontElementBars[y] = new RCADRnfBar[compare2.Count];
                        for (int j = 0; j < compare2.Count; j++)
                        {
                            int posCompare = (int)compare2[j];
                            _frontElementBars[y][j] = BarSavedEntity(_reinforceParam.Group10Links[posCompare], ESide.TOP, y);
                            _frontElementBars[y][j].DrawEntity();
                            // addStirPos[y] ends on the leftmost front bar of each section's set.
                            if (_frontElementBars[y][j].Points.Min.X < limitPosit)
                            {
                                limitPosit = _frontElementBars[y][j].Points.Min.X;
                                addStirPos[y] = j;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Draws the elevation bars of the surface (Group6), bottom (Group7) and top (Group8)
        /// links, keeping links with PointX[1] &gt;= -0.1 or the only link, and remembers the
        /// rightmost bar of each for descriptions. When the first kept surface or bottom bar has
        /// more than two points, an unfolded copy is drawn in the SIDE area and flagged.
        /// </summary>
        private void BarsBudgetForDesc()
        {
            if (_reinforceParam.Group6Links != null)
            {
                _useSideMainBar = false;
                ArrayList comparerLeft = new ArrayList();
                for (int i = 0; i < _reinforceParam.Group6Links.Length; i++)
                {
                    if (_reinforceParam.Group6Links[i].PointX[1] >= -0.1 || _reinforceParam.Group6Links.Length == 1)
                    {
                        comparerLeft.Add(i);
                    }
                }
                if (comparerLeft.Count != 0)
                {
                    double inbePoint = double.NegativeInfinity;
                    _surfBarPosition = 0;
                    _surfBars = new RCADRnfBar[comparerLeft.Count];
                    for (int j = 0; j < comparerLeft.Count; j++)
                    {
                        int posCompare = (int)comparerLeft[j];
                        _surfBars[j] = BarSavedEntity(_reinforceParam.Group6Links[posCompare], ESide.RIGHT, 0);
                        _surfBars[j].DrawEntity();
                        if (_surfBars[j].Points.Max.X > inbePoint)
                        {
                            inbePoint = _surfBars[j].Points.Max.X;
                            _surfBarPosition = j;
                        }
                    }
                    // Only the first kept bar is tested, and the copy is built from Group6Links[0]
                    // whatever the filter kept.
                    if (_surfBars[0].Points.Count > 2)
                    {
                        _useSideMainBar = true;
                        _surfBarSide = SurfaceVerticalBarPullElement(_reinforceParam.Group6Links[0]);
                        _surfBarSide.DrawEntity();
                    }
                }
            }
            //Fullsize down
            if (_reinforceParam.Group7Links != null)
            {
                ArrayList comparerRight = new ArrayList();
                for (int i = 0; i < _reinforceParam.Group7Links.Length; i++)
                {
                    if (_reinforceParam.Group7Links[i].PointX[1] >= -0.1 || _reinforceParam.Group7Links.Length == 1)
                    {
                        comparerRight.Add(i);
                    }
                }
                if (comparerRight.Count != 0)
                {
                    double inbePoint = double.NegativeInfinity;
                    _bigBarPosition = 0;
                    _bottomBars = new RCADRnfBar[comparerRight.Count];
                    for (int j = 0; j < comparerRight.Count; j++)
                    {
                        int posCompare = (int)comparerRight[j];
                        _bottomBars[j] = BarSavedEntity(_reinforceParam.Group7Links[posCompare], ESide.RIGHT, 0);
                        _bottomBars[j].DrawEntity();
                        if (_bottomBars[j].Points.Max.X > inbePoint)
                        {
                            inbePoint = _bottomBars[j].Points.Max.X;
                            _bigBarPosition = j;
                        }
                    }
                    if (_bottomBars[0].Points.Count > 2)
                    {
                        _useSpecLine = true;
                        _fullLengthBigBar = SurfaceVerticalBarPullElement(_reinforceParam.Group7Links[0]);
                        _fullLengthBigBar.DrawEntity();
                    }
                }
            }
            //Fullsize up
            if (_reinforceParam.Group8Links != null)
            {
                ArrayList comparerRight = new ArrayList();
                for (int i = 0; i < _reinforceParam.Group8Links.Length; i++)
                {
                    if (_reinforceParam.Group8Links[i].PointX[1] >= -0.1 || _reinforceParam.Group8Links.Length == 1)
                    {
                        comparerRight.Add(i);
                    }
                }
                if (comparerRight.Count != 0)
                {
                    double inbePoint = double.NegativeInfinity;
                    _distrPos = 0;
                    _topBars = new RCADRnfBar[comparerRight.Count];
                    for (int j = 0; j < comparerRight.Count; j++)
                    {
                        int posCompare = (int)comparerRight[j];
                        _topBars[j] = BarSavedEntity(_reinforceParam.Group8Links[posCompare], ESide.RIGHT, 0);
                        _topBars[j].DrawEntity();
                        if (_topBars[j].Points.Max.X > inbePoint)
                        {
                            inbePoint = _topBars[j].Points.Max.X;
                            _distrPos = j;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Draws the main round stirrup once per section, centred on the section circle, with the
        /// first Group1 slot's bar, cover, hook angles and lap splice used for every section.
        /// </summary>
        private void CeilingHorizStirrups()
        {
            if (_reinforceParam.Group1Slots == null)
                return;
            _bigStirrups = new RCADRnfStirRound[(_hasSectionReinforcement) ? 2 : 1];
            int oS = _reinforceParam.Group1Slots[0].BarIndex;
            //Диаметр арматура
            double barDiameter = _rcad.Pref.Convert(_barDbase[oS].Diameter, EUnit.MM, _rcadUnit);
            //Отступ арматуры
            double barCover = _rcad.Pref.Convert(_reinforceParam.Group1Slots[0].Cover, _elementUnit, _rcadUnit);
            for (int i = 0; i < _bigStirrups.Length; i++)
            {
                SortedList paramsPile = new SortedList();
                paramsPile.Add("DIAMETER", barDiameter);
                paramsPile.Add("COVER", barCover);
                paramsPile.Add("STEEL", _barDbase[oS].Steel);
                paramsPile.Add("HOOKANGLES", new int[] { _reinforceParam.Group1Slots[0].StartHookAngle, _reinforceParam.Group1Slots[0].EndHookAngle });
                RCADPoint fundamentAxisPosition = _horAxisVectorsPos[i].ToPoint();
                paramsPile.Add("CENTER", fundamentAxisPosition);
                // The radius equals the section circle's radius.
                paramsPile.Add("RADIUS", _elemHalfWidth);
                // Unlike the other rings, the lap splice comes straight from the slot and is not
                // computed from the circumference.
                paramsPile.Add("LAPSPLICE", _reinforceParam.Group1Slots[0].LapSplice);
                _bigStirrups[i] = _rcad.Rcad.StirrupRound(paramsPile, AREA.SECTION + i.ToString());
                _bigStirrups[i].DrawEntity();
            }
        }

        /// <summary>
        /// Point distributions come first, then the main stirrup spread, single additional stirrups
        /// and single stiffeners; each part does nothing when its family is absent.
        /// </summary>
        private void CreateDistributions(double[] sectHigh)
        {
            AngledLinearBudget(sectHigh);
            MainStirrupDistribution();
            AddStirrupDistribution();
            StiffnerDistribution();
        }

        /// <summary>
        /// Marks each additional stirrup in the elevation with a one-bar zone at its level, one
        /// stirrup radius right of the centre X of the first formwork entity.
        /// </summary>
        private void AddStirrupDistribution()
        {
            if (_additionalStirrups == null)
                return;
            RCADBoundary formBound = _rcad.Tool.Boundary(_formwork.ID[0]);
            RCADPoint basePoint = new RCADPoint(formBound.Max.X - 0.5 * formBound.LenX, 0, 0);
            _stirrZone = new RCADRnfDistrLinearZone[_reinforceParam.Group4Slots.Length];
            for (int i = 0; i < _reinforceParam.Group4Slots.Length; i++)
            {
                SortedList zoneParams = new SortedList();
                RCADPointArray boundary = new RCADPointArray();
                long barId = _additionalStirrups[i].ID;
                // Level is the slot's Points[2], converted; the zone runs from that level down 1
                // unit, room for one bar.
                double level = _rcad.Pref.Convert(_reinforceParam.Group4Slots[i].Points[2], _elementUnit, _rcadUnit);
                boundary.Add(basePoint + new RCADPoint(_additionalStirrups[i].Radius, level, 0));
                boundary.Add(basePoint + new RCADPoint(_additionalStirrups[i].Radius, level - 1, 0));
                zoneParams.Add("BARID", barId);
                zoneParams.Add("BOUNDARY", boundary);
                zoneParams.Add("VIEWTYPE", EViewType.I_VIEW_Y);
                // One zone with one bar and spacing and end of 1 marks a single ring rather than a
                // spread.
                RCADDistrZone[] zones = new RCADDistrZone[1];
                zones[0].nBar = 1;
                zones[0].iShowLine = 1;
                zones[0].dSpace = 1;
                zones[0].dEnd = 1;
                zoneParams.Add("ZONE", zones);
                _stirrZone[i] = _rcad.Rcad.DistrLinearZone(zoneParams, AREA.VIEW);
                _stirrZone[i].DrawEntity();
            }
        }

        /// <summary>
        /// Marks each existing stiffener in the elevation with a one-bar zone at the top-right
        /// corner of its points, mapped into the view the same way as the elevation bars.
        /// </summary>
        private void StiffnerDistribution()
        {
            if (_stiffnerBars == null)
                return;
            _distrLinearZone = new RCADRnfDistrLinearZone[_stiffnerBars.Length];
            for (int i = 0; i < _stiffnerBars.Length; i++)
            {
                if (_stiffnerBars[i] != null)
                {
                    SortedList zoneParams = new SortedList();
                    RCADPointArray boundary = new RCADPointArray();
                    long barId = _stiffnerBars[i].ID;
                    double diameter = _stiffnerBars[i].Diameter;
                    RCADPointArray stiffPoints = new RCADPointArray(_rcad.Pref.Convert(_reinforceParam.Group3Links[i].PointX, _elementUnit, _rcadUnit));
                    // Swaps Y and Z so height runs along the drawing's Y; the view offset and half
                    // a bar to the right are added next.
                    for (int j = 0; j < stiffPoints.Count; j++)
                    {
                        double button = stiffPoints[j].Y;
                        stiffPoints[j].Y = stiffPoints[j].Z;
                        stiffPoints[j].Z = button;
                    }
                    stiffPoints.AddVal(_horResultVectorPos.ToPoint());
                    stiffPoints.AddVal(new RCADPoint(0.5 * diameter, 0, 0));
                    stiffPoints.Z = 0;
                    // The zone runs from the componentwise max corner of the points down 1 unit.
                    boundary.Add(stiffPoints.Max);
                    boundary.Add(stiffPoints.Max - new RCADPoint(0, 1, 0));
                    zoneParams.Add("BARID", barId);
                    zoneParams.Add("BOUNDARY", boundary);
                    zoneParams.Add("VIEWTYPE", EViewType.I_VIEW_Y);
                    RCADDistrZone[] zones = new RCADDistrZone[1];
                    zones[0].nBar = 1;
                    zones[0].iShowLine = 1;
                    zones[0].dSpace = 1;
                    zones[0].dEnd = 1;
                    zoneParams.Add("ZONE", zones);
                    _distrLinearZone[i] = _rcad.Rcad.DistrLinearZone(zoneParams, AREA.VIEW);
                    _distrLinearZone[i].DrawEntity();
                }
            }
        }

        /// <summary>
        /// Spreads the main stirrup along a vertical line at the formwork centre X plus one half
        /// width, over the full height of the first formwork entity, with zones from
        /// DistZoneFactory for the first Group2 cell and a zero start offset.
        /// </summary>
        private void MainStirrupDistribution()
        {
            if (_bigStirrups == null)
                return;
            SortedList zoneParams = new SortedList();
            RCADPointArray boundary = new RCADPointArray();
            // The section 0 stirrup stands for both sections; the section 1 stirrup shares its
            // position number.
            long barId = _bigStirrups[0].ID;
            RCADBoundary formBound = _rcad.Tool.Boundary(_formwork.ID[0]);
            boundary.Add(new RCADPoint(formBound.Max.X - 0.5 * formBound.LenX + _elemHalfWidth, formBound.Max.Y, 0));
            boundary.Add(new RCADPoint(formBound.Max.X - 0.5 * formBound.LenX + _elemHalfWidth, formBound.Min.Y, 0));
            zoneParams.Add("BARID", barId);
            zoneParams.Add("BOUNDARY", boundary);
            zoneParams.Add("VIEWTYPE", EViewType.I_VIEW_Y);
            double startOffset = 0;
            RCADDistrZone[] zones = DistZoneFactory.Create(_reinforceParam.Group2Cells[0], _rcad, startOffset, _elementUnit, _rcadUnit);
            zoneParams.Add("ZONE", zones);
            _mainFrontLineDistrZone = _rcad.Rcad.DistrLinearZone(zoneParams, AREA.VIEW);
            _mainFrontLineDistrZone.DrawEntity();
        }

        /// <summary>
        /// Places vertical bars as point distributions in the section views. Each link's PointX is
        /// read as one plan point with Z dropped, converted, shifted along the line through a
        /// centre by half the difference between RealPtDiameter and the bar diameter, and offset
        /// onto the section circle. Surface bars go to every section; bottom and top bars reach
        /// both sections only when they cross the other cut height.
        /// </summary>
        private void AngledLinearBudget(double[] sectHigh)
        {
            if (_surfBars != null)
            {
                RCADPointArray poinData = new RCADPointArray();
                for (int i = 0; i < _reinforceParam.Group6Links.Length; i++)
                {
                    RCADPoint curPoint = new RCADPoint(_reinforceParam.Group6Links[i].PointX);
                    curPoint.Z = 0;
                    poinData.Add(curPoint);
                }
                poinData = _rcad.Pref.Convert(poinData, _elementUnit, _rcadUnit);
                double barDiameter = _rcad.Pref.Convert(_reinforceParam.Group6Links[0].Width, _elementUnit, _rcadUnit);
                // Half the difference between RealPtDiameter and the bar diameter: 20 and 25 give
                // 2.5; equal values skip the shift.
                double barCoverOffset = 0.5 * (_rcad.Rcad.RealPtDiameter(barDiameter) - barDiameter);
                if (barCoverOffset != 0)
                {
                    RCADPoint helperVar = new RCADPoint();
                    for (int i = 0; i < poinData.Count; i++)
                    {
                        // Each point moves by that amount along the unit vector between it and the
                        // origin, before the section offset is added.
                        RCADVector elementVector = barCoverOffset * new RCADVector(poinData[i], helperVar).Unitary;
                        poinData[i] += elementVector.ToPoint();
                    }
                }
                _surfBarDistrPoint = new RCADRnfDistrPtFreeBar[(_hasSectionReinforcement) ? 2 : 1];
                for (int i = 0; i < _surfBarDistrPoint.Length; i++)
                {
                    SortedList list = new SortedList();
                    RCADPointArray points = new RCADPointArray(poinData);
                    points.AddVal(_horAxisVectorsPos[i].ToPoint());
                    list.Add("POINTS", points);
                    // The description bar is the side copy when one was drawn, otherwise the
                    // rightmost surface bar.
                    if (!_useSideMainBar)
                        list.Add("BARID", _surfBars[_surfBarPosition].ID);
                    else
                        list.Add("BARID", _surfBarSide.ID);
                    _surfBarDistrPoint[i] = _rcad.Rcad.PointDistrFreeBar(list, AREA.SECTION + i.ToString());
                    _surfBarDistrPoint[i].DrawEntity();
                }
            }
            if (_bottomBars != null)
            {
                RCADPointArray bottomPoints = new RCADPointArray();
                // Bottom bars get a second distribution only with two sections and when they reach
                // up to section 0's cut; otherwise a single one goes to the lower section, index
                // 1, or 0 when only one section exists.
                bool twoSections = _hasSectionReinforcement && _bottomBars[0].Points.Max.Y >= sectHigh[0];
                _bottomBarDistrPoint = new RCADRnfDistrPtFreeBar[twoSections ? 2 : 1];
                for (int i = 0; i < _reinforceParam.Group7Links.Length; i++)
                {
                    RCADPoint curPoint = new RCADPoint(_reinforceParam.Group7Links[i].PointX);
                    curPoint.Z = 0;
                    bottomPoints.Add(curPoint);
                }
                bottomPoints = _rcad.Pref.Convert(bottomPoints, _elementUnit, _rcadUnit);
                for (int i = 0; i < _bottomBarDistrPoint.Length; i++)
                {
                    SortedList list = new SortedList();
                    int sectionIndex = twoSections ? i : (_hasSectionReinforcement ? 1 : 0);
                    RCADPointArray points = new RCADPointArray(bottomPoints);
                    points.AddVal(_horAxisVectorsPos[sectionIndex].ToPoint());
                    double barDiameter = _rcad.Pref.Convert(_reinforceParam.Group7Links[0].Width, _elementUnit, _rcadUnit);
                    double barCoverOffset = 0.5 * (_rcad.Rcad.RealPtDiameter(barDiameter) - barDiameter);
                    if (barCoverOffset != 0)
                    {
                        // Here the shift runs along the line through the section centre, after the
                        // offset is applied.
                        RCADPoint sectionCenter = _horAxisVectorsPos[sectionIndex].ToPoint();
                        for (int j = 0; j < points.Count; j++)
                        {
                            RCADVector elementVector = barCoverOffset * new RCADVector(points[j], sectionCenter).Unitary;
                            points[j] += elementVector.ToPoint();
                        }
                    }
                    list.Add("POINTS", points);
                    if (_useSpecLine)
                        list.Add("BARID", _fullLengthBigBar.ID);
                    else
                        list.Add("BARID", _bottomBars[_bigBarPosition].ID);
                    _bottomBarDistrPoint[i] = _rcad.Rcad.PointDistrFreeBar(list, AREA.SECTION + sectionIndex.ToString());
                    _bottomBarDistrPoint[i].DrawEntity();
                }
            }
            if (_topBars != null)
            {
                RCADPointArray topPoints = new RCADPointArray();
                // Top bars get both sections only when they reach down to section 1's cut; &&
                // keeps sectHigh[1] from being read when only one section exists. A single
                // distribution goes to section 0.
                bool twoSections = _hasSectionReinforcement && _topBars[0].Points.Min.Y <= sectHigh[1];
                _topBarDistrPoint = new RCADRnfDistrPtFreeBar[twoSections ? 2 : 1];
                for (int i = 0; i < _reinforceParam.Group8Links.Length; i++)
                {
                    RCADPoint curPoint = new RCADPoint(_reinforceParam.Group8Links[i].PointX);
                    curPoint.Z = 0;
                    topPoints.Add(curPoint);
                }
                topPoints = _rcad.Pref.Convert(topPoints, _elementUnit, _rcadUnit);
                for (int i = 0; i < _topBarDistrPoint.Length; i++)
                {
                    SortedList list = new SortedList();
                    int sectionIndex = i;
                    RCADPointArray points = new RCADPointArray(topPoints);
                    points.AddVal(_horAxisVectorsPos[sectionIndex].ToPoint());
                    double barDiameter = _rcad.Pref.Convert(_reinforceParam.Group8Links[0].Width, _elementUnit, _rcadUnit);
                    double barCoverOffset = 0.5 * (_rcad.Rcad.RealPtDiameter(barDiameter) - barDiameter);
                    if (barCoverOffset != 0)
                    {
                        RCADPoint sectionCenter = _horAxisVectorsPos[sectionIndex].ToPoint();
                        for (int j = 0; j < points.Count; j++)
                        {
                            RCADVector elementVector = barCoverOffset * new RCADVector(points[j], sectionCenter).Unitary;
                            points[j] += elementVector.ToPoint();
                        }
                    }
                    list.Add("POINTS", points);
                    list.Add("BARID", _topBars[_distrPos].ID);
                    _topBarDistrPoint[i] = _rcad.Rcad.PointDistrFreeBar(list, AREA.SECTION + sectionIndex.ToString());
                    _topBarDistrPoint[i].DrawEntity();
                }
            }
        }

        /// <summary>
        /// Creates the side view of a bar, moved out of the element
        /// </summary>
        /// <param name="bar"></param>
        /// <returns></returns>
        private RCADRnfBarEntity SurfaceVerticalBarPullElement(PileGeometry bar)
        {
            // Builds an unfolded copy of a link from its PointY points for the SIDE area: the leg
            // from point 1 to point 2 is laid flat along -X with its plan length and height change
            // kept, height is swapped onto Y, and the bar is moved 6 half widths to the right.
            int oS = bar.Kind;

            RCADPointArray barPoints = new RCADPointArray(_rcad.Pref.Convert(bar.PointY, _elementUnit, _rcadUnit));

            RCADVector dif;
            // With point 1 at (0, 0, 1000) and point 2 at (30, 40, 1500) the plan length is 50, so
            // point 2 becomes (-50, 0, 1500).
            if (barPoints.Count > 2)
            {
                dif = new RCADVector(barPoints[1], new RCADPoint(barPoints[2].X, barPoints[2].Y, barPoints[1].Z));
                barPoints[2] = barPoints[1] + new RCADPoint(-dif.Length, 0, barPoints[2].Z - barPoints[1].Z);
            }
            for (int j = 0; j < barPoints.Count; j++)
            {
                double button = barPoints[j].Y;
                barPoints[j].Y = barPoints[j].Z;
                barPoints[j].Z = button;
            }
            barPoints.AddVal(new RCADPoint(6.0 * _elemHalfWidth, 0.0, 0.0));
            barPoints.Z = 0;

            SortedList barParams = new SortedList();
            double diameter = _rcad.Pref.Convert(_barDbase[oS].Diameter, EUnit.MM, _rcadUnit);
            double elementCover = _rcad.Pref.Convert(bar.Cover, _elementUnit, _rcadUnit);
            barParams.Add("DIAMETER", diameter);
            barParams.Add("COVER", elementCover);
            barParams.Add("STEEL", _barDbase[oS].Steel);
            // BarCount and RowCount go in as hook angles in the same order BarSavedEntity uses for
            // links.
            barParams.Add("HOOKANGLES", new int[] { bar.BarCount, bar.RowCount });
            barParams.Add("POINTS", barPoints);
            barParams.Add("ONAXIS", true);
            return _rcad.Rcad.Bar(barParams, AREA.SIDE);
        }

        /// <summary>
        /// Create bar, saved in rebarEntity
        /// </summary>
        /// <param name="source"></param>
        /// <param name="side"></param>
        /// <param name="sectionIndex"></param>
        /// <returns></returns>
        private RCADRnfBarEntity BarSavedEntity(object source, ESide side, int sectionIndex)
        {
            // Same as the four-argument overload with the points kept in their order.
            return BarSavedEntity(source, side, sectionIndex, false);
        }

        /// <summary>
        /// Create bar, saved in rebarEntity
        /// </summary>
        /// <param name="source"></param>
        /// <param name="side"></param>
        /// <param name="sectionIndex"></param>
        /// <param name="reverse"></param>
        /// <returns></returns>
        private RCADRnfBarEntity BarSavedEntity(object source, ESide side, int sectionIndex, bool reverse)
        {
            // Turns a PileGeometry link (a bar from PointX) or a Slot (a stirrup from BarPoints)
            // into an entity in the area chosen by side: TOP for a section view, RIGHT and LEFT
            // for the elevation, BOTTOM_RIGHT for the separate distributing bar. Only these four
            // sides are handled, and the offset step needs leftVect set by one of them.
            RCADPointArray barPoints = null;
            PileGeometry bar = default(PileGeometry);
            Slot slot = default(Slot);
            // Any source that is not a PileGeometry is cast to Slot, so another type throws at
            // that cast.
            bool isBar = source is PileGeometry;
            int oS = 0;
            string collapse = "";
            RCADVector leftVect = null;
            RCADPoint[] murf = null;
            if (isBar)
            {
                bar = (PileGeometry)source;
                oS = bar.Kind;
                barPoints = new RCADPointArray(_rcad.Pref.Convert(bar.PointX, _elementUnit, _rcadUnit));
            }
            else
            {
                slot = (Slot)source;
                oS = slot.BarIndex;
                barPoints = new RCADPointArray(_rcad.Pref.Convert(slot.BarPoints, _elementUnit, _rcadUnit));

                // A slot with more Points than BarPoints is drawn closed: the first bar point is
                // repeated at the end.
                if (slot.Points.Length > slot.BarPoints.Length)
                {
                    barPoints.Add(barPoints[0]);
                }
            }
            // TOP keeps only points 0 and 2, a two-point bar in plan, and puts it in that
            // section's area.
            if (side == ESide.TOP)
            {
                leftVect = _horAxisVectorsPos[sectionIndex];
                collapse = AREA.SECTION + sectionIndex.ToString();
                RCADPointArray mkk = new RCADPointArray();
                mkk.Add(barPoints[0]);
                mkk.Add(barPoints[2]);
                barPoints = new RCADPointArray(mkk);
            }
            else if (side == ESide.RIGHT)
            {
                // RIGHT swaps Y and Z so height runs along the drawing's Y in the elevation.
                leftVect = _horResultVectorPos;
                collapse = AREA.VIEW;
                for (int u = 0; u < barPoints.Count; u++)
                {
                    double button = barPoints[u].Y;
                    barPoints[u].Y = barPoints[u].Z;
                    barPoints[u].Z = button;
                }
            }
            else if (side == ESide.BOTTOM_RIGHT)
            {
                // BOTTOM_RIGHT rotates the points with RotateXY by the angle of segment 1 to 2,
                // swaps Y and Z, turns them a further quarter turn and moves the shared
                // _startBarVectorPos left by the bar's mid X, so the bar is centred on it. The
                // field itself changes, so anything reading it later sees the shifted anchor.
                RCADVector specialCaseVector = new RCADVector(barPoints[1], barPoints[2]);
                //Angle of element
                double angle = specialCaseVector.Angle();
                barPoints.RotateXY(angle);

                for (int u = 0; u < barPoints.Count; u++)
                {
                    double button = barPoints[u].Y;
                    barPoints[u].Y = barPoints[u].Z;
                    barPoints[u].Z = button;
                }
                barPoints.RotateXY(0.5 * Math.PI);

                _startBarVectorPos -= new RCADVector(0.5 * (barPoints.Min.X + barPoints.Max.X), 0, 0);
                leftVect = _startBarVectorPos;
                collapse = AREA.DISTBAR;
            }
            else if (side == ESide.LEFT)
            {
                // LEFT keeps the first two and last two points and swaps Y and Z; the curve point
                // is the middle segment's midpoint moved half the segment's length along its unit
                // normal, so a 400 long segment puts it 200 off the midpoint.
                leftVect = _horResultVectorPos;
                collapse = AREA.VIEW;

                RCADPointArray endPoints = new RCADPointArray();
                endPoints.Add(barPoints[0]);
                endPoints.Add(barPoints[1]);
                endPoints.Add(barPoints[barPoints.Count - 2]);
                endPoints.Add(barPoints[barPoints.Count - 1]);
                barPoints = new RCADPointArray(endPoints);
                for (int u = 0; u < barPoints.Count; u++)
                {
                    double button = barPoints[u].Y;
                    barPoints[u].Y = barPoints[u].Z;
                    barPoints[u].Z = button;
                }
                RCADVector middleVector = new RCADVector(barPoints[1], barPoints[2]);
                RCADPoint curvePoint = barPoints[1] + .5 * middleVector.ToPoint();
                curvePoint -= 0.5 * middleVector.Length * middleVector.Normal.Unitary.ToPoint();
                curvePoint.Z = 0;
                murf = new RCADPoint[barPoints.Count];
                // Only murf[1] is set, and it gets the view offset here because the bar points
                // receive it only afterwards.
                murf[1] = new RCADPoint(curvePoint + leftVect.ToPoint());
            }
            // Every side ends here: offset into its area and flattened to Z = 0, then optionally
            // reversed.
            barPoints.AddVal(leftVect.ToPoint());
            barPoints.Z = 0;
            if (reverse) barPoints.Reverse();

            RCADRnfBarEntity reba = null;

            SortedList barparams = new SortedList();//Параметры для обеих методов для создания арматуры
            // Database diameters are in millimetres and are converted into the drawing unit.
            double dia = _rcad.Pref.Convert(_barDbase[oS].Diameter, EUnit.MM, _rcadUnit);
            double cover = 0; //Отступ элемента от арматуры

            if (isBar)
            {
                barparams.Add("DIAMETER", dia);
                cover = _rcad.Pref.Convert(bar.Cover, _elementUnit, _rcadUnit);
                barparams.Add("COVER", cover);
                barparams.Add("STEEL", _barDbase[oS].Steel);
                barparams.Add("HOOKANGLES", new int[] { bar.BarCount, bar.RowCount });
                barparams.Add("POINTS", barPoints);
                barparams.Add("ONAXIS", true);
                if (murf != null) barparams.Add("CURVEPT", murf);
                reba = _rcad.Rcad.Bar(barparams, collapse);
            }
            else
            {
                barparams.Add("DIAMETER", dia);
                cover = _rcad.Pref.Convert(slot.Cover, _elementUnit, _rcadUnit);
                barparams.Add("COVER", cover);
                barparams.Add("STEEL", _barDbase[oS].Steel);
                barparams.Add("HOOKANGLES", new int[] { slot.StartHookAngle, slot.EndHookAngle });
                barparams.Add("POINTS", barPoints);
                reba = _rcad.Rcad.Stirrup(barparams, collapse);
            }
            return reba;
        }
        /// <summary>
        /// Descriptions of distributions
        /// </summary>
        /// <param name="poses"></param>
        private void LinearConfigurator(SortedList<string, int> poses)
        {
            // Creates the distribution descriptions in a fixed order: vertical bars in sections,
            // the main stirrup, stiffeners with the additional stirrups right after the first
            // stiffener, and the additional stirrups last only when not yet done.
            NumberingFormwork(poses);
            BarMultiSel(poses);
            CeilingLinearConfig(poses);
            // _specLineDesc is true once NumberingSection has run with stirrup zones, so this call
            // does not describe them a second time.
            if (!_specLineDesc)
                NumberingSection(poses);
        }
        /// <summary>
        /// Describes stiffner distributions in view
        /// </summary>
        /// <param name="setPosition"></param>
        private void CeilingLinearConfig(SortedList<string, int> setPosition)
        {
            // Describes each existing stiffener zone in the view: the first below, the others
            // above, each starting _widthRowOfRebar right of its zone, with the STIFFENERBIG
            // number for index 0 and STIFFENERSMALL for the rest.
            if (_distrLinearZone != null)
            {
                for (int i = 0; i < _distrLinearZone.Length; i++)
                {
                    if (_distrLinearZone[i] != null)
                    {
                        SortedList paramsPile = new SortedList();
                        paramsPile.Add("ID", _distrLinearZone[i].ID);
                        paramsPile.Add("PLACEMENT", (i == 0) ? ESide.BOTTOM : ESide.TOP);
                        paramsPile.Add("STARTPOINT", _distrLinearZone[i].GetBoundary().Max + new RCADPoint(_widthRowOfRebar, 0, 0));
                        paramsPile.Add("STYLE", 2);
                        paramsPile.Add("POSITIONCOUNT", true);
                        paramsPile.Add("POSITIONNUMBER", setPosition[i > 0 ? "STIFFENERSMALL" : "STIFFENERBIG"]);
                        paramsPile.Add("TEXTPOSITION", 3);
                        paramsPile.Add("DIAMETERHAVE", true);
                        paramsPile.Add("BARNUMHAVE", true);
                        _descManView.Create(EDescObj.VIEWDISTRIBUTION, paramsPile);

                        // The additional stirrups are described right after the first stiffener's
                        // description.
                        if (i == 0)
                        {
                            NumberingSection(setPosition);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Describes additional stirrup distributions in view
        /// </summary>
        /// <param name="setPosition"></param>
        private void NumberingSection(SortedList<string, int> setPosition)
        {
            // Describes each additional stirrup marker zone from its bottom right, with the number
            // stored under STIRRUPADDi.
            if (_stirrZone != null)
            {
                // The flag is cleared for the loop and set after it, so LinearConfigurator skips
                // its own call once this has run with zones.
                _specLineDesc = false;
                for (int i = 0; i < _stirrZone.Length; i++)
                {
                    SortedList paramsPile = new SortedList();
                    paramsPile.Add("ID", _stirrZone[i].ID);
                    paramsPile.Add("PLACEMENT", ESide.BOTTOM_RIGHT);
                    paramsPile.Add("STARTPOINT", _stirrZone[i].GetBoundary().Max + new RCADPoint(_widthRowOfRebar, 0, 0));
                    paramsPile.Add("STYLE", 2);
                    paramsPile.Add("POSITIONCOUNT", true);
                    paramsPile.Add("POSITIONNUMBER", setPosition["STIRRUPADD" + i.ToString()]);
                    paramsPile.Add("TEXTPOSITION", 3);
                    paramsPile.Add("DIAMETERHAVE", true);
                    paramsPile.Add("BARNUMHAVE", true);
                    _descManView.Create(EDescObj.VIEWDISTRIBUTION, paramsPile);
                }
                _specLineDesc = true;
            }
        }

        /// <summary>
        /// Describes the main stirrup distribution in view
        /// </summary>
        /// <param name="setPosition"></param>
        private void BarMultiSel(SortedList<string, int> setPosition)
        {
            // Describes the main stirrup spread with a vertical description along the formwork's
            // left edge, from its bottom up to the origin's height.
            if (_mainFrontLineDistrZone != null)
            {
                SortedList paramsPile = new SortedList();
                paramsPile.Add("ID", _mainFrontLineDistrZone.ID);
                paramsPile.Add("PLACEMENT", ESide.TOP_LEFT);
                paramsPile.Add("STARTPOINT", _formwork.GetBoundary().Min);
                paramsPile.Add("ENDPOINT", _formwork.GetBoundary().Min + new RCADPoint(0, _center.Y - _formwork.GetBoundary().Min.Y, 0));
                paramsPile.Add("STYLE", 0);
                paramsPile.Add("POSITIONCOUNT", true);
                paramsPile.Add("POSITIONNUMBER", setPosition["STIRRUP"]);
                paramsPile.Add("TEXTPOSITION", -1);
                paramsPile.Add("DIAMETERHAVE", true);
                paramsPile.Add("BARNUMHAVE", true);
                _descManView.Create(EDescObj.VERTICALDISTRIBUTION, paramsPile);
            }
        }
        /// <summary>
        /// Describes vertical bars in sections
        /// </summary>
        /// <param name="setPosition"></param>
        private void NumberingFormwork(SortedList<string, int> setPosition)
        {
            // Describes bar points in each section view: surface bars from the circle's top
            // centre, top bars also from there, and bottom bars from its bottom centre. In each
            // family only one description gets POSITIONCOUNT set.
            if (_surfBarDistrPoint != null)
            {
                // Loops over the section managers, which have the same length as
                // _surfBarDistrPoint because both depend only on _hasSectionReinforcement.
                for (int i = 0; i < _descManSection.Length; i++)
                {
                    SortedList paramsPile = new SortedList();
                    paramsPile.Add("ID", _surfBarDistrPoint[i].ID);
                    paramsPile.Add("PLACEMENT", ESide.TOP_RIGHT);
                    paramsPile.Add("BENDING", _rcad.Tool.OnScreenLen(_TEXTSIZE_));
                    paramsPile.Add("STARTPOINT", new RCADPoint(_circleSec[i].GetBoundary().Min.X + 0.5 * _circleSec[i].GetBoundary().LenX, _circleSec[i].GetBoundary().Max.Y,
                            _circleSec[i].GetBoundary().Max.Z));
                    paramsPile.Add("POSITIONCOUNT", (i == 0));
                    paramsPile.Add("POSITIONNUMBER", setPosition["MAINVERTICAL"]);
                    paramsPile.Add("TEXTPOSITION", 3);
                    paramsPile.Add("DIAMETERHAVE", true);
                    paramsPile.Add("BARNUMHAVE", true);
                    paramsPile.Add("STYLE", 2);
                    paramsPile.Add("ORIENTATION", EDescDirection.HORIZONTAL);
                    paramsPile.Add("ARROWPOINTS", _surfBarDistrPoint[i].Points.SideIdx(ESide.TOP));
                    _descManSection[i].Create(EDescObj.POINTDISTRIBUTION, paramsPile);
                }
            }
            if (_topBarDistrPoint != null)
            {
                for (int i = 0; i < _topBarDistrPoint.Length; i++)
                {
                    SortedList paramsPile = new SortedList();
                    paramsPile.Add("ID", _topBarDistrPoint[i].ID);
                    paramsPile.Add("PLACEMENT", ESide.BOTTOM_RIGHT);
                    paramsPile.Add("BENDING", _rcad.Tool.OnScreenLen(_TEXTSIZE_));
                    paramsPile.Add("STARTPOINT", new RCADPoint(_circleSec[i].GetBoundary().Min.X + 0.5 * _circleSec[i].GetBoundary().LenX, _circleSec[i].GetBoundary().Max.Y,
                            _circleSec[i].GetBoundary().Max.Z));
                    paramsPile.Add("POSITIONCOUNT", (i == 0));
                    paramsPile.Add("POSITIONNUMBER", setPosition["MAINVERTICALTOP"]);
                    paramsPile.Add("TEXTPOSITION", 3);
                    paramsPile.Add("DIAMETERHAVE", true);
                    paramsPile.Add("BARNUMHAVE", true);
                    paramsPile.Add("STYLE", 2);
                    paramsPile.Add("ORIENTATION", EDescDirection.HORIZONTAL);
                    paramsPile.Add("ARROWPOINTS", _topBarDistrPoint[i].Points.SideIdx(ESide.BOTTOM));
                    _descManSection[i].Create(EDescObj.POINTDISTRIBUTION, paramsPile);
                }
            }
            if (_bottomBarDistrPoint != null)
            {
                for (int i = 0; i < _bottomBarDistrPoint.Length; i++)
                {
                    SortedList paramsPile = new SortedList();
                    bool iteration = _bottomBarDistrPoint.Length > 1;
                    // p picks the section: with two sections and two distributions it is i; with
                    // two sections and one distribution it is 1, where that one was drawn; with
                    // one section it is 0.
                    int p = _hasSectionReinforcement ? iteration ? i : 1 : 0;
                    paramsPile.Add("ID", _bottomBarDistrPoint[i].ID);
                    paramsPile.Add("PLACEMENT", ESide.BOTTOM_RIGHT);
                    paramsPile.Add("BENDING", _rcad.Tool.OnScreenLen(_TEXTSIZE_));
                    paramsPile.Add("STARTPOINT", new RCADPoint(_circleSec[p].GetBoundary().Min.X + 0.5 * _circleSec[p].GetBoundary().LenX, _circleSec[p].GetBoundary().Min.Y,
                            _circleSec[p].GetBoundary().Max.Z));
                    // With two sections and two distributions the count flag goes to the section 1
                    // entry; otherwise to the first and only entry.
                    paramsPile.Add("POSITIONCOUNT", (_hasSectionReinforcement && iteration != false) ? i == 1 : i == 0);
                    paramsPile.Add("POSITIONNUMBER", setPosition["MAINVERTICALBOTTOM"]);
                    paramsPile.Add("TEXTPOSITION", 3);
                    paramsPile.Add("DIAMETERHAVE", true);
                    paramsPile.Add("BARNUMHAVE", true);
                    paramsPile.Add("STYLE", 2);
                    paramsPile.Add("ORIENTATION", EDescDirection.HORIZONTAL);
                    paramsPile.Add("ARROWPOINTS", _bottomBarDistrPoint[i].Points.SideIdx(ESide.BOTTOM));
                    _descManSection[p].Create(EDescObj.POINTDISTRIBUTION, paramsPile);
                }
            }
        }

        /// <summary>
        /// Numbers bar families in a fixed order from startPosition: bottom, surface and top
        /// verticals, the main stirrup, each additional stirrup, each stiffener, then assembly and
        /// distributing bars. Each method returns the next free number, and the result is the last
        /// one used: from 1 with three verticals, a main stirrup and two additional stirrups it
        /// returns 6.
        /// </summary>
        private int BarsNumbers(int startPosition, ref SortedList<string, int> positions)
        {
            double bending = _rcad.Tool.OnScreenLen(_TEXTSIZE_);
            int position = startPosition;
            position = NumbersVerticalBars(position, bending, ref positions);
            position = NumbersCeilingStirrup(position, bending, ref positions);
            position = NumbersAdditionalStirrups(position, bending, ref positions);
            position = NumbersStiffners(position, bending, ref positions);
            position = NumbersAssembly(position, bending, ref positions);

            return position - 1;
        }

        /// <summary>
        /// Numbering of additional stirrups
        /// </summary>
        /// <param name="setPos"></param>
        /// <param name="textSize"></param>
        /// <param name="positions"></param>
        /// <returns></returns>
        private int NumbersAdditionalStirrups(int setPos, double textSize, ref SortedList<string, int> positions)
        {
            // Gives each additional stirrup its own number, described in its own STIRRUPADD
            // manager and stored under STIRRUPADDj.
            int position = setPos;
            if (_additionalStirrups != null)
            {
                for (int j = 0; j < _additionalStirrups.Length; j++)
                {
                    SortedList paramsPile = new SortedList();
                    paramsPile.Add("ID", _additionalStirrups[j].ID);
                    paramsPile.Add("ANGLE", -15);
                    paramsPile.Add("PLACEMENT", ESide.BOTTOM_RIGHT);
                    paramsPile.Add("BENDING", textSize);
                    paramsPile.Add("POSITIONCOUNT", true);
                    paramsPile.Add("POSITIONNUMBER", position);
                    paramsPile.Add("TEXTPOSITION", 3);
                    paramsPile.Add("DIAMETERHAVE", true);
                    paramsPile.Add("BARNUMHAVE", true);

                    _descManStirrup[j].Create(EDescObj.ROUNDBAR, paramsPile);

                    positions.Add("STIRRUPADD" + j.ToString(), position);
                    position++;
                }
            }
            return position;
        }
        /// <summary>
        /// Numbering of stiffners
        /// </summary>
        /// <param name="setPos"></param>
        /// <param name="textSize"></param>
        /// <param name="positions"></param>
        /// <returns></returns>
        private int NumbersStiffners(int setPos, double textSize, ref SortedList<string, int> positions)
        {
            // Numbers each existing stiffener consecutively in its own manager; only the index 0
            // stiffener and the first later one are stored in the map.
            int position = setPos;
            if (_stiffnerBars != null)
            {
                for (int j = 0; j < _stiffnerBars.Length; j++)
                {
                    if (_stiffnerBars[j] != null)
                    {
                        SortedList paramsPile = new SortedList();
                        paramsPile.Add("ID", _stiffnerBars[j].ID);
                        paramsPile.Add("ANGLE", -15);
                        paramsPile.Add("PLACEMENT", ESide.BOTTOM_RIGHT);
                        paramsPile.Add("BENDING", textSize);
                        if (j == 0)
                        {
                            // Only one stiffener may take each key. A later non-null stiffener
                            // after index 0 keeps the STIFFENERSMALL key already stored.
                            positions.Add("STIFFENERBIG", position);
                        }
                        else if (!positions.ContainsKey("STIFFENERSMALL"))
                        {
                            positions.Add("STIFFENERSMALL", position);
                        }
                        RCADDescriptionManager.SetCommonParam(ref paramsPile, true, position, 3, true, true, 0, true, false, 0, false);
                        _descManStiffner[j].Create(EDescObj.ROUNDBAR, paramsPile);
                        position++;
                    }
                }
            }
            return position;
        }
        /// <summary>
        /// Numbering of assembly and distributing bars
        /// </summary>
        /// <param name="setPos"></param>
        /// <param name="textSize"></param>
        /// <param name="positions"></param>
        /// <returns></returns>
        private int NumbersAssembly(int setPos, double textSize, ref SortedList<string, int> positions)
        {
            // Numbers the chosen assembly bar, described at 0.75 along segment 2 in the view
            // manager, and the distributing bar, described at the middle of segment 2 in the
            // DISTBAR manager. The full group sizes Group9Links.Length and Group10Links.Length,
            // not the filtered counts, go to SetCommonParam.
            int position = setPos;
            if (_assemblyBars != null)
            {
                SortedList paramsPile = new SortedList();
                paramsPile.Add("ID", _assemblyBars[_assemPosition].ID);
                int segmentNumber = 2;
                paramsPile.Add("SEGMENTNUMBER", segmentNumber);
                double segmentPosition = .75;
                RebarEntities.RebarEntity bab = new RebarEntities.RebarEntity(_rcad, _assemblyBars[_assemPosition].ID);
                bab.GetPointOnSegment(segmentNumber, segmentPosition);
                ESide curSide = ESide.TOP_RIGHT;
                paramsPile.Add("SEGMENTPOSITION", segmentPosition);
                paramsPile.Add("PLACEMENT", curSide);
                paramsPile.Add("BENDING", textSize);
                positions.Add("ASSEMBLY", position);
                RCADDescriptionManager.SetCommonParam(ref paramsPile, true, position, RCADDescriptionManager.TablePosition(curSide), true, true, _reinforceParam.Group9Links.Length, true, false, 0, true);
                _descManView.Create(EDescObj.BAR, paramsPile);
                position++;
            }
            if (_fullLenghtBarMovedUp != null)
            {
                SortedList paramsPile = new SortedList();
                paramsPile.Add("ID", _fullLenghtBarMovedUp.ID);
                int segmentNumber = 2;
                paramsPile.Add("SEGMENTNUMBER", segmentNumber);
                double segmentPosition = .5;
                RebarEntities.RebarEntity bab = new RebarEntities.RebarEntity(_rcad, _fullLenghtBarMovedUp.ID);
                bab.GetPointOnSegment(segmentNumber, segmentPosition);
                ESide curSide = ESide.BOTTOM_RIGHT;
                paramsPile.Add("SEGMENTPOSITION", segmentPosition);
                paramsPile.Add("PLACEMENT", curSide);
                paramsPile.Add("BENDING", textSize);
                positions.Add("DISTANCE", position);
                RCADDescriptionManager.SetCommonParam(ref paramsPile, true, position, RCADDescriptionManager.TablePosition(curSide), true, true, _reinforceParam.Group10Links.Length, true, false, 0, true);
                _descManDistBar.Create(EDescObj.BAR, paramsPile);
                position++;
            }
            return position;
        }
        /// <summary>
        /// Numbering of main stirrups
        /// </summary>
        /// <param name="setPos"></param>
        /// <param name="textSize"></param>
        /// <param name="positions"></param>
        /// <returns></returns>
        private int NumbersCeilingStirrup(int setPos, double textSize, ref SortedList<string, int> positions)
        {
            // Both section stirrups show one number: the first takes the current number and
            // advances it, the second is marked FALSEDESC and reuses position - 1. Starting at 4,
            // both read 4 and 5 is returned.
            int position = setPos;
            if (_bigStirrups != null)
            {
                for (int j = 0; j < _bigStirrups.Length; j++)
                {
                    SortedList paramsPile = new SortedList();
                    paramsPile.Add("ID", _bigStirrups[j].ID);
                    paramsPile.Add("ANGLE", -15);
                    paramsPile.Add("PLACEMENT", ESide.BOTTOM_RIGHT);
                    paramsPile.Add("BENDING", textSize);
                    paramsPile.Add("POSITIONCOUNT", (j == 0));
                    paramsPile.Add("POSITIONNUMBER", (j == 0) ? position : position - 1);
                    paramsPile.Add("TEXTPOSITION", 3);
                    paramsPile.Add("DIAMETERHAVE", true);
                    paramsPile.Add("BARNUMHAVE", true);
                    if (j != 0)
                    {
                        paramsPile.Add("FALSEDESC", true);
                    }
                    _descManSection[j].Create(EDescObj.ROUNDBAR, paramsPile);
                    if (j == 0)
                    {
                        positions.Add("STIRRUP", position);
                        position++;
                    }
                }
            }
            return position;
        }
        /// <summary>
        /// Numbering of vertical bars
        /// </summary>
        /// <param name="setPos"></param>
        /// <param name="textSize"></param>
        /// <param name="positions"></param>
        /// <returns></returns>
        private int NumbersVerticalBars(int setPos, double textSize, ref SortedList<string, int> positions)
        {
            // Numbers bottom, surface and top verticals in that order, each described at a point
            // along segment 0 of the chosen bar. A side copy is described in the side manager; for
            // surface bars the view bar also gets a FALSEDESC description reusing the MAINVERTICAL
            // number, while a bottom side copy gets no extra view description.
            int position = setPos;
            if (_bottomBars != null)
            {
                SortedList paramsPile = new SortedList();
                RCADRnfBarEntity descBar = _useSpecLine ? _fullLengthBigBar : _bottomBars[_bigBarPosition];
                RCADDescriptionManager collapsePos = _useSpecLine ? _descManSide : _descManView;
                paramsPile.Add("ID", descBar.ID);
                int segmentNumber = 0;
                paramsPile.Add("SEGMENTNUMBER", segmentNumber);
                double segmentPosition = .45;
                RebarEntities.RebarEntity bab = new RebarEntities.RebarEntity(_rcad, descBar.ID);
                bab.GetPointOnSegment(segmentNumber, segmentPosition);
                ESide curSide = ESide.TOP_RIGHT;
                paramsPile.Add("SEGMENTPOSITION", segmentPosition);
                paramsPile.Add("PLACEMENT", curSide);
                paramsPile.Add("BENDING", textSize);
                positions.Add("MAINVERTICALBOTTOM", position);
                RCADDescriptionManager.SetCommonParam(ref paramsPile, true, position, RCADDescriptionManager.TablePosition(curSide), true, true, 0, true, false, 0, false);
                collapsePos.Create(EDescObj.BAR, paramsPile);
                position++;
            }
            if (_surfBars != null)
            {
                SortedList paramsPile = new SortedList();
                RCADRnfBarEntity descBar = _useSideMainBar ? _surfBarSide : _surfBars[_surfBarPosition];
                RCADDescriptionManager collapsePos = _useSideMainBar ? _descManSide : _descManView;
                paramsPile.Add("ID", descBar.ID);
                int segmentNumber = 0;
                paramsPile.Add("SEGMENTNUMBER", segmentNumber);
                double segmentPosition = .45;
                RebarEntities.RebarEntity bab = new RebarEntities.RebarEntity(_rcad, descBar.ID);
                bab.GetPointOnSegment(segmentNumber, segmentPosition);
                ESide curSide = ESide.TOP_RIGHT;
                paramsPile.Add("SEGMENTPOSITION", segmentPosition);
                paramsPile.Add("PLACEMENT", curSide);
                paramsPile.Add("BENDING", textSize);
                positions.Add("MAINVERTICAL", position);
                RCADDescriptionManager.SetCommonParam(ref paramsPile, true, position, RCADDescriptionManager.TablePosition(curSide), true, true, 0, true, false, 0, false);
                collapsePos.Create(EDescObj.BAR, paramsPile);
                position++;
                // The extra view description reuses the stored number and does not advance
                // position.
                if (_useSideMainBar)
                {
                    paramsPile = new SortedList();
                    paramsPile.Add("ID", _surfBars[_surfBarPosition].ID);
                    segmentNumber = 0;
                    paramsPile.Add("SEGMENTNUMBER", segmentNumber);
                    segmentPosition = .45;
                    bab = new RebarEntities.RebarEntity(_rcad, _surfBars[_surfBarPosition].ID);
                    bab.GetPointOnSegment(segmentNumber, segmentPosition);
                    curSide = ESide.TOP_RIGHT;
                    paramsPile.Add("SEGMENTPOSITION", segmentPosition);
                    paramsPile.Add("PLACEMENT", curSide);
                    paramsPile.Add("BENDING", textSize);
                    paramsPile.Add("FALSEDESC", true);
                    RCADDescriptionManager.SetCommonParam(ref paramsPile, false, positions["MAINVERTICAL"], RCADDescriptionManager.TablePosition(curSide),
                        false, false, 0, true, false, 0, false);
                    _descManView.Create(EDescObj.BAR, paramsPile);
                }
            }
            if (_topBars != null)
            {
                SortedList paramsPile = new SortedList();
                paramsPile.Add("ID", _topBars[_distrPos].ID);
                int segmentNumber = 0;
                paramsPile.Add("SEGMENTNUMBER", segmentNumber);
                double segmentPosition = .35;
                RebarEntities.RebarEntity bab = new RebarEntities.RebarEntity(_rcad, _topBars[_distrPos].ID);
                bab.GetPointOnSegment(segmentNumber, segmentPosition);
                ESide curSide = ESide.TOP_RIGHT;
                // NEGATIVESIDE is set when the chosen top bar's first point lies below its second.
                bool symb = _topBars[_distrPos].Points[0].Y < _topBars[_distrPos].Points[1].Y;
                paramsPile.Add("SEGMENTPOSITION", segmentPosition);
                paramsPile.Add("PLACEMENT", curSide);
                paramsPile.Add("BENDING", textSize);
                paramsPile.Add("NEGATIVESIDE", symb);
                positions.Add("MAINVERTICALTOP", position);
                RCADDescriptionManager.SetCommonParam(ref paramsPile, true, position, RCADDescriptionManager.TablePosition(curSide), true, true, 0, true, false, 0, false);
                _descManView.Create(EDescObj.BAR, paramsPile);
                position++;
            }
            return position;
        }

        /// <summary>
        /// Dimensions of the view height
        /// </summary>
        private void HeightDimensions()
        {
            // Draws a chain of height dimensions on the right of the VIEW area: the bottom of the
            // first formwork entity, the distinct mid-height levels of the in-long bars, its top,
            // and then the top of the fourth formwork entity when there are more than three, else
            // the top of the view.
            if (_formwork != null)
            {
                long[] formIds = new long[_formwork.ID.Length];
                _formwork.ID.CopyTo(formIds, 0);
                RCADBoundary viewBound = _rcad.Tool.Boundary(_rcad.Trash.GetIdArrayOfArea(AREA.VIEW));
                SortedList dimParams = new SortedList();
                RCADVector dimVector = new RCADVector(new RCADPoint(viewBound.Max.X, _formwork.GetBoundary().Min.Y, _formwork.GetBoundary().Min.Z), viewBound.Max);
                dimParams.Add("VECTOR", dimVector);
                RCADDimension dimension = _rcad.Acad.Dimension(dimParams, AREA.VIEW);
                RCADBoundary formBound = _rcad.Tool.Boundary(formIds[0]);
                dimension.Add(formBound.Min);
                if (_inLongBars != null)
                {
                    SortedList<double, int> levels = new SortedList<double, int>();
                    for (int i = 0; i < _inLongBars.Length; i++)
                    {
                        // Mid-height of each in-long bar; the SortedList keeps them ascending and
                        // drops exact duplicates.
                        double level = _inLongBars[i].Points.Min.Y + 0.5 * _inLongBars[i].Points.LenY;
                        if (!levels.ContainsKey(level))
                        {
                            levels.Add(level, i);
                        }
                    }
                    // Levels within 0.1 of the last dimensioned one are skipped: 1000, 1000.05 and
                    // 2500 give points at 1000 and 2500.
                    double lastLevel = levels.Keys[0];
                    dimension.Add(new RCADPoint(viewBound.Max.X, lastLevel, viewBound.Max.Z));
                    for (int i = 0; i < levels.Count; i++)
                    {
                        double level = levels.Keys[i];
                        if (Math.Abs(level - lastLevel) > 0.1)
                        {
                            dimension.Add(new RCADPoint(viewBound.Max.X, level, viewBound.Max.Z));
                            lastLevel = level;
                        }
                    }
                }
                dimension.Add(formBound.Max);
                if (formIds.Length > 3)
                {
                    formBound = _rcad.Tool.Boundary(formIds[3]);
                    dimension.Add(formBound.Max);
                }
                else
                {
                    dimension.Add(viewBound.Max);
                }
                dimension.Add(EDimCtrl.NEWLINE);
                dimension.DrawEntities();
            }
        }

        /// <summary>
        /// Dimension of the view width
        /// </summary>
        private void WidthDimensions()
        {
            // Dimensions the width of the first formwork entity along the current bottom of the
            // VIEW area.
            if (_formwork != null)
            {
                long[] formIds = new long[_formwork.ID.Length];
                _formwork.ID.CopyTo(formIds, 0);
                RCADBoundary viewBound = _rcad.Tool.Boundary(_rcad.Trash.GetIdArrayOfArea(AREA.VIEW));
                SortedList dimParams = new SortedList();
                RCADVector dimVector = new RCADVector(new RCADPoint(_formwork.GetBoundary().Min.X, viewBound.Min.Y, viewBound.Min.Z), new RCADPoint(_formwork.GetBoundary().Max.X, viewBound.Min.Y, viewBound.Min.Z));
                dimParams.Add("VECTOR", dimVector);
                RCADDimension dimension = _rcad.Acad.Dimension(dimParams, AREA.VIEW);
                RCADBoundary formBound = _rcad.Tool.Boundary(formIds[0]);
                dimension.Add(formBound.Min);
                dimension.Add(formBound.Max);
                dimension.Add(EDimCtrl.NEWLINE);
                dimension.DrawEntities();
            }
        }

        /// <summary>
        /// Dimensions of the distributing bar
        /// </summary>
        private void DistBarDimensions()
        {
            // Dimensions the distributing bar with three chains: along its top, the lengths of
            // source segments 5-4, 1-0 and 3-2 laid off from drawn points 5, 0 and 2; along its
            // bottom, the Y differences of points 3-4 and 2-1 laid off from drawn points 3 and 2;
            // on its left, drawn point 5 to point 3. Lengths come from Group10Links[0], which
            // needs at least six points.
            if (_fullLenghtBarMovedUp == null)
                return;
            RCADBoundary barBound = _fullLenghtBarMovedUp.GetBoundary();
            SortedList dimParams = new SortedList();
            RCADVector dimVector = new RCADVector(barBound.Max, new RCADPoint(barBound.Min.X, barBound.Max.Y, barBound.Min.Z));
            dimParams.Add("VECTOR", dimVector);
            RCADDimension dimension = _rcad.Acad.Dimension(dimParams, AREA.DISTBAR);
            RCADPointArray barPoints = new RCADPointArray(_rcad.Pref.Convert(_reinforceParam.Group10Links[0].PointX, _elementUnit, _rcadUnit));
            // A 250 long source segment puts the second dimension point 250 left of drawn point 5.
            double segment = new RCADVector(barPoints[5], barPoints[4]).Length;
            dimension.Add(_fullLenghtBarMovedUp.Points[5]);
            dimension.Add(_fullLenghtBarMovedUp.Points[5] - new RCADPoint(segment, 0, 0));
            dimension.Add(EDimCtrl.SPACE);
            segment = new RCADVector(barPoints[1], barPoints[0]).Length;
            dimension.Add(_fullLenghtBarMovedUp.Points[0] + new RCADPoint(segment, 0, 0));
            dimension.Add(_fullLenghtBarMovedUp.Points[0]);
            dimension.Add(EDimCtrl.NEWLINE);
            segment = new RCADVector(barPoints[3], barPoints[2]).Length;
            dimension.Add(_fullLenghtBarMovedUp.Points[2] + new RCADPoint(segment, 0, 0));
            dimension.Add(_fullLenghtBarMovedUp.Points[2]);
            dimension.Add(EDimCtrl.NEWLINE);
            dimension.TextMovement = ESelrozoAcDimTextMovement.rbctacMoveTextNoLeader;
            dimension.DrawEntities();

            dimParams = new SortedList();
            dimVector = new RCADVector(barBound.Min, new RCADPoint(barBound.Max.X, barBound.Min.Y, barBound.Min.Z));
            dimParams.Add("VECTOR", dimVector);
            dimension = _rcad.Acad.Dimension(dimParams, AREA.DISTBAR);
            segment = new RCADVector(barPoints[3], new RCADPoint(barPoints[3].X, barPoints[4].Y, barPoints[3].Z)).Length;
            dimension.Add(_fullLenghtBarMovedUp.Points[3]);
            dimension.Add(_fullLenghtBarMovedUp.Points[3] + new RCADPoint(segment, 0, 0));
            dimension.Add(EDimCtrl.SPACE);
            segment = new RCADVector(barPoints[2], new RCADPoint(barPoints[2].X, barPoints[1].Y, barPoints[2].Z)).Length;
            dimension.Add(_fullLenghtBarMovedUp.Points[2] - new RCADPoint(segment, 0, 0));
            dimension.Add(_fullLenghtBarMovedUp.Points[2]);
            dimension.Add(EDimCtrl.NEWLINE);
            dimension.TextMovement = ESelrozoAcDimTextMovement.rbctacMoveTextNoLeader;
            dimension.DrawEntities();

            dimParams = new SortedList();
            dimVector = new RCADVector(barBound.Min, new RCADPoint(barBound.Min.X, barBound.Max.Y, barBound.Max.Z));
            dimParams.Add("VECTOR", dimVector);
            dimension = _rcad.Acad.Dimension(dimParams, AREA.DISTBAR);
            dimension.Add(_fullLenghtBarMovedUp.Points[5]);
            dimension.Add(_fullLenghtBarMovedUp.Points[3]);
            dimension.Add(EDimCtrl.NEWLINE);
            dimension.DrawEntities();
        }

        /// <summary>
        /// Pulls bars and stirrups out of the drawing
        /// </summary>
        /// <param name="textSize"></param>
        private void PullSideBars(double textSize)
        {
            // PullDistBars starts from the bounds of the PULLSIDESTIRRUPS area that PullStirrups
            // fills, so the order of these calls matters.
            PullMainBars(textSize);
            PullStirrups(textSize);
            PullDistBars(textSize);
        }

        /// <summary>
        /// Pulls assembly and distributing bars
        /// </summary>
        /// <param name="textSize"></param>
        private void PullDistBars(double textSize)
        {
            // Pulls the chosen assembly bar and the distributing bar 18 half widths to the left
            // into PULLSIDEBARS. The distributing bar goes one gap under the assembly pull, or
            // under the stirrup pulls without one, and after an assembly pull it is moved so their
            // left edges line up.
            string areaName = AREA.PULLSIDEBARS;
            RCADBoundary perc = _rcad.Tool.Boundary(_rcad.Trash.GetIdArrayOfArea(AREA.PULLSIDESTIRRUPS));
            RCADPoint pullOffset = new RCADPoint(-18.0 * _elemHalfWidth, 0, 0);
            bool assemblyPulled = false;
            if (_assemblyBars != null)
            {
                SortedList paramsPile = new SortedList();
                int z = (int)_assemblyBars[_assemPosition].ID;
                paramsPile.Add("ID", z);
                paramsPile.Add("POSITION", _rnfBarPositionSelect["ASSEMBLY"]);
                paramsPile.Add("DESCSIDE", ESide.BOTTOM);
                paramsPile.Add("BYSIDE", false);
                paramsPile.Add("OFFSET", pullOffset);
                paramsPile.Add("DISTANCE", textSize);
                paramsPile.Add("HAVENUMBER", true);
                RCADRnfPullBar sizy = _rcad.Rcad.PullBar(paramsPile, areaName);
                sizy.DrawEntity();
                perc = new RCADBoundary(sizy.GetBoundary().Min, sizy.GetBoundary().Max);
                assemblyPulled = true;
            }
            if (_fullLenghtBarMovedUp != null)
            {
                SortedList paramsPile = new SortedList();
                int z = (int)_fullLenghtBarMovedUp.ID;
                paramsPile.Add("ID", z);
                paramsPile.Add("POSITION", _rnfBarPositionSelect["DISTANCE"]);
                paramsPile.Add("DESCSIDE", ESide.BOTTOM);
                RCADBoundary pece = _rcad.Tool.Boundary((long)z);
                paramsPile.Add("BYSIDE", false);
                // The Y term is the previous bottom minus this bar's own top minus the gap, which
                // puts the bar's top one gap under the previous bottom: bottom -500, top 300 and
                // gap 10 give -810.
                paramsPile.Add("OFFSET", pullOffset + new RCADPoint(0, perc.Min.Y - pece.Max.Y - textSize, 0));
                paramsPile.Add("DISTANCE", textSize);
                paramsPile.Add("HAVENUMBER", true);
                RCADRnfPullBar sizy = _rcad.Rcad.PullBar(paramsPile, areaName);
                sizy.DrawEntity();
                if (assemblyPulled)
                {
                    _rcad.Tool.MoveObject(sizy.ID, new RCADVector(perc.Min.X - sizy.GetBoundary().Min.X, 0, 0));
                }
            }
        }

        /// <summary>
        /// Pulls stirrups
        /// </summary>
        /// <param name="textSize"></param>
        private void PullStirrups(double textSize)
        {
            // Pulls the main stirrup, each additional stirrup and each existing stiffener 6 half
            // widths to the left into PULLSIDESTIRRUPS, stacked downward one gap apart; without a
            // main stirrup the stack starts below the section 0 area.
            string areaName = AREA.PULLSIDESTIRRUPS;
            RCADBoundary perc = _rcad.Tool.Boundary(_rcad.Trash.GetIdArrayOfArea(AREA.SECTION + "0"));
            RCADPoint pullOffset = new RCADPoint(-6.0 * _elemHalfWidth, 0, 0);
            if (_bigStirrups != null)
            {
                SortedList paramsPile = new SortedList();
                int z = (int)_bigStirrups[0].ID;
                paramsPile.Add("ID", z);
                paramsPile.Add("POSITION", _rnfBarPositionSelect["STIRRUP"]);
                paramsPile.Add("DESCSIDE", ESide.BOTTOM);
                paramsPile.Add("BYSIDE", false);
                paramsPile.Add("OFFSET", pullOffset);
                paramsPile.Add("DISTANCE", textSize);
                paramsPile.Add("HAVENUMBER", true);
                RCADRnfPullBar sizy = _rcad.Rcad.PullBar(paramsPile, areaName);
                sizy.DrawEntity();
                perc = new RCADBoundary(sizy.GetBoundary().Min, sizy.GetBoundary().Max);
            }
            //Дополнительные шпильки
            if (_additionalStirrups != null)
            {
                for (int i = 0; i < _additionalStirrups.Length; i++)
                {
                    SortedList paramsPile = new SortedList();
                    int z = (int)_additionalStirrups[i].ID;
                    paramsPile.Add("ID", z);
                    paramsPile.Add("POSITION", _rnfBarPositionSelect["STIRRUPADD" + i.ToString()]);
                    paramsPile.Add("DESCSIDE", ESide.BOTTOM);
                    RCADBoundary pece = _rcad.Tool.Boundary((long)z);
                    paramsPile.Add("BYSIDE", false);
                    paramsPile.Add("OFFSET", pullOffset + new RCADPoint(0, perc.Min.Y - pece.Max.Y - textSize, 0));
                    paramsPile.Add("DISTANCE", textSize);
                    paramsPile.Add("HAVENUMBER", true);
                    RCADRnfPullBar sizy = _rcad.Rcad.PullBar(paramsPile, areaName);
                    sizy.DrawEntity();
                    perc = new RCADBoundary(sizy.GetBoundary().Min, sizy.GetBoundary().Max);
                }
            }
            if (_stiffnerBars != null)
            {
                for (int i = 0; i < _stiffnerBars.Length; i++)
                {
                    if (_stiffnerBars[i] != null)
                    {
                        SortedList paramsPile = new SortedList();
                        int z = (int)_stiffnerBars[i].ID;
                        paramsPile.Add("ID", z);
                        // Index 0 uses STIFFENERBIG and any later stiffener STIFFENERSMALL, the
                        // keys NumbersStiffners stored.
                        if (i == 0)
                        {
                            paramsPile.Add("POSITION", _rnfBarPositionSelect["STIFFENERBIG"]);
                        }
                        else
                        {
                            paramsPile.Add("POSITION", _rnfBarPositionSelect["STIFFENERSMALL"]);
                        }
                        paramsPile.Add("DESCSIDE", ESide.BOTTOM);
                        RCADBoundary pece = _rcad.Tool.Boundary((long)z);
                        paramsPile.Add("BYSIDE", false);
                        paramsPile.Add("OFFSET", pullOffset + new RCADPoint(0, perc.Min.Y - pece.Max.Y - textSize, 0));
                        paramsPile.Add("DISTANCE", textSize);
                        paramsPile.Add("HAVENUMBER", true);
                        RCADRnfPullBar sizy = _rcad.Rcad.PullBar(paramsPile, areaName);
                        sizy.DrawEntity();
                        perc = new RCADBoundary(sizy.GetBoundary().Min, sizy.GetBoundary().Max);
                    }
                }
            }
        }

        /// <summary>
        /// Pulls vertical bars
        /// </summary>
        /// <param name="textSize"></param>
        private void PullMainBars(double textSize)
        {
            // Pulls the surface, bottom and top bars that numbering described out to the right,
            // each bordered by the previous pull's bounds.
            long[] ids = _rcad.Trash.GetIdArrayOfArea(AREA.SIDE);
            string mainAreaName = AREA.SIDE;
            // SIDE holds entities only when an unfolded side copy was drawn; otherwise the pulls
            // go into the VIEW area.
            if (ids.Length == 0)
            {
                ids = _rcad.Trash.GetIdArrayOfArea(AREA.VIEW);
                mainAreaName = AREA.VIEW;
            }
            RCADBoundary perc = _rcad.Tool.Boundary(_rcad.Trash.GetIdArrayOfArea(mainAreaName));
            if (_reinforceParam.Group6Links != null)
            {
                SortedList paramsPile = new SortedList();
                // Uses the same bar the numbering described, so the pulled number matches.
                int z = (int)(_useSideMainBar ? _surfBarSide.ID : _surfBars[_surfBarPosition].ID);
                paramsPile.Add("ID", z);
                paramsPile.Add("POSITION", _rnfBarPositionSelect["MAINVERTICAL"]);
                paramsPile.Add("DESCSIDE", ESide.BOTTOM);
                paramsPile.Add("BYSIDE", true);
                paramsPile.Add("PULLSIDE", ESide.RIGHT);
                paramsPile.Add("DISTANCE", textSize);
                paramsPile.Add("BORDER", perc);
                paramsPile.Add("HAVENUMBER", true);
                RCADRnfPullBar sizy = _rcad.Rcad.PullBar(paramsPile, mainAreaName);
                sizy.DrawEntity();
                perc = new RCADBoundary(sizy.GetBoundary().Min, sizy.GetBoundary().Max);
            }
            if (_reinforceParam.Group7Links != null)
            {
                SortedList paramsPile = new SortedList();
                int z = (int)(_useSpecLine ? _fullLengthBigBar.ID : _bottomBars[_bigBarPosition].ID);
                paramsPile.Add("ID", z);
                paramsPile.Add("POSITION", _rnfBarPositionSelect["MAINVERTICALBOTTOM"]);
                paramsPile.Add("DESCSIDE", ESide.BOTTOM);
                paramsPile.Add("BYSIDE", true);
                paramsPile.Add("PULLSIDE", ESide.RIGHT);
                paramsPile.Add("DISTANCE", textSize);
                paramsPile.Add("BORDER", perc);
                paramsPile.Add("HAVENUMBER", true);
                RCADRnfPullBar sizy = _rcad.Rcad.PullBar(paramsPile, mainAreaName);
                sizy.DrawEntity();
                perc = new RCADBoundary(sizy.GetBoundary().Min, sizy.GetBoundary().Max);
            }
            if (_reinforceParam.Group8Links != null)
            {
                SortedList paramsPile = new SortedList();
                int z = (int)_topBars[_distrPos].ID;
                paramsPile.Add("ID", z);
                paramsPile.Add("POSITION", _rnfBarPositionSelect["MAINVERTICALTOP"]);
                paramsPile.Add("DESCSIDE", ESide.BOTTOM);
                paramsPile.Add("BYSIDE", true);
                paramsPile.Add("PULLSIDE", ESide.RIGHT);
                paramsPile.Add("DISTANCE", textSize);
                paramsPile.Add("BORDER", perc);
                paramsPile.Add("HAVENUMBER", true);
                RCADRnfPullBar sizy = _rcad.Rcad.PullBar(paramsPile, mainAreaName);
                sizy.DrawEntity();
                perc = new RCADBoundary(sizy.GetBoundary().Min, sizy.GetBoundary().Max);
            }
        }
        /// <summary>
        /// Writes up to three red lines above the VIEW area: the name, the position with its
        /// resource prefix and the quantity with its prefix; an empty name or position and a
        /// quantity of 0 or less are left out. If building the lines throws, they are rebuilt
        /// without the prefixes.
        /// </summary>
        private void CreateLabel(string ir, double labelOffset)
        {
            ArrayList openedText = new ArrayList();
            try
            {
                if (ir.Length > 0)
                {
                    openedText.Add(ir);
                }
                if (_data.Position.Length > 0)
                {
                    openedText.Add(RCADTXT.INFPosition + _data.Position);
                }
                if (_data.ElementQuantity > 0)
                {
                    openedText.Add(RCADTXT.INFElemNum + _data.ElementQuantity.ToString());
                }
            }
            catch
            {
                openedText.Clear();
                if (ir.Length > 0)
                {
                    openedText.Add(ir);
                }
                if (_data.Position.Length > 0)
                {
                    openedText.Add(_data.Position);
                }
                if (_data.ElementQuantity > 0)
                {
                    openedText.Add(_data.ElementQuantity.ToString());
                }
            }
            RCADBoundary pees = _rcad.Tool.Boundary(_rcad.Trash.GetIdArrayOfArea(AREA.VIEW));

            // Centred on the formwork, 37.5 plus labelOffset above the view; the text height is 75
            // times ScaleFactor.
            RCADPoint textpos = new RCADPoint(
                _formwork.GetBoundary().Min.X + 0.5 * _formwork.GetWidth(),
                pees.Max.Y + 37.5 + labelOffset, pees.Max.Z);

            SortedList wayText = new SortedList();
            wayText.Add("TEXT", (string[])openedText.ToArray(typeof(string)));
            wayText.Add("POINT", textpos);
            wayText.Add("SIZE", 75.0 * _rcad.Pref.ScaleFactor);
            wayText.Add("FONT", "Arial");
            wayText.Add("COLOR", ESelrozoAcadColor.rbctacRed);

            _text = _rcad.Acad.Text(wayText, AREA.VIEW);
            _text.DrawEntities();
        }
        /// <summary>
        /// Creates description managers for each part of the drawing
        /// </summary>
        private void CreateDimmensions()
        {
            // Sets the layout distances and creates one description manager per area with content:
            // the view, each section, each additional stirrup, each stiffener area with entities,
            // the side copy area and the distributing bar area. Each manager gets its area's
            // bounds as limits for placing descriptions, plus scale and table spacing.
            SortedList whatToDo = new SortedList();
            RCADBoundary pees = null;
            string areaDrawing = "";

            _wallDescWidth = _rcad.Tool.OnScreenLen(2.5);
            _heighFreeRow = _rcad.Tool.OnScreenLen(10);
            _widthRowOfFreeTable = _rcad.Tool.OnScreenLen(5);

            if (_formwork != null)
            {
                areaDrawing = AREA.VIEW;
                pees = _rcad.Tool.Boundary(_rcad.Trash.GetIdArrayOfArea(areaDrawing));
                // View and side areas use their bottom for the upper and lower limits alike;
                // section and distributing bar areas use their top for the upper ones.
                whatToDo.Add("XRIGHT", pees.Max.X);
                whatToDo.Add("UPRIGHT", pees.Min.Y);
                whatToDo.Add("UPLEFT", pees.Min.Y);
                whatToDo.Add("XLEFT", pees.Min.X);
                whatToDo.Add("LOWRIGHT", pees.Min.Y);
                whatToDo.Add("LOWLEFT", pees.Min.Y);
                whatToDo.Add("SCALE", _rcad.Pref.Scale);
                whatToDo.Add("TABLETSPACING", _wallDescWidth);
                whatToDo.Add("TABLETSHIFT", _heighFreeRow);
                _descManView = _rcad.Rcad.DescriptionManager(whatToDo, areaDrawing);
            }
            if (_circleSec != null)
            {
                _descManSection = new RCADDescriptionManager[(_hasSectionReinforcement) ? 2 : 1];
                for (int i = 0; i < _descManSection.Length; i++)
                {
                    whatToDo.Clear();

                    areaDrawing = AREA.SECTION + i.ToString();
                    pees = _rcad.Tool.Boundary(_rcad.Trash.GetIdArrayOfArea(areaDrawing));
                    whatToDo.Add("XRIGHT", pees.Max.X);
                    whatToDo.Add("UPRIGHT", pees.Max.Y);
                    whatToDo.Add("UPLEFT", pees.Max.Y);
                    whatToDo.Add("XLEFT", pees.Min.X);
                    whatToDo.Add("LOWRIGHT", pees.Min.Y);
                    whatToDo.Add("LOWLEFT", pees.Min.Y);
                    whatToDo.Add("SCALE", _rcad.Pref.Scale);
                    whatToDo.Add("TABLETSPACING", _wallDescWidth);
                    whatToDo.Add("TABLETSHIFT", _heighFreeRow);
                    _descManSection[i] = _rcad.Rcad.DescriptionManager(whatToDo, areaDrawing);
                }
            }

            if (_additionalStirrups != null)
            {
                _descManStirrup = new RCADDescriptionManager[_additionalStirrups.Length];
                for (int i = 0; i < _descManStirrup.Length; i++)
                {
                    whatToDo.Clear();
                    areaDrawing = AREA.STIRRUPADD + i.ToString();
                    pees = _rcad.Tool.Boundary(_rcad.Trash.GetIdArrayOfArea(areaDrawing));
                    whatToDo.Add("XRIGHT", pees.Max.X);
                    // Stirrup and stiffener areas widen their limits by a quarter of the area
                    // height above and below: a 600 tall area gets 150 each way.
                    whatToDo.Add("UPRIGHT", pees.Max.Y + 0.25 * pees.LenY);
                    whatToDo.Add("UPLEFT", pees.Max.Y + 0.25 * pees.LenY);
                    whatToDo.Add("XLEFT", pees.Min.X);
                    whatToDo.Add("LOWRIGHT", pees.Min.Y - 0.25 * pees.LenY);
                    whatToDo.Add("LOWLEFT", pees.Min.Y - 0.25 * pees.LenY);
                    whatToDo.Add("SCALE", _rcad.Pref.Scale);
                    whatToDo.Add("TABLETSPACING", _wallDescWidth);
                    whatToDo.Add("TABLETSHIFT", _heighFreeRow);
                    _descManStirrup[i] = _rcad.Rcad.DescriptionManager(whatToDo, areaDrawing);
                }
            }
            if (_stiffnerBars != null)
            {
                _descManStiffner = new RCADDescriptionManager[_stiffnerBars.Length];
                for (int i = 0; i < _descManStiffner.Length; i++)
                {
                    whatToDo.Clear();
                    areaDrawing = AREA.STIFF + i.ToString();
                    // Stiffener entries without entities stay null, matching the null stiffeners.
                    if (_rcad.Trash.GetIdArrayOfArea(areaDrawing).Length > 0)
                    {
                        pees = _rcad.Tool.Boundary(_rcad.Trash.GetIdArrayOfArea(areaDrawing));
                        whatToDo.Add("XRIGHT", pees.Max.X);
                        whatToDo.Add("UPRIGHT", pees.Max.Y + 0.25 * pees.LenY);
                        whatToDo.Add("UPLEFT", pees.Max.Y + 0.25 * pees.LenY);
                        whatToDo.Add("XLEFT", pees.Min.X);
                        whatToDo.Add("LOWRIGHT", pees.Min.Y - 0.25 * pees.LenY);
                        whatToDo.Add("LOWLEFT", pees.Min.Y - 0.25 * pees.LenY);
                        whatToDo.Add("SCALE", _rcad.Pref.Scale);
                        whatToDo.Add("TABLETSPACING", _wallDescWidth);
                        whatToDo.Add("TABLETSHIFT", _heighFreeRow);
                        _descManStiffner[i] = _rcad.Rcad.DescriptionManager(whatToDo, areaDrawing);
                    }
                }
            }
            if (_fullLengthBigBar != null || _surfBarSide != null)
            {
                whatToDo.Clear();
                areaDrawing = AREA.SIDE;
                pees = _rcad.Tool.Boundary(_rcad.Trash.GetIdArrayOfArea(areaDrawing));
                whatToDo.Add("XRIGHT", pees.Max.X);
                whatToDo.Add("UPRIGHT", pees.Min.Y);
                whatToDo.Add("UPLEFT", pees.Min.Y);
                whatToDo.Add("XLEFT", pees.Min.X);
                whatToDo.Add("LOWRIGHT", pees.Min.Y);
                whatToDo.Add("LOWLEFT", pees.Min.Y);
                whatToDo.Add("SCALE", _rcad.Pref.Scale);
                whatToDo.Add("TABLETSPACING", _wallDescWidth);
                whatToDo.Add("TABLETSHIFT", _heighFreeRow);
                _descManSide = _rcad.Rcad.DescriptionManager(whatToDo, areaDrawing);
            }
            if (_fullLenghtBarMovedUp != null)
            {
                whatToDo.Clear();
                areaDrawing = AREA.DISTBAR;
                pees = _rcad.Tool.Boundary(_rcad.Trash.GetIdArrayOfArea(areaDrawing));
                whatToDo.Add("XRIGHT", pees.Max.X);
                whatToDo.Add("UPRIGHT", pees.Max.Y);
                whatToDo.Add("UPLEFT", pees.Max.Y);
                whatToDo.Add("XLEFT", pees.Min.X);
                whatToDo.Add("LOWRIGHT", pees.Min.Y);
                whatToDo.Add("LOWLEFT", pees.Min.Y);
                whatToDo.Add("SCALE", _rcad.Pref.Scale);
                whatToDo.Add("TABLETSPACING", _wallDescWidth);
                whatToDo.Add("TABLETSHIFT", _heighFreeRow);
                _descManDistBar = _rcad.Rcad.DescriptionManager(whatToDo, areaDrawing);
            }
            // Read from the view manager once it exists; it spaces the descriptions in
            // CeilingLinearConfig and NumberingSection.
            _widthRowOfRebar = _descManView.GetDist("DISTRIBUTION");
        }


        /// <summary>
        /// Create bar table
        /// </summary>
        /// <param name="localShift"></param>
        /// <param name="cntBar"></param>
        /// <param name="cnt"></param>
        /// <param name="elemId"></param>
        private void DrawRnfTable(RCADPoint localShift, int cntBar, int cnt, int elemId)
        {
            // Draws the bar table at the given point: an element table listing elemId when an
            // element was created, otherwise a bar table for positions cntBar to cnt, such as 1-6.
            // REFRESH is the negation of the local table preference.
            SortedList iter = new SortedList();
            iter.Add("POINT", localShift);
            // The element table needs both the option and a nonzero id, so a failed creation falls
            // back to the range table.
            ERnfTable tableType = (_data.AddElem && elemId != 0) ? ERnfTable.BAR_ELEMENT : ERnfTable.BAR;
            iter.Add("TYPE", tableType);
            iter.Add("REFRESH", !_rcad.Pref.RBCR.LocalTable);
            if (tableType == ERnfTable.BAR)
            {
                iter.Add("RANGE", cntBar.ToString() + "-" + cnt.ToString());
            }
            else if ((tableType == ERnfTable.BAR_ELEMENT) && (elemId != 0))
            {
                iter.Add("OBJECTS", new long[] { elemId });
            }
            _tableRnfBar = _rcad.Rcad.Table(iter);
            _tableRnfBar.DrawEntity();
        }
        /// <summary>
        /// Arranges the drawing parts and returns the table position
        /// </summary>
        /// <param name="textDistance"></param>
        /// <param name="locPos"></param>
        private void BarTablePosition(double textDistance, out RCADPoint locPos)
        {
            // Arranges the drawing: moves the SIDE area right of the view, stacks sections,
            // additional stirrups, stiffeners and the distributing bar in a column left of the
            // view, places the pulled stirrups and pulled bars further left, and returns the table
            // point right of the view or the side area.
            RCADBoundary little = null;
            long[] tableText = _rcad.Trash.GetIdArrayOfArea(AREA.VIEW);
            RCADBoundary bas = _rcad.Tool.Boundary(tableText);

            // Default table point: textDistance right of the view, at the formwork top.
            locPos = new RCADPoint(bas.Max.X + textDistance, _formwork.GetBoundary().Max.Y, 0);
            if (_useSideMainBar || _useSpecLine)
            {
                long[] b = _rcad.Trash.GetIdArrayOfArea(AREA.SIDE);
                RCADBoundary s = _rcad.Tool.Boundary(b);
                // Moves SIDE so its left edge is textDistance right of the view.
                RCADVector r = new RCADVector(bas.Max.X - s.Min.X + textDistance, 0, 0);
                _rcad.Tool.MoveObject(b, r);
                s = _rcad.Tool.Boundary(b);
                locPos = new RCADPoint(s.Max.X + textDistance, _formwork.GetBoundary().Max.Y, 0);
            }
            double xMin = bas.Min.X;
            double mainYmove = _center.Y;
            RCADVector viewMoveVect = null;
            RCADVector sideMoveVect = null;
            double firstPos = double.NegativeInfinity;
            long[][] ids = new long[_horAxisVectorsPos.Length][];
            long[][] ids2 = null;
            long[][] ids3 = null;
            long[] ids4 = null;
            for (int i = 0; i < _horAxisVectorsPos.Length; i++)
            {
                ids[i] = _rcad.Trash.GetIdArrayOfArea(AREA.SECTION + i.ToString());
                little = _rcad.Tool.Boundary(ids[i]);
                firstPos = Math.Max(little.Max.X, firstPos);
            }
            if (_stirratVectorsPos != null)
            {
                ids2 = new long[_stirratVectorsPos.Length][];
                for (int i = 0; i < _stirratVectorsPos.Length; i++)
                {
                    ids2[i] = _rcad.Trash.GetIdArrayOfArea(AREA.STIRRUPADD + i.ToString());
                    little = _rcad.Tool.Boundary(ids2[i]);
                    firstPos = Math.Max(little.Max.X, firstPos);
                }
            }
            if (_sideAxisVectorsPos != null)
            {
                ids3 = new long[_sideAxisVectorsPos.Length][];
                for (int i = 0; i < _sideAxisVectorsPos.Length; i++)
                {
                    ids3[i] = _rcad.Trash.GetIdArrayOfArea(AREA.STIFF + i.ToString());
                    if (ids3[i].Length > 0)
                    {
                        little = _rcad.Tool.Boundary(ids3[i]);
                        firstPos = Math.Max(little.Max.X, firstPos);
                    }
                }
            }
            if (_fullLenghtBarMovedUp != null)
            {
                ids4 = _rcad.Trash.GetIdArrayOfArea(AREA.DISTBAR);
                little = _rcad.Tool.Boundary(ids4);
                firstPos = Math.Max(little.Max.X, firstPos);
            }
            // xMin becomes the X shift that puts the column's right edge textDistance left of the
            // view: view left -300, column right -1500 and gap 50 give 1150, so the right edge
            // lands at -350.
            xMin -= firstPos + textDistance;
            double yPos = double.PositiveInfinity;
            for (int i = 0; i < ids.Length; i++)
            {
                little = _rcad.Tool.Boundary(ids[i]);
                // Each part moves so its top lands at mainYmove, which starts at the origin's Y;
                // the next part starts textDistance below this one's bottom.
                viewMoveVect = new RCADVector(xMin, mainYmove - little.Max.Y, 0);
                _rcad.Tool.MoveObject(ids[i], viewMoveVect);
                little = _rcad.Tool.Boundary(ids[i]);
                mainYmove = little.Min.Y - textDistance;
                // yPos tracks the leftmost X of the column after the moves.
                yPos = Math.Min(yPos, little.Min.X);
            }
            if (ids2 != null)
            {
                for (int i = 0; i < ids2.Length; i++)
                {
                    little = _rcad.Tool.Boundary(ids2[i]);
                    viewMoveVect = new RCADVector(xMin, mainYmove - little.Max.Y, 0);
                    _rcad.Tool.MoveObject(ids2[i], viewMoveVect);
                    little = _rcad.Tool.Boundary(ids2[i]);
                    mainYmove = little.Min.Y - textDistance;
                    yPos = Math.Min(yPos, little.Min.X);
                }
            }
            if (ids3 != null)
            {
                for (int i = 0; i < ids3.Length; i++)
                {
                    if (ids3[i].Length > 0)
                    {
                        little = _rcad.Tool.Boundary(ids3[i]);
                        viewMoveVect = new RCADVector(xMin, mainYmove - little.Max.Y, 0);
                        _rcad.Tool.MoveObject(ids3[i], viewMoveVect);
                        little = _rcad.Tool.Boundary(ids3[i]);
                        mainYmove = little.Min.Y - textDistance;
                        yPos = Math.Min(yPos, little.Min.X);
                    }
                }
            }
            if (ids4 != null)
            {
                little = _rcad.Tool.Boundary(ids4);
                viewMoveVect = new RCADVector(xMin, mainYmove - little.Max.Y, 0);
                _rcad.Tool.MoveObject(ids4, viewMoveVect);
                little = _rcad.Tool.Boundary(ids4);
                mainYmove = little.Min.Y - textDistance;
                yPos = Math.Min(yPos, little.Min.X);
            }
            //2nd round

            long[] ids5 = _rcad.Trash.GetIdArrayOfArea(AREA.PULLSIDESTIRRUPS);
            // The pulled stirrups move so their right edge is textDistance left of the column,
            // then the pulled bars the same way left of the stirrups.
            little = _rcad.Tool.Boundary(ids5);
            firstPos = little.Max.X;
            xMin = yPos - firstPos - textDistance;
            sideMoveVect = new RCADVector(xMin, 0, 0);
            _rcad.Tool.MoveObject(ids5, sideMoveVect);
            little = _rcad.Tool.Boundary(ids5);
            yPos = little.Min.X;

            //2nd round BARS
            ids5 = _rcad.Trash.GetIdArrayOfArea(AREA.PULLSIDEBARS);
            little = _rcad.Tool.Boundary(ids5);
            firstPos = little.Max.X;
            xMin = yPos - firstPos - textDistance;
            sideMoveVect = new RCADVector(xMin, 0, 0);
            _rcad.Tool.MoveObject(ids5, sideMoveVect);
            little = _rcad.Tool.Boundary(ids5);
            yPos = little.Min.X;
        }

        /// <summary>
        /// Creates a named element for the quantity through the engine. A returned id of 0 ends the
        /// method with 0; otherwise a group is made from that element, every id in the drawing is
        /// added as its member, and the id is returned.
        /// </summary>
        private int CreateRevitElement(string elementname)
        {
            int addedElementsCds = _rcad.Tool.engine.CreateNamedElement(elementname, _data.ElementQuantity);
            if (addedElementsCds == 0)
            {
                return addedElementsCds;
            }

            _rcad.Tool.engine.CreateGroupFromElements(new int[] { addedElementsCds });

            _rcad.Tool.engine.AddMembers(addedElementsCds, _rcad.Trash.GetAllIds());

            return addedElementsCds;
        }
    }
}
