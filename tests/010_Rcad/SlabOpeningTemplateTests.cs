using System.Collections.Generic;
using System.IO;
using Autodesk.REX.Common;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using REX.API;
using REX.DReinfSlabOpening;
using Xunit;

namespace Scientific.Tests.SlabOpening
{
    /// <summary>A template edited in the dialog as the start edits it (--script, the framework pressing OK), then applied.</summary>
    [Collection("Extension framework")]
    public class SlabOpeningTemplateTests
    {
        private static REX.DReinfSlabOpening.Application Create(Document document, REXMode mode, string runContext, string template)
        {
            REXEnvironment.ExtensionName = "DReinfSlabOpening";
            ExternalCommandData data = new ExternalCommandData(new Autodesk.Revit.Application(document));
            ElementSet selection = new ElementSet();
            foreach (Element e in document.Selection.Elements)
                selection.Insert(e);
            REXContext context = new REXContext();
            context.Control.Mode = mode;
            context.Control.ControlMode = mode == REXMode.Dialog ? REXControlMode.Form : REXControlMode.SERIAL;
            string message = "";
            new DirectRevitAccess().PresetContext(ref data, ref message, ref selection, ref context);
            context.Extension.References["REX_RunContext"] = runContext;
            if (mode == REXMode.Dialog)
                context.Extension.References["REX_TemplatePath"] = template;
            REX.DReinfSlabOpening.Application application = new REX.DReinfSlabOpening.Application();
            Assert.True(new REXEnvironment("2010").LoadEngine(ref context) && application.Create(ref context));
            return application;
        }

        [Fact]
        public void TemplateLoadedAndSavedInTheDialog_KeepsItsCornerAndMainBars()
        {
            string dir = Path.GetDirectoryName(typeof(SlabOpeningTemplateTests).Assembly.Location);
            while (!Directory.Exists(Path.Combine(dir, "stubs", "Host", "models")))
                dir = Path.GetDirectoryName(dir);
            Document document = Document.Open(Path.Combine(dir, "stubs", "Host", "models", "slab_with_opening.xml"));
            string template = Path.Combine(Path.GetTempPath(), "slab-opening-" + System.Guid.NewGuid().ToString("N") + ".rtd");
            REXEnvironment.AutoRun = true;
            // the first edit writes the template, the second loads it into the dialog and saves it again
            for (int i = 0; i < 2; i++)
                Assert.True(Create(document, REXMode.Dialog, "OperationEditTemplate", template).Show());

            IAutomation automation = ((IExtensionAPI)Create(document, REXMode.SERIAL, REXInterfaceType.Revit.ToString(), null)
                .GetExtension().GetAPI()).Automation;
            ElementId openingId = new ElementId(1001);
            Assert.Empty(automation.Execute(new List<object> { document.get_Element(ref openingId) }, template, false));
            File.Delete(template);
            // the bars along the sides, the stirrups and the 16 diagonal bars at the corners
            List<Rebar> rebars = new List<Rebar>();
            ElementIterator elements = document.Elements;
            while (elements.MoveNext())
                if (elements.Current is Rebar)
                    rebars.Add((Rebar)elements.Current);
            Assert.Equal(36, rebars.Count);
            // the main bars keep their diameter's length past the opening (0.8 m, stopping at its edges, with a 0 diameter)
            string report = template + ".txt";
            document.WriteReport(report);
            Assert.Equal(8, System.Text.RegularExpressions.Regex.Matches(File.ReadAllText(report), @"bar length \(without hooks\): 1\.4\r?\n").Count);
            File.Delete(report);
        }
    }
}
