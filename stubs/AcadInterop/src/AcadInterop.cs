// Stands in for the interop declarations of the CAD platform the detailing program runs in, which no folder
// holds: declared from their callers in the parts (005's project handling), with only the members they use.
using System.Collections;

namespace Autodesk.AutoCAD.Interop
{
    /// <summary>The CAD platform: its open drawings, the active one and whether it is idle.</summary>
    public interface AcadApplication
    {
        AcadDocuments Documents { get; }

        AcadDocument ActiveDocument { get; }

        AcadState GetAcadState();
    }

    /// <summary>The open drawings; a new one is made from a template.</summary>
    public interface AcadDocuments : IEnumerable
    {
        int Count { get; }

        AcadDocument Add(object templateName);
    }

    /// <summary>An open drawing.</summary>
    public interface AcadDocument
    {
        string Name { get; }

        string FullName { get; }

        void Activate();

        void SetVariable(string name, object value);

        void SaveAs(string fullFileName, object saveAsType, object securityParams);
    }

    /// <summary>Whether the platform is idle (no command running).</summary>
    public interface AcadState
    {
        bool IsQuiescent { get; }
    }
}
