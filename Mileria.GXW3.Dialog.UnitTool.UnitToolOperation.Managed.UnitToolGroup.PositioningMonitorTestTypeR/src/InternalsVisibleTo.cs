// The unit tool tests reach the monitor data and its conversions (internal classes).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("UnitTool.Tests")]
