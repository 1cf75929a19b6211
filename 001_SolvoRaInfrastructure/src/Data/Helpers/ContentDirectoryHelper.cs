/*
 * Locates the Web API content root, either taken from ASPNETCORE_DirectoryPublish or found by
 * walking up to the solution file; the DbContext factory uses it as one place to look for
 * appsettings.json.
 */
using System.Reflection;

namespace SolvoRa.Infrastructure.Data.Helpers
{
    internal static class ContentDirectoryHelper
    {
        /// <summary>
        /// Without ASPNETCORE_DirectoryPublish, this walks up from the infrastructure assembly
        /// folder to the folder holding SolvoRa.sln and returns its SolvoRa.WebAPI subfolder. With
        /// the variable set, its value is returned as is, with no lookup.
        /// </summary>
        public static string CalculateContentRootFolder()
        {
            var envDir = Environment.GetEnvironmentVariable("ASPNETCORE_DirectoryPublish") ?? string.Empty;

            string assemblyDirectory;
            if (string.IsNullOrEmpty(envDir))
            {
                assemblyDirectory = Path.GetDirectoryName(typeof(InfrastructureModule).GetTypeInfo().Assembly.Location)
                                   ?? throw new ArgumentNullException("Could not find location of infrastructure assembly!");
            }
            else
            {
                assemblyDirectory = envDir;
            }

            DirectoryInfo? directory = new(assemblyDirectory);
            // The walk runs only when the variable is unset; for example, with the assembly three
            // folders below the one holding SolvoRa.sln, it steps up three times.
            while (!DirectoryContains(directory.FullName, "SolvoRa.sln") && string.IsNullOrEmpty(envDir))
            {
                // Reaching the filesystem root without finding SolvoRa.sln throws here.
                if (directory.Parent is null)
                    throw new ArgumentNullException("Could not find content root folder!");

                directory = directory.Parent;
            }

            var webApiFolder = Path.Combine(directory.FullName, "SolvoRa.WebAPI");
            // A solution folder without a SolvoRa.WebAPI subfolder falls through to the
            // DirectoryNotFoundException at the end.
            if (Directory.Exists(webApiFolder) && string.IsNullOrEmpty(envDir))
                return webApiFolder;

            if (!string.IsNullOrEmpty(envDir))
                return envDir;

            throw new DirectoryNotFoundException("Could not find root folder of the Web API project!");
        }

        /// <summary>
        /// Looks only at files directly in the folder, with an exact, case-sensitive name match.
        /// </summary>
        private static bool DirectoryContains(string directory, string fileName)
            => Directory.GetFiles(directory).Any(filePath =>
                string.Equals(Path.GetFileName(filePath), fileName));
    }
}
