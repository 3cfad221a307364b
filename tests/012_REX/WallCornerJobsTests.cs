using System.Collections.Generic;
using System.IO;
using Autodesk.REX.Common;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using REX.API;
using REX.API.Interfaces;
using REX.DReinfWallCorner;
using WallCornerReinforcement4;
using Xunit;
using Element = Autodesk.Revit.Element;

namespace Scientific.Tests.WallCorner
{
    /// <summary>
    /// The wall joint reinforcement jobs, run as the CAD host and the start run them (the framework's automatic run
    /// presses the dialog's OK), on the sample models of the start.
    /// </summary>
    [Collection("Extension framework")]
    public class WallCornerJobsTests
    {
        private static string Model(string name)
        {
            string dir = Path.GetDirectoryName(typeof(WallCornerJobsTests).Assembly.Location);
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
            REXEnvironment.ExtensionName = "DReinfWallCorner";
            REXEnvironment.AutoRun = true;
            string message = "";
            return new REX.DReinfWallCorner.DirectRevitAccess().Execute(data, ref message, Selection(document));
        }

        /// <summary>The part's Application in the CAD host in the given run context, as the start makes it.</summary>
        private static REX.DReinfWallCorner.Application Create(ExternalCommandData data, Document document, string runContext, REXMode mode)
        {
            REXEnvironment.ExtensionName = "DReinfWallCorner";
            REXContext context = new REXContext();
            context.Control.Mode = mode;
            context.Control.ControlMode = mode == REXMode.SERIAL ? REXControlMode.SERIAL : REXControlMode.Form;
            string message = "";
            ElementSet selection = Selection(document);
            new REX.DReinfWallCorner.DirectRevitAccess().PresetContext(ref data, ref message, ref selection, ref context);
            if (runContext != null)
                context.Extension.References["REX_RunContext"] = runContext;
            if (runContext == "RCad")
                context.Product.Objects["RCadRoot"] = new Detailing.Stub.DetailingApplication();
            REX.DReinfWallCorner.Application application = new REX.DReinfWallCorner.Application();
            Assert.True(new REXEnvironment("2010").LoadEngine(ref context) && application.Create(ref context));
            return application;
        }

        private static WallCornerReinforcement.WallCornerExtension Extension(REX.DReinfWallCorner.Application application)
        {
            return (WallCornerReinforcement.WallCornerExtension)application.GetExtension();
        }

        /// <summary>Settings changed in the data and shown on the pages, as a user types them.</summary>
        private static void SetSpacing(WallCornerReinforcement.WallCornerExtension extension, double spacing)
        {
            extension.GetDataStore().CornerBars.StartOffset = spacing;
            extension.GetDataStore().CornerBars.EndOffset = spacing;
            extension.GetPrimaryPanel().ReloadFromData();
        }

        [Fact]
        public void OpenDialog_ReadsTheCornerOfTheSelectedWallsIntoThePages()
        {
            Document document;
            ExternalCommandData data = Open("walls_corner.xml", out document);
            REX.DReinfWallCorner.Application application = Create(data, document, null, REXMode.SERIAL);
            application.GetExtension().Setup();
            WallCornerData store = Extension(application).GetDataStore();
            Assert.Equal(TypeShape.CORNER, store.Geometry.typeJoint);
            Assert.Equal(2, store.Geometry.CountWall);
            Assert.Equal(0.25, store.Geometry.Thickness1, 3);
            Assert.Equal(3.0, store.Geometry.Height1, 3);
            Assert.Equal(System.Math.PI / 2, store.Geometry.Angle, 3);
            Assert.True(store.Elements.LayoutCount() > 0);
            Assert.Equal("Level 0", ((WallCornerData.DetailedElementSnapshot)store.Elements).Category);
            Assert.NotNull(application.GetExtension().GetForm());
        }

