using System.IO;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Geometry;
using Xunit;

namespace Scientific.Tests.Start
{
    /// <summary>Automation reads the element twice in one run (described, then reinforced): the second read finds it where the first did.</summary>
    [Collection("Extension framework")]
    public class ElementTransformTests
    {
        [Theory]
        [InlineData("006", "pile_off_origin.xml", 9.7, 10.3, 5.7, 6.3, -13.0, -1.0)]
        [InlineData("007", "pilecap_off_origin.xml", 8.8, 11.2, 4.8, 7.2, -0.9, 0.0)]
        public void Automation_PlacesTheBarsInsideAnElementAwayFromTheOrigin(string part, string model, double x0, double x1, double y0, double y1, double z0, double z1)
        {
            string output = Start.Out();
            Assert.Equal(0, Start.Run(part, "--model", Start.Model(model), "--context", "Automation", "--out", output));
            ElementIterator elements = Document.Open(Path.Combine(output, model)).Elements;
            int ends = 0;
            while (elements.MoveNext())
                for (int end = 0; elements.Current is Rebar && end < 2; end++, ends++)
                {
                    XYZ p = ((Rebar)elements.Current).DistributionPath.get_EndPoint(end);
                    Assert.InRange(p.X * 0.3048, x0, x1);
                    Assert.InRange(p.Y * 0.3048, y0, y1);
                    Assert.InRange(p.Z * 0.3048, z0, z1);
                }
            Assert.NotEqual(0, ends);
        }
    }
}
