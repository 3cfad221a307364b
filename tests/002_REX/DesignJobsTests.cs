using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AnalysisStub;
using Autodesk.REX.Common;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using REX.API;
using REX.API.Interfaces;
using RobotOM;
using Xunit;
using DesignExtension = RobotReinforcementExtension.RobotDesignExtension;

namespace Scientific.Tests.Design
{
    /// <summary>
    /// The design link's jobs, run as the start runs them: the Application in the CAD host's context
    /// with the analysis program's stand-in handed in, the framework pressing the dialog's Apply.
    /// </summary>
    [Collection("Extension framework")]
    public class DesignJobsTests
    {
        private static Document Open(string model, out ExternalCommandData data)
        {
            string dir = Path.GetDirectoryName(typeof(DesignJobsTests).Assembly.Location);
            while (!Directory.Exists(Path.Combine(dir, "stubs", "Host", "models")))
                dir = Path.GetDirectoryName(dir);
            Document document = Document.Open(Path.Combine(dir, "stubs", "Host", "models", model));
            data = new ExternalCommandData(new Autodesk.Revit.Application(document));
            return document;
        }

        /// <summary>The Application created in the run context (null: the CAD host's), over the analysis program given.</summary>
        internal static REX.DReinfDesign.Application Create(ExternalCommandData data, Document document, AnalysisApplication robot, string runContext, out bool created)
        {
            REXEnvironment.ExtensionName = "DReinfDesign";
            REXContext context = new REXContext();
            context.Control.Mode = REXMode.Dialog;
            context.Control.ControlMode = REXControlMode.Form;
            string message = "";
            ElementSet selection = new ElementSet();
            foreach (Element e in document.Selection.Elements)
                selection.Insert(e);
            new REX.Common.REXDirectRevitAccess().PresetContext(ref data, ref message, ref selection, ref context);
            if (runContext != null)
                context.Extension.References["REX_RunContext"] = runContext;
            context.Product.Objects["RobotApplication"] = robot;
            REX.DReinfDesign.Application application = new REX.DReinfDesign.Application();
            created = new REXEnvironment("2010").LoadEngine(ref context) && application.Create(ref context);
            return application;
        }

        private static List<Rebar> Rebars(Document document, int host)
        {
            List<Rebar> list = new List<Rebar>();
            ElementIterator elements = document.Elements;
            while (elements.MoveNext())
                if (elements.Current is Rebar && ((Rebar)elements.Current).Host.Id.Value == host)
                    list.Add((Rebar)elements.Current);
            return list;
        }

        private static RCElement Component(AnalysisApplication robot)
        {
            RobotProjectComponentMngr components = robot.Project.ComponentMngr;
            foreach (IRobotProjectComponentType type in new[] { IRobotProjectComponentType.I_PCT_BEAM, IRobotProjectComponentType.I_PCT_COLUMN, IRobotProjectComponentType.I_PCT_FOOT })
                if (components.Get(type, "1").Count > 0)
                    return (RCElement)((IRobotProjectComponent)components.Get(type, "1").Get(1)).Data;
            return null;
        }

        /// <summary>Presses the button of the design dialog once it shows (as a person does), after handing it to look at
        /// if asked; the timer stops when disposed.</summary>
        private static Timer PressWhenShown(string button, System.Action<Form> look = null)
        {
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += delegate
            {
                foreach (Form form in System.Windows.Forms.Application.OpenForms)
                    if (form is REX.DReinfDesign.Resources.Dialogs.MainForm2 && form.Visible)
                    {
                        timer.Stop();
                        look?.Invoke(form);
                        ((Button)form.Controls.Find(button, true)[0]).PerformClick();
                        return;
                    }
            };
            timer.Start();
            return timer;
        }

        [Theory]
        [InlineData("column_rect.xml", 100, IRobotProjectType.I_PT_CONCRETE_COLUMN)]
        [InlineData("footing_spread_with_column.xml", 400, IRobotProjectType.I_PT_CONCRETE_SPREAD_FOOTING)]
        public void Design_PreparesTheProjectCalculatesItAndTheModuleMakesTheBars(string model, int element, IRobotProjectType kind)
        {
            ExternalCommandData data;
            Document document = Open(model, out data);
            AnalysisApplication robot = new AnalysisApplication();
            bool created;
            REXEnvironment.AutoRun = true;
            REX.DReinfDesign.Application application = Create(data, document, robot, null, out created);
            Assert.True(created);
            Assert.True(application.Show());
            REXEnvironment.AutoRun = false;
            Assert.Equal(kind, robot.Project.Type);
            Assert.True(Component(robot).Calculated);
            Assert.Equal(element.ToString(), robot.Project.PrintEngine.PageSetup.Variables.GetValue("RevitObjectID0"));
            Assert.False(robot.HasQuit);
            Assert.NotEmpty(Rebars(document, element));
        }

        [Fact]
        public void Design_OfABeamEndsAtTheMessageThatItsModuleIsNotInstalled()
        {
            ExternalCommandData data;
            Document document = Open("beam.xml", out data);
            REXEnvironment.Messages.Clear();
            REXEnvironment.AutoRun = true;
            bool created;
            Create(data, document, new AnalysisApplication(), null, out created);
            REXEnvironment.AutoRun = false;
            Assert.False(created);
            Assert.Contains(REXEnvironment.Messages, m => m.StartsWith("Message: ") && m.EndsWith("Beam reinforcement is not installed."));
        }

