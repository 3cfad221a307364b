namespace oc6sT9rkIVxjqRpKMnq
{
    /// <summary>
    /// Bars laid out in one zone: the position of the first (vmAq7Ek5b), the spacing (mJSNfc3rl)
    /// and the number of bars (FuenwNXyK).
    /// </summary>
    internal class CqKSNGricqOANi93623
    {
        public double vmAq7Ek5b;
        public double mJSNfc3rl;
        public int FuenwNXyK;
    }
}
