namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("EBA3144F-0EFE-5DC8-BBCE-A92F23B427FC"), CoClass(typeof(RBestCalcParamsDataClass))]
    public interface RBestCalcParamsData : IRBestCalcParamsData
    {
    }
}
