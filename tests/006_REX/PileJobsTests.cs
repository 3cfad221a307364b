using System.Collections.Generic;
using System.IO;
using Autodesk.REX.Common;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using PileModel;
using REX.API;
using Xunit;

namespace Scientific.Tests.Pile
{
    /// <summary>
    /// The pile reinforcement jobs, run as the CAD host and the start run them (the framework's automatic run presses
    /// the dialog's OK), on the sample models of the start.
    /// </summary>
    [Collection("Extension framework")]
    public class PileJobsTests
    {
        private static string Model(string name)
        {
            string dir = Path.GetDirectoryName(typeof(PileJobsTests).Assembly.Location);
            while (!Directory.Exists(Path.Combine(dir, "stubs", "Host", "models")))
                dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "stubs", "Host", "models", name);
        }

        internal static ExternalCommandData Open(string model, out Document document)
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

        /// <summary>The CAD host's command, with the framework pressing OK once the dialog shows.</summary>
        private static IExternalCommand.Result Execute(ExternalCommandData data, Document document)
        {
            REXEnvironment.ExtensionName = "DReinfPile";
            REXEnvironment.AutoRun = true;
            string message = "";
            return new REX.DReinfPile.DirectRevitAccess().Execute(data, ref message, Selection(document));
        }

        /// <summary>The part's Application in the CAD host in the given run context, as the start makes it.</summary>
        internal static REX.DReinfPile.Application Create(ExternalCommandData data, Document document, string runContext, REXMode mode)
        {
            REXEnvironment.ExtensionName = "DReinfPile";
            REXContext context = new REXContext();
            context.Control.Mode = mode;
            context.Control.ControlMode = mode == REXMode.SERIAL ? REXControlMode.SERIAL : REXControlMode.Form;
            string message = "";
            ElementSet selection = Selection(document);
            new REX.DReinfPile.DirectRevitAccess().PresetContext(ref data, ref message, ref selection, ref context);
            if (runContext != null)
                context.Extension.References["REX_RunContext"] = runContext;
            if (runContext == "RCad")
                context.Product.Objects["RCadRoot"] = new Detailing.Stub.DetailingApplication();
            REX.DReinfPile.Application application = new REX.DReinfPile.Application();
            Assert.True(new REXEnvironment("2010").LoadEngine(ref context) && application.Create(ref context));
            return application;
        }

        [Fact]
        public void OpenDialog_ReadsTheSelectedPileIntoThePages()
        {
            Document document;
            ExternalCommandData data = Open("pile.xml", out document);
            REX.DReinfPile.Application application = Create(data, document, null, REXMode.SERIAL);
            application.GetExtension().Setup();
            PileData2 pile = (PileData2)application.GetExtension().GetData();
            Assert.Equal(REX.DReinfPile.TypeShape.Circular, pile.Geometry.SectType);
            Assert.Equal(REX.DReinfPile.TypeStatus.StandAlone, pile.Geometry.Status);
            Assert.Equal(0.6, pile.Geometry.SectD, 3);
            Assert.Equal(12.0, pile.Geometry.SectL, 3);
            Assert.Equal(11, pile.CollectionData.DataEntryCount());
            Assert.NotNull(application.GetExtension().GetForm());
        }

        [Theory]
        [InlineData("pile.xml", 0.0, false)]
        [InlineData("pilecap_with_piles.xml", -0.9, true)]
        public void OpenDialog_ThePileTopOffsetIsTheTopLessItsLevelOrTheCapsTop(string model, double offset, bool isFixed)
        {
            Document document;
            ExternalCommandData data = Open(model, out document);
            REX.DReinfPile.Application application = Create(data, document, null, REXMode.SERIAL);
            application.GetExtension().Setup();
            PileData2 pile = (PileData2)application.GetExtension().GetData();
            Assert.Equal(offset, ((PileData2.ExtendedDataSet)pile.CollectionData).Scale, 3);
            Assert.Equal(isFixed, ((PileData2.ExtendedDataSet)pile.CollectionData).IsFixed);
        }

        [Fact]
        public void Generate_PlacesTheBarsInEveryPileOfTheCapAndStoresThemOnTheCap()
        {
            Document document;
            ExternalCommandData data = Open("pilecap_with_piles.xml", out document);
            Assert.Equal(IExternalCommand.Result.Succeeded, Execute(data, document));
            List<Rebar> rebars = Rebars(document);
            Assert.Equal(28, rebars.Count);
            Assert.All(rebars, r => Assert.Equal(600, r.Host.Id.Value));
            ElementId cap = new ElementId(600);
            List<Element> hosts = new List<Element>();
            REX.DReinfPile.Application reader = Create(data, document, "OperationClear", REXMode.SERIAL);
            Assert.Contains("DReinfPile", reader.GetExtension().Revit.Parameters.GetExtensionsIdFromElement(document.get_Element(ref cap), ref hosts));
        }

