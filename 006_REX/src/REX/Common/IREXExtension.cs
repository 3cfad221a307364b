/*
 * Declares the callbacks an extension implements, covering creation, initialization, dialogs and
 * layout, data and template load and save, running, results, commands, events, text lookup and
 * closing. OnCommand and OnEvent take their structures by ref and return object, OnClear returns a
 * bool along with an out flag named Implemented, and OnCanClose has a second overload that takes a
 * close kind.
 */
namespace REX.Common
{
    using Autodesk.REX.Common;
    using System;

    public interface IREXExtension
    {
        bool OnCanClose();
        bool OnCanClose(REXCanCloseType Type);
        bool OnCanRun();
        object OnCommand(ref REXCommand CommandStruct);
        bool OnDataLoad();
        void OnDataLoaded(bool Result);
        bool OnDataSave();
        void OnDataSaved(bool Result);
        object OnEvent(ref REXEvent EventStruct);
        void OnActivateLayout(REXLayoutItem LItem, bool Activate);
        bool OnClear(out bool Implemented);
        void OnClose();
        void OnCreate();
        void OnCreateDialogs();
        void OnCreateLayout();
        void OnErrorSelected(REXErrorsEventArgs e);
        string OnGetText(string Name);
        bool OnInitialize();
        bool OnLoadTemplate();
        void OnPreferencesChanged();
        void OnRun();
        bool OnSaveTemplate();
        void OnSetData();
        void OnSetDialogs();
        void OnShowResults();
        void OnUpdateDialogs();
    }
}
