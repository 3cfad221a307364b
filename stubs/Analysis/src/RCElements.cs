// Stand-in for the analysis program (not the real program): the RC beam, column and spread footing
// components of its RC modules. Each keeps the geometry, concrete, steel and reinforcement the parts
// set and hands them back; the design calculations of the modules are not part of the stand-in.
using System;
using System.Collections.Generic;

namespace AnalysisStub
{
    /// <summary>What every RC component has: its materials and its reinforcement.</summary>
    public abstract class RCElement
    {
        readonly Steel steel = new Steel();
        readonly Concrete concrete = new Concrete();
        readonly ReinforcementData reinforcement = new ReinforcementData();

        /// <summary>The component open in its module; a new RC project's component is active.</summary>
        public bool IsActive { get; internal set; } = true;

        public object Steel { get { return steel; } }

        public object Concrete { get { return concrete; } }

        public object Reinforcement { get { return reinforcement; } }

        /// <summary>True once the module's calculation has been asked for.</summary>
        public bool Calculated { get; private set; }

        /// <summary>
        /// The module's calculation. The design itself is not part of the stand-in: it records the
        /// request and reports success; the reinforcement stays as the parts set it.
        /// </summary>
        public bool Calculate(bool createReinforcement)
        {
            Calculated = true;
            return true;
        }

        protected static NotSupportedException NotSupported()
        {
            return new NotSupportedException("The analysis program stand-in does not run the RC module's calculations.");
        }
    }

    /// <summary>Dimensions stored by kind; a dimension never set reads 0.</summary>
    public class Dimensions<T>
    {
        readonly Dictionary<T, double> values = new Dictionary<T, double>();

        public double Get(T dim)
        {
            double value;
            return values.TryGetValue(dim, out value) ? value : 0;
        }

        public void Set(T dim, double value)
        {
            values[dim] = value;
        }
    }

    #region Beam

    public class BeamComponent : RCElement, bbm.RCBeam
    {
        readonly BeamGeometry geometry = new BeamGeometry();

        public bbm.IRCBeamGeometry Geometry { get { return geometry; } }

        public void RunCalculations(int nMode, string strOutputFile, bool bMakeNote) { throw NotSupported(); }
        public void ImportDDC(string file) { throw NotSupported(); }
        public void ExportDDC(string file) { throw NotSupported(); }
        public void ImportFromStructure() { throw NotSupported(); }
        public void Save() { throw NotSupported(); }
        public bbm.RCBeamPointLoad get_PointLoad(short nNo) { throw NotSupported(); }
        public bbm.RCBeamLinearLoad get_LinearLoad(short nNo) { throw NotSupported(); }
        public void Activate() { throw NotSupported(); }
        public int Verify(bool showErrors) { throw NotSupported(); }
        public bool GenerateSpliceBars() { throw NotSupported(); }
        public int VerifySpan(bool showErrors, short nSpanNo) { throw NotSupported(); }
        public bool CreateFromBars(string selText) { throw NotSupported(); }
    }

    /// <summary>
    /// A continuous beam: spans numbered from 1, and one support between and at the ends of the
    /// spans, shared by the two spans it carries.
    /// </summary>
    public class BeamGeometry : bbm.IRCBeamGeometry
    {
        readonly List<BeamSpan> spans = new List<BeamSpan>();

        public BeamGeometry()
        {
            SpanNumber = 1;
        }

        public bool LeftCantilever { get; set; }

        public bool RightCantilever { get; set; }

        /// <summary>Setting it keeps the first spans and adds or removes spans at the right end.</summary>
        public short SpanNumber
        {
            get { return (short)spans.Count; }
            set
            {
                if (value < 1)
                    throw new ArgumentOutOfRangeException("value", "A beam has at least one span.");
                if (value < spans.Count)
                    spans.RemoveRange(value, spans.Count - value);
                while (spans.Count < value)
                {
                    BeamSupport left = spans.Count > 0 ? (BeamSupport)spans[spans.Count - 1].RightSupport : new BeamSupport();
                    spans.Add(new BeamSpan(left, new BeamSupport()));
                }
            }
        }

        public object get_Span(short nSpanNo)
        {
            return spans[nSpanNo - 1];
        }

