using System.Reflection;

// The program's name and version (2.22, the version the old-company-file upgrader names), which the
// About box reads.
[assembly: AssemblyProduct("DalnoTra")]
[assembly: AssemblyVersion("2.22.0.0")]
