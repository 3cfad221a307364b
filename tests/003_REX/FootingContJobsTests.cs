using System.Collections.Generic;
using System.IO;
using Autodesk.REX.Common;
using Autodesk.Revit;
using FootingReinforcement;
using REX.API;
using REX.API.Interfaces;
using Xunit;

namespace Scientific.Tests.FootingCont
{
    [Collection("WinForms")]
    public class FootingContJobsTests
    {
        [Fact]
        public void OpenDialog_ReadsTheSectionOfTheFootingAndItsWall()
        {
            Document doc = FootingContRun.OpenModel();
            REXContext context;
            REX.DReinfFootingCont.Application app = FootingContRun.Create(doc, null, out context);
            Assert.NotNull(app);
            var host = FootingContRun.Host(app);
            host.Setup();
            REX.DReinfFootingCont.DataGeometry g = host.GetData().FootingGeometry;
            Assert.Equal(0.9, g.SectBBottom, 3);
            Assert.Equal(8.0, g.SectLBottom, 3);
            Assert.Equal(0.4, g.SectH, 3);
            Assert.Equal(0.3, g.SectBWall, 3);
            Assert.Equal(FootingKind.VariableWall, host.GetFootingKind());
            Assert.True(host.GetData().Options.BarSizeCount() > 0);
        }

        [Fact]
        public void Generate_CreatesTheBarsInTheFootingAndStoresTheSettings()
        {
            Document doc = FootingContRun.OpenModel();
            Assert.Equal(IExternalCommand.Result.Succeeded, FootingContRun.RunCommand(doc));
            Element footing = FootingContRun.Footing(doc);
            Assert.True(FootingContRun.RebarsOn(doc, footing) >= 3);
            Assert.StartsWith("DReinfFootingCont", FootingContRun.Parameter(footing, "Extensions.Extensions"));
        }

        [Fact]
        public void Clear_RemovesTheBarsThePartMade()
        {
            Document doc = FootingContRun.OpenModel();
            FootingContRun.RunCommand(doc);
            Element footing = FootingContRun.Footing(doc);
            Assert.True(FootingContRun.RebarsOn(doc, footing) > 0);
            REXContext context;
            REX.DReinfFootingCont.Application app = FootingContRun.Create(doc, "OperationClear", out context);
            app.Show();
            Assert.Equal(REXResultType.ClearPerformed, context.Extension.Result);
            Assert.Equal(0, FootingContRun.RebarsOn(doc, footing));
        }

        [Fact]
        public void Clear_OfAFootingThePartDidNotReinforce_ReportsNothingCleared()
        {
            Document doc = FootingContRun.OpenModel();
            REXContext context;
            FootingContRun.Create(doc, "OperationClear", out context).Show();
            Assert.Equal(REXResultType.ClearFailed, context.Extension.Result);
        }

        [Fact]
        public void SaveAndLoad_KeepTheSettingsInATemplate()
        {
            Document doc = FootingContRun.OpenModel();
            REXContext context;
            var host = FootingContRun.Host(FootingContRun.Create(doc, null, out context));
            host.Setup();
            string path = Path.Combine(Path.GetTempPath(), "footing_cont_template.dat");
            host.GetData().BottomRebarPart.MinDepth = 0.25;
            host.GetData().LongitudinalRebarPart.CoverTarget = 0.6;
            // The pages show the data; saving takes the values back from the pages.
            host.OnSetDialogs();
            Assert.True(host.System.SaveToFile(path));
            host.GetData().BottomRebarPart.MinDepth = 0.4;
            host.GetData().LongitudinalRebarPart.CoverTarget = 0.3;
            Assert.True(host.System.LoadFromFile(path));
            Assert.Equal(0.25, host.GetData().BottomRebarPart.MinDepth, 6);
            Assert.Equal(0.6, host.GetData().LongitudinalRebarPart.CoverTarget, 6);
        }

        [Fact]
        public void Draw_HandsTheSectionToTheDetailingProgram()
        {
            Document doc = FootingContRun.OpenModel();
            REXContext context;
            REX.DReinfFootingCont.Application app = FootingContRun.Create(doc, "RCad", out context);
            Assert.True(app.Show());
            string path = Path.Combine(Path.GetTempPath(), "footing_cont_drawing.txt");
            Detailing.Stub.DetailingApplication.Current.WriteDrawing(path);
            string drawing = File.ReadAllText(path);
            Assert.Contains("type=OT_BAR", drawing);
            Assert.Contains("type=OT_DISTR_POINT_FREE", drawing);
            // The 6 mm bars of the sample are drawn 0.6 wide in the drawing's centimetres.
            Assert.Contains("RBCR_PAR_DIAMETER=0.6 ", drawing);
            Assert.Equal(0, FootingContRun.RebarsOn(doc, FootingContRun.Footing(doc)));
        }

        [Fact]
        public void Automation_DescribesRunsAndComparesWithATemplate()
        {
            Document doc = FootingContRun.OpenModel();
            Element footing = FootingContRun.Footing(doc);
            REXContext context;
            REX.DReinfFootingCont.Application app = FootingContRun.Create(doc, REXInterfaceType.Revit.ToString(), out context);
            var host = FootingContRun.Host(app);
            Assert.True(host.ExtensionContext.Control.APIContext);
            IExtensionAPI api = (IExtensionAPI)host.GetAPI();

            REXElementData data = api.Automation.GetElementData(footing);
            Assert.NotNull(data);
            Assert.Equal(0, api.Automation.Compare(data, api.Automation.GetElementData(footing)));

            // A run without template takes the footing's own settings; they are then kept as a template.
            Assert.Empty(api.Automation.Execute(footing, ""));
            Assert.True(FootingContRun.RebarsOn(doc, footing) > 0);
            string template = Path.Combine(Path.GetTempPath(), "footing_cont_auto.dat");
            Assert.True(host.System.SaveToFile(template));
            Assert.True(api.Automation.IsValidTemplate(data, template));
            Assert.Empty(api.Automation.Execute(footing, template));

            IReinforcementFootingCont definition = (IReinforcementFootingCont)api.Reinforcement.Definition;
            ((ISelection)api).Objects = new List<object> { footing };
            Assert.Same(footing, ((ISelection)api).Objects[0]);
            Assert.NotNull(definition.MainBars);
        }
    }
}
