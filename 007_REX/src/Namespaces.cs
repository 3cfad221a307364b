// Namespaces 007's files import that hold nothing they call (as in the framework stand-in's Namespaces.cs).
namespace REX.Common.Structural { internal class NamespaceStructural { } }
namespace REX.Common.Structural.Controls { internal class NamespaceControls { } }
namespace REX.Common.Structural.Robot { internal class NamespaceRobot { } }
namespace REX.Common.Presentation { internal class NamespacePresentation { } }
namespace REX.Common.Controls { internal class NamespaceControls { } }
namespace REX.ApplicationServices { internal class NamespaceApplicationServices { } }
namespace REX.STypes { internal class NamespaceSTypes { } }
namespace REX.GTypes { internal class NamespaceGTypes { } }
namespace REX.AComponents { internal class NamespaceAComponents { } }
namespace REX.EStructures { internal class NamespaceEStructures { } }
namespace REX.ETypes { internal class NamespaceETypes { } }
