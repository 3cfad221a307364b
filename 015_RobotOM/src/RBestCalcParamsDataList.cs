namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RBestCalcParamsDataListClass, whose default interface is IRBestCalcParamsDataList.
    /// </summary>
    [ComImport, Guid("115D8F0A-279A-5D51-AFC1-7904369C1F3F"), CoClass(typeof(RBestCalcParamsDataListClass))]
    public interface RBestCalcParamsDataList : IRBestCalcParamsDataList
    {
    }
}
