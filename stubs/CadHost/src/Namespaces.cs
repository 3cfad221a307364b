// Stand-in for the CAD host API (not the real program): namespaces the parts name in using lines only.
namespace Autodesk.Revit.Attributes { internal static class NamespaceMarker { } }
namespace Autodesk.Revit.ApplicationServices { internal static class NamespaceMarker { } }
namespace Autodesk.Revit.Collections { internal static class NamespaceMarker { } }
namespace Autodesk.Revit.Event { internal static class NamespaceMarker { } }
namespace Autodesk.Revit.Exceptions { internal static class NamespaceMarker { } }
namespace Autodesk.Revit.Measurement { internal static class NamespaceMarker { } }
namespace Autodesk.Revit.Result { internal static class NamespaceMarker { } }
namespace Autodesk.Revit.DB { internal static class NamespaceMarker { } }
namespace Autodesk.Revit.DB.Structure { internal static class NamespaceMarker { } }
namespace Autodesk.Revit.DB.Analysis { internal static class NamespaceMarker { } }
namespace Autodesk.Revit.DB.ExtensibleStorage { internal static class NamespaceMarker { } }
namespace Autodesk.Revit.UI { internal static class NamespaceMarker { } }
