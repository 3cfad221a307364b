namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotViewBarMapsClass, whose default interface is IRobotViewBarMaps.
    /// </summary>
    [ComImport, Guid("A4A350A4-7A70-11D4-B851-0050DA76755E"), CoClass(typeof(RobotViewBarMapsClass))]
    public interface RobotViewBarMaps : IRobotViewBarMaps
    {
    }
}
