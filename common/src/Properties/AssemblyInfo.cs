using System.Runtime.CompilerServices;

// Each extension used to carry its own copy of the shared base inside its assembly and so
// reached its internal members; the parts built on this one copy keep that access.
[assembly: InternalsVisibleTo("REX.DReinfColumn")]
[assembly: InternalsVisibleTo("REX.DReinfDesign")]
[assembly: InternalsVisibleTo("REX.DReinfFootingCont")]
[assembly: InternalsVisibleTo("REX.DReinfFootingSpread")]
[assembly: InternalsVisibleTo("REX.DReinfParapet")]
[assembly: InternalsVisibleTo("REX.DReinfPile")]
[assembly: InternalsVisibleTo("REX.DReinfPileCap")]
[assembly: InternalsVisibleTo("REX.DReinfRetainingWall")]
[assembly: InternalsVisibleTo("REX.DReinfSlabCorner")]
[assembly: InternalsVisibleTo("REX.DReinfSlabOpening")]
[assembly: InternalsVisibleTo("REX.DReinfWall")]
[assembly: InternalsVisibleTo("REX.DReinfWallCorner")]
[assembly: InternalsVisibleTo("Scientific.Tests")]
