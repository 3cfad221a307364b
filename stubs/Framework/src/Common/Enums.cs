// Stand-in for the extension framework (not the real product): the enumerations of its common namespace.
// The parts spell the same member in several ways; every spelling is carried, synonyms share one value.
namespace Autodesk.REX.Common
{
    /// <summary>
    /// Host product the extension runs in. The synonyms of a value are ordered so that the runtime names the value
    /// with its plain spelling (Revit, AutoCAD, Robot, REX, REXInstance), as the settings and run contexts spell it.
    /// </summary>
    public enum REXInterfaceType
    {
        // Mono names a value by a binary search over the members in declared order (values ascending, so no sort):
        // the plain spelling must sit where that search lands. With the counts below it lands on the 2nd name of 0,
        // the 6th of 1, the 1st of 2, the 1st of 4 and the 3rd of 5; adding or removing a member moves these places.
        REXInterfaceAutoCAD = 0, AutoCAD = 0, REX_INTERFACE_TYPE_AUTOCAD = 0, ACD = 0,
        // The parts cast 1 for the CAD host's interface (its units, its product type); its text is the run context
        // the base compares with. 008 names its two products Steel (the CAD host's: bars made in the host) and
        // Concrete (input pages only; its concrete-only page saves under REXInstance).
        RevitDlls = 1, REXInterfaceRevit = 1, REX_INTERFACE_TYPE_REVIT = 1, REX_for_Revit = 1, OrganizerAPI = 1, Revit = 1,
        Steel = 1,
        Robot = 2, REXInterfaceTypeREXAnalysis = 2, RobotBIM = 3,
        REX = 4, REX_IT_REX = 4, REXInterfaceTypeBaseRex = 4, REX_REXX = 4,
        REXInterfaceTypeRE = 5, Concrete = 5, REXInstance = 5,
        RCADOR = 6, ASD = 7, REX_Bridge = 9, BRIDGE = 10, CIVIL = 11, ACADCivil3D = 12,
        IFC = 13, RFEM = 14, Structural = 17, Metric = 18, Finder = 19,
        APPLICATION = 20, CONTEXTWORK = 21, Internal = 22, RIFRUA = 23, UNDEFINED = 24, REX_IF_CUSTOM = 25,
        REX_INTERFACE_DISPLAY = 26, REXInterfaceType_Webapp = 27, Unitsdefaultdynamic = 28, icAEC = 29
    }

    /// <summary>Kinds of version an application reports. The parts name the five answers differently.</summary>
    public enum REXVersionType
    {
        REXCore = 0, Edition = 0, STD_ENG = 0, REX_VERSION_FIRST = 0, VERSION_MAIN = 0, NOT_DEFINED = 0, Revit2008 = 0,
        REXVERSION_MajorFull = 0, REX_VERSION_CONTROLS = 0, REXCOMMON = 0,
        REXAPI = 1, Assembly = 1, STD_OPEN = 1, REX_VERSION_LAST = 1, VERSION_AUXILIARY = 1, VERSION_1_0 = 1, Revit2009 = 1,
        REXVERSION_MajorLow = 1, REX_VERSION_MATH = 1, REXCONTROLS = 1,
        REXCommon = 2, Plugin = 2, STD_RUS = 2, REX_VERSION_CURRENT = 2, VERSION_MINOR = 2, VERSION_1_0_18 = 2, Revit2010 = 2,
        REXVERSION_MajorHigh = 2, REX_VERSION_TOOLS = 2, REXMATH = 2,
        REXSpecOM = 3, None = 3, STD_TUR = 3, REX_VERSION_OLDBASE = 3, VERSION_BUILD = 3, VERSION_1_1 = 3, Current = 3,
        REXVERSION_Minor = 3, REX_VERSION_RELEASE = 3, REX = 3,
        REXContentGenerator = 4, Add_In = 4, STD_SRB = 4, REX_VERSION_OLDCUR = 4, API_VERSION = 4, VERSION_1_1_6 = 4, Revit2011 = 4,
        REXVERSION_Rex = 4, REX_VERSION_INSTALLATION = 4, NAME = 4
    }

    /// <summary>Result an extension leaves in the context for its caller.</summary>
    public enum REXResultType
    {
        /// <summary>Not set yet (the engine has not been loaded).</summary>
        NotSet = 0,
        /// <summary>Closed without a run.</summary>
        Exit = 1, EXIT = Exit, RRF_EXIT = Exit, REX_RT_NONE = Exit, REXRESULT_None = Exit, INITIALIZED = Exit,
        ExtArgs = Exit, ResultCancel = Exit, Canceled = Exit, REDO_LINKING = Exit,
        /// <summary>Run and closed.</summary>
        OK = 2, Ok = OK, RRF_RUN = OK, REXRESULT_Succeed = OK, REX_RT_DOCUMENT_CHANGED = OK, Succeeded = OK, ResultOK = OK,
        /// <summary>Cancelled by the user.</summary>
        Cancel = 3, CANCEL = Cancel, RRF_CANCEL = Cancel, ExtCancel = Cancel, REXRESULT_Cancelled = Cancel,
        Failed = Cancel, ResultError = Cancel,
        /// <summary>Failed.</summary>
        REX_RT_ERROR = 4,
        NoResult = 5, ClearPerformed = 6, ClearFailed = 7
    }

