using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.REX.Common;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Structural.Enums;
using REX.API;
using REX.API.Interfaces;
using Xunit;

namespace Scientific.Tests.Column
{
    /// <summary>
    /// The jobs of the column module, started as the CAD host, the detailing program and the
    /// automation API start them (the dialogs pressed automatically; they need a display).
    /// </summary>
    public class ColumnJobsTests
    {
        [Fact]
        public void Dialog_OpensOnTheSelectedColumn_WithItsGeometry()
        {
            Document doc = Document.Open(ColumnHost.Model("column_t.xml"));
            ColumnCore.ColumnExtension ext;
            Assert.Equal(IExternalCommand.Result.Succeeded, ColumnHost.Command(doc, out ext));
            REX.DReinfColumn.DataGeometry section = ext.ColumnData.Section;
            Assert.Equal(4, section.SectType);
            Assert.Equal(0.8, section.Width, 6);
            Assert.Equal(0.6, section.Depth, 6);
            Assert.Equal(0.4, section.UpperHeight, 6);
            Assert.Equal(0.25, section.RightLength, 6);
            Assert.Equal(3.2, section.Height, 6);
            Assert.NotNull(ext.GeometryControl);
            Assert.NotNull(ext.StirrupControl);
            Assert.NotNull(ext.BarsControl);
        }

        [Fact]
        public void Run_CreatesBarsAndStirrupsOnTheColumn_AndKeepsTheirIds()
        {
            Document doc = Document.Open(ColumnHost.Model("column_rect.xml"));
            ColumnCore.ColumnExtension ext;
            ColumnHost.Command(doc, out ext);
            List<Rebar> rebars = ColumnHost.Rebars(doc);
            Assert.All(rebars, r => Assert.Equal(100, r.Host.Id.Value));
            Assert.Equal(4, rebars.Count(r => r.RebarShape.RebarStyle == RebarStyle.Standard));
            Rebar stirrups = rebars.Single(r => r.RebarShape.RebarStyle == RebarStyle.StirrupTie);
            Assert.True(ColumnHost.Count(stirrups) > 1);
            Assert.Equal(rebars.Select(r => r.Id.Value).OrderBy(i => i), Enumerable.Range(0, ext.ColumnData.Items.IndexCount()).Select(i => ext.ColumnData.Items.GetIndexAt(i)).OrderBy(i => i));

            // A second run on the stored data replaces the rebars instead of adding to them.
            ColumnHost.Command(doc, out ext);
            Assert.Equal(5, ColumnHost.Rebars(doc).Count);
        }

        [Fact]
        public void Drawing_InTheDetailingProgram_HasSectionViewBarsDescriptionsAndTable()
        {
            Detailing.Stub.DetailingApplication program = new Detailing.Stub.DetailingApplication();
            REXEnvironment.AutoRun = true;
            REXEnvironment.ExtensionName = "DReinfColumn";
            REXContext context = new REXContext();
            context.Control.Mode = REXMode.NotSilent;
            context.Control.ControlMode = REXControlMode.Form;
            context.Product.Type = REXInterfaceType.ASD;
            context.Product.Objects.Add("RCadRoot", program);
            REX.DReinfColumn.Application app = new REX.DReinfColumn.Application();
            Assert.True(new REXEnvironment("2010").LoadEngine(ref context) && app.Create(ref context));
            app.Show();
            string path = Path.GetTempFileName();
            program.WriteDrawing(path);
            string drawing = File.ReadAllText(path);
            foreach (string kind in new[] { "AcDbPolyline", "BAR ", "type=OT_DISTR_LINE_CONST_ZONE", "type=OT_DISTR_POINT_FREE", "DESCRIPTION ", "AcDbAlignedDimension", "TABLE " })
                Assert.Contains(kind, drawing);
        }

