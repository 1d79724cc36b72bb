using System.Reflection;

[assembly: AssemblyProduct("ValvaRex")]
