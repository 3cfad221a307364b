using System.Collections.Generic;
using System.IO;
using Autodesk.REX.Common;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Drawing.Styles;
using Xunit;
using Element = Autodesk.Revit.Element;

namespace Scientific.Tests.RetainingWall
{
    /// <summary>
    /// The retaining wall reinforcement jobs, run as the CAD host and the start run them (the framework's automatic run
    /// presses the dialog's OK), on the start's sample of a 3.5 m stem (300 wide) on a 2.4 m x 0.5 m footing.
    /// </summary>
    [Collection("Extension framework")]
    public class RetainingWallJobsTests
    {
        private static string Model(string name)
        {
            string dir = Path.GetDirectoryName(typeof(RetainingWallJobsTests).Assembly.Location);
            while (!Directory.Exists(Path.Combine(dir, "stubs", "Host", "models")))
                dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "stubs", "Host", "models", name);
        }

        private static ExternalCommandData Open(out Document document, string model = "retaining_wall.xml")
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

        private static IExternalCommand.Result Execute(ExternalCommandData data, Document document)
        {
            REXEnvironment.ExtensionName = "DReinfRetainingWall";
            REXEnvironment.AutoRun = true;
            string message = "";
            return new REX.DReinfRetainingWall.DirectRevitAccess().Execute(data, ref message, Selection(document));
        }

        /// <summary>The part's Application in the CAD host, in the run context and product given, as the start makes it.</summary>
        private static REX.DReinfRetainingWall.Application Create(ExternalCommandData data, Document document, string runContext,
            REXMode mode, REXInterfaceType product = REXInterfaceType.Steel, bool detailing = true)
        {
            REXEnvironment.ExtensionName = "DReinfRetainingWall";
            REXContext context = new REXContext();
            context.Control.Mode = mode;
            context.Control.ControlMode = mode == REXMode.SERIAL ? REXControlMode.SERIAL : REXControlMode.Form;
            string message = "";
            ElementSet selection = Selection(document);
            new REX.DReinfRetainingWall.DirectRevitAccess().PresetContext(ref data, ref message, ref selection, ref context);
            context.Product.Type = product;
            if (runContext != null)
                context.Extension.References["REX_RunContext"] = runContext;
            if (runContext == "RCad" && detailing)
                context.Product.Objects["RCadRoot"] = new Detailing.Stub.DetailingApplication();
            REX.DReinfRetainingWall.Application application = new REX.DReinfRetainingWall.Application();
            Assert.True(new REXEnvironment("2010").LoadEngine(ref context) && application.Create(ref context));
            return application;
        }

        private static WallData Data(REX.DReinfRetainingWall.Application application)
        {
            return ((global::RetainingWallExtension)application.GetExtension()).Data();
        }

        [Fact]
        public void OpenDialog_SteelShowsTheFootingsPagesWithItsBars()
        {
            Document document;
            ExternalCommandData data = Open(out document);
            REX.DReinfRetainingWall.Application application = Create(data, document, null, REXMode.SERIAL);
            application.GetExtension().Setup();
            Assert.NotNull(application.GetExtension().Layout.GetItem("L1"));
            Assert.NotNull(application.GetExtension().Layout.GetItem("L6"));
            Assert.Null(application.GetExtension().Layout.GetItem("L4"));
            Assert.True(Data(application).Catalog.BarGroupCount() > 0);
            Assert.NotNull(application.GetExtension().GetForm());
        }

        [Fact]
        public void OpenDialog_ConcreteAddsTheMaterialsPage()
        {
            Document document;
            ExternalCommandData data = Open(out document);
            REX.DReinfRetainingWall.Application application = Create(data, document, null, REXMode.SERIAL, REXInterfaceType.Concrete);
            application.GetExtension().Setup();
            Assert.NotNull(application.GetExtension().Layout.GetItem("L1"));
            Assert.NotNull(application.GetExtension().Layout.GetItem("L4"));
            Assert.True(Data(application).Catalog.BarGroupCount() > 0);
        }

