/*
 * Declares a read-only COM interface of 44 properties, two of type int and 42 of type double,
 * whose values all come from an unmanaged object. Managed code never implements or constructs it.
 * A COM object is cast or queried to this interface, and each property read then crosses into the
 * unmanaged implementation through its getter. No property has a setter, and no method fills,
 * refreshes or checks the values. The properties share no managed state, so they can be read in
 * any order and any number of times, each read being its own call.
 */
namespace RobotOM {
    /// <summary>
    /// ComImport together with the Guid below makes the runtime ask the unmanaged object for this
    /// exact interface identifier when a COM object is cast to it. If the Guid is changed, that
    /// request no longer matches and the cast throws InvalidCastException instead of returning the
    /// interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("421EC679-91A4-4F69-8DC2-2785826BCBBD")]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    public interface IRDimCodeResANS_1 {
        /// <summary>
        /// The property and its getter both carry this DispId, and the numbers rise by one per
        /// property in declaration order, ending with CritStressFCR. Late-bound callers find a
        /// member by this number, so the two copies must stay equal and no number may repeat.
        /// Because the interface is imported, declaration order also fixes the slot each getter
        /// calls. Inserting, removing or reordering properties shifts every later slot, and
        /// early-bound reads would then return another member's value or fail.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743808)]
        int SecFlangeClass {
            // InternalCall with no body means the runtime supplies the getter. For an imported
            // interface, the call is forwarded to the unmanaged object, and a failure result from
            // that object surfaces as an exception, such as COMException, rather than as a default
            // value.
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743808)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743809)]
        int SecWebClass {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743809)]
            get;
        }
        /// <summary>
        /// From TorsSlendX to the end, every property is double. The declaration puts no limit on
        /// range or sign, so NaN, infinities or negative values are not excluded by anything here,
        /// and callers that divide or compare should guard with double.IsNaN or double.IsInfinity
        /// where it matters.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743810)]
        double TorsSlendX {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743810)]
            get;
        }
        /// <summary>
        /// BuckSlendY and BuckSlendZ are the first of many members that differ only by a Y or Z
        /// suffix. Each has its own DispId and slot, so code that needs both must read both
        /// properties; one cannot be obtained from the other through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743811)]
        double BuckSlendY {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743811)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743812)]
        double BuckSlendZ {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743812)]
            get;
        }
        /// <summary>
        /// The suffixes X1 and X2 mark two independent members, as do B1/B2 and H1/H2 further down.
        /// Swapping such a pair in the declaration would swap which value an early-bound caller
        /// receives, even though the names would still look right.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743813)]
        double SecUppUppFlangeLocSlendX1 {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743813)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743814)]
        double SecUppUppFlangeLocSlendX2 {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743814)]
            get;
        }
        /// <summary>
        /// SecUppFlangeWidthB sits between the X1/X2 pair and the B1/B2 pair, and its slot depends
        /// on staying in that position.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743815)]
        double SecUppFlangeWidthB {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743815)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743816)]
        double SecFlangeDepthInMidSpanB1 {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743816)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743817)]
        double SecFlangeDepthInMidSpanB2 {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743817)]
            get;
        }
        /// <summary>
        /// SecHightD, SecWebHightH and the SecHightAtMembBeg pair keep the spelling "Hight" as part
        /// of their names. Renaming any of them breaks every caller compiled against the current
        /// name, even though the DispId and slot stay the same.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743818)]
        double SecHightD {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743818)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743819)]
        double SecUppFlangeThickT {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743819)]
            get;
        }
        /// <summary>
        /// SecUppFlangeThickT and SecUppFlangeThickT2 are separate members. A caller that wants one
        /// of them must name it explicitly, because nothing here falls back from T2 to T when one
        /// value is absent.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743820)]
        double SecUppFlangeThickT2 {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743820)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743821)]
        double SecWebHightH {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743821)]
            get;
        }
        /// <summary>
        /// H1 and H2 follow the same two-member pattern as X1/X2 and B1/B2. Each is fetched by its
        /// own call, so reading both costs two crossings into the unmanaged object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743822)]
        double SecHightAtMembBegH1 {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743822)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743823)]
        double SecHightAtMembBegH2 {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743823)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743824)]
        double SecWebThickTW {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743824)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743825)]
        double SecFlangeLocSlendX {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743825)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743826)]
        double SecWebLocSlendX {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743826)]
            get;
        }
        /// <summary>
        /// LimWidthThickParamKC and RedFactForSlendCompElemQ are single values with no Y/Z variant.
        /// A caller that needs a per-axis figure must use another member.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743827)]
        double LimWidthThickParamKC {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743827)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743828)]
        double RedFactForSlendCompElemQ {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743828)]
            get;
        }
        /// <summary>
        /// BuckColSlendParamLamcY and BuckColSlendParamLamcZ form another Y/Z pair, with
        /// consecutive DispIds in the same Y-then-Z order used throughout the interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743829)]
        double BuckColSlendParamLamcY {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743829)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743830)]
        double BuckColSlendParamLamcZ {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743830)]
            get;
        }
        /// <summary>
        /// LatBuckUnbracedLengthLB and LatBuckBendCoefCB have no axis suffix, unlike the Lp and Lr
        /// members below, which come in Y/Z pairs.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743831)]
        double LatBuckUnbracedLengthLB {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743831)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743832)]
        double LatBuckBendCoefCB {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743832)]
            get;
        }
        /// <summary>
        /// StrengthAxTensPn, StrengthAxCompPn and StrengthAxTensCompPn share the Pn suffix and
        /// differ only in the Tens/Comp wording. They are three distinct members, so picking one is
        /// the caller's explicit choice; none of them is computed from the others on the managed
        /// side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743833)]
        double StrengthAxTensPn {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743833)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743834)]
        double StrengthAxCompPn {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743834)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743835)]
        double StrengthAxTensCompPn {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743835)]
            get;
        }
        /// <summary>
        /// The four members from here to LatBuckLimUnbracedLengthLrZ run in Lp Y, Lp Z, Lr Y, Lr Z
        /// order. Keeping that order keeps their DispIds and slots in step with the unmanaged
        /// object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743836)]
        double LatBuckLimPlastUnbracedLengthLpY {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743836)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743837)]
        double LatBuckLimPlastUnbracedLengthLpZ {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743837)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743838)]
        double LatBuckLimUnbracedLengthLrY {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743838)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743839)]
        double LatBuckLimUnbracedLengthLrZ {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743839)]
            get;
        }
        /// <summary>
        /// StrengthShearVnY and StrengthShearVnZ continue the Y-then-Z pattern. Each read is a
        /// separate call, so there is no single call that returns both at once.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743840)]
        double StrengthShearVnY {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743840)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743841)]
        double StrengthShearVnZ {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743841)]
            get;
        }
        /// <summary>
        /// The Mr, Mn, Mp and Mcr pairs from here through CritElastMomMcrZ are eight consecutive
        /// members, two per prefix, each Y before Z. Removing one pair would shift the slots of
        /// every pair after it and of the two stress members at the end.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743842)]
        double LatBuckLimMomentMrY {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743842)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743843)]
        double LatBuckLimMomentMrZ {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743843)]
            get;
        }
        /// <summary>
        /// StrengthFlexMnY and StrengthFlexMnZ follow the Mr pair and come before the Mp pair, and
        /// their slots depend on that placement.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743844)]
        double StrengthFlexMnY {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743844)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743845)]
        double StrengthFlexMnZ {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743845)]
            get;
        }
        /// <summary>
        /// PlastBendMomMpY and PlastBendMomMpZ sit between the Mn and Mcr pairs. Moving them
        /// changes which value early-bound callers receive from all three pairs.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743846)]
        double PlastBendMomMpY {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743846)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743847)]
        double PlastBendMomMpZ {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743847)]
            get;
        }
        /// <summary>
        /// CritElastMomMcrY and CritElastMomMcrZ are the last Y/Z pair; only two single double
        /// members follow.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743848)]
        double CritElastMomMcrY {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743848)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743849)]
        double CritElastMomMcrZ {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743849)]
            get;
        }
        /// <summary>
        /// CompResidulStressFR keeps its spelling "Residul" as the member name, and callers must
        /// use it as written.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743850)]
        double CompResidulStressFR {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743850)]
            get;
        }
        /// <summary>
        /// CritStressFCR has the highest DispId and the last slot. A new property added after it
        /// takes the next number without moving any existing member, while one added anywhere
        /// earlier shifts every following slot.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743851)]
        double CritStressFCR {
            [System.Runtime.CompilerServices.MethodImpl(
                                               System.Runtime.CompilerServices.MethodImplOptions.InternalCall), 
                                               System.Runtime.InteropServices.DispId(1610743851)]
            get;
        }

    }
}
