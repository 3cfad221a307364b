namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RBestCalcParamsDataClass, whose default interface is IRBestCalcParamsData.
    /// </summary>
    [ComImport, Guid("EBA3144F-0EFE-5DC8-BBCE-A92F23B427FC"), CoClass(typeof(RBestCalcParamsDataClass))]
    public interface RBestCalcParamsData : IRBestCalcParamsData
    {
    }
}
