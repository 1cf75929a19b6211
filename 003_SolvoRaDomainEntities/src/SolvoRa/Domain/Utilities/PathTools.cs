/*
 * Builds a per-user folder tree from a user Guid and exposes each folder as a string property. The
 * constructor rejects Guid.Empty, then InitializePaths picks the base directory (the
 * ASPNETCORE_SyncBasePath environment variable when set, otherwise an OS user folder) and fills
 * every property, so all paths are ready once construction returns. Paths are only computed there;
 * the disk is touched only when CreateIfNotExists builds the tree or RecursiveRemovePath deletes
 * part of it, and ConfiguraDataDirectory publishes DATA_PATH to the AppDomain.
 */
using System.Runtime.InteropServices;

namespace SolvoRa.Domain.Utilities
{
    public class PathTools
    {
        /// <summary>
        /// Fixed per instance; on Linux it selects LocalApplicationData as the fallback base,
        /// installer names without .exe, and the Unix mode set on new folders, while every other
        /// OS, macOS included, takes the non-Linux branches.
        /// </summary>
        private readonly bool _isLinux = RuntimeInformation.IsOSPlatform(OSPlatform.Linux);
        private string _userId = string.Empty;

        public PathTools(Guid userId)
        {
            // The user Guid becomes a folder name under SENARV2, so an empty Guid is refused
            // before any path is built.
            if (userId == Guid.Empty)
                throw new ArgumentException("UserId não pode ser vazio");

            _userId = userId.ToString();
            InitializePaths();
        }

        private void InitializePaths()
        {
            string basePath;
            // An empty or unset variable falls back to UserPath(); the ?? throw can only fire if
            // the variable disappears between the two reads.
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("ASPNETCORE_SyncBasePath")))
                basePath = UserPath();
            else
                basePath = Environment.GetEnvironmentVariable("ASPNETCORE_SyncBasePath")
                    ?? throw new InvalidOperationException("Variável de ambiente 'ASPNETCORE_SyncBasePath' não encontrada.");

            // The SolvoRa2 folder sits beside SENARV2 under the same base and does not depend on the
            // user.
            var legacyPath = Path.Combine(basePath, "SolvoRa2");

