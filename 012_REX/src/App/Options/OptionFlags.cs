/*
 * Option values set as powers of two, so each option occupies one bit.
 */
namespace App.Options
{
    internal enum OptionFlags
    {
        None,
        Primary,
        Secondary,
        Tertiary = 4,
        Quaternary = 8,
    }
}
