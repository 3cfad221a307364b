using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.REX.Common;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Parameters;
using REX.API;
using REX.API.Interfaces;
using WallReinforcement.Extension;
using Xunit;

namespace Scientific.Tests.Wall
{
    /// <summary>
    /// The jobs of the wall module, started as the CAD host, the detailing program and the
    /// automation API start them (the dialogs pressed automatically; they need a display).
    /// </summary>
    public class WallJobsTests
    {
        [Fact]
        public void Dialog_OpensOnTheSelectedWall_WithItsGeometryAndOpening()
        {
            Document doc = WallHost.Open("wall_with_opening.xml");
            WallReinforcementExtension ext;
            Assert.Equal(IExternalCommand.Result.Succeeded, WallHost.Command(doc, out ext));
            REX.DReinfWall.DataGeometry wall = ext.WallData().WallGeometry;
            Assert.Equal(0.25, wall.GeomT, 6);
            Assert.Equal(6.0, wall.GeomL, 6);
            Assert.Equal(3.0, wall.GeomH, 6);
            Assert.Equal(1, wall.NumberOpening);
            Assert.NotNull(ext.GetGeometryPage());
            Assert.NotNull(ext.GetDistributionPage());
            Assert.NotNull(ext.GetDowelPage());
            Assert.NotNull(ext.GetPinsPage());
            Assert.NotNull(ext.GetSeismicPage());
        }

        [Fact]
        public void Run_MakesTheDistributionBarsInsideTheCovers_AndStoresTheirIdsOnTheWall()
        {
            Document doc = WallHost.Open("wall.xml");
            WallReinforcementExtension ext;
            WallHost.Command(doc, out ext);
            List<Rebar> rebars = WallHost.Rebars(doc);
            Assert.Equal(4, rebars.Count);
            Assert.All(rebars, r => Assert.Equal(200, r.Host.Id.Value));
            // Two layers each way, 25 mm cover on both faces of the 250 mm wall.
            Assert.All(rebars, r => Assert.True(System.Math.Abs(r.DistributionPath.get_EndPoint(0).Y) < (0.125 - 0.025) / 0.3048 + 1e-6));
            List<int> ids = Enumerable.Range(0, ext.WallData().Units.IdCount()).Select(i => ext.WallData().Units.GetId(i)).ToList();
            Assert.Equal(rebars.Select(r => r.Id.Value).OrderBy(i => i), ids.OrderBy(i => i));
            Element wall = doc.Selection.Elements.Cast<Element>().First();
            Assert.Contains(wall.Parameters.Cast<Parameter>(), p => p.StorageType == StorageType.String && (p.AsString() ?? "").StartsWith("DReinfWall<data>"));

            // A second run on the stored data replaces the rebars instead of adding to them.
            WallHost.Command(doc, out ext);
            Assert.Equal(4, WallHost.Rebars(doc).Count);
        }

        [Fact]
        public void DemoLevel_RefusesAWallWithOpenings_AndSwitchesPinsAndSeismicBarsOff()
        {
            REXEnvironment.Messages.Clear();
            Document doc = WallHost.Open("wall_with_opening.xml");
            WallReinforcementExtension ext;
            WallHost.Command(doc, out ext);
            Assert.Empty(WallHost.Rebars(doc));
            Assert.Contains(REXEnvironment.Messages, m => m.StartsWith("Message: ") && m.Contains("openings"));

            doc = WallHost.Open("wall.xml");
            WallHost.Command(doc, out ext);
            Assert.NotEmpty(WallHost.Rebars(doc));
            Assert.False(ext.GetPinsPage().IsIncluded());
            Assert.False(ext.GetSeismicPage().IsEnabledChecked());
        }

        [Fact]
        public void DemoLevel_PinsAndSeismicBarsOnInTheWallsData_TheRunMakesNoneAndStoresThemOff()
        {
            Document doc = WallHost.Open("wall.xml");
            Element wall = doc.Selection.Elements.Cast<Element>().First();
            WallReinforcementExtension ext;
            WallHost.Command(doc, out ext);
            // Pins and seismic bars on in the wall's stored data, as a run with them ticked left it.
            ext.WallData().Mesh.IsEnabled = ext.WallData().Loads.IsEnabled = true;
            ext.Revit.Parameters.SaveToHost(wall);

            // The dialog opens with them ticked; OK shows the demo message and runs.
            REXEnvironment.Messages.Clear();
            WallHost.Command(doc, out ext);
            Assert.Contains(REXEnvironment.Messages, m => m.StartsWith("Message: ") && m.Contains("pins"));
            Assert.Equal(4, WallHost.Rebars(doc).Count);
            ext.Revit.Parameters.LoadFromHost(wall);
            Assert.False(ext.WallData().Mesh.IsEnabled);
            Assert.False(ext.WallData().Loads.IsEnabled);
        }

