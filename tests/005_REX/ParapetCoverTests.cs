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
            string path = Path.Combine(Path.GetTempPath(), "parapet-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(path, File.ReadAllText(ParapetJobsTests.Model("parapet.xml")).Replace("distance=\"0.025\"", "distance=\"" + distance + "\""));
            return Document.Open(path);
        }

        [Fact]
        public void Generate_LaysTheBarsAtTheCoverOfTheParapetsCoverType()
        {
            Document document = Open("0.035");
            REXEnvironment.ExtensionName = "DReinfParapet";
            REXEnvironment.AutoRun = true;
            string message = "";
            Assert.Equal(IExternalCommand.Result.Succeeded, new DirectRevitAccess().Execute(new ExternalCommandData(new Autodesk.Revit.Application(document)), ref message, ParapetJobsTests.Selection(document)));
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
            REX.DReinfParapet.Application application = ParapetJobsTests.Create(new ExternalCommandData(new Autodesk.Revit.Application(document)), document, null);
            application.GetExtension().Setup();
            Control slab = application.GetExtension().GetForm().Controls.Find("editBox01_g2", true).Single();
            Assert.Equal(20.0.ToString("F1"), slab.Text);
        }
    }
}
