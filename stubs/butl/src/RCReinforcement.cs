// Stands in for the analysis program's reinforcement utility interop library (butl), which no
// folder holds: declared from its callers in the parts, with only the members they use.
namespace butl
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The reinforcement of an RC component: its bars.
    /// </summary>
    [ComImport, Guid("7C9E501D-27C6-5357-9E18-233143E4DB7F"), TypeLibType((short)4160)]
    public interface RCReinforcement
    {
        RCReinforcingBars Bars { [return: MarshalAs(UnmanagedType.Interface)] get; }

        void RemoveAll();

        void Freeze([In] bool freeze);

        bool LockRefresh([In] bool lockRefresh);
    }
}
