namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("115D8F0A-279A-5D51-AFC1-7904369C1F3F"), TypeLibType((short)4160)]
    public interface IRBestCalcParamsDataList
    {
    }
}
