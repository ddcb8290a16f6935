// The unit tool tests reach the handlers and data managers directly.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("UnitTool.Tests")]
// The unit tool plug-in (UnitToolOperationPlugin.Proxy) opens its dialog from the main window.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("UnitToolOperationPlugin.Proxy")]
