/*
 * Two values, with MM at 0 as the default and NxFi at 1.
 */
namespace Rcad.Common
{
    public enum EFoldDiam
    {
        MM = 0,
        NxFi = 1,
    }
}
