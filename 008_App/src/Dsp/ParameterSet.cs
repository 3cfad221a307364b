/*
 * Holds one integer mode and nine double parameters, which can be zeroed, written to and read back
 * from a binary stream, and compared. WriteTo and ReadFrom must list the fields in the same order
 * and with the same types, because the stream carries no names or tags. Each record is an int32
 * followed by nine doubles, 76 bytes in all (4 + 9 × 8). Equality compares Mode exactly and each
 * double within Tolerance.
 */
namespace Dsp
{
    using System;
    using System.IO;

    internal class ParameterSet
    {
        /// <summary>
        /// Two doubles match when they differ by at most this. For example, Gain 0.5 and 0.500008
        /// differ by 8e-6 and match, while 0.5 and 0.50002 differ by 2e-5 and do not.
        /// </summary>
        private const double Tolerance = 1e-5;

        public int Mode;
        public double Gain;
        public double Offset;
        public double Threshold;
        public double Ratio;
        public double Attack;
        public double Release;
        public double Cutoff;
        public double Resonance;
        public double Level;

        /// <summary>
        /// Calls Reset so that every field starts at zero.
        /// </summary>
        public ParameterSet()
        {
            this.Reset();
        }

        public void Reset()
        {
            this.Mode = 0;
            this.Gain = 0.0;
            this.Offset = 0.0;
            this.Threshold = 0.0;
            this.Ratio = 0.0;
            this.Attack = 0.0;
            this.Release = 0.0;
            this.Cutoff = 0.0;
            this.Resonance = 0.0;
            this.Level = 0.0;
        }

        public void OnInitialized()
        {
        }

        /// <summary>
        /// Writes Mode as 4 bytes and then each double as 8 bytes. ReadFrom relies on exactly this
        /// sequence.
        /// </summary>
        public void WriteTo(BinaryWriter writer)
        {
            writer.Write(this.Mode);
            writer.Write(this.Gain);
            writer.Write(this.Offset);
            writer.Write(this.Threshold);
            writer.Write(this.Ratio);
            writer.Write(this.Attack);
            writer.Write(this.Release);
            writer.Write(this.Cutoff);
            writer.Write(this.Resonance);
            writer.Write(this.Level);
        }

        /// <summary>
        /// Reads in the order WriteTo writes. If the stream ends early, BinaryReader throws, and
        /// fields already read keep their new values while the rest keep their old ones.
        /// </summary>
        public void ReadFrom(BinaryReader reader)
        {
            this.Mode = reader.ReadInt32();
            this.Gain = reader.ReadDouble();
            this.Offset = reader.ReadDouble();
            this.Threshold = reader.ReadDouble();
            this.Ratio = reader.ReadDouble();
            this.Attack = reader.ReadDouble();
            this.Release = reader.ReadDouble();
            this.Cutoff = reader.ReadDouble();
            this.Resonance = reader.ReadDouble();
            this.Level = reader.ReadDouble();
        }

        public static bool operator ==(ParameterSet a, ParameterSet b)
        {
            // Exactly one side is null, so a null set and a non-null set are never equal.
            if (ReferenceEquals(a, null) != ReferenceEquals(b, null))
            {
                return false;
            }

            // When both sides are null this block is skipped and the result is true.
            if (!ReferenceEquals(a, null) && !ReferenceEquals(b, null))
            {
                if (a.Mode != b.Mode)
                {
                    return false;
                }

                if (Math.Abs(a.Gain - b.Gain) > Tolerance)
                {
                    return false;
                }

                if (Math.Abs(a.Offset - b.Offset) > Tolerance)
                {
                    return false;
                }

                if (Math.Abs(a.Threshold - b.Threshold) > Tolerance)
                {
                    return false;
                }

                if (Math.Abs(a.Ratio - b.Ratio) > Tolerance)
                {
                    return false;
                }

                if (Math.Abs(a.Attack - b.Attack) > Tolerance)
                {
                    return false;
                }

                if (Math.Abs(a.Release - b.Release) > Tolerance)
                {
                    return false;
                }

                if (Math.Abs(a.Cutoff - b.Cutoff) > Tolerance)
                {
                    return false;
                }

                if (Math.Abs(a.Resonance - b.Resonance) > Tolerance)
                {
                    return false;
                }

                if (Math.Abs(a.Level - b.Level) > Tolerance)
                {
                    return false;
                }
            }

            // Reached when both sides are null or when every field matched.
            return true;
        }

        public static bool operator !=(ParameterSet a, ParameterSet b)
        {
            // Defined through == so the two operators always give opposite answers.
            if (a == b)
            {
                return false;
            }

            return true;
        }
    }
}
