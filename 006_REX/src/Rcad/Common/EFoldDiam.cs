/*
 * Public two-value enum, with MM as the zero default and NxFi as one.
 */
namespace Rcad.Common
{
    public enum EFoldDiam
    {
        MM = 0,
        NxFi = 1
    }
}
