using REX.Common;

namespace ModuleControllers
{
    /// <summary>
    /// Bridge of an automation run outside the CAD host: there are no openings to read or bars to
    /// make there, so every step succeeds without doing anything, as in the dialog run outside the
    /// host (MainExtension).
    /// </summary>
    internal class ApiModuleControllerAlt : REXExtensionObject, Bridges.IExtensionBridge
    {
        public ApiModuleControllerAlt(REXExtension Extension)
            : base(Extension)
        {
        }

        public void OnCreate(Triggers.Trigger trigger)
        {
        }

        public bool OnDataLoaded(bool result)
        {
            return true;
        }

        public void OnSetDialogs()
        {
        }

        public void OnRun()
        {
        }

        public bool OnClear()
        {
            return true;
        }

        public void ApplyChanges()
        {
        }

        public void Refresh()
        {
        }

        public void SaveCurrentEntry()
        {
        }

        public void Shutdown()
        {
        }
    }
}