        /// <summary>No derived data is kept: every value is read from the spans when asked for.</summary>
        public void UpdateInternalGeometryData()
        {
        }
    }

    public class BeamSpan : bbm.RCBeamSpan
    {
        readonly BeamSegment segment = new BeamSegment();

        public BeamSpan(BeamSupport left, BeamSupport right)
        {
            LeftSupport = left;
            RightSupport = right;
        }

        public double Length { get; set; }

        public bbm.IRCBeamSupport LeftSupport { get; private set; }

        public bbm.IRCBeamSupport RightSupport { get; private set; }

        /// <summary>A span has one segment, with one section along its length.</summary>
        public object get_Segment(short nSegmentNo)
        {
            if (nSegmentNo != 1)
                throw new ArgumentOutOfRangeException("nSegmentNo");
            return segment;
        }
    }

    public class BeamSupport : bbm.IRCBeamSupport
    {
        public double Width { get; set; }

        public bbm.IRCBeamSupportType Type { get; set; } = bbm.IRCBeamSupportType.I_RC_BEAM_SUPP_PINNED;
    }

    public class BeamSegment : bbm.RCBeamSegment
    {
        readonly Dimensions<bbm.IRCBeamSectionDim> dims = new Dimensions<bbm.IRCBeamSectionDim>();

        public bbm.IRCBeamSectionType SectionType { get; set; } = bbm.IRCBeamSectionType.I_RC_BEAM_NG_NP;

        public double get_Dim(bbm.IRCBeamSectionDim dim) { return dims.Get(dim); }

        public void set_Dim(bbm.IRCBeamSectionDim dim, double value) { dims.Set(dim, value); }
    }

    #endregion

    #region Column

    public class ColumnComponent : RCElement, bcl.RCColumn
    {
        readonly ColumnGeometry geometry = new ColumnGeometry();

        public bcl.IRCColumnGeometry Geometry { get { return geometry; } }
    }

    public class ColumnGeometry : bcl.IRCColumnGeometry
    {
        readonly Dimensions<bcl.IRCColumnDimensionType> dims = new Dimensions<bcl.IRCColumnDimensionType>();

        public bcl.IRCColumnSectionType Section { get; set; }

        public double get_Dim(bcl.IRCColumnDimensionType dim) { return dims.Get(dim); }

        public void set_Dim(bcl.IRCColumnDimensionType dim, double value) { dims.Set(dim, value); }
    }

    #endregion

    #region Spread footing

    public class FootComponent : RCElement, bsf.RCFoot
    {
        readonly FootGeometry geometry = new FootGeometry();

        public bsf.IRCFootGeometry Geometry { get { return geometry; } }

        public void RunCalculations(int nMode, string file, bool bMakeNote) { throw NotSupported(); }
        public void ImportDDC(string file) { throw NotSupported(); }
        public void ExportDDC(string file) { throw NotSupported(); }
        public void DisplayDrawing() { throw NotSupported(); }
        public void Save() { throw NotSupported(); }
        public void CreateReinforcement() { throw NotSupported(); }
        public void ImportFromStructure(bool bImportCombinations, double rLongLiveCoeff) { throw NotSupported(); }
        public void GetAccessCode(out int pKey, out string pVal) { throw NotSupported(); }
        public void SetAccessCode(string pass, bool bCalc) { throw NotSupported(); }
        public void Activate() { throw NotSupported(); }
        public int Verify(bool showErrors) { throw NotSupported(); }
        public bool CreateFromNodes(string selText) { throw NotSupported(); }
    }

    public class FootGeometry : bsf.IRCFootGeometry
    {
        readonly Dimensions<bsf.IRCFootDimensionType> dims = new Dimensions<bsf.IRCFootDimensionType>();

        public bsf.IRCFootFoundationType FoundationType { get; set; } = bsf.IRCFootFoundationType.I_RC_FOOT_TYPE_FOOT;

        public bsf.IRCFootShape Shape { get; set; } = bsf.IRCFootShape.I_RC_FOOT_SHAPE_RECT;

        public double get_Dim(bsf.IRCFootDimensionType dim) { return dims.Get(dim); }

        public void set_Dim(bsf.IRCFootDimensionType dim, double value) { dims.Set(dim, value); }
    }

    #endregion
}
