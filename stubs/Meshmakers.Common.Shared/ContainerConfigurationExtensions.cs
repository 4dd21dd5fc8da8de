// Stand-in for the outside library Meshmakers.Common.Shared (not served by any registry):
// only the members this program calls, written from its callers.
using System.Composition.Hosting;
using System.Reflection;

namespace Meshmakers.Common.Shared
{
    public static class ContainerConfigurationExtensions
    {
        /// <summary>Adds every assembly in <paramref name="directory"/> whose file name matches the pattern.</summary>
        public static ContainerConfiguration WithDirectory(this ContainerConfiguration configuration, string directory, string searchPattern)
        {
            var assemblies = Directory.GetFiles(directory, searchPattern)
                .OrderBy(f => f, StringComparer.OrdinalIgnoreCase)
                .Select(f => Assembly.Load(AssemblyName.GetAssemblyName(f)));
            return configuration.WithAssemblies(assemblies);
        }
    }
}
