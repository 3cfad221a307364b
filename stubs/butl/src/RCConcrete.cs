// Stands in for the analysis program's reinforcement utility interop library (butl), which no
// folder holds: declared from its callers in the parts, with only the members they use.
namespace butl
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The concrete of an RC component.
    /// </summary>
    [ComImport, Guid("383C1AB0-7AA6-5ABF-9076-95A3101F79D6"), TypeLibType((short)4160)]
    public interface RCConcrete
    {
        double CharacteristicStrength { get; set; }
    }
}
