using System.Runtime.CompilerServices;

// The tests go through the program's own classes, several of which are internal (AnimalDAO, ConnexionWsHelper, ...).
[assembly: InternalsVisibleTo("Sime.Tests")]
