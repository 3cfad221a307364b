namespace bbm
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("FEF7B074-A338-45A8-8DA6-7BC8EA1DF363"), CoClass(typeof(RCBeamSpanNumbersClass))]
    public interface RCBeamSpanNumbers : IRCBeamSpanNumbers
    {
    }
}