        [Fact]
        public void Cancel_DiscardsTheProjectTheLinkCreatedButKeepsOneMadeForTheElement()
        {
            ExternalCommandData data;
            Document document = Open("column_rect.xml", out data);
            AnalysisApplication robot = new AnalysisApplication();
            bool created;
            REXEnvironment.AutoRun = false;
            using (PressWhenShown("ButtonCancel"))
                Assert.False(Create(data, document, robot, null, out created).Show());
            Assert.True(robot.HasQuit);
            Assert.Equal(IRobotProjectType.I_PT_UNKNOWN, robot.Project.Type);
            Assert.Empty(Rebars(document, 100));

            // A project calculated for the same column is kept: cancelling leaves it open.
            robot = new AnalysisApplication();
            REXEnvironment.AutoRun = true;
            Create(data, document, robot, null, out created).Show();
            REXEnvironment.AutoRun = false;
            using (PressWhenShown("ButtonCancel"))
                Create(data, document, robot, null, out created).Show();
            Assert.False(robot.HasQuit);
            Assert.Equal(IRobotProjectType.I_PT_CONCRETE_COLUMN, robot.Project.Type);
        }

        /// <summary>The link's dialog as the start opens it: in its panel no shown control lies on another or outside it.</summary>
        [Fact]
        public void Dialog_ShowsNoControlOnAnotherInItsPanel()
        {
            ExternalCommandData data;
            Document document = Open("column_rect.xml", out data);
            bool created;
            REX.DReinfDesign.Application application = Create(data, document, new AnalysisApplication(), null, out created);
            Assert.True(created);
            REXEnvironment.AutoRun = false;
            List<string> faults = null;
            using (PressWhenShown("ButtonCancel", form =>
            {
                Panel panel = (Panel)form.Controls.Find("MainPanel", true)[0];
                List<Control> shown = panel.Controls.Cast<Control>().Where(c => c.Visible).ToList();
                faults = shown.Where(c => !panel.ClientRectangle.Contains(c.Bounds)).Select(c => c.Name + " outside")
                    .Concat(shown.SelectMany((c, i) => shown.Skip(i + 1).Where(x => x.Bounds.IntersectsWith(c.Bounds)).Select(x => c.Name + " on " + x.Name))).ToList();
            }))
                application.Show();
            Assert.NotNull(faults);
            Assert.True(faults.Count == 0, string.Join("\n", faults));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Automation_ExportOrImportRunsTheDesignForTheElementAndReportsIt(bool import)
        {
            ExternalCommandData data;
            Document document = Open("column_rect.xml", out data);
            AnalysisApplication robot = new AnalysisApplication();
            robot.Project.New(IRobotProjectType.I_PT_CONCRETE_COLUMN);
            bool created;
            REX.DReinfDesign.Application application = Create(data, document, robot, "Robot", out created);
            Assert.True(created);
            IReinforcementDesign design = (IReinforcementDesign)((IExtensionAPI)application.GetExtension().GetAPI()).Reinforcement.Definition;
            if (import)
                design.ImportFromRSA2RST(100, Component(robot));
            else
                design.ExportFromRST2RSA(100, Component(robot), false);
            REXCommand run = new REXCommand(REXCommandType.CommandRunContext, "Robot");
            application.Command(ref run);
            Assert.Empty(design.GetErrorMessages());
            Assert.True(design.GetOperationStatus());
            Assert.Equal(import, ((DesignExtension)application.GetExtension()).GetDataStore().RobotData.RobotSettings.FromRobot);
            Assert.True(Component(robot).Calculated);
            Assert.NotEmpty(Rebars(document, 100));
        }

        [Fact]
        public void Automation_RefusesAComponentOfAnotherKindThanTheElement()
        {
            ExternalCommandData data;
            Document document = Open("column_rect.xml", out data);
            AnalysisApplication robot = new AnalysisApplication();
            robot.Project.New(IRobotProjectType.I_PT_CONCRETE_BEAM);
            bool created;
            REX.DReinfDesign.Application application = Create(data, document, robot, "Robot", out created);
            IReinforcementDesign design = (IReinforcementDesign)((IExtensionAPI)application.GetExtension().GetAPI()).Reinforcement.Definition;
            design.ExportFromRST2RSA(100, Component(robot), false);
            REXCommand run = new REXCommand(REXCommandType.CommandRunContext, "Robot");
            application.Command(ref run);
            Assert.False(design.GetOperationStatus());
            Assert.False(Component(robot).Calculated);
            Assert.Empty(Rebars(document, 100));
        }

        [Fact]
        public void Mapping_TakesForEachDesignDiameterTheClosestProgramDiameterNotAboveIt()
        {
            ExternalCommandData data;
            Document document = Open("column_rect.xml", out data);
            bool created;
            REXEnvironment.AutoRun = true;
            REX.DReinfDesign.Application application = Create(data, document, new AnalysisApplication(), null, out created);
            REXEnvironment.AutoRun = false;
            DesignExtension extension = (DesignExtension)application.GetExtension();
            REX.Common.Robot.RobotReinfSettings settings = extension.GetDataStore().RobotData.RobotSettings;
            settings.REXdiams = new List<double> { 0.012, 0.018, 0.005 };
            REX.DReinfDesign.Resources.Dialogs.frmMapping mapping = new REX.DReinfDesign.Resources.Dialogs.frmMapping(extension);
            mapping.SetDialog();
            mapping.SetData();
            Assert.Equal(new[] { 0.012, 0.016, 0.006 }, settings.ROBOTdiams.Select(d => System.Math.Round(d, 6)).ToArray());
        }
    }
}
