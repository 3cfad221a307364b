using System.Collections.Generic;
using System.IO;
using Autodesk.REX.Common;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using PileCapReinforcement4;
using REX.API;
using REX.API.Interfaces;
using REX.DReinfPileCap;
using Xunit;
using Element = Autodesk.Revit.Element;

namespace Scientific.Tests.PileCap
{
    /// <summary>
    /// The pile cap reinforcement jobs, run as the CAD host and the start run them (the framework's automatic run
    /// presses the dialog's OK), on the sample models of the start.
    /// </summary>
    [Collection("Extension framework")]
    public class PileCapJobsTests
    {
        private static string Model(string name)
        {
            string dir = Path.GetDirectoryName(typeof(PileCapJobsTests).Assembly.Location);
            while (!Directory.Exists(Path.Combine(dir, "stubs", "Host", "models")))
                dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "stubs", "Host", "models", name);
        }

        private static ExternalCommandData Open(string model, out Document document)
        {
            document = Document.Open(Model(model));
            return new ExternalCommandData(new Autodesk.Revit.Application(document));
        }

        private static ElementSet Selection(Document document)
        {
            ElementSet set = new ElementSet();
            foreach (Element e in document.Selection.Elements)
                set.Insert(e);
            return set;
        }

        private static List<Rebar> Rebars(Document document)
        {
            List<Rebar> list = new List<Rebar>();
            ElementIterator elements = document.Elements;
            while (elements.MoveNext())
                if (elements.Current is Rebar)
                    list.Add((Rebar)elements.Current);
            return list;
        }

        private static Element Get(Document document, int id)
        {
            ElementId elementId = new ElementId(id);
            return document.get_Element(ref elementId);
        }

        /// <summary>The CAD host's command, with the framework pressing OK once the dialog shows.</summary>
        private static IExternalCommand.Result Execute(ExternalCommandData data, Document document)
        {
            REXEnvironment.ExtensionName = "DReinfPileCap";
            REXEnvironment.AutoRun = true;
            string message = "";
            return new REX.DReinfPileCap.DirectRevitAccess().Execute(data, ref message, Selection(document));
        }

        /// <summary>The part's Application in the CAD host in the given run context, as the start makes it.</summary>
        private static REX.DReinfPileCap.Application Create(ExternalCommandData data, Document document, string runContext, REXMode mode)
        {
            REXEnvironment.ExtensionName = "DReinfPileCap";
            REXContext context = new REXContext();
            context.Control.Mode = mode;
            context.Control.ControlMode = mode == REXMode.SERIAL ? REXControlMode.SERIAL : REXControlMode.Form;
            string message = "";
            ElementSet selection = Selection(document);
            new REX.DReinfPileCap.DirectRevitAccess().PresetContext(ref data, ref message, ref selection, ref context);
            // the API context: the run context names the product itself
            if (runContext == "API")
                runContext = context.Product.Type.ToString();
            if (runContext != null)
                context.Extension.References["REX_RunContext"] = runContext;
            if (runContext == "RCad")
                context.Product.Objects["RCadRoot"] = new Detailing.Stub.DetailingApplication();
            REX.DReinfPileCap.Application application = new REX.DReinfPileCap.Application();
            Assert.True(new REXEnvironment("2010").LoadEngine(ref context) && application.Create(ref context));
            return application;
        }

        private static PileCapReinforcementData Data(REX.DReinfPileCap.Application application)
        {
            return ((PileCapExtension)application.GetExtension()).GetData();
        }

        [Fact]
        public void OpenDialog_ReadsTheCapAndItsPiles()
        {
            Document document;
            ExternalCommandData data = Open("pilecap_with_piles.xml", out document);
            REX.DReinfPileCap.Application application = Create(data, document, null, REXMode.SERIAL);
            application.GetExtension().Setup();
            DataGeometry cap = Data(application).PileCapGeometry;
            Assert.Equal(TypePileCap.RectangleAllReinf, cap.ReinfType);
            Assert.Equal(TypePile.Circle, cap.PileType);
            Assert.Equal(4, cap.PileCount);
            Assert.Equal(2.4, cap.SectB, 3);
            Assert.Equal(0.9, cap.SectH, 3);
            Assert.Equal(1.6, cap.SectSx, 3);
            Assert.Equal(0.4, cap.SectLx, 3);
            Assert.Equal(0.2, cap.SectRc, 3);
            Assert.NotNull(application.GetExtension().GetForm());
        }

