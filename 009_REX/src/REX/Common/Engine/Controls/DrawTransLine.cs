using System.Drawing;

namespace REX.Common.Engine.Controls
{
    /// <summary>
    /// Only for programmers modification
    /// Klasa transformowanej linii dla kontrolek
    /// </summary>
    /// <remarks>
    /// Belonging to Graphic Library for Method REXDrawingControl2D
    /// </remarks>
    public class DrawTransLine : DrawLine
    {
        public DrawTransLine(
            Pen in_Pen, XYdbl in_Start, XYdbl in_End, XYint in_VekStart, XYint in_VekEnd,
                             DrawSettings in_Settings, DrawLayer in_Layer, int in_Id, bool in_Transform, bool in_AnalyzeSelect, 
                             int in_shadow, bool in_virtual)
            : base(in_Pen, in_Start, in_End, in_Settings, in_Layer, in_Id, in_Transform, in_AnalyzeSelect, in_shadow, in_virtual)
        {
            // Index 0 shifts the start point and index 1 the end point, both in pixels. The
            // VectorStart and VectorEnd properties rely on this order.
            _TransVectorList.Clear();
            _TransformType = true;
            _TransVectorList.Add(in_VekStart);
            _TransVectorList.Add(in_VekEnd);
        }
        /// <summary>
        /// Zwraca lub definiuje punkt startu wektora przesunięcia
        /// </summary>
        public XYint VectorStart
        {
            get
            {
                return _TransVectorList[0];
            }
            set
            {
                _TransVectorList[0] = value;
            }
        }
        /// <summary>
        /// Zwraca lub definiuje punkt końca wektora przesunięcia
        /// </summary>
        public XYint VectorEnd
        {
            get
            {
                return _TransVectorList[1];
            }
            set
            {
                _TransVectorList[1] = value;
            }
        }
    }
}
