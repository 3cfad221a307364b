/*
 * Builds a reinforced-concrete retaining-wall drawing in a single plan area from a wall contour
 * and bar data passed in by the caller. The constructor unpacks the parameters, and Draw then runs
 * a fixed sequence of steps: formwork outline, bars, stirrups, point distributions, dimensions, a
 * level symbol, descriptions, optional pulled-out bars, caption, optional element, and the bar
 * table. Each point set is converted into millimetres, mirrored in X if the wall is mirrored,
 * flattened to Z = 0 and shifted by the same vector, so all geometry lines up with the contour.
 * Fields carry state between the steps: reference points that later dimensions move outward,
 * position numbers assigned by the descriptions, and the two description managers. Because of
 * this, Draw's call order must be kept.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Rcad.Common;
using Rcad.Common.Reinforcement;
using Rcad.Common.Acad;
using Autodesk.REX.Common;
using REX.Common;
using REX.Drawing;
using DrasaRex;
using Arrays;
using Curves;
using Geometry.Routing;
namespace REX.DReinfRetainingWall
{
	public class RCADDrawRetainingWall
	{
		#region CONSTANTS

		private const int INDEX_ELEVATION_BAR_CNT = 5;

		public struct AREA
		{
			/// <summary>
			/// Area key under which every entity is drawn; boundary queries ask for the ids of this
			/// area, so each step sees everything drawn before it.
			/// </summary>
			public const string PLAN = "PLAN";
		}

		public struct ParamNames
		{
			/// <summary>
			/// Keys the constructor reads from its parameter list; each entry must hold the type it
			/// is cast to.
			/// </summary>
			public const string RNF_GEOM_PARAM = "GEOMPARAM";
			public const string RNF_STEEL_ELEM_PARAM = "STEELPARAM";
			public const string RNF_REINFORCEMENT = "REINFOBJ";
			public const string RCAD_DRAWING_DATA = "DRAWINGDATA";
			public const string RCAD_DB_BAR_ARR = "BARDBASE";
		}

		#endregion

		#region FIELDS
		
		private RCADSystem _rcadsys;
		private IREXProgress _progress;
		private RCADDrawingData _drawingdata;

		/// стержни
		private RCAD_DB_Bar[] _db;

		/// единица размеров обмера и таблицы расхода, опорная единица
		private EUnit _uns;
		/// <summary>
		/// User (drawing) unit, set to millimetres in the constructor; every converted coordinate
		/// and diameter ends up in this unit.
		/// </summary>
		private EUnit _usr;

		/// таблица расхода
		private RCADRnfTable _tab;

		/// надпись и менеджеры описаний
		private RCADText _text;
		private RCADDescriptionManager _dman1;
		private RCADDescriptionManager _dman2;
		
		/// расстояние между таблицами, сдвиг 1-ой таблицы по Y
		private double _tabdist;
		/// <summary>
		/// Vertical offset of the first table, set in DrawDescription.
		/// </summary>
		private double _tabshift;

		/// отступы таблиц и надписей, шаг распределения
		private double _uproof;
		private double _uptext;
		/// <summary>
		/// Distribution spacing read from the first description manager.
		/// </summary>
		private double _divstep;

		/// вставленные элементы
		/// геометрические параметры плиты
		private PointIndexing.PointIndex _prefgeom;
		/// параметры элемента
		private LayerList _prefsteel;
		/// пачка 
		private OutputData.OutputSet _reinfobj;

		/// начало координат и сдвиг правой проекции
		private RCADPoint _zer;
		/// <summary>
		/// Vector built from the contour's back-edge point and the origin; it is added to the
		/// contour and to every bar and distribution point set, so they all share one placement.
		/// </summary>
		private RCADVector _right;
		/// контур плана и опалубка
		private RCADPointArray _uncov_plan;
		/// <summary>
		/// Closed plan contour after conversion, mirroring and shift; the geometry indices in
		/// _prefgeom point into it.
		/// </summary>
		private RCADFormwork _form1;
		/// опорные точки размеров
		private RCADPoint _uplineright;
		/// <summary>
		/// Reference points for dimension and description placement; DrawWall and
		/// DrawBarDescriptions move them outward as they add entities.
		/// </summary>
		private RCADPoint _uplineleft;
		private RCADPoint _lowlineright;

		/// стержни, хомуты, стержни вытяжки
		private RCADRnfBar[] _reinf;
		/// <summary>
		/// Main bars, stirrups and shelf bars as drawn; each array is null when its source list is
		/// null or empty, and later steps check for this.
		/// </summary>
		private RCADRnfStir[] _stir;
		private RCADRnfBar[] _pull;
		/// массивы распределения
		private RCADRnfDistrPtFree[] _distr;

		/// номера позиций
		private int[] _indarr_kor2;
		/// <summary>
		/// Position numbers for main bars, shelf bars and stirrups, filled by DrawBarDescriptions
		/// and read by DrawPulledBars.
		/// </summary>
		private int[] _indarr_tih;
		private int[] _indarr_per;

		#endregion

		#region PUBLIC SERVICES
		/// <summary>
		/// Fixes the user unit to millimetres and gives the store the caller's length and mass
		/// units. It then takes the five inputs out of listpar; a missing key gives null, and a
		/// value of the wrong type throws on the cast. SetProgress comes last because it reads
		/// _drawingdata.
		/// </summary>
		public RCADDrawRetainingWall(RCADSystem sys, SortedList listpar, EUnit unit, EUnit massunit, REXExtensionObject ext)
		{
			_rcadsys = sys;
			_uns = unit;
            _usr = EUnit.MM;
            _rcadsys.Pref.Unit.User = _usr;
			_rcadsys.Database.GetStore().Unit = unit;
			_rcadsys.Database.GetStore().MassUnit = massunit;
			// задание параметров
			_prefgeom = (PointIndexing.PointIndex)listpar[ParamNames.RNF_GEOM_PARAM];
			_prefsteel = (LayerList)listpar[ParamNames.RNF_STEEL_ELEM_PARAM];
			_reinfobj = (OutputData.OutputSet)listpar[ParamNames.RNF_REINFORCEMENT];
			_drawingdata = (RCADDrawingData)listpar[ParamNames.RCAD_DRAWING_DATA];
			_db = (RCAD_DB_Bar[])listpar[ParamNames.RCAD_DB_BAR_ARR];
			SetProgress(ext.ThisExtension.System.SystemBase.Tools.Prograss);
		}
		#endregion
        #region PROGRESS METHODS
        /// <summary>
        /// Step count is 7 plus one each for AddElem and DrawPulledBars; for example, both set
        /// gives 9.
        /// </summary>
        void SetProgress(IREXProgress Progress) 
		{
			int steps = 7;
			_progress = Progress;
			if(_drawingdata.AddElem)
				steps++;
			if(_drawingdata.DrawPulledBars)
				steps++;
			_progress.Steps = steps;
		}
		/// <summary>
		/// Maps a step number to its resource text; numbers outside 1 to 14 show nothing. If the
		/// resource lookup throws, a fixed text is shown instead, so a missing resource does not
		/// stop the drawing.
		/// </summary>
		public void ProgressStep(int stepnum) 
		{
			try 
			{
				if(stepnum == 1)
					_progress.Step(RCADTXT.STEPFormwork);
				else if(stepnum == 2)
					_progress.Step(RCADTXT.STEPStirrups);
				else if(stepnum == 3)
					_progress.Step(RCADTXT.STEPDistributionStirrups);
				else if(stepnum == 4)
					_progress.Step(RCADTXT.STEPBarMain);
				else if(stepnum == 5)
					_progress.Step(RCADTXT.STEPBarDowels);
				else if(stepnum == 6)
					_progress.Step(RCADTXT.STEPDistributionMain);
				else if(stepnum == 7)
					_progress.Step(RCADTXT.STEPDimensions);
				else if(stepnum == 8)
					_progress.Step(RCADTXT.STEPInitDescriptionManager);
				else if(stepnum == 9)
					_progress.Step(RCADTXT.STEPDescriptions);
				else if(stepnum == 10)
					_progress.Step(RCADTXT.STEPTable);
				else if(stepnum == 11)
					_progress.Step(RCADTXT.STEPOnScreenPosition);
				else if(stepnum == 12)
					_progress.Step(RCADTXT.STEPArrange);
				else if(stepnum == 13)
					_progress.Step(RCADTXT.STEPPulledBars);
				else if(stepnum == 14)
					_progress.Step(RCADTXT.STEPElement);
			}
			catch
			{
				_progress.Step("Resources error!");
			}
		}
        #endregion

        /// <summary>
        /// Runs the whole drawing; each step reads fields or area boundaries left by earlier ones.
        /// The table range runs from startpos, the first position taken before any description, to
        /// numid, the next free position that DrawBarDescriptions returns. _tabdist is one
        /// on-screen length of 5, and the pulled bars, caption and table are pushed out by 2, 3 and
        /// 5 times it.
        /// </summary>
        public void Draw()
        {
            // The bar list must be in the store before any bar is drawn, since bars refer to it by
            // index.
            _rcadsys.Database.GetStore().SetBarList(_db);
            // An element quantity of 0 or less still gives a multiplier of 1.
            _rcadsys.Rcad.PositionMultiplier = Math.Max(_drawingdata.ElementQuantity, 1);
            int startpos = _rcadsys.Rcad.GetPositionNumber();

            _tabdist = _rcadsys.Tool.OnScreenLen(5.0);

            ProgressStep(1);
            DrawReinfDetails();

            _rcadsys.Tool.ZoomCurrent();

            ProgressStep(4);
            GetReinfObjects();
            ProgressStep(6);
            GetReinfDistr();
            ProgressStep(7);
            // DrawWall must run before DrawDescription, which uses the description bounds that
            // DrawWall's dimensions raise.
            DrawWall();

            UpdateCover();
            ProgressStep(8);
            // Descriptions fill the position arrays that DrawPulledBars reads, and they push
            // _uplineright past the shelf descriptions before DrawGeomDimensions places its
            // dimension line there.
            DrawDescription();
            ProgressStep(9);
            int numid = DrawBarDescriptions(startpos);
            DrawGeomDimensions();
            DrawBottomDimension();
            double pushleft;
            if (_drawingdata.DrawPulledBars)
            {
                ProgressStep(13);
                pushleft = 2 * _tabdist;
                DrawPulledBars(pushleft);
            }

            double pushup = 3 * _tabdist;
            string elname = _drawingdata.ElementName;
            if (_drawingdata.AddElem)
                elname = _rcadsys.Tool.engine.MakeUniqueName(elname);
            DrawCaption(elname, pushup);
            int tabid = 0;
            if (_drawingdata.AddElem)
            {
                ProgressStep(14);
                // The element is made after the caption so that it takes in every id drawn so far;
                // it returns 0 if creation fails.
                tabid = AddElementToTable(elname);
            }

            ProgressStep(11);
            RCADPoint mark;
            // оболочка для размещения таблицы и надписи пачки
            double pushtable = 5 * _tabdist;
            // The table mark is computed after everything else is drawn, so it lies to the right
            // of the whole area.
            GetTableReinfForOutput(pushtable, out mark);

            ProgressStep(10);
            DrawTables(mark, startpos, numid, tabid);

            ProgressStep(12);
            _tab.GetBoundary();
            _progress.Hide();
        }
        #region OUTPUT TABLS

        private void DrawReinfDetails()
        {
            CreatePlanFormwork();
        }

        /// <summary>
        /// Negates X of each point in place; a null array is left alone.
        /// </summary>
        private void MirrorPoints(ref RCADPointArray pls)
		{
			if(pls == null)
				return;
			for(int i=0; i < pls.Count; i++)
					pls[i].X *= -1;
		}

        /// <summary>
        /// Builds the closed plan contour and its formwork and sets the reference points used later
        /// for dimensions and descriptions.
        /// </summary>
        private void CreatePlanFormwork()
        {
            // точка для формирования правой проекции
            _zer = new RCADPoint(0, 0, 0);
            // формирование массива точек контура препятствия
            RCADPointArray pointarr = new RCADPointArray(_rcadsys.Pref.Convert(_prefgeom.Points, _uns, _usr));
            if (_prefgeom.IsMirrored) MirrorPoints(ref pointarr);
            pointarr.Z = 0;
            // Appending the first point closes the polyline.
            pointarr.Add(pointarr[0]);
            // смещение правой проекции
            _right = new RCADVector(pointarr[_prefgeom.BackEdgeIndex], _zer);
            pointarr.AddVal(_right.ToPoint());
            _uncov_plan = new RCADPointArray(pointarr);
            _uplineleft = new RCADPoint(_uncov_plan[_prefgeom.FrontEdgeIndex]);
            _lowlineright = new RCADPoint(_uncov_plan[_prefgeom.FrontToeIndex]);
            // создание опалубки по контуру
            _form1 = new RCADFormwork(_rcadsys, AREA.PLAN);
            _form1.AddPolyline(pointarr);
            _form1.DrawEntities();

            // Starts from whichever base point has the smaller X, then moves right to any key
            // point [1] lying further right. Example: front base X 0, back base X 300 and a key
            // point X 450 give X 450.
            _uplineright = new RCADPoint(_uncov_plan[_prefgeom.FrontBaseIndex].X < _uncov_plan[_prefgeom.BackBaseIndex].X ? _uncov_plan[_prefgeom.FrontBaseIndex] : _uncov_plan[_prefgeom.BackBaseIndex]);
            for (int i = 0; i < _prefgeom.KeyIndices.Length; ++i)
            {
                if (_prefgeom.KeyIndices[i] !=null && _uncov_plan[_prefgeom.KeyIndices[i][1]].X > _uplineright.X)
                {
                    _uplineright = new RCADPoint(_uncov_plan[_prefgeom.KeyIndices[i][1]]);
                }
            }
        }
		#region STIRRUPS
        /// <summary>
        /// Draws one open bar per route from the first segment of that route. Iterations indexes
        /// _db, and Order and Steps give the hook angles at the two ends. A route with null
        /// segments leaves a null slot in the result.
        /// </summary>
        private RCADRnfBar[] DrawReinfBar(List<RouteData> pbar)
        {
            if (pbar == null || pbar.Count == 0)
                return null;
            RCADRnfBar[] stir = new RCADRnfBar[pbar.Count];
            for (int ibar = 0; ibar < stir.Length; ++ibar)
            {
                List<CurveParameters> pars = pbar[ibar].Segments;
                if (pars != null)
                {
                    CurveParameters par = pars[0];
                    int dbid = par.Iterations;

                    RCADPointArray points = new RCADPointArray(_rcadsys.Pref.Convert(par.Xs, _uns, _usr));
                    if (_prefgeom.IsMirrored) MirrorPoints(ref points);
                    points.Z = 0;
                    points.AddVal(_right.ToPoint());

                    SortedList listpar = new SortedList();

                    // Bar diameters in _db are in millimetres and are converted to the user unit.
                    double diameter = _rcadsys.Pref.Convert(_db[dbid].Diameter, EUnit.MM, _usr);
                    listpar.Add("DIAMETER", diameter);
                    listpar.Add("COVER", 0.0);
                    // Zero cover with ONAXIS means the points are the bar axis itself.
                    listpar.Add("ONAXIS", true);
                    listpar.Add("STEEL", _db[dbid].Steel);

                    if (!_prefgeom.IsMirrored)
                    {
                        listpar.Add("HOOKANGLES", new int[] { par.Order, par.Steps });
                    }
                    else
                    {
                        // Mirroring reverses the point order, so the two hook angles are swapped
                        // to stay on the same physical ends.
                        points.Reverse();
                        listpar.Add("HOOKANGLES", new int[] { par.Steps, par.Order });
                    }
                    listpar.Add("POINTS", points);
                    stir[ibar] = _rcadsys.Rcad.Bar(listpar, AREA.PLAN);
                    stir[ibar].DrawEntity();
                }
            }

            return stir;
        }

        /// <summary>
        /// Same scheme as DrawReinfBar for closed stirrups: the first source of each route gives
        /// the points (Values), the bar index (Version) and the hook angles (Steps, Pitch).
        /// </summary>
        private RCADRnfStir[] DrawReinfStirrup(List<RouteData> pbar)
        {
            if (pbar == null || pbar.Count == 0)
                return null;
            RCADRnfStir[] stir = new RCADRnfStir[pbar.Count];
            for (int ibar = 0; ibar < stir.Length; ++ibar)
            {
                List<SeriesData> pars = pbar[ibar].Sources;
                if (pars != null)
                {
                    SeriesData par = pars[0];
                    int dbid = par.Version;

                    RCADPointArray points = new RCADPointArray(_rcadsys.Pref.Convert(par.Values, _uns, _usr));
                    if (_prefgeom.IsMirrored) MirrorPoints(ref points);
                    points.Z = 0;
                    points.AddVal(_right.ToPoint());
                    
                    SortedList listpar = new SortedList();

                    double diameter = _rcadsys.Pref.Convert(_db[dbid].Diameter, EUnit.MM, _usr);
                    
                    listpar.Add("DIAMETER", diameter);
                    listpar.Add("COVER", 0.0);
                    listpar.Add("ONAXIS", true);
                    listpar.Add("ISCLOSED", true);
                    listpar.Add("STEEL", _db[dbid].Steel);
                    
                    if (!_prefgeom.IsMirrored)
                    {
                        listpar.Add("HOOKANGLES", new int[] { par.Steps, par.Pitch });
                    }
                    else
                    {
                        points.Reverse();
                        listpar.Add("HOOKANGLES", new int[] { par.Pitch, par.Steps });
                    }
                    listpar.Add("POINTS", points);

                    stir[ibar] = _rcadsys.Rcad.Stirrup(listpar, AREA.PLAN);

                    stir[ibar].DrawEntity();
                }
            }

            return stir;
        }
		#endregion

		/// <summary>
		/// Main bars, key bars and shelf bars become _reinf, _stir and _pull in that order; later
		/// code indexes the position arrays with this mapping.
		/// </summary>
		private void GetReinfObjects()
		{
			_reinf = DrawReinfBar( _reinfobj.MainBars);
			_stir = DrawReinfStirrup(_reinfobj.KeyBars);
			_pull = DrawReinfBar(_reinfobj.ShelfBars);
		}
        
		/// <summary>
		/// Построение одного массива распределения стержней.
		/// </summary>
        private RCADRnfDistrPtFree BuildReinfDistrPoint(List<RouteData> pbar)
        {
            if(pbar==null || pbar.Count<1)
                return null;
            int dbid = pbar[0].Segments[0].Iterations;
            double diameter = _rcadsys.Pref.Convert(_db[dbid].Diameter, EUnit.MM, _usr);
            RCADPointArray points = new RCADPointArray();
            double length=0;
            for (int ibar = 0; ibar < pbar.Count; ++ibar)
            {
                CurveParameters par = pbar[ibar].Segments[0];
                RCADPointArray pts = new RCADPointArray(_rcadsys.Pref.Convert(par.Xs, _uns, _usr));
                if (ibar == 0)
                {
                    length = Math.Abs(pts[1].Z - pts[0].Z);
                }
                points.Add(pts[0]);
            }
            if (_prefgeom.IsMirrored)
                MirrorPoints(ref points);
            points.Z = 0;
            points.AddVal(_right.ToPoint());
            SortedList listpar = new SortedList();
            listpar.Add("POINTS", points);
            listpar.Add("DIAMETER", diameter);
            listpar.Add("LENGTH", length);
            listpar.Add("STEEL", _db[dbid].Steel);

            return _rcadsys.Rcad.PointDistrFree(listpar, AREA.PLAN);
        }

        /// <summary>
        /// Slots follow DistBars0 to DistBars7 one to one; empty groups stay null and are not
        /// drawn.
        /// </summary>
        private void GetReinfDistr()
        {
            _distr = new RCADRnfDistrPtFree[8];
            _distr[0] = BuildReinfDistrPoint(_reinfobj.DistBars0);
            _distr[1] = BuildReinfDistrPoint(_reinfobj.DistBars1);
            _distr[2] = BuildReinfDistrPoint(_reinfobj.DistBars2);
            _distr[3] = BuildReinfDistrPoint(_reinfobj.DistBars3);
            _distr[4] = BuildReinfDistrPoint(_reinfobj.DistBars4);
            _distr[5] = BuildReinfDistrPoint(_reinfobj.DistBars5);
            _distr[6] = BuildReinfDistrPoint(_reinfobj.DistBars6);
            _distr[7] = BuildReinfDistrPoint(_reinfobj.DistBars7);
            for (int i = 0; i < _distr.Length; ++i)
                if (_distr[i] != null)
                    _distr[i].DrawEntity();
        }

        /// <summary>
        /// Draws pulled-out copies of main bars (to the left), stirrups (below) and shelf bars (to
        /// the right). Within each group, bd becomes the boundary of the copy just drawn, so the
        /// next copy is placed beyond it. bd is reset to the whole area before each group.
        /// Positions come from the arrays that DrawBarDescriptions fills, so that method must run
        /// first.
        /// </summary>
        private void DrawPulledBars(double push)
		{
            string area=AREA.PLAN;
			RCADBoundary bd = _rcadsys.Tool.Boundary(_rcadsys.Trash.GetIdArrayOfArea(area));
			if(_reinf != null)
			{
				for(int ipb=_reinf.Length-1; ipb >=0 ;ipb--) 
				{
					SortedList listpar = new SortedList ();
					int idb = (int) _reinf[ipb].ID;
					listpar.Add("ID", idb);
					listpar.Add("POSITION", _indarr_kor2[ipb]);
					listpar.Add("DESCSIDE", ESide.BOTTOM);
					listpar.Add("BYSIDE", true);
					listpar.Add("PULLSIDE", ESide.LEFT);
					listpar.Add("DISTANCE", push);
					listpar.Add("BORDER", bd);
					listpar.Add("HAVENUMBER", true);
					RCADRnfPullBar pb = _rcadsys.Rcad.PullBar(listpar, area);
					pb.DrawEntity();
					bd = new RCADBoundary(pb.GetBoundary().Min, pb.GetBoundary().Max);
				}
			}
			bd = _rcadsys.Tool.Boundary(_rcadsys.Trash.GetIdArrayOfArea(area));
			if(_stir != null)
			{
				for(int ipb=0; ipb<_stir.Length; ipb++) 
				{
					SortedList listpar = new SortedList ();
					int idb = (int) _stir[ipb].ID;
					listpar.Add("ID", idb);
					listpar.Add("POSITION", _indarr_per[ipb]);
					listpar.Add("DESCSIDE", ESide.BOTTOM);
					listpar.Add("BYSIDE", true);
					listpar.Add("PULLSIDE", ESide.BOTTOM);
					listpar.Add("DISTANCE", push);
					listpar.Add("BORDER", bd);
					listpar.Add("HAVENUMBER", true);
					RCADRnfPullBar pb = _rcadsys.Rcad.PullBar(listpar, area);
					pb.DrawEntity();
					bd = new RCADBoundary(pb.GetBoundary().Min, pb.GetBoundary().Max);
				}
			}
			bd = _rcadsys.Tool.Boundary(_rcadsys.Trash.GetIdArrayOfArea(area));
			if(_pull != null)
			{
				for(int ipb=0; ipb < _pull.Length; ipb++) 
				{
					SortedList listpar = new SortedList ();
					int idb = (int) _pull[ipb].ID;
					listpar.Add("ID", idb);
					listpar.Add("POSITION", _indarr_tih[ipb]);
					listpar.Add("DESCSIDE", ESide.BOTTOM);
					listpar.Add("BYSIDE", true);
					listpar.Add("PULLSIDE", ESide.RIGHT);
					listpar.Add("DISTANCE", push);
					listpar.Add("BORDER", bd);
					listpar.Add("HAVENUMBER", true);
					RCADRnfPullBar pb = _rcadsys.Rcad.PullBar(listpar, area);
					pb.DrawEntity();
					bd = new RCADBoundary(pb.GetBoundary().Min, pb.GetBoundary().Max);
				}
			}
		}

		/// <summary>
		/// Caption lines are the name, the position and the element count, each added only when
		/// non-empty or above zero. If the prefixed lines throw, for example on a missing resource,
		/// they are rebuilt without the prefixes.
		/// </summary>
		private void DrawCaption(String name, double push)
		{
			ArrayList strlist = new ArrayList();
			try 
			{
				if(name.Length>0)
					strlist.Add(name);
				if(_drawingdata.Position.Length>0)
					strlist.Add(RCADTXT.INFPosition+_drawingdata.Position);
				if(_drawingdata.ElementQuantity>0)
					strlist.Add(RCADTXT.INFElemNum+_drawingdata.ElementQuantity.ToString());
			} 
			catch
			{
				strlist.Clear();
				if (name.Length>0)
					strlist.Add(name);
				if(_drawingdata.Position.Length > 0)
					strlist.Add(_drawingdata.Position);
				if(_drawingdata.ElementQuantity > 0)
					strlist.Add(_drawingdata.ElementQuantity.ToString());
			}

			RCADBoundary bd = _rcadsys.Tool.Boundary(_rcadsys.Trash.GetIdArrayOfArea(AREA.PLAN));
			// Centred over the formwork and placed 37.5 plus push above the top of everything
			// drawn in the area.
			RCADPoint point = new RCADPoint(_form1.GetBoundary().Min.X + 0.5*_form1.GetWidth(), bd.Max.Y + 37.5 + push, bd.Max.Z);

			SortedList listpar = new SortedList();
			listpar.Add("TEXT", (String[])strlist.ToArray(typeof(String)));
			listpar.Add("POINT", point);
			listpar.Add("SIZE", 75 * _rcadsys.Pref.ScaleFactor);
			listpar.Add("FONT", "Arial");
			listpar.Add("COLOR", (Object)ESelrozoAcadColor.cRed);
			_text = _rcadsys.Acad.Text(listpar, AREA.PLAN);
			_text.DrawEntities();
		}

		/// <summary>
		/// Creates _dman1 for the whole contour, and _dman2 only when shelf bars exist.
		/// </summary>
		private void DrawDescription()
		{
			// длина опорной ступени стены и отступ для таблиц
			_uproof = _rcadsys.Tool.OnScreenLen(5.0);
			// отступ надписи над ступенями
			_uptext = _rcadsys.Tool.OnScreenLen(10.0);
			// отступ таблицы распределения от размеров
			_tabshift = _rcadsys.Tool.OnScreenLen(5.0);

			SortedList listpar = new SortedList();
			string area = AREA.PLAN;
			RCADBoundary bd = new RCADBoundary(_uncov_plan.Min, _uncov_plan.Max);
			listpar.Add("XRIGHT", bd.Max.X);
			// The right and left upper bounds come from points that DrawWall has already raised
			// above its dimensions.
			listpar.Add("UPRIGHT", _lowlineright.Y);
			listpar.Add("UPLEFT", _uplineleft.Y);
			listpar.Add("XLEFT", bd.Min.X);
			listpar.Add("LOWRIGHT", bd.Min.Y);
			listpar.Add("LOWLEFT", bd.Min.Y);
			listpar.Add("SCALE", _rcadsys.Pref.Scale);
			listpar.Add("TABLETSPACING", _uproof);
			listpar.Add("TABLETSHIFT", _uptext);

			_dman1 = _rcadsys.Rcad.DescriptionManager(listpar, area);
			_divstep = _dman1.GetDist("DISTRIBUTION");

			// ступени
			if (_pull != null)
			{
				listpar = new SortedList();
				// Collapses the shelf manager's bounds to one point: the lowest [2] Y and the
				// rightmost [1] X over the first _pull.Length key entries. Example: key points at
				// (100, 800) and (250, 600) give xright 250 and ytop 600.
				double ytop = _uncov_plan[_prefgeom.KeyIndices[0][2]].Y;
				double xright = _uncov_plan[_prefgeom.KeyIndices[0][1]].X;
				for (int i = 1; i < _pull.Length; ++i)
				{
					ytop = Math.Min(_uncov_plan[_prefgeom.KeyIndices[i][2]].Y, ytop);
					xright = Math.Max(_uncov_plan[_prefgeom.KeyIndices[i][1]].X, xright);
				}
                listpar.Add("XRIGHT", xright);
                listpar.Add("UPRIGHT", ytop);
                listpar.Add("UPLEFT", ytop);
                listpar.Add("XLEFT", xright);
                listpar.Add("LOWRIGHT", ytop);
                listpar.Add("LOWLEFT", ytop);
                listpar.Add("SCALE", _rcadsys.Pref.Scale);
                listpar.Add("TABLETSPACING", _uproof);
                listpar.Add("TABLETSHIFT", _uptext);
				_dman2 = _rcadsys.Rcad.DescriptionManager(listpar, area);
			}
		}

		/// <summary>
		/// Entry k pairs main bar parind[k] with position desind[k], the segment arr_sides[k] and
		/// the fraction poss[k] along that segment; a negative fraction later selects the negative
		/// side. Unless ElementOperatType is 1 with a handled rounding type, these arrays stay
		/// zero-filled. Shelf positions follow the main bars, then one stirrup position. Example:
		/// startpos 10, 4 main bars, 2 shelf bars and stirrups give shelf positions 11 and 12 and
		/// stirrup position 13.
		/// </summary>
		private void GetIndDesc(out int[] parind, out int[] desind, out int[] arr_sides, out double[] poss, out int[] stirind, out int[] arr_sides_per, int startpos)
		{
			int numpb = _reinf.Length;

			parind = new int[numpb];
			desind = new int[numpb];
			arr_sides= new int[numpb];
			poss = new double[numpb];

			// для появления таблиц по округлости
			if (_reinfobj.ElementOperatType == 1)
			{
                switch (_reinfobj.RoundingType)
                {
                    // по округлости от низа
                    case 1:
                        parind = new int[] { 1, 0, 2, 3 };
                        desind = new int[] { startpos + 1, startpos + 0, startpos + 2, startpos + 3 };
                        arr_sides = new int[] { 1, 1, 0, 1 };
                        poss = new double[] { 0.2, 0.3, 0.6, 0.2 };
                        break;
                    case 2:
                        parind = new int[] { 0, 1 };
                        desind = new int[] { startpos, startpos + 1 };
                        arr_sides = new int[] { _reinf[0].Points.Count - 2, 1 };
                        poss = new double[] { 0.8, 0.8 };
                        break;
                    case 3:
                        parind = new int[] { 0, 1 };
                        desind = new int[] { startpos, startpos + 1 };
                        arr_sides = new int[] { 3, 1 };
                        poss = new double[] { 0.1, -0.7 };
                        break;
                }
			}

			stirind = new int[3];
			// сетки только на сбрасываемой или неупорной
			if (_pull != null)
			{
				for (int i = 0; i < _pull.Length; i++)
				{
					stirind[i] = startpos + numpb;
					++numpb;
				}
			}

			arr_sides_per = new int[1];
			if (_stir != null)
			{
				arr_sides_per[0] = startpos + numpb;
				++numpb;
			}
		}

		/// <summary>
		/// Packs the description keys shared by single-bar descriptions into listpar.
		/// </summary>
		private void SetCommoPars(ref SortedList listpar, long id, int segnum, double segpos, ESide placement, double bending, bool negsid, bool spacehave, double space)
		{
			listpar.Add("ID", id);
			listpar.Add("SEGMENTNUMBER", segnum);
			listpar.Add("SEGMENTPOSITION", segpos);
			listpar.Add("PLACEMENT", placement);
			listpar.Add("BENDING", bending);
			listpar.Add("NEGATIVESIDE", negsid);
			listpar.Add("SPACEHAVE", spacehave);
			listpar.Add("SPACE", space);
		}

		/// <summary>
		/// Packs the description keys shared by point-distribution descriptions into listpar.
		/// </summary>
		private void SetCommoParsPointDistr(ref SortedList listpar, long id, ESide placement, double bending, int[] arrowpoints, RCADPoint startpoint, bool lenghthave, int style, EDescDirection orientation, bool scew)
		{
			listpar.Add("ID", id);
			listpar.Add("PLACEMENT", placement);
			listpar.Add("BENDING", bending);
			listpar.Add("ARROWPOINTS", arrowpoints);
			listpar.Add("STARTPOINT", startpoint);
			listpar.Add("LENGTHHAVE", lenghthave);
			listpar.Add("STYLE", style);
			listpar.Add("ORIENTATION", orientation);
			listpar.Add("SCEW", scew);
		}

		/// <summary>
		/// Draws every description and hands out position numbers. curpos goes through main bars,
		/// the stirrup, shelf bars, then distributions 3, 4, 2 and 0. The next number is reserved
		/// for distribution 1, and one shared number covers all shelf distributions. The method
		/// returns the next free position, which is the upper end of the table range.
		/// </summary>
		private int DrawBarDescriptions(int startpos)
		{
			double uptext = _rcadsys.Tool.OnScreenLen(5.0);
            int[] parind, arr_sides;
            double[] poss;

            int curpos = startpos;
            // стержни выноски
            GetIndDesc(out parind, out _indarr_kor2, out arr_sides, out poss, out _indarr_tih, out _indarr_per, curpos);
            int indpb;
            SortedList listpar;
            for (indpb = 0; indpb < _reinf.Length; indpb++)
            {
                listpar = new SortedList();
                // Leader offsets are staggered by bar index; with 4 bars and offset U they are
                // U/4, U/2, 3U/4 and U.
                SetCommoPars(ref listpar, _reinf[parind[indpb]].ID, arr_sides[indpb], Math.Abs(poss[indpb]), ESide.TOP_LEFT, (indpb + 1) * uptext / _reinf.Length, poss[indpb] < 0, true, _rcadsys.Pref.Convert(GetStepDim(indpb), _uns, _usr));
                RCADDescriptionManager.SetCommonParam(ref listpar, true, _indarr_kor2[indpb], RCADDescriptionManager.TablePosition(ESide.TOP_LEFT), true, true, GetStepSit(indpb), true, false, 0, true);
                _dman1.Create(EDescObj.BAR, listpar);
                ++curpos;
            }

            // стержни сеток
            if (_stir != null)
            {
                listpar = new SortedList();
                SetCommoPars(ref listpar, _stir[0].ID, 1, 0.5, ESide.TOP_RIGHT, uptext, true, true, _rcadsys.Pref.Convert(GetDoneDim(), _uns, _usr));
                RCADDescriptionManager.SetCommonParam(ref listpar, true, _indarr_per[0], RCADDescriptionManager.TablePosition(ESide.TOP_RIGHT), true, true, GetDoneSit(), true, false, 0, true);
                _dman1.Create(EDescObj.BAR, listpar);
                ++curpos;
            }

            if (_pull != null)
            {
                // Shelf bars already hold numbers from GetIndDesc, so their count is only skipped
                // here.
                curpos += _pull.Length;
            }

            SortedList listparam;
			int segnumber;
			int subseg;
			RCADBoundary pb;
            // массив распределения веток пачек
            RCADRnfDistrPtFree stinf;
            int subindex;
            int subj;
            int indsubj;
            double minf, maxf;
			#region точечное распределение
            if (_distr[3] != null)
            {
                listparam = new SortedList();
                segnumber = 0;
                subseg = 1;
                minf = double.NegativeInfinity;
                maxf = double.NegativeInfinity;
                // segnumber follows each new maximum of Y. A point that sets no new Y maximum can
                // instead set subseg as a new maximum of X; the two indices become the arrow
                // points.
                for (indsubj = 0; indsubj < _distr[3].Points.Count; indsubj++)
                {
                    double curpointY = _distr[3].Points[indsubj].Y;
                    double curpointX = _distr[3].Points[indsubj].X;
                    if (curpointY > minf)
                    {
                        segnumber = indsubj;
                        minf = curpointY;
                    }
                    else if (curpointX > maxf)
                    {
                        subseg = indsubj;
                        maxf = curpointX;
                    }
                }
                // The label sits above the cloud, centred on its X range, two bar-description
                // distances over the highest point.
                SetCommoParsPointDistr(ref listparam, _distr[3].ID, ESide.BOTTOM, uptext, new int[] { segnumber > 0 ? segnumber - 1 : segnumber, subseg }, new RCADPoint(_distr[3].Points.Min.X + 0.5 * _distr[3].Points.LenX, _distr[3].Points.Max.Y + 2 * _dman1.GetDist("BAR"), 0), true, 2, EDescDirection.HORIZONTAL, true);
                RCADDescriptionManager.SetCommonParam(ref listparam, true, curpos, 3, true, true, 0, true, false, 0, false);
                _dman1.Create(EDescObj.POINTDISTRIBUTION, listparam);
                ++curpos;
            }

            if (_distr[4] != null)
			{
				listparam = new SortedList();
				segnumber = 0;
				subseg = 1;
				minf = double.NegativeInfinity;
				maxf = double.NegativeInfinity;
				for(int i=0; i < _distr[4].Points.Count; i++) 
				{
					double curpointY=_distr[4].Points[i].Y;
					double curpointX=_distr[4].Points[i].X;
					if(curpointY > minf) 
					{
						segnumber = i;
						minf = curpointY;
					} 
					else if(curpointX > maxf) 
					{
						subseg = i;
						maxf = curpointX;
					}
				}			
                SetCommoParsPointDistr(ref listparam, _distr[4].ID, ESide.TOP, uptext, new int[] { segnumber, subseg }, new RCADPoint(_distr[4].Points.Min.X + 0.5 * _distr[4].Points.LenX, _distr[4].Points.Max.Y + 2 * _dman1.GetDist("BAR"), 0), true, 2, EDescDirection.HORIZONTAL, true);
                RCADDescriptionManager.SetCommonParam(ref listparam, true, curpos, 2, true, true, 0, true, false, 0, false);
                _dman1.Create(EDescObj.POINTDISTRIBUTION, listparam);
                ++curpos;
			}
			
			if(_distr[2] != null)
			{
				listparam = new SortedList();
				segnumber = 0;
				subseg = 1;
				minf = double.NegativeInfinity;
				// Here segnumber finds the largest X and subseg the smallest X. segnumber is then
				// replaced by the point just before the smallest X, unless that is point 0, and
				// the label is centred between the two.
				maxf = double.PositiveInfinity;
				for(int i=0; i < _distr[2].Points.Count; i++) 
				{
					double curpointX=_distr[2].Points[i].X;
					if(curpointX > minf) 
					{
						segnumber = i;
						minf = curpointX;
					} 
					if(curpointX < maxf) 
					{
						subseg = i;
						maxf = curpointX;
					}
				}
				segnumber = subseg>0 ? subseg-1 : segnumber;
                SetCommoParsPointDistr(ref listparam, _distr[2].ID, ESide.BOTTOM, uptext, new int[] { subseg, segnumber }, new RCADPoint(0.5 * (_distr[2].Points[segnumber].X + _distr[2].Points[subseg].X), _distr[2].Points.Max.Y + 2 * _dman1.GetDist("BAR"), 0), true, 2, EDescDirection.HORIZONTAL, true);
                RCADDescriptionManager.SetCommonParam(ref listparam, true, curpos, 3, true, true, 0, true, false, 0, false);
                _dman1.Create(EDescObj.POINTDISTRIBUTION, listparam);
                ++curpos;
			}
            
            if (_distr[0] != null)
            {
                listparam = new SortedList();
                segnumber = 0;
                subseg = 1;
                minf = double.NegativeInfinity;
                maxf = double.NegativeInfinity;
                if (_distr[0].Points.Count > 1)
                {

                    for (int i = 0; i < _distr[0].Points.Count; i++)
                    {
                        double curpointY = _distr[0].Points[i].Y;
                        double curpointX = _distr[0].Points[i].X;
                        if (curpointY > minf)
                        {
                            segnumber = i;
                            minf = curpointY;
                        }
                        else if (curpointX > maxf)
                        {
                            subseg = i;
                            maxf = curpointX;
                        }
                    }
                    SetCommoParsPointDistr(ref listparam, _distr[0].ID, ESide.TOP, uptext, new int[] { segnumber, subseg }, new RCADPoint(_distr[0].Points.Min.X + 0.5 * _distr[0].Points.LenX, _distr[0].Points.Max.Y + 2 * _dman1.GetDist("BAR"), 0), true, 2, EDescDirection.HORIZONTAL, true);
                }
                else
                {
                    // A single-point distribution gets one arrow at index 0 and a label at that
                    // point's X.
                    SetCommoParsPointDistr(ref listparam, _distr[0].ID, ESide.TOP, uptext, new int[1], new RCADPoint(_distr[0].Points.Min.X, _distr[0].Points.Max.Y + 2 * _dman1.GetDist("BAR"), 0), true, 2, EDescDirection.HORIZONTAL, true);
                }
                RCADDescriptionManager.SetCommonParam(ref listparam, true, curpos, 2, true, true, 0, true, false, 0, false);
                _dman1.Create(EDescObj.POINTDISTRIBUTION, listparam);
                ++curpos;
            }

            // Distribution 1 is numbered now but drawn after the shelf descriptions, so its number
            // is kept here.
            int upfrontpos = curpos;
            if (_distr[1] != null)
			{
                ++curpos;
			}

            int byside;
			#endregion

            if (_pull != null)
            {
                byside = curpos;
                for (int i = _pull.Length - 1; i >= 0; i--)
                {
                    listpar = new SortedList();
                    // Shelf bars with more than two points are labelled on segment 1, others on
                    // segment 0.
                    segnumber = _pull[i].Points.Count > 2 ? 1 : 0;
                    SetCommoPars(ref listpar, _pull[i].ID, segnumber, 0.85, ESide.TOP_RIGHT, (i + 1) * uptext / _pull.Length, false, true, _rcadsys.Pref.Convert(GetReinfDim(i), _uns, _usr));
                    RCADDescriptionManager.SetCommonParam(ref listpar, true, _indarr_tih[i], RCADDescriptionManager.TablePosition(ESide.TOP_RIGHT), true, true, GetReinfSit(i), true, false, 0, true);

                    // стержни отступов
                    long cretid = _dman2.Create(EDescObj.BAR, listpar);                    
                    pb = _rcadsys.Tool.Boundary(cretid);
                    // Moves _uplineright right past this description so the later geometry
                    // dimensions clear it.
                    _uplineright.X = Math.Max(_uplineright.X, pb.Max.X);
                    // массив распределения
                    stinf = _distr[5 + i];
                    if (stinf != null)
                    {
                        listparam = new SortedList();
                        subindex = 0;
                        subj = 1;
                        // Arrows run from the leftmost to the rightmost point of this shelf
                        // distribution.
                        minf = double.PositiveInfinity;
                        maxf = double.NegativeInfinity;
                        for (int j = 0; j < stinf.Points.Count; j++)
                        {
                            double curpointX = stinf.Points[j].X;
                            if (curpointX < minf)
                            {
                                subindex = j;
                                minf = curpointX;
                            }
                            if (curpointX > maxf)
                            {
                                subj = j;
                                maxf = curpointX;
                            }
                        }
                        SetCommoParsPointDistr(ref listparam, stinf.ID, ESide.BOTTOM, uptext, new int[] { subindex, subj }, new RCADPoint(stinf.Points.Min.X + 0.5 * stinf.Points.LenX, stinf.Points.Max.Y + 2 * _dman1.GetDist("BAR"), 0), true, 2, EDescDirection.HORIZONTAL, true);
                        // All shelf distributions share the single position byside.
                        RCADDescriptionManager.SetCommonParam(ref listparam, true, byside, 3, true, true, 0, true, false, 0, false);
                        _dman2.Create(EDescObj.POINTDISTRIBUTION, listparam);
                    }
                }
                ++curpos;
            }
			#region точечное распределение
            if (_distr[1] != null)
			{
				listparam = new SortedList();
				segnumber = 0;
				subseg = 1;
				minf = double.NegativeInfinity;
				maxf = double.NegativeInfinity;
                for (int i = 0; i < _distr[1].Points.Count; i++)
                {
                    double curpointY = _distr[1].Points[i].Y;
                    double curpointX = _distr[1].Points[i].X;
                    if (curpointY > minf)
                    {
                        segnumber = i;
                        minf = curpointY;
                    }
                    else if (curpointX > maxf)
                    {
                        subseg = i;
                        maxf = curpointX;
                    }
                }
                // Label X is half the cloud's width to the right of its rightmost point.
                SetCommoParsPointDistr(ref listparam, _distr[1].ID, ESide.BOTTOM, uptext, new int[] { segnumber, subseg }, new RCADPoint(_distr[1].Points.Max.X + 0.5 * _distr[1].Points.LenX, _distr[1].Points.Max.Y + 2 * _dman1.GetDist("BAR"), 0), true, 2, EDescDirection.HORIZONTAL, true);
                RCADDescriptionManager.SetCommonParam(ref listparam, true, upfrontpos, 3, true, true, 0, true, false, 0, false);
				if(_dman2!=null) 
				{
					_dman2.Create(EDescObj.POINTDISTRIBUTION, listparam);
				} 
				else 
				{
					_dman1.Create(EDescObj.POINTDISTRIBUTION, listparam);
				}
			}
			#endregion

            return curpos;
		}
        
		/// <summary>
		/// Returns Z of the first obstacle of main bar indpb, or 0 when that bar does not exist or
		/// has no obstacles. The caller converts it to the user unit as the description spacing.
		/// </summary>
		private double GetStepDim(int indpb) 
		{
            if (_reinfobj.MainBars.Count > indpb)
            {
                HatchData.CurveSource rwdone = (HatchData.CurveSource)(object)_reinfobj.MainBars[indpb];
                if (rwdone.Obstacles.GetLength(0) > 0)
                {
                    return rwdone.Obstacles[0].Z;
                }
            }
			return 0;
		}

		/// <summary>
		/// Returns Mode of the first obstacle of main bar indpb under the same rules; it is passed
		/// on with the description parameters.
		/// </summary>
		private int GetStepSit(int indpb) 
		{
            if (_reinfobj.MainBars.Count > indpb)
            {
                HatchData.CurveSource rwdone = (HatchData.CurveSource)(object)_reinfobj.MainBars[indpb];
                if (rwdone.Obstacles.GetLength(0) > 0)
                {
                    return rwdone.Obstacles[0].Mode;
                }
            }
			return 0;
		}

		/// <summary>
		/// As GetStepDim, for the first key bar.
		/// </summary>
		private double GetDoneDim() 
		{
            if (_reinfobj.KeyBars.Count > 0)
            {
                HatchData.CurveSource rwdone = (HatchData.CurveSource)(object)_reinfobj.KeyBars[0];
                if (rwdone.Obstacles.GetLength(0) > 0)
                {
                    return rwdone.Obstacles[0].Z;
                }
            }
			return 0;
		}

		/// <summary>
		/// As GetStepSit, for the first key bar.
		/// </summary>
		private int GetDoneSit() 
		{
            if (_reinfobj.KeyBars.Count > 0)
            {
                HatchData.CurveSource rwdone = (HatchData.CurveSource)(object)_reinfobj.KeyBars[0];
                if (rwdone.Obstacles.GetLength(0) > 0)
                {
                    return rwdone.Obstacles[0].Mode;
                }
            }
			return 0;
		}

		/// <summary>
		/// As GetStepDim, for shelf bar indpb.
		/// </summary>
		private double GetReinfDim(int indpb) 
		{
            if (_reinfobj.ShelfBars.Count > indpb)
            {
                HatchData.CurveSource rwdone = (HatchData.CurveSource)(object)_reinfobj.ShelfBars[indpb];
                if (rwdone.Obstacles.GetLength(0) > 0)
                {
                    return rwdone.Obstacles[0].Z;
                }
            }
			return 0;
		}

		/// <summary>
		/// As GetStepSit, for shelf bar indpb.
		/// </summary>
		private int GetReinfSit(int indpb) 
		{
            if (_reinfobj.ShelfBars.Count > indpb)
            {
                HatchData.CurveSource rwdone = (HatchData.CurveSource)(object)_reinfobj.ShelfBars[indpb];
                if (rwdone.Obstacles.GetLength(0) > 0)
                {
                    return rwdone.Obstacles[0].Mode;
                }
            }
			return 0;
		}

		/// <summary>
		/// Skipped when there is no first key entry. Otherwise it draws a vertical chain at
		/// _uplineright with one line per present key entry: points [2], [1] and the back base. It
		/// then draws one dimension per key entry between points [3] and [2].
		/// </summary>
		private void DrawGeomDimensions()
		{
			if (_prefgeom.KeyIndices[0] == null)
				return;

			// правые 2
			SortedList listpar = new SortedList();
			RCADVector vright2 = new RCADVector(_uplineright, _uplineright + new RCADPoint(0, 1, 0));
			listpar.Add("VECTOR", vright2);
			RCADDimension rightdim2 = _rcadsys.Acad.Dimension(listpar, AREA.PLAN);
            // At most three key entries are measured; null entries are skipped.
            for (int i = 0; i < 3; ++i) 
			{
                if (_prefgeom.KeyIndices[i] != null)
				{
                    rightdim2.Add(_uncov_plan[_prefgeom.KeyIndices[i][2]]);
                    rightdim2.Add(_uncov_plan[_prefgeom.KeyIndices[i][1]]);
                    rightdim2.Add(_uncov_plan[_prefgeom.BackBaseIndex]);
					rightdim2.Add(EDimCtrl.NEWLINE);	
				}
			}
			
			rightdim2.DrawEntities();

			for (int i = 0; i < 3; ++i)
			{
                if (_prefgeom.KeyIndices[i] != null)
				{
					listpar = new SortedList();
                    RCADVector vright4i = new RCADVector(_uncov_plan[_prefgeom.KeyIndices[i][3]], _uncov_plan[_prefgeom.KeyIndices[i][2]]);
					listpar.Add("VECTOR", vright4i);
					RCADDimension rightdim4i = _rcadsys.Acad.Dimension(listpar, AREA.PLAN);
                    rightdim4i.Add(_uncov_plan[_prefgeom.KeyIndices[i][3]]);
                    rightdim4i.Add(_uncov_plan[_prefgeom.KeyIndices[i][2]]);
					rightdim4i.DrawEntities();
				}
			}
		}

		private void DrawWall()
		{
			if (_form1 == null)
				return;

			// сравнение отступов водоотводов от лицевой грани
			RCADVector front = new RCADVector(_uncov_plan[_prefgeom.TopRightIndex], _uncov_plan[_prefgeom.TopLeftIndex]);
			RCADPoint leftproj = front.Project(_uncov_plan[_prefgeom.FrontBaseIndex]);
			RCADPoint rightproj = front.Project(_uncov_plan[_prefgeom.BackBaseIndex]);
			RCADVector leftoff = new RCADVector(leftproj, _uncov_plan[_prefgeom.FrontBaseIndex]);
			RCADVector rightoff = new RCADVector(rightproj, _uncov_plan[_prefgeom.BackBaseIndex]);
			// The two base points count as equally offset from the top edge when their distances
			// differ by less than 0.5. Example: 200 and 200.3 are equal, so the bottom dimension
			// is aligned with the projection and the top chain omits the front base.
			bool equaloff = Math.Abs(leftoff.Length - rightoff.Length) < 0.5;

			// нижний размер
			SortedList listpar = new SortedList();
			RCADVector vec = new RCADVector(_uncov_plan[_prefgeom.BackBaseIndex], equaloff ? rightproj : _uncov_plan[_prefgeom.TopLeftIndex]);
			listpar.Add("VECTOR", vec);
			RCADDimension dim = _rcadsys.Acad.Dimension(listpar, AREA.PLAN);
			dim.Add(_uncov_plan[_prefgeom.BackBaseIndex]);
			dim.Add(_uncov_plan[_prefgeom.TopLeftIndex]);
			dim.DrawEntities();

			// правые размеры
			listpar = new SortedList();
			vec = new RCADVector(_uncov_plan[_prefgeom.BackToeIndex], _uncov_plan[_prefgeom.FrontToeIndex]);
			listpar.Add("VECTOR", vec);
			dim = _rcadsys.Acad.Dimension(listpar, AREA.PLAN);
			if (_prefgeom.ShelfIndex1 > -1)
				dim.Add(_uncov_plan[_prefgeom.ShelfIndex1]);
			dim.Add(_uncov_plan[_prefgeom.BackToeIndex]);
			dim.Add(_uncov_plan[_prefgeom.FrontToeIndex]);
			RCADPoint proj = vec.Project(_uncov_plan[_prefgeom.FrontBaseIndex]);
			vec = new RCADVector(_uncov_plan[_prefgeom.FrontToeIndex], proj);
			// The second line is added only when the front base is more than 0.5 away from the toe
			// line.
			if (vec.Length > 0.5)
			{
				dim.Add(EDimCtrl.NEWLINE);
				dim.Add(_uncov_plan[_prefgeom.BackToeIndex]);
				dim.Add(_uncov_plan[_prefgeom.FrontBaseIndex]);
			}
			dim.DrawEntities();
			// Raises the right description bound above this dimension, for DrawDescription.
			_lowlineright.Y = Math.Max(_lowlineright.Y, dim.GetBoundary().Max.Y);

			// левые размеры
			listpar = new SortedList();
			vec = new RCADVector(_uncov_plan[_prefgeom.BackEdgeIndex], _uncov_plan[_prefgeom.FrontEdgeIndex]);
			listpar.Add("VECTOR", vec);
			// SIDE -1 places this dimension on the other side of its vector.
			listpar.Add("SIDE", -1);
			dim = _rcadsys.Acad.Dimension(listpar, AREA.PLAN);
			dim.Add(_uncov_plan[_prefgeom.BackEdgeIndex]);
			dim.Add(_uncov_plan[_prefgeom.FrontEdgeIndex]);
			proj = vec.Project(_uncov_plan[_prefgeom.TopRightIndex]);
			vec = new RCADVector(_uncov_plan[_prefgeom.FrontEdgeIndex], proj);
			if (vec.Length > 0.5)
			{
				dim.Add(EDimCtrl.NEWLINE);
				dim.Add(_uncov_plan[_prefgeom.BackEdgeIndex]);
				dim.Add(_uncov_plan[_prefgeom.TopRightIndex]);
			}
			dim.DrawEntities();
			_uplineleft.Y = Math.Max(_uplineleft.Y, dim.GetBoundary().Max.Y);

			// верхние размеры
			listpar = new SortedList();
			// Indices of -1 mean no shelf, and the vector then runs along the back edge and back
			// toe.
			if (_prefgeom.ShelfIndex4 > -1)
				vec = new RCADVector(_uncov_plan[_prefgeom.ShelfIndex4], _uncov_plan[_prefgeom.ShelfIndex1]);
			else
				vec = new RCADVector(_uncov_plan[_prefgeom.BackEdgeIndex], _uncov_plan[_prefgeom.BackToeIndex]);
			listpar.Add("VECTOR", vec);
			dim = _rcadsys.Acad.Dimension(listpar, AREA.PLAN);
			dim.Add(_uncov_plan[_prefgeom.BackEdgeIndex]);
			dim.Add(_uncov_plan[_prefgeom.TopRightIndex]);
			if (!equaloff)
				dim.Add(_uncov_plan[_prefgeom.FrontBaseIndex]);
			if (_prefgeom.ShelfIndex4 > -1)
			{
				dim.Add(EDimCtrl.SPACE);
				dim.Add(_uncov_plan[_prefgeom.ShelfIndex4]);
				dim.Add(_uncov_plan[_prefgeom.ShelfIndex1]);
				dim.Add(_uncov_plan[_prefgeom.BackToeIndex]);
			}
			dim.Add(EDimCtrl.NEWLINE);
			dim.Add(_uncov_plan[_prefgeom.BackEdgeIndex]);
			dim.Add(_uncov_plan[_prefgeom.BackToeIndex]);
			dim.DrawEntities();
		}

		/// <summary>
		/// Draws a dimension at the left edge of everything drawn so far, between the Y of the back
		/// edge and the top-left point.
		/// </summary>
		private void DrawBottomDimension()
		{
			if (_uncov_plan == null)
				return;

			// нижние линии
			SortedList listpar = new SortedList();
			RCADBoundary bd = _rcadsys.Tool.Boundary(_rcadsys.Trash.GetIdArrayOfArea(AREA.PLAN));
			RCADVector vbot1 = new RCADVector(new RCADPoint(bd.Min.X, _uncov_plan[_prefgeom.BackEdgeIndex].Y, 0), new RCADPoint(bd.Min.X, _uncov_plan[_prefgeom.TopLeftIndex].Y, 0));
			listpar.Add("VECTOR", vbot1);
			RCADDimension botdim1 = _rcadsys.Acad.Dimension(listpar, AREA.PLAN);
			botdim1.Add(_uncov_plan[_prefgeom.TopLeftIndex]);
			botdim1.Add(_uncov_plan[_prefgeom.BackEdgeIndex]);
			botdim1.DrawEntities();
		}

		/// <summary>
		/// Mark lies push to the right of the whole area, level with the top of the formwork.
		/// </summary>
		private void GetTableReinfForOutput(double push, out RCADPoint mark)
        {
            string areaid = AREA.PLAN;
			RCADBoundary bd = _rcadsys.Tool.Boundary(_rcadsys.Trash.GetIdArrayOfArea(areaid));
			mark = new RCADPoint(bd.Max.X + push, _form1.GetBoundary().Max.Y, 0);
		}

		private void DrawTables(RCADPoint point , int startpos, int lastpos, int tabid)
		{
            SortedList listpar = new SortedList();
			listpar.Add("POINT", point );
			// With a created element (non-zero id) the table lists that element; otherwise it
			// lists positions startpos to lastpos, for example "10-17".
			ERnfTable tabtype = _drawingdata.AddElem && tabid != 0 ? ERnfTable.BAR_ELEMENT : ERnfTable.BAR;
			listpar.Add("TYPE", tabtype );
			listpar.Add("REFRESH", !_rcadsys.Pref.RBCR.LocalTable);
			if (tabtype == ERnfTable.BAR) 
			{
				listpar.Add("RANGE", startpos.ToString()+"-"+lastpos.ToString());
			} 
			else if (tabtype == ERnfTable.BAR_ELEMENT && tabid != 0) 
			{
				SortedList assOBJECTS = listpar;
				string assGROUP = "OBJECTS";
				long[] addlist=new long[1];
				addlist[0]= tabid;
				assOBJECTS.Add(assGROUP, addlist);
			}
			_tab = _rcadsys.Rcad.Table(listpar, AREA.PLAN);
			_tab.DrawEntity();
		}

		#endregion
		
		/// <summary>
		/// Returns 0 when the element could not be created, and DrawTables then falls back to a
		/// plain bar table. Otherwise it clears the element and adds every id drawn so far.
		/// </summary>
		private int AddElementToTable(string elname)
		{
			int positionnumber = _rcadsys.Tool.engine.CreateNamedElement(elname, _drawingdata.ElementQuantity);
			if(positionnumber == 0)
			{
				return positionnumber;
			}
			else
			{
				_rcadsys.Tool.engine.ClearElements(new int[]{positionnumber});
                _rcadsys.Tool.engine.AddMembers(positionnumber, _rcadsys.Trash.GetAllIds());
				return positionnumber;
			}
		}

		#region UPDATE COVER
		/// <summary>
		/// Places a level symbol showing the back-edge Y of the input geometry, converted to
		/// millimetres. It is first put push to the left of the origin.
		/// </summary>
		private void UpdateCover()
		{
			double posY = _rcadsys.Pref.Convert(_prefgeom.Points[_prefgeom.BackEdgeIndex].Y, _uns, _usr);
			double push = _rcadsys.Tool.OnScreenLen(5);

			RCADPointArray pa = new RCADPointArray();
			RCADPoint pt = new RCADPoint(_zer);
			pt.AddVal(-push, 0, 0);
			pa.Add(pt);

			SortedList listpar = new SortedList();
			listpar.Add("POINTS", pa);
			listpar.Add("LEVEL", posY);

			RCADBoundary bd = _rcadsys.Tool.Boundary(_rcadsys.Trash.GetIdArrayOfArea(AREA.PLAN));
			RCADSymbolLevel lev = _rcadsys.Rcad.Level(listpar, AREA.PLAN);
			long levid = lev.DrawEntity();
			// If the symbol reaches closer than push to the left edge of the area, it is moved so
			// its right edge sits push left of it. Example: edge -300, push 5 and symbol max X 100
			// give a move of -405.
			if(lev.GetBoundary().Max.X > bd.Min.X - push)
			{
				RCADVector mov = new RCADVector(bd.Min.X - lev.GetBoundary().Max.X - push, 0, 0);
				_rcadsys.Tool.MoveObject(levid, mov);
				lev.SetBoundary();
			}

		}

		#endregion

	}
}
