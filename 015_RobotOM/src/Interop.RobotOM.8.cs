/*
 * Declares three COM interfaces through which managed code reads and writes member parameter sets
 * held by a COM server, one interface each for EC3, LRFD and NS34. None of them holds state or
 * code, because every accessor is InternalCall. A get or set on a COM object cast to one of these
 * interfaces is forwarded to the server, and the server owns the values. Each property's getter
 * and setter share one DispId, and successive properties step that id by two. The ids and the
 * declaration order of the members must match the server's type library.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the IID that is queried when a COM object is cast to this interface, and the
    /// cast throws InvalidCastException if the object does not expose it. No InterfaceType is
    /// given, so the ComImport interface is treated as dual. Early-bound calls therefore go through
    /// vtable slots assigned in declaration order, and inserting or moving a member would send
    /// calls to the wrong slot.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("11C7356F-FD27-4791-A45A-7DAA20A0A54D")]
    public interface IRDimMembParamsEC3
    {
        /// <summary>
        /// The getter and setter repeat the property's DispId because a COM property get/put pair
        /// shares one member id. In the vtable they still take separate slots.
        /// </summary>
        [DispId(1610743808)]
        IRDimBuckDiagramEC3 BucklingDiagramY { 
            // InternalCall means there is no managed body: the runtime callable wrapper carries
            // the call into the COM object and returns what the server reports.
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)]
            get;
            // The parameter attribute targets the implicit value parameter and marks it in-only
            // for marshaling. The value is passed to the server and nothing is copied back.
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)]
            [param: In]
            set;
        }

        /// <summary>
        /// BucklingDiagramZ has the same type as BucklingDiagramY but its own DispId, so each axis
        /// is read and written by a separate call.
        /// </summary>
        [DispId(1610743810)]
        IRDimBuckDiagramEC3 BucklingDiagramZ { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
            [param: In]
            set;
        }

        /// <summary>
        /// LoadTypeY and LoadTypeZ follow the same Y-then-Z pattern, sharing one type with
        /// consecutive ids 1610743812 and 1610743814.
        /// </summary>
        [DispId(1610743812)]
        IRDimLoadTypeEC3 LoadTypeY { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
            [param: In]
            set;
        }

        [DispId(1610743814)]
        IRDimLoadTypeEC3 LoadTypeZ { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
            [param: In]
            set;
        }

        [DispId(1610743816)]
        IRDimLoadLevelEC3 LoadLevel { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
            [param: In]
            set;
        }

        /// <summary>
        /// No range check is declared here. Any double, including NaN or a negative number, reaches
        /// the server unchanged. If the server rejects it with a failing HRESULT, the setter throws
        /// a COMException or the exception that HRESULT maps to.
        /// </summary>
        [DispId(1610743818)]
        double LoadLevelValue { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)]
            [param: In]
            set;
        }

        /// <summary>
        /// In this interface the lower-flange member comes before the upper-flange one. LRFD uses
        /// the reverse order, so the two cannot be matched by position or DispId.
        /// </summary>
        [DispId(1610743820)]
        IRDimLatBuckCoeffDiagramEC3 LatCoeffLowerFlange { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743820)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743820)]
            [param: In]
            set;
        }

        [DispId(1610743822)]
        IRDimLatBuckCoeffDiagramEC3 LatCoeffUpperFlange { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743822)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743822)]
            [param: In]
            set;
        }

        [DispId(1610743824)]
        double LatCoeffLowerFlangeValue { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743824)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743824)]
            [param: In]
            set;
        }

        [DispId(1610743826)]
        double LatCoeffUpperFlangeValue { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743826)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743826)]
            [param: In]
            set;
        }

        /// <summary>
        /// The type name IRDimLaterBuckTypeEC3 is used exactly as declared elsewhere, and any call
        /// site must spell it the same way.
        /// </summary>
        [DispId(1610743828)]
        IRDimLaterBuckTypeEC3 LatBuckType { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743828)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743828)]
            [param: In]
            set;
        }

        /// <summary>
        /// NS34 also declares TensAreaNetGros, but there it has DispId 1610743834 rather than
        /// 1610743830, so the name does not imply a shared id.
        /// </summary>
        [DispId(1610743830)]
        double TensAreaNetGros { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743830)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743830)]
            [param: In]
            set;
        }

        [DispId(1610743832)]
        double YieldStrengthValue { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743832)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743832)]
            [param: In]
            set;
        }

        /// <summary>
        /// Both coefficients here are doubles. The similarly placed NS34 members MatCoeffGammaM1
        /// and MatCoeffGammaM2 are ints, so values cannot be copied between the interfaces without
        /// conversion.
        /// </summary>
        [DispId(1610743834)]
        double MaterCoeffGamma0 { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743834)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743834)]
            [param: In]
            set;
        }

        [DispId(1610743836)]
        double MaterCoeffGamma1 { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743836)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743836)]
            [param: In]
            set;
        }

        /// <summary>
        /// Here TubeControl is a bool, which COM interop marshals by default as VARIANT_BOOL. LRFD
        /// and NS34 declare TubeControl as int, so code handling several interfaces needs a
        /// separate assignment for each.
        /// </summary>
        [DispId(1610743838)]
        bool TubeControl { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743838)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743838)]
            [param: In]
            set;
        }

        /// <summary>
        /// This interface spells the member BuckLengthCoeffY. LRFD and NS34 spell it
        /// BuckLenghtCoeffY, so code spanning interfaces must use each one's own name.
        /// </summary>
        [DispId(1610743840)]
        double BuckLengthCoeffY { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743840)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743840)]
            [param: In]
            set;
        }

        [DispId(1610743842)]
        double BuckLengthCoeffZ { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743842)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743842)]
            [param: In]
            set;
        }

        /// <summary>
        /// C# names are case-sensitive. Callers must write RelLimitDeflUy and RelLimitdeflUz with
        /// the differing capitalisation declared here.
        /// </summary>
        [DispId(1610743844)]
        double RelLimitDeflUy { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743844)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743844)]
            [param: In]
            set;
        }

        [DispId(1610743846)]
        double RelLimitdeflUz { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743846)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743846)]
            [param: In]
            set;
        }

        /// <summary>
        /// YieldStrengthType has a separate DispId from YieldStrengthValue, and the two are read
        /// and written by separate calls.
        /// </summary>
        [DispId(1610743848)]
        IRDimYieldStrengthTypeEC3 YieldStrengthType { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743848)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743848)]
            [param: In]
            set;
        }

        /// <summary>
        /// HotRolledPipes is the last member, with the highest DispId. Members appended after it
        /// leave every earlier vtable slot where it is.
        /// </summary>
        [DispId(1610743850)]
        bool HotRolledPipes { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743850)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743850)]
            [param: In]
            set;
        }
    }

    /// <summary>
    /// This interface has its own IID and reuses the same DispId range as EC3, but those ids name
    /// different members here. For example, 1610743812 is BuckLenghtCoeffY here and LoadTypeY in
    /// EC3, so an id is meaningful only together with its interface.
    /// </summary>
    [ComImport, Guid("1F3414CF-9E4A-4FB4-BD36-6110CC2927B1"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRDimMembParamsLRFD
    {
        /// <summary>
        /// The diagram properties use the LRFD-suffixed types. A value read from the EC3 interface
        /// has a different type and cannot be assigned here directly.
        /// </summary>
        [DispId(1610743808)]
        IRDimBuckDiagramLRFD BucklingDiagramY { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)]
            [param: In]
            set;
        }

        [DispId(1610743810)]
        IRDimBuckDiagramLRFD BucklingDiagramZ { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
            [param: In]
            set;
        }

        /// <summary>
        /// BuckLenghtCoeffY and BuckLenghtCoeffZ sit at 1610743812 and 1610743814, the same ids and
        /// spelling used in NS34.
        /// </summary>
        [DispId(1610743812)]
        double BuckLenghtCoeffY { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
            [param: In]
            set;
        }

        [DispId(1610743814)]
        double BuckLenghtCoeffZ { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
            [param: In]
            set;
        }

        /// <summary>
        /// LatBuck is a plain int with no enum type, so any 32-bit value compiles. Which values the
        /// server accepts is not expressed in this declaration.
        /// </summary>
        [DispId(1610743816)]
        int LatBuck { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
            [param: In]
            set;
        }

        /// <summary>
        /// The upper flange comes before the lower flange here, at 1610743818 and 1610743820. NS34
        /// declares them in the opposite order, at 1610743822 and 1610743824.
        /// </summary>
        [DispId(1610743818)]
        IRDimLatBuckCoefDiagramLRFD LatBuckCoef_UppFlan { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)]
            [param: In]
            set;
        }

        [DispId(1610743820)]
        IRDimLatBuckCoefDiagramLRFD LatBuckCoef_LowFlan { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743820)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743820)]
            [param: In]
            set;
        }

        [DispId(1610743822)]
        double UserDefLatBuckCoef_UppFlan { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743822)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743822)]
            [param: In]
            set;
        }

        [DispId(1610743824)]
        double UserDefLatBuckCoef_LowFlan { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743824)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743824)]
            [param: In]
            set;
        }

        /// <summary>
        /// LatBuckCbCoeffDiagram and LatBuckCbCoeff appear only in this interface among the three.
        /// Code written against EC3 or NS34 has no counterpart to set.
        /// </summary>
        [DispId(1610743826)]
        IRDimLatBuckCbCoeffDiagramLRFD LatBuckCbCoeffDiagram { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743826)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743826)]
            [param: In]
            set;
        }

        [DispId(1610743828)]
        double LatBuckCbCoeff { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743828)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743828)]
            [param: In]
            set;
        }

        [DispId(1610743830)]
        double FactAnetto { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743830)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743830)]
            [param: In]
            set;
        }

        /// <summary>
        /// TubeControl is an int at 1610743832, not a bool as in EC3. The server receives a 32-bit
        /// integer, so the caller chooses the exact number sent.
        /// </summary>
        [DispId(1610743832)]
        int TubeControl { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743832)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743832)]
            [param: In]
            set;
        }
    }

    /// <summary>
    /// NS34 matches LRFD for its first five ids: both buckling diagrams, both BuckLenght
    /// coefficients and LatBuck. From 1610743818 onward the ids diverge, since 1610743818 is
    /// LoadLevel here but LatBuckCoef_UppFlan in LRFD.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("62F805D0-C7A6-437A-AA24-A22159C8D8F7")]
    public interface IRDimMembParamsNS34
    {
        /// <summary>
        /// The buckling diagrams use the NS34-suffixed type, which is distinct from the EC3 and
        /// LRFD diagram types.
        /// </summary>
        [DispId(1610743808)]
        IRDimBuckDiagramNS34 BucklingDiagramY { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)]
            [param: In]
            set;
        }

        [DispId(1610743810)]
        IRDimBuckDiagramNS34 BucklingDiagramZ { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
            [param: In]
            set;
        }

        [DispId(1610743812)]
        double BuckLenghtCoeffY { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
            [param: In]
            set;
        }

        [DispId(1610743814)]
        double BuckLenghtCoeffZ { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
            [param: In]
            set;
        }

        [DispId(1610743816)]
        int LatBuck { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
            [param: In]
            set;
        }

        /// <summary>
        /// LoadLevel and LoadLevelValue exist in EC3 too, but at 1610743816 and 1610743818 rather
        /// than 1610743818 and 1610743820 as here.
        /// </summary>
        [DispId(1610743818)]
        IRDimLoadLevelNS34 LoadLevel { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)]
            [param: In]
            set;
        }

        [DispId(1610743820)]
        double LoadLevelValue { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743820)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743820)]
            [param: In]
            set;
        }

        /// <summary>
        /// As in EC3, the lower flange is declared before the upper flange, each with its diagram
        /// first and its user-defined double after.
        /// </summary>
        [DispId(1610743822)]
        IRDimLatBuckCoefDiagramNS34 LatBuckCoef_LowFlan { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743822)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743822)]
            [param: In]
            set;
        }

        [DispId(1610743824)]
        IRDimLatBuckCoefDiagramNS34 LatBuckCoef_UppFlan { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743824)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743824)]
            [param: In]
            set;
        }

        [DispId(1610743826)]
        double UserDefLatBuckCoef_LowFlan { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743826)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743826)]
            [param: In]
            set;
        }

        [DispId(1610743828)]
        double UserDefLatBuckCoef_UppFlan { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743828)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743828)]
            [param: In]
            set;
        }

        /// <summary>
        /// LoadTypeY sits at 1610743830 here, versus 1610743812 in EC3, because in NS34 it comes
        /// after the flange members.
        /// </summary>
        [DispId(1610743830)]
        IRDimLoadTypeNS34 LoadTypeY { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743830)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743830)]
            [param: In]
            set;
        }

        [DispId(1610743832)]
        IRDimLoadTypeNS34 LoadTypeZ { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743832)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743832)]
            [param: In]
            set;
        }

        /// <summary>
        /// TensAreaNetGros is a double at 1610743834, four ids higher than the EC3 member of the
        /// same name.
        /// </summary>
        [DispId(1610743834)]
        double TensAreaNetGros { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743834)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743834)]
            [param: In]
            set;
        }

        /// <summary>
        /// As in LRFD, TubeControl is an int here, not a bool.
        /// </summary>
        [DispId(1610743836)]
        int TubeControl { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743836)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743836)]
            [param: In]
            set;
        }

        /// <summary>
        /// MatCoeffGammaM1 and MatCoeffGammaM2 are ints, so only whole numbers can be sent.
        /// Assigning a double needs an explicit cast, which truncates toward zero; for example,
        /// (int)1.15 sends 1.
        /// </summary>
        [DispId(1610743838)]
        int MatCoeffGammaM1 { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743838)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743838)]
            [param: In]
            set;
        }

        /// <summary>
        /// MatCoeffGammaM2 is the last member and has the highest DispId, 1610743840. New members
        /// belong after it so the existing vtable slots keep their positions.
        /// </summary>
        [DispId(1610743840)]
        int MatCoeffGammaM2 { 
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743840)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743840)]
            [param: In]
            set;
        }
    }
}
