/*
 * Declares a contract for turning a displayed number into text, plus enumerations of drawable
 * element kinds and marker shapes for extra points.
 */
namespace REX.Common.Engine.Controls
{
    public interface UnitParser
    {
        string GetFormatedText(double in_DispValue);
    }
    

    public enum DrawElementType
    {
        line,
        polygon,
        elipse,
        sText,
        Text,
        Rect,
        arc,
        desc,
        point
    }

    public enum DrawExtraPointShape
    {
        triangle,
        circle,
        rectangle,
        regular_cross,
        turned_cross
    }

}
