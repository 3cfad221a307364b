/*
 * Callbacks for an extension, covering initialization, dialog and layout creation, data setting,
 * loading and saving with result callbacks, run and close checks, text lookup by name, and
 * templates. Commands and events pass by ref through OnCommand and OnEvent, which return object.
 * OnClear returns a bool and also sets its out parameter Implemented.
 */
namespace REX.Common
{
    public interface IREXExtension
    {
        bool OnInitialize();
        void OnCreate();
        void OnCreateDialogs();
        void OnCreateLayout();
        void OnSetDialogs();
        void OnSetData();
        void OnShowResults();
        void OnActivateLayout(REXLayoutItem LItem, bool Activate);
        void OnErrorSelected(Autodesk.REX.Common.REXErrorsEventArgs e);
        bool OnCanRun();
        void OnRun();
        bool OnCanClose();
        /// <summary>
        /// This overload adds a REXCanCloseType of Close, OK or Check.
        /// </summary>
        bool OnCanClose(REXCanCloseType Type);
        void OnClose();
        void OnPreferencesChanged();
        string OnGetText(string Name);
        void OnUpdateDialogs();
        bool OnDataLoad();
        void OnDataLoaded(bool Result);
        bool OnDataSave();
        void OnDataSaved(bool Result);
        bool OnClear(out bool Implemented);
        bool OnLoadTemplate();
        bool OnSaveTemplate();
        object OnCommand(ref Autodesk.REX.Common.REXCommand CommandStruct);
        object OnEvent(ref Autodesk.REX.Common.REXEvent EventStruct);
    }
}
