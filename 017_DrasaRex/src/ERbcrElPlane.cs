/*
 * Plane choices run from 0 to 2. EP_XY is zero and so the default, and EP_MAX equals 3.
 */
namespace DrasaRex
{
    public enum ERbcrElPlane
    {
        EP_XY = 0,
        EP_XZ = 1,
        EP_YZ = 2,
        EP_MAX = 3,
    }
}
