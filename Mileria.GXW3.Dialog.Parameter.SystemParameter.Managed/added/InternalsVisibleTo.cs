// The system parameter tests reach the I/O assignment checker, which is internal to the dialog.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("SystemParameter.Tests")]
