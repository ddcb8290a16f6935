[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("ServiceBus.Tests")]
