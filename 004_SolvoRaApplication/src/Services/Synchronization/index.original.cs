using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using System.Diagnostics;
using System.Net.NetworkInformation;
using Newtonsoft.Json;
using Exception = System.Exception;
using Microsoft.Data.SqlClient;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
    /// <summary>
    /// Imports one device batch: parses the JSON, pushes progress to every connected client, then
    /// applies every section inside a single database transaction. Any failure rolls back the whole
    /// batch, writes to the log and rethrows.
    /// </summary>
    private async Task StartSynchronization(
        string rawData,
        InfoProgressSync infoProgressSync,
        InfoSynchronizationDictionary infoSynchronizationDictionary,
        string IdSynchronization,
        DateTime dataInicio,
        StreamWriter twLog)
    {
        // Every failure, including the rethrows from the transaction block, reaches the outer
        // catch and is rethrown as a plain Exception carrying only the message text, so callers
        // cannot match on DbUpdateException or SqlException.
        try
        {
            // An empty or whitespace payload returns quietly: no transaction is opened, no
            // progress is sent and IsFinish is never set.
            if (string.IsNullOrWhiteSpace(rawData))
            {
                return;
            }

            // JSON that parses to null (for example the literal "null") also returns without any
            // progress update. Malformed JSON throws and is wrapped by the outer catch.
            var resultSynchronization = JsonConvert.DeserializeObject<ResultSynchronizationDto>(rawData);
            if (resultSynchronization == null)
            {
                return;
            }

            // DATE_SYNC is read as Unix seconds. For example, 1700000000 is 2023-11-14 22:13:20
            // UTC, which becomes 19:13:20 at UTC-3 if BrasiliaTime applies that offset. Without
            // DATE_SYNC, _dataSyncronization keeps whatever value it already had.
            if (resultSynchronization.DATE_SYNC.HasValue)
            {
                var utcDate = DateTimeOffset.FromUnixTimeSeconds(resultSynchronization.DATE_SYNC.Value).UtcDateTime;
                _dataSyncronization = BrasiliaTime.ToBrasiliaTime(utcDate);
            }

            // Fills the per-section counters from the payload. The totals read next come from this
            // call, so it must run before the first progress push.
            infoSynchronizationDictionary.SetImportacao(resultSynchronization, IdSynchronization);

            infoProgressSync.QtdItensSinc = infoSynchronizationDictionary.QuantidadeProcessada;
            infoProgressSync.QtdTotalItens = infoSynchronizationDictionary.Quantidade;
            // Sends the progress to Clients.All, so every connected screen sees this sync, not
            // only the one that started it.
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            // This is set after the first push, so clients see "IMPORTAÇÃO" only from the next
            // progress message onward.
            infoProgressSync.TipoSinc = "IMPORTAÇÃO";

            // Any value other than "OneByOne" (case-insensitive), including a missing key, leaves
            // batch mode on.
            var insertMode = _configuration["Sync:InsertMode"] ?? "Batch";
            // This writes a shared holder rather than a local. Each run overwrites it, so two
            // concurrent syncs with different settings can affect each other.
            SyncInsertMode.OneByOne.Value =
                insertMode.Equals("OneByOne", StringComparison.OrdinalIgnoreCase);
            // The transaction is opened on the abortion repository's context. Steps only join it
            // if their repositories share this same context instance.
            var _ctx = _abortoRepository.Context;
            var sw = System.Diagnostics.Stopwatch.StartNew();
            await using var transaction = await _ctx.Database.BeginTransactionAsync();
            try
            {

             // Steps run one after another and each is wrapped by SalvarComTratamentoAsync. Order
             // matters for foreign keys: Seed and user changes come first, parents are upserted
             // before children, and each upsert is paired with its delete. Moving a step ahead of
             // the rows it references can raise SQL error 547 and roll back everything.
             await SalvarComTratamentoAsync(() => Seed());
             await SalvarComTratamentoAsync(() => SynchronizeUsuario(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeEditUsuario(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteUsuario(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeChangeStatusUsuario(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUsuarioAlterarSenha(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUsuarioChangeConfigUsuario(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUsuarioResetPassword(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeEfetivarDescarte(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUploadArquivoBovinos(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeSendGruposCompletoPMBOK(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeEditSendGruposCompletoPMBOK(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeSaveFeedback(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeCiclo(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpSertTratamento(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpSertZH(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpSertLote(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpSertProdutoMedicamentoVacina(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpSertZhUsuario(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpSertTipoRegrasAlerta(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpSertUnidadeMedida(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteZh(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteUnidadeMedida(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteProdutoMedicamentoVacina(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteLote(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteZhUsuario(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteTratamentos(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteTipoRegraAlerta(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeRenovarDescarte(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeRenovarEtapaCriado(resultSynchronization));

             // Location
             await SalvarComTratamentoAsync(() => SynchronizeUpSertMapaCroqui(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpSertAlertas(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpSertSituacaoBovino(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteMapaCroqui(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteMapa(resultSynchronization));

             //CAP
             await SalvarComTratamentoAsync(() => SynchronizeUpSertTipoArvore(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteTipoArvore(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpSertDiametroCobertura(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteDiametroCobertura(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpSertEspecie(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteEspecie(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpSertCAP(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteCAP(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpSertIntervencao(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteIntervencao(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpSertCAPImages(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteCAPImages(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpSertCAPNotificacoes(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteCAPNotificacoes(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpSertCAPSincronizacao(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteCAPSincronizacao(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpSertIndividuoCAP(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteIndividuoCAP(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpSertCampanha(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteCampanha(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpSertCampanhaMapa(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteCampanhaMapa(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpSertCampanhaIndividuo(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteCampanhaIndividuo(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpSertCampanhaMapaCroqui(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteCampanhaMapaCroqui(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpSertCampanhaIntervencao(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteCampanhaIntervencao(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteAssociacaoCampanha(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpSertCAPFeedback(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteCAPFeedback(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpSertAssociacaoCAPCampanha(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteAssociacaoCAPCampanha(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpSertCAPFeedbackPergunta(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteCAPFeedbackPergunta(resultSynchronization));

             // Chegada + Nati
             await SalvarComTratamentoAsync(() => SynchronizeUpSertChegada(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteChegada(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpSertComparativoCards(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteComparativoCards(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpSertChegadaRelatorioVerificacao(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteChegadaRelatorioVerificacao(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpSertChegadaLote(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteChegadaLote(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpSertNati(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteNati(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpSertNatiMapas(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteNatiMapas(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpSertNatiLote(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteNatiLote(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpSertNatiOcorrencia(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteNatiOcorrencia(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpSertComprasLoteNati(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteComprasLoteNati(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpSertSASA(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteSASA(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpSertTransportadorChegada(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteTransportadorChegada(resultSynchronization));

            // bestiario
            await SalvarComTratamentoAsync(() => SynchronizeUpsertBestiarioFazenda(resultSynchronization));
            await SalvarComTratamentoAsync(() => SynchronizeDeleteBestiarioFazenda(resultSynchronization));
            await SalvarComTratamentoAsync(() => SynchronizeUpsertBestiarioLote(resultSynchronization));
            await SalvarComTratamentoAsync(() => SynchronizeDeleteBestiarioLote(resultSynchronization));

            // paddock
            await SalvarComTratamentoAsync(() => SynchronizeUpSertPaddock(resultSynchronization));
            await SalvarComTratamentoAsync(() => SynchronizeDeletePaddock(resultSynchronization));

            //associa paddock ao croquis
            await SalvarComTratamentoAsync(() => SynchronizeUpSertCroquiPaddock(resultSynchronization));
            await SalvarComTratamentoAsync(() => SynchronizeDeleteCroquiPaddock(resultSynchronization));

            //georreferenciamento
            await SalvarComTratamentoAsync(() => SynchronizeUpsertGeorreferenciamento(resultSynchronization));
            
            //da baixa bestiario
            await SalvarComTratamentoAsync(() => SynchronizeDeliveryStockDatasFromBestiario(resultSynchronization));
            
            //insumos fazenda
            await SalvarComTratamentoAsync(() => SynchronizeStockProductsBatches(resultSynchronization));
            await SalvarComTratamentoAsync(() => SynchronizeStockProductsArmazem(resultSynchronization));
            await SalvarComTratamentoAsync(() => SynchronizeMovStockProducts(resultSynchronization));

             // Upsert das Vacinas
             await SalvarComTratamentoAsync(() => UpsertRegistroVacina(resultSynchronization));
             await SalvarComTratamentoAsync(() => UpsertResultado(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeUpsertDosePerdida(resultSynchronization));
             await SalvarComTratamentoAsync(() => SynchronizeDeleteDosePerdida(resultSynchronization));

            // Ciclo Insercao

            await SalvarComTratamentoAsync(() => SynchronizeUpSertCicloInsercao(resultSynchronization));
            await SalvarComTratamentoAsync(() => SynchronizeDeleteCicloInsercao(resultSynchronization));
            await SalvarComTratamentoAsync(() => SynchronizeUpSertBasesCicloInsercao(resultSynchronization));
            await SalvarComTratamentoAsync(() => SynchronizeDeleteBasesCicloInsercao(resultSynchronization));

            // Pesagem em Campo
            await SalvarComTratamentoAsync(() => SynchronizeUpSertPesagemCampo(resultSynchronization));
            await SalvarComTratamentoAsync(() => SynchronizeDeletePesagemCampo(resultSynchronization));

            // Nothing becomes visible before this commit. A throw from any step above discards all
            // earlier steps.
            await transaction.CommitAsync();

            sw.Stop();
            _logger.LogInformation("{Modo} {Itens} {TempoMs}",
                insertMode, infoProgressSync.QtdTotalItens, sw.ElapsedMilliseconds);
            }
            catch (DbUpdateException ex) when (
                ex.InnerException is SqlException { Number: 547 } sql)
            {
                _logger.LogError("{ErrorNumber} {SqlMessage} {EntryCount}",
                    sql.Number, sql.Message, ex.Entries?.Count ?? 0);

                // Logs the key and foreign-key property names of every entry in the failed save.
                // These are column names, not values, so the exact offending row has to be found
                // from the type name and the SQL message.
                foreach (var entry in ex.Entries ?? Enumerable.Empty<EntityEntry>())
                {
                    var typeName = entry.Entity.GetType().Name;
                    var pkString = string.Join(",",
                        entry.Metadata.FindPrimaryKey()?.Properties.Select(p => p.Name) ?? Array.Empty<string>());
                    var fkMessages = string.Join(", ", entry.Metadata.GetForeignKeys()
                        .SelectMany(fk => fk.Properties)
                        .Select(p => p.Name)
                        .Distinct());

                    _logger.LogError("{Tipo} {Pk} {Fks} {Erro}",
                        typeName, pkString, fkMessages, sql.Message);
                }

                // Rolls back before writing the log, so the database is released even if writing
                // the log file fails.
                await transaction.RollbackAsync();
                // ItemSinc names the section in progress when the failure happened, assuming
                // SalvarComTratamentoAsync or the steps keep it up to date.
                twLog.Write("\n FALHA FK547 EM " + infoProgressSync.ItemSinc + ": " + sql.Message);
                twLog.Flush();
                // The rethrow skips the final progress push below, so clients never receive
                // IsFinish for a failed batch.
                throw;
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                twLog.Write(
                    $"\n FALHA EM {infoProgressSync.ItemSinc}: {ex.Message} | {ex.InnerException?.Message}");
                twLog.Flush();
                throw;
            }

            // Reached only after a commit. The finished state is reset and reported.
            infoProgressSync.TipoSinc = "";
            infoProgressSync.ItemSinc = null;
            // The item count is reported as complete unless any section was flagged with Error, in
            // which case it is set to 0 so the screen shows the run as not fully applied.
            infoProgressSync.QtdItensSinc = infoProgressSync.QtdTotalItens;
            foreach (var key in infoSynchronizationDictionary)
                if (key.Value.Error)
                {
                    infoProgressSync.QtdItensSinc = 0;
                    break;
                }

            // The "dd" format gives whole days, so a run of 1h 2m 3s shows as 00.01:02:03. Both
            // timestamps use BrasiliaTime, so the difference does not depend on the server time
            // zone.
            infoProgressSync.Tempo = (BrasiliaTime.Now - dataInicio).ToString(@"dd\.hh\:mm\:ss");
            infoProgressSync.DataFinal = BrasiliaTime.Now.ToString("dd/MM/yyyy - HH:mm:ss");
            infoProgressSync.IsFinish = true;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
        catch (Exception ex)
        {
            throw new Exception("Erro ao sincronizar dados. " + ex.Message);
        }
    }

    /// <summary>
    /// Returns the physical address of the first network interface that is up. The order of
    /// interfaces is whatever the operating system reports, and the value can be an empty string
    /// for interfaces without a hardware address. It throws only when no interface is up.
    /// </summary>
    private static string GetMacAdress() =>
        NetworkInterface.GetAllNetworkInterfaces()
            .Where(nic => nic.OperationalStatus == OperationalStatus.Up)
            .Select(nic => nic.GetPhysicalAddress().ToString())
            .FirstOrDefault() ?? throw new InvalidOperationException("GetMacAdress not found.");
    /// <summary>
    /// These are public static mutable fields shared by every instance and thread.
    /// </summary>
    public static string pasta_ds6 = "/versao";
    public static string usuario_ds6 = "/usuario.exemplo";
    public static string configuration = string.Empty;
}
