namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("115D8F0A-279A-5D51-AFC1-7904369C1F3F"), CoClass(typeof(RBestCalcParamsDataListClass))]
    public interface RBestCalcParamsDataList : IRBestCalcParamsDataList
    {
    }
}
