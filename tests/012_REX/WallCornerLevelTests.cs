using System.Collections.Generic;
using System.IO;
using Autodesk.REX.Common;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using REX.API;
using Xunit;
using Element = Autodesk.Revit.Element;

namespace Scientific.Tests.WallCorner
{
    /// <summary>
    /// The bars of walls standing above their level, and the automation interface run on a joint with a template.
    /// </summary>
    [Collection("Extension framework")]
    public class WallCornerLevelTests
    {
        private const double Foot = 0.3048;

        private static ExternalCommandData Open(string model, out Document document)
        {
            string dir = Path.GetDirectoryName(typeof(WallCornerLevelTests).Assembly.Location);
            while (!Directory.Exists(Path.Combine(dir, "stubs", "Host", "models")))
                dir = Path.GetDirectoryName(dir);
            document = Document.Open(Path.Combine(dir, "stubs", "Host", "models", model));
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

        /// <summary>The part's Application in the CAD host without a dialog, as the start makes it.</summary>
        private static WallCornerReinforcement.WallCornerExtension Create(ExternalCommandData data, Document document, string runContext)
        {
            REXContext context = new REXContext();
            context.Control.Mode = REXMode.SERIAL;
            context.Control.ControlMode = REXControlMode.SERIAL;
            string message = "";
            ElementSet selection = Selection(document);
            new REX.DReinfWallCorner.DirectRevitAccess().PresetContext(ref data, ref message, ref selection, ref context);
            if (runContext != null)
                context.Extension.References["REX_RunContext"] = runContext;
            REX.DReinfWallCorner.Application application = new REX.DReinfWallCorner.Application();
            Assert.True(new REXEnvironment("2010").LoadEngine(ref context) && application.Create(ref context));
            return (WallCornerReinforcement.WallCornerExtension)application.GetExtension();
        }

        /// <summary>A template saved from the dialog of the model's joint, with the given bar spacing.</summary>
        private static string Template(string model, double spacing)
        {
            Document document;
            WallCornerReinforcement.WallCornerExtension extension = Create(Open(model, out document), document, null);
            extension.Setup();
            extension.GetDataStore().CornerBars.StartOffset = spacing;
            extension.GetDataStore().CornerBars.EndOffset = spacing;
            extension.GetPrimaryPanel().ReloadFromData();
            string file = Path.Combine(Path.GetTempPath(), "wallcorner-" + System.Guid.NewGuid().ToString("N") + ".rxd");
            Assert.True(extension.System.SaveToFile(file));
            return file;
        }

        [Fact]
        public void Generate_WallsAboveTheirLevel_BarsStandInTheWalls()
        {
            Document document;
            ExternalCommandData data = Open("walls_corner_raised.xml", out document);
            REXEnvironment.AutoRun = true;
            string message = "";
            Assert.Equal(IExternalCommand.Result.Succeeded, new REX.DReinfWallCorner.DirectRevitAccess().Execute(data, ref message, Selection(document)));
            List<Rebar> rebars = Rebars(document);
            Assert.Equal(5, rebars.Count);
            // The walls stand from 0.5 to 3.5 m.
            Assert.All(rebars, r => Assert.InRange(r.DistributionPath.get_EndPoint(0).Z * Foot, 0.5, 3.5));
            Assert.All(rebars, r => Assert.InRange(r.DistributionPath.get_EndPoint(1).Z * Foot, 0.5, 3.5));
        }

        [Fact]
        public void Automation_ReinforcesTheJointFromItsTemplateAndRefusesOneOfAnother()
        {
            string corner = Template("walls_corner.xml", 0.25), tee = Template("walls_t.xml", 0.25);
            Document document;
            ExternalCommandData data = Open("walls_corner.xml", out document);
            IExtensionAPI api = (IExtensionAPI)Create(data, document, "Revit").GetAPI();
            List<object> walls = new List<object>();
            foreach (Element e in document.Selection.Elements)
                walls.Add(e);
            Assert.NotEmpty(api.Automation.Execute(walls, tee, false));
            Assert.Empty(Rebars(document));
            Assert.Empty(api.Automation.Execute(walls, corner, false));
            Assert.Equal(5, Rebars(document).Count);
            Assert.All(Rebars(document).FindAll(r => r.RebarShape.Name != "S01"),
                r => Assert.Equal(0.25 / Foot, r.get_Parameter(Autodesk.Revit.Parameters.BuiltInParameter.REBAR_ELEM_BAR_SPACING).AsDouble(), 4));
            File.Delete(corner);
            File.Delete(tee);
        }
    }
}
