using FootingReinforcement;
using SectionDesign;
using Telemetry;
using Xunit;

namespace Scientific.Tests.FootingSpread
{
    /// <summary>
    /// Rules the jobs rest on: how many bars the section designer lays out, and which bar
    /// problems stop the run.
    /// </summary>
    public class FootingSpreadRulesTests
    {
        private static DesignResult Design(bool topLayer, DowelLayoutKind layout)
        {
            GeometryData geometry = new GeometryData();
            geometry.Footing_Type = ExtrusionKind.Stepped;
            geometry.Column_Type = GeometryShape.Rectangular;
            geometry.var_L = geometry.var_C = geometry.K = true;
            geometry.c_F = new double[] { -1.2, -0.8, 0, -1.2, 0.8, 0, 1.2, 0.8, 0, 1.2, -0.8, 0 };
            geometry.c_C = new double[] { -0.5, -0.4, 0.8, -0.5, 0.4, 0.8, 0.5, 0.4, 0.8, 0.5, -0.4, 0.8 };
            geometry.c_K = new double[] { -0.3, -0.2, 0.8, -0.3, 0.2, 0.8, 0.3, 0.2, 0.8, 0.3, -0.2, 0.8 };
            geometry.H = 0.6;
            SteelData steel = new SteelData();
            steel.array = new SingleReinforceData[6];
            for (int i = 0; i < steel.array.Length; i++)
            {
                steel.array[i].Diameter = 0.012;
                steel.array[i].Steel = "B500B";
            }
            Sample bars = new Sample { Variance = 0.05, Total = 0.05, Ratio = 0.2, Maximum = 0.05, Minimum = 0.2, Level = 1, Version = 0, Capacity = 1, IsActive = topLayer, Threshold = 0.05, Mean = 0.05, Scale = 0.2, Offset = 0.05, Weight = 0.2, Count = 1, Index = 2, Rank = 3 };
            DowelData dowels = new DowelData { FullLength = true, Layout = layout, EdgeDistance = 0.04, Length = 0.5, AnchorLength = 0.2, BarNumber = 4, LayerCount = 3, BarCount = 4 };
            StirrupData stirrups = new StirrupData { Closed = true, Edge = 0.03, Spacing = 0.15, BarNumber = 5 };
            return new SectionDesigner(geometry, steel, bars, dowels, stirrups).Calculate();
        }

        [Fact]
        public void TheTopLayerAddsTwoMainBarsAndTheDowelsFollowTheLayout()
        {
            DesignResult bottomOnly = Design(false, DowelLayoutKind.HookedInward);
            Assert.Equal(2, bottomOnly.MainBarCount);
            // Corners are shared by the two sides: (3 + 4 - 2) * 2 dowels, one bar each.
            Assert.Equal(10, bottomOnly.DowelCount);
            Assert.Equal(3, bottomOnly.Dowels[0].Points.Length / 3);
            Assert.NotNull(bottomOnly.Stirrup);

            DesignResult both = Design(true, DowelLayoutKind.UShaped);
            Assert.Equal(4, both.MainBarCount);
            // A U-shaped loop joins two positions.
            Assert.Equal(5, both.DowelCount);
            Assert.Equal(4, both.Dowels[0].Points.Length / 3);
        }

        [Fact]
        public void OnlyHookAndShapeProblemsStopTheRun()
        {
            FootingSpreadReinforcement.FootingSpreadExtension extension = new FootingSpreadReinforcement.FootingSpreadExtension(new REX.DReinfFootingSpread.Application());
            string text;
            Assert.True(extension.TryGetValidationText(new ExtensionRecord(ValidationCode.UnsupportedHookType, ""), out text));
            Assert.True(extension.TryGetValidationText(new ExtensionRecord(ValidationCode.InvalidShapeType, ""), out text));
            Assert.False(extension.TryGetValidationText(new ExtensionRecord(ValidationCode.GeometryCheckFailed, "F1"), out text));
            Assert.EndsWith("F1", text);
        }
    }
}
