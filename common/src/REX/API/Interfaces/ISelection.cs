using System.Collections.Generic;

namespace REX.API.Interfaces
{
    /// <summary>
    /// The host elements an extension works on.
    /// </summary>
    public interface ISelection
    {
        List<object> Objects { get; set; }
    }
}
