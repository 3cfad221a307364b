using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.REX.Common;
using Autodesk.REX.Controls.CREXEditbox;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using REX.Common.Engine.Controls;
using REX.DReinfSlabCorner;
using REX.DReinfSlabCorner.Main;
using Xunit;
using CornerExtension = SlabCornerAddIn.ReinfExtension;

namespace Scientific.Tests.SlabCorner
{
    /// <summary>
    /// The slab corner reinforcement jobs, run as the CAD host and the start run them (the framework's automatic run
    /// presses the dialog's OK, which runs and closes it), on the start's sample model: an L-shaped floor 250 thick
    /// with five corners that take the reinforcement (the re-entrant one does not).
    /// </summary>
    [Collection("Extension framework")]
    public class SlabCornerJobsTests : IDisposable
    {
        /// <summary>Each test starts the part under the name the start registers it under (REXEnvironment.ExtensionName).</summary>
        public SlabCornerJobsTests() { REXEnvironment.ExtensionName = "DReinfSlabCorner"; }

        public void Dispose() { REXEnvironment.ExtensionName = null; }

        private const string Sample = "slab_with_corners.xml";

        private static string Model(string name)
        {
            string dir = Path.GetDirectoryName(typeof(SlabCornerJobsTests).Assembly.Location);
            while (!Directory.Exists(Path.Combine(dir, "stubs", "Host", "models")))
                dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "stubs", "Host", "models", name);
        }

        private static ExternalCommandData Open(string name, out Document document)
        {
            document = Document.Open(Model(name));
            return new ExternalCommandData(new Autodesk.Revit.Application(document));
        }

        private static ElementSet Selection(Document document, int id = 0)
        {
            ElementSet set = new ElementSet();
            if (id > 0)
            {
                ElementId elementId = new ElementId(id);
                set.Insert(document.get_Element(ref elementId));
            }
            else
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
            REXEnvironment.AutoRun = true;
            string message = "";
            return new DirectRevitAccess().Execute(data, ref message, Selection(document));
        }

        /// <summary>The part's Application on the selected floor in the given run context, its dialog built (not shown).</summary>
        private static REX.DReinfSlabCorner.Application Create(ExternalCommandData data, Document document, string runContext = null, int floor = 0)
        {
            REXEnvironment.AutoRun = true;
            REXContext context = new REXContext();
            context.Control.Mode = REXMode.Dialog;
            context.Control.ControlMode = REXControlMode.Form;
            string message = "";
            ElementSet selection = Selection(document, floor);
            new DirectRevitAccess().PresetContext(ref data, ref message, ref selection, ref context);
            if (runContext != null)
                context.Extension.References["REX_RunContext"] = runContext;
            REX.DReinfSlabCorner.Application application = new REX.DReinfSlabCorner.Application();
            Assert.True(new REXEnvironment("2010").LoadEngine(ref context) && application.Create(ref context));
            if (runContext == null)
                application.GetExtension().Setup();
            return application;
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        [Fact]
        public void OpenDialog_ShowsTheOutlineWithItsNumberedCorners()
        {
            Document document;
            ExternalCommandData data = Open(Sample, out document);
            CornerExtension extension = (CornerExtension)Create(data, document).GetExtension();
            REXDrawingControl2D viewer = extension.GetDrawingControl();
            DrawPolygon outline = (DrawPolygon)viewer.GetLayer("InterContour").ElementList.Single();
            Assert.Equal(6, outline.PointTab.Count);
            List<string> numbers = viewer.GetLayer("Nodes").ElementList.OfType<DrawStaticDescription>().Select(d => d._Text).ToList();
            Assert.Equal(new[] { "1", "2", "3", "4", "5" }, numbers);
            // the re-entrant corner (4, 4) is not one of them
            Assert.DoesNotContain(extension.SlabGeom.GetCorners(), n => n.Coords.X == 4 && n.Coords.Y == 4);
            Assert.Equal(5, extension.GetSlabData().Corners.Count);
        }

        [Fact]
        public void PickCorner_InTheViewerAndEditItsTopAndBottomBars()
        {
            Document document;
            ExternalCommandData data = Open(Sample, out document);
            CornerExtension extension = (CornerExtension)Create(data, document).GetExtension();
            extension.Layout.SelectLayout("L2");
            // a click inside corner 3's (8, 4) bars picks it
            REXDrawingControl2D viewer = extension.GetDrawingControl();
            XYint point = Field<DrawSettings>(viewer, "settings").GetScreenCoord(new XYdbl(7.5, 3.5));
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(viewer, new object[] { new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0) });
            Data slab = extension.GetSlabData();
            Assert.Equal(2, slab.ActCorner);
            Assert.Equal(3, (int)Field<NumericUpDown>(extension.UpReinfControl, "numCorner").Value);

            Field<EditBox>(extension.UpReinfControl, "eB_Lx").SetValue(1.5);
            Field<CheckBox>(extension.DownReinfControl, "checkBox1").Checked = false;
            Assert.Equal(1.5, slab.Corners[2].Reinf1Up.Lx, 6);
            Assert.False(slab.Corners[2].Reinf2Down.IsReinf);
            Assert.Equal(1.0, slab.Corners[0].Reinf1Up.Lx, 6);
            Assert.True(slab.Corners[0].Reinf2Down.IsReinf);
        }

