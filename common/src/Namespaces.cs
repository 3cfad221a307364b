// Namespaces the parts import that hold nothing they call (as in the framework stand-in's Namespaces.cs).
namespace REX.Common.Services { internal class NamespaceServices { } }
namespace REX.Common.Components { internal class NamespaceComponents { } }
namespace REX.Common.XmlHelpers { internal class NamespaceXmlHelpers { } }
namespace REX.API.Localization { internal class NamespaceLocalization { } }
namespace REX.Common.Library { internal class NamespaceLibrary { } }
namespace REX.Common.Strings { internal class NamespaceStrings { } }
namespace REX.Common.Research { internal class NamespaceResearch { } }
namespace REX.Common.Frontier { internal class NamespaceFrontier { } }
namespace REX.Common.FbsSf1 { internal class NamespaceFbsSf1 { } }
namespace REX.Common.XmlSf1 { internal class NamespaceXmlSf1 { } }
namespace REX.Common.Data { internal class NamespaceData { } }
namespace REX.Common.Compatibility.Front { internal class NamespaceFront { } }
namespace REX.Common.RevitAccess.Geometry { internal class NamespaceRevitAccessGeometry { } }
namespace REX.Common.RevitAccess.Parameters { internal class NamespaceRevitAccessParameters { } }
