/*
 * Defines the drawable shapes (ellipse, marker point, line, composite path, filled point, polygon
 * or polyline, rectangle) and DrawLayer, which holds a list of them and draws them in insertion
 * order. Each shape's DrawMe turns its stored coordinates into integer pixels, either through
 * _Settings.GetScreenCoord and GetLength or by flipping Y as ControlHeight minus Y. It then paints
 * with the inherited pen and brush unless the element is virtual. When selection analysis is on,
 * DrawMe also rebuilds the shared _ElemPath, and InMyRange hit-tests a pixel against that path.
 * DrawMe must therefore run before InMyRange gives a current answer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using REX.Common.Engine.Arithmetics;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms;

namespace REX.Common.Engine.Controls
{
    /// <summary>
    /// Klasa rysująca okrąg, elipsa
    /// </summary>
    public class DrawEllipse : DrawElement
    {
        /// <summary>
        /// Centre of the ellipse, not its corner: DrawMe shifts it back by half the width and half
        /// the height to get the bounding box.
        /// </summary>
        private XYdbl _pEllipse;
        /// <summary>
        /// Full width and full height of the ellipse, in world units when _Transform is true and in
        /// pixels otherwise; DrawMe halves them only to find the corner.
        /// </summary>
        private double _pWidth;
        private double _pHeight;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="in_Pen">Atrybuty linii</param>
        /// <param name="in_Brush">Atrybuty wypełnienia</param>
        /// <param name="in_Start">Środek elipzy</param>
        /// <param name="in_Width">Szerokość elipzy</param>
        /// <param name="in_Height">W ysokość elipzy</param>
        /// <param name="in_Settings">Ustawienia komórki</param>
        /// <param name="in_Layer">Warstwa do której należy element</param>
        /// <param name="in_Id">Identyfikator</param>
        /// <param name="in_Transform">Czy transformacje</param>
        /// <param name="in_AnalyzeSelect">Czy można zaznaczać element</param>
        public DrawEllipse(Pen in_Pen,
                            Brush in_Brush,
                            XYdbl in_Start,
                            double in_Width,
                            double in_Height,
                            DrawSettings in_Settings,
                            DrawLayer in_Layer,
                            int in_Id,
                            bool in_Transform,
                            bool in_AnalyzeSelect,
                            int in_shadow, bool in_Virtual)
            : base(in_Pen, in_Brush, in_Settings, in_Layer, in_Id, in_Transform, in_AnalyzeSelect, DrawElementType.elipse, in_Virtual, in_shadow)
        {
            _pEllipse = in_Start;
            _pWidth = in_Width;
            _pHeight = in_Height;
        }

        /// <summary>
        /// Punkt startowy rysowania elipzy (punkt przecięcia się przekątnych elipzy)
        /// </summary>
        public XYdbl PointStart
        {
            set
            {
                _pEllipse = value;
            }
            get
            {
                return _pEllipse;
            }
        }

        /// <summary>
        /// Szerokość elipzy
        /// </summary>
        public double width
        {
            set
            {
                _pWidth = value;
            }
            get
            {
                return _pWidth;
            }
        }

        /// <summary>
        /// Wysokość elipzy
        /// </summary>
        public double height
        {
            set
            {
                _pHeight = value;
            }
            get
            {
                return _pHeight;
            }
        }

        /// <summary>
        /// Metoda rysująca element typu elipza
        /// </summary>
        /// <param name="objGraphics">Grafika na której elipza może zostać narysowana</param>
        public override void DrawMe(Graphics objGraphics)
        {
            // Screen-space top-left corner and size of the bounding box, all integers because the
            // GDI+ calls below take int arguments.
            XYint pickCoord;
            int eWidth;
            int eHeight;
            // With _Transform, both position and size go through _Settings, so they follow its
            // scaling. Without it, the values are truncated pixels and only Y is flipped against
            // ControlHeight, so larger Y values end up nearer the top of the control.
            if (_Transform == true)
            {
                pickCoord = _Settings.GetScreenCoord(this.PointStart);
                eWidth = _Settings.GetLength(this.width);
                eHeight = _Settings.GetLength(this.height);
            }
            else
            {
                pickCoord = new XYint((int)this.PointStart.X, _Settings.ControlHeight - (int)this.PointStart.Y);
                eWidth = (int)this.width;
                eHeight = (int)this.height;
            }

            // Moves from the centre to the top-left corner using integer halves. For example,
            // centre (100,100), width 40 and height 20 gives a box at (80,90) of 40 by 20; an odd
            // width of 41 shifts by 20, not 20.5.
            pickCoord.X -= eWidth / 2;
            pickCoord.Y -= eHeight / 2;

            // When the element is selectable, the ellipse is drawn through _ElemPath so that the
            // same path is kept for InMyRange; otherwise the direct FillEllipse and DrawEllipse
            // calls are used and the path is left untouched.
            if (_AnalyzeSelection == true)
            {
                // Reset clears the figure from the previous call, so the path always reflects the
                // current position and size.
                _ElemPath.Reset();
                _ElemPath.StartFigure();
                _ElemPath.AddEllipse(pickCoord.X, pickCoord.Y, eWidth, eHeight);
                _ElemPath.CloseFigure();

                // Any exception from the GDI+ calls is discarded here, so one failing element does
                // not stop DrawLayer from drawing the elements that follow it.
                try
                {
                    // A virtual element still rebuilds its path above but paints nothing, so it
                    // stays hit-testable while invisible.
                    if (!_Virtual)
                    {
                        // Fill comes before outline so that the pen stroke is painted on top of
                        // the brush and stays visible.
                        if (DrawBrush != null)
                            objGraphics.FillPath(DrawBrush, _ElemPath);
                        if (_DrawPen != null)
                            objGraphics.DrawPath(_DrawPen, _ElemPath);

                    }
                }
                catch { }
            }
            else
            {
                try
                {
                    if (!_Virtual)
                    {
                        if (DrawBrush != null)
                            objGraphics.FillEllipse(DrawBrush, pickCoord.X, pickCoord.Y, eWidth, eHeight);
                        if (_DrawPen != null)
                            objGraphics.DrawEllipse(_DrawPen, pickCoord.X, pickCoord.Y, eWidth, eHeight);
                    }
                }
                catch { }
            }
        }


        /// <summary>
        /// Returns whether the pixel falls on this ellipse, using the path built by the last
        /// DrawMe; with selection analysis off, or before any DrawMe, the answer is false or stale.
        /// </summary>
        public override bool InMyRange(XYint in_Point)
        {
            if (_AnalyzeSelection == true)
            {
                // The interior counts as a hit only when the ellipse has a brush, so an
                // outline-only ellipse is selected only on its border.
                if (DrawBrush != null)
                {
                    if (_ElemPath.IsVisible(new Point(in_Point.X, in_Point.Y)) == true)
                    {
                        return true;
                    }
                }
                if (_DrawPen != null)
                {
                    // The border test uses the drawing pen itself, so the hit band is as wide as
                    // the drawn line, unlike the other shapes here, which test with
                    // GetSelectionPen.
                    if (_ElemPath.IsOutlineVisible(new Point(in_Point.X, in_Point.Y), _DrawPen) == true)
                    {
                        return true;
                    }
                }

            }
            return false;
        }



    }


    /// <summary>
    /// Klasa rysująca punkty wspomagające
    /// </summary>
    public class DrawExtraPoint : DrawElement
    {
        /// <summary>
        /// Position of the marker, its size in pixels and the shape it is drawn as; the size is
        /// never scaled by _Settings, so markers keep a fixed pixel size at any zoom.
        /// </summary>
        private XYdbl _pStart;
        private int _pHeight;
        private DrawExtraPointShape _eShape;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="in_Shape">Kształt punktu wspomagającego</param>
        /// <param name="in_Pen">Atrybut linii</param>
        /// <param name="in_Brush">Atrybut wypełnienia</param>
        /// <param name="in_Start">Punkt w którym znajduje się punkt wspomagający</param>
        /// <param name="in_Height">Wielkość punktu wspomagającego</param>
        /// <param name="in_Settings">Ustawienia komórki</param>
        /// <param name="in_Layer">Warstwa do której należy element</param>
        /// <param name="in_Id">Identyfikator</param>
        /// <param name="in_Transform">Czy transformacje</param>
        /// <param name="in_AnalyzeSelect">Czy można zaznaczać element</param>
        public DrawExtraPoint(DrawExtraPointShape in_Shape,
                            Pen in_Pen,
                            Brush in_Brush,
                            XYdbl in_Start,
                            int in_Height,
                            DrawSettings in_Settings,
                            DrawLayer in_Layer,
                            int in_Id,
                            bool in_Transform,
                            bool in_AnalyzeSelect,
                            int in_shadow, bool in_Virtual)
            : base(in_Pen, in_Brush, in_Settings, in_Layer, in_Id, in_Transform, in_AnalyzeSelect, DrawElementType.point, in_Virtual, in_shadow)
        {
            // Assigned through the property setters, which store into the same fields that DrawMe
            // reads.
            this.PointStart = in_Start;
            this.height = in_Height;

            _eShape = in_Shape;
        }



        /// <summary>
        /// Kształt punktu wspomagającego
        /// </summary>
        public DrawExtraPointShape Shape
        {
            set
            {
                _eShape = value;
            }
            get
            {
                return _eShape;
            }
        }


        /// <summary>
        /// Punkt startowy rysowania punktu wspomagającego
        /// </summary>
        public XYdbl PointStart
        {
            set
            {
                _pStart = value;
            }
            get
            {
                return _pStart;
            }
        }

        /// <summary>
        /// Wysokość punktu wspomagającego
        /// </summary>
        public int height
        {
            set
            {
                _pHeight = value;
            }
            get
            {
                return _pHeight;
            }
        }


        /// <summary>
        /// Metoda rysująca element typu punkt wspomagający
        /// </summary>
        /// <param name="objGraphics">Grafika na której punkt wspomagający może zostać narysowana</param>
        public override void DrawMe(Graphics objGraphics)
        {
            // With _Transform, a marker whose point fails _Settings.CheckInRange is not drawn at
            // all. The early return also skips the hit-test path rebuild at the end, so _ElemPath
            // keeps whatever the previous call put there.
            XYint pickCoord;
            if (_Transform == true)
            {
                pickCoord = _Settings.GetScreenCoord(this.PointStart);
                if (_Settings.CheckInRange(this.PointStart) == false)
                {
                    return;
                }
            }
            else
            {
                // Without _Transform, the stored point is taken as pixels and Y is flipped against
                // ControlHeight.
                pickCoord = new XYint((int)this.PointStart.X, _Settings.ControlHeight - (int)this.PointStart.Y);
            }

            // Keeps the marker centre as a separate object before the shape cases shift pickCoord
            // to a corner; the selection circle at the end is centred on this copy.
            XYint shadowPick = new XYint(pickCoord.X,pickCoord.Y);

            // Each case centres a square box of side height on the screen point. Only circle,
            // rectangle and triangle use the brush; the two crosses are drawn with the pen alone.
            switch (_eShape)
            {
                case DrawExtraPointShape.circle:
                    // Example: centre (50,50) and height 9 gives a circle in the box (46,46,9,9),
                    // because 9/2 is 4 in integer division.
                    pickCoord.X -= this.height / 2;
                    pickCoord.Y -= this.height / 2;
                    try
                    {
                        if (!_Virtual)
                        {
                            if (DrawBrush != null)
                                objGraphics.FillEllipse(DrawBrush, pickCoord.X, pickCoord.Y, this.height, this.height);
                            if (_DrawPen != null)
                                objGraphics.DrawEllipse(_DrawPen, pickCoord.X, pickCoord.Y, this.height, this.height);
                        }
                    }
                    catch { }
                    break;
                case DrawExtraPointShape.rectangle:
                    // Recreated from the same unshifted coordinates, so the selection circle is
                    // still centred on the marker.
                    shadowPick = new XYint(pickCoord.X, pickCoord.Y);
                    pickCoord.X -= this.height / 2;
                    pickCoord.Y -= this.height / 2;

                    try
                    {
                        if (!_Virtual)
                        {
                            if (DrawBrush != null)
                                objGraphics.FillRectangle(DrawBrush, pickCoord.X, pickCoord.Y, this.height, this.height);
                            if (_DrawPen != null)
                                objGraphics.DrawRectangle(_DrawPen, pickCoord.X, pickCoord.Y, this.height, this.height);
                        }
                    }
                    catch { }
                    break;
                case DrawExtraPointShape.triangle:
                    // A new path is built on each call just for painting the triangle; the
                    // hit-test path is rebuilt separately below.
                    GraphicsPath dPath = new GraphicsPath();

                    // Traced for height 12: 12 * sqrt(3) / 2 is about 10.39, which rounds to
                    // bokTrojk = 10. Then 2 * 10 / 3 in integer division gives wysTrojk = 6.
                    int bokTrojk = Convert.ToInt32(this.height * Math.Sqrt(3) / 2);
                    int wysTrojk = Convert.ToInt32((2 * bokTrojk) / 3);

                    Point[] pTr = new Point[3];
                    // The two base corners lie bokTrojk/2 to each side and bokTrojk - wysTrojk
                    // below the centre, and the apex lies wysTrojk above it. For height 12 the
                    // vertices are (X-5,Y+4), (X+5,Y+4) and (X,Y-6).
                    pTr[0] = new Point(pickCoord.X - Convert.ToInt32(bokTrojk / 2), pickCoord.Y + Convert.ToInt32((bokTrojk - wysTrojk)));
                    pTr[1] = new Point(pickCoord.X + Convert.ToInt32(bokTrojk / 2), pickCoord.Y + Convert.ToInt32((bokTrojk - wysTrojk)));
                    pTr[2] = new Point(pickCoord.X, pickCoord.Y - wysTrojk);

                    dPath.AddPolygon(pTr);

                    try
                    {
                        if (!_Virtual)
                        {
                            if (DrawBrush != null)
                                objGraphics.FillPath(DrawBrush, dPath);
                            if (_DrawPen != null)
                                objGraphics.DrawPath(_DrawPen, dPath);
                        }
                    }
                    catch { }
                    break;
                // A plus sign: a vertical and a horizontal stroke, each height pixels long,
                // crossing at the centre; no brush is used.
                case DrawExtraPointShape.regular_cross:
                    Point[] pReg = new Point[4];
                    pReg[0] = new Point(pickCoord.X, pickCoord.Y + Convert.ToInt32(this.height / 2));
                    pReg[1] = new Point(pickCoord.X, pickCoord.Y - Convert.ToInt32(this.height / 2));
                    pReg[2] = new Point(pickCoord.X + Convert.ToInt32(this.height / 2), pickCoord.Y);
                    pReg[3] = new Point(pickCoord.X - Convert.ToInt32(this.height / 2), pickCoord.Y);
                    try
                    {
                        if (!_Virtual && _DrawPen != null)
                        {
                            objGraphics.DrawLine(_DrawPen, pReg[0], pReg[1]);
                            objGraphics.DrawLine(_DrawPen, pReg[2], pReg[3]);
                        }
                    }
                    catch { }
                    break;
                // The four corners of the square box around the centre; the two lines join
                // opposite corners, giving an X-shaped cross.
                case DrawExtraPointShape.turned_cross:
                    Point[] pTurn = new Point[4];
                    pTurn[0] = new Point(pickCoord.X + Convert.ToInt32(this.height / 2), pickCoord.Y + Convert.ToInt32(this.height / 2));
                    pTurn[1] = new Point(pickCoord.X + Convert.ToInt32(this.height / 2), pickCoord.Y - Convert.ToInt32(this.height / 2));
                    pTurn[2] = new Point(pickCoord.X - Convert.ToInt32(this.height / 2), pickCoord.Y + Convert.ToInt32(this.height / 2));
                    pTurn[3] = new Point(pickCoord.X - Convert.ToInt32(this.height / 2), pickCoord.Y - Convert.ToInt32(this.height / 2));
                    try
                    {
                        if (!_Virtual && _DrawPen != null)
                        {
                            // pTurn[1] (right, up) to pTurn[2] (left, down) and pTurn[0] (right,
                            // down) to pTurn[3] (left, up), so each stroke is one diagonal of the
                            // box.
                            objGraphics.DrawLine(_DrawPen, pTurn[1], pTurn[2]);
                            objGraphics.DrawLine(_DrawPen, pTurn[0], pTurn[3]);
                        }
                    }
                    catch { }
                    break;
                // An unknown shape paints nothing, but the selection circle below is still built,
                // so the marker can be selected without being visible.
                default:
                    break;

            }

            // The hit area is always a circle, whatever the drawn shape, which gives even the thin
            // crosses a solid area to click.
            if (_AnalyzeSelection == true)
            {
                _ElemPath.Reset();
                _ElemPath.StartFigure();

                int pHeight;
                // The circle diameter is the larger of the marker size and _ShadowHeight. For
                // example, height 8 with _ShadowHeight 20 gives a 20-pixel circle; _ShadowHeight 5
                // keeps it at 8.
                if (_ShadowHeight < this.height)
                {
                    pHeight = this.height;
                }
                else
                {
                    pHeight = _ShadowHeight;
                }

                // Shifts from the centre to the circle's top-left corner; shadowPick was not moved
                // by the shape cases, so this is the only offset applied to it.
                shadowPick.X -= pHeight / 2;
                shadowPick.Y -= pHeight / 2;
                _ElemPath.AddEllipse(shadowPick.X, shadowPick.Y, pHeight, pHeight);

                _ElemPath.CloseFigure();
            }
        }


        /// <summary>
        /// Only the interior of the selection circle is tested, since that circle is never drawn
        /// with a pen.
        /// </summary>
        public override bool InMyRange(XYint in_Point)
        {
            if (_AnalyzeSelection == true)
            {
                if (_ElemPath.IsVisible(new Point(in_Point.X, in_Point.Y)) == true)
                {
                    return true;
                }
            }
            return false;
        }
    }


    /// <summary>
    /// Klasa rysująca warstwe
    /// </summary>
    public class DrawLayer
    {
        /// <summary>
        /// Elements in the order they were added; DrawMyElems paints in this order, so later
        /// elements cover earlier ones.
        /// </summary>
        List<DrawElement> _cElements;
        string _sName;
        bool _bVisible;
        bool _bAnalyzeSelect;
        /// <summary>
        /// Selected elements, kept separately from _cElements; this class only hands the list out
        /// and never fills it itself.
        /// </summary>
        List<DrawElement> _cSelected;


        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="in_Name">Nazwa warstwy</param>
        /// <param name="in_Visible">Czy widoczna</param>
        /// <param name="in_AnalyzeSelect">Czy można zaznaczać elementy</param>
        public DrawLayer(string in_Name, bool in_Visible, bool in_AnalyzeSelect)
        {
            _bVisible = in_Visible;
            _sName = in_Name;
            _cElements = new List<DrawElement>();
            _bAnalyzeSelect = in_AnalyzeSelect;
            _cSelected = new List<DrawElement>();
        }


        /// <summary>
        /// Lista z elementami warstwy
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<DrawElement> ElementList
        {
            get
            {
                // A read-only wrapper over the live list: callers cannot add or remove through it,
                // but they see later changes made by AddDrawElement, RemoveItem and RemoveAll.
                return _cElements.AsReadOnly();
            }
        }


        /// <summary>
        /// Nazwa warstwy
        /// </summary>
        public string Name
        {
            set
            {
                _sName = value;
            }
            get
            {
                return _sName;
            }
        }


        /// <summary>
        /// Czy warstwa widoczna
        /// </summary>
        public bool Visible
        {
            set
            {
                _bVisible = value;
            }
            get
            {
                return _bVisible;
            }
        }


        /// <summary>
        /// Czy można analizować zaznaczenie
        /// </summary>
        public bool AnalyzeSelection
        {
            set
            {
                _bAnalyzeSelect = value;
            }
            get
            {
                return _bAnalyzeSelect;
            }
        }


        /// <summary>
        /// Lista elementów zaznaczonych
        /// </summary>
        public List<DrawElement> SelectionList
        {
            get
            {
                // Hands out the live list itself, so callers change the selection by editing the
                // returned list directly.
                return _cSelected;
            }
        }


        /// <summary>
        /// Dodanie elementu do warstwy
        /// </summary>
        /// <param name="in_Elem">Element</param>
        public void AddDrawElement(DrawElement in_Elem)
        {
            // No check for duplicates: the same element or the same Id can be added more than
            // once, and null is not rejected here.
            _cElements.Add(in_Elem);
        }

        /// <summary>
        /// Metoda zwracająca dany element
        /// </summary>
        /// <param name="in_Id">Identyfikator szukanego elementu</param>
        /// <returns>Element</returns>
        public DrawElement GetItem(int in_Id)
        {
            // Linear search returning the first element whose Id matches, or null when none does;
            // with duplicate Ids the later ones are never returned.
            foreach (DrawElement elem in _cElements)
            {
                if (elem.Id == in_Id)
                    return elem;
            }


            return null;
        }

        /// <summary>
        /// Usuwanie danego elementu
        /// </summary>
        /// <param name="in_Id">Identyfikator elementu do usunięcia</param>
        public void RemoveItem(int in_Id)
        {
            // Walks backwards so that RemoveAt does not shift elements that have not been checked
            // yet; every element with the matching Id is removed, not just the first.
            for (int i = _cElements.Count - 1; i >= 0; i--)
            {
                if (_cElements[i].Id == in_Id)
                {
                    _cElements.RemoveAt(i);
                }
            }
        }


        /// <summary>
        /// Usunięcie wszystkich elementów
        /// </summary>
        public void RemoveAll()
        {
            // Empties only the element list; _cSelected is not touched, so it can still hold
            // elements that are no longer in the layer.
            _cElements.Clear();
        }


        /// <summary>
        /// Rysowanie wszystkich elementów
        /// </summary>
        /// <param name="in_Graphics">Grafika na której mogą zostać narysowane elementy</param>
        public void DrawMyElems(Graphics in_Graphics)
        {
            // A hidden layer draws nothing, and its elements' DrawMe is not called, so their
            // hit-test paths are not refreshed while the layer is hidden.
            if (_bVisible == false)
                return;

            foreach (DrawElement elem in _cElements)
            {
                elem.DrawMe(in_Graphics);
            }
        }


        /// <summary>
        /// Rysowanie wszystkich elementów
        /// </summary>
        /// <param name="in_Graphics">Grafika na której mogą zostać narysowane elementy</param>
        public void DrawMyElemsSpecial(Graphics in_Graphics)
        {
            // Same loop as DrawMyElems but without the visibility check, so the elements are drawn
            // even when the layer is hidden.
            foreach (DrawElement elem in _cElements)
            {
                elem.DrawMe(in_Graphics);
            }
        }


    }



    /// <summary>
    /// Klasa rysująca linię
    /// </summary>
    public class DrawLine : DrawElement
    {

        /// <summary>
        /// End points in world units when _Transform is true, or pixels with Y measured from the
        /// bottom when it is false.
        /// </summary>
        private XYdbl _pStart;
        private XYdbl _pEnd;


        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="in_Pen">Atrybuty linii</param>
        /// <param name="in_Start">Punkt startowy linii</param>
        /// <param name="in_End">Punkt końcowy linii</param>
        /// <param name="in_Settings">Ustawienia komórki</param>
        /// <param name="in_Layer">Warstwa do której należy element</param>
        /// <param name="in_Id">Identyfikator</param>
        /// <param name="in_Transform">Czy transformacje</param>
        /// <param name="in_AnalyzeSelect">Czy można zaznaczać element</param>
        public DrawLine(Pen in_Pen,
                        XYdbl in_Start,
                        XYdbl in_End,
                        DrawSettings in_Settings,
                        DrawLayer in_Layer,
                        int in_Id,
                        bool in_Transform,
                        bool in_AnalyzeSelect,
                        int in_shadow, bool in_virtual)
            : base(in_Pen, null, in_Settings, in_Layer, in_Id, in_Transform, in_AnalyzeSelect, DrawElementType.line, in_virtual, in_shadow)
        {
            _pStart = in_Start;
            _pEnd = in_End;

        }


        /// <summary>
        /// Punkt startowy rysowania linii
        /// </summary>
        public XYdbl PointStart
        {
            set
            {
                _pStart = value;
            }
            get
            {
                return _pStart;
            }
        }


        /// <summary>
        /// Punkt końcowy rysowania linii
        /// </summary>
        public XYdbl PointEnd
        {
            set
            {
                _pEnd = value;
            }
            get
            {
                return _pEnd;
            }
        }




        /// <summary>
        /// Metoda rysująca element typu linia
        /// </summary>
        /// <param name="objGraphics">Grafika na której linia może zostać narysowana</param>
        public override void DrawMe(Graphics objGraphics)
        {
            XYint pickCoordS, pickCoordE;
            if (_Transform == true)
            {
                pickCoordS = _Settings.GetScreenCoord(_pStart);
                pickCoordE = _Settings.GetScreenCoord(_pEnd);
            }
            else
            {
                pickCoordS = new XYint((int)_pStart.X, _Settings.ControlHeight - (int)_pStart.Y);
                pickCoordE = new XYint((int)_pEnd.X, _Settings.ControlHeight - (int)_pEnd.Y);
            }

            // Extra per-end pixel offsets, applied only when exactly two vectors are present: the
            // first moves the start and the second moves the end. Y is subtracted because screen
            // rows grow downward; for example, an offset of (3,4) moves a point 3 pixels right and
            // 4 pixels up.
            if (_TransformType == true && _TransVectorList.Count == 2)
            {
                pickCoordS.X += _TransVectorList[0].X;
                pickCoordS.Y -= _TransVectorList[0].Y;

                pickCoordE.X += _TransVectorList[1].X;
                pickCoordE.Y -= _TransVectorList[1].Y;
            }

            try
            {
                // The path holds just the open segment; it is used only for the outline test in
                // InMyRange and is never filled.
                if (_AnalyzeSelection == true)
                {
                    _ElemPath.Reset();
                    _ElemPath.StartFigure();
                    _ElemPath.AddLine(pickCoordS.X, pickCoordS.Y, pickCoordE.X, pickCoordE.Y);
                }
                // There is no pen check here, unlike the other shapes; any exception from DrawLine
                // is discarded by the surrounding catch.
                if (!_Virtual)
                    objGraphics.DrawLine(_DrawPen, pickCoordS.X, pickCoordS.Y, pickCoordE.X, pickCoordE.Y);
            }
            catch { }

        }


        public override bool InMyRange(XYint in_Point)
        {
            if (_AnalyzeSelection == true)
            {
                // Hit when the pixel lies within the stroke of GetSelectionPen along the segment,
                // so the clickable band is set by that pen, not by the drawing pen.
                if (_ElemPath.IsOutlineVisible(new Point(in_Point.X, in_Point.Y),
                    GetSelectionPen()) == true)
                {
                    return true;
                }
            }
            return false;
        }



    }


    /// <summary>
    /// Klasa rysująca ścieżkę
    /// </summary>
    public class DrawPath : DrawElement
    {

        /// <summary>
        /// Child lines and arcs that make up the outline; this is the same list ElemList returns,
        /// so changes through either are shared.
        /// </summary>
        public List<DrawElement> _elemLists;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="in_Pen">Atrybuty linii</param>
        /// <param name="in_Brush">Atrybuty wypełnienia</param>
        /// <param name="in_Settings">Ustawienia komórki</param>
        ///<param name="in_Layer">Warstwa do której należy element</param>
        /// <param name="in_Name">Nazwa ścieżki</param>
        /// <param name="in_Id">Identyfikator</param>
        /// <param name="in_Transform">Czy transformacje</param>
        /// <param name="in_AnalyzeSelect">Czy można zaznaczać element</param>
        public DrawPath(Pen in_Pen, Brush in_Brush, DrawSettings in_Settings, DrawLayer in_Layer, string in_Name, int in_Id, bool in_Transform, bool in_AnalyzeSelect, bool in_virtual
            , int in_shadow)
            : base(in_Pen, in_Brush, in_Settings, in_Layer, in_Id, in_Transform, in_AnalyzeSelect, DrawElementType.polygon, in_virtual, in_shadow)
        {
            _elemLists = new List<DrawElement>();


        }

        /// <summary>
        /// Lista elementów należących do ścieżki
        /// </summary>
        public List<DrawElement> ElemList
        {
            get
            {
                return _elemLists;
            }
        }


        /// <summary>
        /// Metoda do dodawania linii do ścieżki (zamiast dodawać bezpośrednio do listy elementów, zapewnia że żadne inne parametry nie będą potrzebne)
        /// </summary>
        /// <param name="in_Pt1">Punkt startowy linii</param>
        /// <param name="in_Pt2">Punkt końcowy linii</param>
        public void AddLine(XYdbl in_Pt1, XYdbl in_Pt2)
        {
            // The child line copies this path's pen, settings, layer, transform, selection and
            // virtual flags, and gets Id 0. It is used only as a geometry holder, since DrawMe
            // reads its points and never calls its DrawMe.
            DrawLine _dLine = new DrawLine(this._DrawPen,
                                           in_Pt1,
                                           in_Pt2,
                                           this._Settings,
                                           this._Layer,
                                           0,
                                           this._Transform,
                                           this._AnalyzeSelection,
                this._ShadowHeight, this._Virtual);

            this._elemLists.Add((DrawElement)_dLine);
        }


        /// <summary>
        /// Metoda do dodawania łuków do ścieżki (zamiast dodawać bezpośrednio do listy elementów, zapewnia że żadne inne parametry nie będą potrzebne)
        /// </summary>
        /// <param name="in_Pt">Punkt przecięcia przekątnych"prostokąta" okrężającego łuk</param>
        /// <param name="in_Width">Szerokość "prostokąta" okrężającego łuk</param>
        /// <param name="in_Height">Wysokość "prostokąta" okrężającego łuk</param>
        /// <param name="in_AngleStart">Kąt startowy łuku w radianach</param>
        /// <param name="in_AngleSweep">Różnica pomiędzy kątem początku a końca łuku</param>
        public void AddArc(XYdbl in_Pt, double in_Width, double in_Height, double in_AngleStart, double in_AngleSweep)
        {
            // The child arc takes this path's pen and flags with Id 0 and a false flag for the
            // seventh argument. As with lines, DrawMe reads only its centre, size and angles.
            DrawArc _dArc = new DrawArc(this._DrawPen,
                                        in_Pt,
                                        in_Width,
                                        in_Height,
                                        in_AngleStart,
                                        in_AngleSweep,
                                        false,
                                        this._Settings,
                                        this._Layer, 0,
                                        this._AnalyzeSelection,
                                        this._Transform,
                                        this._Virtual,
                                        this._ShadowHeight
                                       );
            this._elemLists.Add((DrawElement)_dArc);
        }


        /// <summary>
        /// Metoda dokonujaca rysowania elementu w ścieżce
        /// </summary>
        /// <param name="objGraphics">Grafika na której mogą zostać narysowane elementy</param>
        public override void DrawMe(Graphics objGraphics)
        {
            // Builds one figure from all children in list order. GDI+ joins each new line or arc
            // to the end of the previous segment inside the same figure, so the children do not
            // need matching end points.
            _ElemPath.Reset();
            _ElemPath.StartFigure();
            XYint pickCoordS, pickCoordE;
            int width, height;
            foreach (DrawElement elem in _elemLists)
            {
                // Only line and arc children add to the figure; a child of any other type is
                // skipped without error.
                switch (elem.Type)
                {
                    case DrawElementType.line:
                        DrawLine lne = elem as DrawLine;
                        // The choice between world and pixel coordinates comes from this path's
                        // _Transform flag, not from the child's own flag.
                        if (_Transform == true)
                        {
                            pickCoordS = _Settings.GetScreenCoord(lne.PointStart);
                            pickCoordE = _Settings.GetScreenCoord(lne.PointEnd);
                        }
                        else
                        {
                            pickCoordS = new XYint((int)lne.PointStart.X, _Settings.ControlHeight - (int)lne.PointStart.Y);
                            pickCoordE = new XYint((int)lne.PointEnd.X, _Settings.ControlHeight - (int)lne.PointEnd.Y);
                        }
                        _ElemPath.AddLine(pickCoordS.X,
                                        pickCoordS.Y,
                                        pickCoordE.X,
                                        pickCoordE.Y);
                        break;
                    case DrawElementType.arc:

                        DrawArc arc = elem as DrawArc;

                        if (_Transform == true)
                        {
                            pickCoordS = _Settings.GetScreenCoord(arc.PointStart);
                            // Width and height are doubled before use as the bounding box, so
                            // arc.width and arc.height act as half-sizes around the centre. For
                            // example, arc.width 10 at scale 1 gives a 20-pixel-wide box.
                            width = 2 * _Settings.GetLength(arc.width);
                            height = 2 * _Settings.GetLength(arc.height);
                        }
                        else
                        {
                            pickCoordS = new XYint((int)arc.PointStart.X, _Settings.ControlHeight - (int)arc.PointStart.Y);
                            width = 2 * (int)arc.width;
                            height = 2 * (int)arc.height;
                        }

                        // Moves from the arc centre to the top-left corner of its bounding box, as
                        // AddArc expects.
                        pickCoordS.X = pickCoordS.X - width / 2;
                        pickCoordS.Y = pickCoordS.Y - height / 2;
                        // Radians are turned into degrees and negated. GDI+ measures angles
                        // clockwise on a screen whose Y grows downward, so a start of pi/2 becomes
                        // -90 degrees and still points up on screen.
                        _ElemPath.AddArc(pickCoordS.X, pickCoordS.Y, width, height,
                                        (float)(-arc.AngleStart * 180 / Math.PI),
                                        (float)(-arc.AngleSweep * 180 / Math.PI));
                        break;
                }
            }

            // Closing the figure adds a straight segment from the last point back to the first, so
            // the fill covers a closed area even if the children end elsewhere.
            _ElemPath.CloseFigure();

            try
            {
                if (!_Virtual)
                {
                    if (DrawBrush != null)
                        objGraphics.FillPath(DrawBrush, _ElemPath);
                    if (_DrawPen != null)
                        objGraphics.DrawPath(_DrawPen, _ElemPath);
                }
            }
            catch { }
        }


        /// <summary>
        /// Uses the path built by the last DrawMe. The interior counts only when there is a brush,
        /// and the outline is tested with GetSelectionPen only when there is a drawing pen.
        /// </summary>
        public override bool InMyRange(XYint in_Point)
        {
            if (_AnalyzeSelection == true)
            {
                if (DrawBrush != null)
                {
                    if (_ElemPath.IsVisible(new Point(in_Point.X, in_Point.Y)) == true)
                    {
                        return true;
                    }
                }
                if (_DrawPen != null)
                {
                    if (_ElemPath.IsOutlineVisible(new Point(in_Point.X, in_Point.Y),
                        GetSelectionPen()) == true)
                    {
                        return true;
                    }
                }

            }
            return false;
        }


    }


    /// <summary>
    /// Klasa rysująca punkt
    /// </summary>
    public class DrawPoint : DrawElement
    {
        /// <summary>
        /// Position of the dot and its diameter in pixels; the diameter is never scaled by
        /// _Settings.
        /// </summary>
        private XYdbl _pStart;
        private int _pHeight;


        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="in_Brush">Atrybut wypełnienia</param>
        /// <param name="in_Start">Punkt w którym znajduje się punkt</param>
        /// <param name="in_Height">Wielkość punktu</param>
        /// <param name="in_Settings">Ustawienia komórki</param>
        /// <param name="in_Layer">Warstwa do której należy element</param>
        /// <param name="in_Id">Identyfikator</param>
        /// <param name="in_Transform">Czy transformacje</param>
        /// <param name="in_AnalyzeSelect">Czy można zaznaczać element</param>
        public DrawPoint(Brush in_Brush,
                        XYdbl in_Start,
                        int in_Height,
                        DrawSettings in_Settings,
                        DrawLayer in_Layer,
                        int in_Id,
                        bool in_Transform,
                        bool in_AnalyzeSelect,
                        bool in_virtual,
                        int in_shadow)
            : base(null, in_Brush, in_Settings, in_Layer, in_Id, in_Transform, in_AnalyzeSelect, DrawElementType.point, 
            in_virtual, in_shadow)
        {
            _pStart = in_Start;
            _pHeight = in_Height;
        }


        /// <summary>
        /// Punkt startowy rysowania punktu
        /// </summary>
        public XYdbl PointStart
        {
            set
            {
                _pStart = value;
            }
            get
            {
                return _pStart;
            }
        }

        /// <summary>
        /// Wysokość punktu
        /// </summary>
        public int height
        {
            set
            {
                _pHeight = value;
            }
            get
            {
                return _pHeight;
            }
        }


        /// <summary>
        /// Metoda rysująca element typu punkt
        /// </summary>
        /// <param name="objGraphics">Grafika na której punkt może zostać narysowany</param>
        public override void DrawMe(Graphics objGraphics)
        {
            XYint pickCoord;

            // With _Transform, a point failing CheckInRange returns before both painting and the
            // rebuild of the hit-test path.
            if (_Transform == true)
            {
                pickCoord = _Settings.GetScreenCoord(this.PointStart);
                if (_Settings.CheckInRange(this.PointStart) == false)
                {
                    return;
                }
            }
            else
            {
                pickCoord = new XYint((int)this.PointStart.X, _Settings.ControlHeight - (int)this.PointStart.Y);
            }

            // Keeps the centre before pickCoord is moved to the corner of the painted circle,
            // because the selection circle may have a different diameter and needs its own corner.
            XYint pickShadow = new XYint(pickCoord.X,pickCoord.Y);
            pickCoord.X -= _pHeight / 2;
            pickCoord.Y -= _pHeight / 2;


            // A single pixel offset, used only when exactly one vector is present, with Y
            // subtracted because screen rows grow downward.
            if (_TransformType == true && _TransVectorList.Count == 1)
            {
                pickCoord.X += _TransVectorList[0].X;
                pickCoord.Y -= _TransVectorList[0].Y;
            }

            try
            {
                if (!_Virtual)
                {
                    // The dot is a filled circle only; no outline is drawn, as the base class is
                    // given a null pen.
                    objGraphics.FillEllipse(DrawBrush, pickCoord.X, pickCoord.Y, _pHeight, _pHeight);
                }

                if (_AnalyzeSelection == true)
                {
                    _ElemPath.Reset();
                    _ElemPath.StartFigure();
                    int pHeight;
                    // A positive _ShadowHeight sets the selection diameter; zero or a negative
                    // value falls back to the dot size. For example, _pHeight 6 with _ShadowHeight
                    // 16 gives a 16-pixel clickable circle around a 6-pixel dot.
                    if (_ShadowHeight <= 0)
                    {
                        pHeight = _pHeight;
                    }
                    else
                    {
                        pHeight = _ShadowHeight;
                    }

                    pickShadow.X -= pHeight / 2;
                    pickShadow.Y -= pHeight / 2;

                    // The same offset as the painted dot is applied, so the clickable circle stays
                    // centred on where the dot actually appears.
                    if (_TransformType == true && _TransVectorList.Count == 1)
                    {
                        pickShadow.X += _TransVectorList[0].X;
                        pickShadow.Y -= _TransVectorList[0].Y;
                    }
                    _ElemPath.AddEllipse(pickShadow.X, pickShadow.Y, pHeight, pHeight);

                    _ElemPath.CloseFigure();
                }
            }
            catch { }
        }


        /// <summary>
        /// Only the interior of the selection circle is tested.
        /// </summary>
        public override bool InMyRange(XYint in_Point)
        {
            if (_AnalyzeSelection == true)
            {
                if (_ElemPath.IsVisible(new Point(in_Point.X, in_Point.Y)) == true)
                {
                    return true;
                }
            }
            return false;
        }
    }


    /// <summary>
    /// Klasa rysująca wielokąt
    /// </summary>
    public class DrawPolygon : DrawElement
    {
        /// <summary>
        /// Vertices in drawing order and whether the shape is closed (polygon) or left open
        /// (polyline); both are public fields as well as properties.
        /// </summary>
        public List<XYdbl> _PointTab;
        public bool _Closed;

        /// <summary>
        /// Konstruktor dla klasy rysującej wielokąt (również linia łamana)
        /// </summary>
        /// <param name="in_Pen">Atrybuty linii</param>
        /// <param name="in_Brush">Atrybuty wypełnienia</param>
        /// <param name="in_PointTab">Lista punktów określająca wielokąt</param>
        /// <param name="in_Settings">Ustawienia komórki</param>
        /// <param name="in_Layer">Warstwa do której należy element</param>
        /// <param name="in_Id">Identyfikator</param>
        /// <param name="in_Transform">Czy transformować</param>
        /// <param name="in_AnalyzeSelect">Czy można zaznaczać</param>
        public DrawPolygon(Pen in_Pen,
                           Brush in_Brush,
                           List<XYdbl> in_PointTab,
                           DrawSettings in_Settings,
                           DrawLayer in_Layer,
                           bool in_Close,
                           int in_Id,
                           bool in_Transform,
                           bool in_AnalyzeSelect,
                           bool in_virtual,
                           int in_shadow)
            : base (in_Pen, in_Brush, in_Settings, in_Layer, in_Id, in_Transform, in_AnalyzeSelect, DrawElementType.polygon, in_virtual, in_shadow)
        {
            // Stores the caller's list itself, so later changes the caller makes to that list show
            // up on the next DrawMe.
            _PointTab = in_PointTab;
            _Closed = in_Close;

        }


        /// <summary>
        /// Punkty definiujące wielokąt
        /// </summary>
        public List<XYdbl> PointTab
        {
            set
            {
                _PointTab = value;
            }
            get
            {
                return _PointTab;
            }
        }


        /// <summary>
        /// True jeżeli zamknięty, false jeżeli linia łamana
        /// </summary>
        public bool Closed
        {
            set
            {
                _Closed = value;
            }
            get
            {
                return _Closed;
            }
        }



        /// <summary>
        /// Metoda rysująca element
        /// </summary>
        /// <param name="objGraphics">Grafika na której mogą zostać narysowane elementy</param>
        public override void DrawMe(Graphics objGraphics)
        {
            Point[] _Points = new Point[_PointTab.Count];

            // Fewer than three vertices draws nothing and leaves _ElemPath as it was, which also
            // means a two-point open polyline is never drawn here.
            if (_PointTab.Count < 3)
                return;

            // Every vertex is converted the same way, into the array used for both painting and
            // the path.
            for (int j = 0; j < _PointTab.Count; j++)
            {
                XYint pickCoord;
                if (_Transform == true)
                {
                    pickCoord = _Settings.GetScreenCoord(_PointTab[j]);
                }
                else
                {
                    pickCoord = new XYint((int)_PointTab[j].X, _Settings.ControlHeight - (int)_PointTab[j].Y);
                }

                _Points[j] = new Point(pickCoord.X, pickCoord.Y);
            }

            // Per-vertex pixel offsets, applied only when there is exactly one vector per vertex;
            // with any other count, none are applied.
            if (_TransformType == true && _PointTab.Count == _TransVectorList.Count)
            {
                for (int j = 0; j < _PointTab.Count; j++)
                {
                    _Points[j].X += _TransVectorList[j].X;
                    _Points[j].Y -= _TransVectorList[j].Y;
                }
            }

            // The path is rebuilt when it is needed for hit-testing, or when the shape is open,
            // because open shapes are painted through this path below.
            if (_AnalyzeSelection == true || _Closed == false)
            {
                _ElemPath.Reset();
                _ElemPath.StartFigure();

                // Closed shapes get a polygon figure, which CloseFigure then seals; open shapes
                // get connected lines that stay unsealed, so no segment joins the last vertex back
                // to the first.
                if (_Closed==true)
                    _ElemPath.AddPolygon(_Points);
                else
                    _ElemPath.AddLines(_Points);
                
                if (_Closed == true)
                    _ElemPath.CloseFigure();
            }
            try
            {
                if (!_Virtual)
                {
                    // FillPolygon always treats the vertices as a closed area, so an open polyline
                    // with a brush is still filled as if closed.
                    if (DrawBrush != null)
                        objGraphics.FillPolygon(DrawBrush, _Points);
                    // Closed shapes are stroked straight from the points; open shapes are stroked
                    // through _ElemPath, which is why the path is rebuilt for them even when
                    // selection is off.
                    if (_DrawPen != null)
                        if(_Closed==true)
                            objGraphics.DrawPolygon(_DrawPen, _Points);
                        else
                            objGraphics.DrawPath(_DrawPen, _ElemPath);

                }
            }
            catch { }
        }



        /// <summary>
        /// Uses the path from the last DrawMe: the interior counts only with a brush, and the
        /// outline is tested with GetSelectionPen only when a drawing pen exists.
        /// </summary>
        public override bool InMyRange(XYint in_Point)
        {
            if (_AnalyzeSelection == true)
            {
                if (DrawBrush != null)
                {
                    if (_ElemPath.IsVisible(new Point(in_Point.X, in_Point.Y)) == true)
                    {
                        return true;
                    }
                }
                if (_DrawPen != null)
                {
                    if (_ElemPath.IsOutlineVisible(new Point(in_Point.X, in_Point.Y),
                        GetSelectionPen()) == true)
                    {
                        return true;
                    }
                }

            }
            return false;
        }
    }


    /// <summary>
    /// Klasa rysująca prostokąt
    /// </summary>
    public class DrawRectangle : DrawElement
    {
        /// <summary>
        /// Lower-left corner of the rectangle plus its width and height, in world units with
        /// _Transform or pixels without it.
        /// </summary>
        private XYdbl _pRect;
        private double _pWidth;
        private double _pHeight;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="in_Pen">Atrybuty linii</param>
        /// <param name="in_Brush">Atrybuty wypełnienia</param>
        /// <param name="in_Start">Punkt startowy prostokąta (lewy-dolny róg)</param>
        /// <param name="in_Width">Szerokość prostokąta</param>
        /// <param name="in_Height">Wysokość prostokąta</param>
        /// <param name="in_Settings">Ustawienia komórki</param>
        /// <param name="in_Layer">Warstwa do której należy element</param>
        /// <param name="in_Id">Identyfikator</param>
        /// <param name="in_Transform">Czy transformacje</param>
        /// <param name="in_AnalyzeSelect">Czy można zaznaczać element</param>
        public DrawRectangle(Pen in_Pen,
                            Brush in_Brush,
                            XYdbl in_Start,
                            double in_Width,
                            double in_Height,
                            DrawSettings in_Settings,
                            DrawLayer in_Layer,
                            int in_Id,
                            bool in_Transform,
                            bool in_AnalyzeSelect,
                            int in_shadow, bool in_Virtual)
            : base(in_Pen, in_Brush, in_Settings, in_Layer, in_Id, in_Transform, in_AnalyzeSelect, DrawElementType.Rect, in_Virtual, in_shadow)
        {
            _pRect = in_Start;
            _pWidth = in_Width;
            _pHeight = in_Height;
        }

        /// <summary>
        /// Punkt startowy rysowania prostokąta (lewy-dolny róg)
        /// </summary>
        public XYdbl PointStart
        {
            set
            {
                _pRect = value;
            }
            get
            {
                return _pRect;
            }
        }


        /// <summary>
        /// Szerokość prostokąta
        /// </summary>
        public double width
        {
            set
            {
                _pWidth = value;
            }
            get
            {
                return _pWidth;
            }
        }


        /// <summary>
        /// Wysokość prostokąta
        /// </summary>
        public double height
        {
            set
            {
                _pHeight = value;
            }
            get
            {
                return _pHeight;
            }
        }


        /// <summary>
        /// Metoda rysująca element typu Prostokąt
        /// </summary>
        /// <param name="objGraphics">Grafika na której prostokąt może zostać narysowana</param>
        public override void DrawMe(Graphics objGraphics)
        {
            XYint pickCoord;
            int pWidth;
            int pHeight;

            if (_Transform == true)
            {
                // The stored corner is the lower-left one; subtracting the screen height moves it
                // up to the top-left corner GDI+ expects. For example, with ControlHeight 400 and
                // no transform, a start of (10,50) and height 30 gives a screen row of 350 and a
                // top of 320, so the box is (10,320,width,30).
                pickCoord = _Settings.GetScreenCoord(this.PointStart);
                pWidth = _Settings.GetLength(this.width);
                pHeight = _Settings.GetLength(this.height);
                pickCoord.Y = pickCoord.Y - pHeight;
            }
            else
            {
                pickCoord = new XYint((int)this.PointStart.X, _Settings.ControlHeight - (int)this.PointStart.Y);
                pWidth = (int)this.width;
                pHeight = (int)this.height;
                pickCoord.Y = pickCoord.Y - pHeight;

            }

            // As with the ellipse, the rectangle goes through _ElemPath when selectable so the
            // same path is kept for InMyRange; otherwise it is drawn directly and the path is left
            // untouched.
            if (_AnalyzeSelection == true)
            {
                _ElemPath.Reset();
                _ElemPath.StartFigure();
                Rectangle myrec = new Rectangle(pickCoord.X, pickCoord.Y, pWidth, pHeight);
                _ElemPath.AddRectangle(myrec);
                _ElemPath.CloseFigure();


                // Exceptions from painting are discarded, so a failed draw does not stop the rest
                // of the layer.
                try
                {
                    if (!_Virtual)
                    {
                        if (_DrawBrush != null)
                            objGraphics.FillPath(_DrawBrush, _ElemPath);
                        if (_DrawPen != null)
                            objGraphics.DrawPath(_DrawPen, _ElemPath);

                    }
                }
                catch { }
            }
            else
            {
                try
                {
                    if (!_Virtual)
                    {
                        if (_DrawBrush != null)
                            objGraphics.FillRectangle(_DrawBrush, pickCoord.X, pickCoord.Y, pWidth, pHeight);
                        if (_DrawPen != null)
                            objGraphics.DrawRectangle(_DrawPen, pickCoord.X, pickCoord.Y, pWidth, pHeight);
                    }
                }
                catch { }
            }
        }


        /// <summary>
        /// Interior hits need a brush, and border hits use GetSelectionPen when a drawing pen
        /// exists; both rely on the path from the last DrawMe.
        /// </summary>
        public override bool InMyRange(XYint in_Point)
        {
            if (_AnalyzeSelection == true)
            {
                if (_DrawBrush != null)
                {
                    if (_ElemPath.IsVisible(new Point(in_Point.X, in_Point.Y)) == true)
                    {
                        return true;
                    }
                }
                if (_DrawPen != null)
                {
                    if (_ElemPath.IsOutlineVisible(new Point(in_Point.X, in_Point.Y),
                        GetSelectionPen()) == true)
                    {
                        return true;
                    }
                }

            }
            return false;
        }


    }


}
