namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotResultQueryParamsClass, whose default interface is IRobotResultQueryParams.
    /// </summary>
    [ComImport, Guid("67F19EF2-BD15-4485-BA2C-2ADEDCBCDE1A"), CoClass(typeof(RobotResultQueryParamsClass))]
    public interface RobotResultQueryParams : IRobotResultQueryParams
    {
    }
}