        [Fact]
        public void Generate_AgainReplacesTheBarsOfTheFirstRun()
        {
            Document document;
            ExternalCommandData data = Open("pile.xml", out document);
            Execute(data, document);
            int first = Rebars(document).Count;
            Execute(data, document);
            Assert.Equal(7, first);
            Assert.Equal(first, Rebars(document).Count);
        }

        [Fact]
        public void Clear_DeletesTheBarsTheRunMade()
        {
            Document document;
            ExternalCommandData data = Open("pile.xml", out document);
            Execute(data, document);
            Assert.NotEmpty(Rebars(document));
            REX.DReinfPile.Application application = Create(data, document, "OperationClear", REXMode.SERIAL);
            application.Show();
            Assert.Empty(Rebars(document));
            Assert.Equal(REXResultType.ClearPerformed, application.Context2.Extension.Result);
        }

        [Fact]
        public void SaveAndLoad_TheFileGivesBackTheSettings()
        {
            Document document;
            ExternalCommandData data = Open("pile.xml", out document);
            string file = Path.Combine(Path.GetTempPath(), "pile-template-" + System.Guid.NewGuid().ToString("N") + ".rtd");
            REX.DReinfPile.Application first = Create(data, document, null, REXMode.SERIAL);
            first.GetExtension().Setup();
            PileData2 saved = (PileData2)first.GetExtension().GetData();
            saved.CornerBars = 8;
            saved.IsClosed = true;
            // The pages hold the settings: saving writes them back into the data first.
            HostExtensions.MainExtension extension = (HostExtensions.MainExtension)first.GetExtension();
            extension.GetSummaryControl().LoadFromModel();
            extension.GetStirrupControl().LoadSettings();
            Assert.True(first.GetExtension().System.SaveToFile(file));
            REX.DReinfPile.Application second = Create(data, document, null, REXMode.SERIAL);
            second.GetExtension().Setup();
            Assert.True(second.GetExtension().System.LoadFromFile(file));
            PileData2 loaded = (PileData2)second.GetExtension().GetData();
            Assert.Equal(8, loaded.CornerBars);
            Assert.True(loaded.IsClosed);
            File.Delete(file);
        }

        [Fact]
        public void Draw_SendsTheSectionsBarsAndTableToTheDetailingProgram()
        {
            Document document;
            ExternalCommandData data = Open("pile.xml", out document);
            REXEnvironment.AutoRun = true;
            Create(data, document, "RCad", REXMode.Dialog).Show();
            StringWriter drawing = new StringWriter();
            Detailing.Stub.DetailingApplication.Current.Drawing.Write(drawing);
            string text = drawing.ToString();
            Assert.Contains("AcDbCircle", text);
            Assert.Contains("BAR ", text);
            Assert.Contains("TABLE ", text);
            Assert.Empty(Rebars(document));
        }

        [Fact]
        public void Automation_DescribesThePileAndAppliesTheTemplate()
        {
            Document document;
            ExternalCommandData data = Open("pile.xml", out document);
            REX.DReinfPile.Application application = Create(data, document, "Revit", REXMode.SERIAL);
            IAutomation automation = ((IExtensionAPI)application.GetExtension().GetAPI()).Automation;
            ElementId id = new ElementId(500);
            REX.DReinfPile.DataGeometry pile = (REX.DReinfPile.DataGeometry)automation.GetElementData(document.get_Element(ref id));
            Assert.Equal(REX.DReinfPile.TypeShape.Circular, pile.SectType);
            Assert.Empty(automation.Execute(new List<object> { document.get_Element(ref id) }, "", false));
            Assert.Equal(7, Rebars(document).Count);
        }

        [Fact]
        public void Create_RefusesASelectionWithoutPiles()
        {
            Document document;
            ExternalCommandData data = Open("pile.xml", out document);
            document.Selection.Elements.Clear();
            REXEnvironment.ExtensionName = "DReinfPile";
            REXContext context = new REXContext();
            context.Control.Mode = REXMode.SERIAL;
            context.Control.ControlMode = REXControlMode.SERIAL;
            string message = "";
            ElementSet none = new ElementSet();
            new REX.DReinfPile.DirectRevitAccess().PresetContext(ref data, ref message, ref none, ref context);
            REXEnvironment.AutoRun = true;
            Assert.True(new REXEnvironment("2010").LoadEngine(ref context));
            Assert.False(new REX.DReinfPile.Application().Create(ref context));
            Assert.Empty(Rebars(document));
        }
    }
}
