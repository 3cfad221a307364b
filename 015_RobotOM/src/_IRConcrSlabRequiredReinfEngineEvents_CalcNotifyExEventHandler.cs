namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Handler type of one event of the matching event interface; its parameters are those the
    /// sink helper passes on.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IRConcrSlabRequiredReinfEngineEvents_CalcNotifyExEventHandler(int CalcType, string ModelPath, string ModelName, string pPath, int Level, int Progress, string Text, out bool Cancel, out int Time);
}
