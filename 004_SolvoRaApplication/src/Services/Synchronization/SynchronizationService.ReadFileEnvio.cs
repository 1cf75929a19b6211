/*
 * Runs one full synchronization for a user and records its outcome. First it inserts a run row,
 * then exports local data into a zip and posts it. A second post downloads the server's zip, which
 * is extracted into the temp folder; its spreadsheet and web-ambiente archives replace the local
 * files, and its JSON goes to StartSynchronization. The downloaded zip then moves to the OK or
 * FAIL folder. A final block always updates the run row and sends the run history and app log.
 * Progress is pushed to every SignalR client, and the run reads the shared _userId, configuration
 * and _dataSyncronization fields.
 */
using System.IO.Compression;
using System.Net;
using System.Net.Http.Headers;
using System.Text;
using System.Transactions;
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.Usuario;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Domain.Utilities;
using Mapster;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using SolvoRa.Application.Dtos.Synchronization;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
    /// <summary>
    /// Stores userId in the shared _userId field before the run. Any failure is rethrown as a new
    /// Exception that carries only the message, so callers see neither the original exception type
    /// nor its stack trace.
    /// </summary>
    public async Task Synchronization(Guid userId, bool test = false)
    {
        _userId = userId;

        try
        {
            await ReadFile(userId, test);
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }

    private async Task ReadFile(Guid userId, bool test)
    {
        var pathTools = new PathTools(userId);
        Guid IdSynchronizationGuid = Guid.NewGuid();
        string IdSynchronization = IdSynchronizationGuid.ToString();
        // FirstAsync throws when no user has this id. That happens before the outer try, so no run
        // row is inserted and the final block that updates the row never runs.
        var user = await _userManager.Users.FirstAsync(x => x.Id == userId);
        var userToken = user.Token;
        // dataFim starts equal to dataInicio and is only advanced after every step has passed. A
        // run that throws earlier is stored with an end time equal to its start time.
        var dataInicio = BrasiliaTime.Now;
        var dataFim = dataInicio;
        var userName = user.UserName;
        // The name joins the user name, "SOLVORA_SYNC" and the start time to the second. It is shared
        // by the log, the downloaded zip and the upload zip, so two runs by one user within the
        // same second would collide.
        var fileName = $"{userName}_SOLVORA_SYNC_{dataInicio.ToString("yyyy-MM-dd_HH_mm_ss")}";
        var fileLogPath = $"{pathTools.SYNC_PATH_LOG}/{fileName}.txt";
        // The final block reads these two locals, so each catch sets them before it rethrows. That
        // is how a failure reaches the run row.
        bool successSincronia = true;
        string? exMessage = null;
        string baseAddressSolvora = string.Empty;
        // Stored in a field because both the upload and the download requests send it as the
        // "Versao" header.
        configuration = _configuration["Version"] ?? string.Empty;
        var macAdress = GetMacAdress();
        // Runs before GravaInfoSincronizacao because that method opens fileLogPath with
        // OpenOrCreate, which needs the log folder to exist.
        pathTools.CreateIfNotExists();
        // This records the start of the run. The insert always stores SUCCESS as false, and the
        // call in the final block updates the same ROWID with the real outcome. The insert is
        // awaited, so a failure to write it stops the run here.
        await GravaInfoSincronizacao(true, userId, IdSynchronizationGuid, dataInicio, dataFim, fileLogPath, successSincronia, exMessage);
        
        // The latest successful run is read before this run's row can count, because the insert
        // always stores SUCCESS as false. The result is null when no run has succeeded, and the
        // download then sends the literal "null".
        DateTime? dataInfoSincronizacao = (await _infoSincronizacaoRepository.Entity.AsNoTracking()
                                                     .Where(x => x.Success == true)
                                                     .OrderByDescending(x => x.DatSincronizacao)
                                                     .FirstOrDefaultAsync())?.DatSincronizacao;

        // Each stage changes these same two instances and pushes them again, so clients see
        // running totals rather than separate snapshots.
        InfoProgressSync infoProgressSync = new InfoProgressSync();
        InfoSynchronizationDictionary infoSynchronizationDictionary = new InfoSynchronizationDictionary();
        infoProgressSync.DataInicio = dataInicio.ToString("dd/MM/yyyy - HH:mm:ss");

        try
        {

            // The environment variable wins over the configuration key. An empty environment
            // variable is not null, so it hides the configuration value and is rejected by the
            // blank check below. Throwing here lands in the outer catch, so the final block still
            // records the failure.
            baseAddressSolvora = Environment.GetEnvironmentVariable("ASPNETCORE_BaseAddresSolvora") ?? _configuration.GetSection("BaseAddresSolvora").Value ?? throw new InvalidOperationException("Base Address Solvora not found.");

            if (test)
            {
                baseAddressSolvora = "https://sync.example";
            }
            if (string.IsNullOrWhiteSpace(baseAddressSolvora))
            {
                throw new InvalidOperationException("BaseAddressSolvora not found in appsettings.json.");
            }

            // The server response is saved here under the run's file name. The names below are the
            // fixed entries that the code looks for after that zip is extracted into
            // SYNC_PATH_TEMP.
            var filePath = $"{pathTools.SYNC_PATH}/{fileName}.zip";

            var filePathPlanilhas = pathTools.ISA_PATH_FILES;
            var filePathWebAmbiente = pathTools.WEB_AMBIENTE_PATH_FILES;
            
            var tempPath = $"{pathTools.SYNC_PATH_TEMP}/compressed.json";
            var tempPathToUpload = $"{pathTools.SYNC_PATH_UPLOAD}/compressed_upload.json";
            var tempPathPlanilha = $"{pathTools.SYNC_PATH_TEMP}/ISA_PLANILHAS.zip";
            var tempPathWebAmbiente = $"{pathTools.SYNC_PATH_TEMP}/FIP_WEB_AMBIENTE.zip";
            var zipPathToUpload = $"{pathTools.SYNC_PATH_TEMP}/{fileName}_upload.zip";
            // The log is opened in append mode, and entries are written without newlines and
            // joined by ";". A successful run reads "INICIANDO SINCRONIZACAO;<start>;<export
            // time>…SINCRONIZACAO FINALIZADA;<end>".
            var twLog = new StreamWriter(fileLogPath, true);
            // The address is tested for "hmg", then "treinamento", then "ds6". Every branch ends
            // in "/solvora/sincroniaV2/sincronizar", and only the "ds6" branch puts usuario_ds6,
            // pasta_ds6 and "/public" in front. Upload and download share this URL, and the
            // "envio" header tells them apart.
            var url = baseAddressSolvora + (baseAddressSolvora.Contains("hmg") ? "/solvora/sincroniaV2/sincronizar" :  baseAddressSolvora.Contains("treinamento") ? "/solvora/sincroniaV2/sincronizar" : baseAddressSolvora.Contains("ds6") ? usuario_ds6 + pasta_ds6 + "/public/solvora/sincroniaV2/sincronizar" : "/solvora/sincroniaV2/sincronizar") ;
            twLog.Write("INICIANDO SINCRONIZACAO");
            twLog.Write($";{dataInicio}");
            twLog.Flush();
            try
            {      
                // The export is read through the database of the same EF context that
                // GravaInfoSincronizacao uses. Its counts are recorded under this run's id so that
                // clients can show export totals before the upload.
                var dataToUpload = await SynchronizationExport.PrepareExport(_abortoRepository.Context.Database);
                infoSynchronizationDictionary.SetExportacao(dataToUpload, IdSynchronization);
              
                infoProgressSync.DataInicio = dataInicio.ToString("dd/MM/yyyy - HH:mm:ss");
                infoProgressSync.QtdItensSinc = infoSynchronizationDictionary.QuantidadeProcessada;
                infoProgressSync.QtdTotalItens = infoSynchronizationDictionary.Quantidade;
                await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
                await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
               
                // Null values are left out of the JSON to keep the upload small. The JSON is
                // written alone into SYNC_PATH_UPLOAD, and that whole folder is zipped, so any
                // other file left there also goes into the upload.
                var json = JsonConvert.SerializeObject(dataToUpload, Formatting.None,
                    new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                System.IO.File.WriteAllText(tempPathToUpload, json);
                // The zip is created in SYNC_PATH_TEMP, outside the folder being zipped.
                // CreateFromDirectory throws if the target already exists, which the per-second
                // file name normally prevents.
                ZipFile.CreateFromDirectory(pathTools.SYNC_PATH_UPLOAD, zipPathToUpload);
                System.IO.File.Delete(tempPathToUpload);
                System.IO.File.Delete(pathTools.SYNC_PATH_UPLOAD + userId.ToString());
                Console.Write("\n" + "Arquivo de envio gerado: " + BrasiliaTime.Now.ToString());
                twLog.Write($";{BrasiliaTime.Now}");
                twLog.Flush();
                // A failed upload throws here, which stops the download and import steps below.
                await EnviarArquivoParaServidor(IdSynchronization, userToken, userName, macAdress, zipPathToUpload, url, infoProgressSync);
                // Exported counts are marked as fully processed once the upload call returns
                // without throwing.
                foreach (var item in infoSynchronizationDictionary)
                {
                    item.Value.Exportados.QuantidadeProcessada = item.Value.Exportados.Quantidade;
                }
                infoProgressSync.QtdItensSinc = infoSynchronizationDictionary.QuantidadeProcessada;
                infoProgressSync.QtdTotalItens = infoSynchronizationDictionary.Quantidade;
                await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
                await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
                // Clears the stage label and the current item so that the download stage starts
                // with a clean progress message.
                infoProgressSync.TipoSinc = "";
                infoProgressSync.ItemSinc = null;

            }
            catch (Exception e)
            {
                twLog.Write($"Exception {e.ToString()}");
                twLog.Flush();
                successSincronia = false;
                exMessage = e.Message;
                throw new Exception(e.Message);
            }
            
            try
            {
                // The download sends "envio" as "false" and the last successful date in the
                // "yyyy-MM-dd HH:mm:ss" format. The body is an empty LastSynchronization
                // serialized as JSON. The timeout is raised to ten minutes for large server files.
                HttpClient httpClient = new HttpClient();

                string data = string.Empty;
                if (dataInfoSincronizacao.HasValue)
                {
                    data = dataInfoSincronizacao.Value.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    data = "null";
                }
                httpClient.DefaultRequestHeaders.Add("token", userToken);
                httpClient.DefaultRequestHeaders.Add("user", userName);
                httpClient.DefaultRequestHeaders.Add("envio", "false");
                httpClient.DefaultRequestHeaders.Add("Versao", configuration);
                httpClient.DefaultRequestHeaders.Add("MacAdress", macAdress);
                httpClient.DefaultRequestHeaders.Add("ultimaDataSincronizacao", data );
                Console.WriteLine("XXXXXXXXXXXXXXXXXXXXXXXXXXX: " + data );
                httpClient.Timeout = TimeSpan.FromMinutes(10);
                infoProgressSync.TipoSinc = "Baixando arquivo do Servidor";
                await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
                var emptyObject = new LastSynchronization();
                var jsonToSend = JsonConvert.SerializeObject(emptyObject, Formatting.None);
                var content = new StringContent(jsonToSend);
                // The body is saved whatever the status code is. When the server answers with a
                // JSON error instead of a zip, that error surfaces at extraction as an
                // InvalidDataException, which the handler below parses.
                byte[] bytes = httpClient.PostAsync(url, content, new CancellationTokenSource().Token).Result.Content.ReadAsByteArrayAsync().Result;
                File.WriteAllBytes(filePath, bytes);
                infoProgressSync.TipoSinc = "Arquivo Recebido do Servidor";
                await _hubContext.Clients.All.GetProgressSync(infoProgressSync); 
      
            }
            catch (WebException e)
            {
                twLog.Write($"WebException {e.ToString()}");
                twLog.Flush();
                successSincronia = false;
                exMessage = e.Message;
                throw new Exception(e.Message);
            }
            catch (TaskCanceledException e)
            {
                twLog.Write($"TaskCanceledException {e.ToString()}");
                twLog.Flush();
                successSincronia = false;
                exMessage = e.Message;
            }
            catch (Exception ex)
            {
                twLog.Write($"Exception {ex.ToString()}");
                twLog.Flush();
                successSincronia = false;
                exMessage = ex.Message;
                throw new Exception(ex.Message);
            }

            try
            {
                // Earlier extracted files are removed first because ExtractToDirectory without an
                // overwrite flag throws IOException when a target file already exists.
                if (System.IO.File.Exists(tempPath))
                {
                    System.IO.File.Delete(tempPath);
                }
                if (System.IO.File.Exists(tempPathPlanilha))
                {
                    System.IO.File.Delete(tempPathPlanilha);
                }
                if (System.IO.File.Exists(tempPathWebAmbiente))
                {
                    System.IO.File.Delete(tempPathWebAmbiente);
                }
                ZipFile.ExtractToDirectory(filePath, pathTools.SYNC_PATH_TEMP);


                try
                {
                    // A spreadsheet archive is optional. For each entry that already exists
                    // locally, the file is made writable and deleted, because the files are set
                    // read-only after each import and extraction will not overwrite them.
                    if(File.Exists(tempPathPlanilha))
                    {          
                        using (ZipArchive archive = ZipFile.OpenRead(tempPathPlanilha))
                        {
                            foreach (var file in archive.Entries)
                            {
                                // An entry's ToString is its full name inside the archive.
                                // IsInsideFolder limits the deletion to paths that resolve under
                                // ISA_PATH_FILES, so an entry such as "../x.xlsx" resolves outside
                                // that folder and is skipped.
                                if (IsInsideFolder(pathTools.ISA_PATH_FILES, pathTools.ISA_PATH_FILES + $"/{file}") && File.Exists(pathTools.ISA_PATH_FILES + $"/{file}"))
                                {
                                    File.SetAttributes(pathTools.ISA_PATH_FILES + $"/{file}", File.GetAttributes(pathTools.ISA_PATH_FILES + $"/{file}") & ~FileAttributes.ReadOnly);
                                    File.Delete(pathTools.ISA_PATH_FILES + $"/{file}");
                                }
                            }
                        }
                        ZipFile.ExtractToDirectory(tempPathPlanilha, filePathPlanilhas);
                    }

                }
                catch (Exception e)
                {
                    twLog.Write($"Exception {e.ToString()}");
                    twLog.Flush();
                    successSincronia = false;
                    exMessage = e.Message;
                    throw new Exception(e.Message);
                }
                
                // Every top-level file in the folder is marked read-only again, including files
                // that were not in this archive. This runs even when no spreadsheet archive was
                // received.
                var allFilesPlanilha = Directory.EnumerateFiles(pathTools.ISA_PATH_FILES);
                foreach ( var file in allFilesPlanilha)
                {
                    System.IO.File.SetAttributes(file, System.IO.File.GetAttributes(file) | FileAttributes.ReadOnly);
                }

                try
                {
                    // Uses the same delete-then-extract handling as the spreadsheets, applied to
                    // WEB_AMBIENTE_PATH_FILES.
                    if(File.Exists(tempPathWebAmbiente))
                    {
                        using (ZipArchive archive = ZipFile.OpenRead(tempPathWebAmbiente))
                        {
                            foreach (var file in archive.Entries)
                            {
                                if (IsInsideFolder(pathTools.WEB_AMBIENTE_PATH_FILES, pathTools.WEB_AMBIENTE_PATH_FILES + $"/{file}") && File.Exists(pathTools.WEB_AMBIENTE_PATH_FILES + $"/{file}"))
                                {
                                    File.SetAttributes(pathTools.WEB_AMBIENTE_PATH_FILES + $"/{file}", File.GetAttributes(pathTools.WEB_AMBIENTE_PATH_FILES + $"/{file}") & ~FileAttributes.ReadOnly);
                                    File.Delete(pathTools.WEB_AMBIENTE_PATH_FILES + $"/{file}");
                                }
                            }
                        }
                        ZipFile.ExtractToDirectory(tempPathWebAmbiente, filePathWebAmbiente);
                    }

                }
                catch (Exception e)
                {
                    twLog.Write($"Exception {e.ToString()}");
                    twLog.Flush();
                    successSincronia = false;
                    exMessage = e.Message;
                    throw new Exception(e.Message);
                }
                
                var allFilesWebAmbiente = Directory.EnumerateFiles(pathTools.WEB_AMBIENTE_PATH_FILES);
                foreach ( var file in allFilesWebAmbiente)
                {
                    System.IO.File.SetAttributes(file, System.IO.File.GetAttributes(file) | FileAttributes.ReadOnly);
                }

                // compressed.json is required. If it is missing, ReadAllBytes throws, the general
                // catch moves the downloaded zip to SYNC_PATH_FAIL, and the run fails.
                // StartSynchronization gets the same progress objects, run id and log writer.
                string dados_json = Encoding.UTF8.GetString(System.IO.File.ReadAllBytes(tempPath));         
                await StartSynchronization(dados_json, infoProgressSync, infoSynchronizationDictionary, IdSynchronization, dataInicio, twLog);
                // The downloaded zip is kept under SYNC_PATH_OK only after the import has returned
                // without throwing.
                System.IO.File.Move(filePath, pathTools.SYNC_PATH_OK + "/" + fileName + ".zip");
                System.IO.File.Delete(tempPath);
                System.IO.File.Delete(tempPathPlanilha);
                System.IO.File.Delete(tempPathWebAmbiente);
            }
            catch (InvalidDataException e)
            {
                twLog.Write($"InvalidDataException {e.ToString()}");
                twLog.Flush();
                var NOVO_CAMINHO = Path.ChangeExtension(filePath, ".txt");
                System.IO.File.Copy(filePath, NOVO_CAMINHO);
                var generatedContent =  Encoding.UTF8.GetString(System.IO.File.ReadAllBytes(NOVO_CAMINHO));
                var messages = string.Empty;
                var returnErr = JsonConvert.DeserializeObject<ReturnErrorSynchronizationDto>(generatedContent);
                System.IO.File.Delete(NOVO_CAMINHO);
                if (returnErr != null && returnErr.Messages != null && returnErr.Messages.App != null) {
                    foreach (var item in returnErr.Messages.App) {
                        messages += item.Text;
                    }
                    throw new Exception(messages);
                }
                    // Whichever throw runs here, the outer catch sets successSincronia and
                    // exMessage again. The downloaded file stays in SYNC_PATH and is not moved to
                    // SYNC_PATH_FAIL.
                    successSincronia = false;
                    exMessage = e.Message;
                    throw new Exception(e.Message);
            }
            catch (Exception e)
            {
                twLog.Write($"Exception {e.ToString()}");
                twLog.Flush();
                successSincronia = false;
                exMessage = e.Message;
                System.IO.File.Move(filePath, pathTools.SYNC_PATH_FAIL + "/" + fileName + ".zip");
                throw new Exception(e.Message);
            }
            finally
            {
                System.IO.File.Delete(tempPath);
                System.IO.File.Delete(tempPathPlanilha);
            }
            // The end time and the closing log entry are written only when every inner step
            // returns, which includes the path where a timed-out download was not rethrown.
            dataFim = BrasiliaTime.Now;
            twLog.Write("SINCRONIZACAO FINALIZADA");
            twLog.Write($";{dataFim}");
            twLog.Flush();
            twLog.Dispose();
        }
        catch (Exception e)
        {
            successSincronia = false;
            exMessage = e.Message;
            throw new Exception(e.Message);
        }
        finally
        {
            Console.Write("Sincronização finalizada em: " + BrasiliaTime.Now.ToString());
            await GravaInfoSincronizacao(false, userId, IdSynchronizationGuid, dataInicio, dataFim, fileLogPath, successSincronia, exMessage);
            EnvioInformacoesEndPoint(pathTools.SYNC_PATH_INFO_SINCRONIZACAO, pathTools.SYNC_PATH_UPLOAD, userName, userToken, macAdress, baseAddressSolvora);
        }
    }

    /// <summary>
    /// Builds a zip of the run history and the app log and posts it to the server. It loads every
    /// INFO_SINCRONIZACAO row newest first and writes them as JSON into
    /// SYNC_PATH_INFO_SINCRONIZACAO. It copies the file named by MAIN_LOG_PATH there when that file
    /// exists, then zips the folder. Every error, including a rejected response, is only printed to
    /// the console.
    /// </summary>
    private async void EnvioInformacoesEndPoint(string SYNC_PATH_INFO_SINCRONIZACAO, string SYNC_PATH_UPLOAD, string userName, string userToken, string macAdress, string url)
    {
        try
        {
            // ToList runs the query first, so the Mapster mapping to DTOs happens in memory.
            var infoSincronizacao = _infoSincronizacaoRepository.Entity.AsNoTracking()
                                                     .OrderByDescending(x => x.DatSincronizacao)
                                                     .ToList()
                                                     .Adapt<List<InfoSincronizacaoDto>>();

            var infoSincronizacaoJson = new InfoSincronizacaoJson();

            infoSincronizacaoJson.InfoSincronizacao = infoSincronizacao;

            var jsonSettings = new JsonSerializerSettings
            {
                Formatting = Formatting.None
            };

            var json = JsonConvert.SerializeObject(infoSincronizacaoJson, jsonSettings);

            var tempPathToUpload = $"{SYNC_PATH_INFO_SINCRONIZACAO}/compressed_upload.json";
            if (System.IO.File.Exists(tempPathToUpload))
            {
                System.IO.File.Delete(tempPathToUpload);
            }

            System.IO.File.WriteAllText(tempPathToUpload, json);

            var path_app = Environment.GetEnvironmentVariable("MAIN_LOG_PATH");

            var sync_zipPath = $"{SYNC_PATH_UPLOAD}/mainLog.zip"; // Caminho onde o arquivo ZIP será gerado

            // The old zip is deleted because CreateFromDirectory throws if the destination file
            // exists.
            if (System.IO.File.Exists(sync_zipPath)) // Evita erro caso já exista um zip antigo
            {
                System.IO.File.Delete(sync_zipPath);
            }

            if (path_app != null && System.IO.File.Exists(path_app))
            {
                var app_log_path = $"{SYNC_PATH_INFO_SINCRONIZACAO}/main.log";
                if (System.IO.File.Exists(app_log_path))
                {
                    System.IO.File.Delete(app_log_path);
                }
                System.IO.File.Copy(path_app, app_log_path);
            }
            // The zip holds everything in the folder: the JSON, a main.log copied now or left from
            // an earlier run, and any other file there.
            ZipFile.CreateFromDirectory(SYNC_PATH_INFO_SINCRONIZACAO, sync_zipPath);

            using var httpClient = new HttpClient();

            httpClient.DefaultRequestHeaders.Add("envio", "true");
            httpClient.DefaultRequestHeaders.Add("user", userName);
            httpClient.DefaultRequestHeaders.Add("token", userToken);
            httpClient.DefaultRequestHeaders.Add("MacAdress", macAdress);
            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            using var fileStream = System.IO.File.OpenRead(sync_zipPath);
            using var streamContent = new StreamContent(fileStream);
            using var formData = new MultipartFormDataContent();
            formData.Add(streamContent, "file", Path.GetFileName(sync_zipPath));

            // Posts to the base address plus "/solvora/sincroniaV2/captureLog". The "ds6" prefix
            // that ReadFile adds to the sync URL is not used here.
            var responseMessage = await httpClient.PostAsync(url + "/solvora/sincroniaV2/captureLog", formData);

            if (!responseMessage.IsSuccessStatusCode)
                throw new HttpRequestException($"Erro no upload: {responseMessage.StatusCode}");

            var responseBytes = await responseMessage.Content.ReadAsByteArrayAsync();
            var responseContent = Encoding.UTF8.GetString(responseBytes);

            if (string.IsNullOrEmpty(responseContent))
            {
                throw new Exception("Arquivo não encontrado ou resposta vazia!");
            }

            var typeReturn = JsonConvert.DeserializeObject<ReturnSynchronizationDto>(responseContent);

            if (typeReturn is not null)
            {
                // A response with Success false and app messages throws, and the catch below only
                // prints that exception. A response with no messages returns silently.
                if (!typeReturn.Success)
                {
                    var messages = string.Empty;

                    var returnErr = JsonConvert.DeserializeObject<ReturnErrorSynchronizationDto>(responseContent);

                    if (returnErr is not null)
                    {
                        if (returnErr.Messages is not null && returnErr.Messages.App is not null)
                        {
                            foreach (var item in returnErr.Messages.App)
                            {
                                messages += item.Text;
                            }
                            throw new Exception(messages);
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            System.Console.WriteLine(ex.Message);
        }
    }

    /// <summary>
    /// This writes the run row through its own SqlConnection, outside the EF context. inicializando
    /// true inserts; false updates by ROWID. Callers await it, so its exceptions reach them.
    /// </summary>
    private async Task GravaInfoSincronizacao(bool inicializando, Guid userId, Guid IdSynchronizationGuid, DateTime dataInicio, DateTime dataFim, string fileLogPath, bool SuccessSincronia, string? exMessage = null)
    {
        // OpenOrCreate makes an empty log on the first call, so the inserted row starts with an
        // empty Log. FileShare.ReadWrite lets this read run while ReadFile's StreamWriter still
        // holds the file open for writing.
        using var fileStream = new FileStream(fileLogPath, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite);
        fileStream.Position = 0;
        using var reader = new StreamReader(fileStream);
        var log = reader.ReadToEnd();
        reader.Close();
        // The connection string is taken from the EF database behind _abortoRepository, so the row
        // goes to the same database through a separate connection.
        var newConnection = new SqlConnection(_abortoRepository.Context.Database.GetConnectionString());
        var infoSincronizacao = new InfoSincronizacao
        {
            RowId = IdSynchronizationGuid,
            DataInicioSincronizacao = dataInicio,
            DataFimSincronizacao = dataFim,
            Log = log,
            Success = SuccessSincronia,
            UserId = userId,
            DatSincronizacao = _dataSyncronization
        };
        // When a run fails with a message, the LOG column stores that message instead of the log
        // file's contents.
        if (!SuccessSincronia && !string.IsNullOrWhiteSpace(exMessage))
        {
            infoSincronizacao.Log = exMessage;
        }
        try
        {
            await newConnection.OpenAsync();
            using var command = newConnection.CreateCommand();
            if (inicializando)
            {
                // On insert, DAT_SINCRONIZACAO and DAT_INCLUSAO both take _dataSyncronization,
                // COD_USUARIO_INCLUSAO takes the user id, and ATIVO is fixed at 1.
                command.CommandText = @"INSERT INTO INFO_SINCRONIZACAO
                    (ROWID, DATA_INICIO_SINCRONIZACAO, DATA_FIM_SINCRONIZACAO, LOG, SUCCESS, USER_ID, DAT_SINCRONIZACAO, DAT_INCLUSAO, COD_USUARIO_INCLUSAO, ATIVO)
                    values (@RowId, @DataInicio, @DataFim, @Log, @Success, @UserId, @DataSync, @DataInclusao, @CodUsuarioInclusao, 1);";
                command.Parameters.AddWithValue("@RowId", infoSincronizacao.RowId);
                command.Parameters.AddWithValue("@DataInicio", infoSincronizacao.DataInicioSincronizacao);
                command.Parameters.AddWithValue("@DataFim", infoSincronizacao.DataFimSincronizacao);
                command.Parameters.AddWithValue("@Log", infoSincronizacao.Log);
                command.Parameters.AddWithValue("@Success", false);
                command.Parameters.AddWithValue("@UserId", infoSincronizacao.UserId);
                command.Parameters.AddWithValue("@DataSync", infoSincronizacao.DatSincronizacao);
                command.Parameters.AddWithValue("@DataInclusao", infoSincronizacao.DatSincronizacao);
                command.Parameters.AddWithValue("@CodUsuarioInclusao", infoSincronizacao.UserId);
            }
            else //Atualizar
            {
                // The update changes only the outcome, the log, the end time and the alteration
                // audit columns, so the start time and the sync date stay as inserted. An unknown
                // ROWID updates zero rows and does not throw.
                command.CommandText = @"UPDATE INFO_SINCRONIZACAO
                       SET
                          SUCCESS = @Success,
                          LOG = @Log,
                          DATA_FIM_SINCRONIZACAO = @DataFim,
                          COD_USUARIO_ALTERACAO = @CodUsuarioAlteracao,
                          DAT_ALTERACAO = @DataAlteracao   
                     WHERE ROWID = @RowId";
                command.Parameters.AddWithValue("@RowId", infoSincronizacao.RowId);
                command.Parameters.AddWithValue("@DataFim", infoSincronizacao.DataFimSincronizacao);
                command.Parameters.AddWithValue("@Log", infoSincronizacao.Log);
                command.Parameters.AddWithValue("@Success", infoSincronizacao.Success);
                command.Parameters.AddWithValue("@DataAlteracao", BrasiliaTime.Now);
                command.Parameters.AddWithValue("@CodUsuarioAlteracao", infoSincronizacao.UserId);
            }
            await command.ExecuteNonQueryAsync();

        }
        catch (Exception e)
        {
            // Only the message is rethrown. Through ReadFile's final block, a failed update
            // replaces the run's own exception.
            throw new Exception(e.Message);
        }

    }

    /// <summary>
    /// This uploads the export zip with the run id in the "id-sinc" header. A non-success status,
    /// an empty body, or Success false with app messages all throw inside the try. The catch
    /// passes those failures on to ReadFile.
    /// </summary>
    private async Task EnviarArquivoParaServidor(string IdSynchronization, string userToken, string userName, string macAdress, string zipPathToUpload, string url, InfoProgressSync infoProgressSync)
    {
        try
        {
            using var httpClient = new HttpClient();

            httpClient.DefaultRequestHeaders.Add("envio", "true");
            httpClient.DefaultRequestHeaders.Add("user", userName);
            httpClient.DefaultRequestHeaders.Add("token", userToken);
            httpClient.DefaultRequestHeaders.Add("MacAdress", macAdress);
            httpClient.DefaultRequestHeaders.Add("id-sinc", $"{IdSynchronization.ToString()}");
            httpClient.DefaultRequestHeaders.Add("Versao", configuration);

            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            // Clients are told that the upload has started before the request is sent, which
            // matters because the request can run long.
            infoProgressSync.TipoSinc = "Enviando Para Servidor";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            
            // The zip stays open until the response has been read. The file itself is left in
            // SYNC_PATH_TEMP.
            using (var fileStream = System.IO.File.OpenRead(zipPathToUpload))
            {
                using var streamContent = new StreamContent(fileStream);
                using var formData = new MultipartFormDataContent();
                formData.Add(streamContent, "file", Path.GetFileName(zipPathToUpload));

                var responseMessage = await httpClient.PostAsync(url, formData);

                if (!responseMessage.IsSuccessStatusCode)
                    throw new HttpRequestException($"Erro no upload: {responseMessage.StatusCode}");

                var responseBytes = await responseMessage.Content.ReadAsByteArrayAsync();
                var responseContent = Encoding.UTF8.GetString(responseBytes);

                if (string.IsNullOrEmpty(responseContent))
                {
                    throw new Exception("Arquivo não encontrado ou resposta vazia!");
                }

                var typeReturn = JsonConvert.DeserializeObject<ReturnSynchronizationDto>(responseContent);

                if (typeReturn is not null)
                {
                    // Success false only throws when the error parses and has app messages. With
                    // no messages, the method returns normally and the upload counts as done.
                    if (!typeReturn.Success)
                    {
                        var messages = string.Empty;

                        var returnErr = JsonConvert.DeserializeObject<ReturnErrorSynchronizationDto>(responseContent);

                        if (returnErr is not null)
                        {
                            if (returnErr.Messages is not null && returnErr.Messages.App is not null)
                            {
                                foreach (var item in returnErr.Messages.App)
                                {
                                    messages += item.Text;
                                }
                                throw new Exception(messages);
                            }
                        }
                    }
                }
            }
        }
        catch (Exception)
        {
            throw;
        }
    }

    /// <summary>
    /// Both paths are made absolute, and the base gets a trailing separator so that "/a/isa" does
    /// not match "/a/isa2/f". The comparison is ordinal and case-sensitive. An empty base means the
    /// current directory.
    /// </summary>
    private static bool IsInsideFolder(string baseFolder, string path)
    {
        var fullBase = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
        if (!Path.EndsInDirectorySeparator(fullBase))
        {
            fullBase += Path.DirectorySeparatorChar;
        }
        return Path.GetFullPath(path).StartsWith(fullBase, StringComparison.Ordinal);
    }
}
