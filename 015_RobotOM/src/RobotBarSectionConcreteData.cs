namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotBarSectionConcreteDataClass, whose default interface is IRobotBarSectionConcreteData.
    /// </summary>
    [ComImport, Guid("0D3F8D92-00CE-11D5-B8C3-0050DA76755E"), CoClass(typeof(RobotBarSectionConcreteDataClass))]
    public interface RobotBarSectionConcreteData : IRobotBarSectionConcreteData
    {
    }
}
