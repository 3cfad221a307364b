/*
 * Declares a read-only COM interop view onto result values held by an unmanaged COM object. Every
 * member is a property getter with no managed body, so each read goes into the COM server rather
 * than touching any managed state. A caller gets an instance from another COM object and casts it
 * to this interface. That cast succeeds only if the server reports the same IID as the Guid
 * attribute. The members carry consecutive DispIds from 1610743808 to 1610743853 in declaration
 * order, and the runtime maps early-bound calls to vtable slots by that same order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RobotOM
{
    /// <summary>
    /// ComImport together with the Guid ties this managed declaration to an existing COM interface.
    /// If the Guid changes, QueryInterface no longer finds the interface, and casts from the
    /// runtime callable wrapper throw InvalidCastException.
    /// </summary>
    [ComImport]
    [TypeLibType(4160)]
    [Guid("E9A757E2-2EAA-4E5F-B6AA-96918EEF979D")]
    public interface IRDimCodeResANS_3
    {
        /// <summary>
        /// The four Is... members are typed int rather than bool, so the raw integer from the
        /// server reaches the caller unchanged, and the calling code decides what counts as true.
        /// </summary>
        [DispId(1610743808)]
        int IsAnyInstability
        {
            // InternalCall marks the getter as having no managed implementation, so the runtime
            // forwards the call to the COM object. A failing HRESULT from the server comes back as
            // an exception rather than a value.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            get;
        }

        [DispId(1610743809)]
        int IsTensFieldActPerm
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743809)]
            get;
        }

        [DispId(1610743810)]
        int IsBuckY
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743810)]
            get;
        }

        [DispId(1610743811)]
        int IsBuckZ
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743811)]
            get;
        }

        /// <summary>
        /// From here most members are doubles returned by value. Each read is a separate call to
        /// the server, so code that needs one value many times can read it once into a local.
        /// </summary>
        [DispId(1610743812)]
        double CompFlanInerIzc
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743812)]
            get;
        }

        [DispId(1610743813)]
        double StrengthTorsTn
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743813)]
            get;
        }

        /// <summary>
        /// The UtilFactor members take six consecutive DispIds, 1610743814 to 1610743819. Their
        /// slot order, not their names, decides which COM method each call reaches, so inserting or
        /// reordering a member here shifts every member after it.
        /// </summary>
        [DispId(1610743814)]
        double UtilFactorH11A
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743814)]
            get;
        }

        [DispId(1610743815)]
        double UtilFactorH11B
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743815)]
            get;
        }

        [DispId(1610743816)]
        double UtilFactorH12A
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743816)]
            get;
        }

        [DispId(1610743817)]
        double UtilFactorH12B
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743817)]
            get;
        }

        [DispId(1610743818)]
        double UtilFactorH21
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743818)]
            get;
        }

        [DispId(1610743819)]
        double UtilFactorH36
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743819)]
            get;
        }

        [DispId(1610743820)]
        double UtilFactorShear
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743820)]
            get;
        }

        /// <summary>
        /// Qa and Qs are separate slots with adjacent DispIds, and the interface combines nothing
        /// itself. Any value derived from both must be formed by the caller.
        /// </summary>
        [DispId(1610743821)]
        double RedFactForSlendCompElemQa
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743821)]
            get;
        }

        [DispId(1610743822)]
        double RedFactForSlendCompElemQs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743822)]
            get;
        }

        [DispId(1610743823)]
        double WarpingConstCw
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743823)]
            get;
        }

        [DispId(1610743824)]
        double MonoSymParamRM
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743824)]
            get;
        }

        [DispId(1610743825)]
        double WebPlasFactCompRpc
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743825)]
            get;
        }

        [DispId(1610743826)]
        double WebPlasFactTensRpc
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743826)]
            get;
        }

        [DispId(1610743827)]
        double BendStrenRedFactRpg
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743827)]
            get;
        }

        /// <summary>
        /// Most strength members come in Y and Z pairs on adjacent DispIds, with the Y member
        /// first. For example, StrengthFlexYealdMnY is 1610743828 and its Z partner is 1610743829.
        /// Renaming any of them breaks every caller compiled against these names.
        /// </summary>
        [DispId(1610743828)]
        double StrengthFlexYealdMnY
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743828)]
            get;
        }

        [DispId(1610743829)]
        double StrengthFlexYealdMnZ
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743829)]
            get;
        }

        [DispId(1610743830)]
        double StrengthFlexLtbMnY
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743830)]
            get;
        }

        [DispId(1610743831)]
        double StrengthFlexLtbdMnZ
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743831)]
            get;
        }

        [DispId(1610743832)]
        double StrengthFlexFlbMnY
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743832)]
            get;
        }

        [DispId(1610743833)]
        double StrengthFlexFlbMnZ
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743833)]
            get;
        }

        [DispId(1610743834)]
        double StrengthFlexWlbMnY
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743834)]
            get;
        }

        [DispId(1610743835)]
        double StrengthFlexWlbMnZ
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743835)]
            get;
        }

        [DispId(1610743836)]
        double StrengthFlexLlbMnY
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743836)]
            get;
        }

        [DispId(1610743837)]
        double StrengthFlexLlbMnZ
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743837)]
            get;
        }

        [DispId(1610743838)]
        double StrengthFlexLbMnY
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743838)]
            get;
        }

        [DispId(1610743839)]
        double StrengthFlexLbMnZ
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743839)]
            get;
        }

        [DispId(1610743840)]
        double StrengthFlexTfyMnY
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743840)]
            get;
        }

        [DispId(1610743841)]
        double StrengthFlexTfyMnZ
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743841)]
            get;
        }

        /// <summary>
        /// AreaShearY and AreaShearZ start a shear group that runs through the Cv and Kv pairs to
        /// DispId 1610743847, keeping the same Y-then-Z order.
        /// </summary>
        [DispId(1610743842)]
        double AreaShearY
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743842)]
            get;
        }

        [DispId(1610743843)]
        double AreaShearZ
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743843)]
            get;
        }

        [DispId(1610743844)]
        double ShearCoefCvY
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743844)]
            get;
        }

        [DispId(1610743845)]
        double ShearCoefCvZ
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743845)]
            get;
        }

        [DispId(1610743846)]
        double ShearWebBuckCoefKvY
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743846)]
            get;
        }

        [DispId(1610743847)]
        double ShearWebBuckCoefKvZ
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743847)]
            get;
        }

        /// <summary>
        /// CalcFNum is the only int declared after the long run of doubles. The managed return type
        /// must match the COM method's signature, or the value read from this slot would be
        /// misinterpreted.
        /// </summary>
        [DispId(1610743848)]
        int CalcFNum
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743848)]
            get;
        }

        [DispId(1610743849)]
        double StressCritLtb
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743849)]
            get;
        }

        /// <summary>
        /// The AlwbCompStress members are one unsuffixed value followed by a Y/Z pair, on three
        /// consecutive DispIds.
        /// </summary>
        [DispId(1610743850)]
        double AlwbCompStressFa
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743850)]
            get;
        }

        [DispId(1610743851)]
        double AlwbCompStressFbY
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743851)]
            get;
        }

        [DispId(1610743852)]
        double AlwbCompStressFbZ
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743852)]
            get;
        }

        /// <summary>
        /// StiffGap holds the last DispId, 1610743853. Members added to the COM interface go after
        /// it so that existing slots stay where compiled callers expect them.
        /// </summary>
        [DispId(1610743853)]
        double StiffGap
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743853)]
            get;
        }
    }
}
