// The unit tool tests reach the trace file reader and writer (an internal class) through a subclass.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("UnitTool.Tests")]
