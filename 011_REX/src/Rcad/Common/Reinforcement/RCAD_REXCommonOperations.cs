using System.Windows.Forms;

namespace Rcad.Common.Reinforcement
{
    /// <summary>
    /// перечисление типов арматурных стержней
    /// </summary>
    public enum EBarType
    {        
        /// <summary>
        /// Values start at 1, so 0 is not a named bar type.
        /// </summary>
        Bar = 1,
        Stirrup = 2,
        Special = 3,
        Other = 4
    }

    /// <summary>
    /// перечисление типов рисаемых на Acad арматурных стержней
    /// </summary>
    public enum EDescDirection
    {
        /// <summary>
        /// Implicit values 0 to 2.
        /// </summary>
        HORIZONTAL,
        VERTICAL,
        PERPENDICULAR,
        Auto
    }

    /// <summary>
    /// перечисление типов ареактурных стержней для формирования таблицы
    /// </summary>
    public enum ERnfTable
    {
        /// <summary>
        /// Values are explicit and out of declaration order; keep them as they are.
        /// </summary>
        BAR_ELEMENT = 31,
        BAR = 26,
        COLUMN = 33,
        BEAM = 34,
        STEEL = 32
    }
        
    /// <summary>
    /// тип хомута
    /// </summary>
    public enum EStirrupType
    {
        /// <summary>
        /// прямоугольный
        /// </summary>
        Rectangular = 1,
        /// <summary>
        /// круглый
        /// </summary>
        Round = 2,
        /// <summary>
        /// произвольной формы
        /// </summary>
        FreeShape = 3,
        /// <summary>
        /// навитый
        /// </summary>
        Spring = 4,
    }
    
    /// <summary>
    /// перечисление типов вида для отрисовки в Acad
    /// </summary>
    public enum EViewType
    {
        /// <summary>
        /// Value 2 is not used; I_VIEW_FREE is 3.
        /// </summary>
        I_VIEW_X = 0,
        I_VIEW_Y = 1,
        I_VIEW_FREE = 3
    }

    /// <summary>
    /// перечисление типов балочных стержней по положению в Table_RCAD
    /// </summary>
    public enum eRnfBeamBarType
    {
        /// <summary>
        /// Values start at 1.
        /// </summary>
        BOTTOM = 1,
        TOP_LEFT = 2,
        TOP_CENTER = 3,
        TOP_RIGHT = 4,
    }
}
