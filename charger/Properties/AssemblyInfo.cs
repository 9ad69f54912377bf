using System.Runtime.CompilerServices;

// the tests reach the BLL and DAL classes, which are internal
[assembly: InternalsVisibleTo("charger.Tests")]
