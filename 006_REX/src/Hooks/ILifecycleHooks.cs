/*
 * Internal interface of six hooks; two return bool, and OnDataLoaded also receives a result.
 */
namespace Hooks
{
    internal interface ILifecycleHooks
    {
        bool OnClear();
        void OnCreate();
        bool OnDataLoaded(bool result);
        void OnRun();
        void OnSetDialogs();
        void Release();
    }
}
