/*
 * Groups many numeric, boolean and custom-typed values into one mutable value type with no
 * constructor, methods or checks. Every field is public and holds its type's default value until a
 * caller assigns it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using REX.Common;

namespace DataRecords
{
    /// <summary>
    /// Because this is a struct, assigning an instance or passing it by value copies every field,
    /// so changes to a copy don't reach the original.
    /// </summary>
    internal struct LayoutParameters
    {
        public StatusFlags.StatusFlag Status;
        public double Width;
        public double Height;
        public double Depth;
        public Selection.SelectionState StartPoint;
        public int RowCount;
        public int ColumnCount;
        public double LeftMargin;
        public double RightMargin;
        public double TopMargin;
        public double BottomMargin;
        public double LineSpacing;
        public double CellWidth;
        public double CellHeight;
        public double Rotation;
        /// <summary>
        /// PrimaryColor, SecondaryColor and BorderColor all hold a LoadStatuses.LoadStatus value.
        /// </summary>
        public LoadStatuses.LoadStatus PrimaryColor;
        public LoadStatuses.LoadStatus SecondaryColor;
        public Selection.SelectionState EndPoint;
        public int StartIndex;
        public int EndIndex;
        public double Scale;
        public double OffsetX;
        public double OffsetY;
        public double BorderWidth;
        public double BorderHeight;
        public LoadStatuses.LoadStatus BorderColor;
        public DisplayModes.DisplayMode Font;
        public App.Modes.ModeKind Kind;
        public bool IsVisible;
        public int Level;
        public double Padding;
        public double ShadowOffset;
        public double Opacity;
        public int Priority;
        public int Order;
        public double Weight;
        public double Tolerance;
        public ResultStates.ResultState Brush;
        public App.Levels.Level2 Style;
        public bool IsLocked;
        public int Flags;
        public int Tag;
        public int Index;
        public int Count;
        public int Mode;
        public double Angle;
        public double Elevation;
    }
}
