/*
 * Holds the view state of a 2D drawing control and converts between real model coordinates and
 * screen pixels. The real extent (_width, _height) is mapped onto the control's pixel size with a
 * single scale taken from the widths, multiplied by _Zoom and offset by _ZoomOrigin, the real
 * point shown at the bottom-left pixel; screen Y is flipped because pixels grow downward. Pan and
 * zoom methods change _Zoom and _ZoomOrigin. SetGridSpacement and the two GetGridStart methods
 * derive a grid step and start point from them and leave _Mark, which DrawGridText reads to thin
 * out labels. SetNewControlSize keeps the pixel-per-unit scale, so a resize shows more or less of
 * the model instead of stretching it.
 */
using System;
using System.Drawing;

namespace REX.Common.Engine.Controls
{
    /// <summary>
    /// Only for programmers modification
    /// Klasa danych dla REXDrawingControl2D
    /// </summary>
    /// <remarks>
    /// Belonging to Graphic Library for Method
    /// </remarks>
    public class DrawSettings
    {
        /// <summary>
        /// Not set by the constructor; SetZoomOrigin(x, y, zoom) copies its components into
        /// _ZoomOrigin when the zoom drops to 1 or below.
        /// </summary>
        private XYdbl _RangeOrigin; // początek układu współrzędnych
        /// <summary>
        /// Together with _ControlWidth this gives the base scale in pixels per real unit that every
        /// conversion uses for both axes.
        /// </summary>
        private double _width; // szerokość obszaru dła całego REXDrawingControl wsp. rzeczywiste
        private double _height; // wysokość obszaru dła całego REXDrawingControl wsp. rzeczywiste
        /// <summary>
        /// Starts at the double default 0 until assigned; SetGridSpacement treats 0 as a special
        /// case and falls back to a spacing of 1.
        /// </summary>
        private double _Zoom; // określa powiększenie REXDrawingControl
        private XYdbl _ZoomOrigin; // punkt startu w zakresie powiększonej całości
        private int _ControlWidth; // szerokość kontrolki
        private int _ControlHeight; // wysokość kontrolki
        private int _GridPointSize; // wielkość kratki 
        /// <summary>
        /// Current grid step in real units, written by SetGridSpacement and replaced by the rounded
        /// 1-2-5 step in the GetGridStart methods.
        /// </summary>
        private double _GridSpacement;
        /// <summary>
        /// Number of grid intervals wanted across the visible real width; 0 makes SetGridSpacement
        /// fall back to a step of 1.
        /// </summary>
        private double _GridSpacementCount;
        /// <summary>
        /// Pixel length used by DrawGridText as a margin: labels closer than twice this value to an
        /// edge are not drawn.
        /// </summary>
        private int _axisGridLength;
        private int _GridDescriptRepeat;
        private Font _GridFont; // Typ czcionki siatki
        private Brush _GridBrush; // Pędzel zapisu siatki
        private UnitParser _UnitMenager; //Menadżer jednostek
        /// <summary>
        /// Difference between the raw leading digit of the spacing and the 1, 2 or 5 it was rounded
        /// to; DrawGridText uses it to choose how many labels to skip.
        /// </summary>
        private double _Mark;
        /// <summary>
        /// Replaced with a new object each time a GetGridStart method completes, so it holds the
        /// last computed grid start.
        /// </summary>
        private XYdbl _GridStartPoint;
        /// <summary>
        /// Used by SetZoomOriginCenter to trigger RedrawGrid after a zoom, and by
        /// DrawStaticDescription as the control for measuring text.
        /// </summary>
        private REXDrawingControl2D _DrawControl;

