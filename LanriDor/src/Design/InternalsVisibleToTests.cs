using System.Runtime.CompilerServices;

// The tests project drives the drawing helpers the way the panels do.
[assembly: InternalsVisibleTo("Tests")]
