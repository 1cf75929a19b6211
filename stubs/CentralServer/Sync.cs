// STAND-IN: the sync routes of the central SolvoRa server, as SynchronizationService calls them.
// POST /solvora/sincroniaV2/sincronizar with header envio=true: multipart "file", a zip holding
//   compressed_upload.json (TabelasParaExportarDto: table name -> rows); the rows are kept in the
//   store by table and ROWID. Answer: ReturnSynchronizationDto (Success, Data, Message).
// POST /solvora/sincroniaV2/sincronizar with header envio=false: a zip holding compressed.json
//   (ResultSynchronizationDto: table name -> rows, DATE_SYNC in Unix seconds) with the rows stored
//   after the header ultimaDataSincronizacao ("yyyy-MM-dd HH:mm:ss" in Brasília time, or "null").
// POST /solvora/sincroniaV2/captureLog: multipart "file" (the run history zip), kept per user.
// The store lives in memory for the life of the process.
using System.IO.Compression;
using System.Text.Json;
using System.Text.Json.Nodes;

static class Sync
{
    private static readonly object Gate = new();
    private static readonly Dictionary<string, Dictionary<string, (DateTime At, JsonNode Row)>> Tables = new(StringComparer.OrdinalIgnoreCase);
    private static readonly Dictionary<string, byte[]> Logs = new(StringComparer.OrdinalIgnoreCase);
    private static readonly TimeZoneInfo Brasilia = TimeZoneInfo.FindSystemTimeZoneById("America/Sao_Paulo");

    public static void MapSync(this WebApplication app)
    {
        app.MapPost("/solvora/sincroniaV2/sincronizar", async (HttpRequest request) =>
        {
            if (string.IsNullOrEmpty(request.Headers["token"].ToString()))
                return Refuse("Token não informado");

            if (request.Headers["envio"].ToString() == "true")
            {
                var tables = JsonNode.Parse(await ReadZippedJson(request, "compressed_upload.json"))?.AsObject();
                var now = DateTime.UtcNow;
                var count = 0;
                lock (Gate)
                {
                    foreach (var (table, rows) in tables ?? new JsonObject())
                    {
                        if (rows is not JsonArray list) continue;
                        if (!Tables.TryGetValue(table, out var stored)) Tables[table] = stored = new(StringComparer.OrdinalIgnoreCase);
                        foreach (var row in list.OfType<JsonObject>())
                        {
                            var key = row.FirstOrDefault(p => p.Key.Equals("ROWID", StringComparison.OrdinalIgnoreCase)).Value?.ToString() ?? Guid.NewGuid().ToString();
                            stored[key] = (now, row.DeepClone());
                            count++;
                        }
                    }
                }
                return Results.Json(new { Success = true, Data = count, Message = $"{count} registros recebidos" });
            }

            var since = DateTime.TryParse(request.Headers["ultimaDataSincronizacao"].ToString(), out var local)
                ? TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(local, DateTimeKind.Unspecified), Brasilia)
                : DateTime.MinValue;
            var result = new JsonObject();
            lock (Gate)
            {
                foreach (var (table, stored) in Tables)
                    result[table] = new JsonArray(stored.Values.Where(v => v.At > since).Select(v => v.Row.DeepClone()).ToArray());
            }
            result["DATE_SYNC"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds();

            using var zip = new MemoryStream();
            using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
            await using (var entry = archive.CreateEntry("compressed.json").Open())
                await JsonSerializer.SerializeAsync(entry, result);
            return Results.File(zip.ToArray(), "application/zip");
        });

        app.MapPost("/solvora/sincroniaV2/captureLog", async (HttpRequest request) =>
        {
            var file = (await request.ReadFormAsync()).Files["file"];
            if (file is null) return Refuse("Arquivo não informado");
            using var copy = new MemoryStream();
            await file.CopyToAsync(copy);
            lock (Gate) Logs[request.Headers["user"].ToString()] = copy.ToArray();
            return Results.Json(new { Success = true, Data = file.Length, Message = "Log recebido" });
        });
    }

    private static async Task<string> ReadZippedJson(HttpRequest request, string name)
    {
        var file = (await request.ReadFormAsync()).Files["file"];
        if (file is null) return "{}";
        await using var stream = file.OpenReadStream();
        using var archive = new ZipArchive(stream, ZipArchiveMode.Read);
        var entry = archive.Entries.FirstOrDefault(e => e.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
        if (entry is null) return "{}";
        using var reader = new StreamReader(entry.Open());
        return await reader.ReadToEndAsync();
    }

    private static IResult Refuse(string text) =>
        Results.Json(new { Success = false, Data = (object?)null, Message = text, Messages = new { App = new[] { new { Type = "error", Text = text } } } });
}
