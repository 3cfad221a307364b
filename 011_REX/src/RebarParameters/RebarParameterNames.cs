/*
 * Holds the text names of the bar parameters as internal constants, grouped by the headings below.
 * Every value starts with RBCR_PAR_ and no two values are equal, so each name picks out exactly
 * one parameter. The class stores text only and reads or writes nothing.
 */
using System.Windows.Forms;

namespace RebarParameters
{
    /// <summary>
    /// Коллекция глобальных констант
    /// для расчета арматурных стержней
    /// каркасов стен
    /// </summary>
    internal static class RebarParameterNames
    {
        /// <summary>
        /// The value of LongParameter is the start of LongLongParameter's value, so a prefix
        /// comparison such as FamilyName's cannot tell them apart; compare whole strings.
        /// </summary>
        internal const string LongParameter = "RBCR_PAR_LONG";
        internal const string LongLongParameter = "RBCR_PAR_LONG_LONG";
        //Тип стержней арматуры
        internal const string BarTypeParameter = "RBCR_PAR_BAR_TYPE";
        /// <summary>
        /// Several values use a shorter form than their member names, here BAR_ETYP and BAR_COV;
        /// search code by the value as written.
        /// </summary>
        internal const string BarElementTypeParameter = "RBCR_PAR_BAR_ETYP";
        //Защитный слой арматуры
        internal const string BarCoverParameter = "RBCR_PAR_BAR_COV";
        internal const string BarCountParameter = "RBCR_PAR_BAR_COUNT";
        //Непрерывногсть
        internal const string BarIsContinuousParameter = "RBCR_PAR_BAR_ISCONTINOUS";
        internal const string BarSpaceParameter = "RBCR_PAR_BAR_SPACE";
        //Класс арматуры
        internal const string ClassParameter = "RBCR_PAR_CLASS";
        //Диаметр
        internal const string DiameterParameter = "RBCR_PAR_DIAMETER";
        /// <summary>
        /// As with LONG, the DIAMETER value is the start of DIAMETER_REAL, so only an exact match
        /// separates the two.
        /// </summary>
        internal const string DiameterRealParameter = "RBCR_PAR_DIAMETER_REAL";
        //Нахлест
        internal const string BarLapParameter = "RBCR_PAR_BAR_LAP";
        //Длина
        internal const string LengthParameter = "RBCR_PAR_LENGTH";
        //Константы для секций рамочной геометрии
        internal const string BoundarySegmentCoverParameter = "RBCR_PAR_BOUNDARYSEGMENT_COVER";
        internal const string BoundarySegmentNodeCoverParameter = "RBCR_PAR_BOUNDARYSEGMENT_NODECOVER";
        /// <summary>
        /// The segment kind has its own name here, while each point of a segment is named
        /// separately: FIRSTPOINT, CURVESECONDPOINT and CIRCLETHIRDPOINT.
        /// </summary>
        internal const string BoundarySegmentTypeParameter = "RBCR_PAR_BOUNDARYSEGMENT_TYPE";
        internal const string BoundarySegmentFirstPointParameter = "RBCR_PAR_BOUNDARYSEGMENT_FIRSTPOINT";
        internal const string BoundarySegmentCurveSecondPointParameter = "RBCR_PAR_BOUNDARYSEGMENT_CURVESECONDPOINT";
        internal const string BoundarySegmentCircleThirdPointParameter = "RBCR_PAR_BOUNDARYSEGMENT_CIRCLETHIRDPOINT";
        //Константы для крюков
        internal const string BarHookA1Parameter = "RBCR_PAR_BAR_HOOKA1";
        /// <summary>
        /// Hook names come in A and L pairs numbered 1 and 2; keep the suffixes exactly as they
        /// are, since they are part of the name itself.
        /// </summary>
        internal const string BarHookA2Parameter = "RBCR_PAR_BAR_HOOKA2";
        internal const string BarHookL1Parameter = "RBCR_PAR_BAR_HOOKL1";
        internal const string BarHookL2Parameter = "RBCR_PAR_BAR_HOOKL2";
        internal const string BarAlphaParameter = "RBCR_PAR_BAR_ALPHA";
        internal const string PointPointParameter = "RBCR_PAR_POINT_POINT";
        internal const string HardPointerLongParameter = "RBCR_PAR_HARDPOINTER_LONG";
        /// <summary>
        /// Keep the value's spelling letter for letter; changing any character changes the name
        /// itself, not just its text.
        /// </summary>
        internal const string EntityRepresentationNameParameter = "RBCR_PAR_ENTITY_REPREZENTATION_NAME";
        //Константы для размещения стержней на рабочих поверхностей
        internal const string DistributionPointParameter = "RBCR_PAR_DISTR_POINT";
        internal const string DistributionBarNumParameter = "RBCR_PAR_DISTR_BARNUM";
        internal const string DistributionSpaceParameter = "RBCR_PAR_DISTR_SPACE";
        /// <summary>
        /// Member names say Offset1 and Offset2, but the values end in OFF1 and OFF2.
        /// </summary>
        internal const string DistributionOffset1Parameter = "RBCR_PAR_DISTR_OFF1";
        internal const string DistributionOffset2Parameter = "RBCR_PAR_DISTR_OFF2";
        internal const string DistributionAsParameter = "RBCR_PAR_DISTR_AS";
        internal const string ZonePointParameter = "RBCR_PAR_ZONEPOINT";
        internal const string RollStepParameter = "RBCR_PAR_ROLLSTEP";
        internal const string DoubleDoubleParameter = "RBCR_PAR_DOUBLE_DOUBLE";
        //Константы для записи таблицы арматурных стержне 'налету'
        internal const string BarTabletHasPositionParameter = "RBCR_PAR_BARTABLET_HAVEPOSITION";
        /// <summary>
        /// Member names say Has, but the values say HAVE. Each flag pairs with a value name:
        /// HasPosition with Position, HasNumber with Number, HasSpace with Space and HasComment
        /// with Comment.
        /// </summary>
        internal const string BarTabletPositionParameter = "RBCR_PAR_BARTABLET_POSITION";
        internal const string BarTabletCountPositionParameter = "RBCR_PAR_BARTABLET_COUNTPOSITION";
        internal const string BarTabletHasNumberParameter = "RBCR_PAR_BARTABLET_HAVENUMBER";
        internal const string BarTabletNumberParameter = "RBCR_PAR_BARTABLET_NUMBER";
        internal const string BarTabletHasSpaceParameter = "RBCR_PAR_BARTABLET_HAVESPACE";
        internal const string BarTabletSpaceParameter = "RBCR_PAR_BARTABLET_SPACE";
        /// <summary>
        /// HasDiameter, HasLength, HasSteelType and HasShape have no matching value constant in
        /// this class.
        /// </summary>
        internal const string BarTabletHasDiameterParameter = "RBCR_PAR_BARTABLET_HAVEDIAMETER";
        internal const string BarTabletHasLengthParameter = "RBCR_PAR_BARTABLET_HAVELENGTH";
        internal const string BarTabletHasSteelTypeParameter = "RBCR_PAR_BARTABLET_HAVESTEELTYPE";
        internal const string BarTabletHasShapeParameter = "RBCR_PAR_BARTABLET_HAVESHAPE";
        internal const string BarTabletHasCommentParameter = "RBCR_PAR_BARTABLET_HAVECOMMENT";
        internal const string BarTabletCommentParameter = "RBCR_PAR_BARTABLET_COMMENT";
        internal const string TabletAngleParameter = "RBCR_PAR_TABLETANGLE";
        internal const string DescPositionParameter = "RBCR_PAR_DESCPOSITION";
        /// <summary>
        /// These values shorten their member names again, for example POS_FIRST_MAX_FREE, VEC_ENUM
        /// and BAR_LENGTH_AVE.
        /// </summary>
        internal const string PositionFirstMaxFreeParameter = "RBCR_PAR_POS_FIRST_MAX_FREE";
        internal const string VectorEnumParameter = "RBCR_PAR_VEC_ENUM";
        internal const string BarLengthAverageParameter = "RBCR_PAR_BAR_LENGTH_AVE";
        internal const string ObjectDataParameter = "RBCR_PAR_OBJECTDATA";
        internal const string OriginParameter = "RBCR_PAR_ORIGIN";
        internal const string TableDrawLocalParameter = "RBCR_PAR_TABLEDRAW_LOCAL";
        internal const string TableDrawListParameter = "RBCR_PAR_TABLEDRAW_LIST";
        internal const string AngleParameter = "RBCR_PAR_ANGLE";
        internal const string NameParameter = "RBCR_PAR_NAME";
        internal const string MultiplierParameter = "RBCR_PAR_MULTIPLIER";
        internal const string IsPrincipalParameter = "RBCR_PAR_ISPRINCIPAL";
        internal const string LayerNameParameter = "RBCR_PAR_LAYER_NAME";
        internal const string LevelParameter = "RBCR_PAR_LEVEL";
        internal const string OffsetParameter = "RBCR_PAR_OFFSET";
        /// <summary>
        /// The section size is split into three names, SECTION_DIAM, SECTION_WIDTH and
        /// SECTION_HEIGHT, with DIAM shortened in the value.
        /// </summary>
        internal const string SectionDiameterParameter = "RBCR_PAR_SECTION_DIAM";
        internal const string SectionWidthParameter = "RBCR_PAR_SECTION_WIDTH";
        internal const string SectionHeightParameter = "RBCR_PAR_SECTION_HEIGHT";
        internal const string BarIdParameter = "RBCR_PAR_BAR_ID";
        internal const string StirrupIdParameter = "RBCR_PAR_STIRRUP_ID";
        internal const string StirrupSpaceParameter = "RBCR_PAR_STIRRUP_SPACE";
        internal const string StirrupTypeParameter = "RBCR_PAR_STIRRUP_TYPE";
        internal const string CountParameter = "RBCR_PAR_COUNT";
        internal const string CommentParameter = "RBCR_PAR_COMMENT";
    }
}
