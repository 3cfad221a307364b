// Stand-in for the detailing program (not the real program): the detailing kernel that the parts
// reach as SelrozoRcad, with the services, settings and helpers it hands out. There is no window
// and no user: window calls do nothing, and settings come from data/settings.txt.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using DrasaRex;

namespace Detailing.Stub
{
    public partial class Kernel : SelrozoRcad
    {
        readonly DetailingApplication app;
        readonly DbEditService dbEditService;
        readonly ReinforcementDbEditService reinforcementService;
        readonly ElementEditService elementService;

        internal Kernel(DetailingApplication app)
        {
            this.app = app;
            dbEditService = new DbEditService(app);
            reinforcementService = new ReinforcementDbEditService(app);
            elementService = new ElementEditService(app);
        }

        public SelrozoDrawingContextMngr GetDrawingContextMngr() { return new DrawingContext(app.Settings); }
        public ISelrozoSynchronizationMngr GetSynchronizationMngr() { return new Synchronization(); }
        public SelrozoDbEditService GetDbEditService() { return dbEditService; }
        public ISelrozoPreferencesData GetPreferencesData(ESelrozoAppplication app) { return new PreferencesData(this.app.Settings); }
        public ISelrozoUnitUtil GetUnitUtil(ESelrozoAppplication app) { return new UnitUtil(this.app.Settings); }
        public ISelrozoAppSet GetAppSet(ESelrozoAppplication contextType) { return new AppSet(); }
        public IRbcrDbEditService GetReinforcementDbEditService() { return reinforcementService; }
        public IRbcrJobSettings GetReinforcementJobSettings() { return new JobSettings(app.Settings); }
        public IRbcrElEditService GetReinforcementElEditService() { return elementService; }
        public IRbCSProfileCSStorage GetSteelProfileCSStorage() { return new ProfileStorage(app.Settings); }
        public IRbCSTools GetSteelTools() { return new CommandLine(app.Drawing); }

        /// <summary>The open drawing is a reinforcement drawing.</summary>
        public int IsCurDbRbcr() { return 1; }

        /// <summary>Runs a part's command object, as the program does when its turn comes.</summary>
        public int RunArexCmd(object pArex)
        {
            pArex.GetType().InvokeMember("RunCmd", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, pArex, null);
            return 1;
        }
    }

    public partial class DrawingContext : SelrozoDrawingContextMngr
    {
        readonly Settings settings;

        internal DrawingContext(Settings settings)
        {
            this.settings = settings;
        }

        public double GetWorkingViewportScale() { return settings.Number("viewport", "scale"); }
    }

    /// <summary>No window: bringing it forward and the wait cursor do nothing.</summary>
    public partial class Synchronization : ISelrozoSynchronizationMngr
    {
        public void SetRcadForegroundWindow() { }
        public void SetRcadActiveWindow() { }
        public void SetRcadFocus() { }
        public void BeginWaitCursor() { }
        public void EndWaitCursor() { }
    }

    public partial class PreferencesData : ISelrozoPreferencesData
    {
        readonly Settings settings;

        internal PreferencesData(Settings settings)
        {
            this.settings = settings;
        }

        public int GetLongValue(string aName, string vName)
        {
            return (int)settings.Number("preferences", aName + ":" + vName);
        }
    }

    /// <summary>Numbers to text and back, in the work unit's precision.</summary>
    public partial class UnitUtil : ISelrozoUnitUtil
    {
        readonly Settings settings;

        internal UnitUtil(Settings settings)
        {
            this.settings = settings;
        }

        public int IsImperialUnitModeOn() { return (int)settings.Number("units", "imperial"); }

        public int Numeric2String(double value, out string pStr, ESelrozoUnitsType unitType = ESelrozoUnitsType.UT_NONE, int luprec = -1)
        {
            int prec = luprec < 0 ? settings.WorkPrecision : luprec;
            pStr = value.ToString("F" + prec, CultureInfo.InvariantCulture);
            return 1;
        }

