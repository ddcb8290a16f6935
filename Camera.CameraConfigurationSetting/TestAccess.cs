// The recording and camera tests reach the setting models directly.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Recording.Tests")]
