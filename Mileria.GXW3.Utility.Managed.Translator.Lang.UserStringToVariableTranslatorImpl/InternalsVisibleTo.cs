// The translator's test drives the internal parse-tree translator and analyzer on a token tree built in code.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Translator.Tests")]