        public int String2Numeric(string sValue, out double pValue, ESelrozoUnitsType unitType = ESelrozoUnitsType.UT_NONE)
        {
            string s = (sValue ?? "").Trim().Replace(',', '.');
            return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out pValue) ? 1 : 0;
        }
    }

    /// <summary>The program's folders: configuration and user data both in the stand-in's data folder.</summary>
    public partial class AppSet : ISelrozoAppSet
    {
        public string GetAppPath(string pathName, int typeDataFiles) { return Settings.DataFolder; }
        public string GetPathDataUser(int typeDataFiles) { return Settings.DataFolder; }
    }

    /// <summary>Messages printed on the program's command line; kept with the drawing.</summary>
    public partial class CommandLine : IRbCSTools
    {
        readonly Drawing drawing;

        internal CommandLine(Drawing drawing)
        {
            this.drawing = drawing;
        }

        public void printString(string text)
        {
            drawing.Add(new Message(text));
        }
    }

    /// <summary>A line written on the command line.</summary>
    public class Message : DrawingObject
    {
        readonly string text;

        internal Message(string text)
        {
            this.text = text ?? "";
        }

        internal override string Describe()
        {
            return "MESSAGE id=" + ObjectID + " text=" + Drawing.Quote(text.TrimEnd('\r', '\n'));
        }
    }

    /// <summary>Steel profile sections: those of the settings (set "profiles"); there is no dialog to define more.</summary>
    public partial class ProfileStorage : IRbCSProfileCSStorage
    {
        readonly System.Collections.Generic.List<string> sections;

        internal ProfileStorage(Settings settings)
        {
            sections = settings.Keys("profiles");
        }

        public int GetCount() { return sections.Count; }
        public string GetSection(int lIndex) { return sections[lIndex]; }
        public void LaunchDefinitionDialog() { }
    }

    public partial class JobSettings : IRbcrJobSettings
    {
        readonly Settings settings;

        internal JobSettings(Settings settings)
        {
            this.settings = settings;
        }

        public ISelrozoData Units { get { return settings.Data("units"); } }
        public IRbcrNormsJobSettings Norms { get { return new NormsSettings(settings); } }
        public IRbcrMaterialsJobSettings Materials { get { return new MaterialsSettings(settings); } }
        public IRbcrBarOptionsJobSettings BarOptions { get { return new BarOptionsSettings(settings); } }
        public IRbcrBarStyleJobSettings BarStyle { get { return new BarStyleSettings(settings); } }
    }

    public partial class NormsSettings : IRbcrNormsJobSettings
    {
        readonly Settings settings;
        internal NormsSettings(Settings settings) { this.settings = settings; }
        public string Reinforce { get { return settings.Text("norms", "Reinforce"); } }
    }

    public partial class MaterialsSettings : IRbcrMaterialsJobSettings
    {
        readonly Settings settings;
        internal MaterialsSettings(Settings settings) { this.settings = settings; }
        public string LongReinfSteelClass { get { return settings.Text("materials", "LongReinfSteelClass"); } }
        public string TranReinfSteelClass { get { return settings.Text("materials", "TranReinfSteelClass"); } }
        public string MashReinfSteelClaas { get { return settings.Text("materials", "MashReinfSteelClaas"); } }
        public short ConcreteClass { get { return (short)settings.Number("materials", "ConcreteClass"); } }
        public double ReinforcementCover { get { return settings.Number("materials", "ReinforcementCover"); } }
        public string BarDataBaseFile { get { return settings.Value("materials", "BarDataBaseFile"); } }
        public string MeshDataBaseFile { get { return settings.Value("materials", "MeshDataBaseFile"); } }
        public double LongReinfSteelBend { get { return settings.Number("materials", "LongReinfSteelBend"); } }
        public double TranReinfSteelBend { get { return settings.Number("materials", "TranReinfSteelBend"); } }
        public double DistReinfSteelBend { get { return settings.Number("materials", "DistReinfSteelBend"); } }
    }

    public partial class BarOptionsSettings : IRbcrBarOptionsJobSettings
    {
        readonly Settings settings;
        internal BarOptionsSettings(Settings settings) { this.settings = settings; }
        public ERbcrBarDrawMode BarDrawMode { get { return (ERbcrBarDrawMode)(int)settings.Number("baroptions", "BarDrawMode"); } }
        public double BarDrawUnderFi { get { return settings.Number("baroptions", "BarDrawUnderFi"); } }
        public double BarDrawUnderFiValue { get { return settings.Number("baroptions", "BarDrawUnderFiValue"); } }
    }

    public partial class BarStyleSettings : IRbcrBarStyleJobSettings
    {
        readonly Settings settings;
        internal BarStyleSettings(Settings settings) { this.settings = settings; }
        public string ViewDescription { get { return settings.Text("barstyle", "ViewDescription"); } }
        public string SchemDescription { get { return settings.Text("barstyle", "SchemDescription"); } }
        public string SchapeDescription { get { return settings.Text("barstyle", "SchapeDescription"); } }
    }
}
