namespace ExtensionHost
{
    /// <summary>
    /// Host-specific handling of the extension events
    /// </summary>
    internal interface IExtensionCallbacks
    {
        void OnCreate();
        /// <summary>
        /// Returns false to reject the loaded data; the caller then pops the data stack and calls
        /// OnDataBack.
        /// </summary>
        bool OnDataLoaded(bool result);
        void OnSetDialogs();
        void OnRun();
        /// <summary>
        /// The result becomes the result of OnClear.
        /// </summary>
        bool OnClear();
        void OnDataBack();
    }
}