        [Theory]
        [InlineData("pilecap_triangle.xml", TypePileCap.TriangleAllReinf, TypePile.Circle, 3)]
        [InlineData("pilecap_square_piles.xml", TypePileCap.RectangleCrossAut, TypePile.Rectangle, 6)]
        public void OpenDialog_TellsTheKindOfCapFromItsPlanAndPileGrid(string model, TypePileCap kind, TypePile pile, int piles)
        {
            Document document;
            ExternalCommandData data = Open(model, out document);
            REX.DReinfPileCap.Application application = Create(data, document, null, REXMode.SERIAL);
            application.GetExtension().Setup();
            DataGeometry cap = Data(application).PileCapGeometry;
            Assert.Equal(kind, cap.ReinfType);
            Assert.Equal(pile, cap.PileType);
            Assert.Equal(piles, cap.PileCount);
        }

        [Fact]
        public void Generate_MakesTheBarSetsInTheCapAndStoresTheSettingsOnIt()
        {
            Document document;
            ExternalCommandData data = Open("pilecap_with_piles.xml", out document);
            Assert.Equal(IExternalCommand.Result.Succeeded, Execute(data, document));
            List<Rebar> rebars = Rebars(document);
            Assert.Equal(11, rebars.Count);
            Assert.All(rebars, r => Assert.Equal(600, r.Host.Id.Value));
            // every set starts inside the cap (its top at 0, its soffit at -0.9 m)
            Assert.All(rebars, r => Assert.InRange(r.DistributionPath.get_EndPoint(0).Z * 0.3048, -0.9, 0.0));
            List<Element> hosts = new List<Element>();
            REX.DReinfPileCap.Application reader = Create(data, document, "OperationClear", REXMode.SERIAL);
            Assert.Contains(reader.Context2.Extension.Name, reader.GetExtension().Revit.Parameters.GetExtensionsIdFromElement(Get(document, 600), ref hosts));
        }

        [Fact]
        public void Generate_AgainReplacesTheBarsOfTheFirstRun()
        {
            Document document;
            ExternalCommandData data = Open("pilecap_with_piles.xml", out document);
            Execute(data, document);
            int first = Rebars(document).Count;
            Execute(data, document);
            Assert.Equal(first, Rebars(document).Count);
        }

        [Fact]
        public void Generate_AtTheDemoLevelMakesNoBarsForSixSquarePiles()
        {
            Document document;
            ExternalCommandData data = Open("pilecap_square_piles.xml", out document);
            REXEnvironment.Messages.Clear();
            Assert.Equal(IExternalCommand.Result.Succeeded, Execute(data, document));
            Assert.Empty(Rebars(document));
            Assert.Contains(REXEnvironment.Messages, m => m.Contains(REX.DReinfPileCap.Resources.Strings.Texts.DemoVersionInfoText()));
        }

        [Fact]
        public void Clear_DeletesTheBarsTheRunMade()
        {
            Document document;
            ExternalCommandData data = Open("pilecap_with_piles.xml", out document);
            Execute(data, document);
            Assert.NotEmpty(Rebars(document));
            REX.DReinfPileCap.Application application = Create(data, document, "OperationClear", REXMode.SERIAL);
            application.Show();
            Assert.Empty(Rebars(document));
            Assert.Equal(REXResultType.ClearPerformed, application.Context2.Extension.Result);
        }

        [Fact]
        public void Draw_SendsThePlanSectionsBarsAndTableToTheDetailingProgram()
        {
            Document document;
            ExternalCommandData data = Open("pilecap_with_piles.xml", out document);
            REXEnvironment.AutoRun = true;
            Create(data, document, "RCad", REXMode.Dialog).Show();
            StringWriter drawing = new StringWriter();
            Detailing.Stub.DetailingApplication.Current.Drawing.Write(drawing);
            string text = drawing.ToString();
            Assert.Contains("AcDbPolyline", text);
            Assert.Contains("BAR ", text);
            Assert.Contains("DESCRIPTION ", text);
            Assert.Contains("TABLE ", text);
            Assert.Empty(Rebars(document));
        }

