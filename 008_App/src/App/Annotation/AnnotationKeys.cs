using System;

namespace App.Annotation
{
    /// <summary>
    /// Константы
    /// </summary>
    internal static class AnnotationKeys
    {
        /// <summary>
        /// Имя атрибута - стиль
        /// </summary>
        internal const String StyleKey = "SELROZO_ATT_STYLE";

        /// <summary>
        /// Имя атрибута - текст подписи
        /// </summary>
        internal const String DescTextKey = "SELROZO_ATT_DESC_TEXT";

        /// <summary>
        /// Имя атрибута - положение подписи
        /// </summary>
        internal const String PointKey = "SELROZO_ATT_POINT";

        /// <summary>
        /// Имя атрибута - положение таблички
        /// </summary>
        internal const String TabletPositionKey = "SELROZO_ATT_TABLETPOSITION";

        /// <summary>
        /// Имя атрибута - полярные координаты
        /// </summary>
        internal const String DescPolarCoordKey = "SELROZO_ATT_DESCPOLARCOORD";

        /// <summary>
        /// Имя атрибута - одиночный размер
        /// </summary>
        internal const String SingleCoteKey = "SELROZO_ATT_SINGLE_COTE";

        /// <summary>
        /// Имя атрибута - не перемещать размер
        /// </summary>
        internal const String CoteIgnoreMoveKey = "SELROZO_ATT_COTE_IGNORE_MOVE";

        /// <summary>
        /// Имя атрибута - текст описания секции
        /// </summary>
        internal const String SectionMarkTextKey = "SELROZO_ATT_SECTION_MARK_TEXT";

        /// <summary>
        /// Имя атрибута - позиция описания секции
        /// </summary>
        internal const String SectionMarkKey = "SELROZO_ATT_SECTION_MARK";

        /// <summary>
        /// Имя атрибута - положение стрелки
        /// </summary>
        internal const String PointerKey = "SELROZO_ATT_POINTER";

        /// <summary>
        /// Имя атрибута - описание сечения
        /// </summary>
        internal const String SectionDescKey = "SELROZO_ATT_SECTION_DESC";

        /// <summary>
        /// Имя атрибута - точка таблички
        /// </summary>
        internal const String TabletPointKey = "SELROZO_ATT_TABLETPOINT";

        /// <summary>
        /// Имя атрибута - вторая точка таблички
        /// </summary>
        internal const String TabletPointSecondKey = "SELROZO_ATT_TABLETPOINT_SECOND";
    }
}
