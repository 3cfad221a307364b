/*
 * Declares a COM-imported interface that managed code uses to read a block of result values from
 * an object supplied by a COM server. Every property is get-only and returns a double or an int.
 * Each getter is marked InternalCall and has no managed body, so the runtime forwards every read
 * across the interop boundary to the underlying COM object. Callers obtain an instance by casting
 * an object returned from another COM call, and nothing here stores, converts or validates values.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RobotOM
{
    /// <summary>
    /// The Guid identifies this interface to the COM runtime when a cast triggers QueryInterface,
    /// so it must match the server's interface. ComImport marks the type as defined outside managed
    /// code, and it cannot be instantiated with new. Early-bound calls reach members by their
    /// position in the vtable, so members must keep this declaration order. Inserting, removing or
    /// reordering one would shift every later slot, and reads would silently return another
    /// property's value.
    /// </summary>
    [TypeLibType(4160), Guid("3CEFAEF6-764D-4B0B-A4F5-0F5C08E2D217")]
    [ComImport]
    public interface IRDimCodeResANS_2
    {
        /// <summary>
        /// DispIds run consecutively from here to the end, one per property. Each getter repeats
        /// its property's DispId, so late-bound dispatch and early-bound calls reach the same
        /// member.
        /// </summary>
        [DispId(1610743808)]
        double SecPlastModulusWplY { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] get; }

        [DispId(1610743809)]
        double SecPlastModulusWplZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)] get; }

        [DispId(1610743810)]
        double SecElastModulusWelY { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] get; }

        [DispId(1610743811)]
        double SecElastModulusWelZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)] get; }

        /// <summary>
        /// These four properties come in Comp and Tens pairs for each axis. Each is a separate
        /// read, so a caller that needs both values of a pair makes two calls across the COM
        /// boundary.
        /// </summary>
        [DispId(1610743812)]
        double SecCompElastModulusWelYC { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] get; }

        [DispId(1610743813)]
        double SecTensElastModulusWelYC { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)] get; }

        [DispId(1610743814)]
        double SecCompElastModulusWelZC { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)] get; }

        [DispId(1610743815)]
        double SecTensElastModulusWelZC { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815)] get; }

        /// <summary>
        /// Both utilisation values are plain doubles with no range enforced on this side. Any
        /// bounds on them are set by the server.
        /// </summary>
        [DispId(1610743816)]
        double UtilFactor { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)] get; }

        [DispId(1610743817)]
        double UtilFactorShearZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743817)] get; }

        [DispId(1610743818)]
        double StressTorsShearY { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)] get; }

        [DispId(1610743819)]
        double StressTorsShearZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743819)] get; }

        /// <summary>
        /// This is declared as an int rather than a bool or an enum, so the interface gives no
        /// meaning to its values. Callers must compare against whatever values the server returns.
        /// </summary>
        [DispId(1610743820)]
        int UpOrLowFlanInCompress { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743820)] get; }

        [DispId(1610743821)]
        double StressVarProfFbg { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743821)] get; }

        [DispId(1610743822)]
        double StressVarProfFsg { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743822)] get; }

        [DispId(1610743823)]
        double StressVarProfFwg { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743823)] get; }

        [DispId(1610743824)]
        double TorsInertiaMom { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743824)] get; }

        [DispId(1610743825)]
        double StressComprFa { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743825)] get; }

        [DispId(1610743826)]
        double StressShearFvY { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743826)] get; }

        [DispId(1610743827)]
        double StressShearFvZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743827)] get; }

        [DispId(1610743828)]
        double StressTorsFvT { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743828)] get; }

        [DispId(1610743829)]
        double StressFlexComprFlanFbcY { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743829)] get; }

        [DispId(1610743830)]
        double StressFlexComprFlanFbcZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743830)] get; }

        [DispId(1610743831)]
        double StressFlexTensFlanFbcY { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743831)] get; }

        [DispId(1610743832)]
        double StressFlexTensFlanFbcZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743832)] get; }

        [DispId(1610743833)]
        double StressFlexFbY { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743833)] get; }

        [DispId(1610743834)]
        double StressFlexFbZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743834)] get; }

        /// <summary>
        /// The seven class properties through SecClass are all ints. The compression pair has no
        /// axis suffix, the flexure values are split by Y and Z, and SecClass closes the group.
        /// </summary>
        [DispId(1610743835)]
        int SecCompFlangeClass { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743835)] get; }

        [DispId(1610743836)]
        int SecCompWebClass { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743836)] get; }

        [DispId(1610743837)]
        int SecFlexFlangeClassY { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743837)] get; }

        [DispId(1610743838)]
        int SecFlexWebClassY { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743838)] get; }

        [DispId(1610743839)]
        int SecFlexFlangeClassZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743839)] get; }

        [DispId(1610743840)]
        int SecFlexWebClassZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743840)] get; }

        [DispId(1610743841)]
        int SecClass { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743841)] get; }

        /// <summary>
        /// The flange group and the web group further below share one layout. A slenderness value
        /// comes first, then NonCompact and Compact limits for N, Y and Z in that order, so code
        /// comparing a slenderness against its limits can pair entries by position.
        /// </summary>
        [DispId(1610743842)]
        double SecFlangeSlend { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743842)] get; }

        [DispId(1610743843)]
        double SecLimFlanSlendNonCompactXrN { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743843)] get; }

        [DispId(1610743844)]
        double SecLimFlanSlendCompactXrN { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743844)] get; }

        [DispId(1610743845)]
        double SecLimFlanSlendNonCompactXrmY { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743845)] get; }

        [DispId(1610743846)]
        double SecLimFlanSlendCompactXpmY { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743846)] get; }

        [DispId(1610743847)]
        double SecLimFlanSlendNonCompactXrmZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743847)] get; }

        [DispId(1610743848)]
        double SecLimFlanSlendCompactXpmZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743848)] get; }

        /// <summary>
        /// The web counterpart of SecFlangeSlend, followed by its six limits in the same N, Y, Z
        /// order as the flange limits above.
        /// </summary>
        [DispId(1610743849)]
        double SecWebSlend { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743849)] get; }

        [DispId(1610743850)]
        double SecLimWebSlendNonCompactYrN { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743850)] get; }

        [DispId(1610743851)]
        double SecLimWebSlendCompactYrN { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743851)] get; }

        [DispId(1610743852)]
        double SecLimWebSlendNonCompactYrmY { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743852)] get; }

        [DispId(1610743853)]
        double SecLimWebSlendCompactYpmY { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743853)] get; }

        [DispId(1610743854)]
        double SecLimWebSlendNonCompactYrmZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743854)] get; }

        [DispId(1610743855)]
        double SecLimWebSlendCompactYpmZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743855)] get; }

        /// <summary>
        /// This reads an int, not a bool, despite its name. The declared return type must match
        /// what the server returns, because a different managed type would change marshaling and
        /// misread the value.
        /// </summary>
        [DispId(1610743856)]
        int IsLrfdMethod { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743856)] get; }

        /// <summary>
        /// Five factors follow, each a separate double. Two belong to tension and one each to
        /// compression, flexure and shear.
        /// </summary>
        [DispId(1610743857)]
        double SafetyFactorTensFiOmT { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743857)] get; }

        [DispId(1610743858)]
        double SafetyFactorTensFiOmTu { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743858)] get; }

        [DispId(1610743859)]
        double SafetyFactorCompFiOmC { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743859)] get; }

        [DispId(1610743860)]
        double SafetyFactorFlexFiOmB { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743860)] get; }

        [DispId(1610743861)]
        double SafetyFactorShearFiOmV { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743861)] get; }

        /// <summary>
        /// A single double read on its own, not part of any axis group.
        /// </summary>
        [DispId(1610743862)]
        double EffAreaAe { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743862)] get; }

        /// <summary>
        /// The axis order here is Y, Z, X, unlike the usual X, Y, Z. The same order repeats for the
        /// FlexBuckStressFcr group, while the Fcrv pair has only Y and Z. Callers mapping these to
        /// axis indices must follow the names, not assume a uniform ordering.
        /// </summary>
        [DispId(1610743863)]
        double ElastCritBuckStressFeY { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743863)] get; }

        [DispId(1610743864)]
        double ElastCritBuckStressFeZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743864)] get; }

        [DispId(1610743865)]
        double ElastCritBuckStressFeX { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743865)] get; }

        [DispId(1610743866)]
        double FlexBuckStressFcrY { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743866)] get; }

        [DispId(1610743867)]
        double FlexBuckStressFcrZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743867)] get; }

        [DispId(1610743868)]
        double FlexBuckStressFcrX { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743868)] get; }

        [DispId(1610743869)]
        double FlexBuckStressFcrvY { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743869)] get; }

        [DispId(1610743870)]
        double FlexBuckStressFcrvZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743870)] get; }

        /// <summary>
        /// The final three properties keep the same Y, Z, X order and close the vtable. Any member
        /// added to the server interface would sit after these in its own order.
        /// </summary>
        [DispId(1610743871)]
        double StrengthAxCompPnY { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743871)] get; }

        [DispId(1610743872)]
        double StrengthAxCompPnZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743872)] get; }

        [DispId(1610743873)]
        double StrengthAxCompPnX { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743873)] get; }
    }
}
