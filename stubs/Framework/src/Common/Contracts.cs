// Stand-in for the extension framework (not the real product): the contracts between engine and application.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Autodesk.REX.Common
{
    /// <summary>First application contract: what the engine calls on an extension's Application.</summary>
    public interface IREXApplication
    {
        string GetVersion(REXVersionType Version);
        string GetText(string Name);
        bool Create(ref REXContext AppContext);
        bool Modal(ref REXContext AppContext);
        bool Show();
        void Close();
        UserControl Control();
        object Event(ref REXEvent EventStruct);
        object Command(ref REXCommand CommandStruct);
        bool Visible { get; set; }
    }

    /// <summary>Second application contract: adds the application context.</summary>
    public interface IREXApplication2
    {
        bool Create(ref REXContext AppContext);
        bool Create(ref REXApplicationContext AppContext);
        bool Modal(ref REXApplicationContext AppContext);
        bool Show();
        void Close();
        object Event(ref REXEvent EventStruct);
        object Command(ref REXCommand CommandStruct);
        bool Visible { get; set; }
        REXApplicationContext Context { get; }
        REXContext Context2 { get; }
    }

    /// <summary>A command sent to an application (Run, Close, About, ...).</summary>
    public class REXCommand
    {
        public REXCommandType Command;
        public object CommandObject;

        public REXCommand(REXCommandType Command) { this.Command = Command; }
        public REXCommand(REXCommandType Command, object CommandObject) { this.Command = Command; this.CommandObject = CommandObject; }
    }

    /// <summary>An event sent to an application.</summary>
    public class REXEvent
    {
        public REXEventType Event;
    }

    /// <summary>Engine system: errors, tools, modules (licence level, help, about) and resources.</summary>
    public interface IREXSystem
    {
        IREXSystemErrors Errors { get; }
        IREXTools Tools { get; }
        IREXModules Modules { get; }
        IREXResources Resources { get; }
    }

    /// <summary>Errors the extension reports to the engine.</summary>
    public interface IREXSystemErrors
    {
        event REXErrorsEventHandler ErrorsEventHandler;
        REXErrorContext Context { get; set; }
        bool Is { get; }
        int Count { get; }
        void AddError(string Name);
        void AddError(string Name, string Description, object Data);
        void AddError(string Name, string Description, object Data, REXErrorLevel Level);
        string GetDescription(string Name);
        void Clear();
        bool Show(bool CanClose, IWin32Window Parent);
    }

    public delegate void REXErrorsEventHandler(object sender, REXErrorsEventArgs e);

    /// <summary>Arguments of the error-selected event.</summary>
    public class REXErrorsEventArgs : EventArgs
    {
        public string Name;
        public string Description;
        public object Data;
        public REXErrorLevel Level;
    }

    /// <summary>Engine tools: progress indicators.</summary>
    public interface IREXTools
    {
        IREXProgress Progress { get; }
        IREXProgress Prograss { get; }
        IREXProgress ProgressTask { get; }
    }

    /// <summary>Progress indicator.</summary>
    public interface IREXProgress
    {
        string Header { get; set; }
        string Text { get; set; }
        int Steps { get; set; }
        int Position { get; set; }
        void Show(int Steps);
        void Show(IWin32Window Parent);
        void Show(IWin32Window Parent, int Steps);
        void Step();
        void Step(string Text);
        void Hide();
        void ConnectExternal(ToolStripProgressBar Bar, ToolStripLabel HeaderLabel, ToolStripLabel TextLabel);
    }

    /// <summary>Engine modules: licence level, help and about.</summary>
    public interface IREXModules
    {
        REXLevel Level(string Module);
        void Help(string Module, long Context);
        void About(string Arguments);
    }

    /// <summary>Engine resources: texts and icons.</summary>
    public interface IREXResources
    {
        string Text(string Name);
        Icon EngineIcon();
        Icon EngineIcon(string Name);
    }

    public delegate void REXUnitsCategorySettingsHandler(object sender, ref REXUnitsCategorySettingsEventArgs e);

    /// <summary>Arguments of the category-settings event raised by IREXUnits.SetCategories: the host fills the format.</summary>
    public class REXUnitsCategorySettingsEventArgs
    {
        /// <summary>Unit category name (e.g. "UC_Length").</summary>
        public string Name;
        /// <summary>Host unit id of the category (its name, e.g. "UT_Length").</summary>
        public object ExternalUnitId;
        public double Precision;
        public bool Exponential;
        public REXUnitsDisplayTypes DisplayType;
        public Dictionary<string, object> Data = new Dictionary<string, object>();
    }

    /// <summary>Units engine: converts between base, display and interface units of each unit category.</summary>
    public interface IREXUnits
    {
        event REXUnitsCategorySettingsHandler CategoryEventHandler;
        REXUnitsSystemType UnitsSystem { get; set; }
        string DecimalSeparatorDisplay { get; }
        void SetCategories(REXInterfaceType Interface);
        double Base(double DisplayValue, string UnitName);
        double Base(double DisplayValue, string UnitName, double Power);
        double Base(double InterfaceValue, string UnitName, REXInterfaceType Interface);
        double Base(double InterfaceValue, string UnitName, double Power, REXInterfaceType Interface);
        double Base(double InterfaceValue, string UnitName, string InterfaceName);
        double Base(double InterfaceValue, string UnitName, double Power, string InterfaceName);
        double Display(double BaseValue, string UnitName);
        double Display(double BaseValue, string UnitName, double Power);
        double Interface(double BaseValue, string UnitName, REXInterfaceType Interface);
        double Interface(double BaseValue, string UnitName, double Power, REXInterfaceType Interface);
        double Interface(double BaseValue, string UnitName, string InterfaceName);
        double Interface(double BaseValue, string UnitName, double Power, string InterfaceName);
        string BaseName(string UnitName);
        string DisplayName(string UnitName);
        string DisplayName(string UnitName, bool ForceReturn);
        string DisplayName(string UnitName, double Power);
        string DisplayName(string UnitName, double Power, bool ForceReturn);
        string FormatDisplayValue(string UnitName, double Value);
        string FormatDisplayValue(string UnitName, double Value, double Power);
        REXUnitsDisplayTypes DisplayType(string UnitName);
        bool Exponential(string UnitName);
        double Precision(string UnitName);
        double Precision(string UnitName, double Power);
        double Calculate(double Value, double Power, string CategoryName, string FromDefinition, string ToDefinition);
        double CalculateToBase(double Value, double Power, string FromDefinition);
        double CalculateFromBase(double Value, double Power, string ToDefinition);
    }

    /// <summary>Engine preferences: units and regional settings.</summary>
    public interface IREXPreferences
    {
        IREXUnits Units();
    }

    /// <summary>Engine preferences, second contract: adds the regional settings.</summary>
    public interface IREXPreferences2 : IREXPreferences
    {
        IREXRegionalSettings RegionalSettings { get; }
    }

    /// <summary>Extension manager of the engine.</summary>
    public interface IREXManager
    {
    }

    public class REXManagerEventArgs : EventArgs
    {
        public REXManagerEventType Type;
    }

    /// <summary>Regional settings (country, code, catalogues).</summary>
    public interface IREXRegionalSettings
    {
        REXCatalogues Catalogues { get; }
        REXRegional Selected { get; }
        IREXRegionalSettingsForm Form { get; }
        object GetData(string Name);
        /// <summary>Writes the selected region into Native.</summary>
        void Save(ref string Native);
        /// <summary>Selects the region written in Native (by Save).</summary>
        void Load(ref string Native);
        /// <summary>A new, separate regional settings object.</summary>
        IREXRegionalSettings NewInstance { get; }
    }

    /// <summary>Dialog of the regional settings.</summary>
    public interface IREXRegionalSettingsForm
    {
        event REXRegionalSettingsFormEventHandler Event;
        DialogResult ShowDialog(IWin32Window Parent);
    }

    public delegate void REXRegionalSettingsFormEventHandler(object sender, REXRegionalSettingsFormEventArgs e);

    public class REXRegionalSettingsFormEventArgs : EventArgs
    {
        public DialogResult DialogResult;
    }

    /// <summary>One regional setting (a region with its name and code).</summary>
    public class REXRegional
    {
        public string Name = "";
        public string Code = "";
    }

    /// <summary>Catalogues (databases of bars, sections, ...) known to the regional settings.</summary>
    public class REXCatalogues
    {
        public enum KnownNames
        {
            Rebar, ProductStuff
        }

        private readonly Dictionary<KnownNames, REXCatalogue> catalogues = new Dictionary<KnownNames, REXCatalogue>();

        public REXCatalogue GetOne(KnownNames Name)
        {
            REXCatalogue c;
            if (!catalogues.TryGetValue(Name, out c))
            {
                c = new REXCatalogue(Name.ToString());
                catalogues.Add(Name, c);
            }
            return c;
        }
    }

    /// <summary>One catalogue: its databases.</summary>
    public class REXCatalogue
    {
        public string Name;
        public REXDatabases Databases = new REXDatabases();

        public REXCatalogue(string Name) { this.Name = Name; }
    }

    /// <summary>Databases of a catalogue, one or more a region.</summary>
    public class REXDatabases : List<REXDatabase>
    {
        /// <summary>The first database of the given region, else the first one, else null.</summary>
        public REXDatabase GetSelectedByRegionOne(REXRegional Region)
        {
            foreach (REXDatabase d in this)
                if (Region != null && d.Region == Region.Code)
                    return d;
            return Count > 0 ? this[0] : null;
        }
    }

    /// <summary>A database file.</summary>
    public class REXDatabase
    {
        public string Region = "";
        public string FullPath = "";
    }

    /// <summary>Local common services of the engine, created by name from the engine assembly.</summary>
    public interface IREXLocalCommon
    {
    }

    /// <summary>Resolves the engine's assemblies.</summary>
    public static class REXAssemblies
    {
        /// <summary>Returns the loaded assembly of the requested name, else this engine's assembly.</summary>
        public static Assembly Resolve(object sender, ResolveEventArgs args, string Version, Assembly Requesting)
        {
            string name = new AssemblyName(args.Name).Name;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                if (a.GetName().Name == name)
                    return a;
            return typeof(REXAssemblies).Assembly;
        }
    }
}
