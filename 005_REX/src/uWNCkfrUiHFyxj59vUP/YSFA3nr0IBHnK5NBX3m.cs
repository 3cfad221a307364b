using System;
using oc6sT9rkIVxjqRpKMnq;

namespace uWNCkfrUiHFyxj59vUP
{
    /// <summary>
    /// Lays bars out between given positions: zone i runs from layers[i] to layers[i + 1] with
    /// bars at most spacings[i] apart, the first and the last on the zone's ends.
    /// </summary>
    internal class YSFA3nr0IBHnK5NBX3m
    {
        private readonly double[] layers;
        private readonly double[] spacings;

        public YSFA3nr0IBHnK5NBX3m(double[] layers, double[] spacings)
        {
            this.layers = layers;
            this.spacings = spacings;
        }

        /// <summary>
        /// The zones. Example: 0.15 to 9.85 at most 0.2 apart gives 50 bars 0.19796 apart.
        /// </summary>
        public CqKSNGricqOANi93623[] eUYwDhOdl()
        {
            int zones = Math.Max(0, Math.Min(layers.Length - 1, spacings.Length));
            CqKSNGricqOANi93623[] result = new CqKSNGricqOANi93623[zones];
            for (int i = 0; i < zones; i++)
            {
                double length = layers[i + 1] - layers[i];
                CqKSNGricqOANi93623 zone = new CqKSNGricqOANi93623();
                zone.vmAq7Ek5b = layers[i];
                if (length <= 1e-09 || spacings[i] <= 0.0)
                {
                    zone.FuenwNXyK = 1;
                    zone.mJSNfc3rl = 0.0;
                }
                else
                {
                    int gaps = (int)Math.Ceiling(length / spacings[i] - 1e-09);
                    zone.FuenwNXyK = gaps + 1;
                    zone.mJSNfc3rl = length / gaps;
                }
                result[i] = zone;
            }
            return result;
        }
    }
}
