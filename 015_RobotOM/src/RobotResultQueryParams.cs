namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("67F19EF2-BD15-4485-BA2C-2ADEDCBCDE1A"), CoClass(typeof(RobotResultQueryParamsClass))]
    public interface RobotResultQueryParams : IRobotResultQueryParams
    {
    }
}