        [Fact]
        public void ToggleReinforcement_OffAndOnAgainKeepsTheCornersValues()
        {
            Document document;
            ExternalCommandData data = Open(Sample, out document);
            CornerExtension extension = (CornerExtension)Create(data, document).GetExtension();
            foreach (object page in new object[] { extension.UpReinfControl, extension.DownReinfControl })
            {
                Field<CheckBox>(page, "checkBox1").Checked = false;
                Field<CheckBox>(page, "checkBox1").Checked = true;
                Assert.Equal(0, Field<ComboBox>(page, "comboBoxMat").SelectedIndex);
            }
            Data.DataCorner corner = extension.GetSlabData().Corners[0];
            Assert.True(corner.Reinf1Up.IsReinf && corner.Reinf2Down.IsReinf);
            Assert.Equal(0.03, corner.Reinf1Up.EdgeC, 6);
            Assert.Equal(0.03, corner.Reinf2Down.EdgeC, 6);
        }

        [Fact]
        public void Generate_PlacesTheCornerBarsInTheFloorAndKeepsTheirIdsOnIt()
        {
            Document document;
            ExternalCommandData data = Open(Sample, out document);
            Assert.Equal(IExternalCommand.Result.Succeeded, Execute(data, document));
            List<Rebar> rebars = Rebars(document);
            // five corners, top and bottom, two directions of seven bars 0.15 apart over 1 m
            Assert.Equal(140, rebars.Count);
            Assert.All(rebars, r => Assert.Equal(900, r.Host.Id.Value));
            CornerExtension reader = (CornerExtension)Create(data, document, "OperationClear").GetExtension();
            ElementId floor = new ElementId(900);
            Assert.True(reader.Revit.Parameters.LoadFromHost(document.get_Element(ref floor)));
            Assert.Equal(rebars.Select(r => r.Id.Value).OrderBy(i => i), reader.GetSlabData().RebarToDeleteIDs.OrderBy(i => i));
        }

        [Fact]
        public void GenerateAgain_ReplacesTheBarsOfTheFirstRun()
        {
            Document document;
            ExternalCommandData data = Open(Sample, out document);
            Execute(data, document);
            List<int> first = Rebars(document).Select(r => r.Id.Value).ToList();
            Execute(data, document);
            List<Rebar> second = Rebars(document);
            Assert.Equal(first.Count, second.Count);
            Assert.DoesNotContain(second, r => first.Contains(r.Id.Value));
        }

        [Fact]
        public void Clear_DeletesTheBarsTheRunMade()
        {
            Document document;
            ExternalCommandData data = Open(Sample, out document);
            Execute(data, document);
            Assert.NotEmpty(Rebars(document));
            REX.DReinfSlabCorner.Application application = Create(data, document, "OperationClear");
            application.Show();
            Assert.Empty(Rebars(document));
            Assert.Equal(REXResultType.ClearPerformed, application.Context2.Extension.Result);
        }

        [Fact]
        public void SaveAndLoad_TheFileGivesBackTheCornersSettings_OnlyForTheSameCorners()
        {
            Document document;
            ExternalCommandData data = Open(Sample, out document);
            string file = Path.Combine(Path.GetTempPath(), "slab-corner-" + Guid.NewGuid().ToString("N") + ".rtd");
            CornerExtension first = (CornerExtension)Create(data, document).GetExtension();
            first.GetSlabData().Corners[3].Reinf2Down.Sx = 0.2;
            first.GetSlabData().Corners[4].Reinf1Up.RfnArr = RnfArr.Lines;
            Assert.True(first.System.SaveToFile(file));

            CornerExtension second = (CornerExtension)Create(data, document).GetExtension();
            Assert.Equal(0.15, second.GetSlabData().Corners[3].Reinf2Down.Sx, 6);
            Assert.True(second.System.LoadFromFile(file));
            Assert.Equal(0.2, second.GetSlabData().Corners[3].Reinf2Down.Sx, 6);
            Assert.Equal(RnfArr.Lines, second.GetSlabData().Corners[4].Reinf1Up.RfnArr);

            // another slab's corners do not take it
            Document other;
            ExternalCommandData otherData = Open("slab_with_opening.xml", out other);
            CornerExtension third = (CornerExtension)Create(otherData, other, null, 1000).GetExtension();
            Assert.False(third.System.LoadFromFile(file));
            Assert.Equal(0.15, third.GetSlabData().Corners[3].Reinf2Down.Sx, 6);
            File.Delete(file);
        }

        [Fact]
        public void ViewSelection_ListsTheCornersAndChecksThemAll()
        {
            Document document;
            ExternalCommandData data = Open(Sample, out document);
            CornerExtension extension = (CornerExtension)Create(data, document).GetExtension();
            using (ViewSelectionDialog.ViewSelectionForm form = new ViewSelectionDialog.ViewSelectionForm(extension))
            {
                form.Show();
                CheckedListBox list = Field<CheckedListBox>(form, "checkedList_Views");
                Assert.Equal(4, list.Items.Count);
                Field<Button>(form, "button_CheckAll").PerformClick();
                Assert.Equal(4, list.CheckedItems.Count);
                Field<Button>(form, "button_CheckNone").PerformClick();
                Assert.Empty(list.CheckedItems);
            }
        }
    }
}
