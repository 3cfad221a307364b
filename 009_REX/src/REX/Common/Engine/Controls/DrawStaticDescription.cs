using System;
using System.Drawing;

namespace REX.Common.Engine.Controls
{
    /// <summary>
    /// Only for programmers modification
    /// Klasa opisów statycznych dla kontrolek
    /// </summary>
    /// <remarks>
    /// Belonging to Graphic Library for Method REXDrawingControl2D
    /// </remarks>
    public class DrawStaticDescription : DrawElement
    {
        public XYdbl _PointStart;
        public XYdbl _LineVector;
        public double _RectWidth;
        public double _RectHeight;
        public String _Text;
        public int _Txtheight;
        public Brush _DrawTxtBrush;
        public FontStyle _DrawFontStyle;
        public String _FontName;
        public bool _DrawLine;
        public bool _DrawRect;
        
        public DrawStaticDescription(bool in_DrawLine, bool in_DrawRect ,Brush in_TxtBrush, FontStyle in_TxtStyle, string in_FontName,
                int in_TxtHeight, Pen in_Pen, Brush in_Brush, XYdbl in_Start, XYdbl in_Vector, string in_Text,
                DrawSettings in_Settings, DrawLayer in_Layer, int in_Id, bool in_Transform)
            : base(in_Pen, in_Brush, in_Settings, in_Layer, in_Id, in_Transform, false, DrawElementType.desc, false, 0)
        {
            _PointStart = in_Start;
            _DrawBrush = in_Brush;
            _LineVector = in_Vector;
            _Text = in_Text;
            _DrawTxtBrush = in_TxtBrush;
            _DrawFontStyle = in_TxtStyle;
            _FontName = in_FontName;
            _Txtheight = in_TxtHeight;
            _DrawLine = in_DrawLine;
            _DrawRect = in_DrawRect;
        }
        /// <summary>
        /// Zwraca lub ustawia wspólny punkt rysownaia opisu statycznego
        /// </summary>
        public XYdbl PointStart
        {
            get
            {
                return _PointStart;
            }
            set
            {
                _PointStart = value;
            }
        }
        /// <summary>
        /// Zwraca lub ustawia wektor linii opisu statycznego
        /// </summary>
        public XYdbl LineVector
        {
            get
            {
                return _LineVector;
            }
            set
            {
                _LineVector = value;
            }
        }
        /// <summary>
        /// Zwraca lub ustawia szerokość prostokąta dla opisu statycznego
        /// </summary>
        public double RectWidth
        {
            get
            {
                return _RectWidth;
            }
            set
            {
                _RectWidth = value;
            }
        }
        /// <summary>
        /// Zwraca lub ustawia wysokość prostokąta dla opisu statycznego
        /// </summary>
        public double RectHeight
        {
            get
            {
                return _RectHeight;
            }
            set
            {
                _RectHeight = value;
            }
        }
        /// <summary>
        /// Zwraca lub ustawia tekst wyświetlany w opisie statycznym
        /// </summary>
        public string Text
        {
            get
            {
                return _Text;
            }
            set
            {
                _Text = value;
            }
        }
        /// <summary>
        /// Zwraca lub ustawia wysokość wyświetlanego tekstu
        /// </summary>
        public int Txtheight
        {
            get
            {
                return _Txtheight;
            }
            set
            {
                _Txtheight = value;
            }
        }
        /// <summary>
        /// Zwraca lub ustawia kolor wyświetlania tekstu w opisie statycznym
        /// </summary>
        public Brush DrawTxtBrush
        {
            get
            {
                return _DrawTxtBrush;
            }
            set
            {
                _DrawTxtBrush = value;
            }
        }
        /// <summary>
        /// Zwraca lub ustawia styl czcionki w opisie statycznym
        /// </summary>
        public FontStyle DrawFontStyle
        {
            get
            {
                return _DrawFontStyle;
            }
            set
            {
                _DrawFontStyle = value;
            }
        }
        /// <summary>
        /// Zwraca lub ustawia typ czcionki w opisie statycznym
        /// </summary>
        public string FontName
        {
            get
            {
                return _FontName;
            }
            set
            {
                _FontName = value;
            }
        }
        /// <summary>
        /// Zwraca lub ustawia, czy rysować linię opisu statycznego
        /// </summary>
        public bool DrawLine
        {
            get
            {
                return _DrawLine;
            }
            set
            {
                _DrawLine = value;
            }
        }
        /// <summary>
        /// Zwraca lub ustawia, czy rysować prostokąt opisu statycznego
        /// </summary>
        public bool DrawRect
        {
            get
            {
                return _DrawRect;
            }
            set
            {
                _DrawRect = value;
            }
        }

