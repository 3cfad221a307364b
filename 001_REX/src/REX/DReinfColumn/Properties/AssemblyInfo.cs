using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Scientific.Tests")]

// The assembly version the module reports for its assembly (Application.GetVersion); the design link (002) checks it.
[assembly: AssemblyVersion("1.0.0.0")]
