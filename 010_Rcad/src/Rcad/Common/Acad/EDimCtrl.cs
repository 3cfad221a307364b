/*
 * Numbered from 1, so a zero EDimCtrl is neither NEWLINE nor SPACE.
 */
namespace Rcad.Common.Acad
{
    public enum EDimCtrl
    {
        NEWLINE = 1,
        SPACE = 2,
    }
}
