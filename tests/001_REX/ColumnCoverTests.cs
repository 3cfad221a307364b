using System;
using System.Linq;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Structural.Enums;
using Xunit;

namespace Scientific.Tests.Column
{
    /// <summary>
    /// A round column's bars follow the cover of the column's cover type.
    /// </summary>
    public class ColumnCoverTests
    {
        [Fact]
        public void Run_OnARoundColumn_LaysTheBarsAtItsCover()
        {
            // Diameter 500 at (2, 1), cover type 30 mm: bars of 16 mm inside stirrups of 8 mm.
            Document doc = Document.Open(ColumnHost.Model("column_circle.xml"));
            ColumnCore.ColumnExtension ext;
            ColumnHost.Command(doc, out ext);
            XYZ start = ColumnHost.Rebars(doc).First(r => r.RebarShape.RebarStyle == RebarStyle.Standard).DistributionPath.get_EndPoint(0);
            double radius = Math.Sqrt(Math.Pow(start.X * 0.3048 - 2, 2) + Math.Pow(start.Y * 0.3048 - 1, 2));
            Assert.Equal(0.25 - 0.03 - 0.008 - 0.008, radius, 3);
        }
    }
}
