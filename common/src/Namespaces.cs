// Namespaces the parts import that hold nothing they call (as in the framework stand-in's Namespaces.cs).
namespace REX.Common.Services { internal class NamespaceServices { } }
namespace REX.Common.Components { internal class NamespaceComponents { } }
namespace REX.Common.XmlHelpers { internal class NamespaceXmlHelpers { } }
namespace REX.API.Localization { internal class NamespaceLocalization { } }
namespace REX.Common.Library { internal class NamespaceLibrary { } }
namespace REX.Common.Engine.Arithmetics { internal class NamespaceArithmetics { } }
namespace REX.Common.Engine.Interfaces { internal class NamespaceInterfaces { } }
namespace REX.Common.Messages { internal class NamespaceMessages { } }
namespace REX.Common.Elements { internal class NamespaceElements { } }
namespace REX.Common.Reinforcement { internal class NamespaceReinforcement { } }
namespace REX.Common.Geometry.Revit { internal class NamespaceRevit { } }
namespace REX.ContentGenerator { internal class NamespaceContentGenerator { } }
