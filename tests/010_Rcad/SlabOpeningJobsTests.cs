using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Autodesk.REX.Common;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Parameters;
using REX.API;
using REX.DReinfSlabOpening;
using Xunit;
using SlabOpeningData = SlabOpeningExtension.SlabOpeningData;

namespace Scientific.Tests.SlabOpening
{
    /// <summary>
    /// The slab opening reinforcement jobs, run as the CAD host and the start run them (the framework's automatic run
    /// presses the dialog's OK), on the start's sample model: a 6 x 5 m floor, 200 thick, with a 1.2 x 0.8 m opening.
    /// </summary>
    [Collection("Extension framework")]
    public class SlabOpeningJobsTests
    {
        private const string Sample = "slab_with_opening.xml";

        private static string Model(string name)
        {
            string dir = Path.GetDirectoryName(typeof(SlabOpeningJobsTests).Assembly.Location);
            while (!Directory.Exists(Path.Combine(dir, "stubs", "Host", "models")))
                dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "stubs", "Host", "models", name);
        }

        private static ExternalCommandData Open(string path, out Document document)
        {
            document = Document.Open(path);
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
            REXEnvironment.ExtensionName = "DReinfSlabOpening";
            REXEnvironment.AutoRun = true;
            string message = "";
            return new DirectRevitAccess().Execute(data, ref message, Selection(document));
        }

        /// <summary>The part's Application in the CAD host in the given run context, as the start makes it.</summary>
        private static REX.DReinfSlabOpening.Application Create(ExternalCommandData data, Document document, string runContext)
        {
            REXEnvironment.ExtensionName = "DReinfSlabOpening";
            REXContext context = new REXContext();
            context.Control.Mode = REXMode.SERIAL;
            context.Control.ControlMode = REXControlMode.SERIAL;
            string message = "";
            ElementSet selection = Selection(document);
            new DirectRevitAccess().PresetContext(ref data, ref message, ref selection, ref context);
            if (runContext != null)
                context.Extension.References["REX_RunContext"] = runContext;
            if (runContext == "RCad")
                context.Product.Objects["RCadRoot"] = new Detailing.Stub.DetailingApplication();
            REX.DReinfSlabOpening.Application application = new REX.DReinfSlabOpening.Application();
            Assert.True(new REXEnvironment("2010").LoadEngine(ref context) && application.Create(ref context));
            return application;
        }

        private static SlabOpeningData Data(REX.DReinfSlabOpening.Application application)
        {
            return (SlabOpeningData)application.GetExtension().GetData();
        }

        private static T Find<T>(REX.DReinfSlabOpening.Application application, string page, string name) where T : Control
        {
            return (T)application.GetExtension().Layout.GetItem(page).Dialog.Controls.Find(name, true)[0];
        }

        [Fact]
        public void OpenDialog_ReadsTheOpeningAndTheSlabIntoThePages()
        {
            Document document;
            ExternalCommandData data = Open(Model(Sample), out document);
            REX.DReinfSlabOpening.Application application = Create(data, document, null);
            application.GetExtension().Setup();
            SlabOpeningData slab = Data(application);
            Assert.Equal(TypeShape.Rect, slab.Geometry.SectType);
            Assert.Equal(1.2, slab.Geometry.SectB, 6);
            Assert.Equal(0.8, slab.Geometry.SectH, 6);
            Assert.Equal(0.2, slab.Geometry.SectG, 6);
            Assert.Equal(1, ((SlabOpeningData.ReinforcementListSnapshot)slab.Lists).Code);
            Assert.Equal("Concrete slab 200", ((SlabOpeningData.ReinforcementListSnapshot)slab.Lists).Label);
            Assert.True(slab.Lists.BarCount() > 0);
            Assert.Equal("1.2", Find<Control>(application, "L1", "EB_b").Text);
            Assert.NotNull(application.GetExtension().GetForm());
        }

