// Namespaces of the part that its dialog shells import and that hold nothing they call.
namespace REX.DReinfRetainingWall.CadApp { internal class NamespaceCadApp { } }
namespace REX.DReinfRetainingWall.Calc { internal class NamespaceCalc { } }
namespace REX.DReinfRetainingWall.GenerStructures { internal class NamespaceGenerStructures { } }
namespace REX.DReinfRetainingWall.Input { internal class NamespaceInput { } }
namespace REX.DReinfRetainingWall.Structure { internal class NamespaceStructure { } }
