/*
 * Public contract between the host framework and an extension: lifecycle hooks for initialization,
 * dialogs, layout, data load and save, running, clearing and closing, plus text, command and event
 * entry points. IREXExtension2 adds a regional-settings notification, IREXExtensionAccess is a
 * separate create, update and destroy surface, and REXCanCloseType is the argument of the second
 * OnCanClose overload.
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
        bool OnCanClose(REXCanCloseType Type);
        void OnClose();
        void OnPreferencesChanged();
        string OnGetText(string Name);
        void OnUpdateDialogs();
        bool OnDataLoad();
        void OnDataLoaded(bool Result);
        bool OnDataSave();
        void OnDataSaved(bool Result);
        /// <summary>
        /// Implemented reports whether the extension handles clearing at all, apart from the
        /// returned success value.
        /// </summary>
        bool OnClear(out bool Implemented);
        bool OnLoadTemplate();
        bool OnSaveTemplate();
        object OnCommand(ref Autodesk.REX.Common.REXCommand CommandStruct);
        object OnEvent(ref Autodesk.REX.Common.REXEvent EventStruct);
    }

    public interface IREXExtension2 : IREXExtension
    {
        void OnRegionalSettingsChanged();
    }

    public interface IREXExtensionAccess
    {
        void Initialize();
        bool Create();
        void Update();
        bool Destroy();
    }

    public enum REXCanCloseType
    {
        Close = 0,
        OK = 1,
        Check = 2,
    }
}
