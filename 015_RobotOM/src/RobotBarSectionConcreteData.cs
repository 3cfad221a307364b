namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("0D3F8D92-00CE-11D5-B8C3-0050DA76755E"), CoClass(typeof(RobotBarSectionConcreteDataClass))]
    public interface RobotBarSectionConcreteData : IRobotBarSectionConcreteData
    {
    }
}
