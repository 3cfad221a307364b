/*
 * Wraps the Rcad kernel and AutoCAD COM objects for one session. RCADSystem checks both objects
 * and the current database, fetches the two edit services, and then builds the preference,
 * temporary-object register, drawing, tool, structure and database helpers, passing the system
 * itself to each. RCADTool turns numeric ids into drawing entities, computes extents converted
 * between work and user units, moves, rotates and zooms, and holds geometric helpers for bars and
 * point visibility. RCADTrash records ids of temporary objects with their kind and area name so
 * they can be listed, grouped, moved together or erased. Tool and Trash reach each other through
 * the shared system: Trash erases through Tool's id lookup, and Tool reads Trash's ids and type
 * descriptions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Rcad.Common.Acad;

using RBR = DrasaRex;
using RH = DrasaRex.ERbcrObjectType;
using RBS = DrasaRex.eRbCSObjectType;
using REntity = DrasaRex.ISelrozoRbcrRcadEntity;
using RAcadObj = DrasaRex.ISelrozoAcadObject;
using RAcadEnt = DrasaRex.ISelrozoAcadEntity;

namespace Rcad.Common {
    /// <summary>
    /// Obiekt reprezentujący RCADa (odwołanie do obiektu "Rcad Kernel").
    /// </summary>
    public class RCADSystem {
        #region Private Fields

        /// <summary>
        /// Built from the Rcad and AutoCAD objects in the constructor. Tool uses it for unit
        /// conversion, the user and work units and the screen scale.
        /// </summary>
        private RCADPreferences privPref;
        private RBR.SelrozoRcad privRcad;
        private RBR.SelrozoAutoCAD privAcad;

        /// <summary>
        /// Both services are fetched once in the constructor and kept for the whole life of the
        /// system. Trash uses the SELROZO service to create the editors that erase reinforcement
        /// and steel objects.
        /// </summary>
        private RBR.IRbcrDbEditService privRBCRService;
        private RBR.ISelrozoDbEditService privSELROZOService;

        private RCADTrash privTrash;
        private RCADTool privTool;

        private Rcad.Common.Acad.RCADAcadDraw privAcadDraw;
        private Rcad.Common.Reinforcement.RCADStructure privStructure;

        private RCADDatabaseService privDB;

        #endregion

        //+konstruktor
        public RCADSystem(string _AppID, RBR.SelrozoRcad _Rcad, RBR.SelrozoAutoCAD _Acad) : this(_AppID, _Rcad, _Acad, false) { }

        /// <summary>
        /// Fields are assigned strictly in order. Each helper constructor receives this while the
        /// fields assigned after it are still null, so a helper that read a later property (for
        /// example Database while Trash is being built) would get null. Keep this order when adding
        /// helpers.
        /// </summary>
        public RCADSystem(string _AppID, RBR.SelrozoRcad _Rcad, RBR.SelrozoAutoCAD _Acad, bool bDebug) {
            //sprawdzenie, czy obiekt RCADa jest dostępny
            if (_Rcad == null) throw new Exception(RCADTXT.ERRRcadNull);
            // Both COM objects are checked before anything else runs, so a partly built system is
            // never returned.
            privRcad = _Rcad;

            //sprawdzenie, czy obiekt AutoCADa jest dostępny
            if (_Acad == null) throw new Exception(RCADTXT.ERRAcadNull);
            privAcad = _Acad;
            //sprawdzenie, czy baza danych jest dostępna
            if (_Rcad.IsCurDbRbcr() != 1) throw new Exception(RCADTXT.ERRRcadNull); //aktualna baza danych nie jest bazą RCADa!
            // Reached only when IsCurDbRbcr returns exactly 1; any other value raises the same
            // ERRRcadNull exception as a null Rcad object.
            privSELROZOService = _Rcad.GetDbEditService();
            privRBCRService = _Rcad.GetReinforcementDbEditService();

            if (bDebug) MessageBox.Show("Inicjalizacja rejestrow...");

            if (bDebug) MessageBox.Show("Inicjalizacja konfigow...");

            if (bDebug) MessageBox.Show("Odczyt preferencji RCADa...");
            // Preferences are created before every helper so that unit and scale data exist before
            // any helper is constructed.
            privPref = new RCADPreferences(privRcad, privAcad, bDebug);

            if (bDebug) MessageBox.Show("Inicjalizacja zasobnika...");
            // Trash comes before Tool and the drawing helpers.
            privTrash = new RCADTrash(this);

            //obiekty związane z AutoCADem
            if (bDebug) MessageBox.Show("Inicjalizacja funkcji rysujacych...");
            privAcadDraw = new Rcad.Common.Acad.RCADAcadDraw(this);

            //różne obiekty
            if (bDebug) MessageBox.Show("Inicjalizacja narzedzi...");
            privTool = new RCADTool(this);

            if (bDebug) MessageBox.Show("Inicjalizacja struktur RCADa...");
            privStructure = new Rcad.Common.Reinforcement.RCADStructure(this);

            if (bDebug) MessageBox.Show("Inicjalizacja bazy pretow...");
            privDB = new RCADDatabaseService(this);
        }

        #region Public Properties

        #region RCAD
        public RCADPreferences Pref { get { return privPref; } }
        public RBR.SelrozoRcad ObjRcad { get { return privRcad; } }
        public RBR.SelrozoAutoCAD ObjAcad { get { return privAcad; } }

        /// <summary>
        /// Reads ActiveDocument on every call, so it follows whichever document is active at that
        /// moment rather than the one active at construction.
        /// </summary>
        public RBR.ISelrozoAcadDocument ThisDrawing { get { return privAcad.ActiveDocument; } }
        public RBR.IRbcrDbEditService RBCRService { get { return privRBCRService; } }
        public RBR.ISelrozoDbEditService SELROZOService { get { return privSELROZOService; } }

        public RCADTrash Trash { get { return privTrash; } }
        public RCADTool Tool { get { return privTool; } }
        /// <summary>
        /// Despite its name, Acad returns the drawing helper. The AutoCAD COM object itself is
        /// ObjAcad, and Rcad below returns the reinforcement structure helper, not ObjRcad.
        /// </summary>
        public Rcad.Common.Acad.RCADAcadDraw Acad { get { return privAcadDraw; } }
        public Rcad.Common.Reinforcement.RCADStructure Rcad { get { return privStructure; } }

        public RCADDatabaseService Database { get { return privDB; } }
        #endregion

        #endregion
    }

    /// <summary>
    /// Obiekt zawierający zestaw narzędzi do systemu RCADa.
    /// </summary>
    public class RCADTool {

        #region Private Fields
        RCADSystem privRcad;

        #region updater pozycji
        /// <summary>
        /// Created together with the tool and given the same system object.
        /// </summary>
        internal SelrozoElements.SelrozoElementService engine;
        #endregion

        #endregion

        public RCADTool(RCADSystem _sys) {
            //ustawienie pola głównego
            privRcad = _sys;

            //konstruowanie obiektów narzędziowych
            engine = new SelrozoElements.SelrozoElementService(privRcad);
        }

        /// <summary>
        /// Reads only X and Y from the entity's bounding box; the 2-argument RCADPoint constructor
        /// leaves Z to its default. Returns false for id 0 or when the lookup gives null. An
        /// exception from IdToAcadEnt, such as an object that is not an entity, is not caught here.
        /// </summary>
        private bool AcquireEntityExtents(long _id, out RCADPoint _min, out RCADPoint _max) {
            _min = new RCADPoint();
            _max = new RCADPoint();

            if (_id == 0) return false;

            //uzyskanie encji
            RAcadEnt _ent = privRcad.Tool.IdToAcadEnt(_id);
            if (_ent == null) return false;

            //pobranie obwiedni
            object _lbf = default(object);//left bottom front
            object _rtb = default(object);//right top back
            // The COM call returns the corners as objects, which are cast to double arrays below.
            _ent.GetBoundingBox(out _lbf, out _rtb);
            _min = new RCADPoint(((double[])_lbf)[0], ((double[])_lbf)[1]);
            _max = new RCADPoint(((double[])_rtb)[0], ((double[])_rtb)[1]);

            return true;
        }
        /// <summary>
        /// Starts from infinite bounds and widens them with each resolvable id, skipping ids that
        /// yield no extents. It returns true in every case. If no id resolves, _min stays at
        /// positive infinity and _max at negative infinity.
        /// </summary>
        internal bool TryGetBoundsOfIds(long[] _ids, out RCADPoint _min, out RCADPoint _max) {
            //ustawienie minimum i maksimum
            _min = new RCADPoint(double.PositiveInfinity, double.PositiveInfinity, double.PositiveInfinity);
            _max = new RCADPoint(double.NegativeInfinity, double.NegativeInfinity, double.NegativeInfinity);

            //iterowanie po elementach
            RCADPoint _tmpmax, _tmpmin;
            foreach (long id in _ids) {
                if (AcquireEntityExtents(id, out _tmpmin, out _tmpmax)) {
                    _min = RCADPoint.Min(_min, _tmpmin);
                    _max = RCADPoint.Max(_max, _tmpmax);
                }
            }
            return true;
        }

        #region ZapytanieObwiedni

        //z jednostką użytkownika
        public RCADBoundary Boundary(long _id) { return Boundary(_id, privRcad.Pref.Unit.User); }
        /// <summary>
        /// Extents are measured in the work unit and converted to destUnit. The overload without a
        /// unit converts to the user unit.
        /// </summary>
        public RCADBoundary Boundary(long _id, EUnit destUnit) {
            RCADBoundary _bnd = new RCADBoundary();
            if (AcquireEntityExtents(_id, out _bnd.Min, out _bnd.Max))
                return privRcad.Pref.Convert(_bnd, privRcad.Pref.Unit.Work, destUnit);

            // Reached for id 0 or when the id does not resolve to an entity.
            throw new Exception(RCADTXT.ERR + RCADTXT.ERRCantGetBound);
        }
        public RCADBoundary Boundary(long[] _id) { return Boundary(_id, privRcad.Pref.Unit.User); }
        /// <summary>
        /// TryGetBoundsOfIds always returns true, so this overload always goes through the
        /// conversion branch.
        /// </summary>
        public RCADBoundary Boundary(long[] _id, EUnit destUnit) {
            RCADBoundary _bnd = new RCADBoundary();
            if (TryGetBoundsOfIds(_id, out _bnd.Min, out _bnd.Max))
                return privRcad.Pref.Convert(_bnd, privRcad.Pref.Unit.Work, destUnit);

            throw new Exception(RCADTXT.ERR + RCADTXT.ERRCantGetBound);
        }

        #endregion

        //++ przemieszczanie obiektów
        public void MoveAllObj() {
            // The same group name is reused on every call. privAcadCreateGroup deletes any
            // previous group with this name before recreating it.
            string _groupName = "REVITGROUP";
            //wyłączenie możliwości wybierania obiektu z GROUPĄ w AutoCADzie
            privRcad.ThisDrawing.Application.Preferences.Selection.PickGroup = false;

            //utworzenie grupy, w której znajdą się wszystkie nasze obiekty
            RBR.ISelrozoAcadGroup _gr = privAcadCreateGroup(_groupName);
            // Group creation failed; nothing is moved.
            if (_gr == null) return;

            //ładowanie obiektów do grupy
            ArrayList _trashList = privRcad.Trash.GetIdList();
            // Every id registered in Trash is loaded, whatever its area name.
            ImportObjectsToGroup(_gr, _trashList);

            try {
                // Prints how many ids Trash holds against how many entities made it into the
                // group. Ids that did not resolve make the second number smaller. Printing
                // failures are ignored.
                privExportResultInfo(_trashList.Count, _gr.Count);
            } catch { }

            // Selects the objects through the named group, ends selection with an empty return and
            // supplies 0,0,0 as the base point of the move.
            privRcad.ThisDrawing.SendCommand("_move\r_group\r" + _groupName + "\r\r0,0,0\r");

        }
        /// <summary>
        /// Builds a framed block. For a longest line of 20 characters, the first and last rows
        /// become 22 asterisks, and each inner row gets a "* " prefix.
        /// </summary>
        private void privExportResultInfo(int _trashSize, int _trashMovedSize) {
            int _longestLineLen = 0;
            string[] _outputLines = new string[] {
                "",
                RCADTXT.INFObjNumCaption + ":",
                RCADTXT.INFObjNumCol + _trashSize.ToString(),
                RCADTXT.INFObjNumGroup + _trashMovedSize.ToString(),
                ""
            };
            //szukanie najdłuższego wiersza
            for (int i = 0; i < _outputLines.Length; i++)
                _longestLineLen = Math.Max(_longestLineLen, _outputLines[i].Length);

            _outputLines[0] = new string('*', _longestLineLen + 2);
            _longestLineLen = _outputLines[0].Length;
            _outputLines[_outputLines.Length - 1] = _outputLines[0];

            //dorównywanie wierszy ilością gwiazdek
            for (int i = 1; i < _outputLines.Length - 1; i++)
                _outputLines[i] = "* " + _outputLines[i];

            try {
                // Printing goes through the steel tools object. A null object, or any exception,
                // silently skips the whole printout.
                RBR.IRbCSTools _obj = privRcad.ObjRcad.GetSteelTools();
                if (_obj == null) return;
                privRcad.ObjRcad.GetSteelTools().printString("\r");
                for (int i = 0; i < _outputLines.Length; i++)
                    _obj.printString(_outputLines[i] + "\r");
            } catch { }
        }

        /// <summary>
        /// Looks up an existing group by name, removes all its items and deletes it, then adds a
        /// fresh empty group. If the group does not exist, the lookup throws and the first block is
        /// skipped. Returns null only when Add fails.
        /// </summary>
        private RBR.ISelrozoAcadGroup privAcadCreateGroup(string _name) {
            try {
                //próba wykasowania zawartości grupy
                RBR.ISelrozoAcadGroup _grp = privRcad.ThisDrawing.Groups[(object)_name];
                if ((_grp).Count > 0) {
                    RBR.ISelrozoAcadEntity[] _items = new RBR.ISelrozoAcadEntity[_grp.Count];
                    for (int _counter = _grp.Count - 1; _counter >= 0; _counter--)
                        _items[_counter] = _grp[(object)(_counter + 1)];
                    _grp.RemoveItems((object)_items);
                    _grp.Update();
                }
                _grp.Delete();
            } catch { }
            try {
                //próba dodania grupy
                return privRcad.ThisDrawing.Groups.Add(_name);
            } catch {
                return null;
            }
        }
        /// <summary>
        /// Resolves each non-zero id to an AutoCAD entity and appends all found entities to the
        /// group in one call. Id 0 is skipped.
        /// </summary>
        private void ImportObjectsToGroup(RBR.ISelrozoAcadGroup _acadGroup, ArrayList _trashList) {
            privRcad.ObjRcad.GetDrawingContextMngr();

            long[] _trashArr = new long[_trashList.Count];
            // SortedList keys are boxed longs, so ToArray with typeof(long) produces a long array
            // that can be copied.
            _trashList.ToArray(typeof(long)).CopyTo(_trashArr, 0);
            //utworzenie listy obiektów AutoCADowych
            ArrayList _entities = new ArrayList();
            for (int _ix = 0; _ix < _trashArr.Length; _ix++) {
                long _id = _trashArr[_ix];
                if (0 != _id) {
                    RBR.ISelrozoAcadEntity _entity = null;
                    try {
                        // A lookup that throws is tried once more. If the second attempt also
                        // throws, that id is left out of the group.
                        _entity = privRcad.Tool.IdToAcadEnt(_id);
                    } catch {
                        try {
                            _entity = privRcad.Tool.IdToAcadEnt(_id);
                        } catch { }
                    }
                    if (null != _entity) _entities.Add(_entity);
                }
            }
            // Ids that give a null entity are never added, so the group may hold fewer items than
            // the input list.
            _acadGroup.AppendItems(_entities.ToArray(typeof(RBR.ISelrozoAcadEntity)));
        }
        //-- przemieszczanie obiektów

        //++ konwersja id -> obiekty AutoCADa
        public RBR.ISelrozoAcadObject IdToAcadObj(long id) {
            // Retries ObjectIdToObject after exceptions: up to 11 attempts for a non-zero id, and
            // a single attempt for id 0. It returns null once the attempts are used up. The id is
            // narrowed to int for the COM call.
            RBR.ISelrozoAcadObject _acadObj = null;

            int _safeCounter = 0;
            while (null == _acadObj) {
                try {
                    _acadObj = privRcad.ThisDrawing.ObjectIdToObject((int)id);
                } catch (Exception) {
                    //jeśli nie udało sie uzyskać encji, to nie próbuj za często
                    if (++_safeCounter > 10 || id == 0) return null;
                }
            }
            return _acadObj;
        }
        /// <summary>
        /// The cast of a null result gives null. A non-null object of another kind makes the cast
        /// throw. That exception is rethrown with the type name recorded in Trash, which is empty
        /// for ids not registered there.
        /// </summary>
        public RBR.ISelrozoAcadEntity IdToAcadEnt(long id) {
            RBR.ISelrozoAcadEntity _acadEnt = null;
            try {
                _acadEnt = (RBR.ISelrozoAcadEntity)this.IdToAcadObj(id);
            } catch (Exception e) {
                throw new Exception(RCADTXT.ERR + RCADTXT.ERRCantCreate + " " + privRcad.Trash.DescribeObjectType(id), e);
            }
            return _acadEnt;
        }
        /// <summary>
        /// Same pattern as IdToAcadEnt, but casts to the Rcad entity interface.
        /// </summary>
        public RBR.ISelrozoRbcrRcadEntity IdToRcadEnt(long id) {
            RBR.ISelrozoRbcrRcadEntity _rcadEnt = null;
            try {
                _rcadEnt = (RBR.ISelrozoRbcrRcadEntity)this.IdToAcadObj(id);
            } catch (Exception e) {
                throw new Exception(RCADTXT.ERR + RCADTXT.ERRCantCreate + " " + privRcad.Trash.DescribeObjectType(id), e);
            }
            return _rcadEnt;
        }
        //-- konwersja id -> obiekty AutoCADa

        //++ AutoCAD
        /// <summary>
        /// Przeniesienie do przodu aplikacji RCADa.
        /// </summary>
        public void Activate() {
            // Brings the Rcad window forward, makes it active and gives it focus, in that order.
            privRcad.ObjRcad.GetSynchronizationMngr().SetRcadForegroundWindow();
            privRcad.ObjRcad.GetSynchronizationMngr().SetRcadActiveWindow();
            privRcad.ObjRcad.GetSynchronizationMngr().SetRcadFocus();
        }
        /// <summary>
        /// Powiększenie obrazu do współrzędnych okna.
        /// </summary>
        /// <param name="pLeftBottom">lewy-dolny rogu okna</param>
        /// <param name="pRightTop">prawy-górny rogu okna</param>
        public void ZoomWindow(RCADPoint pLeftBottom, RCADPoint pRightTop) {
            // Both corners are passed through Pref.Convert before reaching AutoCAD.
            privRcad.ThisDrawing.Application.ZoomWindow(privRcad.Pref.Convert(pLeftBottom.ToArray()), privRcad.Pref.Convert(pRightTop.ToArray()));
        }

        /// <summary>
        /// Powiększenie obrazu do rozmiaru wszystkich obiektów na rysunku.
        /// </summary>
        public void ZoomAll() {
            privRcad.ThisDrawing.Application.ZoomExtents();
        }

        /// <summary>
        /// Wykonuje powiększenie wokół obszaru bieżącego eksponatu z promieniem 100mm.
        /// </summary>
        public void ZoomCurrent() {
            //wykonanie powiększenia do eksponatu
            RCADBoundary _boundary = Boundary(privRcad.Trash.GetAllIds());
            // Widens the box by 100 in X and Y on each side. For example, bounds (0,0)-(500,300)
            // become (-100,-100)-(600,400). The unit is whatever Boundary returns by default,
            // which is the user unit.
            RCADPoint _p = new RCADPoint(100, 100, 0);

            this.ZoomWindow(_boundary.Min - _p, _boundary.Max + _p);
        }

        /// <summary>
        /// Ustawia kursor myszy w trybie oczekiwania.
        /// </summary>
        public void MouseWait() { privRcad.ObjRcad.GetSynchronizationMngr().BeginWaitCursor(); }

        /// <summary>
        /// Ustawia kursor myszy w trybie normalnym.
        /// </summary>
        public void MouseArrrow() { privRcad.ObjRcad.GetSynchronizationMngr().EndWaitCursor(); }

        //-- AutoCAD

        public double OnScreenLen(double _len) { return OnScreenLen(_len, privRcad.Pref.Unit.User, privRcad.Pref.Unit.User); }
        public double OnScreenLen(double _len, EUnit _srcUnit, EUnit _destUnit) {
            // The length is scaled by Pref.Scale first and then converted. The 1-argument overload
            // uses the user unit as both source and target, so only the scale changes the value.
            double len = _len * privRcad.Pref.Scale;
            return privRcad.Pref.Convert(len, _srcUnit, _destUnit);
        }

        public void MoveObject(long ID, RCADVector _vec) {
            long[] _ids = new long[1];
            _ids[0] = ID;
            MoveObject(_ids, _vec);
        }
        /// <summary>
        /// Converts both ends of the vector once, then moves every entity by the same displacement.
        /// An exception from Move is swallowed per entity, so one failure does not stop the rest.
        /// An exception from IdToAcadEnt is not caught.
        /// </summary>
        public void MoveObject(long[] ID, RCADVector _vec) {
            //konwersja punktów bieżącą jednostką roboczą
            double[] _a = privRcad.Pref.Convert(_vec.Start.ToArray());
            double[] _b = privRcad.Pref.Convert(_vec.End.ToArray());
            for (int _ix = 0; _ix < ID.Length; _ix++) {
                RBR.ISelrozoAcadEntity _ent = IdToAcadEnt(ID[_ix]);
                if (null != _ent) {
                    try {
                        _ent.Move(_a, _b);
                    } catch (Exception e) {
                        if (e.Message != "") _ent = null;
                    }
                }
            }
        }
        public void RotateObject(long ID, RCADPoint _org, double _alpha) {
            long[] _ids = new long[] { ID };
            RotateObject(_ids, _org, _alpha);
        }
        /// <summary>
        /// Only the origin point is converted; _alpha is passed to Rotate unchanged. Failures
        /// inside Rotate are swallowed per entity, as in MoveObject.
        /// </summary>
        public void RotateObject(long[] ID, RCADPoint _org, double _alpha) {
            //konwersja punktów bieżącą jednostką roboczą
            double[] _a = privRcad.Pref.Convert(_org.ToArray());
            for (int _ix = 0; _ix < ID.Length; _ix++) {
                RBR.ISelrozoAcadEntity _ent = IdToAcadEnt(ID[_ix]);
                if (null != _ent) {
                    try {
                        _ent.Rotate(_a, _alpha);
                    } catch (Exception e) {
                        if (e.Message != "") _ent = null;
                    }
                }
            }
        }

        /// <summary>
        /// list holds indices into ptaBar and is changed in place as well as returned. Bar i
        /// conflicts with a kept bar when their first points are closer in X than 2*_diam[i].
        /// Example: _mid.X = 0, diameter 5, kept bar 0 at X = 3, bar 1 at X = -6. The gap of 9 is
        /// below 10, bar 1 is 6 from the middle against 3, so bar 1 is dropped.
        /// </summary>
        public ArrayList SelectBarsToDraw(ref ArrayList list, RCADPointArray[] ptaBar, RCADPoint _mid, double[] _diam) {

            for (int i = 0; i < ptaBar.Length; i++) {
                bool isok = true;
                // Only the last conflicting position j is remembered, so at most one kept bar is
                // removed for each new bar.
                int remswitch = -1;
                for (int j = 0; j < list.Count; j++) {
                    RCADPointArray bartmp = (RCADPointArray)ptaBar[(int)list[j]];
                    if (Math.Abs(ptaBar[i][0].X - bartmp[0].X) < 2 * _diam[i]) {
                        // Bar i is closer to the middle than the kept bar, so i may replace it;
                        // otherwise i is dropped and the scan stops.
                        if (Math.Abs(_mid.X - ((RCADPointArray)ptaBar[i])[0].X) < Math.Abs(_mid.X - ((RCADPointArray)bartmp)[0].X))
                            remswitch = j;
                        else {
                            remswitch = -1;
                            isok = false;
                            break;
                        }
                    }
                }
                if (remswitch > -1) list.RemoveAt(remswitch);
                if (isok) list.Add(i);
            }
            return list;
        }
        /// <summary>
        /// Does nothing for fewer than 2 points. Otherwise it compares the X of the first segment's
        /// Normal vector with the X offset of _mid from the first point. When their signs are
        /// opposite, the point order is reversed and the two hook values are swapped so that they
        /// stay with their ends.
        /// </summary>
        public void VerifyBarHooks(ref RCADPointArray _bar, RCADPoint _mid, ref int _hook1, ref int _hook2) {
            if (_bar.Count < 2) return;
            //korekta kataczykow względem punktu środkowego
            RCADVector _tmpvec = new RCADVector(_bar[0], _bar[1]).Normal;
            if (_tmpvec.X * (_mid.X - _bar[0].X) < 0) {
                _bar.Reverse();
                //poprawia wartosci dlugosci katczykow
                int _temphook = _hook1;
                _hook1 = _hook2;
                _hook2 = _temphook;
            }
        }

        /// <summary>
        /// Returns, in ascending order, the indices of points not hidden, along direction view, by
        /// any segment between two consecutive points that does not touch the tested point. The
        /// work is done on a copy with Z assigned 0, so the caller's array is not altered.
        /// </summary>
        public ArrayList FindVisiblePointsIndex(RCADPointArray _pta, RCADVector view) {
            RCADPointArray pta2d = new RCADPointArray(_pta);
            pta2d.Z = 0;


            ArrayList _result = new ArrayList();

            for (int i = 0; i < pta2d.Count; ++i) {
                bool _obscured = false;
                // For point i, j walks the pairs (i+j+1, i+j+2) wrapped around the count. With 4
                // points and i = 0, these are segments (1,2) and (2,3). One subtraction of Count
                // is enough because the largest index, 2*Count-2, is below 2*Count.
                for (int j = 0; j < pta2d.Count - 2; ++j) {
                    //other two points
                    int _ix1 = i + j + 1;
                    _ix1 = (_ix1 < pta2d.Count) ? _ix1 : _ix1 - pta2d.Count;
                    RCADPoint p1 = pta2d[_ix1];
                    _ix1++;
                    _ix1 = (_ix1 < pta2d.Count) ? _ix1 : _ix1 - pta2d.Count;
                    RCADPoint p2 = pta2d[_ix1];
                    //check projection
                    RCADVector v12 = new RCADVector(p1, p2);
                    if (v12.Length == 0) continue;
                    // Project may return null, in which case this segment cannot hide the point.
                    RCADPoint p3 = v12.Project(pta2d[i], view);
                    if (null == p3) continue;
                    //check if inside
                    RCADVector v13 = new RCADVector(p1, p3);
                    double tprod = v12.ProductScalar(v13);
                    // The projected point must lie within the segment: not behind p1 (negative dot
                    // product) and not farther from p1 than p2.
                    if (tprod < 0 || v13.Length > v12.Length) continue;

                    //check obscuration
                    RCADVector v3i = new RCADVector(pta2d[i], p3);
                    tprod = view.ProductScalar(v3i);
                    // A positive dot product means the projected point lies ahead of point i along
                    // view. Only a segment at or behind it along view hides the point.
                    if (tprod > 0) continue;

                    //its obscured
                    _obscured = true;
                    break;
                }
                //if not obscured add to result array
                if (!_obscured) _result.Add(i);
            }
            return _result;
        }

        /// <summary>
        /// Each call builds a new profile manager for the shared system.
        /// </summary>
        public void SteelProfilesDialogRun() {
            RCADSteelProfileManager _spmng = new RCADSteelProfileManager(privRcad);
            _spmng.SelectProfiles();
        }
        /// <summary>
        /// currentindex stays 0 when the list is null, the name is empty or no profile has that
        /// name. Otherwise it is the first index whose Name matches exactly.
        /// </summary>
        public void SteelProfilesArrayCreate(string currentname, out List<RCADSteelProfile> profiles, out int currentindex) {
            RCADSteelProfileManager _spmng = new RCADSteelProfileManager(privRcad);
            profiles = _spmng.GetProfiles();
            currentindex = 0;
            if (profiles == null || currentname == "") return;

            for (int i = 0; i < profiles.Count; i++)
                if (profiles[i].Name == currentname) {
                    currentindex = i;
                    break;
                }
        }
    }

    /// <summary>
    /// Obiekt zawierający rejestr elementów tymczasowych.
    /// </summary>
    public class RCADTrash {

        #region Private Fields
        /// <summary>
        /// When false, every add, unregister, erase and erase-all call returns without doing
        /// anything. The read methods below still work.
        /// </summary>
        public bool Enabled;
        /// <summary>
        /// Obiekt systemu RCADa.
        /// </summary>
        RCADSystem privRcad;

        /// <summary>
        /// Zapas encji Rbcr.
        /// </summary>
        GroupMapping.GroupIndex privTrashRbcr;
        /// <summary>
        /// Zapas encji RbCS.
        /// </summary>
        GroupMapping.GroupIndex privTrashRbCS;
        /// <summary>
        /// Zapas encji AutoCADa.
        /// </summary>
        GroupMapping.GroupIndex privTrashAcad;

        /// <summary>
        /// Maps each registered id to its area name. Being a SortedList, it keeps ids in ascending
        /// order, so every id list returned below is sorted. A second Add of the same id throws.
        /// </summary>
        System.Collections.SortedList privList;

        string privDefAreaName;
        #endregion

        /// <summary>
        /// Obiekt przechowujący rejestr elementów tymczasowych.
        /// </summary>
        /// <param name="_sys">Obiekt systemuRCADa.</param>
        internal RCADTrash(RCADSystem _sys) : this(_sys, "DEF_AREA") { }
        /// <summary>
        /// Also used by the 1-argument constructor, which passes "DEF_AREA" as the default area
        /// name. Registration starts enabled.
        /// </summary>
        internal RCADTrash(RCADSystem _sys, string _defAreaName) {
            privRcad = _sys;
            privDefAreaName = _defAreaName;
            Enabled = true;

            privTrashRbcr = new GroupMapping.GroupIndex();
            privTrashRbCS = new GroupMapping.GroupIndex();
            privTrashAcad = new GroupMapping.GroupIndex();
            privList = new SortedList();
        }

        #region Public Properties
        /// <summary>
        /// Nazwa domyślnej strefy przyporządkowania elementów tymczasowych.
        /// </summary>
        internal string DefaultAreaName() { return privDefAreaName; }
        #endregion


        #region przyjmowanie nowych elementów tymczasowych
        /// <summary>
        /// The type mapping is added before the list entry. A duplicate id is therefore already
        /// mapped again when privList.Add throws.
        /// </summary>
        internal void AddAcadObject(string _nam, long _id, EAcadObjectType _type) {
            if (!Enabled) return;
            privTrashAcad.AddMapping((object)_type, _id);
            privList.Add(_id, _nam);
        }
        internal void AddSteelObject(string _nam, long _id, RBS _type) {
            if (!Enabled) return;
            privTrashRbCS.AddMapping((object)_type, _id);
            privList.Add(_id, _nam);
        }
        internal void AddReinforcementObject(string _nam, long _id, RH _type) {
            if (!Enabled) return;
            privTrashRbcr.AddMapping((object)_type, _id);
            privList.Add(_id, _nam);
        }
        #endregion

        /// <summary>
        /// Removes the id from every index without deleting anything in the drawing.
        /// </summary>
        internal void Unregister(long _id) {
            if (!Enabled) return;
            RemoveEntry(_id, false);
        }
        /// <summary>
        /// Each id goes through RemoveAndErase separately, so the Enabled check is repeated for
        /// every element.
        /// </summary>
        internal void RemoveAndEraseAll(long[] _ids) {
            for (int i = 0; i < _ids.Length; i++)
                RemoveAndErase(_ids[i]);
        }
        internal void RemoveAndErase(long _id) {
            if (!Enabled) return;
            RemoveEntry(_id, true);
        }
        /// <summary>
        /// Checks all three indices, so an id present in more than one of them is handled in each.
        /// The type is read with FindKey before RemoveValue because the mapping is needed to pick
        /// the right editor. The list entry is removed last, even when the id was in no index.
        /// </summary>
        internal void RemoveEntry(long _id, bool bErase) {
            //prywatna metoda usuwająca
            if (privTrashAcad.ContainsValue(_id)) {
                if (bErase) privAcadDelete(_id);
                privTrashAcad.RemoveValue(_id);
            }
            if (privTrashRbcr.ContainsValue(_id)) {
                if (bErase) privRbcrDelete(_id, (DrasaRex.ERbcrObjectType)privTrashRbcr.FindKey(_id));
                privTrashRbcr.RemoveValue(_id);
            }
            if (privTrashRbCS.ContainsValue(_id)) {
                if (bErase) privRbCSDelete(_id, (DrasaRex.eRbCSObjectType)privTrashRbCS.FindKey(_id));
                privTrashRbCS.RemoveValue(_id);
            }
            privList.Remove(_id);
        }

        /// <summary>
        /// A null lookup result skips deletion. The index entry is still removed afterwards by
        /// RemoveEntry.
        /// </summary>
        void privAcadDelete(long _id) {
            RAcadEnt _ent = privRcad.Tool.IdToAcadEnt(_id);
            if (_ent == null) return;
            _ent.Delete();
        }
        /// <summary>
        /// Opens a reinforcement editor on the id for writing, erases the object and closes the
        /// editor, then releases the COM wrapper when the editor is a COM object.
        /// </summary>
        void privRbcrDelete(long _id, DrasaRex.ERbcrObjectType _type) {
            DrasaRex.IRbcrDbEditor _editor = privRcad.SELROZOService.CreateReinforcementEditor(_type, DrasaRex.ERbcrEditorType.rbcr_ET_RE);
            if (_editor == null) return;
            _editor.SetId((int)_id);
            _editor.Open(1);//VBGroup.modVariables.DB_OPEN_FOR_WRITE
            _editor.Erase();
            _editor.Close();
            if (System.Runtime.InteropServices.Marshal.IsComObject(_editor)) System.Runtime.InteropServices.Marshal.ReleaseComObject(_editor);
        }
        /// <summary>
        /// Same sequence as privRbcrDelete but for steel objects, without an explicit Open or a COM
        /// release.
        /// </summary>
        void privRbCSDelete(long _id, DrasaRex.eRbCSObjectType _type) {
            DrasaRex.IRbCSDbEditor _editor = privRcad.SELROZOService.CreateSteelEditor(_type, DrasaRex.eRbCSEditorType.RbCS_ET_Basic);
            if (_editor == null) return;
            _editor.SetId((int)_id);
            _editor.Erase();
            _editor.Close();
        }

        internal void EraseAll() {
            if (!Enabled) return;
            // Walks backwards because RemoveEntry shrinks privList, which would shift the later
            // indices if the loop ran forwards.
            for (int i = privList.Count - 1; i >= 0; i--) {
                long _id = (long)privList.GetKey(i);
                RemoveEntry(_id, true);
            }
        }
        /// <summary>
        /// The SortedList indexer gives null for an id that is not registered, so this returns null
        /// instead of throwing.
        /// </summary>
        internal string GetAreaName(long id) { return (string)privList[id]; }
        internal long[] GetAllIds() {
            long[] keys = new long[privList.Count];
            privList.GetKeyList().CopyTo(keys, 0);
            return keys;
        }
        internal System.Collections.ArrayList GetIdList() {
            System.Collections.ArrayList _list = new System.Collections.ArrayList();
            _list.AddRange(privList.Keys);
            return _list;
        }
        internal long[] GetIdArrayOfArea(string _name) { return (long[])FindIdsOfArea(_name).ToArray(typeof(long)); }
        /// <summary>
        /// Compares area names with ordinary string equality and returns matching ids in ascending
        /// order. Ids registered under "DEF_AREA" are found only by that exact name.
        /// </summary>
        internal System.Collections.ArrayList FindIdsOfArea(string _name) {
            System.Collections.ArrayList _list = new System.Collections.ArrayList();
            for (int i = 0; i < privList.Count; i++) {
                long id = (long)privList.GetKey(i);
                string _item = privList[id] as string;
                if (_item == _name) _list.Add(id);
            }
            return _list;
        }

        /// <summary>
        /// Returns the enum name of the id's registered type, checking the AutoCAD, reinforcement
        /// and steel indices in that order. Returns an empty string when the id is in none of them.
        /// </summary>
        internal string DescribeObjectType(long id) {
            if (privTrashAcad.ContainsValue(id)) {
                EAcadObjectType _type = (EAcadObjectType)privTrashAcad.FindKey(id);
                return _type.ToString();
            } else if (privTrashRbcr.ContainsValue(id)) {
                RH _type = (RH)privTrashRbcr.FindKey(id);
                return _type.ToString();
            } else if (privTrashRbCS.ContainsValue(id)) {
                RBS _type = (RBS)privTrashRbCS.FindKey(id);
                return _type.ToString();
            }
            return "";
        }
    }
}
