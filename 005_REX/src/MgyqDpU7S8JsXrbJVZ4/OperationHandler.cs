namespace MgyqDpU7S8JsXrbJVZ4
{
    /// <summary>
    /// The work the extension hands to the program it runs in: reading the selection (OnCreate),
    /// filling the data for the pages, making the bars (OnRun), checking loaded data, resetting the
    /// geometry and clearing the bars.
    /// </summary>
    internal interface OperationHandler
    {
        void OnCreate();
        void OnSetDialogs();
        void OnRun();
        bool OnDataLoaded(bool set);
        void ResetGeometry();
        bool OnClear();
    }
}
