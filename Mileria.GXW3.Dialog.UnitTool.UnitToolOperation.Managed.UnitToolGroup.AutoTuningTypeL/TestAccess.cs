// The unit tool tests reach the handlers and data managers directly.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("UnitTool.Tests")]
