namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("EBA3144F-0EFE-5DC8-BBCE-A92F23B427FC"), TypeLibType((short)4160)]
    public interface IRBestCalcParamsData
    {
    }
}
