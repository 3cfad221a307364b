using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Autodesk.REX.Common;
using Autodesk.Revit;
using Xunit;

namespace Scientific.Tests
{
    /// <summary>
    /// Each part's drawing in the detailing program, started as the start starts it in the run context RCad: every
    /// bar is drawn with its own diameter (in the drawing's centimetres) and resolved to that catalogue bar.
    /// </summary>
    [Collection("Extension framework")]
    public class DrawnDiameterTests
    {
        private const string Bar12 = "RBCR_PAR_DIAMETER=1.2 RBCR_PAR_DIAMETER_REAL=1.2";
        private const string Bar16 = "RBCR_PAR_DIAMETER=1.6 RBCR_PAR_DIAMETER_REAL=1.6";

        /// <summary>A sample model of the start whose only bar type is a 12 mm bar.</summary>
        private static Document Model12(string sample)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs", "Host", "models")))
                dir = Path.GetDirectoryName(dir);
            XDocument model = XDocument.Load(Path.Combine(dir, "stubs", "Host", "models", sample));
            model.Root.AddFirst(new XElement("barType", new XAttribute("id", 9000), new XAttribute("name", "12"), new XAttribute("diameter", 0.012)));
            string path = Path.Combine(Path.GetTempPath(), "diameter_" + sample);
            model.Save(path);
            return Document.Open(path);
        }

        /// <summary>The framework context of the run context RCad, over the document's selection when there is one, for the
        /// application's part under the name the start registers it under (its assembly's name without "REX.").</summary>
        private static REXContext Context(Document document, REXInterfaceType product, Detailing.Stub.DetailingApplication program, IREXApplication2 application)
        {
            REXContext context = new REXContext();
            context.Extension.Name = application.GetType().Assembly.GetName().Name.Substring(4);
            context.Control.Mode = REXMode.Dialog;
            context.Control.ControlMode = REXControlMode.Form;
            if (document != null)
            {
                ExternalCommandData data = new ExternalCommandData(new Autodesk.Revit.Application(document));
                ElementSet selection = new ElementSet();
                foreach (Element e in document.Selection.Elements)
                    selection.Insert(e);
                string message = "";
                new REX.Common.REXDirectRevitAccess().PresetContext(ref data, ref message, ref selection, ref context);
            }
            else
            {
                new REX.Common.REXDirectAccess().PresetContext(ref context);
                context.Product.Type = product;
            }
            context.Extension.References["REX_RunContext"] = "RCad";
            context.Product.Objects["RCadRoot"] = program;
            Assert.True(new REXEnvironment("2010").LoadEngine(ref context));
            return context;
        }

        /// <summary>Every bar the run draws (its line in the drawing).</summary>
        private static string[] Draw(IREXApplication2 application, Document document, REXInterfaceType product = REXInterfaceType.AutoCAD)
        {
            Detailing.Stub.DetailingApplication program = new Detailing.Stub.DetailingApplication();
            REXContext context = Context(document, product, program, application);
            REXEnvironment.AutoRun = true;
            Assert.True(application.Create(ref context) && application.Show());
            StringWriter drawing = new StringWriter();
            program.Drawing.Write(drawing);
            string[] bars = drawing.ToString().Split('\n').Where(l => l.StartsWith("BAR ")).ToArray();
            Assert.NotEmpty(bars);
            return bars;
        }

        /// <summary>The extension's data written to the file a run leaves for the next (the user's last choice).</summary>
        private static void Save(REX.Common.REXExtension extension, string path)
        {
            BinaryWriter writer = new BinaryWriter(File.Create(path));
            Assert.True(extension.GetData().Save(ref writer, REX.Common.REXExtensionData.DataMode.ModeFile));
            writer.Close();
        }

        [Fact]
        public void Column001_TheMainBarsOfTheLastRunAreDrawnWithTheirDiameter()
        {
            string last = Path.Combine(new REXEnvironment("2010").GetUserLocation(), "DReinfColumn_LastSettings.rxd");
            File.Delete(last);
            try
            {
                REX.DReinfColumn.Application setup = new REX.DReinfColumn.Application();
                REXContext context = Context(null, REXInterfaceType.ASD, new Detailing.Stub.DetailingApplication(), setup);
                Assert.True(setup.Create(ref context));
                setup.GetExtension().Setup();
                ColumnCore.ColumnExtension column = (ColumnCore.ColumnExtension)setup.GetExtension();
                column.ColumnData.Parameters.MainElementName = "16";
                Save(column, last);
                Assert.Contains(Draw(new REX.DReinfColumn.Application(), null, REXInterfaceType.ASD), bar => bar.Contains(Bar16));
            }
            finally
            {
                File.Delete(last);
            }
        }

        [Fact]
        public void FootingSpread004_TheTopBarsOfTheLastRunAreDrawnWithTheirDiameter()
        {
            string defaults = Path.Combine(new REXEnvironment("2010").GetUserLocation(), "DReinfFootingSpread_Defaults.rxd");
            File.Delete(defaults);
            try
            {
                REX.DReinfFootingSpread.Application setup = new REX.DReinfFootingSpread.Application();
                REXContext context = Context(null, REXInterfaceType.AutoCAD, new Detailing.Stub.DetailingApplication(), setup);
                Assert.True(setup.Create(ref context));
                setup.GetExtension().Setup();
                ((FootingSpreadReinforcement.FootingSpreadExtension)setup.GetExtension()).ExtensionData().TopParams.InstanceName = "16";
                Save(setup.GetExtension(), defaults);
                Assert.Contains(Draw(new REX.DReinfFootingSpread.Application(), null), bar => bar.Contains(Bar16));
            }
            finally
            {
                File.Delete(defaults);
            }
        }

        [Fact]
        public void Parapet005_BarsAreDrawnWithTheirDiameter()
        {
            Assert.All(Draw(new REX.DReinfParapet.Application(), Model12("parapet.xml")), bar => Assert.Contains(Bar12, bar));
        }

        [Fact]
        public void Pile006_BarsAreDrawnWithTheirDiameter()
        {
            Assert.All(Draw(new REX.DReinfPile.Application(), Model12("pile.xml")), bar => Assert.Contains(Bar12, bar));
        }

        /// <summary>With a single stirrup, the point marks of its opposite leg too.</summary>
        [Fact]
        public void PileCap007_BarsAreDrawnWithTheirDiameter()
        {
            Assert.All(Draw(new REX.DReinfPileCap.Application(), Model12("pilecap_with_piles.xml")), bar => Assert.Contains(Bar12, bar));
        }

        [Fact]
        public void RetainingWall008_BarsAreDrawnWithTheirDiameter()
        {
            Assert.All(Draw(new REX.DReinfRetainingWall.Application(), Model12("retaining_wall.xml")), bar => Assert.Contains(Bar12, bar));
        }

        [Fact]
        public void SlabOpening010_BarsAreDrawnWithTheirDiameter()
        {
            Assert.All(Draw(new REX.DReinfSlabOpening.Application(), Model12("slab_with_opening.xml")), bar => Assert.Contains(Bar12, bar));
        }

        /// <summary>The steel class is the bar type's material.</summary>
        [Fact]
        public void Wall011_BarsAreDrawnWithTheirDiameterAndSteel()
        {
            Assert.All(Draw(new REX.DReinfWall.Application(), Model12("wall.xml")), bar => Assert.Contains("RBCR_PAR_CLASS=\"Rebar steel\" " + Bar12, bar));
        }
    }
}
