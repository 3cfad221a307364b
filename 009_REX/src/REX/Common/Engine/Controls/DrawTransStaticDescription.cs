/*
 * Creates a static description that DrawStaticDescription.DrawMe draws shifted by a fixed
 * screen-pixel offset after the usual coordinate conversion.
 */
using System.Drawing;

namespace REX.Common.Engine.Controls
{
    /// <summary>
    /// Only for programmers modification
    /// Klasa transformowanego opisu  statycznego
    /// </summary>
    /// <remarks>
    /// Belonging to Graphic Library for Method REXDrawingControl2D
    /// </remarks>
    public class DrawTransStaticDescription : DrawStaticDescription
    {
        public DrawTransStaticDescription(bool in_DrawLine, bool in_DrawRect, Brush in_TxtBrush, FontStyle in_TxtStyle, string in_FontName,
                int in_TxtHeight, Pen in_Pen, Brush in_Brush, XYdbl in_Start, XYdbl in_Vector, XYint in_TransVector, string in_Text,
                DrawSettings in_Settings, DrawLayer in_Layer, int in_Id, bool in_Transform)
            : base(in_DrawLine, in_DrawRect, in_TxtBrush, in_TxtStyle, in_FontName, in_TxtHeight,
                  in_Pen, in_Brush, in_Start, in_Vector, in_Text, in_Settings, in_Layer, in_Id, in_Transform)
        {
            // DrawMe applies the offset only when the transform flag is set and the list holds
            // exactly one vector, so the list is cleared and given just this vector; X is added
            // and Y subtracted in pixels.
            _TransformType = true;
            _TransVectorList.Clear();
            _TransVectorList.Add(in_TransVector);
        }
    }
}
