/*
 * Shared numeric constants: pi, a 1E-05 epsilon, and the factors that convert degrees and radians.
 */
namespace Mathematics
{
    internal static class MathConstants
    {
        public const double Pi = System.Math.PI;
        public const double Epsilon = 1E-05;
        public const double DegreesToRadians = System.Math.PI / 180;
        public const double RadiansToDegrees = 180 / System.Math.PI;
    }
}
