namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("4DF9BE1D-D429-595D-A214-C0D09DC58D63"), TypeLibType((short)4160)]
    public interface IRConcrBeamCalcOptions
    {
    }
}
