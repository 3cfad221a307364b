using System;
using BarGroups;
using RebarBending.Shapes;
using RebarColumn2;
using ReinforcementResults;
using REX.Common.Geometry;
using SectionModels;

namespace RebarColumn
{
    /// <summary>
    /// Lays the reinforcement of a column section out from the data the way the drawing path
    /// does (SectionBuilder), with bar groups taken from the CAD host's types: group 0 main bars,
    /// 1 lap bars, 2 stirrups. Lengths in metres; L and T outlines start at their lower left
    /// corner.
    /// </summary>
    internal static class SectionLayout
    {
        public static ReinforcementParameters Build(RebarColumnData data, BarGroup main, BarGroup lap, BarGroup stirrup, out SectionProfile profile)
        {
            REX.DReinfColumn.DataGeometry g = data.Section;
            profile = new SectionProfile();
            profile.SectionType = (REXSectionType)g.SectType;
            profile.IsClosed = true;
            profile.StartParameter = g.Height;
            profile.Slope = g.H_beam;
            profile.Depth = g.H_slab;
            profile.Tolerance = g.BottomLevel;
            switch (g.SectType)
            {
                case 7:
                    double[] circle = new double[3 * 36];
                    for (int i = 0; i < 36; i++)
                    {
                        double a = -i * Math.PI / 18.0;
                        circle[3 * i] = g.Radius * Math.Cos(a);
                        circle[3 * i + 1] = g.Radius * Math.Sin(a);
                    }
                    profile.ControlPoints = circle;
                    profile.EndParameter = g.Radius;
                    profile.Weights = new double[3];
                    profile.Indices = new int[] { (int)data.Parameters.MinSpacing };
                    break;
                case 3:
                    profile.ControlPoints = new double[] { 0, 0, 0, 0, g.Depth, 0, g.LeftLength, g.Depth, 0, g.LeftLength, g.Depth - g.UpperHeight, 0, g.Width, g.Depth - g.UpperHeight, 0, g.Width, 0, 0 };
                    profile.Offsets = new double[] { g.Depth, g.LeftLength, g.UpperHeight, g.Width - g.LeftLength, g.Depth - g.UpperHeight, g.Width };
                    profile.Indices = SideCounts(data);
                    break;
                case 4:
                    profile.ControlPoints = new double[] { 0, g.Depth, 0, g.Width, g.Depth, 0, g.Width, g.UpperHeight, 0, g.Width - g.RightLength, g.UpperHeight, 0, g.Width - g.RightLength, 0, 0, g.LeftLength, 0, 0, g.LeftLength, g.UpperHeight, 0, 0, g.UpperHeight, 0 };
                    profile.Offsets = new double[] { g.Depth - g.UpperHeight, g.RightLength, g.UpperHeight, g.Width - g.LeftLength - g.RightLength, g.UpperHeight, g.LeftLength, g.Depth - g.UpperHeight, g.Width };
                    profile.Indices = SideCounts(data);
                    break;
                default:
                    double w = 0.5 * g.Width;
                    double h = 0.5 * g.Depth;
                    profile.ControlPoints = new double[] { -w, h, 0, w, h, 0, w, -h, 0, -w, -h, 0 };
                    profile.Indices = SideCounts(data);
                    break;
            }

            ShapeEntry groups = new ShapeEntry();
            groups.Index = 3;
            groups.Points = new BarGroup[] { main, lap, stirrup };
            profile.SegmentCount = 0;
            profile.LayerIndex = 1;
            profile.StirrupIndex = 2;
            profile.Material = (MaterialModels.ClearanceRule)data.Parameters.ConfigMode;
            profile.Area = data.Parameters.MinLength * (profile.Material == MaterialModels.ClearanceRule.SecondaryBar ? lap.Diameter : main.Diameter);
            profile.Perimeter = data.Parameters.TopOffset;
            profile.MinX = data.Parameters.BarOffset;
            profile.MinY = data.Parameters.LinkDepth;

            RebarColumnData.LayoutParams layout = data.Layout;
            profile.Placement = (PlacementModels.ArrangementKind)layout.PositionMode;
            profile.Links = Links(g.SectType, profile.Placement);
            profile.Scale = layout.ClearDistance;
            profile.Rotation = layout.EdgeOffset;
            profile.Orientation = (RevitElementModes.ElementMode)layout.AnchorMode;
            profile.Thickness = layout.LinkSpacing;
            profile.Radius = layout.LinkGap;
            profile.Angle = layout.Offset;
            profile.IsVisible = layout.ShowLabels;
            profile.IsHidden = layout.IsRotated;

            SectionGeometry.SectionBuilder builder = new SectionGeometry.SectionBuilder();
            return builder.BuildSection(ref profile, groups);
        }

        /// <summary>
        /// Bars on the four sides, at least two (the corners) on each.
        /// </summary>
        private static int[] SideCounts(RebarColumnData data)
        {
            int n = Math.Max((int)data.Parameters.MinMainDiameter, 2);
            int m = Math.Max((int)data.Parameters.MinLinkDiameter, 2);
            return new int[] { n, m, n, m };
        }

        /// <summary>
        /// The sides (1-based) the stirrups of a rectangle link or start at, as in the drawing path.
        /// </summary>
        private static int[] Links(int sectType, PlacementModels.ArrangementKind placement)
        {
            switch (sectType)
            {
                case 7: return new int[] { 8, 6 };
                case 3: return new int[] { 1, 5 };
                case 4: return new int[] { 2, 8 };
            }
            switch (placement)
            {
                case PlacementModels.ArrangementKind.Secondary: return new int[] { 3, 1 };
                case PlacementModels.ArrangementKind.Tertiary: return new int[] { 4, 2 };
                case PlacementModels.ArrangementKind.Quaternary: return new int[] { 1, 3 };
                default: return new int[] { 3, 1 };
            }
        }
    }
}
