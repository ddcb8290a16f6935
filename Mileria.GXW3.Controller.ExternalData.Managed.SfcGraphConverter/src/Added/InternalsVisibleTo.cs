[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("SfcGraphConverter.Tests")]
