/*
 * Lifecycle hooks for an extension bridge, from creation with a Trigger through data load, running
 * and clearing, to saving and shutdown. OnDataLoaded takes a load result and returns a bool of its
 * own.
 */
namespace Bridges
{
    internal interface IExtensionBridge
    {
        void OnCreate(Triggers.Trigger trigger);
        bool OnDataLoaded(bool result);
        void OnSetDialogs();
        void OnRun();
        bool OnClear();
        void ApplyChanges();
        void Refresh();
        void SaveCurrentEntry();
        void Shutdown();
    }
}
