/*
 * Holds the Preset enum; Unset is 0, so an uninitialized Preset reads as Unset.
 */
namespace Configuration
{
    internal static class Defaults
    {
        public enum Preset
        {
            Unset = 0,
            Standard = 1,
            Custom = 2,
        }
    }
}
