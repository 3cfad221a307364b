using System.Collections.Generic;
using System.Drawing;

namespace REX.Common.Engine.Controls
{
    /// <summary>
    /// Only for programmers modification
    /// Klasa wypełnionego Transformowanego Obszaru dla kontrolek
    /// </summary>
    /// <remarks>
    /// Belonging to Graphic Library for Method REXDrawingControl2D
    /// </remarks>
    public class DrawTransPolygon : DrawPolygon
    {
        public DrawTransPolygon(Pen in_Pen, Brush in_Brush, List<XYdbl> in_PointTab, List<XYint> in_TransVecTab, DrawSettings in_Settings,
                                DrawLayer in_Layer, bool in_Close, int in_Id, bool in_Transform, bool in_AnalyzeSelect, bool in_virtual, int in_shadow)
            : base(in_Pen, in_Brush, in_PointTab, in_Settings, in_Layer, in_Close, in_Id, in_Transform, in_AnalyzeSelect, in_virtual, in_shadow)
        {
            // The caller's list is stored by reference, so later changes to it move the polygon.
            // It is presumably one pixel shift per vertex.
            _TransVectorList = in_TransVecTab;
            _TransformType = true;
        }
        /// <summary>
        /// Zwraca lub definiuje listę wektorów przesunięcia
        /// </summary>
        public List<XYint> VectorTab
        {
            get
            {
                return _TransVectorList;
            }
            set
            {
                _TransVectorList = value;
            }
        }
    }
}
