using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Autodesk.REX.Common;
using Autodesk.Revit;
using REX.DReinfSlabCorner;
using Xunit;

namespace Scientific.Tests.SlabCorner
{
    /// <summary>The two directions of a corner's top or bottom bars laid as a mat, run as the CAD host runs the part.</summary>
    [Collection("Extension framework")]
    public class SlabCornerLayerTests : IDisposable
    {
        /// <summary>Each test starts the part under the name the start registers it under (REXEnvironment.ExtensionName).</summary>
        public SlabCornerLayerTests() { REXEnvironment.ExtensionName = "DReinfSlabCorner"; }

        public void Dispose() { REXEnvironment.ExtensionName = null; }

        [Fact]
        public void Generate_LaysTheSecondDirectionOneDiameterFurtherIn()
        {
            string dir = Path.GetDirectoryName(typeof(SlabCornerLayerTests).Assembly.Location);
            while (!Directory.Exists(Path.Combine(dir, "stubs", "Host", "models")))
                dir = Path.GetDirectoryName(dir);
            Document document = Document.Open(Path.Combine(dir, "stubs", "Host", "models", "slab_with_corners.xml"));
            ExternalCommandData data = new ExternalCommandData(new Autodesk.Revit.Application(document));
            ElementSet selection = new ElementSet();
            foreach (Element e in document.Selection.Elements)
                selection.Insert(e);
            REXEnvironment.AutoRun = true;
            string message = "";
            Assert.Equal(IExternalCommand.Result.Succeeded, new DirectRevitAccess().Execute(data, ref message, selection));
            string report = Path.GetTempFileName();
            document.WriteReport(report);
            // slab 2.75 to 3.0, cover 30 mm, bars 6 mm: at each face one direction of every corner at the cover,
            // the other one diameter further in
            var levels = File.ReadAllLines(report).Where(l => l.StartsWith("  line "))
                .Select(l => Regex.Match(l, @", ([-\d.]+)\) -> ").Groups[1].Value)
                .GroupBy(z => z).OrderBy(g => g.Key).Select(g => g.Key + ":" + g.Count());
            File.Delete(report);
            Assert.Equal(new[] { "2.783:35", "2.789:35", "2.961:35", "2.967:35" }, levels);
        }
    }
}
