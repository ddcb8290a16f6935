// The recording tests reach the setting model and its serializer directly.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Recording.Tests")]