        [Fact]
        public void SaveAndLoad_TheFileGivesBackTheSettings()
        {
            Document document;
            ExternalCommandData data = Open("pilecap_with_piles.xml", out document);
            string file = Path.Combine(Path.GetTempPath(), "pilecap-template-" + System.Guid.NewGuid().ToString("N") + ".rtd");
            REX.DReinfPileCap.Application first = Create(data, document, null, REXMode.SERIAL);
            first.GetExtension().Setup();
            PileCapReinforcementData saved = Data(first);
            saved.Mesh.UseAlternate = true;
            saved.MainBar.BarSpacing = 0.15;
            saved.Cross.UseOffset = true;
            Assert.True(first.GetExtension().System.SaveToFile(file));
            REX.DReinfPileCap.Application second = Create(data, document, null, REXMode.SERIAL);
            second.GetExtension().Setup();
            Assert.True(second.GetExtension().System.LoadFromFile(file));
            PileCapReinforcementData loaded = Data(second);
            Assert.True(loaded.Mesh.UseAlternate);
            Assert.True(loaded.Cross.UseOffset);
            Assert.Equal(0.15, loaded.MainBar.BarSpacing, 6);
            Assert.Equal(TypePileCap.RectangleAllReinf, loaded.PileCapGeometry.ReinfType);
            File.Delete(file);
        }

        [Fact]
        public void Load_RescalesTheLengthsOfOldFiles()
        {
            Document document;
            ExternalCommandData data = Open("pilecap_with_piles.xml", out document);
            REX.DReinfPileCap.Application application = Create(data, document, null, REXMode.SERIAL);
            PileCapReinforcementData reinforcement = Data(application);
            MemoryStream stream = new MemoryStream();
            PileCapReinforcementData.MeshLayer layer = new PileCapReinforcementData.MeshLayer(reinforcement);
            layer.Spacing = 0.1 * 3.280839895013123;
            layer.Save(new BinaryWriter(stream));
            stream.Position = 0;
            double scale = PileCapReinforcementData.UnitScale;
            PileCapReinforcementData.UnitScale = 3.280839895013123;
            PileCapReinforcementData.MeshLayer old = new PileCapReinforcementData.MeshLayer(reinforcement);
            old.Load(new BinaryReader(stream));
            PileCapReinforcementData.UnitScale = scale;
            Assert.Equal(0.1, old.Spacing, 9);
        }

        [Fact]
        public void Automation_DescribesTheCapAndReinforcesItWithTheDefinitionsSettings()
        {
            Document document;
            ExternalCommandData data = Open("pilecap_with_piles.xml", out document);
            REX.DReinfPileCap.Application application = Create(data, document, "API", REXMode.SERIAL);
            IExtensionAPI api = (IExtensionAPI)application.GetExtension().GetAPI();
            DataGeometry cap = (DataGeometry)api.Automation.GetElementData(Get(document, 600));
            Assert.Equal(4, cap.PileCount);
            Assert.StartsWith("b = 240", cap.GetShortDescription());
            Assert.Null(api.Automation.GetElementData(Get(document, 601)));

            ((ISelection)api).Objects = new List<object> { Get(document, 600) };
            application.GetExtension().OnCreate();
            IReinforcementPileCap definition = (IReinforcementPileCap)api.Reinforcement.Definition;
            Assert.Equal(2.4, definition.Geometry.Width, 3);
            Assert.Equal(REX.API.Reinforcement.PileCap.SectionType.Complete, definition.Geometry.Type);
            definition.MainTopBars.Checked = true;
            definition.DiagonalBars.Checked = true;
            application.GetExtension().OnRun();
            List<Rebar> rebars = Rebars(document);
            // top bars and the strips between the piles come with the main bars and the stirrups
            Assert.True(rebars.Count > 11);
            Assert.Empty(api.Automation.Execute(new List<object> { Get(document, 600) }, "", false));
        }
    }
}