    /// <summary>Run mode. Every spelling the parts' direct commands use is the dialog mode.</summary>
    public enum REXMode
    {
        Dialog = 0, DIRECT = Dialog, REXMODE_Direct = Dialog, NotSilent = Dialog, REX_M_REVIT = Dialog, SERIAL = Dialog,
        Embedded = Dialog, Application = Dialog, ModeCreate = Dialog, Runtime = Dialog,
        Visual = 1
    }

    /// <summary>How the extension's user interface is hosted. Every spelling the parts' direct commands use is the modal form.</summary>
    public enum REXControlMode
    {
        Form = 0, DRA = Form, DLL = Form, REX_CM_STANDALONE = Form, AUTOMATON = Form, SERIAL = Form, REXTab = Form,
        Controls = Form, ControlNonModal = Form, REXCONTROLMODE_Parameters = Form, DefaultFormControl = Form,
        Control = 1, Visible = 2, WinControl = 3, WinLib = 4, WinStand = 5, Session = 6, API = 7
    }

    /// <summary>Licence level answered by the engine's modules. The stand-in always answers the lowest one.</summary>
    public enum REXLevel
    {
        Cood = 0,
        Level1 = 1, demo = Level1, Enveloped = Level1,
        Level2 = 2,
        Level3 = 3, Professional = Level3
    }

    /// <summary>Severity of an error reported to the engine.</summary>
    public enum REXErrorLevel
    {
        Error = 0, Major = Error, Severe = Error, REXErrorLevelError = Error, REXErrorLevel_Error = Error, ERROR_WARNING = Error,
        Warning = 1, WarningLevel = Warning, REXErrorLevelWarn = Warning, REXErrorLevelWarning = Warning, REXErrorLevel_Warning = Warning,
        warning = Warning, WARNING_QUESTION = Warning,
        Info = 2, INFO = Info, Information = Info, info = Info, REXErrorLevelInfo = Info, Message = Info, NoInfo = Info,
        Fatal = 3, FatalError = Fatal, AppModal = Fatal, catched = Fatal,
        REXErrorLevel_Cancel = 4, Silent = 5
    }

    /// <summary>Stage of work errors are collected in.</summary>
    public enum REXErrorContext
    {
        None = 0, Creating = 1, Running = 2, Calculating = 3
    }

    /// <summary>Units system of the host.</summary>
    public enum REXUnitsSystemType
    {
        Metric = 0, metric = Metric, eMetric = Metric, REXMetric = Metric, EnumREXUnitsSystemMetric = Metric,
        REXUnitsSystemType_Metric = Metric, REX_US_MKS = Metric, REX_UNITS_SI = Metric, REXUnitsSystemTypeSI = Metric,
        International = Metric, U_cgs = Metric,
        Imperial = 1, US_Imperial = Imperial, REXImperial = Imperial, EnumREXUnitsSystemImperial = Imperial,
        REXUnitsSystemType_ImperialUnits = Imperial, REX_US_BE = Imperial, EnglishFtIn = Imperial, eSAE = Imperial, U_mm_g = Imperial,
        Internal = 2
    }

    /// <summary>How a unit category displays its values; the plain decimal display is the one the parts call REAL and Engineering.</summary>
    public enum REXUnitsDisplayTypes
    {
        Decimal = 0, REAL = Decimal, Engineering = Decimal, Fraction = 2, FRACTION = Fraction, Architectural = 3, Feet = 4, Inches = 5,
        Angle = 6, Coefficient = 7, Percent = 8, INTEGER = 9, GivenValues = 10
    }

    /// <summary>Commands sent to an application.</summary>
    public enum REXCommandType
    {
        Custom = 0, Action = Custom, Control = Custom,
        ShowAbout = 1, CommandAbout = ShowAbout, REXCommandAbout = ShowAbout, REX_Command_About = ShowAbout,
        ShowHelp = 2, Help = ShowHelp, CommandHelp = ShowHelp, REXCommandHelp = ShowHelp, REX_Command_Help = ShowHelp, rhUserHelp = ShowHelp,
        Status = 3,
        Close = 4, CommandEndExtension = Close, REX_Command_Close = Close,
        CommandRun = 5, CommandApply = CommandRun, REX_Command_Apply = CommandRun,
        CommandRunAndClose = 6, REXCommandCloseDialog = CommandRunAndClose,
        // The design link (002) asks a module to run in a run context ("Robot") by the name OpenProject.
        CommandRunContext = 7, OpenProject = CommandRunContext,
        ExtensionInterface = 8, APPINTERFACE = ExtensionInterface,
        SETTINGSINTERFACE = 9, REXCommandClearDialogData = 11
    }

    /// <summary>Events sent to an application.</summary>
    public enum REXEventType
    {
        None = 0, LanguageChanged = 1
    }

    /// <summary>Status an extension reports on the Status command.</summary>
    public enum REXStatusType
    {
        ExtensionNoDialog = 0, ExtensionDialogShown = 1, ExtensionDialogHidden = 2, ExtensionDialogClosed = 3
    }

    /// <summary>Events of the extension manager.</summary>
    public enum REXManagerEventType
    {
        LoadRegionalSettings = 0, SaveRegionalSettings = 1
    }
}