        [Fact]
        public void ReadSection_FindsTheToeTheHeelAndTheStem()
        {
            Document document;
            ExternalCommandData data = Open(out document);
            REX.DReinfRetainingWall.Application application = Create(data, document, null, REXMode.SERIAL);
            application.GetExtension().Setup();
            global::Parameters.WallParameters wall = Data(application).WallGeometry.Wall;
            Assert.Equal(2.4, wall.Width, 3);
            Assert.Equal(4.0, wall.Height, 3);
            Assert.Equal(10.0, wall.TopOffset, 3);
            Assert.Equal(0.3, wall.BottomOffset, 3);
            Assert.Equal(1.05, wall.Spacing, 3);
            Assert.Equal(1.35, wall.Friction, 3);
            Assert.Equal(1.35, wall.Cohesion, 3);
        }

        [Fact]
        public void ReadSection_AnUnevenWallWithAShelfOnAFootingWithAKey()
        {
            // The stem stands off the footing's middle (toe 0.6 m, heel 2 m): the wall's cut is read in the footing's frame.
            Document document;
            ExternalCommandData data = Open(out document, "retaining_wall_key_shelf.xml");
            REX.DReinfRetainingWall.Application application = Create(data, document, null, REXMode.SERIAL);
            application.GetExtension().Setup();
            WallData.ConnectorStyle section = Data(application).WallGeometry;
            Assert.Equal(3.0, section.Wall.Width, 3);
            Assert.Equal(0.4, section.Wall.BottomOffset, 3);
            Assert.Equal(0.6, section.Wall.Spacing, 3);
            Assert.Equal(2.4, section.Wall.Cohesion, 3);
            // the key under the footing: width, depth and distance from the heel's end
            Assert.True(section.Wall.HasDrainage);
            Assert.Equal(0.4, section.Wall.MomentY, 3);
            Assert.Equal(0.4, section.Wall.MomentZ, 3);
            Assert.Equal(0.5, section.Wall.SurchargeLoad, 3);
            // one shelf on the stem's back face: its reach, its thickness and its depth under the top
            Assert.Equal(1, section.Options.Mode);
            Assert.Equal(0.8, section.Options.Gain, 3);
            Assert.Equal(0.3, section.Options.Offset, 3);
            Assert.Equal(1.4, section.Options.Threshold, 3);
        }

