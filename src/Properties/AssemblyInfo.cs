using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("BIPSViewer")]
[assembly: AssemblyProduct("BIPSViewer")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: InternalsVisibleTo("BIPSViewer.Tests")]
