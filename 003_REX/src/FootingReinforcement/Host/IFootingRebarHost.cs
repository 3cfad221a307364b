namespace FootingReinforcement
{
    /// <summary>
    /// The work behind the extension: ExtensionHost makes one in OnCreate (the dialog one, or the
    /// automation one in an API run) and forwards its steps to it.
    /// </summary>
    internal interface IFootingRebarHost
    {
        void OnCreate();

        void OnSetDialogs();

        /// <summary>False when the loaded data does not fit the selected footings.</summary>
        bool OnDataLoaded(bool data_loaded);

        void OnRun();

        bool OnClear();

        void SyncContourWidth();

        FootingKind OnTypeFooting { get; }
    }
}
