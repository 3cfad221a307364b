using REX.DReinfFootingSpread;

namespace ExtensionHandling
{
    /// <summary>
    /// The work behind the extension for one host: the extension picks one handler in OnCreate
    /// and forwards its steps to it.
    /// </summary>
    internal interface IExtension
    {
        void OnCreate();

        /// <summary>
        /// Returns false when the loaded data is refused; the extension then restores the data it
        /// held before and calls OnDataBack.
        /// </summary>
        bool OnDataLoaded(bool isFirstLoad);

        void OnSetDialogs();

        void OnRun();

        bool OnClear();

        void OnDataBack();

        TypeColumn OnTypeColumn { get; }

        TypeFooting OnTypeFooting { get; }
    }
}
