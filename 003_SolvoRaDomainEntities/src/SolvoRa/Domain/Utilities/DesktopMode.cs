/*
 * Computes once, when the class initializes, whether the running process file is named after the
 * entry assembly.
 */
using System;
using System.IO;
using System.Reflection;

namespace SolvoRa.Domain.Utilities
{
    public static class DesktopMode
    {
        /// <summary>
        /// Example: "app.exe" matches assembly "App", but a process launched as "dotnet" does not.
        /// </summary>
        public static readonly bool IsExecutable = string.Equals(Path.GetFileNameWithoutExtension(Environment.ProcessPath), Assembly.GetEntryAssembly()?.GetName().Name, StringComparison.OrdinalIgnoreCase);
    }
}