        [Fact]
        public void Generate_PlacesTheCornerBarsAndStoresTheirIdsOnTheWalls()
        {
            Document document;
            ExternalCommandData data = Open("walls_corner.xml", out document);
            Assert.Equal(IExternalCommand.Result.Succeeded, Execute(data, document));
            List<Rebar> rebars = Rebars(document);
            // Two U bar sets round the corner and the three longitudinal bars in their bends.
            Assert.Equal(5, rebars.Count);
            Assert.All(rebars, r => Assert.Equal(1100, r.Host.Id.Value));
            List<Element> hosts = new List<Element>();
            REX.DReinfWallCorner.Application reader = Create(data, document, "OperationClear", REXMode.SERIAL);
            Assert.Contains("DReinfWallCorner", reader.GetExtension().Revit.Parameters.GetExtensionsIdFromElement(Get(document, 1101), ref hosts));
        }

        [Fact]
        public void Generate_TJoint_BarAcrossTheThroughWallAndUBarInTheOther()
        {
            Document document;
            ExternalCommandData data = Open("walls_t.xml", out document);
            Execute(data, document);
            List<Rebar> rebars = Rebars(document);
            Assert.Equal(4, rebars.Count);
            // The straight bar runs along the through wall's far face (150 - 20 - 3 mm from its axis).
            Assert.Contains(rebars, r => r.RebarShape.Name == "S01" && r.get_Parameter(Autodesk.Revit.Parameters.BuiltInParameter.REBAR_ELEM_QUANTITY_OF_BARS).AsInteger() == 20);
            Assert.Contains(rebars, r => r.RebarShape.Name == "S03");
        }

        [Fact]
        public void Generate_Cross_AnLBarInEachInnerCorner()
        {
            Document document;
            ExternalCommandData data = Open("walls_cross.xml", out document);
            Execute(data, document);
            List<Rebar> rebars = Rebars(document);
            Assert.Equal(4, rebars.FindAll(r => r.RebarShape.Name == "S02").Count);
            Assert.Equal(4, rebars.FindAll(r => r.RebarShape.Name == "S01").Count);
        }

        [Fact]
        public void Clear_DeletesTheBarsTheRunMade()
        {
            Document document;
            ExternalCommandData data = Open("walls_corner.xml", out document);
            Execute(data, document);
            Assert.NotEmpty(Rebars(document));
            REX.DReinfWallCorner.Application application = Create(data, document, "OperationClear", REXMode.SERIAL);
            application.Show();
            Assert.Empty(Rebars(document));
            Assert.Equal(REXResultType.ClearPerformed, application.Context2.Extension.Result);
        }

        [Fact]
        public void Reload_TheNextRunReadsTheSettingsStoredOnTheWalls()
        {
            Document document;
            ExternalCommandData data = Open("walls_corner.xml", out document);
            REX.DReinfWallCorner.Application first = Create(data, document, null, REXMode.SERIAL);
            first.GetExtension().Setup();
            SetSpacing(Extension(first), 0.25);
            Assert.True(first.GetExtension().Run());
            Assert.All(Rebars(document).FindAll(r => r.RebarShape.Name != "S01"),
                r => Assert.Equal(0.25 / 0.3048, r.get_Parameter(Autodesk.Revit.Parameters.BuiltInParameter.REBAR_ELEM_BAR_SPACING).AsDouble(), 4));
            REX.DReinfWallCorner.Application second = Create(data, document, null, REXMode.SERIAL);
            second.GetExtension().Setup();
            Assert.Equal(0.25, Extension(second).GetDataStore().CornerBars.StartOffset, 4);
        }

        [Fact]
        public void SaveAndLoad_TheFileGivesBackTheSettings()
        {
            Document document;
            ExternalCommandData data = Open("walls_corner.xml", out document);
            string file = Path.Combine(Path.GetTempPath(), "wallcorner-" + System.Guid.NewGuid().ToString("N") + ".rxd");
            REX.DReinfWallCorner.Application first = Create(data, document, null, REXMode.SERIAL);
            first.GetExtension().Setup();
            SetSpacing(Extension(first), 0.2);
            Assert.True(first.GetExtension().System.SaveToFile(file));
            REX.DReinfWallCorner.Application second = Create(data, document, null, REXMode.SERIAL);
            second.GetExtension().Setup();
            Assert.True(second.GetExtension().System.LoadFromFile(file));
            Assert.Equal(0.2, Extension(second).GetDataStore().CornerBars.EndOffset, 4);
            File.Delete(file);
        }

