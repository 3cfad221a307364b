namespace DrasaRex
{
    /// <summary>
    /// Numbering is contiguous from 0 to 71, so OT_MAX can bound loops or arrays; a new kind must
    /// go before OT_MAX, keeping every existing number unchanged.
    /// </summary>
    public enum ERbcrObjectType
    {
        OT_NULL = 0,
        /// <summary>
        /// The _OLD kinds keep their numbers next to OT_BAR and OT_BAR_LAP, so stored values of
        /// either kind still map to the same members.
        /// </summary>
        OT_BAR_OLD = 1,
        OT_STIRRUP_OLD = 2,
        OT_BAR = 3,
        OT_BAR_LAP = 4,
        OT_POINT = 5,
        OT_DISTR_LINE_VAR_ZONE = 6,
        OT_DISTR_LINE_CONST_ZONE = 7,
        OT_DISTR_LINE_VAR_MODULE = 8,
        OT_DISTR_LINE_CONST_MODULE = 9,
        OT_DISTR_LINE_VAR_CAQUOT = 10,
        OT_DISTR_LINE_CONST_CAQUOT = 11,
        OT_DISTR_LINE_VAR_ZONE_MULT = 12,
        OT_DISTR_LINE_CONST_ZONE_MULT = 13,
        OT_DISTR_LINE_VAR_MODULE_MULT = 14,
        OT_DISTR_LINE_CONST_MODULE_MULT = 15,
        OT_DISTR_LINE_VAR_CAQUOT_MULT = 16,
        OT_DISTR_LINE_CONST_CAQUOT_MULT = 17,
        OT_DISTR_POINT_REGULAR = 18,
        OT_DISTR_POINT_FREE = 19,
        OT_DISTR_POINT_COMPLEX = 20,
        OT_SHAPE_DESCR = 21,
        OT_DISTR_DESCR = 22,
        OT_DISTR_ARC_DESCR = 23,
        OT_DISTR_BARPROJ_DESCR = 24,
        OT_BAR_SYMBOL = 25,
        OT_BAR_TABLE = 26,
        OT_STEEL_TABLE = 27,
        OT_DETA_TABLE = 28,
        OT_MAIN_TABLE = 29,
        OT_SUM_TABLE = 30,
        OT_BAR_ELEMENT_TABLE = 31,
        OT_STEEL_ELEMENT_TABLE = 32,
        OT_COLUMN_TABLE = 33,
        OT_BEAM_TABLE = 34,
        OT_AS_BAR_NUMBER = 35,
        OT_AS_BAR_TABLE = 36,
        OT_AS_SURFACE_NUMBER = 37,
        OT_AS_SURFACE_TABLE = 38,
        OT_AS_ABSTRACT_NUMBER = 39,
        OT_AS_ABSTRACT_TABLE = 40,
        OT_AS_NET_NUMBER = 41,
        OT_AS_NET_TABLE = 42,
        OT_SLAB = 43,
        OT_SUPPORT_INTERMEDIATE = 44,
        OT_SUPPORT_TERMINAL = 45,
        OT_NET = 46,
        OT_NET_DISTRIBUTION = 47,
        OT_SURFACE = 48,
        OT_SURFACE_FAN = 49,
        OT_SURFACE_DESCRIPTION = 50,
        OT_SURFACE_SYMBOL = 51,
        OT_RING = 52,
        OT_RING_SECTION = 53,
        OT_SUPPORT_CIRCLE = 54,
        OT_SUPPORT_CIRCLE_SECTION = 55,
        OT_RADIAL_SURFACE_RADIAL = 56,
        OT_RADIAL_SURFACE_CIRCLE = 57,
        OT_RADIAL_CIRCLE_DESC = 58,
        OT_RADIAL_RADIAL_DESC = 59,
        OT_NETSIDE = 60,
        OT_NETSIDE_DESC = 61,
        OT_NETSIDE_DISTR_LINE_VAR = 62,
        OT_NETSIDE_DISTR_LINE_CONST = 63,
        OT_NETSIDE_SYMBOL = 64,
        OT_DMULTI = 65,
        OT_DMULTI_DESC = 66,
        OT_OBJECT = 67,
        OT_BAR_SPRING_TOP = 68,
        OT_BAR_SPRING_SIDE = 69,
        OT_SHAPE_TEMPLATE = 70,
        /// <summary>
        /// Sentinel count, equal to the number of real kinds before it.
        /// </summary>
        OT_MAX = 71,
    }
}
