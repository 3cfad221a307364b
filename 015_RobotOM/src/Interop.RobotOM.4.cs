namespace RobotOM
{
    using System.Runtime.InteropServices;

    // Summary:
    //     The dimensioning according Eurocode5 for specific cross-sections.
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("6C03125E-AD17-4422-94CE-EF735CF7A13D")]
    public interface IRDimCodeResCB71
    {
        //
        // Summary:
        //     Checks whether the bucking width before a fire is exceeded. (Read-only)
        [DispId(1610743808)]
        bool BadWidthBfUnderFire { [DispId(1610743808)] get; }
        //
        // Summary:
        //     Indicates effective flexural buckling in y-direction at ULS. Zero – non-existent,
        //     One – existent. (Read-only)
        [DispId(1610743809)]
        short IsBuckY { [DispId(1610743809)] get; }
        //
        // Summary:
        //     Indicates effective flexural buckling in z-direction at ULS. Zero – non-existent,
        //     One – existent. (Read-only)
        [DispId(1610743810)]
        short IsBuckZ { [DispId(1610743810)] get; }
        //
        // Summary:
        //     Shear stress due to design shear force parallel to y-axis [MPa]. (Read-only)
        [DispId(1610743811)]
        double StrsShearY { [DispId(1610743811)] get; }
        //
        // Summary:
        //     Shear stress due to design shear force parallel to z-axis [MPa]. (Read-only)
        [DispId(1610743812)]
        double StrsShearZ { [DispId(1610743812)] get; }
        //
        // Summary:
        //     Efficiency ratios for compression and bending. (Read-only)
        [DispId(1610743813)]
        double EfficiencyRatio { [DispId(1610743813)] get; }
        //
        // Summary:
        //     Design value of the final stress in member [MPa]. (Read-only)
        [DispId(1610743814)]
        double StrsFinal { [DispId(1610743814)] get; }
        //
        // Summary:
        //     Design value of the bending stress [MPa]. (Read-only)
        [DispId(1610743815)]
        double StrsBend { [DispId(1610743815)] get; }
        //
        // Summary:
        //     Design value of the axial stress in tension [MPa]. (Read-only)
        [DispId(1610743816)]
        double StrsTens { [DispId(1610743816)] get; }
        //
        // Summary:
        //     Stress due to bending about y in the upper edge plate of A-beam [Pa]. (Read-only)
        [DispId(1610743817)]
        double StrsUprEdgeMY { [DispId(1610743817)] get; }
        //
        // Summary:
        //     Stress due to bending about z in the right edge plate of A-beam [Pa]. (Read-only)
        [DispId(1610743818)]
        double StrsRgtEdgeMZ { [DispId(1610743818)] get; }
        //
        // Summary:
        //     Stress due to bending about y in the lower edge plate of A-beam [Pa]. (Read-only)
        [DispId(1610743819)]
        double StrsLowEdgeMY { [DispId(1610743819)] get; }
        //
        // Summary:
        //     Stress due to bending about z in the left edge plate of A-beam [Pa]. (Read-only)
        [DispId(1610743820)]
        double StrsLftEdgeMZ { [DispId(1610743820)] get; }
        //
        // Summary:
        //     Stress due to My. Upper edge of A-beam in bending curvature is in compression. [Pa].
        //     (Read-only)
        [DispId(1610743821)]
        double StrsBendInCompEdgeMY { [DispId(1610743821)] get; }
        //
        // Summary:
        //     Stress due to Mz. Left edge of A-beam in bending curvature is in compression. (
        //     Read-only)
        [DispId(1610743822)]
        double StrsBendInCompEdgeMZ { [DispId(1610743822)] get; }
        //
        // Summary:
        //     Combined stresses in compressed upper edge plate of A-beam [MPa]. (Read-only)
        [DispId(1610743823)]
        double StrsComp { [DispId(1610743823)] get; }
        //
        // Summary:
        //     The design critical lateral buckling stress [MPa]. (Read-only)
        [DispId(1610743824)]
        double LatBuckStrsCrit { [DispId(1610743824)] get; }
        //
        // Summary:
        //     Stress in the extreme compressed fibres of the bended beam due My and Mz. [MPa].
        //     (Read-only)
        [DispId(1610743825)]
        double StrsBendInCurveBeam { [DispId(1610743825)] get; }
        //
        // Summary:
        //     Effective length of timber cross-sectional member about major y-axis [m]. (Read-only)
        [DispId(1610743826)]
        double BuckLengthLfy { [DispId(1610743826)] get; }
        //
        // Summary:
        //     Effective length of timber cross-sectional member about minor z-axis [m]. (Read-only)
        [DispId(1610743827)]
        double BuckLengthLfz { [DispId(1610743827)] get; }
        //
        // Summary:
        //     Effective length of composite beam about y-axis [m]. (Read-only)
        [DispId(1610743828)]
        double BuckLengthComposBeamLey { [DispId(1610743828)] get; }
        //
        // Summary:
        //     Effective length of composite beam about z-axis [m]. (Read-only)
        [DispId(1610743829)]
        double BuckLengthComposBeamLez { [DispId(1610743829)] get; }
        //
        // Summary:
        //     Slenderness ratio of a column about major y-axis. (Read-only)
        [DispId(1610743830)]
        double BuckSLendLay { [DispId(1610743830)] get; }
        //
        // Summary:
        //     Slenderness ratio of a column about minor z-axis. (Read-only)
        [DispId(1610743831)]
        double BuckSlendLaz { [DispId(1610743831)] get; }
        //
        // Summary:
        //     Slenderness ratio about y-axis of A-beam. (Read-only)
        [DispId(1610743832)]
        double BuckSlendComposBeamLaym { [DispId(1610743832)] get; }
        //
        // Summary:
        //     Slenderness ratio about z-axis of A-beam. (Read-only)
        [DispId(1610743833)]
        double BuckSlendComposBeamLazm { [DispId(1610743833)] get; }
        //
        // Summary:
        //     Relative slenderness ratio for bending members. (Read-only)
        [DispId(1610743834)]
        double LatBuckRelSlendLam { [DispId(1610743834)] get; }
        //
        // Summary:
        //     Relative slenderness ratios for bucking. (Read-only)
        [DispId(1610743835)]
        double BuckCoefKY { [DispId(1610743835)] get; }
        //
        // Summary:
        //     Relative slenderness ratios for bucking. (Read-only)
        [DispId(1610743836)]
        double BuckCoefKZ { [DispId(1610743836)] get; }
        //
        // Summary:
        //     Coefficient used in the equation for a column bucking. (Read-only)
        [DispId(1610743837)]
        double BuckCoefKMax { [DispId(1610743837)] get; }
        //
        // Summary:
        //     The instability factor (for bended beam). (Read-only)
        [DispId(1610743838)]
        double LatBuckCoefKinst { [DispId(1610743838)] get; }
        //
        // Summary:
        //     Effective length for lateral buckling [m]. (Read-only)
        [DispId(1610743839)]
        double LatBuckLengthLd { [DispId(1610743839)] get; }
        //
        // Summary:
        //     Lateral buckling length coefficient βl. (Read-only)
        [DispId(1610743840)]
        double LatBuckLengthCoef { [DispId(1610743840)] get; }
        //
        // Summary:
        //     Indicates timber cross-sectional member type. Zero – A, ... . (Read-only)
        [DispId(1610743841)]
        short TimberType { [DispId(1610743841)] get; }
        //
        // Summary:
        //     Design compression strength [MPa]. (Read-only)
        [DispId(1610743842)]
        double MatAxCompResist { [DispId(1610743842)] get; }
        //
        // Summary:
        //     Design tension strength [MPa]. (Read-only)
        [DispId(1610743843)]
        double MatAxTensResist { [DispId(1610743843)] get; }
        //
        // Summary:
        //     Design bending strength [MPa]. (Read-only)
        [DispId(1610743844)]
        double MatBendResist { [DispId(1610743844)] get; }
        //
        // Summary:
        //     Design value of the shear strength [MPa]. (Read-only)
        [DispId(1610743845)]
        double MatShearResist { [DispId(1610743845)] get; }
        //
        // Summary:
        //     Design compression strength of stress transvers to grain [MPa]. (Read-only)
        [DispId(1610743846)]
        double MatTrCompResist { [DispId(1610743846)] get; }
        //
        // Summary:
        //     Design tension strength of stress transvers to grain [MPa]. (Read-only)
        [DispId(1610743847)]
        double MatTrTensResist { [DispId(1610743847)] get; }
        //
        // Summary:
        //     Coefficient dependent on angle between load and grain. (Read-only)
        [DispId(1610743848)]
        double CoefDependOnAngle { [DispId(1610743848)] get; }
        //
        // Summary:
        //     Coefficient dependent on chosen width. (Read-only)
        [DispId(1610743849)]
        double CoefDependOnWidth { [DispId(1610743849)] get; }
        //
        // Summary:
        //     Coefficient dependent on chosen height. (Read-only)
        [DispId(1610743850)]
        double CoefDependOnHeight { [DispId(1610743850)] get; }
        //
        // Summary:
        //     Efficiency ratio for humidity and compression. (Read-only)
        [DispId(1610743851)]
        double CoefDependOnHumAndComp { [DispId(1610743851)] get; }
        //
        // Summary:
        //     Efficiency ratio for humidity and bending. (Read-only)
        [DispId(1610743852)]
        double CoefDependOnHumAndBend { [DispId(1610743852)] get; }
        //
        // Summary:
        //     Shows whether fire protection is applied. Zero – no, One – yes. (Read-only)
        [DispId(1610743853)]
        short FireProtection { [DispId(1610743853)] get; }
        //
        // Summary:
        //     Fire resistance [minutes]. (Read-only)
        [DispId(1610743854)]
        double FireResistance { [DispId(1610743854)] get; }
        //
        // Summary:
        //     Fire protection position - four, three or two sides exposed to fire. Zero – Four
        //     sided exposed, One – Three sided exposed E21, Two – Three sided exposed E1, Three
        //     – Two sided exposed E2, Four – Two sided exposed E13. (Read-only)
        [DispId(1610743855)]
        short FireProtectionPosition { [DispId(1610743855)] get; }
        //
        // Summary:
        //     Width according to Eurocode 5 [m]. (Read-only)
        [DispId(1610743856)]
        double FireWidthB { [DispId(1610743856)] get; }
        //
        // Summary:
        //     Height according to Eurocode 5 [m]. (Read-only)
        [DispId(1610743857)]
        double FireWidthH { [DispId(1610743857)] get; }
        //
        // Summary:
        //     Cross-sectional area of beam [m ^ 2]. (Read-only)
        [DispId(1610743858)]
        double FireSecAreaS { [DispId(1610743858)] get; }
        //
        // Summary:
        //     Effective shear area of beam in the direction of y [m ^ 2]. (Read-only)
        [DispId(1610743859)]
        double FireShearAreaSY { [DispId(1610743859)] get; }
        //
        // Summary:
        //     Effective shear area for beam in the direction of z [m ^ 2] (Read-only)
        [DispId(1610743860)]
        double FireShearAreaSZ { [DispId(1610743860)] get; }
        //
        // Summary:
        //     Distance to a point about y from right edge plate of A-beam [m]. (Read-only)
        [DispId(1610743861)]
        double FireRgtEdgeDistVy { [DispId(1610743861)] get; }
        //
        // Summary:
        //     Distance to a point about y from left edge plate of A-beam [m]. (Read-only)
        [DispId(1610743862)]
        double FireLftEdgeDistVpy { [DispId(1610743862)] get; }
        //
        // Summary:
        //     Distance to a point about z from upper edge plate of A-beam [m]. (Read-only)
        [DispId(1610743863)]
        double FireUprEdgeDistVz { [DispId(1610743863)] get; }
        //
        // Summary:
        //     Distance to a point about z from lower edge plate of A-beam [m]. (Read-only)
        [DispId(1610743864)]
        double FireLowEdgeDistVpz { [DispId(1610743864)] get; }
        //
        // Summary:
        //     Moment of inertia about local axis x [m ^ 4]. (Read-only)
        [DispId(1610743865)]
        double FireInerMomIx { [DispId(1610743865)] get; }
        //
        // Summary:
        //     Moment of inertia about local axis y [m ^ 4]. (Read-only)
        [DispId(1610743866)]
        double FireInerMomIy { [DispId(1610743866)] get; }
        //
        // Summary:
        //     Moment of inertia about local axis z [m ^ 4]. (Read-only)
        [DispId(1610743867)]
        double FireInerMomIz { [DispId(1610743867)] get; }
        //
        // Summary:
        //     Section modulus y-y [m ^ 3]. (Read-only)
        [DispId(1610743868)]
        double FireSeModulWy { [DispId(1610743868)] get; }
        //
        // Summary:
        //     Section modulus z-z [m ^ 3]. (Read-only)
        [DispId(1610743869)]
        double FireSeModulWZ { [DispId(1610743869)] get; }
        //
        // Summary:
        //     Reduction coefficient <em> k</em> <sub>1h</sub> when considering one or three
        //     sides to fire exposed. (Read-only)
        [DispId(1610743870)]
        double FireRedCoefK1h { [DispId(1610743870)] get; }
        //
        // Summary:
        //     Reduction coefficient <em> k</em> <sub>1b</sub> when considering two sides to
        //     fire exposed. (Read-only)
        [DispId(1610743871)]
        double FireRedCoefK1b { [DispId(1610743871)] get; }
        //
        // Summary:
        //     The coefficient of effect for the presence of the fire protection material depending
        //     on its position. (Read-only)
        [DispId(1610743872)]
        double FireProtectCoefK2 { [DispId(1610743872)] get; }
        //
        // Summary:
        //     Width of the beam before a fire [m] (section in center). (Read-only)
        [DispId(1610743873)]
        double FireWidthInMidSpanB { [DispId(1610743873)] get; }
        //
        // Summary:
        //     The value of the reduced width of the beam in its end support section (about axis
        //     z) [m]. (Read-only)
        [DispId(1610743874)]
        double FireWidthAtMembEndB { [DispId(1610743874)] get; }
        //
        // Summary:
        //     Height of the beam before a fire [m] (section in center). (Read-only)
        [DispId(1610743875)]
        double FireHightInMidSpanH { [DispId(1610743875)] get; }
        //
        // Summary:
        //     The value of the reduced height of the beam in its end support section (about axis
        //     z) [m]. (Read-only)
        [DispId(1610743876)]
        double FireWidthAtMembEndH { [DispId(1610743876)] get; }
        //
        // Summary:
        //     Cross-sectional area before a fire [m ^ 2]. (Read-only)
        [DispId(1610743877)]
        double FireSecAreaInMidSpanS { [DispId(1610743877)] get; }
        //
        // Summary:
        //     Moment of inertia in the midspan section before a fire (axis y) [m ^ 4]. (Read-only)
        [DispId(1610743878)]
        double FireInerMomInMidSpanIy { [DispId(1610743878)] get; }
        //
        // Summary:
        //     Moment of inertia in the midspan section before a fire (axis z) [m ^ 4]. (Read-only)
        [DispId(1610743879)]
        double FireInerMomInMidSpanIz { [DispId(1610743879)] get; }

    }
}