        [Fact]
        public void Load_RefusesATemplateOfAnotherJointAndKeepsTheData()
        {
            Document tDocument, document;
            ExternalCommandData tData = Open("walls_t.xml", out tDocument);
            string file = Path.Combine(Path.GetTempPath(), "wallcorner-t-" + System.Guid.NewGuid().ToString("N") + ".rxd");
            REX.DReinfWallCorner.Application tee = Create(tData, tDocument, null, REXMode.SERIAL);
            tee.GetExtension().Setup();
            SetSpacing(Extension(tee), 0.2);
            Assert.True(tee.GetExtension().System.SaveToFile(file));
            ExternalCommandData data = Open("walls_corner.xml", out document);
            REX.DReinfWallCorner.Application corner = Create(data, document, null, REXMode.SERIAL);
            corner.GetExtension().Setup();
            corner.GetExtension().System.LoadFromFile(file);
            WallCornerData store = Extension(corner).GetDataStore();
            Assert.Equal(TypeShape.CORNER, store.Geometry.typeJoint);
            Assert.Equal(0.15, store.CornerBars.StartOffset, 4);
            Assert.Contains(REXEnvironment.Messages, m => m.Contains("does not fit the joint"));
            File.Delete(file);
        }

        [Fact]
        public void Draw_SendsThePlanBarsAndTableToTheDetailingProgram()
        {
            Document document;
            ExternalCommandData data = Open("walls_corner.xml", out document);
            REXEnvironment.AutoRun = true;
            Assert.True(Create(data, document, "RCad", REXMode.Dialog).Show());
            StringWriter drawing = new StringWriter();
            Detailing.Stub.DetailingApplication.Current.Drawing.Write(drawing);
            string text = drawing.ToString();
            Assert.Contains("AcDbPolyline", text);
            Assert.Contains("BAR ", text);
            Assert.Contains("OT_DISTR_POINT_FREE", text);
            Assert.Contains("TABLE ", text);
            Assert.Empty(Rebars(document));
        }

        [Fact]
        public void Automation_DefinitionAndTemplateCheckOnTheWalls()
        {
            Document document;
            ExternalCommandData data = Open("walls_corner.xml", out document);
            string file = Path.Combine(Path.GetTempPath(), "wallcorner-api-" + System.Guid.NewGuid().ToString("N") + ".rxd");
            REX.DReinfWallCorner.Application dialog = Create(data, document, null, REXMode.SERIAL);
            dialog.GetExtension().Setup();
            Assert.True(dialog.GetExtension().System.SaveToFile(file));
            DataGeometry corner = Extension(dialog).GetDataStore().Geometry;

            REX.DReinfWallCorner.Application application = Create(data, document, "Revit", REXMode.SERIAL);
            IExtensionAPI api = (IExtensionAPI)application.GetExtension().GetAPI();
            IReinforcementWallCorner definition = (IReinforcementWallCorner)api.Reinforcement.Definition;
            Assert.NotNull(definition.Geometry);
            Assert.NotNull(definition.HorizontalBars);
            Assert.True(api.Automation.IsValidTemplate(corner, file));
            Assert.False(api.Automation.IsValidTemplate(new DataGeometry(), file));
            Assert.Null(api.Automation.GetElementData(Get(document, 1100)));
            File.Delete(file);
        }

        [Fact]
        public void Generate_WallsAboveTheirLevel_BarsStandInTheWalls()
        {
            Document document;
            ExternalCommandData data = Open("walls_corner_raised.xml", out document);
            Assert.Equal(IExternalCommand.Result.Succeeded, Execute(data, document));
            List<Rebar> rebars = Rebars(document);
            Assert.Equal(5, rebars.Count);
            // The walls stand from 0.5 to 3.5 m.
            foreach (Rebar r in rebars)
                for (int end = 0; end < 2; end++)
                    Assert.InRange(r.DistributionPath.get_EndPoint(end).Z * 0.3048, 0.5, 3.5);
        }

