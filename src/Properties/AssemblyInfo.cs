using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("TspApplication")]
[assembly: AssemblyDescription("Research program on the travelling salesman problem")]
[assembly: AssemblyVersion("1.0.0.0")]
// The tests drive internal types such as Program and the commands.
[assembly: InternalsVisibleTo("Tests")]
