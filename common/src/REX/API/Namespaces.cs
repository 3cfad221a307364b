// Namespaces of the automation API that parts import in using lines only (nothing in them is called).
namespace REX.API.Math { internal class NamespaceMath { } }
namespace REX.API.Concretes { internal class NamespaceConcretes { } }
namespace REX.API.Exceptions { internal class NamespaceExceptions { } }
namespace REX.API.Revit { internal class NamespaceRevit { } }
namespace REX.API.Revit.REXStructural { internal class NamespaceREXStructural { } }
