using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace LanriDor
{
    /// <summary>
    /// Utility class to load 3rd party dlls embedded as resources in the application executable.
    /// </summary>
    public static class AssemblyLoader
    {
        /// <summary>
        /// The list of Resource Assemblies.
        /// </summary>
        private static readonly Dictionary<string, string> Libraries = new Dictionary<string, string> { { "Talvato.CalculationObjects", "LanriDor.Resources.Libraries.Talvato.CalculationObjects.dll" } };

        /// <summary>
        /// The only public method of assembly loader
        /// </summary>
        /// <param name="assemblyName">The name of the assembly without extension</param>
        /// <returns>The resolved assembly that was loaded with Assembly.Load method</returns>
        public static Assembly Load(string assemblyName)
        {
            string resourceName;
            // Only names listed in Libraries are served; any other name returns null, so the
            // runtime carries on with its normal failure path.
            if (Libraries.TryGetValue(assemblyName, out resourceName))
            {
                using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
                {
                    if (stream != null)
                    {
                        // The buffer is sized from the stream length, so the whole embedded
                        // library is held in memory before loading.
                        var assemblyData = new byte[stream.Length];
                        stream.Read(assemblyData, 0, assemblyData.Length);
                        // Loads the assembly from the specified array.
                        return Assembly.Load(assemblyData);
                    }
                    // A listed library with no matching resource is an error, not an unresolved
                    // name.
                    throw new FileNotFoundException("Library not found", assemblyName);
                }
            }

            return null;
        }
    }
}
