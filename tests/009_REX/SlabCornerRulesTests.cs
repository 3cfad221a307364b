using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.REX.Common;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using REX.DReinfSlabCorner;
using REX.DReinfSlabCorner.Main;
using Xunit;
using CornerExtension = SlabCornerAddIn.ReinfExtension;

namespace Scientific.Tests.SlabCorner
{
    /// <summary>
    /// The rules the corner jobs rest on: which corners take bars and how far, how each arrangement lays them, and
    /// the bent bars' legs.
    /// </summary>
    [Collection("Extension framework")]
    public class SlabCornerRulesTests : IDisposable
    {
        /// <summary>Each test starts the part under the name the start registers it under (REXEnvironment.ExtensionName).</summary>
        public SlabCornerRulesTests() { REXEnvironment.ExtensionName = "DReinfSlabCorner"; }

        public void Dispose() { REXEnvironment.ExtensionName = null; }

        private const double Foot = 0.3048;

        private static CornerExtension Create(string model, int floor, out Document document)
        {
            string dir = Path.GetDirectoryName(typeof(SlabCornerRulesTests).Assembly.Location);
            while (!Directory.Exists(Path.Combine(dir, "stubs", "Host", "models")))
                dir = Path.GetDirectoryName(dir);
            document = Document.Open(Path.Combine(dir, "stubs", "Host", "models", model));
            ExternalCommandData data = new ExternalCommandData(new Autodesk.Revit.Application(document));
            ElementId id = new ElementId(floor);
            ElementSet selection = new ElementSet();
            selection.Insert(document.get_Element(ref id));
            REXContext context = new REXContext();
            context.Control.Mode = REXMode.Dialog;
            context.Control.ControlMode = REXControlMode.Form;
            string message = "";
            new DirectRevitAccess().PresetContext(ref data, ref message, ref selection, ref context);
            REX.DReinfSlabCorner.Application application = new REX.DReinfSlabCorner.Application();
            Assert.True(new REXEnvironment("2010").LoadEngine(ref context) && application.Create(ref context));
            return (CornerExtension)application.GetExtension();
        }

        [Fact]
        public void AHoleNearACorner_ShortensTheBarsThatFitThere()
        {
            Document document;
            CornerExtension extension = Create("slab_with_opening.xml", 1000, out document);
            List<SlabGeomNodes> corners = extension.SlabGeom.GetCorners();
            Assert.Equal(4, corners.Count);
            // the 1.2 x 0.8 m opening starts 2 m from the corner at (0, 0): the square of bars stops before it
            SlabGeomNodes nearHole = corners.Single(n => n.Coords.X == 0 && n.Coords.Y == 0);
            Assert.InRange(nearHole.Lmax0, 1.5, 1.95);
            Assert.Equal(2.0, corners.Single(n => n.Coords.X == 6 && n.Coords.Y == 5).Lmax0, 6);
            Data.DataRfn top = extension.GetSlabData().Corners[nearHole.CornerNumber - 1].Reinf1Up;
            Assert.Equal(nearHole.Lmax0 + 0.001, top.MAX.Lx, 6);
        }

        [Fact]
        public void Arrangement_LaysTheBarsAlongTheEdgesOrTheBisector()
        {
            Document document;
            CornerExtension extension = Create("slab_with_corners.xml", 900, out document);
            Data data = extension.GetSlabData();
            SlabGeomNodes corner = extension.SlabGeom.GetCorner(1);
            Data.DataRfn top = data.Corners[0].Reinf1Up;

            top.RfnArr = RnfArr.Horizontal;
            extension.Structure.SetLayout(RebarEnums.SyncMode.Manual, 0, RnfPlacement.Up, corner);
            // along the first edge (x) only, 0.15 apart from the cover 0.03 up to 1 m
            Assert.Equal(7, data.ListRebarCoords.Count);
            Assert.All(data.ListRebarCoords, b => Assert.Equal(b.y1, b.y2, 6));
            Assert.Equal(0.03, data.ListRebarCoords.Min(b => b.y1), 6);

            top.RfnArr = RnfArr.Vertical;
            extension.Structure.SetLayout(RebarEnums.SyncMode.Manual, 0, RnfPlacement.Up, corner);
            Assert.All(data.ListRebarCoords, b => Assert.Equal(b.x1, b.x2, 6));

            // top bars across the corner's bisector, each cut by the bars' region
            top.RfnArr = RnfArr.Lines;
            extension.Structure.SetLayout(RebarEnums.SyncMode.Manual, 0, RnfPlacement.Up, corner);
            Assert.NotEmpty(data.ListRebarCoords);
            Assert.All(data.ListRebarCoords, b => Assert.Equal(-(b.x2 - b.x1), b.y2 - b.y1, 6));
            Assert.All(data.ListRebarCoords, b => Assert.All(new[] { b.x1, b.y1, b.x2, b.y2 }, v => Assert.InRange(v, 0.03 - 1e-9, 1 + 1e-9)));

            top.IsReinf = false;
            extension.Structure.SetLayout(RebarEnums.SyncMode.Manual, 0, RnfPlacement.Up, corner);
            Assert.Empty(data.ListRebarCoords);
            Assert.Empty(data.ListRegionCoords);
        }

        [Fact]
        public void BentBars_TurnTheirLegsIntoTheSlabNoDeeperThanItAllows()
        {
            Document document;
            CornerExtension extension = Create("slab_with_corners.xml", 900, out document);
            Data data = extension.GetSlabData();
            foreach (Data.DataCorner c in data.Corners)
                c.Reinf2Down.IsReinf = false;
            Data.DataRfn top = data.Corners[0].Reinf1Up;
            top.BarShape = BarShape.ThreeSects;
            top.EdgeA = 0.4;
            extension.RunController.og();
            List<Rebar> bars = new List<Rebar>();
            ElementIterator elements = document.Elements;
            while (elements.MoveNext())
                if (elements.Current is Rebar)
                    bars.Add((Rebar)elements.Current);
            List<Rebar> bent = bars.Where(b => b.RebarShape.Name == "S03").ToList();
            Assert.Equal(14, bent.Count);
            // top at 3 m, cover 0.03, bar 6 mm: the bar lies at 2.967, the leg goes down to the bottom cover (2.783)
            Assert.All(bent, b => Assert.Equal(2.783, b.DistributionPath.get_EndPoint(0).Z * Foot, 3));
            Assert.Equal(56, bars.Count(b => b.RebarShape.Name == "S01"));
        }
    }
}
