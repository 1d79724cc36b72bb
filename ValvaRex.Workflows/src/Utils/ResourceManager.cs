/*
 * Reads an embedded manifest resource as text. The assembly can be given directly, found among the
 * referenced assemblies by simple name, or default to the assembly containing this class.
 */
using System.IO;
using System.Linq;
using System.Reflection;

namespace ValvaRex.Workflows.Utils
{
    public static class ResourceManager
    {
        public static string GetResourceTextFile(Assembly assembly, string resourcePath)
        {
            string result = string.Empty;

            // An unknown resource path yields a null stream, which the StreamReader constructor
            // rejects with ArgumentNullException.
            using (Stream stream = assembly.GetManifestResourceStream(resourcePath))
            {
                using (StreamReader sr = new StreamReader(stream))
                {
                    result = sr.ReadToEnd();
                }
            }

            return result;
        }

        public static string GetResourceTextFile(string assemblyName, string resourcePath)
        {
            // Single requires exactly one referenced assembly with that name and throws otherwise.
            AssemblyName assemblyResource = Assembly.GetExecutingAssembly().GetReferencedAssemblies().Single(a => a.Name == assemblyName);
            return GetResourceTextFile(Assembly.Load(assemblyResource), resourcePath);
        }

        public static string GetResourceTextFile(string resourcePath)
        {
            Assembly assemblyResource = Assembly.GetExecutingAssembly();
            return GetResourceTextFile(assemblyResource, resourcePath);
        }

    }
}
