// Stand-in for the analysis program (not the real program): steel and concrete of an RC component
// and its reinforcement, the bars the parts add and read back. Bar lengths and weights are worked
// out from the bar's own data; the program's bar shape library is not part of the stand-in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using butl;

namespace AnalysisStub
{
    /// <summary>
    /// The reinforcing steel: a small grade table (plain and ribbed), the grade chosen for each
    /// steel type, and the bar diameters available for each steel type.
    /// </summary>
    public class Steel : RCSteel
    {
        class Grade
        {
            public IRCSteelSurface Surface;
            public string Name;
            public double Strength;
        }

        static readonly Grade[] Grades =
        {
            new Grade { Surface = IRCSteelSurface.I_RCSS_PLAIN, Name = "RL 215", Strength = 215e6 },
            new Grade { Surface = IRCSteelSurface.I_RCSS_PLAIN, Name = "RL 235", Strength = 235e6 },
            new Grade { Surface = IRCSteelSurface.I_RCSS_RIBBED, Name = "HA 400", Strength = 400e6 },
            new Grade { Surface = IRCSteelSurface.I_RCSS_RIBBED, Name = "HA 500", Strength = 500e6 },
        };

        /// <summary>Standard bar diameters (m).</summary>
        static readonly double[] StandardDiameters = { 0.006, 0.008, 0.010, 0.012, 0.014, 0.016, 0.020, 0.025, 0.032, 0.040 };

        readonly Dictionary<IRCSteelType, string> names = new Dictionary<IRCSteelType, string>();
        readonly Dictionary<IRCSteelType, double> strengths = new Dictionary<IRCSteelType, double>();
        readonly Dictionary<IRCSteelType, BarDiameters> diameters = new Dictionary<IRCSteelType, BarDiameters>();

        public Steel()
        {
            set_SelectedName(IRCSteelType.I_RCST_LONGITUDINAL, "HA 500");
            set_SelectedName(IRCSteelType.I_RCST_TRANSVERSAL, "HA 400");
        }

        public RCSteelNames get_AvailableNames(IRCSteelSurface surface)
        {
            return new SteelNames(Grades.Where(g => g.Surface == surface).Select(g => g.Name));
        }

        public RCSteelStrengths get_AvailableStrengths(IRCSteelSurface surface)
        {
            return new SteelStrengths(Grades.Where(g => g.Surface == surface).Select(g => g.Strength));
        }

        /// <summary>The diameters of one steel type; adding to the list adds to the steel.</summary>
        public RCBarDiameters get_BarDiameters(IRCSteelType type)
        {
            BarDiameters list;
            if (!diameters.TryGetValue(type, out list))
                diameters[type] = list = new BarDiameters(StandardDiameters);
            return list;
        }

        public double get_CharacteristicStrength(IRCSteelType type)
        {
            double value;
            return strengths.TryGetValue(type, out value) ? value : 0;
        }

        public void set_CharacteristicStrength(IRCSteelType type, double value)
        {
            strengths[type] = value;
        }

        /// <summary>Chooses a grade by name; a grade of the table also sets its strength.</summary>
        public void set_SelectedName(IRCSteelType type, string name)
        {
            names[type] = name;
            Grade grade = Array.Find(Grades, g => string.Equals(g.Name, name, StringComparison.OrdinalIgnoreCase));
            if (grade != null)
                strengths[type] = grade.Strength;
        }

        /// <summary>The grade chosen for a steel type ("" when none).</summary>
        public string SelectedName(IRCSteelType type)
        {
            string name;
            return names.TryGetValue(type, out name) ? name : "";
        }
    }

    public class SteelNames : RCSteelNames
    {
        readonly List<string> names;

        public SteelNames(IEnumerable<string> names) { this.names = new List<string>(names); }

        public int Count { get { return names.Count; } }

        public IEnumerator GetEnumerator() { return names.GetEnumerator(); }
    }

    public class SteelStrengths : RCSteelStrengths
    {
        readonly List<double> strengths;

        public SteelStrengths(IEnumerable<double> strengths) { this.strengths = new List<double>(strengths); }

        public int Count { get { return strengths.Count; } }

        public IEnumerator GetEnumerator() { return strengths.GetEnumerator(); }
    }

    /// <summary>Bar diameters (m), ascending and without repeats.</summary>
    public class BarDiameters : RCBarDiameters
    {
        readonly SortedSet<double> diameters;

        public BarDiameters(IEnumerable<double> diameters) { this.diameters = new SortedSet<double>(diameters); }

        public void Add(double diameter) { diameters.Add(diameter); }

        public IEnumerator GetEnumerator() { return diameters.GetEnumerator(); }
    }

    public class Concrete : RCConcrete
    {
        /// <summary>Characteristic strength (Pa); C25/30 until set.</summary>
        public double CharacteristicStrength { get; set; } = 25e6;
    }

    /// <summary>The reinforcement of a component: its bars, and the frozen and refresh-lock states.</summary>
    public class ReinforcementData : RCReinforcement
    {
        readonly BarCollection bars = new BarCollection();

        public RCReinforcingBars Bars { get { return bars; } }

        /// <summary>True when the reinforcement is frozen (kept as it is by the module's calculations).</summary>
        public bool Frozen { get; private set; }

        public bool RefreshLocked { get; private set; }

        public void RemoveAll() { bars.Clear(); }

        public void Freeze(bool freeze) { Frozen = freeze; }

        /// <summary>Locks or unlocks the refresh of the module's views; returns the previous state.</summary>
        public bool LockRefresh(bool lockRefresh)
        {
            bool previous = RefreshLocked;
            RefreshLocked = lockRefresh;
            return previous;
        }
    }

