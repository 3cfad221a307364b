using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.REX.Common;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using REX.API;
using REX.API.Interfaces;
using REX.Common;
using REX.DReinfFootingSpread;
using SpreadFootingRebar;
using Xunit;

namespace Scientific.Tests.FootingSpread
{
    /// <summary>
    /// The spread footing jobs driven as the start drives them: the CAD host command on the sample
    /// model, or the Application in a framework context (detailing program, clear, automation).
    /// </summary>
    [Collection("004")]
    public class FootingSpreadJobsTests : IDisposable
    {
        /// <summary>Each test starts the part under the name the start registers it under (REXEnvironment.ExtensionName).</summary>
        public FootingSpreadJobsTests() { REXEnvironment.ExtensionName = "DReinfFootingSpread"; }

        public void Dispose() { REXEnvironment.ExtensionName = null; }

        internal static string Model()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !Directory.Exists(Path.Combine(dir, "stubs", "Host", "models")))
                dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "stubs", "Host", "models", "footing_spread_with_column.xml");
        }

        internal static Document Open(out ExternalCommandData commandData, out ElementSet selection)
        {
            Document document = Document.Open(Model());
            commandData = new ExternalCommandData(new Autodesk.Revit.Application(document));
            selection = new ElementSet();
            foreach (Element element in document.Selection.Elements)
                selection.Insert(element);
            return document;
        }

        internal static List<Rebar> Rebars(Document document)
        {
            List<Rebar> rebars = new List<Rebar>();
            ElementIterator iterator = document.get_Elements(typeof(Rebar));
            iterator.Reset();
            while (iterator.MoveNext())
                rebars.Add((Rebar)iterator.Current);
            return rebars;
        }

        /// <summary>The Application in a framework context over the document, created but not shown.</summary>
        internal static REX.DReinfFootingSpread.Application Create(ExternalCommandData commandData, ElementSet selection, string runContext, out REXContext context)
        {
            string message = "";
            context = new REXContext();
            context.Control.Mode = REXMode.Dialog;
            context.Control.ControlMode = REXControlMode.Form;
            if (commandData != null)
                new REXDirectRevitAccess().PresetContext(ref commandData, ref message, ref selection, ref context);
            else
            {
                new REXDirectAccess().PresetContext(ref context);
                context.Product.Type = REXInterfaceType.AutoCAD;
                context.Product.Objects["RCadRoot"] = new Detailing.Stub.DetailingApplication();
            }
            if (runContext != null)
                context.Extension.References["REX_RunContext"] = runContext;
            REX.DReinfFootingSpread.Application application = new REX.DReinfFootingSpread.Application();
            Assert.True(new REXEnvironment("2010").LoadEngine(ref context));
            Assert.True(application.Create(ref context));
            return application;
        }

        internal static SpreadFootingData Data(REX.DReinfFootingSpread.Application application)
        {
            return ((FootingSpreadReinforcement.FootingSpreadExtension)application.GetExtension()).ExtensionData();
        }

        [Fact]
        public void OpeningTheDialogReadsTheSelectedFootingAndItsColumn()
        {
            ExternalCommandData commandData;
            ElementSet selection;
            Open(out commandData, out selection);
            REXContext context;
            REX.DReinfFootingSpread.Application application = Create(commandData, selection, null, out context);
            application.GetExtension().Setup();
            DataGeometry geometry = Data(application).FootingGeometry;
            Assert.Equal(TypeFooting.RECTANGLE, geometry.typeFooting);
            Assert.Equal(TypeColumn.RECTANGLE, geometry.typeColumn);
            Assert.Equal(2.0, geometry.L_Bottom, 6);
            Assert.Equal(1.6, geometry.B_Bottom, 6);
            Assert.Equal(0.6, geometry.H, 6);
            Assert.Equal(0.4, geometry.L_Column, 6);
            Assert.True(Data(application).BarCatalog.BarEntryCount() > 0);
            Assert.NotNull(application.GetExtension().Layout.GetItem("L2"));
        }

        [Fact]
        public void RunningTheCommandMakesTheBarsAndStoresTheSettings()
        {
            ExternalCommandData commandData;
            ElementSet selection;
            Document document = Open(out commandData, out selection);
            REXEnvironment.AutoRun = true;
            string message = "";
            IExternalCommand.Result result = new DirectRevitAccess().Execute(commandData, ref message, selection);
            REXEnvironment.AutoRun = false;
            Assert.Equal(IExternalCommand.Result.Succeeded, result);
            List<Rebar> rebars = Rebars(document);
            Element footing = selection.Cast<Element>().First();
            // Two bottom layers, the dowels round the column and one set of stirrups.
            Assert.Equal(11, rebars.Count(r => r.Host == footing));
            Assert.Equal(1, rebars.Count(r => r.RebarShape.RebarStyle == Autodesk.Revit.Structural.Enums.RebarStyle.StirrupTie));
            Assert.Contains(footing.Parameters.Cast<Autodesk.Revit.Parameter>(), p => p.Definition.Name == "Extensions.Id" && p.AsString() == footing.Id.Value.ToString());

            // A second run replaces the bars of the first.
            REXEnvironment.AutoRun = true;
            new DirectRevitAccess().Execute(commandData, ref message, selection);
            REXEnvironment.AutoRun = false;
            Assert.Equal(11, Rebars(document).Count(r => r.Host == footing));
        }

        [Fact]
        public void ClearDeletesTheBarsTheExtensionMade()
        {
            ExternalCommandData commandData;
            ElementSet selection;
            Document document = Open(out commandData, out selection);
            REXEnvironment.AutoRun = true;
            string message = "";
            new DirectRevitAccess().Execute(commandData, ref message, selection);
            REXEnvironment.AutoRun = false;
            Assert.NotEmpty(Rebars(document));
            REXContext context;
            REX.DReinfFootingSpread.Application application = Create(commandData, selection, "OperationClear", out context);
            Assert.True(application.Show());
            Assert.Empty(Rebars(document));
            Assert.Equal(REXResultType.ClearPerformed, context.Extension.Result);
        }

        [Fact]
        public void SettingsSavedToAFileLoadBack()
        {
            ExternalCommandData commandData;
            ElementSet selection;
            Open(out commandData, out selection);
            REXContext context;
            REX.DReinfFootingSpread.Application application = Create(commandData, selection, null, out context);
            application.GetExtension().Setup();
            SpreadFootingData data = Data(application);
            data.Ident.Name = "F1";
            data.Ident.Count = 3;
            string path = Path.Combine(Path.GetTempPath(), "footing_spread_settings.rxd");
            // Saving first writes the pages into the data.
            Assert.True(application.GetExtension().System.SaveToFile(path));
            double spacing = data.TopParams.CoverAlong;
            data.Ident.Name = "";
            data.Ident.Count = 1;
            Assert.True(application.GetExtension().System.LoadFromFile(path));
            data = Data(application);
            Assert.Equal("F1", data.Ident.Name);
            Assert.Equal(3, data.Ident.Count);
            Assert.Equal(spacing, data.TopParams.CoverAlong, 6);
            Assert.Equal(2.0, data.FootingGeometry.L_Bottom, 6);
        }

        [Fact]
        public void TheDetailingProgramGetsTheDesignedDrawing()
        {
            string defaults = Path.Combine(new REXEnvironment("2010").GetUserLocation(), "DReinfFootingSpread_Defaults.rxd");
            File.Delete(defaults);
            REXContext context;
            REX.DReinfFootingSpread.Application application = Create(null, null, "RCad", out context);
            REXEnvironment.AutoRun = true;
            bool shown = application.Show();
            REXEnvironment.AutoRun = false;
            Assert.True(shown);
            string drawing = Path.Combine(Path.GetTempPath(), "footing_spread_drawing.txt");
            Detailing.Stub.DetailingApplication.Current.WriteDrawing(drawing);
            string[] kinds = File.ReadAllLines(drawing).Select(l => l.Split(' ')[0]).ToArray();
            // Main bars, dowels and the stirrup, each with its distribution; the formwork,
            // dimensions and the bar table.
            Assert.True(kinds.Count(k => k == "BAR") >= 5);
            Assert.Contains("DISTRIBUTION", kinds);
            Assert.Contains("AcDbAlignedDimension", kinds);
            Assert.Contains("AcDbPolyline", kinds);
            Assert.Contains("TABLE", kinds);
        }

        [Fact]
        public void AutomationReadsTheFootingAndRunsATemplate()
        {
            ExternalCommandData commandData;
            ElementSet selection;
            Document document = Open(out commandData, out selection);
            Element footing = selection.Cast<Element>().First();
            REXContext context;
            // A run context naming the host product is an API run.
            REX.DReinfFootingSpread.Application application = Create(commandData, selection, REXInterfaceType.Revit.ToString(), out context);
            IExtensionAPI api = (IExtensionAPI)application.GetExtension().GetAPI();
            DataGeometry geometry = (DataGeometry)api.Automation.GetElementData(footing);
            Assert.Equal(2.0, geometry.L_Bottom, 6);
            Assert.Contains("l = ", geometry.GetShortDescription());
            Assert.Equal(0, api.Automation.Compare(geometry, api.Automation.GetElementData(footing)));
            Assert.Empty(api.Automation.Execute(footing, ""));
            Assert.Equal(11, Rebars(document).Count(r => r.Host == footing));
            Assert.Null(api.Automation.GetElementData(document.ProjectInformation));

            ((ISelection)api).Objects = new List<object> { footing };
            application.GetExtension().OnCreate();
            IReinforcementFootingSpread definition = (IReinforcementFootingSpread)api.Reinforcement.Definition;
            Assert.Equal(1.6, definition.Geometry.Width, 6);
            Assert.Equal(REX.API.Reinforcement.FootingSpread.ColumnType.RECTANGULAR, definition.Geometry.ColumnType);
            Assert.NotNull(definition.BottomBars.BarLongitudinal);
        }
    }
}
