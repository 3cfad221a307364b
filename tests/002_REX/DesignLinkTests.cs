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
    /// The design link driving the column (001) and spread footing (004) modules with its own
    /// settings, and reading back what they made, on a model with two elements of a kind selected.
    /// </summary>
    [Collection("Extension framework")]
    public class DesignLinkTests
    {
        private const string Columns =
            "<column id='110' family='C' type='400 x 500' material='Concrete' level='1' base='0 0 0' height='3' b='0.4' h='0.5'/>"
            + "<column id='111' family='C' type='400 x 500' material='Concrete' level='1' base='5 0 0' height='3' b='0.4' h='0.5'/>";

        private const string Footings =
            "<footing id='110' family='F' type='F' material='Concrete' level='1' top='0 0 0' width='2' length='1.6' thickness='0.6'/>"
            + "<footing id='111' family='F' type='F' material='Concrete' level='1' top='6 0 0' width='2' length='1.6' thickness='0.6'/>"
            + "<column id='112' family='C' type='400 x 400' material='Concrete' level='1' base='0 0 0' height='3' b='0.4' h='0.4'/>"
            + "<column id='113' family='C' type='400 x 400' material='Concrete' level='1' base='6 0 0' height='3' b='0.4' h='0.4'/>";

        private static Document Open(string elements)
        {
            string path = Path.Combine(Path.GetTempPath(), "design_link_" + elements.GetHashCode() + ".xml");
            File.WriteAllText(path, "<model title='two'><level id='1' name='L0' elevation='0'/><level id='2' name='L1' elevation='3'/>"
                + elements + "<selection ids='110,111'/></model>");
            return Document.Open(path);
        }

        /// <summary>The link's Application over the analysis program, in the run context given (null: the CAD host's).</summary>
        private static REX.DReinfDesign.Application Create(Document document, AnalysisApplication robot, string runContext)
        {
            bool created;
            REX.DReinfDesign.Application application = DesignJobsTests.Create(new ExternalCommandData(new Autodesk.Revit.Application(document)), document, robot, runContext, out created);
            Assert.True(created);
            return application;
        }

        /// <summary>One request of the analysis program to the link for element 110, run as it runs it; the operation status.</summary>
        private static bool Request(Document document, AnalysisApplication robot, bool export)
        {
            REX.DReinfDesign.Application application = Create(document, robot, "Robot");
            IReinforcementDesign design = (IReinforcementDesign)((IExtensionAPI)application.GetExtension().GetAPI()).Reinforcement.Definition;
            IRobotCollection columns = robot.Project.ComponentMngr.Get(IRobotProjectComponentType.I_PCT_COLUMN, "1");
            object component = columns.Count > 0 ? ((IRobotProjectComponent)columns.Get(1)).Data : null;
            if (export)
                design.ExportFromRST2RSA(110, component, false);
            else
                design.IsElementWithRexReinf(110);
            REXCommand run = new REXCommand(REXCommandType.CommandRunContext, "Robot");
            application.Command(ref run);
            return design.GetOperationStatus();
        }

        private static AnalysisApplication Robot(string elements)
        {
            AnalysisApplication robot = new AnalysisApplication();
            robot.Project.New(elements == Columns ? IRobotProjectType.I_PT_CONCRETE_COLUMN : IRobotProjectType.I_PT_CONCRETE_SPREAD_FOOTING);
            return robot;
        }

        private static int Rebars(Document document, int host)
        {
            int count = 0;
            ElementIterator elements = document.Elements;
            while (elements.MoveNext())
                if (elements.Current is Rebar && ((Rebar)elements.Current).Host.Id.Value == host)
                    count++;
            return count;
        }

        [Theory]
        [InlineData(Columns)]
        [InlineData(Footings)]
        public void Request_ForOneElementReinforcesThatElementOnly(string elements)
        {
            Document document = Open(elements);
            Assert.True(Request(document, Robot(elements), true));
            Assert.NotEqual(0, Rebars(document, 110));
            Assert.Equal(0, Rebars(document, 111));
        }

        [Theory]
        [InlineData(Columns)]
        [InlineData(Footings)]
        public void Check_AnswersTrueForAnElementTheLinkReinforced(string elements)
        {
            Document document = Open(elements);
            AnalysisApplication robot = Robot(elements);
            Assert.False(Request(document, robot, false));
            Request(document, robot, true);
            Assert.True(Request(document, robot, false));
        }

        [Theory]
        [InlineData("001", "column_rect.xml", 100)]
        [InlineData("004", "footing_spread_with_column.xml", 400)]
        public void Check_FromTheStartAnswersTrueForAnElementTheModuleReinforcedItself(string part, string model, int element)
        {
            string module = Start.Start.Out(), design = Start.Start.Out();
            Assert.Equal(0, Start.Start.Run(part, "--model", Start.Start.Model(model), "--run", "--out", module));
            Start.Start.Run("002", "--model", Path.Combine(module, model), "--context", "Automation", "--out", design);
            Assert.Contains("IsElementWithRexReinf(" + element + "): status True", File.ReadAllText(Path.Combine(design, "messages.txt")));
        }

        [Fact]
        public void Dialog_OffersVerifyOnAReinforcedColumnAndTheMappingListsTheModulesDiameters()
        {
            Document document = Open(Columns);
            Request(document, Robot(Columns), true);
            document.Selection.Elements.Clear();
            ElementId id = new ElementId(110);
            document.Selection.Elements.Insert(document.get_Element(ref id));
            REX.DReinfDesign.Application application = Create(document, new AnalysisApplication(), null);
            bool verify = false, diameters = false;
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += delegate
            {
                foreach (Form form in System.Windows.Forms.Application.OpenForms)
                    if (form is REX.DReinfDesign.Resources.Dialogs.MainForm2 && form.Visible)
                    {
                        timer.Stop();
                        verify = form.Controls.Find("rdoVerification", true)[0].Enabled;
                        diameters = form.Controls.Find("btnPref", true)[0].Enabled;
                        ((Button)form.Controls.Find("ButtonCancel", true)[0]).PerformClick();
                        return;
                    }
            };
            timer.Start();
            application.Show();
            Assert.True(verify);
            Assert.True(diameters);
            Assert.Contains(0.016, ((DesignExtension)application.GetExtension()).GetDataStore().RobotData.RobotSettings.REXdiams.Select(d => System.Math.Round(d, 4)));
        }
    }
}