        [Theory]
        [InlineData("retaining_wall.xml", -1.2, 1.2, 0.15, 54)]
        [InlineData("retaining_wall_uneven.xml", -2.4, 0.6, 0.2, 59)]
        public void Generate_LaysTheBarsInsideTheConcreteAndStoresThemOnTheFooting(string model, double toe, double heel, double stem, int count)
        {
            Document document;
            ExternalCommandData data = Open(out document, model);
            Assert.Equal(IExternalCommand.Result.Succeeded, Execute(data, document));
            List<Rebar> rebars = Rebars(document);
            Assert.Equal(count, rebars.Count);
            // The CAD host's report gives each bar's lines in metres: every end lies in the footing or in the stem.
            string report = Path.GetTempFileName();
            document.WriteReport(report);
            int ends = 0;
            foreach (string line in File.ReadAllLines(report))
                foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(
                    line.StartsWith("  line ") ? line : "", @"\(([-\d.]+), ([-\d.]+), ([-\d.]+)\)"))
                {
                    double y = double.Parse(m.Groups[2].Value, System.Globalization.CultureInfo.InvariantCulture);
                    double z = double.Parse(m.Groups[3].Value, System.Globalization.CultureInfo.InvariantCulture);
                    bool inFooting = z <= 0.0 && z >= -0.5 && y >= toe && y <= heel;
                    bool inStem = z >= 0.0 && z <= 3.5 && System.Math.Abs(y) <= stem;
                    Assert.True(inFooting || inStem, "bar point " + y + ", " + z + " outside the concrete");
                    ends++;
                }
            File.Delete(report);
            Assert.True(ends > 100);
            ElementId footing = new ElementId(801);
            List<Element> hosts = new List<Element>();
            REX.DReinfRetainingWall.Application reader = Create(data, document, "OperationClear", REXMode.SERIAL);
            Assert.Contains("DReinfRetainingWall", reader.GetExtension().Revit.Parameters.GetExtensionsIdFromElement(document.get_Element(ref footing), ref hosts));
        }

        [Fact]
        public void Generate_AgainReplacesTheBarsOfTheFirstRun()
        {
            Document document;
            ExternalCommandData data = Open(out document);
            Execute(data, document);
            int first = Rebars(document).Count;
            Execute(data, document);
            Assert.Equal(first, Rebars(document).Count);
        }

        [Fact]
        public void Draw_SendsTheSectionBarsAndDimensionsToTheDetailingProgram()
        {
            Document document;
            ExternalCommandData data = Open(out document);
            REXEnvironment.AutoRun = true;
            Create(data, document, "RCad", REXMode.Dialog).Show();
            StringWriter drawing = new StringWriter();
            Detailing.Stub.DetailingApplication.Current.Drawing.Write(drawing);
            string text = drawing.ToString();
            Assert.Contains("AcDbPolyline", text);
            Assert.Contains("BAR ", text);
            Assert.Contains("DISTRIBUTION ", text);
            Assert.Contains("AcDbAlignedDimension", text);
            Assert.Empty(Rebars(document));
        }

        [Fact]
        public void Clear_DeletesTheBarsTheRunMade()
        {
            Document document;
            ExternalCommandData data = Open(out document);
            Execute(data, document);
            Assert.NotEmpty(Rebars(document));
            REX.DReinfRetainingWall.Application application = Create(data, document, "OperationClear", REXMode.SERIAL);
            application.Show();
            Assert.Empty(Rebars(document));
            Assert.Equal(REXResultType.ClearPerformed, application.Context2.Extension.Result);
        }

        [Fact]
        public void SaveAndLoad_TheFileGivesBackTheSettings()
        {
            Document document;
            ExternalCommandData data = Open(out document);
            string file = Path.Combine(Path.GetTempPath(), "retaining-wall-" + System.Guid.NewGuid().ToString("N") + ".rtd");
            REX.DReinfRetainingWall.Application first = Create(data, document, null, REXMode.SERIAL);
            first.GetExtension().Setup();
            WallData saved = Data(first);
            saved.MainBars.FrontSpacing = 0.2;
            saved.MainBars.FrontHooked = !saved.MainBars.FrontHooked;
            bool hooked = saved.MainBars.FrontHooked;
            // The bar settings page holds these: saving copies the pages back into the data, so it reloads them first.
            ((RetainingWallRebar.RebarSettingsControl)first.GetExtension().Layout.GetItem("L3").Dialog).LoadSettings();
            Assert.True(first.GetExtension().System.SaveToFile(file));
            REX.DReinfRetainingWall.Application second = Create(data, document, null, REXMode.SERIAL);
            second.GetExtension().Setup();
            Assert.True(second.GetExtension().System.LoadFromFile(file));
            WallData loaded = Data(second);
            Assert.Equal(0.2, loaded.MainBars.FrontSpacing, 3);
            Assert.Equal(hooked, loaded.MainBars.FrontHooked);
            File.Delete(file);
        }

        [Fact]
        public void Create_RefusesASelectionWithoutAFooting()
        {
            Document document;
            ExternalCommandData data = Open(out document);
            ElementId wall = new ElementId(800);
            ElementSet selection = new ElementSet();
            selection.Insert(document.get_Element(ref wall));
            document.Selection.Elements.Clear();
            document.Selection.Elements.Insert(document.get_Element(ref wall));
            REXEnvironment.ExtensionName = "DReinfRetainingWall";
            REXEnvironment.AutoRun = true;
            string message = "";
            new REX.DReinfRetainingWall.DirectRevitAccess().Execute(data, ref message, selection);
            Assert.Empty(Rebars(document));
            Assert.Contains(REXEnvironment.Messages, m => m.Contains("not supported"));
        }

        [Fact]
        public void Draw_WithoutTheDetailingProgramDrawsNothing()
        {
            Document document;
            ExternalCommandData data = Open(out document);
            REXEnvironment.AutoRun = true;
            Detailing.Stub.DetailingApplication before = Detailing.Stub.DetailingApplication.Current;
            string drawn = Drawing(before);
            Create(data, document, "RCad", REXMode.Dialog, REXInterfaceType.Steel, false).Show();
            Assert.Same(before, Detailing.Stub.DetailingApplication.Current);
            Assert.Equal(drawn, Drawing(before));
            Assert.Empty(Rebars(document));
        }

        private static T Find<T>(System.Windows.Forms.Control page, string name) where T : System.Windows.Forms.Control
        {
            return (T)page.Controls.Find(name, true)[0];
        }

        [Fact]
        public void MaterialsPage_EachFaceKeepsItsOwnStarterBarLayout()
        {
            Document document;
            ExternalCommandData data = Open(out document);
            REX.DReinfRetainingWall.Application application = Create(data, document, null, REXMode.SERIAL, REXInterfaceType.Concrete);
            application.GetExtension().Setup();
            WallData wall = Data(application);
            MaterialsPanel page = (MaterialsPanel)application.GetExtension().Layout.GetItem("L4").Dialog;
            wall.StarterBars.IsHooked = true;
            wall.StarterBars.SecondHooked = false;
            page.UpdateGui();
            Assert.True(Find<System.Windows.Forms.RadioButton>(page, "rdoRnfFabricRightL2").Checked);
            Find<System.Windows.Forms.RadioButton>(page, "rdoRnfFabricLeftL2").Checked = true;
            Find<System.Windows.Forms.RadioButton>(page, "rdoRnfFabricRightL1").Checked = true;
            page.UpdateDatabase();
            Assert.False(wall.StarterBars.IsHooked);
            Assert.True(wall.StarterBars.SecondHooked);
        }

        [Fact]
        public void Pages_LoadedAndSavedInTheCadHostKeepTheBarsMaterials()
        {
            // The material combos are filled from the chosen bars on loading, whichever product runs the pages.
            Document document;
            ExternalCommandData data = Open(out document);
            REX.DReinfRetainingWall.Application application = Create(data, document, null, REXMode.SERIAL);
            application.GetExtension().Setup();
            WallData wall = Data(application);
            RetainingWallEditor.ShelfKeyControl shelf = (RetainingWallEditor.ShelfKeyControl)application.GetExtension().Layout.GetItem("L6").Dialog;
            shelf.LoadSettings();
            shelf.SaveSettings();
            Assert.NotEqual("", wall.Flange.FirstBarLabel);
            Assert.Equal(wall.Catalog.GetBarGroup(wall.Flange.FirstBarIndex).GetEnd(0).GetSteel().GetName(), wall.Flange.FirstBarLabel);
        }

        [Fact]
        public void DistributionPage_ASavedBarMissingFromTheDocumentFallsBackToTheFirstBar()
        {
            Document document;
            ExternalCommandData data = Open(out document);
            REX.DReinfRetainingWall.Application application = Create(data, document, null, REXMode.SERIAL);
            application.GetExtension().Setup();
            WallData wall = Data(application);
            wall.DistributionBars.BarName1 = "none";
            wall.DistributionBars.BarIndex1 = wall.Catalog.BarGroupCount() + 5;
            ReinforcementDistribution.ReinforcementDistributionControl page =
                (ReinforcementDistribution.ReinforcementDistributionControl)application.GetExtension().Layout.GetItem("L5").Dialog;
            page.LoadFromDocument();
            Assert.Equal(0, Find<System.Windows.Forms.ComboBox>(page, "cboRnfDistWallLeft").SelectedIndex);
        }

        /// <summary>Generates with the main bars page's layout, its first (and third) bar, bars or bars and fabric (and the front hook), on the model given; gives the CAD host's report.</summary>
        private static string[] GenerateReport(int type, int firstBar, bool fabric, int thirdBar = -1, bool hooked = true, string model = "retaining_wall.xml")
        {
            Document document;
            ExternalCommandData data = Open(out document, model);
            REX.DReinfRetainingWall.Application application = Create(data, document, null, REXMode.SERIAL);
            application.GetExtension().Setup();
            System.Windows.Forms.Control page = application.GetExtension().Layout.GetItem("L3").Dialog;
            Find<System.Windows.Forms.RadioButton>(page, "rdoBar").Checked = !fabric;
            Find<System.Windows.Forms.ComboBox>(page, "cboimgRnfVerType").SelectedIndex = type;
            Find<System.Windows.Forms.ComboBox>(page, "cboRnfVerBar1").SelectedIndex = firstBar;
            if (thirdBar >= 0)
                Find<System.Windows.Forms.ComboBox>(page, "cboRnfVerBar3").SelectedIndex = thirdBar;
            if (!hooked)
                Find<System.Windows.Forms.CheckBox>(page, "chkRnfVerDistBar").Checked = false;
            application.GetExtension().OnSetData();
            application.GetExtension().OnRun();
            string report = Path.GetTempFileName();
            document.WriteReport(report);
            string[] lines = File.ReadAllLines(report);
            File.Delete(report);
            return lines;
        }

        /// <summary>Generates with the main bars page's layout, its first bar and bars or bars and fabric; gives each bar's bends (y z).</summary>
        private static List<List<string>> GenerateWithLayout(int type, int firstBar, bool fabric)
        {
            List<List<string>> bends = new List<List<string>>();
            foreach (string line in GenerateReport(type, firstBar, fabric))
                if (line.StartsWith("Rebar "))
                    bends.Add(new List<string>());
                else if (line.StartsWith("  line "))
                {
                    if (bends[bends.Count - 1].Count == 0)
                        bends[bends.Count - 1].Add(Bend(line.Substring(7)));
                    bends[bends.Count - 1].Add(Bend(line.Substring(line.IndexOf("->") + 3)));
                }
            return bends;
        }

        private static string Bend(string point)
        {
            string[] xyz = point.Substring(1, point.IndexOf(')') - 1).Split(',');
            return xyz[1].Trim() + " " + xyz[2].Trim();
        }

        [Fact]
        public void Generate_TheInnerLayoutsTwoBarsTurnAtTheSameCornerOfTheToe()
        {
            // with a front bar (20 mm) thicker than the back bar (6 mm) the second bar's corner took the two covers the other way round
            List<List<string>> inner = GenerateWithLayout(2, 6, false).FindAll(b => b.Count > 5);
            Assert.Equal(2, inner.Count);
            Assert.Equal(inner[0][inner[0].Count - 2], inner[1][inner[1].Count - 2]);
        }

        [Fact]
        public void Generate_TheInnerLayoutsBarsDoNotTakeTheSizeOfTheFrontBarItLeavesOut()
        {
            // the 20 mm front bar, greyed on the page for this layout, widened the covers of the inner layout's bars
            Assert.Equal(GenerateWithLayout(2, 0, false).FindAll(b => b.Count > 5), GenerateWithLayout(2, 6, false).FindAll(b => b.Count > 5));
        }

        [Fact]
        public void MainBarsPage_AStoredBarAndFabricLayoutLoadsWithItsRadioChecked()
        {
            Document document;
            ExternalCommandData data = Open(out document);
            REX.DReinfRetainingWall.Application application = Create(data, document, null, REXMode.SERIAL);
            application.GetExtension().Setup();
            Data(application).MainBars.UseAlternateLayout = true;
            RetainingWallRebar.RebarSettingsControl page = (RetainingWallRebar.RebarSettingsControl)application.GetExtension().Layout.GetItem("L3").Dialog;
            page.LoadSettings();
            Assert.True(page.BarAndFabricChecked());
        }

        [Fact]
        public void Generate_WithFabricTheSideAndBottomBarsLegsReachTheSameHeight()
        {
            // the bottom bar's leg was half a bar longer than the side bar's
            List<List<string>> bars = GenerateWithLayout(0, 0, true);
            Assert.Equal(bars[0][0].Split(' ')[1], bars[2][0].Split(' ')[1]);
        }

        [Fact]
        public void Generate_TheSecondLayoutsFirstLengthwiseBarIsTurnedAcrossTheBase()
        {
            // the first bar of the second bars-only layout took the base's own direction for its normal
            string[] report = GenerateReport(1, 0, false);
            Assert.Contains("normal (0, 0, 1)", System.Array.Find(report, l => l.StartsWith("  layout: Single")));
        }

        [Fact]
        public void Generate_WithFabricTheSecondLayoutsBottomBarsUnderTheStemLieInOneRow()
        {
            // with a heel bar (20 mm) thicker than the front bar and no front hook, the corner bar took the outer cover from the base
            List<string> bottom = new List<string>();
            foreach (string bar in Lengthwise(GenerateReport(1, 0, true, 6, false), 1))
            {
                string[] yz = bar.Split(' ');
                double y = double.Parse(yz[0], System.Globalization.CultureInfo.InvariantCulture);
                if (System.Math.Abs(y) < 0.15 && double.Parse(yz[1], System.Globalization.CultureInfo.InvariantCulture) < -0.4)
                    bottom.Add(yz[1]);
            }
            Assert.Equal(3, bottom.Count);
            Assert.Single(new HashSet<string>(bottom));
        }

        [Fact]
        public void Generate_WithFabricTheSecondLayoutOnAMirroredSectionLaysItsLengthwiseBarsMirrored()
        {
            // on the uneven sample turned the other way the extra bottom bar lay 12 mm below its row
            string path = Path.Combine(Path.GetTempPath(), "retaining-wall-mirrored-" + System.Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(path, File.ReadAllText(Model("retaining_wall_uneven.xml")).Replace("-2.4 -0.5, 0.6 -0.5, 0.6 0, -2.4 0", "-0.6 -0.5, 2.4 -0.5, 2.4 0, -0.6 0"));
            List<string> mirrored = Lengthwise(GenerateReport(1, 0, true, model: path), -1);
            File.Delete(path);
            Assert.Equal(Lengthwise(GenerateReport(1, 0, true, model: "retaining_wall_uneven.xml"), 1), mirrored);
        }

        /// <summary>The cross-section points (y z) of the bars that run along the wall, y times the sign given, sorted.</summary>
        private static List<string> Lengthwise(string[] report, int sign)
        {
            List<string> bars = new List<string>();
            foreach (string line in report)
            {
                string[] ends = line.StartsWith("  line ") ? line.Substring(7).Split(new[] { " -> " }, System.StringSplitOptions.None) : null;
                if (ends != null && ends[0].Substring(ends[0].IndexOf(',')) == ends[1].Substring(ends[1].IndexOf(',')))
                {
                    string[] yz = Bend(ends[0]).Split(' ');
                    bars.Add((sign * double.Parse(yz[0], System.Globalization.CultureInfo.InvariantCulture)).ToString("0.000", System.Globalization.CultureInfo.InvariantCulture) + " " + yz[1]);
                }
            }
            bars.Sort(System.StringComparer.Ordinal);
            return bars;
        }

        [Fact]
        public void Generate_RefusesAFootingWhoseEndsAreNotParallel()
        {
            // the check took any two lines for parallel, so a heel end sloping in was reinforced
            string path = Path.Combine(Path.GetTempPath(), "retaining-wall-slanted-" + System.Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(path, File.ReadAllText(Model("retaining_wall.xml")).Replace("thickness=\"0.5\" cover=\"10\"/>",
                "thickness=\"0.5\" cover=\"10\"><profile>-1.2 -0.5, 1.2 -0.5, 0.9 0, -1.2 0</profile></contFooting>"));
            Document document;
            ExternalCommandData data = Open(out document, path);
            REXEnvironment.Messages.Clear();
            Execute(data, document);
            File.Delete(path);
            Assert.Empty(Rebars(document));
            Assert.Contains(REXEnvironment.Messages, m => m.Contains("wrong shape"));
        }

        [Fact]
        public void Generate_TheStoredBarIdsAreReadOnceHoweverOftenTheDataLoads()
        {
            // each load of the footing's data added its bar ids to those of the load before
            Document document;
            ExternalCommandData data = Open(out document);
            Execute(data, document);
            ElementId footing = new ElementId(801);
            REX.DReinfRetainingWall.Application reader = Create(data, document, "OperationClear", REXMode.SERIAL);
            Assert.True(reader.GetExtension().Revit.Parameters.LoadFromHost(document.get_Element(ref footing)));
            Assert.True(reader.GetExtension().Revit.Parameters.LoadFromHost(document.get_Element(ref footing)));
            Assert.Equal(Rebars(document).Count, Data(reader).Catalog.NumberCount());
        }

        private static string Drawing(Detailing.Stub.DetailingApplication application)
        {
            if (application == null)
                return "";
            StringWriter drawing = new StringWriter();
            application.Drawing.Write(drawing);
            return drawing.ToString();
        }
    }
}
