namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("48325303-04D3-47F0-B065-68C81192812E"), CoClass(typeof(RobotSWStruct3DGenParamsClass))]
    public interface RobotSWStruct3DGenParams : IRobotSWStruct3DGenParams
    {
    }
}
