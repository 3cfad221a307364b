namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Handler type of one event of the matching event interface; its parameters are those the
    /// sink helper passes on.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IRobotProjectEvents_OnSaveEventHandler(string ProjectPath, bool isSaveAs);
}
