/*
 * Builds the EF Core options for SolvoRaDbContext, both for design-time tools through
 * CreateDbContext and for callers of the static builder method that pass a user name or a base
 * connection string. It searches a fixed list of folders for the first appsettings.json and loads
 * it with environment variables layered on top. It then picks the connection string and the ENVDB
 * prefix, trying the environment first for each. With a user name given, the database-name
 * placeholder is replaced by prefix, SOLVORA_ and the upper-cased name, and the configured
 * provider decides between SQLite and SQL Server.
 */
using SolvoRa.Infrastructure.Data.Contexts;
using SolvoRa.Infrastructure.Data.Helpers;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.Extensions.Configuration;

namespace SolvoRa.Infrastructure.Data.Factories
{
    internal class SolvoRaDbContextFactory : IDesignTimeDbContextFactory<SolvoRaDbContext>
    {
        /// <summary>
        /// Entry point for EF Core design-time tools; args are ignored and no user name is passed,
        /// so any database-name placeholder in the connection string stays in place.
        /// </summary>
        public SolvoRaDbContext CreateDbContext(string[] args)
        {
            CreateDbContextOptionsBuilder(out DbContextOptionsBuilder<SolvoRaDbContext> builder, out _);
            return new SolvoRaDbContext(builder.Options);
        }

        public static void CreateDbContextOptionsBuilder(out DbContextOptionsBuilder<SolvoRaDbContext> builder, out string connectionString, string? nameUserDB = null, string? baseConnectionString = null)
        {
            builder = new DbContextOptionsBuilder<SolvoRaDbContext>();

            // Candidates in search order: app base, this assembly's folder, working directory,
            // then the Web API content root; the first folder holding appsettings.json wins and
            // shadows the later ones.
            var pathsToTry = new[]
            {
                AppContext.BaseDirectory,
                Path.GetDirectoryName(typeof(SolvoRaDbContextFactory).Assembly.Location),
                Directory.GetCurrentDirectory(),
                SafeContentRootFolder()
            };

            IConfiguration? configuration = null;
            string? usedPath = null;

            // Distinct drops repeated folders, as when the base directory and the assembly folder
            // match; null entries from GetDirectoryName or SafeContentRootFolder are skipped
            // below.
            foreach (var basePath in pathsToTry.Distinct())
            {
                if (string.IsNullOrEmpty(basePath))
                    continue;

                var appSettingsPath = Path.Combine(basePath, "appsettings.json");
                if (File.Exists(appSettingsPath))
                {
                    usedPath = basePath;
                    // Environment variables are added after the JSON file, so a variable such as
                    // DatabaseProvider overrides the key of that name in the file.
                    configuration = new ConfigurationBuilder()
                        .SetBasePath(basePath)
                        .AddJsonFile("appsettings.json", optional: false, reloadOnChange: false)
                        .AddEnvironmentVariables()
                        .Build();
                    Console.WriteLine("✅ Configuração carregada de: " + appSettingsPath);
                    break;
                }
            }

            if (configuration == null)
                throw new InvalidOperationException("appsettings.json não encontrado em nenhum dos caminhos:\n" +
                    string.Join("\n", pathsToTry.Where(p => !string.IsNullOrEmpty(p)).Select(p => "  - " + Path.Combine(p, "appsettings.json"))));

            Console.WriteLine("📁 Caminho usado: " + usedPath);

            var envConnStr = Environment.GetEnvironmentVariable("ASPNETCORE_ConnectionStrings__DatabaseConnection");
            var connStrSource = envConnStr != null ? "env var" : "appsettings";

            // The ASPNETCORE_ConnectionStrings__DatabaseConnection variable is read directly and
            // takes precedence over the loaded configuration; a given base connection string (the
            // program's own, on the SQLite stand-in) comes next.
            string connStr = envConnStr ?? baseConnectionString ?? configuration.GetConnectionString("DatabaseConnection")!;
            // If every source yields null, this throws instead of building options with no
            // connection string.
            connectionString = connStr
                ?? throw new InvalidOperationException("Connection string 'DatabaseConnection' not found.");

            var rawEnv = Environment.GetEnvironmentVariable("ENVDB");
            var envdbSource = rawEnv != null ? "env var" : "appsettings";

            // With ENVDB neither in the environment nor in the configuration, the prefix is empty
            // and no underscore is added below.
            rawEnv = rawEnv ?? configuration.GetSection("ENVDB").Value;
            rawEnv = rawEnv ?? "";
            rawEnv ??= string.Empty;
            string environment = rawEnv;

            // A non-blank prefix gets an underscore. For example, "dev" with user "ana" gives
            // DEV_SOLVORA_ANA.
            if (!string.IsNullOrWhiteSpace(environment))
                environment += "_";

            if (!string.IsNullOrEmpty(nameUserDB))
            {
                // The prefix is trimmed before it is upper-cased; the user name is upper-cased but
                // not trimmed.
                connectionString = connectionString.Replace("{my_DB!N@m#}", environment.Trim().ToUpper() + "SOLVORA_" + nameUserDB.ToUpper());
                if (connectionString.Contains("{my_DB!N@m#}"))
                {
                    throw new InvalidOperationException("Placeholder de nome de banco '{my_DB!N@m#}' não foi substituído: nameUserDB inválido ou connection string malformada.");
                }
            }

            try
            {
                // The builder only feeds the diagnostic line; if it rejects the string, the empty
                // catch skips the line and setup goes on.
                var csb = new Microsoft.Data.SqlClient.SqlConnectionStringBuilder(connectionString);
                Console.WriteLine($"[DIAG] Factory: connString={connStrSource} | ENVDB={envdbSource} ('{environment.Trim()}') | " +
                    $"nameUserDB='{nameUserDB}' | DataSource='{csb.DataSource}' InitialCatalog='{csb.InitialCatalog}'");
            }
            catch { }

            // DatabaseProvider=Sqlite selects the SQLite stand-in; SQL Server stays the default.
            if (string.Equals(configuration["DatabaseProvider"], "Sqlite", StringComparison.OrdinalIgnoreCase))
            {
                builder.UseSqlite(connectionString);
                return;
            }

            builder.UseSqlServer(connectionString, sqlOptions =>
            {
                // Commands may run up to 2400 seconds (40 minutes) before timing out.
                sqlOptions.CommandTimeout(2400);
            });
        }

        /// <summary>
        /// Returns null instead of throwing when no content root is found, so the search skips that
        /// candidate.
        /// </summary>
        private static string? SafeContentRootFolder()
        {
            try
            {
                return ContentDirectoryHelper.CalculateContentRootFolder();
            }
            catch
            {
                return null;
            }
        }
    }
}
