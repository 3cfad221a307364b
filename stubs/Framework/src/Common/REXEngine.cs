// Stand-in for the extension framework (not the real product): the engine objects LoadEngine puts in a context.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.REX.Common
{
    /// <summary>Creates the engine objects of a context.</summary>
    internal static class REXEngine
    {
        internal static void Load(REXContext context)
        {
            if (context.Engine.System == null)
                context.Engine.System = new REXEngineSystem();
            if (context.Engine.Units == null)
                context.Engine.Units = new REXEngineUnits(context.Control.UnitsSystem);
            if (context.Engine.Preferences == null)
                context.Engine.Preferences = new REXEnginePreferences(context.Engine.Units);
            if (context.Engine.Manager == null)
                context.Engine.Manager = new REXEngineManager();
        }
    }

    internal class REXEngineSystem : IREXSystem
    {
        private readonly REXEngineErrors errors = new REXEngineErrors();
        private readonly REXEngineTools tools = new REXEngineTools();
        private readonly REXEngineModules modules = new REXEngineModules();
        private readonly REXEngineResources resources = new REXEngineResources();

        public IREXSystemErrors Errors { get { return errors; } }
        public IREXTools Tools { get { return tools; } }
        public IREXModules Modules { get { return modules; } }
        public IREXResources Resources { get { return resources; } }
    }

    /// <summary>One error reported to the engine.</summary>
    internal class REXEngineError
    {
        public string Name;
        public string Description;
        public object Data;
        public REXErrorLevel Level;
    }

    /// <summary>Errors of one extension: kept in order, logged to REXEnvironment.Messages, shown in a list dialog.</summary>
    internal class REXEngineErrors : IREXSystemErrors
    {
        private readonly List<REXEngineError> list = new List<REXEngineError>();

        public event REXErrorsEventHandler ErrorsEventHandler;

        public REXErrorContext Context { get; set; }

        public bool Is { get { return list.Count > 0; } }

        public int Count { get { return list.Count; } }

        public void AddError(string Name)
        {
            AddError(Name, Name, null, REXErrorLevel.Error);
        }

        public void AddError(string Name, string Description, object Data)
        {
            AddError(Name, Description, Data, REXErrorLevel.Error);
        }

        public void AddError(string Name, string Description, object Data, REXErrorLevel Level)
        {
            REXEngineError e = new REXEngineError { Name = Name, Description = Description ?? "", Data = Data, Level = Level };
            list.Add(e);
            REXEnvironment.Messages.Add(LevelName(Level) + (Context == REXErrorContext.None ? "" : " (" + Context + ")") + ": " + e.Description);
        }

        /// <summary>Name of a level (the parts spell each level in several ways).</summary>
        internal static string LevelName(REXErrorLevel Level)
        {
            switch (Level)
            {
                case REXErrorLevel.Error: return "Error";
                case REXErrorLevel.Warning: return "Warning";
                case REXErrorLevel.Info: return "Info";
                case REXErrorLevel.Fatal: return "Fatal";
                case REXErrorLevel.REXErrorLevel_Cancel: return "Cancel";
                default: return "Message";
            }
        }

        public string GetDescription(string Name)
        {
            foreach (REXEngineError e in list)
                if (e.Name == Name)
                    return e.Description;
            return "";
        }

        public void Clear()
        {
            list.Clear();
        }

        /// <summary>Shows the errors in a list; selecting one raises ErrorsEventHandler. In an automatic run nothing is shown.</summary>
        public bool Show(bool CanClose, IWin32Window Parent)
        {
            if (list.Count == 0 || REXEnvironment.AutoRun)
                return true;
            using (Form form = new Form())
            {
                form.Text = "Messages";
                form.StartPosition = FormStartPosition.CenterParent;
                form.Size = new Size(520, 300);
                ListView view = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
                view.Columns.Add("Level", 90);
                view.Columns.Add("Message", 400);
                foreach (REXEngineError e in list)
                    view.Items.Add(new ListViewItem(new[] { LevelName(e.Level), e.Description }) { Tag = e });
                view.SelectedIndexChanged += delegate
                {
                    if (view.SelectedItems.Count == 1 && ErrorsEventHandler != null)
                    {
                        REXEngineError e = (REXEngineError)view.SelectedItems[0].Tag;
                        ErrorsEventHandler(this, new REXErrorsEventArgs { Name = e.Name, Description = e.Description, Data = e.Data, Level = e.Level });
                    }
                };
                Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                form.Controls.Add(view);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                form.ShowDialog(Parent);
            }
            return true;
        }
    }

    internal class REXEngineTools : IREXTools
    {
        private readonly REXEngineProgress progress = new REXEngineProgress();
        private readonly REXEngineProgress progressTask = new REXEngineProgress();

        public IREXProgress Progress { get { return progress; } }
        public IREXProgress Prograss { get { return progress; } }
        public IREXProgress ProgressTask { get { return progressTask; } }
    }

    /// <summary>Progress indicator: drives the status bar items it is connected to, else only counts.</summary>
    internal class REXEngineProgress : IREXProgress
    {
        private ToolStripProgressBar bar;
        private ToolStripLabel headerLabel;
        private ToolStripLabel textLabel;
        private string header = "";
        private string text = "";
        private int steps;
        private int position;
        private bool shown;

        public string Header
        {
            get { return header; }
            set { header = value ?? ""; if (headerLabel != null) headerLabel.Text = header; }
        }

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; if (textLabel != null) textLabel.Text = text; }
        }

        public int Steps
        {
            get { return steps; }
            set { steps = Math.Max(0, value); position = Math.Min(position, steps); Update(); }
        }

        public int Position
        {
            get { return position; }
            set { position = Math.Max(0, Math.Min(value, steps)); Update(); }
        }

        public void Show(int Steps)
        {
            shown = true;
            position = 0;
            this.Steps = Steps;
            if (bar != null) bar.Visible = true;
        }

        /// <summary>Shows the progress with the steps it has (the caller sets them after).</summary>
        public void Show(IWin32Window Parent)
        {
            Show(steps);
        }

        public void Show(IWin32Window Parent, int Steps)
        {
            Show(Steps);
        }

        public void Step()
        {
            if (position < steps)
                position++;
            Update();
        }

        /// <summary>Advances one step and shows the text of the step.</summary>
        public void Step(string Text)
        {
            this.Text = Text;
            Step();
        }

        public void Hide()
        {
            shown = false;
            position = 0;
            if (bar != null) { bar.Value = bar.Minimum; bar.Visible = false; }
            if (headerLabel != null) headerLabel.Text = "";
            if (textLabel != null) textLabel.Text = "";
        }

        public void ConnectExternal(ToolStripProgressBar Bar, ToolStripLabel HeaderLabel, ToolStripLabel TextLabel)
        {
            bar = Bar;
            headerLabel = HeaderLabel;
            textLabel = TextLabel;
        }

        private void Update()
        {
            if (bar == null || !shown)
                return;
            bar.Maximum = Math.Max(1, steps);
            bar.Value = Math.Min(position, bar.Maximum);
        }
    }

    /// <summary>Engine modules. The licence level is always the lowest (demo) level: no key or setting changes it.</summary>
    internal class REXEngineModules : IREXModules
    {
        public REXLevel Level(string Module)
        {
            return REXLevel.Level1;
        }

        public void Help(string Module, long Context)
        {
            REXEnvironment.Messages.Add("Help requested: " + Module + " (" + Context + ")");
        }

        /// <summary>Shows the module's name, level, description and version (tab-separated arguments).</summary>
        public void About(string Arguments)
        {
            string[] parts = (Arguments ?? "").Split('\t');
            string caption = parts.Length > 0 ? parts[0] : "";
            string body = string.Join(Environment.NewLine, parts, 1, Math.Max(0, Math.Min(parts.Length, 4) - 1));
            REXEnvironment.Messages.Add("About: " + caption);
            if (!REXEnvironment.AutoRun)
                MessageBox.Show(body, caption);
        }
    }

    /// <summary>Engine texts and icons.</summary>
    internal class REXEngineResources : IREXResources
    {
        private static readonly Dictionary<string, string> texts = new Dictionary<string, string>
        {
            { "REXFileFilter", "Extension data (*.rxd)|*.rxd|All files (*.*)|*.*" },
            { "REXLevelLow", "demo version" },
            { "REXLevelHi", "full version" },
            { "REXLevelFree", "free version" },
            { "REXMessageNewerExtensionData", "The data was saved by a newer version of the extension." },
            { "REXErrorFileFilter", "Text files (*.txt)|*.txt" },
            { "REXInitialization", "Initialization" },
            { "REXProgressLoad", "Loading..." },
            { "REXMainContextNotSupported", "The extension does not support this context." },
            { "REXMainContextBadVersion", "The extension does not support this version of the context." },
            { "REXRSAProtectionFail", "The licence does not allow this extension." }
        };

        public string Text(string Name)
        {
            string t;
            return Name != null && texts.TryGetValue(Name, out t) ? t : (Name ?? "");
        }

        public Icon EngineIcon()
        {
            return SystemIcons.Application;
        }

        public Icon EngineIcon(string Name)
        {
            return null;
        }
    }

    /// <summary>Engine preferences: the units engine and the regional settings.</summary>
    internal class REXEnginePreferences : IREXPreferences2
    {
        private readonly IREXUnits units;
        private readonly REXEngineRegionalSettings regional = new REXEngineRegionalSettings();

        public REXEnginePreferences(IREXUnits Units)
        {
            units = Units;
        }

        public IREXUnits Units()
        {
            return units;
        }

        public IREXRegionalSettings RegionalSettings
        {
            get { return regional; }
        }
    }

    internal class REXEngineManager : IREXManager
    {
    }

    /// <summary>Regional settings: one region, catalogues without databases, a dialog that only confirms.</summary>
    internal class REXEngineRegionalSettings : IREXRegionalSettings, IREXRegionalSettingsForm
    {
        private readonly REXCatalogues catalogues = new REXCatalogues();
        private REXRegional selected = new REXRegional { Name = "International", Code = "INT" };

        public event REXRegionalSettingsFormEventHandler Event;

        public REXCatalogues Catalogues { get { return catalogues; } }
        public REXRegional Selected { get { return selected; } }
        public IREXRegionalSettingsForm Form { get { return this; } }

        public object GetData(string Name)
        {
            if (Name == "CommandDescription")
                return "Regional settings";
            if (Name == "CommandImage")
                return new Bitmap(16, 16);
            return null;
        }

        public void Save(ref string Native)
        {
            Native = selected.Code + "\t" + selected.Name;
        }

        public void Load(ref string Native)
        {
            string[] parts = (Native ?? "").Split('\t');
            if (parts.Length == 2)
            {
                selected.Code = parts[0];
                selected.Name = parts[1];
            }
        }

        public IREXRegionalSettings NewInstance
        {
            get { return new REXEngineRegionalSettings(); }
        }

        public DialogResult ShowDialog(IWin32Window Parent)
        {
            DialogResult r = REXEnvironment.AutoRun ? DialogResult.OK
                : MessageBox.Show(Parent, "Region: " + selected.Name, "Regional settings", MessageBoxButtons.OKCancel);
            if (Event != null)
                Event(this, new REXRegionalSettingsFormEventArgs { DialogResult = r });
            return r;
        }
    }
}
