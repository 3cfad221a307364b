/*
 * Declares the managed side of a COM type library: enumerations whose integers travel across COM
 * unchanged, and ComImport interfaces that the runtime binds to COM objects by Guid. No method
 * here has a body. Each one is marked InternalCall, so a call goes straight to the COM object
 * behind the reference. The joint interfaces each declare a SetToRobot/GetFromRobot pair over an
 * RJointConnectionInfo under the same two dispatch ids, so one late-bound call shape fits every
 * joint kind. The add-in, registrar, manager and authentication interfaces pass plain integer ids
 * between their methods, and callers carry these ids from one call to the next.
 */
namespace RobotOM
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Each value crosses COM as a bare integer, so the numbers here must equal those the COM side
    /// uses; renaming a member is harmless but renumbering changes what is sent. I_JTPT_UNKNOWN is
    /// the only negative member, and 0 is I_JTPT_RECT, so default(IRJointTubeProfileType) or a
    /// zero-filled field reads as a rectangle, not as unknown.
    /// </summary>
    public enum IRJointTubeProfileType
    {
        
        I_JTPT_RECT = ((int)(0)),
        
        I_JTPT_TUBE = ((int)(1)),
        
        I_JTPT_RECT_RECT = ((int)(2)),
        
        I_JTPT_RECT_TUBE = ((int)(3)),
        
        I_JTPT_TUBE_TUBE = ((int)(4)),
        
        I_JTPT_UNKNOWN = -1,
    }
    
    /// <summary>
    /// As with the profile type, "none" is -1 while 0 is I_JTT_T. A freshly created field therefore
    /// holds I_JTT_T. Code that means "no joint shape chosen" has to assign I_JTT_NONE explicitly.
    /// </summary>
    public enum IRJointTubeType
    {
        
        I_JTT_T = ((int)(0)),
        
        I_JTT_Y = ((int)(1)),
        
        I_JTT_X = ((int)(2)),
        
        I_JTT_N = ((int)(3)),
        
        I_JTT_K = ((int)(4)),
        
        I_JTT_KT = ((int)(5)),
        
        I_JTT_NONE = -1,
    }
    
    /// <summary>
    /// The three members run 0 to 2 with no gaps. Casting any other int, e.g.
    /// (IRJointGlobalAnalysisType)3, compiles and does not throw; it just prints as 3.
    /// Enum.IsDefined is the way to reject such values before they are sent.
    /// </summary>
    public enum IRJointGlobalAnalysisType
    {
        
        I_JGAT_ELASTIC = ((int)(0)),
        
        I_JGAT_ELASTIC_PLASTIC = ((int)(1)),
        
        I_JGAT_RIGID_PLASTIC = ((int)(2)),
    }
    
    /// <summary>
    /// Each _INV member equals its counterpart plus 2: long flange goes from 0 to 2 and short
    /// flange from 1 to 3. Nothing in the type enforces this pairing, so any new member must be
    /// numbered with it in mind if code ever relies on it.
    /// </summary>
    public enum IRJointGussetDiagonalePositionType
    {
        
        I_JGDPT_LONG_FLANGE = ((int)(0)),
        
        I_JGDPT_SHORT_FLANGE = ((int)(1)),
        
        I_JGDPT_LONG_FLANGE_INV = ((int)(2)),
        
        I_JGDPT_SHORT_FLANGE_INV = ((int)(3)),
    }
    
    /// <summary>
    /// Only 0 and 1 are named. The two-way choice stays an enum so it crosses COM as the same
    /// integer as the other joint options; the member name keeps its spelling as declared.
    /// </summary>
    public enum IRJointGussetFlangeProfileCutting
    {
        
        I_JGFPC_CONTINUOUS = ((int)(0)),
        
        I_JGFPC_CUTTED = ((int)(1)),
    }
    
    /// <summary>
    /// Two members, 0 and 1. Zero is I_JGFPRT_REGULAR, so an unset value reads as the regular case.
    /// </summary>
    public enum IRJointGussetFlangePlateRegularType
    {
        
        I_JGFPRT_REGULAR = ((int)(0)),
        
        I_JGFPRT_IRREGULAR = ((int)(1)),
    }
    
    /// <summary>
    /// Bolted is 0 and welded is 1 here, the reverse of IRJointKneeFixType. Converting between the
    /// two through int swaps the meaning: (IRJointKneeFixType)(int)I_JGFT_BOLTED is I_JKFT_WELDED.
    /// </summary>
    public enum IRJointGussetFixType
    {
        
        I_JGFT_BOLTED = ((int)(0)),
        
        I_JGFT_WELDED = ((int)(1)),
    }
    
    /// <summary>
    /// Three members from 0, with I_JGCT_ACUTE as the zero value and so the default.
    /// </summary>
    public enum IRJointGussetCornersType
    {
        
        I_JGCT_ACUTE = ((int)(0)),
        
        I_JGCT_CUT_IN = ((int)(1)),
        
        I_JGCT_CUT_OUT = ((int)(2)),
    }
    
    public enum IRJointGussetSimpleProfilePosition
    {
        
        /// <summary>
        /// Zero selects vertical, so a zero-initialised position is vertical rather than diagonal.
        /// </summary>
        I_JGSPP_VERTICAL = ((int)(0)),
        
        I_JGSPP_DIAGONAL = ((int)(1)),
    }
    
    /// <summary>
    /// Values 0 and 1 each name one pairing that runs continuous, and 2 names the case where all
    /// are cut. No member means "none", so every valid value asks for one of these three layouts.
    /// </summary>
    public enum IRJointGussetCrossProfileCutting
    {
        
        I_JGCPC_CONTINUE_LEFTUPPER_RIGHTLOWER = ((int)(0)),
        
        I_JGCPC_CONTINUE_LEFTLOWER_RIGHTUPPER = ((int)(1)),
        
        I_JGCPC_ALL_CUTTED = ((int)(2)),
    }
    
    /// <summary>
    /// Two members; 0 is I_JFT_BRACED, so the default is the braced case.
    /// </summary>
    public enum IRJointFrameType
    {
        
        I_JFT_BRACED = ((int)(0)),
        
        I_JFT_SWAY = ((int)(1)),
    }
    
    /// <summary>
    /// No member is 0, so default(IRJointLoadType) and any zeroed field hold a value that is
    /// neither named case. A switch over I_JLT_ROBOT_FORCES and I_JLT_MANUAL_FORCES sends it to the
    /// default branch.
    /// </summary>
    public enum IRJointLoadType
    {
        
        I_JLT_ROBOT_FORCES = ((int)(1)),
        
        I_JLT_MANUAL_FORCES = ((int)(2)),
    }
    
    /// <summary>
    /// Three members from 0. The last one reuses the beam-to-column name with a _CONTINUE suffix as
    /// a separate value, 2.
    /// </summary>
    public enum IRJointKneeType
    {
        
        I_JKT_BEAM2BEAM = ((int)(0)),
        
        I_JKT_BEAM2COLUMN = ((int)(1)),
        
        I_JKT_BEAM2COLUMN_CONTINUE = ((int)(2)),
    }
    
    /// <summary>
    /// Values run 0 through 9 with no gaps. From 2 onward the members come in UPPER/LOWER pairs,
    /// with the upper one even: the tension plates are 8 and 9. A loop over 0..9 visits each member
    /// exactly once.
    /// </summary>
    public enum IRJointKneeMaterials
    {
        
        I_JKM_PLATE = ((int)(0)),
        
        I_JKM_PLATE_LEFT = ((int)(1)),
        
        I_JKM_FLAN_PLATE_UPPER = ((int)(2)),
        
        I_JKM_FLAN_PLATE_LOWER = ((int)(3)),
        
        I_JKM_WEB_COLUMN_STIFF_H_UPPER = ((int)(4)),
        
        I_JKM_WEB_COLUMN_STIFF_H_LOWER = ((int)(5)),
        
        I_JKM_WEB_BEAM_STIFF_V_UPPER = ((int)(6)),
        
        I_JKM_WEB_BEAM_STIFF_V_LOWER = ((int)(7)),
        
        I_JKM_TENSION_PLATE_UPPER = ((int)(8)),
        
        I_JKM_TENSION_PLATE_LOWER = ((int)(9)),
    }
    
    /// <summary>
    /// Left is 0, right is 1, and both sides together is 2. These are separate choices, not bit
    /// flags: 2 is not 0 combined with 1.
    /// </summary>
    public enum IRJointKneeDiagonalStiffType
    {
        
        I_JKDST_LEFT = ((int)(0)),
        
        I_JKDST_RIGHT = ((int)(1)),
        
        I_JKDST_DOUBLE = ((int)(2)),
    }
    
    /// <summary>
    /// Here "none" is 0, unlike the tube enums, so a default value means no web stiffener.
    /// </summary>
    public enum IRJointKneeWebStiffType
    {
        
        I_JKWST_NONE = ((int)(0)),
        
        I_JKWST_PLATE = ((int)(1)),
        
        I_JKWST_DIAG = ((int)(2)),
    }
    
    /// <summary>
    /// "None" is again 0, so an unset reinforcement reads as none rather than as a stiffener or
    /// bracket.
    /// </summary>
    public enum IRJointKneeReinfType
    {
        
        I_JKRT_NONE = ((int)(0)),
        
        I_JKRT_STIFF = ((int)(1)),
        
        I_JKRT_BRACKET = ((int)(2)),
    }
    
    /// <summary>
    /// Welded is 0 and bolted is 1, opposite to IRJointGussetFixType; see the note there before
    /// converting between the two.
    /// </summary>
    public enum IRJointKneeFixType
    {
        
        I_JKFT_WELDED = ((int)(0)),
        
        I_JKFT_BOLTED = ((int)(1)),
    }
    
    /// <summary>
    /// Numbering starts at 1, so 0 is not a named footing type. A zero-initialised value matches
    /// none of the three members.
    /// </summary>
    public enum IRJointSpreadFootingType
    {
        
        I_JSFT_RECT_CROSS_SECT = ((int)(1)),
        
        I_JSFT_ABRUPT_CHANGES_HEIGHT = ((int)(2)),
        
        I_JSFT_TAPERED = ((int)(3)),
    }
    
    /// <summary>
    /// Four specific placements take 0 to 3, and I_JWFRP_OTHER at 4 covers anything else. No member
    /// is negative.
    /// </summary>
    public enum IRJointWebFlangeRelativePos
    {
        
        I_JWFRP_WEB_LONG = ((int)(0)),
        
        I_JWFRP_WEB_TRAN = ((int)(1)),
        
        I_JWFRP_FLANGE_LONG = ((int)(2)),
        
        I_JWFRP_FLANGE_TRAN = ((int)(3)),
        
        I_JWFRP_OTHER = ((int)(4)),
    }
    
    /// <summary>
    /// "None" is 0 here, so default(IRJointFixedColumnBaseStiffType) means no stiffeners.
    /// </summary>
    public enum IRJointFixedColumnBaseStiffType
    {
        
        I_JFCBST_NONE = ((int)(0)),
        
        I_JFCBST_SIMPLE = ((int)(1)),
        
        I_JFCBST_COMPLEX = ((int)(2)),
        
        I_JFCBST_TRAPEZOID = ((int)(3)),
    }
    
    /// <summary>
    /// Unlike the fixed-base enum, "none" here is 6, and 0 is I_JPCBST_LRDIAG, so a default value
    /// asks for diagonal stiffeners. The two enums also number shared names differently: trapezoid
    /// is 3 on the fixed base and 8 here.
    /// </summary>
    public enum IRJointPinnedColumnBaseStiffType
    {
        
        I_JPCBST_LRDIAG = ((int)(0)),
        
        I_JPCBST_LDIAG = ((int)(1)),
        
        I_JPCBST_RDIAG = ((int)(2)),
        
        I_JPCBST_LRI = ((int)(3)),
        
        I_JPCBST_LI = ((int)(4)),
        
        I_JPCBST_RI = ((int)(5)),
        
        I_JPCBST_NONE = ((int)(6)),
        
        I_JPCBST_SIMPLE = ((int)(7)),
        
        I_JPCBST_TRAPEZOID = ((int)(8)),
    }
    
    /// <summary>
    /// The I_JWT_ prefix is shared with IRJointWedgeType and IRJointWebType. I_JWT_FILLET,
    /// I_JWT_NONE and I_JWT_SINGLE are all 0. C# keeps the names apart by enum, but once cast to
    /// int they compare equal, so a bare int cannot show which enum it came from.
    /// </summary>
    public enum IRJointWeldType
    {
        
        I_JWT_FILLET = ((int)(0)),
        
        I_JWT_BUTT = ((int)(1)),
    }
    
    /// <summary>
    /// Eight members numbered 1 to 8, with no 0. A default value is therefore outside the named
    /// range, and the member name's digit equals its stored value.
    /// </summary>
    public enum IRJointFootStiffType
    {
        
        I_JFST_1 = ((int)(1)),
        
        I_JFST_2 = ((int)(2)),
        
        I_JFST_3 = ((int)(3)),
        
        I_JFST_4 = ((int)(4)),
        
        I_JFST_5 = ((int)(5)),
        
        I_JFST_6 = ((int)(6)),
        
        I_JFST_7 = ((int)(7)),
        
        I_JFST_8 = ((int)(8)),
    }
    
    /// <summary>
    /// Three members from 0. The combined four-bolt layout is 2, a value of its own rather than a
    /// sum of the two-bolt ones.
    /// </summary>
    public enum IRJointFootBoltsArrangement
    {
        
        I_JFBA_2VERT = ((int)(0)),
        
        I_JFBA_2HOR = ((int)(1)),
        
        I_JFBA_4COMB = ((int)(2)),
    }
    
    /// <summary>
    /// "None" is 0, so a foot with no plate is the default.
    /// </summary>
    public enum IRJointFootPlateType
    {
        
        I_JFPT_NONE = ((int)(0)),
        
        I_JFPT_WELD = ((int)(1)),
        
        I_JFPT_ANGLE = ((int)(2)),
    }
    
    /// <summary>
    /// Shares the I_JWT_ prefix with the weld and web enums. Here I_JWT_NONE is 0 and the shape
    /// members follow at 1 to 4.
    /// </summary>
    public enum IRJointWedgeType
    {
        
        I_JWT_NONE = ((int)(0)),
        
        I_JWT_I = ((int)(1)),
        
        I_JWT_L = ((int)(2)),
        
        I_JWT_T = ((int)(3)),
        
        I_JWT_X = ((int)(4)),
    }
    
    /// <summary>
    /// Single is 0 and double is 1. Shares its prefix with the weld and wedge enums, so
    /// I_JWT_SINGLE equals I_JWT_FILLET as an int.
    /// </summary>
    public enum IRJointWebType
    {
        
        I_JWT_SINGLE = ((int)(0)),
        
        I_JWT_DOUBLE = ((int)(1)),
    }
    
    /// <summary>
    /// Numbering starts at 1, as with the load and footing enums, so 0 is not a named support type.
    /// </summary>
    public enum IRobotAdvancedSupportType
    {
        
        I_AST_NODAL = ((int)(1)),
        
        I_AST_COLUMN_RECTANGULAR = ((int)(2)),
        
        I_AST_COLUMN_CIRCULAR = ((int)(3)),
        
        I_AST_WALL_MASONRY = ((int)(4)),
        
        I_AST_WALL_CONCRETE = ((int)(5)),
    }
    
    /// <summary>
    /// The Guid string is the identifier the runtime asks the COM object for when a reference is
    /// cast to this interface. It must match the type library character for character, or the cast
    /// throws InvalidCastException at run time. The interface adds only the shared set/get pair to
    /// IRJointConnection.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("C135B0E8-2714-11D4-B808-0050DA76755E")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(4160))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRJointWithAngles : IRJointConnection
    {
        
        /// <summary>
        /// Dispatch ids 1610743811 and 1610743812 for this pair repeat on every joint interface in
        /// this file. A late-bound caller can therefore reach both methods by the same ids whatever
        /// the joint kind. The info reference is marked In only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        void SetToRobot([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RJointConnectionInfo info);
        
        /// <summary>
        /// Returns void and has no out parameter, so nothing comes back as a return value. Whatever
        /// the call reads can reach the caller only through the state of the info object passed in,
        /// or of the joint itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        void GetFromRobot([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RJointConnectionInfo info);
    }
    
    /// <summary>
    /// No member here carries a DispIdAttribute, and the TypeLibType value differs from the other
    /// interfaces, so this declaration fixes no ids for late binding. Calls go through vtable slots
    /// in the order the members are written, so reordering or inserting a member would send calls
    /// to the wrong method.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("7BEC0EB0-E2B9-11D2-9892-0080C86BE4DF")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(4096))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRobotAddIn
    {
        
        /// <summary>
        /// The result is marshaled as an 8-byte floating value, so the version arrives as a double
        /// rather than as text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)]
        double GetExpectedVersion();
        
        /// <summary>
        /// Takes the application object, an int id and a flag, all marked In. The unattributed bool
        /// parameter and bool result use the interop's default COM mapping for booleans. add_in_id
        /// has the same name and type as the first parameter of IRobotAddInMngr.InstallCommand.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Connect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotApplication robot_app, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] int add_in_id, [System.Runtime.InteropServices.InAttribute()] bool first_time);
        
        /// <summary>
        /// Receives a command list and returns an int marshaled as a 4-byte value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
        int InstallCommands([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotCmdList cmd_list);
        
        /// <summary>
        /// Takes no arguments and returns a bool with the same default boolean mapping as Connect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Disconnect();
        
        /// <summary>
        /// Returns nothing. cmd_id has the same name and type as InstallCommand's second parameter
        /// on the manager interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DoCommand([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] int cmd_id);
    }
    
    /// <summary>
    /// The three methods use consecutive dispatch ids from 1610743816 to 1610743818. Register
    /// returns a bool, while Unregister returns nothing, so only registration reports an outcome.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("49F36B02-24CC-11D4-B804-0050DA76755E")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(4160))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRobotAddInRegistrar
    {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        bool Register();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        void Unregister();
        
        /// <summary>
        /// menu_name is marshaled as a BSTR, so a null string passes as a null BSTR rather than an
        /// empty one. The command list is passed In as an interface reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        bool InstallMenu([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string menu_name, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotCmdList options);
    }
    
    /// <summary>
    /// Exposes a single method. Its dispatch id 1610743808 is the same number Hello uses on the
    /// authentication service, so dispatch ids are unique only within one interface.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("D46F4972-E2C0-11D2-9892-0080C86BE4DF")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(4160))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRobotAddInMngr
    {
        
        /// <summary>
        /// Both ints are marshaled as 4-byte values. The result is an int, and nothing in this
        /// declaration says what range it takes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
        int InstallCommand([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] int add_in_id, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] int cmd_id);
    }
    
    /// <summary>
    /// One result query, addressed by two integers.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("5D2C16E2-41F0-11D4-B823-0050DA76755E")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(4160))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRobotAdvancedResultServer
    {
        
        /// <summary>
        /// Node comes first and case second. Both are int, so swapping the arguments compiles
        /// without warning and queries a different node and case.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotFootfallResults FootfallValue([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] int _node, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] int _case);
    }
    
    /// <summary>
    /// Quit comes first in declaration order, and the properties follow it in the vtable. That
    /// order has to stay as written for calls to reach the right slots.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("F787078F-CDE5-11D1-8FF1-00A02447BAAE")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(4160))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRobotApplication
    {
        
        /// <summary>
        /// The quit option is an enum marshaled as I4, so its integer value is what the COM side
        /// receives.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        void Quit([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] IRobotQuitOption quit_option);
        
        // Members the parts call that the declaration above lacks (ids not known).
        RobotProject Project { [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        
        /// <summary>
        /// Has both get and set, so it takes two consecutive vtable slots, getter first. Like the
        /// other properties here it carries no DispIdAttribute, so its position alone decides which
        /// slot a call uses.
        /// </summary>
        int Interactive { get; set; }
        
        /// <summary>
        /// The getter's string is marshaled from a BSTR and is returned to the caller as a managed
        /// string.
        /// </summary>
        string ProgramVersion { [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
        
        /// <summary>
        /// Read-only, so it occupies one vtable slot. Its getter returns an interface reference to
        /// the preferences object.
        /// </summary>
        IRobotPreferences Preferences { [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
    }
    
    /// <summary>
    /// Three calls share one integer client id: Hello writes it, and OpenSession and CloseSession
    /// take an id of the same name and type. The dispatch ids run consecutively from 1610743808.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("0798A808-9209-483A-99C8-D59A36A861A1")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(4160))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRobotAuthenticateService
    {
        
        /// <summary>
        /// The three out values are filled by the COM side, and C# makes the caller pass variables
        /// with out. _challenge is marshaled from a BSTR, and _key_idx comes back as a 4-byte int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        void Hello([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string client_name, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] out int _client_id, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] out int _key_idx, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string _challenge);
        
        /// <summary>
        /// Takes the client id and a string marshaled as a BSTR; both are marked In and nothing is
        /// returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        void OpenSession([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] int _client_id, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string _passwd);
        
        /// <summary>
        /// Takes only the client id, so the session to close is chosen by that integer alone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        void CloseSession([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] int _client_id);
    }
    
    /// <summary>
    /// Declares only the shared set/get pair, with the same dispatch ids as the other joint
    /// interfaces.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("CFF9DD54-35FF-11D4-B817-0050DA76755E")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(4160))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRJointTube : IRJointConnection
    {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        void SetToRobot([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RJointConnectionInfo info);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        void GetFromRobot([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RJointConnectionInfo info);
    }
    
    /// <summary>
    /// Adds material-name and bolt accessors on top of the shared pair. IRJointFixedColumnBase
    /// declares the same six members under different dispatch ids, e.g. GetMaterialName is
    /// 1610809365 here and 1610809362 there, so late-bound code must not reuse one interface's ids
    /// for the other.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("64A3D934-144A-11D4-B7F8-0050DA76755E")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(4160))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRJointPinnedColumnBase : IRJointConnection
    {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        void SetToRobot([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RJointConnectionInfo info);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        void GetFromRobot([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RJointConnectionInfo info);
        
        /// <summary>
        /// The element-type enum has no MarshalAs and crosses as its integer value. The name comes
        /// back through a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809365)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetMaterialName([System.Runtime.InteropServices.InAttribute()] IRJointColumnBElementType Type);
        
        /// <summary>
        /// Pairs with GetMaterialName under the next dispatch id and takes the same element type.
        /// input is sent as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809366)]
        void SetMaterialName([System.Runtime.InteropServices.InAttribute()] IRJointColumnBElementType Type, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string input);
        
        /// <summary>
        /// The three Bolts methods take the same from_anchors_base int and use consecutive ids from
        /// 1610809376. This one returns a names array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809376)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotNamesArray BoltsDimensionNamesVector([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] int from_anchors_base);
        
        /// <summary>
        /// Returns a names array like the previous method, selected by the same from_anchors_base
        /// argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809377)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotNamesArray BoltsClassVector([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] int from_anchors_base);
        
        /// <summary>
        /// Returns a values array, unlike the two methods before it, which return names arrays.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809378)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotValuesArray BoltsDimensionsVector([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] int from_anchors_base);
    }
    
    /// <summary>
    /// Mirrors IRJointPinnedColumnBase member for member, but each material and bolt method here
    /// has a different dispatch id.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("1D07CA26-1C33-11D4-B7FF-0050DA76755E")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(4160))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRJointFixedColumnBase : IRJointConnection
    {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        void SetToRobot([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RJointConnectionInfo info);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        void GetFromRobot([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RJointConnectionInfo info);
        
        /// <summary>
        /// Dispatch id 1610809362 here, against 1610809365 for the same method on the pinned base.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809362)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetMaterialName([System.Runtime.InteropServices.InAttribute()] IRJointColumnBElementType Type);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809363)]
        void SetMaterialName([System.Runtime.InteropServices.InAttribute()] IRJointColumnBElementType Type, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string input);
        
        /// <summary>
        /// The Bolts ids here start at 1610809375, one below the pinned base's 1610809376, so the
        /// two sets of three do not line up by id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809375)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotNamesArray BoltsDimensionNamesVector([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] int from_anchors_base);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809376)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotNamesArray BoltsClassVector([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] int from_anchors_base);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809377)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotValuesArray BoltsDimensionsVector([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] int from_anchors_base);
    }
    
    /// <summary>
    /// Declares only the shared set/get pair, with the same two dispatch ids as the other joints.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("1C8C9F90-AE18-11D3-9972-0080C86BE4DF")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(4160))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRJointKnee : IRJointConnection
    {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        void SetToRobot([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RJointConnectionInfo info);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        void GetFromRobot([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RJointConnectionInfo info);
    }
    
    /// <summary>
    /// Does not derive from IRJointConnection and has no set/get pair. Edit takes a connection type
    /// and EditComponent a component type. Their ids are 1610743816 and 1610743819, so they are not
    /// consecutive.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("0F2ADCA0-C1F0-11D3-B7B2-0050DA76755E")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(4160))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRJointProfile
    {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        void Edit([System.Runtime.InteropServices.InAttribute()] IRJointConnectionType ctype);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        void EditComponent([System.Runtime.InteropServices.InAttribute()] IRJointComponentType ctype);
    }
    
    /// <summary>
    /// Declares only the shared set/get pair; the dispatch ids match the other joint interfaces.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("01410338-4B49-11D4-B832-0050DA76755E")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(4160))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRJointGussetSimple : IRJointConnection
    {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        void SetToRobot([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RJointConnectionInfo info);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        void GetFromRobot([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RJointConnectionInfo info);
    }
    
    /// <summary>
    /// Same two-member shape and ids as the simple gusset interface, with its own Guid.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("01410348-4B49-11D4-B832-0050DA76755E")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(4160))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRJointGussetCross : IRJointConnection
    {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        void SetToRobot([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RJointConnectionInfo info);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        void GetFromRobot([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RJointConnectionInfo info);
    }
    
    /// <summary>
    /// Same shape again. The Guid is the only thing that tells this interface apart from the other
    /// gusset ones when the runtime looks it up.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("0141034C-4B49-11D4-B832-0050DA76755E")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(4160))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRJointGussetFlange : IRJointConnection
    {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        void SetToRobot([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RJointConnectionInfo info);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        void GetFromRobot([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RJointConnectionInfo info);
    }
}
