using System;

namespace Constants
{
    /// <summary>
    /// The class contains of mathematical constants used in the style
    /// </summary>
    internal static class MathConstants
    {
        /// <summary>
        /// Constant for π(PI)
        /// </summary>
        public const double Pi = Math.PI;

        /// <summary>
        /// Constant for small double
        /// </summary>
        public const double Epsilon = 1.0e-05;

        /// <summary>
        /// Constant for calculations in <b>deg</b>
        /// </summary>
        public const double DegreesToRadians = Pi / 180.0;

        /// <summary>
        /// Constant for calculations in <b>rad</b>
        /// </summary>
        public const double RadiansToDegrees = 180 / Pi;
    }
}
