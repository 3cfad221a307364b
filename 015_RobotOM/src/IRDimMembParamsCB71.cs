#pragma warning disable 1591

namespace RobotOM
{
    /// <summary>
    /// ComImport means no managed class implements this interface; it only describes one that
    /// already exists in COM, found by the GUID. Casting a wrapper to this type throws
    /// InvalidCastException when the COM object does not answer QueryInterface for that GUID, so
    /// the GUID must stay exactly as the type library declares it. The TypeLibType value holds the
    /// type library's flags for this interface and is kept as given.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(4160)]
    [System.Runtime.InteropServices.GuidAttribute("12B15549-D243-48B1-9513-CF76ECE0796E")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRDimMembParamsCB71
    {
        
        // Metody zdefiniowane w interfejsie:
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        RobotOM.IRDimBuckDiagramCB71 BucklingDiagramY
        {
            // Both accessors repeat the property's DispId; an IDispatch caller uses that one id
            // and tells a read from a write by the invoke flag (property get versus property put),
            // so the two ids on a property must stay equal.
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // InternalCall marks the accessor as having no managed body, so the call is routed
            // through the COM wrapper. The In attribute makes the new value travel only from
            // caller to COM object, and nothing is copied back into the caller's argument.
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// DispIds step by two per property: BucklingDiagramY has 1610743808 and this one
        /// 1610743810. The last property, FireContinProtForComposBeam, reaches 1610743862, which is
        /// 27 steps of two and so 28 properties. An id for any new member has to come from the type
        /// library, not from this pattern.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        RobotOM.IRDimBuckDiagramCB71 BucklingDiagramZ
        {
            // Each read is a fresh call into the COM object and nothing is cached in this
            // declaration, so two reads can differ if the object's value changed in between.
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// The Y and Z coefficients are spelled differently (BucklLengthCoeffY here,
        /// BuckLengthCoeffZ below); callers must use each name exactly as declared.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        double BucklLengthCoeffY
        {
            // A double crosses COM as an 8-byte IEEE value, unchanged. No unit conversion or range
            // check is done on this side, so the number read is exactly what the COM object
            // returns.
            [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // If the COM object rejects a write, it returns a failure HRESULT. Since no member
            // here uses PreserveSig, the runtime raises that as an exception (a COMException or a
            // mapped .NET exception) from the setter, so writes of user input belong inside a
            // handler.
            [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        double BuckLengthCoeffZ
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// LatBuckType and the other RobotOM-typed properties pass a value of the declared type
        /// straight through; which values are accepted is not decided by anything in this
        /// declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        RobotOM.IRDimLaterBuckTypeCB71 LatBuckType
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// The lower and upper flange values are separate properties with separate ids (1610743818
        /// and 1610743820), so each must be read or written on its own call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        double LatCoeffLowerFlangeValue
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        double LatCoeffUpperFlangeValue
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// LoadLevel takes the RobotOM level type rather than a number, so the signature admits
        /// only values of IRDimLoadLevelCB71.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
        RobotOM.IRDimLoadLevelCB71 LoadLevel
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Only a Y load type is declared in this interface, while IRDimMembParamsCM66 declares
        /// both LoadTypeY and LoadTypeZ, so code that touches LoadTypeZ compiles only against the
        /// CM66 interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
        RobotOM.IRDimLoadTypeCB71 LoadTypeY
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// TensAreaNetGros shares its name with a property of IRDimMembParamsCM66, but that one has
        /// DispId 1610743842 against 1610743826 here. Ids belong to one interface and cannot be
        /// carried across the two.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
        double TensAreaNetGros
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A bool property crosses COM by default as a VARIANT_BOOL, where true is -1 and false is
        /// 0. The runtime converts in both directions, so managed code sees ordinary true and
        /// false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
        bool TubeControl
        {
            // In IRDimMembParamsCM66 the property of the same name is an int, so a value cannot be
            // copied between the two interfaces without an explicit conversion.
            [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743830)]
        bool ArcBeamCheck
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743830)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743830)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743832)]
        double ArcRadius
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743832)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743832)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// InflDeflCoefTheta, like every double here, accepts any value including zero, negatives,
        /// NaN or infinity on the managed side; only the COM object can refuse one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743834)]
        double InflDeflCoefTheta
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743834)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743834)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// BuckIsComposedY and BuckIsComposedZ sit just before the coefficients
        /// BuckComposBeamCoefCey and BuckComposBeamCoefCez. Nothing in this declaration links a
        /// flag to its coefficient, and each is its own call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743836)]
        bool BuckIsComposedY
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743836)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743836)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743838)]
        bool BuckIsComposedZ
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743838)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743838)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743840)]
        double BuckComposBeamCoefCey
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743840)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743840)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743842)]
        double BuckComposBeamCoefCez
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743842)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743842)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743844)]
        double HumChangeDeltaH
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743844)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743844)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743846)]
        double ForceDistFromBeginDistX
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743846)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743846)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// The four FireLftSideProt to FireLowSideProt flags are separate bools with consecutive
        /// ids 1610743848 to 1610743854; setting several means one COM call each, in whatever order
        /// the caller chooses.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743848)]
        bool FireLftSideProt
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743848)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743848)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743850)]
        bool FireUprSideProt
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743850)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743850)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743852)]
        bool FireRgtSideProt
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743852)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743852)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743854)]
        bool FireLowSideProt
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743854)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743854)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// FireProtectionTime and FireMembPosition take RobotOM-typed values rather than numbers,
        /// so a plain number has to be turned into the declared type before it can be assigned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743856)]
        RobotOM.IRDimFireProtectionTimesCB71 FireProtectionTime
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743856)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743856)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743858)]
        RobotOM.IRDimFireMemberPositionsCB71 FireMembPosition
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743858)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743858)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// FireRequiredResist is a plain double passed through as given; no unit is implied or
        /// converted here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743860)]
        double FireRequiredResist
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743860)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743860)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// FireContinProtForComposBeam is the last member, so its accessors take the last slots.
        /// Any member the type library adds goes after it, never between existing ones, because
        /// inserting would shift the slot of every accessor that follows and send early-bound calls
        /// to the wrong COM method.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743862)]
        bool FireContinProtForComposBeam
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743862)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743862)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
    }
}
