namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("F2404C68-023A-54CC-9887-022A2FA19641"), TypeLibType((short)4160)]
    public interface RobotEigenvalues
    {
    }
}