        [Fact]
        public void SaveAndLoad_RoundTripTheData_AndNewerDataIsAskedAbout()
        {
            Document doc = Document.Open(ColumnHost.Model("column_rect.xml"));
            ColumnCore.ColumnExtension ext;
            ColumnHost.Command(doc, out ext);
            string file = Path.GetTempFileName();
            Assert.True(ext.System.SaveToFile(file));

            ColumnCore.ColumnExtension other = (ColumnCore.ColumnExtension)ColumnHost.Create(Document.Open(ColumnHost.Model("column_circle.xml")), "Revit").GetExtension();
            Assert.True(other.System.LoadFromFile(file));
            Assert.True(ext.ColumnData.Parameters == other.ColumnData.Parameters);
            Assert.True(ext.ColumnData.Layout == other.ColumnData.Layout);

            // Data of a newer version stored on the column: the user is asked before it loads.
            typeof(REX.Common.REXExtensionData).GetField("VersionCurrent", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(ext.ColumnData, 99L);
            Element column = doc.Selection.Elements.Cast<Element>().First();
            Assert.True(ext.Revit.Parameters.SaveToHost(column));
            REXEnvironment.Messages.Clear();
            ColumnHost.Command(doc, out ext);
            Assert.Contains(REXEnvironment.Messages, m => m.StartsWith("Message: "));
        }

        [Fact]
        public void Clear_DeletesTheRebarsTheModuleMade()
        {
            Document doc = Document.Open(ColumnHost.Model("column_circle.xml"));
            ColumnCore.ColumnExtension ext;
            ColumnHost.Command(doc, out ext);
            Assert.NotEmpty(ColumnHost.Rebars(doc));
            REX.DReinfColumn.Application app = ColumnHost.Create(doc, "OperationClear");
            app.Show();
            Assert.Empty(ColumnHost.Rebars(doc));
        }

        [Fact]
        public void Automation_ReadsTheElement_ValidatesAndExecutesATemplate()
        {
            Document doc = Document.Open(ColumnHost.Model("column_rect.xml"));
            ColumnCore.ColumnExtension ext;
            ColumnHost.Command(doc, out ext);
            string template = Path.GetTempFileName();
            ext.System.SaveToFile(template);
            foreach (Rebar r in ColumnHost.Rebars(doc))
                doc.Delete(r);
            Element column = doc.Selection.Elements.Cast<Element>().First();

            REX.DReinfColumn.Application app = ColumnHost.Create(doc, "Revit");
            IExtensionAPI api = (IExtensionAPI)app.GetExtension().GetAPI();
            REXElementData data = api.Automation.GetElementData(column);
            Assert.Contains("h = ", data.GetShortDescription());
            Assert.True(api.Automation.IsValidTemplate(data, template));
            Assert.Equal(0, api.Automation.Compare(data, api.Automation.GetElementData(column)));
            Assert.Empty(api.Automation.Execute(column, template));
            Assert.Equal(5, ColumnHost.Rebars(doc).Count);

            IReinforcementColumn definition = (IReinforcementColumn)api.Reinforcement.Definition;
            Assert.Same(((ColumnCore.ColumnExtension)app.GetExtension()).ColumnGeometry, definition.Geometry);
            ((ISelection)api).Objects = new List<object> { column };
            Assert.Single(((ISelection)api).Objects);
        }

        [Fact]
        public void DesignLinkRun_MarksTheData_AndMakesLappedDowelsAndASpiralPerZone()
        {
            // The design link (002) creates the module with the run context "Robot".
            Document doc = Document.Open(ColumnHost.Model("column_circle.xml"));
            ColumnCore.ColumnExtension ext = (ColumnCore.ColumnExtension)ColumnHost.Create(doc, "Robot").GetExtension();
            ext.OnSetDialogs();
            ext.ColumnData.Layout.IsRotated = true;       // spiral instead of stirrups
            ext.ColumnData.Parameters.ConfigMode = 3;     // lapped dowels
            ext.ColumnData.Layout.AnchorMode = 3;         // three zones along the height
            ext.OnRun();
            Assert.True(ext.ColumnData.HasExtendedFlag);
            List<Rebar> rebars = ColumnHost.Rebars(doc);
            Assert.Equal(12, rebars.Count(r => r.RebarShape.RebarStyle == RebarStyle.Standard));
            Assert.Equal(3, rebars.Count(r => r.RebarShape.RebarStyle == RebarStyle.StirrupTie));
        }
    }
}
