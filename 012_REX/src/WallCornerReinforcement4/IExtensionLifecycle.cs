namespace WallCornerReinforcement4
{
    /// <summary>
    /// The part of the extension's work that depends on the host program and the run mode: the
    /// extension picks one implementation in OnCreate and forwards its lifecycle calls to it.
    /// </summary>
    internal interface IExtensionLifecycle
    {
        void OnCreate();

        /// <summary>False rejects the data just loaded; the extension then restores the data it had.</summary>
        bool OnDataLoaded(bool dataLoaded);

        void OnSetDialogs();

        void OnRun();

        /// <summary>True when something was cleared.</summary>
        bool OnClear();

        void OnDataBack();
    }
}
