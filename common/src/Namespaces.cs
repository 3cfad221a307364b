// Namespaces the parts import that hold nothing they call (as in the framework stand-in's Namespaces.cs).
namespace REX.Common.Services { internal class NamespaceServices { } }
namespace REX.Common.Components { internal class NamespaceComponents { } }
namespace REX.Common.XmlHelpers { internal class NamespaceXmlHelpers { } }
namespace REX.API.Localization { internal class NamespaceLocalization { } }
namespace REX.Common.Library { internal class NamespaceLibrary { } }
