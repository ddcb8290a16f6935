using System.Runtime.CompilerServices;

// The converter is internal to the mixed-mode assembly; the navigator tests drive it directly.
[assembly: InternalsVisibleTo("Navigator.Tests")]
