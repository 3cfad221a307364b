namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Named text variables of the printout page setup; only the members the parts call.
    /// </summary>
    [ComImport, Guid("8D22572F-4508-58C4-897E-9D106E64E995"), TypeLibType((short)4160)]
    public interface RobotVariableMngr
    {
        void SetValue([In, MarshalAs(UnmanagedType.BStr)] string _name, [In, MarshalAs(UnmanagedType.BStr)] string _value);

        [return: MarshalAs(UnmanagedType.BStr)]
        string GetValue([In, MarshalAs(UnmanagedType.BStr)] string _name);
    }
}
