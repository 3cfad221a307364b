using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.REX.Common;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using REX.DReinfParapet;
using Xunit;

namespace Scientific.Tests.Parapet
{
    /// <summary>
    /// The parapet's own cover type and the units of the geometry page, on the parapet sample model (a wall 0.2 m
    /// wide on a roof slab 0.2 m thick).
    /// </summary>
    [Collection("Extension framework")]
    public class ParapetCoverTests
    {
        /// <summary>The sample model, its cover type's distance replaced.</summary>
        private static Document Open(string distance)
        {
            string dir = Path.GetDirectoryName(new Uri(typeof(ParapetCoverTests).Assembly.CodeBase).LocalPath);
            while (!Directory.Exists(Path.Combine(dir, "stubs", "Host", "models")))
                dir = Path.GetDirectoryName(dir);
            string path = Path.Combine(Path.GetTempPath(), "parapet-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(path, File.ReadAllText(Path.Combine(dir, "stubs", "Host", "models", "parapet.xml")).Replace("distance=\"0.025\"", "distance=\"" + distance + "\""));
            return Document.Open(path);
        }

        private static ElementSet Selection(Document document)
        {
            ElementSet set = new ElementSet();
            foreach (Element e in document.Selection.Elements)
                set.Insert(e);
            return set;
        }

        [Fact]
        public void Generate_LaysTheBarsAtTheCoverOfTheParapetsCoverType()
        {
            Document document = Open("0.035");
            REXEnvironment.ExtensionName = "DReinfParapet";
            REXEnvironment.AutoRun = true;
            string message = "";
            Assert.Equal(IExternalCommand.Result.Succeeded, new DirectRevitAccess().Execute(new ExternalCommandData(new Autodesk.Revit.Application(document)), ref message, Selection(document)));
            // The longitudinal bars start at the cover from the parapet's end (x = 0).
            ElementIterator elements = document.Elements;
            double first = double.MaxValue;
            while (elements.MoveNext())
                if (elements.Current is Rebar)
                    first = Math.Min(first, ((Rebar)elements.Current).DistributionPath.get_EndPoint(0).X * 0.3048);
            Assert.Equal(0.035, first, 3);
        }

        [Fact]
        public void OpenDialog_ShowsTheSlabThicknessInCentimetres()
        {
            Document document = Open("0.025");
            ExternalCommandData data = new ExternalCommandData(new Autodesk.Revit.Application(document));
            REXEnvironment.ExtensionName = "DReinfParapet";
            REXContext context = new REXContext();
            context.Control.Mode = REXMode.SERIAL;
            context.Control.ControlMode = REXControlMode.SERIAL;
            string message = "";
            ElementSet selection = Selection(document);
            new DirectRevitAccess().PresetContext(ref data, ref message, ref selection, ref context);
            REX.DReinfParapet.Application application = new REX.DReinfParapet.Application();
            Assert.True(new REXEnvironment("2010").LoadEngine(ref context) && application.Create(ref context));
            application.GetExtension().Setup();
            Control slab = application.GetExtension().GetForm().Controls.Find("editBox01_g2", true).Single();
            Assert.Equal(20.0.ToString("F1"), slab.Text);
        }
    }
}
