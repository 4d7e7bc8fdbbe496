using System.Runtime.CompilerServices;

// The program's composition (here the tests and the example) builds the internal services.
[assembly: InternalsVisibleTo("Tests")]
[assembly: InternalsVisibleTo("Example")]
