using System.Collections.Generic;

namespace Drawing.Styles
{
    /// <summary>
    /// The rest of the wall data: the run's choice to store the data without making bars, the
    /// bars found on the hosts before the run, and what the catalog, geometry and flange sections
    /// hold beside their stored fields.
    /// </summary>
    internal partial class WallData
    {
        /// <summary>
        /// Store the data on the hosts but make no bars.
        /// </summary>
        public bool SaveDataOnly = false;

        /// <summary>
        /// Reset before each host is read again.
        /// </summary>
        public int ModifiedFlag = 0;

        public ExistingRebarSet Existing = new ExistingRebarSet();

        /// <summary>
        /// Middle of the wall in the section plane; the flange corners are measured from it.
        /// </summary>
        public PlanPoint Center = new PlanPoint();

        /// <summary>
        /// A bar found on a host, made by another program or by hand.
        /// </summary>
        public class ExistingRebarInfo
        {
            public string Style = "";
            public string ShapeName = "";
            public string BarTypeName = "";
            public double Diameter;
            public double Area;
            public int Quantity;
            public double Spacing;
        }

        public class ExistingRebarSet
        {
            public List<ExistingRebarInfo> Items = new List<ExistingRebarInfo>();
        }

        /// <summary>
        /// A point of the section plane; VectorTo gives the difference to another as a point.
        /// </summary>
        public class PlanPoint
        {
            public double X;
            public double Y;

            public PlanPoint VectorTo(PlanPoint other)
            {
                PlanPoint difference = new PlanPoint();
                difference.X = other.X - X;
                difference.Y = other.Y - Y;
                return difference;
            }

            public double GetLength()
            {
                return System.Math.Sqrt(X * X + Y * Y);
            }
        }

        /// <summary>
        /// An opening through the footing; none unless set.
        /// </summary>
        public class OpeningState
        {
            public bool IsActive = false;
        }

        public partial class ConnectorStyle
        {
            public OpeningState Opening = new OpeningState();
        }

        public partial class FlangeSection
        {
            public PlanPoint Corner = new PlanPoint();
        }

        public partial class BarCatalog
        {
            /// <summary>
            /// Empties the bar, hook and cover lists; the stored bar ids stay.
            /// </summary>
            public void ClearTypes()
            {
                ClearBarGroups();
                ClearHooks();
                ClearCovers();
            }
        }

        /// <summary>
        /// The element fields of the catalog item that the item's own fields leave out.
        /// </summary>
        public partial class WallDataItem
        {
            public double Height = 0;
            public double ElementOffset = 0;
            public string Level = "";
            public List<int> ElementIds = new List<int>();
        }
    }
}
