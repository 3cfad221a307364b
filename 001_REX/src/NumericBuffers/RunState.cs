/*
 * Groups sample and weight arrays with their counts, a label, numeric settings and four working
 * buffers into one mutable value type that holds state only.
 */
using msXML = System.Xml;

namespace NumericBuffers
{
    /// <summary>
    /// Assigning this struct copies every field, but the arrays are references, so copies share the
    /// same buffer contents.
    /// </summary>
    internal struct RunState
    {
        public double[] SampleValues;
        public int SampleCount;
        public double[] WeightValues;
        public int WeightCount;
        public string LabelText;
        public double MinimumValue;
        public int IterationLimit;
        public int ChannelIndex;
        public double ScaleFactor;
        public double OffsetValue;
        public double[] ForwardBuffer;
        public double[] BackwardBuffer;
        public double[] GradientBuffer;
        public double[] MomentumBuffer;
        public double LearningRate;
        public double DecayRate;
        public double Tolerance;
        public double Threshold;
        public int StepCount;
    }
}