    /// <summary>The bars, numbered from 1 to Count.</summary>
    public class BarCollection : RCReinforcingBars
    {
        readonly List<Bar> bars = new List<Bar>();

        public int Count { get { return bars.Count; } }

        public RCReinforcingBar this[int idx] { get { return bars[idx - 1]; } }

        public RCReinforcingBar Add(short shapeCode, IRCBarType type, IRCBarSubType subType, double diameter, object secondaryValue)
        {
            Bar bar = new Bar(shapeCode, type, subType, diameter);
            bars.Add(bar);
            return bar;
        }

        /// <summary>
        /// Adds a bar by shape name (a numeric name is the shape code). After the name come either
        /// the bar type, sub type and diameter, or the diameter, grade, lap and bend diameter.
        /// </summary>
        public RCReinforcingBar Add2(string shapeName, object p1, object p2, object p3, object p4)
        {
            short shapeCode;
            short.TryParse(shapeName, out shapeCode);
            Bar bar = p1 is IRCBarType
                ? new Bar(shapeCode, (IRCBarType)p1, (IRCBarSubType)p2, Convert.ToDouble(p3))
                : new Bar(shapeCode, IRCBarType.asIRCBar, IRCBarSubType.asBarTypeNo0, Convert.ToDouble(p1));
            bars.Add(bar);
            return bar;
        }

        internal void Clear() { bars.Clear(); }
    }

    /// <summary>
    /// One bar. Its shape is given by its attributes (A, B, C... the straight lengths of the shape)
    /// or by explicit segments; the length is their sum and the weight that of a steel bar (7850
    /// kg/m3) of that length and diameter.
    /// </summary>
    public class Bar : RCReinforcingBar
    {
        const double SteelDensity = 7850;

        readonly Dictionary<string, double> attributes = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
        readonly BarShape shape;
        readonly Vector position = new Vector(0, 0, 0);
        readonly Vector directionX = new Vector(1, 0, 0);
        readonly Vector directionY = new Vector(0, 1, 0);
        readonly Vector directionZ = new Vector(0, 0, 1);
        object editor;

        public Bar(short shapeCode, IRCBarType type, IRCBarSubType subType, double diameter)
        {
            ShapeCode = shapeCode;
            Type = type;
            SubType = subType;
            Diameter = diameter;
            shape = new BarShape(attributes);
        }

        public short ShapeCode { get; private set; }

        public IRCBarType Type { get; private set; }

        public IRCBarSubType SubType { get; private set; }

        public double Diameter { get; private set; }

        public IRCSteelType SteelType { get; set; } = IRCSteelType.I_RCST_LONGITUDINAL;

        public short Span { get; set; }

        public double Weight { get { return Math.PI * Diameter * Diameter / 4 * shape.Length * SteelDensity; } }

        public IRCBarShape Shape { get { return shape; } }

        public IRCVector Position { get { return position; } }

        public IRCVector DirectionX { get { return directionX; } }

        public IRCVector DirectionY { get { return directionY; } }

        public IRCVector DirectionZ { get { return directionZ; } }

        /// <summary>Sets the X and Y directions; Z follows as X × Y.</summary>
        public void SetDirections(double xx, double xy, double xz, double yx, double yy, double yz)
        {
            directionX.Set(xx, xy, xz);
            directionY.Set(yx, yy, yz);
            directionZ.Set(xy * yz - xz * yy, xz * yx - xx * yz, xx * yy - xy * yx);
        }

        /// <summary>Value of a shape attribute; 0 for one the bar does not have.</summary>
        public double GetAttribute(string name)
        {
            double value;
            return attributes.TryGetValue(name, out value) ? value : 0;
        }

        public void SetAttribute(string name, double value)
        {
            attributes[name] = value;
        }

        /// <summary>The shape editor object handed in by SetROBarEditor (null when none was).</summary>
        public object GetROBarEditor(bool readOnly) { return editor; }

        public void SetROBarEditor(object editor) { this.editor = editor; }
    }

    public class Vector : IRCVector
    {
        public Vector(double x, double y, double z) { Set(x, y, z); }

        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }

        internal void Set(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }

    /// <summary>The shape of a bar; its length is the sum of its segments, or of its attributes when no segment has a length.</summary>
    public class BarShape : IRCBarShape
    {
        readonly Dictionary<string, double> attributes;
        readonly BarSegments segments = new BarSegments();

        public BarShape(Dictionary<string, double> attributes) { this.attributes = attributes; }

        public IRCBarSegments Segments { get { return segments; } }

        public double Length
        {
            get
            {
                double length = segments.TotalLength;
                if (length == 0)
                    foreach (double value in attributes.Values)
                        length += value;
                return length;
            }
        }
    }

    /// <summary>Segments numbered from 1; addressing the next number adds a segment.</summary>
    public class BarSegments : IRCBarSegments
    {
        readonly List<BarSegment> segments = new List<BarSegment>();

        public int Count { get { return segments.Count; } }

        public IRCBarSegment this[int idx]
        {
            get
            {
                while (segments.Count < idx)
                    segments.Add(new BarSegment());
                return segments[idx - 1];
            }
        }

        internal double TotalLength
        {
            get
            {
                double length = 0;
                foreach (BarSegment segment in segments)
                    length += segment.Length;
                return length;
            }
        }
    }

    public class BarSegment : IRCBarSegment
    {
        public double Length { get; set; }

        public double Angle { get; set; }

        public double Diameter { get; set; }
    }
}
