using System.Collections.Generic;
using Robotics.Motion;

namespace REX.DReinfWallCorner
{
    /// <summary>
    /// The bars of a joint: the groups of horizontal bars, repeated up the walls, and the single
    /// (vertical) bars at the joint. For the plan drawing the groups are also the line bars and the
    /// single bars the point bars (each seen as a dot in plan).
    /// </summary>
    internal class BarPlacementSet
    {
        public List<JointState> Groups = new List<JointState>();

        public List<JointState> SingleBars = new List<JointState>();

        public List<JointState> LineBars = new List<JointState>();

        public List<JointState> PointBars = new List<JointState>();
    }

    /// <summary>
    /// A bar shape repeated along a direction: the shape is the state's bar path, the direction
    /// (unit, the normal of the set) its values, and the runs of equally spaced copies its spacings.
    /// </summary>
    internal class BarGroupInfo : JointState
    {
        public List<SpacingGroup> Spacings = new List<SpacingGroup>();
    }

    /// <summary>One bar kind of a run: the CAD host's bar and hook types and the values the catalog compares.</summary>
    internal struct BarDbRecord
    {
        public double Diameter;
        public double BendDiameter;
        public double HookBendDiameter;
        public string Material;
        /// <summary>Hook angles in whole degrees.</summary>
        public int StartAngle;
        public int EndAngle;
        public object BarType;
        public object StartHook;
        public object EndHook;
    }

    /// <summary>The bar kinds of a run; a bar path names its kind by the index in Records.</summary>
    internal class BarCatalog
    {
        public BarDbRecord[] Records;
    }
}
