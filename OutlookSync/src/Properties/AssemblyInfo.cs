using System.Runtime.CompilerServices;

// The tests reach the program's internal classes (the doctor list's ordering).
[assembly: InternalsVisibleTo("Brividor.Tests")]
