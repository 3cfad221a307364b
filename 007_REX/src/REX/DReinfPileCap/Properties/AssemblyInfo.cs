using System.Runtime.CompilerServices;

// The tests reach the part's internal data and work classes.
[assembly: InternalsVisibleTo("Scientific.Tests")]
