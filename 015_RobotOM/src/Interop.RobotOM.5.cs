/*
 * Exposes a set of read-only integer and double values that a COM component provides, so that .NET
 * code can read them through an imported interface. A caller gets an object from the COM side,
 * casts it to this interface, and then reads values one getter at a time. There are no setters and
 * no methods, so data only flows out of the COM object. The runtime's COM interop layer supplies
 * every getter, with no C# body, and each getter is bound to a dispatch identifier in one
 * consecutive run from 0x60020000 to 0x6002005F. Nothing is cached or shared on the .NET side, so
 * every property read is a separate call into the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RobotOM
{
    /// <summary>
    /// ComImport tells the runtime that this type is defined by COM, so instances come only from
    /// interop and never from a C# constructor. The Guid is the interface identifier that the
    /// runtime passes to QueryInterface when a COM object is cast to this type. If the object does
    /// not answer to that identifier, the cast throws InvalidCastException, so the Guid must stay
    /// exactly as written. The TypeLibType value is kept as it is and is not interpreted here.
    /// </summary>
    [ComImport]
    [TypeLibType(4160)]
    [Guid("FB61ECEA-0ACB-4320-9A85-841655612006")]
    public interface IRDimCodeResE32_1
    {
        /// <summary>
        /// With no InterfaceType attribute, the runtime treats the interface as dual. Early-bound
        /// calls use vtable slots that are assigned in declaration order, starting with this
        /// property. Members must therefore stay in this order, and none may be inserted or removed
        /// between them; otherwise every later getter would call the wrong slot and return a value
        /// that belongs to another property, without any error.
        /// </summary>
        [DispId(0x60020000)]
        int IsBuckY
        {
            // InternalCall marks the getter as supplied by the runtime's COM call stub, which is
            // why the accessor has no body. The DispId on the accessor repeats the one on the
            // property, so a late-bound call through IDispatch reaches the same member as the
            // early-bound vtable call.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020000)]
            get;
        }

        /// <summary>
        /// This property is declared as int, like IsBuckY before it. The interface gives no list of
        /// allowed values, so callers should compare the result with the values they expect rather
        /// than treat it as a bool.
        /// </summary>
        [DispId(0x60020001)]
        int IsBuckZ
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020001)]
            get;
        }

        /// <summary>
        /// If the COM getter returns a failing HRESULT, the interop layer turns it into an
        /// exception, usually a COMException. Any read in this interface can therefore throw
        /// instead of returning a sentinel number, and callers that read many values in a row need
        /// a single handler around the whole batch.
        /// </summary>
        [DispId(0x60020002)]
        double StrsShearY
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020002)]
            get;
        }

        /// <summary>
        /// StrsShearZ follows StrsShearY, and its dispatch id is one higher. Both the slot order
        /// and the id order depend on this adjacency.
        /// </summary>
        [DispId(0x60020003)]
        double StrsShearZ
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020003)]
            get;
        }

        /// <summary>
        /// StrsComp and StrsTens come next at ids 0x60020004 and 0x60020005. Each read is its own
        /// cross-boundary call, so code that uses a value several times should store it in a local
        /// variable instead of calling the getter again.
        /// </summary>
        [DispId(0x60020004)]
        double StrsComp
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020004)]
            get;
        }

        [DispId(0x60020005)]
        double StrsTens
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020005)]
            get;
        }

        /// <summary>
        /// The four edge values that start here alternate between names ending MY and MZ, and they
        /// occupy ids 0x60020006 through 0x60020009 in that alternating order. Any change to their
        /// order has to follow the COM interface, not the names.
        /// </summary>
        [DispId(0x60020006)]
        double StrsUprEdgeMY
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020006)]
            get;
        }

        [DispId(0x60020007)]
        double StrsRgtEdgeMZ
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020007)]
            get;
        }

        [DispId(0x60020008)]
        double StrsLowEdgeMY
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020008)]
            get;
        }

        [DispId(0x60020009)]
        double StrsLftEdgeMZ
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020009)]
            get;
        }

        /// <summary>
        /// ClassOfSect and the four ClassOfSectElem properties after it are int-typed and take five
        /// consecutive ids, 0x6002000A through 0x6002000E.
        /// </summary>
        [DispId(0x6002000A)]
        int ClassOfSect
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002000A)]
            get;
        }

        /// <summary>
        /// The digit suffixes 1 to 4 are part of the member names only. Each of these properties is
        /// a separate getter with its own slot and id; they are not elements of one array.
        /// </summary>
        [DispId(0x6002000B)]
        int ClassOfSectElem1
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002000B)]
            get;
        }

        [DispId(0x6002000C)]
        int ClassOfSectElem2
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002000C)]
            get;
        }

        [DispId(0x6002000D)]
        int ClassOfSectElem3
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002000D)]
            get;
        }

        [DispId(0x6002000E)]
        int ClassOfSectElem4
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002000E)]
            get;
        }

        /// <summary>
        /// WebSlend and WebSlend1 are two distinct members at 0x6002000F and 0x60020010. Removing
        /// either one would shift the slots of everything that follows.
        /// </summary>
        [DispId(0x6002000F)]
        double WebSlend
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002000F)]
            get;
        }

        [DispId(0x60020010)]
        double WebSlend1
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020010)]
            get;
        }

        [DispId(0x60020011)]
        double UppFlanSlend
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020011)]
            get;
        }

        /// <summary>
        /// There is one UppFlanSlend but two LowFlanSlend members, LowFlanSlend1 and LowFlanSlend2,
        /// declared in that order. The interface is matched slot by slot, so no member can be added
        /// to even out the pair.
        /// </summary>
        [DispId(0x60020012)]
        double LowFlanSlend1
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020012)]
            get;
        }

        [DispId(0x60020013)]
        double LowFlanSlend2
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020013)]
            get;
        }

        /// <summary>
        /// Renaming a property here does not change the dispatch id or the slot it calls. It does
        /// break .NET callers that were compiled against the current name, so names such as
        /// BuckSLendLamy and BuclSlendLamz are kept exactly as declared.
        /// </summary>
        [DispId(0x60020014)]
        double BuckSLendLamy
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020014)]
            get;
        }

        [DispId(0x60020015)]
        double BuclSlendLamz
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020015)]
            get;
        }

        [DispId(0x60020016)]
        double BuckRelSlendLaby
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020016)]
            get;
        }

        [DispId(0x60020017)]
        double BuckRelSlendLabz
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020017)]
            get;
        }

        [DispId(0x60020018)]
        double LatBuckSlendLamlt
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020018)]
            get;
        }

        [DispId(0x60020019)]
        double MaxBuckSlend
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020019)]
            get;
        }

        [DispId(0x6002001A)]
        double BuckParamKy
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002001A)]
            get;
        }

        [DispId(0x6002001B)]
        double BuckParamKz
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002001B)]
            get;
        }

        [DispId(0x6002001C)]
        double LatBuckParamKlt
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002001C)]
            get;
        }

        /// <summary>
        /// The strength-related doubles from here to ShearStrenTplzrd come straight from the COM
        /// object. This interface does not convert, check, or round them, so units and ranges are
        /// whatever the COM side returns.
        /// </summary>
        [DispId(0x6002001D)]
        double PlastAxForcStrenNplrd
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002001D)]
            get;
        }

        [DispId(0x6002001E)]
        double TensStrenNurd
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002001E)]
            get;
        }

        [DispId(0x6002001F)]
        double PlastTensStrenNtrd
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002001F)]
            get;
        }

        [DispId(0x60020020)]
        double PlastCompStrenNcrd
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020020)]
            get;
        }

        [DispId(0x60020021)]
        double BuckStrenNbyrd
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020021)]
            get;
        }

        [DispId(0x60020022)]
        double BuckStrenNbzrd
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020022)]
            get;
        }

        [DispId(0x60020023)]
        double OverallBuckStrenNbrd
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020023)]
            get;
        }

        [DispId(0x60020024)]
        double LatBuckLengthLd
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020024)]
            get;
        }

        /// <summary>
        /// LatBuckParamLd is an int among doubles. The declared return type must match the COM
        /// signature, because the marshaler reads the return value as the declared type. Changing
        /// it to double, or changing a neighbouring double to int, would misread the value or the
        /// slot.
        /// </summary>
        [DispId(0x60020025)]
        int LatBuckParamLd
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020025)]
            get;
        }

        [DispId(0x60020026)]
        double InteractParamAlfa
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020026)]
            get;
        }

        [DispId(0x60020027)]
        double InteractParamBeta
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020027)]
            get;
        }

        [DispId(0x60020028)]
        double LatBuckParamC1
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020028)]
            get;
        }

        [DispId(0x60020029)]
        double LatBuckParamC2
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020029)]
            get;
        }

        [DispId(0x6002002A)]
        double WarpingConstantIw
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002002A)]
            get;
        }

        /// <summary>
        /// WarpingConstantIw and TorsMomInertIt are single doubles with no Y or Z partner. They sit
        /// between the C1/C2 pair and the Mi group, and their slot positions depend on both.
        /// </summary>
        [DispId(0x6002002B)]
        double TorsMomInertIt
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002002B)]
            get;
        }

        [DispId(0x6002002C)]
        double InteractParamMiy
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002002C)]
            get;
        }

        [DispId(0x6002002D)]
        double InteractParamMiz
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002002D)]
            get;
        }

        [DispId(0x6002002E)]
        double InteractParamMilt
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002002E)]
            get;
        }

        /// <summary>
        /// The moment values from here to ReducMomStrenMvzrd come in pairs whose names end y then
        /// z, at consecutive ids from 0x6002002F to 0x60020038.
        /// </summary>
        [DispId(0x6002002F)]
        double PlastMomStrenMplyrd
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002002F)]
            get;
        }

        [DispId(0x60020030)]
        double PlastMomStrenMplzrd
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020030)]
            get;
        }

        [DispId(0x60020031)]
        double ElastMomStrenMelyrd
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020031)]
            get;
        }

        [DispId(0x60020032)]
        double ElastMomStrenMelzrd
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020032)]
            get;
        }

        [DispId(0x60020033)]
        double ReducMomStrenMcyrd
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020033)]
            get;
        }

        [DispId(0x60020034)]
        double ReducMomStrenMczrd
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020034)]
            get;
        }

        [DispId(0x60020035)]
        double ReducMomStrenMnyrd
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020035)]
            get;
        }

        [DispId(0x60020036)]
        double ReducMomStrenMnzrd
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020036)]
            get;
        }

        [DispId(0x60020037)]
        double ReducMomStrenMvyrd
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020037)]
            get;
        }

        [DispId(0x60020038)]
        double ReducMomStrenMvzrd
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020038)]
            get;
        }

        [DispId(0x60020039)]
        double LatBuckMomStrenmbrd
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020039)]
            get;
        }

        [DispId(0x6002003A)]
        double EffectiveMomenMeff
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002003A)]
            get;
        }

        [DispId(0x6002003B)]
        double CritMomenMcr
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002003B)]
            get;
        }

        [DispId(0x6002003C)]
        double ShearStrenTplyrd
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002003C)]
            get;
        }

        [DispId(0x6002003D)]
        double ShearStrenTplzrd
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002003D)]
            get;
        }

        /// <summary>
        /// BuckCoeffXy, BuckCoeffXz and BuckCoeffMinXi are three separate reads. Nothing in this
        /// interface computes one from the others, so any relation between them is the COM object's
        /// to keep.
        /// </summary>
        [DispId(0x6002003E)]
        double BuckCoeffXy
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002003E)]
            get;
        }

        [DispId(0x6002003F)]
        double BuckCoeffXz
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002003F)]
            get;
        }

        [DispId(0x60020040)]
        double BuckCoeffMinXi
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020040)]
            get;
        }

        [DispId(0x60020041)]
        double LatBuckParamFilt
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020041)]
            get;
        }

        [DispId(0x60020042)]
        double LatBuckCoeffXlt
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020042)]
            get;
        }

        /// <summary>
        /// LaodLevel is used by this exact name in compiled callers, so it stays as it is.
        /// </summary>
        [DispId(0x60020043)]
        double LaodLevel
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020043)]
            get;
        }

        /// <summary>
        /// The three MaterCoeffGamma getters use the suffixes 0, 1 and 2 and ids 0x60020044 through
        /// 0x60020046. As with the other numbered names, these are separate members and not an
        /// indexed collection.
        /// </summary>
        [DispId(0x60020044)]
        double MaterCoeffGamma0
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020044)]
            get;
        }

        [DispId(0x60020045)]
        double MaterCoeffGamma1
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020045)]
            get;
        }

        [DispId(0x60020046)]
        double MaterCoeffGamma2
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020046)]
            get;
        }

        [DispId(0x60020047)]
        double CompParamBetaA
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020047)]
            get;
        }

        [DispId(0x60020048)]
        double LatBuckParamBetaW
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020048)]
            get;
        }

        [DispId(0x60020049)]
        double BendParamBetMy
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020049)]
            get;
        }

        [DispId(0x6002004A)]
        double BendParamBetaMz
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002004A)]
            get;
        }

        [DispId(0x6002004B)]
        double BendParamBetaMlty
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002004B)]
            get;
        }

        [DispId(0x6002004C)]
        double BendParamBetaMltz
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002004C)]
            get;
        }

        /// <summary>
        /// MomStrengthMpzEuro has no y partner in this interface. It still takes its own slot at
        /// 0x6002004D between BendParamBetaMltz and MaterialCapacityFy.
        /// </summary>
        [DispId(0x6002004D)]
        double MomStrengthMpzEuro
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002004D)]
            get;
        }

        [DispId(0x6002004E)]
        double MaterialCapacityFy
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002004E)]
            get;
        }

        /// <summary>
        /// The section-modulus doubles from here to EffSectModulWzeff are read separately. If a
        /// caller needs a consistent set of values, it should read them all from the same object
        /// without releasing it in between.
        /// </summary>
        [DispId(0x6002004F)]
        double ElastSectModulWyel
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002004F)]
            get;
        }

        [DispId(0x60020050)]
        double PlastSectModulWypl
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020050)]
            get;
        }

        [DispId(0x60020051)]
        double ElastSectModulWzel
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020051)]
            get;
        }

        [DispId(0x60020052)]
        double PlastSectModulWzpl
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020052)]
            get;
        }

        [DispId(0x60020053)]
        double EffSectModulWyeff
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020053)]
            get;
        }

        [DispId(0x60020054)]
        double EffSectModulWzeff
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020054)]
            get;
        }

        [DispId(0x60020055)]
        double EffSectAreaSeff
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020055)]
            get;
        }

        /// <summary>
        /// FlangeAreaAf and FlangeAreaAw are two distinct getters at 0x60020056 and 0x60020057,
        /// whatever their names suggest.
        /// </summary>
        [DispId(0x60020056)]
        double FlangeAreaAf
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020056)]
            get;
        }

        [DispId(0x60020057)]
        double FlangeAreaAw
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020057)]
            get;
        }

        [DispId(0x60020058)]
        double AxForceExcentrEny
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020058)]
            get;
        }

        [DispId(0x60020059)]
        double AxForcExcentrEnz
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020059)]
            get;
        }

        /// <summary>
        /// BuckCurveNumbY is declared as double, so it is read and returned as a double. Callers
        /// that need a whole number must convert it themselves, and the interface does not
        /// guarantee that the value has no fractional part.
        /// </summary>
        [DispId(0x6002005A)]
        double BuckCurveNumbY
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002005A)]
            get;
        }

        [DispId(0x6002005B)]
        double BuckCurveNumbZ
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002005B)]
            get;
        }

        [DispId(0x6002005C)]
        double BuckCurveCoeffAlfy
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002005C)]
            get;
        }

        [DispId(0x6002005D)]
        double BuckCurveCoeffAlfz
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002005D)]
            get;
        }

        /// <summary>
        /// BuckParamFiy and BuckParamFiz are the last members, at 0x6002005E and 0x6002005F. A
        /// member declared after them works only if the COM interface itself has a matching slot
        /// there; these declarations describe the COM object and cannot extend it.
        /// </summary>
        [DispId(0x6002005E)]
        double BuckParamFiy
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002005E)]
            get;
        }

        [DispId(0x6002005F)]
        double BuckParamFiz
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002005F)]
            get;
        }
    }
}
