/*
 * Declares a read-only COM interface that managed code uses to read result values from an object
 * provided by an external COM server. Nothing here computes anything: every member is a getter
 * whose value comes from that object. A caller gets a runtime callable wrapper for the object and
 * casts it to this interface, which queries the object for the GUID below. It can then read the
 * properties in any order, since no state is kept on the managed side and no call order is
 * required. Member order, types and DispId values must line up with the server's interface,
 * because the runtime dispatches through them.
 */
namespace RobotOM
{
    /// <summary>
    /// ComImport tells the runtime that the interface is defined by COM, so its members have no
    /// managed bodies and calls go to the wrapped COM object. Casting an object that does not
    /// answer to the GUID below throws InvalidCastException at the cast, not later at a property
    /// read.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("4CA26B03-1AC8-11D5-B063-00104B7DBED4")]
    [global::System.Runtime.InteropServices.TypeLibType((System.Int16)4160)]
    public interface IRDimCodeResCM66 {
        /// <summary>
        /// DispIds run consecutively from 1610743808 (0x60020000) to 1610743868, one per property
        /// in declaration order, 61 properties in all. IsBuckY is typed Int32, not bool, so
        /// whatever integer the server returns arrives unchanged. The declaration does not limit it
        /// to 0 and 1, so a test against zero covers every value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743808)]
        System.Int32 IsBuckY {
            // InternalCall marks the accessor as having no IL body, so the runtime supplies the
            // call into the COM object. The accessor repeats the property's DispId, and the two
            // must stay equal.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743808)]
            get;
        }
        /// <summary>
        /// IsBuckZ mirrors IsBuckY with the next id, 1610743809. Every property read is a separate
        /// call across the COM boundary, so code that needs the same value many times can read it
        /// once into a local.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743809)]
        System.Int32 IsBuckZ {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743809)]
            get;
        }
        /// <summary>
        /// From here on the properties are Double, apart from LTBuckLowUp further down. Nothing in
        /// the declaration restricts their range or sign, so callers receive whatever double the
        /// object reports.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743810)]
        System.Double StrsShearY {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743810)]
            get;
        }
        /// <summary>
        /// StrsShearZ follows StrsShearY at id 1610743811. Several properties below come in Y and Z
        /// pairs like this one, and each pair keeps Y before Z in the slot order.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743811)]
        System.Double StrsShearZ {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743811)]
            get;
        }
        /// <summary>
        /// StrsMax sits between the shear pair and the StrsMom, StrsTens and StrsComp trio, at id
        /// 1610743812. Like the rest, it is read fresh from the object on each access.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743812)]
        System.Double StrsMax {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743812)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743813)]
        System.Double StrsMom {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743813)]
            get;
        }
        /// <summary>
        /// StrsTens and StrsComp are separate slots with ids 1610743814 and 1610743815. Each is its
        /// own getter call, so reading both costs two calls.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743814)]
        System.Double StrsTens {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743814)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743815)]
        System.Double StrsComp {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743815)]
            get;
        }
        /// <summary>
        /// The Edge block runs Upr, Rgt, Low, Lft with MY and MZ suffixes alternating, at ids
        /// 1610743816 to 1610743819. The interface has no indexer or array form, so code that walks
        /// these four must name each one.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743816)]
        System.Double StrsUprEdgeMY {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743816)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743817)]
        System.Double StrsRgtEdgeMZ {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743817)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743818)]
        System.Double StrsLowEdgeMY {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743818)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743819)]
        System.Double StrsLftEdgeMZ {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743819)]
            get;
        }
        /// <summary>
        /// The Tube block repeats the Edge block's Upr, Rgt, Low, Lft order and its MY and MZ
        /// alternation, at ids 1610743820 to 1610743823.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743820)]
        System.Double StrsTubeUprMY {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743820)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743821)]
        System.Double StrsTubeRgtMZ {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743821)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743822)]
        System.Double StrsTubeLowMY {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743822)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743823)]
        System.Double StrsTubeLftMZ {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743823)]
            get;
        }
        /// <summary>
        /// StrsTmp1 and StrsTmp2 are ordinary Double getters with ids 1610743824 and 1610743825.
        /// They hold vtable slots like every other member, so removing either would move all the
        /// slots below.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743824)]
        System.Double StrsTmp1 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743824)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743825)]
        System.Double StrsTmp2 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743825)]
            get;
        }
        /// <summary>
        /// Numbered variants come in blocks of four: StrsFinP here, then StrsTubeFinP, StrsP and
        /// StrsTubeP. Within a block the number in the name gives the position, so StrsFinP3 has id
        /// 1610743826 + 2 = 1610743828.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743826)]
        System.Double StrsFinP1 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743826)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743827)]
        System.Double StrsFinP2 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743827)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743828)]
        System.Double StrsFinP3 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743828)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743829)]
        System.Double StrsFinP4 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743829)]
            get;
        }
        /// <summary>
        /// StrsTubeFinP1 to StrsTubeFinP4 take ids 1610743830 to 1610743833, continuing directly
        /// from StrsFinP4.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743830)]
        System.Double StrsTubeFinP1 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743830)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743831)]
        System.Double StrsTubeFinP2 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743831)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743832)]
        System.Double StrsTubeFinP3 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743832)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743833)]
        System.Double StrsTubeFinP4 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743833)]
            get;
        }
        /// <summary>
        /// StrsP1 to StrsP4 take ids 1610743834 to 1610743837. StrsTubeP1 to StrsTubeP4 follow at
        /// 1610743838 to 1610743841, which closes the Strs group.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743834)]
        System.Double StrsP1 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743834)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743835)]
        System.Double StrsP2 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743835)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743836)]
        System.Double StrsP3 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743836)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743837)]
        System.Double StrsP4 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743837)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743838)]
        System.Double StrsTubeP1 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743838)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743839)]
        System.Double StrsTubeP2 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743839)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743840)]
        System.Double StrsTubeP3 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743840)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743841)]
        System.Double StrsTubeP4 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743841)]
            get;
        }
        /// <summary>
        /// The Buck block spans ids 1610743842 to 1610743854 and mostly pairs a Y with a Z value.
        /// BuckCoefK1YZ, at 1610743850, has no partner and sits between BuckCoefKZ and BuckCoefK1Y.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743842)]
        System.Double BuckSlendY {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743842)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743843)]
        System.Double BuckSlendZ {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743843)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743844)]
        System.Double BuckStrsKY {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743844)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743845)]
        System.Double BuckStrsKZ {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743845)]
            get;
        }
        /// <summary>
        /// BuckMiY and BuckMiZ follow the Y-then-Z order used throughout, at ids 1610743846 and
        /// 1610743847.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743846)]
        System.Double BuckMiY {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743846)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743847)]
        System.Double BuckMiZ {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743847)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743848)]
        System.Double BuckCoefKY {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743848)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743849)]
        System.Double BuckCoefKZ {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743849)]
            get;
        }
        /// <summary>
        /// BuckCoefK1YZ is the unpaired member of the Buck block. Deleting it would shift
        /// BuckCoefK1Y and every later getter down one slot.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743850)]
        System.Double BuckCoefK1YZ {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743850)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743851)]
        System.Double BuckCoefK1Y {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743851)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743852)]
        System.Double BuckCoefK1Z {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743852)]
            get;
        }
        /// <summary>
        /// BuckImpCoefKFY and BuckImpCoefKFZ end the Buck block at ids 1610743853 and 1610743854.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743853)]
        System.Double BuckImpCoefKFY {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743853)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743854)]
        System.Double BuckImpCoefKFZ {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743854)]
            get;
        }
        /// <summary>
        /// The LTBuck properties take ids 1610743855 to 1610743866. All of them are Double except
        /// LTBuckLowUp.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743855)]
        System.Double LTBuckC {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743855)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743856)]
        System.Double LTBuckD {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743856)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743857)]
        System.Double LTBuckBeta {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743857)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743858)]
        System.Double LTBuckB {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743858)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743859)]
        System.Double LTBuckStrsSigD {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743859)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743860)]
        System.Double LTBuckLambda0 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743860)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743861)]
        System.Double LTBuckCoefKD {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743861)]
            get;
        }
        /// <summary>
        /// LTBuckCoefKDorg is a separate slot from LTBuckCoefKD, at ids 1610743862 and 1610743861.
        /// The two are read through different calls and are not tied together by anything in this
        /// declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743862)]
        System.Double LTBuckCoefKDorg {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743862)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743863)]
        System.Double LTBuckCprim {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743863)]
            get;
        }
        /// <summary>
        /// LTBuckLengthLD and LTBuckLengthLDprim are split by LTBuckLowUp. Their ids are 1610743864
        /// and 1610743866.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743864)]
        System.Double LTBuckLengthLD {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743864)]
            get;
        }
        /// <summary>
        /// LTBuckLowUp is the only Int32 after the first two properties. Changing its type to
        /// Double would make the runtime expect an 8-byte result from a slot now declared to return
        /// 4 bytes.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743865)]
        System.Int32 LTBuckLowUp {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743865)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1610743866)]
        System.Double LTBuckLengthLDprim {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743866)]
            get;
        }
        /// <summary>
        /// EffRatio and AllowStressRE close the interface at ids 1610743867 and 1610743868. Any new
        /// member has to be declared after AllowStressRE so the slots above keep their positions.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743867)]
        System.Double EffRatio {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743867)]
            get;
        }
        /// <summary>
        /// AllowStressRE is the last of the 61 getters. Its DispId, 1610743868, equals 1610743808 +
        /// 60, so no id is skipped across the interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743868)]
        System.Double AllowStressRE {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743868)]
            get;
        }
    }
}
