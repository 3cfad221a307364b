using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.REX.Common;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Parameters;
using Extension;
using HV2hrt0VktkJWhTnqrr;
using REX.API.Interfaces;
using REX.DReinfParapet;
using Xunit;

namespace Scientific.Tests.Parapet
{
    /// <summary>
    /// The parapet reinforcement jobs, run as the CAD host and the start run them (the framework's automatic run
    /// presses the dialog's buttons), on the parapet sample model of the start: a wall 0.2 m wide and 1.1 m high
    /// standing on the edge of a roof slab 0.2 m thick, 10 m long.
    /// </summary>
    [Collection("Extension framework")]
    public class ParapetJobsTests
    {
        private const int Wall = 701;
        private const int Slab = 700;

        internal static string Model(string name)
        {
            string dir = Path.GetDirectoryName(new System.Uri(typeof(ParapetJobsTests).Assembly.CodeBase).LocalPath);
            while (!Directory.Exists(Path.Combine(dir, "stubs", "Host", "models")))
                dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "stubs", "Host", "models", name);
        }

        private static ExternalCommandData Open(out Document document, string model = "parapet.xml")
        {
            document = Document.Open(Model(model));
            return new ExternalCommandData(new Autodesk.Revit.Application(document));
        }

        internal static ElementSet Selection(Document document)
        {
            ElementSet set = new ElementSet();
            foreach (Element e in document.Selection.Elements)
                set.Insert(e);
            return set;
        }