        [Fact]
        public void Dialog_OnAWallWithADoorAtItsFoot_ShowsTheWholeWallsLength()
        {
            WallReinforcementExtension ext;
            WallHost.Command(WallHost.Open("wall_with_door.xml"), out ext);
            Assert.Equal(5.4, ext.WallData().WallGeometry.GeomL, 6);
        }

        [Fact]
        public void Clear_DeletesTheRebarsTheModuleMade()
        {
            Document doc = WallHost.Open("wall.xml");
            WallReinforcementExtension ext;
            WallHost.Command(doc, out ext);
            Assert.NotEmpty(WallHost.Rebars(doc));
            WallHost.Create(doc, "OperationClear").Show();
            Assert.Empty(WallHost.Rebars(doc));
        }

        [Fact]
        public void SaveAndLoad_RoundTripTheData()
        {
            Document doc = WallHost.Open("wall.xml");
            WallReinforcementExtension ext;
            WallHost.Command(doc, out ext);
            string file = Path.GetTempFileName();
            Assert.True(ext.System.SaveToFile(file));

            // Loaded into a module that holds no wall yet, the file brings its wall and settings.
            WallReinforcementExtension other = (WallReinforcementExtension)WallHost.Create(WallHost.Open("wall.xml"), "Revit").GetExtension();
            Assert.False(ext.WallData().WallGeometry == other.WallData().WallGeometry);
            Assert.True(other.System.LoadFromFile(file));
            Assert.True(ext.WallData().WallGeometry == other.WallData().WallGeometry);
            Assert.True(ext.WallData().Section == other.WallData().Section);
            Assert.True(ext.WallData().Stirrups == other.WallData().Stirrups);
            Assert.True(ext.WallData().Mesh == other.WallData().Mesh);
            Assert.True(ext.WallData().Loads == other.WallData().Loads);
        }

        [Fact]
        public void Drawing_InTheDetailingProgram_HasTheWallBarsDistributionsDimensionsAndTable()
        {
            Detailing.Stub.DetailingApplication program = new Detailing.Stub.DetailingApplication();
            Assert.True(WallHost.Create(WallHost.Open("wall.xml"), "RCad", program).Show());
            string path = Path.GetTempFileName();
            program.WriteDrawing(path);
            string drawing = File.ReadAllText(path);
            foreach (string kind in new[] { "AcDbPolyline", "BAR ", "type=OT_DISTR_LINE_CONST_ZONE", "DESCRIPTION ", "AcDbAlignedDimension", "TABLE " })
                Assert.Contains(kind, drawing);
        }

        [Fact]
        public void Automation_ExecutesATemplate_AndTheDefinitionDrivesTheRun()
        {
            Document doc = WallHost.Open("wall.xml");
            WallReinforcementExtension ext;
            WallHost.Command(doc, out ext);
            string template = Path.GetTempFileName();
            ext.System.SaveToFile(template);
            foreach (Rebar r in WallHost.Rebars(doc))
                doc.Delete(r);
            Element wall = doc.Selection.Elements.Cast<Element>().First();

            IExtensionAPI api = (IExtensionAPI)WallHost.Create(doc, "Revit").GetExtension().GetAPI();
            REXElementData data = api.Automation.GetElementData(wall);
            Assert.Contains("t = 25", data.GetShortDescription());
            Assert.True(api.Automation.IsValidTemplate(data, template));
            Assert.Empty(api.Automation.Execute(wall, template));
            Assert.Equal(4, WallHost.Rebars(doc).Count);

            // The definition holds the wall's data; a spacing set in it is the one the run uses.
            Document other = WallHost.Open("wall.xml");
            REX.DReinfWall.Application app = WallHost.Create(other, "Revit", null, new List<object> { other.Selection.Elements.Cast<Element>().First() });
            IReinforcementWall definition = (IReinforcementWall)((IExtensionAPI)app.GetExtension().GetAPI()).Reinforcement.Definition;
            Assert.Equal(0.25, definition.Geometry.Thickness, 6);
            definition.DistributionBars.SpaceHorizontal = 0.3;
            app.GetExtension().Run();
            Assert.Contains(WallHost.Rebars(other), r => System.Math.Abs(r.get_Parameter(BuiltInParameter.REBAR_ELEM_BAR_SPACING).AsDouble() - 0.3 / 0.3048) < 1e-6);
        }
    }
}
