using System.Windows.Forms;

namespace REX.Common.Revit.Geometry
{
    /// <summary>
    /// Типы элементов Revit для нужд REX
    /// </summary>
    public enum REXElementType
    {
        /// <summary>
        /// Members take implicit values 0 to 7 in declaration order, so inserting a member shifts
        /// every later value. Each documentation comment sits after its member.
        /// </summary>
        NULL,       /// <summary>неопределенный тип</summary>
        OTHER,      /// <summary>элемент нужного типа, но без геометрических характеристик в REX - например, двигатель</summary>
        BEAM,       /// <summary>балки в Revit</summary>
        COLUMN,     /// <summary>колонны в Revit</summary>
        FOUNDATION, /// <summary>фундаменты или плиты перекрытия в Revit</summary>
        WALL,       /// <summary>стены в Revit</summary>
        OPENING,    /// <summary>отверстия и проемы в Revit</summary>
        FLOOR       /// <summary>плиты перекрытия в Revit</summary>
    }

    /// <summary>
    /// Типы контуров
    /// </summary>
    public enum REXCurveType
    {
        /// <summary>
        /// NULL is 0, so a default-initialized field reads as NULL.
        /// </summary>
        NULL,       /// <summary>неопределенный тип контура</summary>
        IS_LINE,    /// <summary>прямая линия</summary>
        IS_ARC,     /// <summary>arc</summary>
        IS_OTHER    /// <summary>остальное</summary>
    }

    /// <summary>
    /// Положения сечения относительно подложки для валидации баз данных
    /// </summary>
    public enum REXSectionTypeCut
    {
        /// <summary>
        /// NULL, 0, also stands for an invalid section type.
        /// </summary>
        NULL,       /// <summary>неопределенный или ошибочный тип сечения</summary>
        BASE,       /// <summary>сутречается в Revit [idElement, BASE]</summary>
        TOP,        /// <summary>сутречается в Revit [idElement, TOP]</summary>
        ALONG,      /// <summary>сутречается в Revit [idElement, ALONG]</summary>
        WIDTH       /// <summary>сутречается в Revit [idElement, WIDTH]</summary>
    }
}
