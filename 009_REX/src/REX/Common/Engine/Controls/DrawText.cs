using System.Drawing;

namespace REX.Common.Engine.Controls
{
    /// <summary>
    /// Only for programmers modification
    /// Klasa pojedynczego tekstu dla kontrolek
    /// </summary>
    /// <remarks>
    /// Belonging to Graphic Library for Method REXDrawingControl2D
    /// </remarks>
    public class DrawText : DrawElement
    {
        private XYdbl _PointStart;
        private double _height;
        private FontStyle _DrawFontStyle;
        private string _FontName;
        private string _Text;

        public DrawText(Brush in_Brush, FontStyle in_Style, string in_FontName, XYdbl in_Start, double in_Height, string in_Text,
                             DrawSettings in_Settings, DrawLayer in_Layer, int in_Id, bool in_Transform)
            : base(null, in_Brush, in_Settings, in_Layer, in_Id, in_Transform, false, DrawElementType.Text, false, 0)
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
        /// Rysuje tekst
        /// </summary>
        /// <param name="objGraphics"></param>
        public override void DrawMe(Graphics objGraphics)
        {
            XYint point;
            int hight;
            if (_Transform)
            {
                point = _Settings.GetScreenCoord(_PointStart);
                // The text height is given in model units, so it is scaled by zoom. A result below
                // 1 is too small to show, so nothing is drawn.
                hight = _Settings.GetLength(_height);
                if (hight < 1)
                    return;
            }
            else
            {
                point = new XYint((int)_PointStart.X, (_Settings.ControlHeight - (int)_PointStart.Y));
                hight = (int)_height;
            }
            Font DrawFont = new Font(_FontName, hight,_DrawFontStyle);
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
