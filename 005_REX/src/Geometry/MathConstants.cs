/*
 * Compile-time double constants: pi, a small tolerance and degree-radian conversion factors.
 */
namespace Geometry
{
    internal static class MathConstants
    {
        public const double Pi = 3.141592653589793;

        public const double Tolerance = 0.00001;

        /// <summary>
        /// Equals Pi / 180, so 180 degrees times this gives Pi.
        /// </summary>
        public const double DegreesToRadians = 0.017453292519943295;

        public const double RadiansToDegrees = 57.29577951308232;
    }
}
