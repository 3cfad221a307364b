using System;
using System.Drawing;

namespace REX.Common.Engine.Controls
{
    /// <summary>
    /// Only for programmers modification
    /// Klasa pojedynczego tekstu statycznego dla kontrolek
    /// </summary>
    /// <remarks>
    /// Belonging to Graphic Library for Method REXDrawingControl2D
    /// </remarks>
    public class DrawStaticText : DrawElement
    {
        public XYdbl _PointStart;
        public int _height;
        public FontStyle _DrawFontStyle;
        public String _FontName;
        public String _Text;

        public DrawStaticText(Brush in_Brush, FontStyle in_Style, string in_FontName, XYdbl in_Start, int in_Height, String in_Text,
                             DrawSettings in_Settings, DrawLayer in_Layer, int in_Id, bool in_Transform)
            : base(null, in_Brush, in_Settings, in_Layer, in_Id, in_Transform, false, DrawElementType.sText, false, 0)
        {
            _PointStart = in_Start;
            _height = in_Height;
            _DrawFontStyle = in_Style;
            _FontName = in_FontName;
            _Text = in_Text;
        }
        /// <summary>
        /// Zwraca lub ustawia punkt startu rysunku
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
        /// Zwraca lub ustawia wysokość tekstu
        /// </summary>
        public int height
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
        /// Zwraca lub ustawia tekst wyświetlany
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
        /// Zwraca lub ustawia styl czcionki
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
        /// Zwraca lub ustawia typ czcionki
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
        /// Rysuje tekst statyczny
        /// </summary>
        /// <param name="objGraphics"></param>
        public override void DrawMe(Graphics objGraphics)
        {
            XYint point;
            // With _Transform off, _PointStart is taken as pixels measured from the bottom-left of
            // the control. Otherwise it is converted from model coordinates.
            if (_Transform)
                point = _Settings.GetScreenCoord(_PointStart); 
            else
                point = new XYint((int)_PointStart.X, (_Settings.ControlHeight - (int)_PointStart.Y));
            // The height is in font points and does not scale with zoom.
            Font DrawFont = new Font(_FontName, _height, _DrawFontStyle);
            float pointx = point.X;
            float pointy = point.Y;
            try
            {
                objGraphics.DrawString(_Text, DrawFont, DrawBrush, pointx, pointy);
            }
            catch
            {
            }
        }
    }
}
