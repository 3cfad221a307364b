namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotSWStruct3DGenParamsClass, whose default interface is IRobotSWStruct3DGenParams.
    /// </summary>
    [ComImport, Guid("48325303-04D3-47F0-B065-68C81192812E"), CoClass(typeof(RobotSWStruct3DGenParamsClass))]
    public interface RobotSWStruct3DGenParams : IRobotSWStruct3DGenParams
    {
    }
}
