/*
 * Surface is 0, and Shallow, Deep, Bedrock and Core each take one bit (1, 2, 4, 8), so 3 is
 * skipped.
 */
namespace Levels
{
    internal enum Depth
    {
        Surface = 0,
        Shallow = 1,
        Deep = 2,
        Bedrock = 4,
        Core = 8,
    }
}
