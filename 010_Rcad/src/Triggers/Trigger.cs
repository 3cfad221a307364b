/*
 * Three triggers with Manual at 0 as the default; IExtensionBridge.OnCreate takes one.
 */
namespace Triggers
{
    internal enum Trigger
    {
        Manual = 0,
        Automatic = 1,
        Scheduled = 2,
    }
}
