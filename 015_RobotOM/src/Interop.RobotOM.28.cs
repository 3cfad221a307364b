/*
 * Declares one enum of named integer codes, grouped by name prefix into description switches,
 * reinforcement items, detailed, principal, complex and cross map quantities, map layers, and
 * isoline and description switches. The codes are not unique across groups, so a bare number only
 * has meaning together with the group it was taken from. The enum and every member carry hidden
 * flags, which affect how type library browsers list them, while the values stay usable from code.
 */
namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeLibType marks the enum type as hidden; this changes how type library tools list it, not
    /// the values themselves or how C# code can use them.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum tag_eRobotViewVisibilityStatusValue
    {
        /// <summary>
        /// TypeLibVar takes its flags as a short, hence the cast; the member-level hidden flag is
        /// set separately on each member.
        /// </summary>
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_DESCRIPTIONS_NONE = 0,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_DESCRIPTIONS_HORIZONTAL = 1,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_DESCRIPTIONS_VERTICAL = 2,
        /// <summary>
        /// Reinforcement codes reuse 1 and 2 from the description codes above, so a raw 1 cannot be
        /// told apart: Enum.ToString returns one of the matching names without saying which, and a
        /// switch cannot list both names as separate cases. The reinforcement values are distinct
        /// powers of two from 1 to 512, so in an OR of several each bit can still be tested: A1 |
        /// PRC is 5, and 5 &amp; 4 is non-zero.
        /// </summary>
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_REINFORCEMENT_A1 = 1,
        /// <summary>
        /// Declaration order does not follow numeric order here: A1R is 16 while PRC, declared
        /// later, is 4, so sorting by value reorders the list.
        /// </summary>
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_REINFORCEMENT_A1R = 16,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_REINFORCEMENT_A2 = 2,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_REINFORCEMENT_A2R = 32,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_REINFORCEMENT_PRC = 4,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_REINFORCEMENT_PRCR = 8,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_REINFORCEMENT_DISTRIB = 64,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_REINFORCEMENT_DISTRIBR = 128,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_REINFORCEMENT_A1BARS = 256,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_REINFORCEMENT_A2BARS = 512,
        /// <summary>
        /// Map quantity codes sit in the hundreds and leave gaps, for example 486 and then 492;
        /// only the listed numbers have names, yet casting any other int to this enum still
        /// succeeds without an error.
        /// </summary>
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_STRESSES_XX = 483,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_STRESSES_YY = 484,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_STRESSES_XY = 485,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_STRESSES_Z = 486,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_MEMB_FORCES_XX = 492,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_MEMB_FORCES_YY = 493,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_MEMB_FORCES_XY = 494,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_MOMENTS_XX = 501,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_MOMENTS_YY = 502,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_MOMENTS_XY = 503,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_SHEAR_STRESSES_XX = 510,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_SHEAR_STRESSES_YY = 511,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_SHEAR_FORCES_XX = 519,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_SHEAR_FORCES_YY = 520,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_DISPLACEMENTS_XX = 537,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_DISPLACEMENTS_YY = 538,
        /// <summary>
        /// Z is 531, below the XX and YY codes declared before it, so an offset from XX does not
        /// give it: 537 + 2 is 539, not 531.
        /// </summary>
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_DISPLACEMENTS_Z = 531,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_ROTATION_XX = 546,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_ROTATION_YY = 547,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_ROTATION_Z = 549,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DETAILED_SOIL_REACTIONS = 558,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_STRESSES_1 = 487,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_STRESSES_2 = 488,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_STRESSES_1_2 = 490,
        /// <summary>
        /// ANGLE is 489 but is declared after 1_2 at 490; the moments group below pairs them the
        /// other way, with 507 for ANGLE and 508 for 1_2.
        /// </summary>
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_STRESSES_ANGLE = 489,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_MEMB_FORCES_1 = 496,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_MEMB_FORCES_2 = 497,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_MEMB_FORCES_1_2 = 499,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_MEMB_FORCES_ANGLE = 498,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_MOMENTS_1 = 505,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_MOMENTS_2 = 506,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_MOMENTS_ANGLE = 507,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_MOMENTS_1_2 = 508,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_SHEAR_STRESSES = 517,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_SHEAR_FORCES = 526,
        /// <summary>
        /// The global displacement codes jump to 1302 through 1305, far above the other principal
        /// codes near 500.
        /// </summary>
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_GLOBAL_DISP_X = 1302,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_GLOBAL_DISP_Y = 1303,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_GLOBAL_DISP_Z = 1304,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_PRINCIPAL_TOTAL_DISP = 1305,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_COMPLEX_STRESSES = 491,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_COMPLEX_MEMB_FORCES = 500,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_COMPLEX_MOMENTS = 509,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_COMPLEX_REINFORCEMENT_TOP_MXX = 889,
        /// <summary>
        /// TOP and BOTTOM interleave by number: TOP_MXX 889, BOTTOM_MXX 890, TOP_MYY 891,
        /// BOTTOM_MYY 892. The declared order groups by side, while the numbers group by direction.
        /// </summary>
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_COMPLEX_REINFORCEMENT_TOP_MYY = 891,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_COMPLEX_REINFORCEMENT_BOTTOM_MXX = 890,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_COMPLEX_REINFORCEMENT_BOTTOM_MYY = 892,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_CROSS_S = 1404,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_CROSS_N = 1405,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_CROSS_M = 1406,
        /// <summary>
        /// Layer codes restart at 0 and run from 0 to 6 without gaps, overlapping the earlier
        /// groups, so 2 names LOWER, DESCRIPTIONS_VERTICAL and REINFORCEMENT_A2 alike.
        /// </summary>
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_LAYER_UPPER = 0,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_LAYER_MIDDLE = 1,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_LAYER_LOWER = 2,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_LAYER_MAXIMUM = 3,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_LAYER_MINIMUM = 4,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_LAYER_ABS_MINIMUM = 5,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_LAYER_ARBITRARY = 6,
        /// <summary>
        /// ISOLINES and DESCRIPTION reuse 1 and 2 again; ORed together they give 3, the same number
        /// as LAYER_MAXIMUM, so the value alone does not say which was meant.
        /// </summary>
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_ISOLINES = 1,
        [TypeLibVar((short)TypeLibVarFlags.FHidden)]
        I_VVST_MAPS_DESCRIPTION = 2,
    }
}
