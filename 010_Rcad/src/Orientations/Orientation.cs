/*
 * Horizontal at 0, which is the default, or Vertical at 1.
 */
namespace Orientations
{
    internal enum Orientation
    {
        Horizontal = 0,
        Vertical = 1,
    }
}