        private static Element Get(Document document, int id)
        {
            ElementId elementId = new ElementId(id);
            return document.get_Element(ref elementId);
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

        /// <summary>The CAD host's command, with the framework pressing the buttons once the dialog shows.</summary>
        private static IExternalCommand.Result Execute(ExternalCommandData data, Document document)
        {
            REXEnvironment.ExtensionName = "DReinfParapet";
            REXEnvironment.AutoRun = true;
            string message = "";
            return new DirectRevitAccess().Execute(data, ref message, Selection(document));
        }

        /// <summary>The part's Application in the CAD host in the given run context, as the start makes it.</summary>
        internal static REX.DReinfParapet.Application Create(ExternalCommandData data, Document document, string runContext, List<object> objects = null)
        {
            REXEnvironment.ExtensionName = "DReinfParapet";
            REXContext context = new REXContext();
            context.Control.Mode = REXMode.SERIAL;
            context.Control.ControlMode = REXControlMode.SERIAL;
            string message = "";
            ElementSet selection = Selection(document);
            new DirectRevitAccess().PresetContext(ref data, ref message, ref selection, ref context);
            if (runContext == "API")
                runContext = context.Product.Type.ToString();
            if (runContext != null)
                context.Extension.References["REX_RunContext"] = runContext;
            if (runContext == "RCad")
                context.Product.Objects["RCadRoot"] = new Detailing.Stub.DetailingApplication();
            REX.DReinfParapet.Application application = new REX.DReinfParapet.Application();
            if (objects != null)
                ((ParapetExtension)application.GetExtension()).SetExtraObjects(objects);
            Assert.True(new REXEnvironment("2010").LoadEngine(ref context) && application.Create(ref context));
            return application;
        }

        private static ExtensionData Data(REX.DReinfParapet.Application application)
        {
            return ((ParapetExtension)application.GetExtension()).GetDataStore();
        }

        [Fact]
        public void OpenDialog_RecognisesTheBasicSectionWithItsDimensions()
        {
            Document document;
            ExternalCommandData data = Open(out document);
            REX.DReinfParapet.Application application = Create(data, document, null);
            application.GetExtension().Setup();
            DataGeometry geometry = Data(application).Geometry;
            Assert.Equal(TypeShape.Basic, geometry.Type);
            Assert.Equal(1.3, geometry.Height, 3);
            Assert.Equal(10.0, geometry.Length, 3);
            Assert.Equal(0.2, geometry.FirstGap, 3);
            Assert.Equal(0.2, geometry.SecondGap, 3);
            Assert.Equal(0.2, geometry.Width, 3);
            Assert.NotNull(Data(application).Reinforcement.TransversalBar);
            Assert.NotNull(application.GetExtension().GetForm());
        }

        [Theory]
        [InlineData("parapet_cantilever.xml", TypeShape.Cantilever, 1.3, 0.2, 0.4, 0.2, 0.0, 0.0, 0.0)]
        [InlineData("parapet_slanted.xml", TypeShape.Slanted, 1.3, 0.2, 0.4, 0.2, 0.1, 0.05, 0.0)]
        [InlineData("parapet_sharp.xml", TypeShape.Sharp, 1.3, 0.2, 0.0, 0.0, 0.1, 0.05, 0.05)]
        public void OpenDialog_RecognisesTheOtherSections(string model, TypeShape shape, double height, double gap, double width, double baseHeight, double firstBevel, double secondBevel, double allowance)
        {
            Document document;
            ExternalCommandData data = Open(out document, model);
            REX.DReinfParapet.Application application = Create(data, document, null);
            application.GetExtension().Setup();
            DataGeometry geometry = Data(application).Geometry;
            Assert.Equal(shape, geometry.Type);
            Assert.Equal(height, geometry.Height, 3);
            Assert.Equal(gap, geometry.FirstGap, 3);
            Assert.Equal(0.2, geometry.SecondGap, 3);
            Assert.Equal(width, geometry.Width, 3);
            Assert.Equal(baseHeight, geometry.BaseHeight, 3);
            Assert.Equal(firstBevel, geometry.FirstBevel, 3);
            Assert.Equal(secondBevel, geometry.SecondBevel, 3);
            Assert.Equal(allowance, geometry.Allowance, 3);
        }

        [Fact]
        public void Generate_MakesTheBarsInTheParapetAndTheSlabAndStoresThemOnTheHost()
        {
            Document document;
            ExternalCommandData data = Open(out document);
            Assert.Equal(IExternalCommand.Result.Succeeded, Execute(data, document));
            List<Rebar> rebars = Rebars(document);
            // Basic shape, first layout: a U in the slab and a U in the parapet laid along the parapet, and straight
            // longitudinal bars in their corners and along their legs.
            Assert.Equal(5, rebars.Count(r => r.Host.Id.Value == Slab));
            Assert.Equal(13, rebars.Count(r => r.Host.Id.Value == Wall));
            Rebar stirrup = rebars.First(r => r.Host.Id.Value == Wall);
            Assert.Equal(51, stirrup.get_Parameter(BuiltInParameter.REBAR_ELEM_QUANTITY_OF_BARS).AsInteger());
            List<Element> hosts = new List<Element>();
            REX.DReinfParapet.Application reader = Create(data, document, "OperationClear");
            Assert.True(reader.GetExtension().Revit.Parameters.LoadFromHost(Get(document, Wall)));
            Assert.Equal(18, Data(reader).ExtraData.e8yF9JmcE());
        }

        [Fact]
        public void Generate_AgainReplacesTheBarsOfTheFirstRun()
        {
            Document document;
            ExternalCommandData data = Open(out document);
            Execute(data, document);
            Execute(data, document);
            Assert.Equal(18, Rebars(document).Count);
        }

        [Fact]
        public void Clear_DeletesTheBarsTheRunMade()
        {
            Document document;
            ExternalCommandData data = Open(out document);
            Execute(data, document);
            REX.DReinfParapet.Application application = Create(data, document, "OperationClear");
            application.Show();
            Assert.Empty(Rebars(document));
            Assert.Equal(REXResultType.ClearPerformed, application.Context2.Extension.Result);
        }

        private static void RefreshPages(REX.DReinfParapet.Application application)
        {
            application.GetExtension().OnDataLoaded(true);
        }

        [Fact]
        public void SaveAndLoad_TheFileGivesBackTheReinforcement()
        {
            Document document;
            ExternalCommandData data = Open(out document);
            string file = Path.Combine(Path.GetTempPath(), "parapet-" + System.Guid.NewGuid().ToString("N") + ".rtd");
            REX.DReinfParapet.Application first = Create(data, document, null);
            first.GetExtension().Setup();
            Data(first).Reinforcement.SpaceTransversal = 0.25;
            Data(first).Reinforcement.Type = 1;
            string bar = Data(first).ExtraData.bfV5GHxVi()[3].GetName();
            Data(first).Reinforcement.TransversalBarName = bar;
            // The pages hold what is saved: they are refreshed from the data as after a load.
            RefreshPages(first);
            Assert.True(first.GetExtension().System.SaveToFile(file));

            REX.DReinfParapet.Application second = Create(data, document, null);
            second.GetExtension().Setup();
            Assert.True(second.GetExtension().System.LoadFromFile(file));
            ExtensionData loaded = Data(second);
            Assert.Equal(0.25, loaded.Reinforcement.SpaceTransversal, 6);
            Assert.Equal(1, loaded.Reinforcement.Type);
            Assert.Equal(bar, loaded.Reinforcement.TransversalBarName);
            Assert.Equal(TypeShape.Basic, loaded.Geometry.Type);
            File.Delete(file);
        }

        [Fact]
        public void Draw_PutsTheSectionAndItsBarsIntoTheDetailingProgram_DescribedAsTheProgramsStyleAsks()
        {
            Document document;
            ExternalCommandData data = Open(out document);
            REXEnvironment.AutoRun = true;
            REX.DReinfParapet.Application application = Create(data, document, "RCad");
            application.Show();
            string file = Path.GetTempFileName();
            Detailing.Stub.DetailingApplication.Current.WriteDrawing(file);
            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            Assert.Equal(2, lines.Count(l => l.StartsWith("BAR ") && l.Contains("RBCR_ATT_BOUNDARYSEGMENT")));
            Assert.Single(lines.Where(l => l.StartsWith("DISTRIBUTION ")));
            // the descriptions give the spacing; the bar shape only where the program's description style asks for it
            string[] barDescriptions = lines.Where(l => l.StartsWith("DESCRIPTION ") && l.Contains("type=OT_SHAPE_DESCR")).ToArray();
            Assert.Equal(2, barDescriptions.Length);
            Assert.All(barDescriptions, l => Assert.Contains("HAVESPACE=1", l));
            Assert.All(barDescriptions, l => Assert.Contains("HAVESHAPE=0", l));
            Assert.Contains(lines, l => l.StartsWith("TABLE "));
            Assert.Empty(Rebars(document));
        }

        [Fact]
        public void Automation_DescribesThePrecastParapetAndRunsATemplateOnIt()
        {
            Document document;
            ExternalCommandData data = Open(out document, "parapet_precast.xml");
            Element parapet = Get(document, 702);
            REX.DReinfParapet.Application application = Create(data, document, "API", new List<object> { parapet });
            REX.API.IExtensionAPI api = (REX.API.IExtensionAPI)application.GetExtension().GetAPI();
            IReinforcementParapet definition = (IReinforcementParapet)api.Reinforcement.Definition;
            Assert.Equal(REX.API.Reinforcement.Parapet.SectionType.SectionTypeBasic, definition.Geometry.Type);
            Assert.Equal(1.3, definition.Geometry.Height, 3);
            Assert.Equal(0.2, definition.Geometry.SlabThickness, 3);
            Assert.NotNull(definition.Reinforcement.BarTransversal);

            REX.API.REXElementData element = api.Automation.GetElementData(parapet);
            Assert.Contains("g2 = ", element.GetShortDescription());
            string file = Path.Combine(Path.GetTempPath(), "parapet-" + System.Guid.NewGuid().ToString("N") + ".rtd");
            Assert.True(application.GetExtension().System.SaveToFile(file));
            Assert.True(api.Automation.IsValidTemplate(element, file));
            Assert.Empty(api.Automation.Execute(parapet, file));
            Assert.Equal(18, Rebars(document).Count);
            File.Delete(file);
        }

        [Fact]
        public void OpenDialog_RefusesAWallThatStandsOnNoSlab()
        {
            Document document;
            ExternalCommandData data = Open(out document);
            document.Delete(Get(document, Slab));
            document.Selection.Elements.Insert(Get(document, Wall));
            Execute(data, document);
            Assert.Contains(REXEnvironment.Messages, m => m.Contains("not a parapet shape"));
            Assert.Empty(Rebars(document));
        }
    }
}