        [Fact]
        public void Generate_ACoverNamedAsAnotherOfTheDocumentsCoversGetsAName()
        {
            // the new cover took the taken name, and the stored cover the new one
            string path = Path.Combine(Path.GetTempPath(), "slab-opening-covers-" + System.Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(path, File.ReadAllText(Model(Sample)).Replace("<coverType id=\"10\"",
                "<coverType id=\"11\" name=\"REX_Cover_50\" distance=\"0.04\"/>\n  <coverType id=\"12\" name=\"REX_Cover_5\" distance=\"0.04\"/>\n  <coverType id=\"10\""));
            Document document;
            ExternalCommandData data = Open(path, out document);
            File.Delete(path);
            REX.DReinfSlabOpening.Application application = Create(data, document, null);
            application.GetExtension().Setup();
            Find<Control>(application, "L2", "editBox2").Text = "5";
            application.GetExtension().OnSetData();
            application.GetExtension().OnRun();
            List<string> names = new List<string>();
            ElementIterator elements = document.Elements;
            while (elements.MoveNext())
                if (elements.Current is Autodesk.Revit.Symbols.RebarCoverType)
                    names.Add(((Autodesk.Revit.Symbols.RebarCoverType)elements.Current).Name);
            Assert.Equal(4, names.Count);
            Assert.Contains("REX_Cover_5(1)", names);
            Assert.Equal(names.Count, new HashSet<string>(names).Count);
        }

        [Fact]
        public void EditInput_ThePagesWriteCoversCountsAndCornerBarsIntoTheData()
        {
            Document document;
            ExternalCommandData data = Open(Model(Sample), out document);
            REX.DReinfSlabOpening.Application application = Create(data, document, null);
            application.GetExtension().Setup();
            Find<NumericUpDown>(application, "L2", "NofBars1").Value = 4;
            Find<Control>(application, "L2", "editBox2").Text = "5";
            Find<CheckBox>(application, "L4", "checkBox1").Checked = false;
            Find<CheckBox>(application, "L3", "checkBox1").Checked = false;
            application.GetExtension().OnSetData();
            SlabOpeningData slab = Data(application);
            Assert.Equal(4, slab.BarCount);
            Assert.Equal(0.05, slab.SpacingA, 6);
            Assert.False(slab.IsSymmetric);
            Assert.False(slab.IsCircular);
            Assert.Equal(0.2, slab.CoverC, 6);
        }

        [Fact]
        public void Generate_MakesTheBarsAroundTheOpeningAssignsCoversAndStoresTheIds()
        {
            Document document;
            ExternalCommandData data = Open(Model(Sample), out document);
            Assert.Equal(IExternalCommand.Result.Succeeded, Execute(data, document));
            List<Rebar> rebars = Rebars(document);
            // 2 bars by 2 layers on each of 4 sides, 4 stirrup sets and 2 diagonal bars by 2 layers at 4 corners.
            Assert.Equal(36, rebars.Count);
            Assert.All(rebars, r => Assert.Equal(1000, r.Host.Id.Value));
            ElementId floorId = new ElementId(1000);
            Element floor = document.get_Element(ref floorId);
            Assert.Equal(10, floor.get_Parameter(BuiltInParameter.CLEAR_COVER_TOP).AsElementId().Value);

            REX.DReinfSlabOpening.Application reader = Create(data, document, null);
            List<int> stored = Data(reader).Groups[0].Entries[0].Indices;
            Assert.Equal(rebars.ConvertAll(r => r.Id.Value), stored);
        }

        [Fact]
        public void Generate_AgainReplacesTheBarsOfTheFirstRun()
        {
            Document document;
            ExternalCommandData data = Open(Model(Sample), out document);
            Execute(data, document);
            List<int> first = Rebars(document).ConvertAll(r => r.Id.Value);
            Execute(data, document);
            List<Rebar> second = Rebars(document);
            Assert.Equal(first.Count, second.Count);
            Assert.DoesNotContain(second, r => first.Contains(r.Id.Value));
        }

        [Fact]
        public void Draw_InTheDetailingProgramGivesPlanSectionBarsAndTable()
        {
            Document document;
            ExternalCommandData data = Open(Model(Sample), out document);
            REXEnvironment.AutoRun = true;
            REX.DReinfSlabOpening.Application application = Create(data, document, "RCad");
            application.Show();
            StringWriter drawing = new StringWriter();
            Detailing.Stub.DetailingApplication.Current.Drawing.Write(drawing);
            string[] lines = drawing.ToString().Split('\n');
            Assert.Contains(lines, l => l.StartsWith("AcDbPolyline") && l.Contains("(120,0,0) (120,80,0)"));
            // In plan 2 upper bars on each side and 2 diagonal bars at each corner; in section 2 stirrups and 4 bars.
            Assert.Equal(22, System.Array.FindAll(lines, l => l.StartsWith("BAR ")).Length);
            Assert.Contains(lines, l => l.StartsWith("TABLE "));
            Assert.Empty(Rebars(document));
        }

        [Fact]
        public void Clear_DeletesTheBarsTheRunMadeAndTheStoredData()
        {
            Document document;
            ExternalCommandData data = Open(Model(Sample), out document);
            Execute(data, document);
            Assert.NotEmpty(Rebars(document));
            REX.DReinfSlabOpening.Application application = Create(data, document, "OperationClear");
            application.Show();
            Assert.Empty(Rebars(document));
            Assert.Equal(REXResultType.ClearPerformed, application.Context2.Extension.Result);
            ElementId floorId = new ElementId(1000);
            List<Element> related = new List<Element>();
            Assert.DoesNotContain("DReinfSlabOpening", application.GetExtension().Revit.Parameters.GetExtensionsIdFromElement(document.get_Element(ref floorId), ref related));
        }

        [Fact]
        public void SaveAndLoad_TheFileGivesBackTheSettings()
        {
            Document document;
            ExternalCommandData data = Open(Model(Sample), out document);
            string file = Path.Combine(Path.GetTempPath(), "slab-opening-" + System.Guid.NewGuid().ToString("N") + ".rtd");
            REX.DReinfSlabOpening.Application first = Create(data, document, null);
            first.GetExtension().Setup();
            Find<NumericUpDown>(first, "L2", "NofBars2").Value = 5;
            Find<NumericUpDown>(first, "L4", "NofBars").Value = 3;
            Assert.True(first.GetExtension().System.SaveToFile(file));
            REX.DReinfSlabOpening.Application second = Create(data, document, null);
            second.GetExtension().Setup();
            Assert.True(second.GetExtension().System.LoadFromFile(file));
            Assert.Equal(5, Data(second).BarSize);
            Assert.Equal(3, Data(second).GroupBarCount);
            Assert.Equal(5m, Find<NumericUpDown>(second, "L2", "NofBars2").Value);
            File.Delete(file);
        }

        [Fact]
        public void Automation_DescribesComparesAndReinforcesTheOpeningFromATemplate()
        {
            Document document;
            ExternalCommandData data = Open(Model(Sample), out document);
            string template = Path.Combine(Path.GetTempPath(), "slab-opening-" + System.Guid.NewGuid().ToString("N") + ".rtd");
            REX.DReinfSlabOpening.Application editor = Create(data, document, null);
            editor.GetExtension().Setup();
            Find<CheckBox>(editor, "L4", "checkBox1").Checked = false;
            Assert.True(editor.GetExtension().System.SaveToFile(template));

            REX.DReinfSlabOpening.Application application = Create(data, document, REXInterfaceType.Revit.ToString());
            IAutomation automation = ((IExtensionAPI)application.GetExtension().GetAPI()).Automation;
            ElementId openingId = new ElementId(1001), floorId = new ElementId(1000);
            REXElementData opening = automation.GetElementData(document.get_Element(ref openingId));
            Assert.Equal(1.2, ((DataGeometry)opening).SectB, 6);
            Assert.Contains("b = 120", opening.GetShortDescription());
            Assert.Null(automation.GetElementData(document.get_Element(ref floorId)));
            Assert.Equal(0, automation.Compare(opening, automation.GetElementData(document.get_Element(ref openingId))));
            Assert.True(automation.IsValidTemplate(opening, template));
            Assert.Empty(automation.Execute(new List<object> { document.get_Element(ref openingId) }, template, false));
            // The template has no corner bars: the bars along the sides and the stirrups only.
            Assert.Equal(20, Rebars(document).Count);
            File.Delete(template);
        }

        [Fact]
        public void Generate_RefusesASelectionWithoutAnOpening()
        {
            Document document;
            ExternalCommandData data = Open(Model(Sample), out document);
            document.Selection.Elements.Clear();
            ElementId floorId = new ElementId(1000);
            document.Selection.Elements.Insert(document.get_Element(ref floorId));
            REXEnvironment.Messages.Clear();
            Execute(data, document);
            Assert.Empty(Rebars(document));
            Assert.Contains(REXEnvironment.Messages, m => m.Contains("no opening in a floor"));
        }

        [Fact]
        public void Generate_RefusesAnOpeningThatIsNotARectangle()
        {
            string path = Path.Combine(Path.GetTempPath(), "slab-l-opening-" + System.Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(path, File.ReadAllText(Model(Sample)).Replace("2 2, 3.2 2, 3.2 2.8, 2 2.8", "2 2, 3.2 2, 3.2 2.4, 2.6 2.4, 2.6 2.8, 2 2.8"));
            Document document;
            ExternalCommandData data = Open(path, out document);
            REXEnvironment.Messages.Clear();
            Execute(data, document);
            Assert.Empty(Rebars(document));
            Assert.Contains(REXEnvironment.Messages, m => m.Contains("Only rectangular and round openings"));
            File.Delete(path);
        }
    }
}