        /// <summary>A template saved from the dialog of the model's joint, with the given bar spacing.</summary>
        private static string Template(string model, double spacing)
        {
            Document document;
            REX.DReinfWallCorner.Application application = Create(Open(model, out document), document, null, REXMode.SERIAL);
            application.GetExtension().Setup();
            SetSpacing(Extension(application), spacing);
            string file = Path.Combine(Path.GetTempPath(), "wallcorner-" + System.Guid.NewGuid().ToString("N") + ".rxd");
            Assert.True(application.GetExtension().System.SaveToFile(file));
            return file;
        }

        [Fact]
        public void Automation_ReinforcesTheJointFromItsTemplateAndRefusesOneOfAnother()
        {
            string corner = Template("walls_corner.xml", 0.25), tee = Template("walls_t.xml", 0.25);
            Document document;
            ExternalCommandData data = Open("walls_corner.xml", out document);
            IExtensionAPI api = (IExtensionAPI)Create(data, document, "Revit", REXMode.SERIAL).GetExtension().GetAPI();
            List<object> walls = new List<object>();
            foreach (Element e in document.Selection.Elements)
                walls.Add(e);
            Assert.NotEmpty(api.Automation.Execute(walls, tee, false));
            Assert.Empty(Rebars(document));
            Assert.Empty(api.Automation.Execute(walls, corner, false));
            Assert.Equal(5, Rebars(document).Count);
            Assert.All(Rebars(document).FindAll(r => r.RebarShape.Name != "S01"),
                r => Assert.Equal(0.25 / 0.3048, r.get_Parameter(Autodesk.Revit.Parameters.BuiltInParameter.REBAR_ELEM_BAR_SPACING).AsDouble(), 4));
            File.Delete(corner);
            File.Delete(tee);
        }

        [Fact]
        public void Page_TheSecondaryWallsBarCountIsSavedAsItsOwn()
        {
            Document document;
            ExternalCommandData data = Open("walls_corner.xml", out document);
            REX.DReinfWallCorner.Application application = Create(data, document, null, REXMode.SERIAL);
            application.GetExtension().Setup();
            WallCornerData.CornerBarSettings bars = Extension(application).GetDataStore().CornerBars;
            bars.EndLength = bars.StartLength / 2;
            Extension(application).GetPrimaryPanel().ReloadFromData();
            Extension(application).GetPrimaryPanel().SaveToData();
            // the secondary wall's count was stored from the main wall's
            Assert.Equal(bars.EndLength, bars.EndScale * bars.SecondaryWallLayout.GetDiameter(), 6);
            Assert.NotEqual(bars.StartScale, bars.EndScale);
        }

        [Fact]
        public void SaveToHost_WithNoRecordSetSelectedTheWallsDataLoadsAgain()
        {
            Document document;
            ExternalCommandData data = Open("walls_corner.xml", out document);
            REX.DReinfWallCorner.Application application = Create(data, document, null, REXMode.SERIAL);
            application.GetExtension().Setup();
            Extension(application).GetDataStore().SelectRecord(-1);
            Element wall = Get(document, 1100);
            Assert.True(application.GetExtension().Revit.Parameters.SaveToHost(wall));
            // the stream ended after the layout flag and the record count was read past its end
            Assert.True(application.GetExtension().Revit.Parameters.LoadFromHost(wall));
        }

        [Fact]
        public void Create_RefusesASelectionThatIsNoJoint()
        {
            Document document;
            ExternalCommandData data = Open("walls_corner.xml", out document);
            document.Selection.Elements.Clear();
            document.Selection.Elements.Insert(Get(document, 1100));
            REXEnvironment.ExtensionName = "DReinfWallCorner";
            REXContext context = new REXContext();
            context.Control.Mode = REXMode.SERIAL;
            context.Control.ControlMode = REXControlMode.SERIAL;
            string message = "";
            ElementSet selection = Selection(document);
            new REX.DReinfWallCorner.DirectRevitAccess().PresetContext(ref data, ref message, ref selection, ref context);
            REXEnvironment.AutoRun = true;
            Assert.True(new REXEnvironment("2010").LoadEngine(ref context));
            Assert.False(new REX.DReinfWallCorner.Application().Create(ref context));
            Assert.Empty(Rebars(document));
        }
    }
}
