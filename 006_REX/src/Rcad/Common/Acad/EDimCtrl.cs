/*
 * Two control values starting at 1, so zero is not a member.
 */
namespace Rcad.Common.Acad
{
    public enum EDimCtrl
    {
        NEWLINE = 1,
        SPACE = 2
    }
}
