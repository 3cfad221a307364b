/*
 * Public bar kinds numbered 1 to 4, leaving zero undefined.
 */
namespace Rcad.Common.Reinforcement
{
    public enum EBarType
    {
        Bar = 1,
        Stirrup = 2,
        Special = 3,
        Other = 4
    }
}
