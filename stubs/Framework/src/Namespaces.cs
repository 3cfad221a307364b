// Stand-in for the extension framework (not the real product): namespaces the parts import that hold nothing they call.
namespace Autodesk.REX.Common.Extensions { internal class NamespaceExtensions { } }
namespace Autodesk.REX.Controls.Units { internal class NamespaceUnits { } }
namespace Autodesk.REX.Controls.REXEditbox.Enums { internal class NamespaceEnums { } }
namespace Autodesk.REX.Controls.VirtualComboBoxControl.Interface { internal class NamespaceInterface { } }
namespace Autodesk.REX.Framework { internal class NamespaceFramework { } }
namespace Autodesk.REX.Framework.Revit { internal class NamespaceRevit { } }
namespace Autodesk.REX.Storage { internal class NamespaceStorage { } }
namespace Autodesk.REX.ContentGenerator.ContextWork.Units { internal class NamespaceUnits { } }
namespace Autodesk.Common.AResourcesControl { internal class NamespaceResources { } }
namespace Autodesk.Common.Units { internal class NamespaceUnits { } }
namespace Autodesk.Common.Geometry { internal class NamespaceGeometry { } }
