namespace bbm
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RCBeamSpanNumbersClass, whose default interface is IRCBeamSpanNumbers.
    /// </summary>
    [ComImport, Guid("FEF7B074-A338-45A8-8DA6-7BC8EA1DF363"), CoClass(typeof(RCBeamSpanNumbersClass))]
    public interface RCBeamSpanNumbers : IRCBeamSpanNumbers
    {
    }
}
