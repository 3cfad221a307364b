/*
 * Presets the shared REXContext control fields, passed by reference: engine version "2010" and no
 * parent window.
 */
namespace REX.Common
{
    using Autodesk.REX.Common;
    using Autodesk.Revit;
    using System.Runtime.CompilerServices;

    public class REXDirectAccess
    {
        public REXDirectAccess()
        {
        }

        public void PresetContext(ref REXContext Context)
        {
            Context.Control.EngineVersion = "2010";
            Context.Control.Parent = null;
        }
    }
}
