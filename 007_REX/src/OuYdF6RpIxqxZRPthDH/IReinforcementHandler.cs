using REX.DReinfPileCap;

namespace OuYdF6RpIxqxZRPthDH
{
    /// <summary>
    /// The work object the extension hands each of its steps to: the CAD host command, its
    /// automation form, or the empty one used outside the CAD host.
    /// </summary>
    internal interface IReinforcementHandler
    {
        TypePileCap GeomReinfType { get; }
        void OnCreate();
        bool OnDataLoaded(bool isLoaded);
        void OnSetDialogs();
        void OnRun();
        bool OnClear();
        void ResetGeometry();
    }
}
