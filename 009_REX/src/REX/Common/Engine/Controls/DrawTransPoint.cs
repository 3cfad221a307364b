using System.Drawing;

namespace REX.Common.Engine.Controls
{
    /// <summary>
    /// Only for programmers modification
    /// Klasa Transformowanego punktu dla kontrolek
    /// </summary>
    /// <remarks>
    /// Belonging to Graphic Library for Method REXDrawingControl2D
    /// </remarks>
    public class DrawTransPoint : DrawPoint
    {
        public DrawTransPoint(Brush in_Brush, XYdbl in_Start, int in_Height, XYint in_VekStart,
                             DrawSettings in_Settings, DrawLayer in_Layer, int in_Id, bool in_Transform, bool in_AnalyzeSelect, bool in_virtual, int in_shadow)
            : base(in_Brush, in_Start, in_Height, in_Settings, in_Layer, in_Id, in_Transform, in_AnalyzeSelect, in_virtual, in_shadow)
        {
            // One pixel shift vector is stored at index 0, and VectorStart reads and writes it
            // there.
            _TransVectorList.Clear();
            _TransVectorList.Add(in_VekStart);
            _TransformType = true;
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
    }
}