        /// <summary>
        /// Rysuje opis statyczny
        /// </summary>
        /// <param name="objGraphics"></param>
        public override void DrawMe(Graphics objGraphics)
        {
            XYint ScreenStartPt;
            XYint ScreenEnPtLine = new XYint();
            XYint ScreenEnPt = new XYint();

            try
            {
                // Blank text draws nothing, not even the leader line. A null _Text throws here and
                // is swallowed by the catch below.
                if (_Text.Trim() != "")
                {
                    if (_Transform)
                        ScreenStartPt = _Settings.GetScreenCoord(_PointStart); // Wylicznie punktu na ekranie ścian
                    else
                        ScreenStartPt = new XYint((int)_PointStart.X, (_Settings.ControlHeight - (int)_PointStart.Y));
                    // A single shift vector moves the anchor by a fixed number of pixels after the
                    // model-to-screen transform. Its Y is subtracted because screen Y points down.
                    if (_TransformType && _TransVectorList.Count == 1)
                    {
                        ScreenStartPt.X += _TransVectorList[0].X;
                        ScreenStartPt.Y -= _TransVectorList[0].Y;
                    }
                    // The leader vector is in pixels, not model units, so its length does not
                    // change with zoom.
                    ScreenEnPtLine.X = ScreenStartPt.X + Convert.ToInt32(_LineVector.X);
                    ScreenEnPtLine.Y = ScreenStartPt.Y - Convert.ToInt32(_LineVector.Y);
                    int rectWidth, rectHeight;
                    // A new Font is created on every draw and is not disposed here.
                    Font DrawFont = new Font(_FontName, _Txtheight, _DrawFontStyle); // Wybieranie czcionki

                    rectWidth = DrawTextParser.GetTextLength(_Text, _Settings.DrawControl, DrawFont); //Pobieranie wymiaru tekstu
                    // The box is 1.5 times the text height tall and sits above the end of the
                    // leader line. Its width is the measured text width.
                    rectHeight = Convert.ToInt32((double)_Txtheight * 1.5);
                    ScreenEnPt.X = ScreenEnPtLine.X;
                    ScreenEnPt.Y = ScreenEnPtLine.Y - rectHeight;
                    Rectangle textRect = new Rectangle(ScreenEnPt.X, ScreenEnPt.Y, rectWidth, rectHeight); // Wyliczenie prostokąta

                    if (_DrawLine)
                        if (_LineVector.X != 0 || _LineVector.Y != 0)
                            objGraphics.DrawLine(this._DrawPen, ScreenStartPt.X, ScreenStartPt.Y, ScreenEnPtLine.X, ScreenEnPtLine.Y);
                    if (_DrawRect)
                    {
                        if(_DrawBrush != null)
                            objGraphics.FillRectangle(_DrawBrush, textRect); // Wypełnienie prostokąta tła
                        if (_DrawPen != null)
                            objGraphics.DrawRectangle(_DrawPen, textRect); // Obramowanie prostokąta tła
                    }
                    StringFormat tempFormat = new StringFormat();
                    tempFormat.Alignment = StringAlignment.Center;
                    objGraphics.DrawString(_Text, DrawFont, _DrawTxtBrush, textRect, tempFormat);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