            // Read again with the same rule as basePath; a change to the variable between the two
            // reads would put SolvoRa2 and SENARV2 under different bases.
            string basePath_v2;
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("ASPNETCORE_SyncBasePath")))
                basePath_v2 = UserPath();
            else
                basePath_v2 = Environment.GetEnvironmentVariable("ASPNETCORE_SyncBasePath")
                    ?? throw new InvalidOperationException("Variável de ambiente 'ASPNETCORE_SyncBasePath' não encontrada.");

            var syncPath_v2 = Path.Combine(basePath_v2, "SENARV2");

            // Caminhos principais
            APP_PATH = legacyPath;
            // Everything below hangs off DATA_PATH; with base /srv/sync and user Guid g,
            // SYNC_PATH_OK is /srv/sync/SENARV2/g/SYNC_DATA/OK, while APP_PATH stays
            // /srv/sync/SolvoRa2 for every user.
            DATA_PATH = Path.Combine(syncPath_v2, _userId);
            BCKP_PATH = Path.Combine(DATA_PATH, "BCKP_DATA");

            // Caminhos de Sync
            SYNC_PATH = Path.Combine(DATA_PATH, "SYNC_DATA");
            SYNC_PATH_OK = Path.Combine(SYNC_PATH, "OK");
            SYNC_PATH_FAIL = Path.Combine(SYNC_PATH, "FAIL");
            SYNC_PATH_TEMP = Path.Combine(SYNC_PATH, "TEMP");
            SYNC_PATH_INFO_SINCRONIZACAO = Path.Combine(SYNC_PATH_TEMP, "INFO_SINCRONIZACAO");
            SYNC_PATH_LOG = Path.Combine(SYNC_PATH, "LOG");
            SYNC_PATH_UPLOAD = Path.Combine(SYNC_PATH, "UPLOAD");

            // Caminhos do instalador
            SOLVORA_DOWNLOAD = Path.Combine(DATA_PATH, "ARQUIVO_INSTALADOR");
            SOLVORA_INSTALADOR_HOMOLOGACAO = Path.Combine(SOLVORA_DOWNLOAD,
                _isLinux ? "instalador-hmg" : "instalador-hmg.exe");
            SOLVORA_INSTALADOR_PRODUCAO = Path.Combine(SOLVORA_DOWNLOAD,
                _isLinux ? "instalador-prod" : "instalador-prod.exe");
            SOLVORA_INSTALADOR_TREINAMENTO = Path.Combine(SOLVORA_DOWNLOAD,
                _isLinux ? "instalador-tre" : "instalador-tre.exe");

            // Caminhos do ISA
            ISA_PATH = Path.Combine(DATA_PATH, "ISA");
            ISA_PATH_FILES = Path.Combine(ISA_PATH, "FILES");
            ISA_PATH_TEMP = Path.Combine(ISA_PATH, "TEMP");

            // Caminhos do Web Ambiente
            WEB_AMBIENTE_PATH = Path.Combine(DATA_PATH, "WEB_AMBIENTE");
            WEB_AMBIENTE_PATH_FILES = Path.Combine(WEB_AMBIENTE_PATH, "FILES");
            WEB_AMBIENTE_PATH_TEMP = Path.Combine(WEB_AMBIENTE_PATH, "TEMP");

            // Caminhos do OpenLayers
            OPEN_LAYERS_PATH = Path.Combine(DATA_PATH, "OPEN_LAYERS_PATH");
            OPEN_LAYERS_PATH_FILES = Path.Combine(OPEN_LAYERS_PATH, "FILES");
            OPEN_LAYERS_PATH_ZIP_FILES = Path.Combine(OPEN_LAYERS_PATH, "ZIP_FILES");
            OPEN_LAYERS_PATH_TEMP = Path.Combine(OPEN_LAYERS_PATH, "TEMP");
        }

        // Propriedades principais
        public string APP_PATH { get; private set; }
        public string DATA_PATH { get; private set; }
        public string BCKP_PATH { get; private set; }

        // Propriedades do Sync
        public string SYNC_PATH { get; private set; }
        public string SYNC_PATH_OK { get; private set; }
        public string SYNC_PATH_FAIL { get; private set; }
        public string SYNC_PATH_TEMP { get; private set; }
        public string SYNC_PATH_INFO_SINCRONIZACAO { get; private set; }
        public string SYNC_PATH_LOG { get; private set; }
        public string SYNC_PATH_UPLOAD { get; private set; }

        // Propriedades do Instalador
        public string SOLVORA_DOWNLOAD { get; private set; }
        public string SOLVORA_INSTALADOR_HOMOLOGACAO { get; private set; }
        public string SOLVORA_INSTALADOR_PRODUCAO { get; private set; }
        public string SOLVORA_INSTALADOR_TREINAMENTO { get; private set; }

        // Propriedades do ISA
        public string ISA_PATH { get; private set; }
        public string ISA_PATH_FILES { get; private set; }
        public string ISA_PATH_TEMP { get; private set; }

        // Propriedades do Web Ambiente
        public string WEB_AMBIENTE_PATH { get; private set; }
        public string WEB_AMBIENTE_PATH_FILES { get; private set; }
        public string WEB_AMBIENTE_PATH_TEMP { get; private set; }

        // Propriedades do OpenLayers
        public string OPEN_LAYERS_PATH { get; private set; }
        public string OPEN_LAYERS_PATH_FILES { get; private set; }
        public string OPEN_LAYERS_PATH_ZIP_FILES { get; private set; }
        public string OPEN_LAYERS_PATH_TEMP { get; private set; }

        public void ConfiguraDataDirectory()
        {
            // Stores DATA_PATH under the AppDomain data key DataDirectory, replacing any earlier
            // value, so later lookups of that key in this process see this user's folder.
            AppDomain.CurrentDomain.SetData("DataDirectory", DATA_PATH);
        }

        private string UserPath()
        {
            return Environment.GetFolderPath(_isLinux ? Environment.SpecialFolder.LocalApplicationData : Environment.SpecialFolder.UserProfile);
        }

        public void CreateIfNotExists()
        {
            // APP_PATH and DATA_PATH are not listed; DATA_PATH still gets created because
            // CreateDirectory builds missing parents for BCKP_PATH, but such implicit parents do
            // not receive the Unix mode below.
            var paths = new[]
            {
                BCKP_PATH,
                SYNC_PATH,
                SYNC_PATH_OK,
                SYNC_PATH_FAIL,
                SYNC_PATH_TEMP,
                SYNC_PATH_LOG,
                SYNC_PATH_UPLOAD,
                SOLVORA_DOWNLOAD,
                ISA_PATH,
                ISA_PATH_FILES,
                ISA_PATH_TEMP,
                WEB_AMBIENTE_PATH,
                WEB_AMBIENTE_PATH_FILES,
                WEB_AMBIENTE_PATH_TEMP,
                OPEN_LAYERS_PATH,
                OPEN_LAYERS_PATH_FILES,
                OPEN_LAYERS_PATH_ZIP_FILES,
                OPEN_LAYERS_PATH_TEMP,
                SYNC_PATH_INFO_SINCRONIZACAO
            };

            foreach (var path in paths)
            {
                try
                {
                    // Existing folders are skipped entirely, keeping their permissions, so
                    // repeated calls only create what is missing.
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);

                        if (_isLinux)
                        {
                            // Grants read, write and execute to user and group and nothing to
                            // others (mode 0770), only on folders this call just created.
                            File.SetUnixFileMode(path,
                            UnixFileMode.GroupExecute |
                            UnixFileMode.GroupWrite |
                            UnixFileMode.GroupRead |
                            UnixFileMode.UserExecute |
                            UnixFileMode.UserWrite |
                            UnixFileMode.UserRead);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The failure is logged and rethrown, so folders later in the list are not
                    // attempted.
                    Console.WriteLine($"Erro ao criar diretório {path}: {ex.Message}");
                    throw;
                }
            }
        }

        public void RecursiveRemovePath(string path)
        {
            // Null or empty is a no-op; a file path deletes just that file, and a missing path
            // returns quietly.
            if (string.IsNullOrEmpty(path))
                return;

            try
            {
                if (File.Exists(path))
                {
                    File.Delete(path);
                    return;
                }

                if (!Directory.Exists(path))
                    return;

                // Remove todos os arquivos
                foreach (var file in Directory.GetFiles(path))
                {
                    try
                    {
                        // A file that fails to delete is logged and skipped, but it leaves the
                        // folder non-empty, so the Directory.Delete below throws and the error
                        // surfaces anyway.
                        File.Delete(file);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine($"Erro ao deletar arquivo {file}: {ex.Message}");
                    }
                }

                // Remove todos os subdiretórios recursivamente
                foreach (var dir in Directory.GetDirectories(path))
                {
                    // Depth-first: each subfolder is emptied and deleted before its parent, and an
                    // exception from a nested call is logged again at every level on its way up.
                    RecursiveRemovePath(dir);
                }

                // Remove o diretório vazio
                Directory.Delete(path);
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Erro ao remover caminho {path}: {ex.Message}");
                throw;
            }
        }
    }
}
