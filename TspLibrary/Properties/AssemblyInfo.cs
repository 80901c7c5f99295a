using System.Reflection;

[assembly: AssemblyTitle("TspLibrary")]
[assembly: AssemblyDescription("Geometry, documents, storage and solvers for the TSP application")]
[assembly: AssemblyVersion("1.0.0.0")]
