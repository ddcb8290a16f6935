using System.Runtime.CompilerServices;

// The tests reach the argument parser's exceptions, which the program keeps internal.
[assembly: InternalsVisibleTo("Taldero.Tests")]
