using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Scientific.Tests")]