        /// <summary>
        /// Konstruktor klasy
        /// </summary>
        /// <param name="in_Width"></param>
        /// <param name="in_Height"></param>
        /// <param name="in_DCont"></param>
        public DrawSettings(int in_Width, int in_Height, REXDrawingControl2D in_DCont)
        {
            _ControlWidth = in_Width;
            _ControlHeight = in_Height;
            _DrawControl = in_DCont;
            _GridStartPoint = new XYdbl();
        }
        /// <summary>
        /// Zwraca lub ustawia początek obszaru obszaru rysowania
        /// </summary>
		public XYdbl RangeOrigin
        {
            get
            {
                return _RangeOrigin;
            }
            set
            {
                _RangeOrigin = value;
            }
        }
        /// <summary>
        /// Zwraca lub ustawia szerokość obszaru rysowania
        /// </summary>
        public double width
        {
            get
            {
                return _width;
            }
            set
            {
                _width = value;
            }
        }
        /// <summary>
        /// Zawraca lub ustawia wysoskość obszaru rysowania 
        /// </summary>
        public double height
        {
            get
            {
                return _height;
            }
            set
            {
                _height = value;
            }
        }
        /// <summary>
        /// Zwraca lub ustala aktualną wartość powiększenia
        /// </summary>
        public double Zoom
        {
            get
            {
                return _Zoom;
            }
            set
            {
                _Zoom = value;
            }
        }
        /// <summary>
        /// Zwraca lub ustawia aktualny środek układu współrzędnych
        /// </summary>
        public XYdbl ZoomOrigin
        {
            get
            {
                return _ZoomOrigin;
            }
            set
            {
                _ZoomOrigin = value;
            } 
        }
        /// <summary>
        /// Zwraca lub ustawia szerokość kontrolki
        /// </summary>
        public int ControlWidth
        {
            get
            {
                return _ControlWidth;
            }
            set
            {
                _ControlWidth = value;
            }
        }
        /// <summary>
        /// Zawraca lub ustawia wysokość kontrolki
        /// </summary>
        public int ControlHeight
        {
            get
            {
                return _ControlHeight;
            }
            set
            {
                _ControlHeight = value;
            }
        }
        /// <summary>
        /// Zwraca lub ustawia wielkość kratki
        /// </summary>
        public int GridPointSize
        {
            get
            {
                return _GridPointSize;
            }
            set
            {
                _GridPointSize = value;
            }
        }
        /// <summary>
        /// Zwraca lub ustawia odstęp siatki
        /// </summary>
        public double GridSpacement
        {
            get
            {
                return _GridSpacement;
            }
            set
            {
                _GridSpacement = value;
            }
        }
        /// <summary>
        /// Zwraca lub ustawia liczbę odstępów siatki
        /// </summary>
        public double GridSpacementCount
        {
            get
            {
                return _GridSpacementCount;
            }
            set
            {
                _GridSpacementCount = value;
            }
        }
        /// <summary>
        /// Zwraca lub ustawia długość znacznika osi siatki
        /// </summary>
        public int axisGridLength
        {
            get
            {
                return _axisGridLength;
            }
            set
            {
                _axisGridLength = value;
            }
        }
        /// <summary>
        /// Zwraca lub ustawia powtarzanie opisu siatki
        /// </summary>
        public int GridDescriptRepeat
        {
            get
            {
                return _GridDescriptRepeat;
            }
            set
            {
                _GridDescriptRepeat = value;
            }
        }
        /// <summary>
        /// Zwraca lub ustawia czcionkę siatki
        /// </summary>
        public Font GridFont
        {
            get
            {
                return _GridFont;
            }
            set
            {
                _GridFont = value;
            }
        }
        /// <summary>
        /// Zwraca lub ustawia pędzel siatki
        /// </summary>
        public Brush GridBrush
        {
            get
            {
                return _GridBrush;
            }
            set
            {
                _GridBrush = value;
            }
        }
        /// <summary>
        /// Zwraca lub ustawia menadżera jednostek
        /// </summary>
        public UnitParser UnitMenager
        {
            get
            {
                return _UnitMenager;
            }
            set
            {
                _UnitMenager = value;
            }
        }
        /// <summary>
        /// Zawraca gridStart 
        /// </summary>
        public XYdbl GridStartPoint
        {
            get
            {
                return _GridStartPoint;
            }
        }
        /// <summary>
        /// Zawraca _DrawControl 
        /// </summary>
        public REXDrawingControl2D DrawControl
        {
            get
            {
                return _DrawControl;
            }
        }
        /// <summary>
        /// Zawraca aktualną wysokość w systemie rzeczywistym
        /// </summary>
        /// <returns></returns>
        public double GetCurrentRealHeight()
        {
            // Visible real height at the current zoom, e.g. _height 10 at zoom 2 gives 5.
            return _height / Zoom;
        }
        /// <summary>
        /// Ustala nowy rozmiar w systemie rzeczywistym
        /// </summary>
        /// <param name="in_height"></param>
        /// <param name="in_width"></param>
        public void SetNewControlSize(int in_height, int in_width)
        {
            // All four sizes must be positive; otherwise nothing changes, which also prevents a
            // division by zero.
            if (_ControlHeight > 0 && _ControlWidth > 0 && in_height > 0 && in_width > 0)
            {
                // Scales the real extent by the same factor as the pixel size so pixels per unit
                // stay constant, e.g. width 10 over 200 px resized to 400 px becomes width 20.
                _height = (double)in_height / (double)_ControlHeight * _height;
                _width = (double)in_width / (double)_ControlWidth * _width;
                _ControlWidth = in_width;
                _ControlHeight = in_height;
            }
        }
        /// <summary>
        /// Ustala aktualny punkt w systemie ekranowym na podstawie rzeczywistego
        /// </summary>
        /// <param name="in_Point"></param>
        /// <returns></returns>
        public XYint GetScreenCoord(XYdbl in_Point)
        {
            // Pixels per real unit at zoom 1, taken from the widths and used for Y as well, so
            // both axes share one scale.
            double hozScale = (double)_ControlWidth / _width;
            XYint retPoint = new XYint();
            retPoint.X = (int)(hozScale * (in_Point.X - _ZoomOrigin.X) * _Zoom);
            // Y is measured up from the bottom edge. Example: control 400x300, width 20 (scale
            // 20), zoom 1, origin (0,0), point (5,2) gives X 100 and Y 300-40 = 260; the int casts
            // truncate toward zero.
            retPoint.Y = _ControlHeight - (int)(hozScale * (in_Point.Y - _ZoomOrigin.Y) * _Zoom);
            return retPoint;
        }
        /// <summary>
        /// Ustala aktualny punkt w systemie rzeczywistym na podstawie ekranowego
        /// </summary>
        /// <param name="in_Point"></param>
        /// <returns></returns>
        public XYdbl GetRealCoord(XYint in_Point)
        {
            // Inverse of GetScreenCoord: real units per pixel at zoom 1.
            double hozScale = (double)_width / (double)_ControlWidth;
            XYdbl retPoint = new XYdbl();
            retPoint.X = (hozScale * in_Point.X) / _Zoom + _ZoomOrigin.X;
            // Tracing the earlier example back, pixel (100,260) gives X 0.05*100 = 5 and Y
            // 0.05*(300-260) = 2. Because GetScreenCoord truncates, a round trip can shift a point
            // by up to one pixel's worth of real length.
            retPoint.Y = (hozScale * (_ControlHeight - in_Point.Y)) / _Zoom + _ZoomOrigin.Y;
            return retPoint;
        }
        /// <summary>
        /// Ustala ekranową wartość wymiaru na podstawie rzeczywistej
        /// </summary>
        /// <param name="in_Length"></param>
        /// <returns></returns>
        public int GetLength(double in_Length)
        {
            double hozScale = (double)_ControlWidth / _width;
            // Converts a real length to pixels at the current zoom, truncated, e.g. scale 20 and
            // zoom 2 turn 0.5 into 20.
            return (int)(hozScale * in_Length * _Zoom);
        }
        /// <summary>
        /// Sprawdza czy punkt znajduję się w zakrsie rysootania
        /// </summary>
        /// <param name="in_Point"></param>
        /// <returns></returns>
        public bool CheckInRange(XYdbl in_Point)
        {
            bool hozout, verout;
            // Pixels per real unit including zoom, so ControlWidth / hozScale below equals _width
            // / _Zoom, the visible real span.
            double hozScale = _Zoom * (double)_ControlWidth / _width;

            hozout = false;
            verout = false;
            // The comparisons are strict, so a point exactly on the view edge counts as out of
            // range; despite their names, hozout and verout are set when the point is inside.
            if (in_Point.X > _ZoomOrigin.X && in_Point.X < ((double)_ControlWidth / hozScale + _ZoomOrigin.X))
                hozout = true;
            if (in_Point.Y > _ZoomOrigin.Y && in_Point.Y < ((double)_ControlHeight / hozScale + _ZoomOrigin.Y))
                verout = true;
            // True only when the point lies inside on both axes.
            if (hozout) if (verout)  return true;
            return false;
        }
        /// <summary>
        /// Ustawia nowy punkt początku wyświetlenia,
        /// Ustala aktualny współczynnik powiększenia
        /// </summary>
        /// <param name="in_X"></param>
        /// <param name="in_Y"></param>
        /// <param name="in_Zoom"></param>
        public void SetZoomOrigin(int in_X, int in_Y, int in_Zoom)
        {
            // in_Zoom is scaled by 1/5000 and added to the current zoom, e.g. zoom 1 with in_Zoom
            // 120 becomes 1.024; a negative value zooms out.
            double changeZoom = ((double)_Zoom + (double)in_Zoom / 5000);
            if (changeZoom > 1.0)
            {
                double hozScale;
                _Zoom = changeZoom;
                // The pan offset uses the new zoom, so in_X and in_Y are pixel offsets measured at
                // the new scale.
                hozScale = changeZoom * (double)_ControlWidth / (double)_width;
                _ZoomOrigin.X = _ZoomOrigin.X + (double)in_X / hozScale;
                _ZoomOrigin.Y = _ZoomOrigin.Y + (double)in_Y / hozScale;
                VerifyZoomOrigin();
            }
            else
            {
                // Any result of 1 or less resets the view to zoom 1 at the range origin, so this
                // method never leaves the zoom below 1.
                _Zoom = 1;
                _ZoomOrigin.X = _RangeOrigin.X;
                _ZoomOrigin.Y = _RangeOrigin.Y;
            }
        }
        /// <summary>
        /// Ustawia nowe wartości na podstawie wcześniej określonego punktu
        /// </summary>
        /// <param name="in_X"></param>
        /// <param name="in_Y"></param>
        /// <param name="in_Zoom"></param>
        public void SetZoomOriginCenter(int in_X, int in_Y, int in_Zoom)
        {
            double ratio;
            double changeZoom;
            XYdbl polcePrev;
            XYdbl poleAfter;
            double diffhoz;
            double diffvar;
            int startx;
            int stary;

            // Only the sign of in_Zoom matters: negative shrinks the zoom by 5%, zero or positive
            // grows it by 5%. Unlike SetZoomOrigin(x, y, zoom), there is no lower limit of 1 here.
            changeZoom = ((double)in_Zoom / 5000);
            if (changeZoom < 0) ratio = _Zoom * 0.95;
            else ratio = _Zoom * 1.05;
            startx = in_X;
            stary = in_Y;
            // The real point under the given pixel is taken before and after the zoom change, and
            // the origin is shifted by the difference so that point stays under the cursor.
            // Example: scale 0.05 units/px at pixel X 200 gives 10 at zoom 1 and about 9.524 at
            // 1.05, so origin.X grows by about 0.476.
            polcePrev = GetRealCoord(new XYint(startx, stary));
            _Zoom = ratio;
            poleAfter = GetRealCoord(new XYint(startx, stary));
            diffhoz = poleAfter.X - polcePrev.X;
            diffvar = poleAfter.Y - polcePrev.Y;
            _ZoomOrigin.X = _ZoomOrigin.X - diffhoz;
            _ZoomOrigin.Y = _ZoomOrigin.Y - diffvar;
            // Grid spacing depends on zoom, so it is recomputed before the control redraws its
            // grid.
            SetGridSpacement();
            _DrawControl.RedrawGrid();
        }
        /// <summary>
        /// na podstawie przekazanych parametrów ustawia aktualne wartości rozłożenia siatki
        /// </summary>
        public void SetGridSpacement()
        {
            if (_Zoom != 0 && GridSpacementCount != 0)
            {
                // Visible real width divided by the interval count, e.g. width 20, zoom 2, count 5
                // gives 2.
                double t = this._width / this._Zoom / this.GridSpacementCount;
                _GridSpacement = t;
            }
            else
                _GridSpacement = 1;
        }
        /// <summary>
        /// Ustala aktualny punkt początku układu wsp. wyświetlania siatki 
        /// </summary>
        /// <returns></returns>
        public XYdbl GetGridStartAndSetSpace2()
        {
            // hoz is never cleared in the spacing >= 1 branch; in the < 1 branch it becomes false
            // when the spacing is too small to normalise in ten steps.
            bool hoz = true;
            XYdbl startPoint = new XYdbl();
            startPoint.X = _ZoomOrigin.X;
            startPoint.Y = _ZoomOrigin.Y;
            SetGridSpacement();
            double hozlen = this._width / _Zoom;
            double verlen = this._height / _Zoom;
            double spacement = _GridSpacement;
            // A degenerate view returns the zoom origin without rounding the spacing or updating
            // _GridStartPoint.
            if (hozlen < 0.000000001 || verlen < 0.000000001)
                return startPoint;
            if (spacement >= 1)
            {
                startPoint.X = Math.Floor(startPoint.X);
                startPoint.Y = Math.Floor(startPoint.Y);
                _GridSpacement = Math.Floor(spacement);
                // Counts the digits before the decimal point, e.g. 37 becomes 0.37 after two
                // divisions, giving numberOfDigit 2.
                int numberOfDigit = 0;
                do
                {
                    numberOfDigit++;
                    spacement = spacement / 10;
                }
                while (!(spacement < 1));
                if (hoz)
                {
                    spacement = spacement * 10;
                    double temp = spacement;
                    // Rounds the leading digit to a 1-2-5 step: above 3.5 gives 5, above 1.5 gives
                    // 2, else 1. For 37 the digit 3.7 becomes 5, _Mark is 3.7-5 = -1.3 and the
                    // spacing becomes 5*10^1 = 50.
                    if (spacement > 3.5)
                    {
                        spacement = 5.0;
                    }
                    else
                        if (spacement > 1.5)
                    {
                        spacement = 2.0;
                    }
                    else
                        spacement = 1.0;
                    _Mark = temp - spacement;
                    _GridSpacement = Convert.ToDouble(spacement * Math.Pow(10, numberOfDigit - 1));
                }
            }
            else
            {
                // Multiplies by 10 until the value exceeds 1, counting the steps, e.g. 0.037 needs
                // two steps to reach 3.7. After more than ten steps the search gives up and the
                // spacing from SetGridSpacement is kept.
                int number = 0;
                while (true)
                {
                    number++;
                    if (number > 10)
                    {
                        hoz = false;
                        break;
                    }
                    spacement = spacement * 10;
                    if (spacement > 1)
                        break;
                }
                if (hoz)
                {
                    if (number < 3)
                    {
                        startPoint.X = Math.Floor(_ZoomOrigin.X);
                        startPoint.Y = Math.Floor(_ZoomOrigin.Y);

                    }
                    else
                    {
                        float val;
                        // Y starts at the floored origin; X is rounded to number decimal places,
                        // Convert.ToInt64 rounding to the nearest integer.
                        val = Convert.ToInt64(Math.Floor(_ZoomOrigin.Y) * Math.Pow(10, number));
                        startPoint.Y = Convert.ToDouble(val / Math.Pow(10, number));
                        val = Convert.ToInt64(_ZoomOrigin.X * Math.Pow(10, number));
                        startPoint.X = Convert.ToDouble(val / Math.Pow(10, number));
                    }
                    double temp = spacement;
                    if (spacement > 3.5)
                    {
                        spacement = 5.0;
                    }
                    else
                        if (spacement > 1.5)
                    {
                        spacement = 2.0;
                    }
                    else
                        spacement = 1.0;

                    _Mark = temp - spacement;
                    // For 0.037 the digit 3.7 becomes 5, so the step is 5/10^2 = 0.05.
                    _GridSpacement = Convert.ToDouble(spacement / Math.Pow(10, number));
                    // Steps below 1e-6 are dropped in favour of the plain spacing from
                    // SetGridSpacement and a floored origin.
                    if (_GridSpacement < 0.000001)
                    {
                        SetGridSpacement();
                        startPoint.X = Math.Floor(_ZoomOrigin.X);
                        startPoint.Y = Math.Floor(_ZoomOrigin.Y);
                    }
                }
            }
            _GridStartPoint = new XYdbl(startPoint.X, startPoint.Y);
            return startPoint;
        }
        /// <summary>
        /// Ustala aktualny punkt początku układu wsp. wyświetlania siatki 2
        /// </summary>
        /// <returns></returns>
        public XYdbl GetGridStartAndSetSpace()
        {
            // Same 1-2-5 rounding as GetGridStartAndSetSpace2, but the start point is snapped to a
            // multiple of the rounded step instead of only being floored.
            bool hoz = true;
            XYdbl startPoint = new XYdbl();
            startPoint.X = _ZoomOrigin.X;
            startPoint.Y = _ZoomOrigin.Y;
            SetGridSpacement();
            double hozlen = this._width / _Zoom;
            double verlen = this._height / _Zoom;
            double spacement = _GridSpacement;
            if (hozlen < 0.000000001 || verlen < 0.000000001)
                return startPoint;
            if (spacement >= 1)
            {
                _GridSpacement = Math.Floor(spacement);
                int numberOfDigit = 0;
                do
                {
                    numberOfDigit++;
                    spacement = spacement / 10;
                }
                while (!(spacement < 1));
                if (hoz)
                {
                    spacement = spacement * 10;
                    double temp = spacement;
                    if (spacement > 3.5)
                    {
                        spacement = 5.0;
                    }
                    else
                        if (spacement > 1.5)
                    {
                        spacement = 2.0;
                    }
                    else
                        spacement = 1.0;
                    _Mark = temp - spacement;
                    _GridSpacement = Convert.ToDouble(spacement * Math.Pow(10, numberOfDigit - 1));
                    float pomp;
                    // Snaps to the nearest multiple of the step, which may lie above the origin:
                    // with step 50, origin X 137 gives 137/50 = 2.74, rounded to 3, so start X is
                    // 150. Y is floored before dividing.
                    pomp = Convert.ToInt64(Math.Floor(_ZoomOrigin.Y) / _GridSpacement);
                    startPoint.Y = pomp * _GridSpacement;
                    pomp = Convert.ToInt64(_ZoomOrigin.X / _GridSpacement);
                    startPoint.X = pomp * _GridSpacement;
                }
            }
            else
            {
                int number = 0;
                while (true)
                {
                    number++;
                    if (number > 10)
                    {
                        hoz = false;
                        break;
                    }
                    spacement = spacement * 10;
                    if (spacement > 1)
                        break;
                }
                if (hoz)
                {
                    double temp = spacement;
                    if (spacement > 3.5)
                    {
                        spacement = 5.0;
                    }
                    else
                        if (spacement > 1.5)
                    {
                        spacement = 2.0;
                    }
                    else
                        spacement = 1.0;

                    _Mark = temp - spacement;
                    _GridSpacement = Convert.ToDouble(spacement / Math.Pow(10, number));
                    // For steps needing fewer than three multiplications the start point is only
                    // floored, not snapped to the step.
                    if (number < 3)
                    {
                        startPoint.X = Math.Floor(_ZoomOrigin.X);
                        startPoint.Y = Math.Floor(_ZoomOrigin.Y);

                    }
                    else
                    {
                        float pomp;
                        pomp = Convert.ToInt64(Math.Floor(_ZoomOrigin.Y) / _GridSpacement);
                        startPoint.Y = pomp * _GridSpacement;
                        pomp = Convert.ToInt64(_ZoomOrigin.X / _GridSpacement);
                        startPoint.X = pomp * _GridSpacement;
                    }
                    // Steps below 1e-6 fall back to SetGridSpacement and a floored origin.
                    if (_GridSpacement < 0.000001)
                    {
                        SetGridSpacement();
                        startPoint.X = Math.Floor(_ZoomOrigin.X);
                        startPoint.Y = Math.Floor(_ZoomOrigin.Y);
                    }
                }
            }
            _GridStartPoint = new XYdbl(startPoint.X, startPoint.Y);
            return startPoint;
        }
        /// <summary>
        /// Weryfikuje aktualny punkt zoom
        /// </summary>
        public void VerifyZoomOrigin()
        {
        }
        /// <summary>
        /// Ustawia nowy punkt wyświetlania
        /// </summary>
        /// <param name="in_X"></param>
        /// <param name="in_Y"></param>
        public void SetZoomOrigin(int in_X, int in_Y)
        {
            // Converts a pixel offset to real units at the current zoom, e.g. zoom 2, 400 px over
            // width 20 gives 40 px per unit, so in_X 80 moves origin.X by 2.
            double hozScale = _Zoom * (double)_ControlWidth / (double)_width;
            _ZoomOrigin.X = (double)_ZoomOrigin.X + (double)in_X / hozScale;
            _ZoomOrigin.Y = (double)_ZoomOrigin.Y + (double)in_Y / hozScale;
        }
        /// <summary>
        /// Zwiększa aktualny punkt początku układu rzeczywistego
        /// </summary>
        /// <param name="in_X"></param>
        /// <param name="in_Y"></param>
        public void IncreaseZoomOrigin(int in_X, int in_Y)
        {
            // Same conversion as SetZoomOrigin(x, y), followed by VerifyZoomOrigin.
            double hozScale = _Zoom * (double)_ControlWidth / (double)_width;
            _ZoomOrigin.X = (double)_ZoomOrigin.X + (double)in_X / hozScale;
            _ZoomOrigin.Y = (double)_ZoomOrigin.Y + (double)in_Y / hozScale;
            VerifyZoomOrigin();
        }
        /// <summary>
        /// Określa ynkt wyświetlania opisu kratki
        /// </summary>
        /// <param name="ifHorizontal"></param>
        /// <param name="in_Pos"></param>
        /// <param name="in_Number"></param>
        /// <returns></returns>
        public bool DrawGridText(bool ifHorizontal, double in_Pos, int in_Number)
        {
            XYint pt;
            // For horizontal grid lines in_Pos is a real Y; labels are refused within
            // 2*axisGridLength plus the font height of the top or bottom edge. GridFont must be
            // set before this branch runs.
            if (ifHorizontal)
            {
                pt = GetScreenCoord(new XYdbl(0, in_Pos));
                if (pt.Y < 2 * _axisGridLength + _GridFont.Height) return false;
                if (_ControlHeight - pt.Y < 2 * _axisGridLength + _GridFont.Height) return false;
            }
            else
            {
                // For vertical grid lines in_Pos is a real X, checked against the left and right
                // edges without the font height.
                pt = GetScreenCoord(new XYdbl(in_Pos, 0));
                if (pt.X < 2 * _axisGridLength) return false;
                if (_ControlWidth - pt.X < 2 * _axisGridLength) return false;
            }
            double markerFactor = 0;
            // Larger _Mark values mean the step was rounded further down, so labels are thinned:
            // negative gives every line, below 2.5 every second line, else every third. Example:
            // raw digit 9 rounds to 5, _Mark 4, so only numbers divisible by 3 get a label.
            if (_Mark < 0) markerFactor = 1.0f;
            else
                if (_Mark < 2.5) markerFactor = 2;
            else
                        markerFactor = 3;
            if ((_GridSpacement > 0.0f) && (in_Number % markerFactor == 0))
                return true;
            else
                return false;
        }
        /// <summary>
        /// Transforms a point by angle
        /// </summary>
        /// <param name="in_Pt"></param>
        /// <param name="Ang"></param>
        /// <returns></returns>
        public XYdbl TransofrmPoint(XYdbl in_Pt, Double Ang)
        {
            // Ang is in radians. The matrix rotates by -Ang in a Y-up frame, e.g. Ang pi/2 maps
            // (1,0) to (0,-1).
            double cs = Math.Cos(Ang);
            double sn = Math.Sin(Ang);
            XYdbl retPt = new XYdbl();
            retPt = new XYdbl(cs * in_Pt.X + sn * in_Pt.Y, -sn * in_Pt.X + cs * in_Pt.Y);
            return retPt;
        }
        /// <summary>
        /// Rotates about in_center by moving the point into center-relative coordinates, rotating,
        /// and moving back. Example: center (1,1), point (2,1), Ang pi/2 gives local (1,0), then
        /// (0,-1), then (1,0).
        /// </summary>
        public XYdbl TransofrmPoint(XYdbl in_Pt, XYdbl in_center , Double Ang)
        {
            XYdbl localPt = new XYdbl(in_Pt);
            localPt.X -= in_center.X;
            localPt.Y -= in_center.Y;
            XYdbl retPt = TransofrmPoint(localPt, Ang);
            retPt.X += in_center.X;
            retPt.Y += in_center.Y;
            return retPt;
        }

        /// <summary>
        /// Zwraca sformatowany string wartosc plus jednostka
        /// </summary>
        /// <param name="in_Value"></param>
        /// <returns></returns>
        public string GetFormatedText(double in_Value)
        {
            // Unit formatting is used when a parser is set; otherwise the value is rounded to two
            // decimals, e.g. 3.14159 becomes 314 hundredths and then 3.14, written with the
            // current culture's decimal separator.
            if (_UnitMenager != null)
                return _UnitMenager.GetFormatedText(in_Value);
            return Convert.ToString(((int)(Math.Round(in_Value * 100))) / 100.0);
        }
    }
}
