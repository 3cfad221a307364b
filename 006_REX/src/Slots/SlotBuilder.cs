using System;
using App.Layout;

namespace Slots
{
    /// <summary>
    /// Builds a drawing slot from a bar path. A closed path drops its last point from the bar
    /// points (the drawing closes the loop itself); the part of the outline beyond the closed loop
    /// is the lap splice, in bar diameters.
    /// </summary>
    internal class SlotBuilder
    {
        private Slot slot;

        public SlotBuilder(double[] coordinates, int pointCount, bool isOpen, double diameter, string grade, double cover, double bendDiameter, double hookBendDiameter, int startHookAngle, int endHookAngle, int barIndex)
        {
            slot.Points = coordinates;
            slot.PointCount = pointCount;
            slot.IsOpen = isOpen;
            slot.Diameter = diameter;
            slot.Grade = grade;
            slot.Cover = cover;
            slot.BendDiameter = bendDiameter;
            slot.HookBendDiameter = hookBendDiameter;
            slot.StartHookAngle = startHookAngle;
            slot.EndHookAngle = endHookAngle;
            slot.BarIndex = barIndex;
        }

        public Slot Build()
        {
            int count = slot.IsOpen || slot.PointCount < 3 ? slot.PointCount : slot.PointCount - 1;
            slot.BarPoints = new double[count * 3];
            Array.Copy(slot.Points, slot.BarPoints, count * 3);
            if (!slot.IsOpen && slot.Diameter > 0)
            {
                double outline = Length(slot.Points, slot.PointCount, false);
                double loop = Length(slot.BarPoints, count, true);
                slot.LapSplice = Math.Max(0.0, outline - loop) / slot.Diameter;
            }
            return slot;
        }

        private static double Length(double[] p, int count, bool closed)
        {
            double length = 0.0;
            int segments = closed ? count : count - 1;
            for (int i = 0; i < segments; i++)
            {
                int j = (i + 1) % count;
                double dx = p[3 * j] - p[3 * i], dy = p[3 * j + 1] - p[3 * i + 1], dz = p[3 * j + 2] - p[3 * i + 2];
                length += Math.Sqrt(dx * dx + dy * dy + dz * dz);
            }
            return length;
        }
    }
}
