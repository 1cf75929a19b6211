/*
 * Imports one JSON batch from a device into the database as a single all-or-nothing transaction
 * and reports its progress to every client of a SignalR hub. The payload is parsed, its sync date
 * is stored on the instance and its section counters are filled, then a first progress message
 * goes out. After that, the insert mode is read from configuration into a shared static holder and
 * a transaction is opened on one repository's DbContext. A long fixed sequence of section steps
 * runs through a thin wrapper, and the batch is committed only after the last step. On success,
 * the final counts, elapsed time and finish flag are pushed. On any failure, the batch is rolled
 * back, a line is written to the caller's log writer and the error travels up wrapped in a plain
 * Exception. A MAC-address helper and three static string fields sit alongside, shared by every
 * instance.
 */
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
                // The caller cannot tell this apart from a successful import, because the method
                // completes normally and leaves the counters and progress object exactly as they
                // were passed in.
                return;
            }

            // JSON that parses to null (for example the literal "null") also returns without any
            // progress update. Malformed JSON throws and is wrapped by the outer catch.
            var resultSynchronization = JsonConvert.DeserializeObject<ResultSynchronizationDto>(rawData);
            // Json.NET's default settings ignore JSON properties the DTO does not declare, and any
            // section missing from the JSON keeps its default value in the DTO.
            if (resultSynchronization == null)
            {
                // Returning here also skips SetImportacao, so the counter dictionary keeps
                // whatever the caller put in it.
                return;
            }

            // DATE_SYNC is read as Unix seconds. For example, 1700000000 is 2023-11-14 22:13:20
            // UTC, which becomes 19:13:20 at UTC-3 if BrasiliaTime applies that offset. Without
            // DATE_SYNC, _dataSyncronization keeps whatever value it already had.
            if (resultSynchronization.DATE_SYNC.HasValue)
            {
                // FromUnixTimeSeconds accepts only values from -62135596800 to 253402300799 (years
                // 0001 to 9999). Anything outside that range throws ArgumentOutOfRangeException,
                // which the outer catch wraps like any other failure.
                var utcDate = DateTimeOffset.FromUnixTimeSeconds(resultSynchronization.DATE_SYNC.Value).UtcDateTime;
                // The field is assigned before the first step runs, so every step invoked below
                // that reads it sees this batch's date rather than a previous one.
                _dataSyncronization = BrasiliaTime.ToBrasiliaTime(utcDate);
            }

            // Fills the per-section counters from the payload. The totals read next come from this
            // call, so it must run before the first progress push.
            infoSynchronizationDictionary.SetImportacao(resultSynchronization, IdSynchronization);

            // For example, if SetImportacao reports 0 processed out of 1200, the first message
            // shows 0 of 1200. This value is overwritten with the total once the batch commits.
            infoProgressSync.QtdItensSinc = infoSynchronizationDictionary.QuantidadeProcessada;
            // QtdTotalItens is also the count written to the timing log after the commit and the
            // value QtdItensSinc is set to at the end.
            infoProgressSync.QtdTotalItens = infoSynchronizationDictionary.Quantidade;
            // Sends the progress to Clients.All, so every connected screen sees this sync, not
            // only the one that started it.
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
            // Both sends are awaited before the transaction opens. A hub failure here therefore
            // throws with nothing yet written, and the outer catch wraps it.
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
            // The stopwatch starts before BeginTransactionAsync and stops right after CommitAsync.
            // The logged time therefore covers opening the transaction, every step and the commit,
            // but not the progress pushes before or after.
            var sw = System.Diagnostics.Stopwatch.StartNew();
            // With await using, the transaction is disposed on every exit from this method,
            // including the rethrows in both catch blocks below.
            await using var transaction = await _ctx.Database.BeginTransactionAsync();
            try
            {

             // Steps run one after another and each is wrapped by SalvarComTratamentoAsync. Order
             // matters for foreign keys: Seed comes first, then parents are upserted before
             // children (the reverse of the ResultSynchronizationDto list order). Moving a step ahead of
             // the rows it references can raise SQL error 547 and roll back everything.
             await SalvarComTratamentoAsync(() => Seed());
             // The wrapper invokes each lambda and awaits it before the next one is created, so
             // the steps never overlap on the shared DbContext. EF Core does not allow concurrent
             // operations on one context. Seed, which runs just before, receives no payload, so
             // its work does not depend on the batch, yet it is still rolled back with everything
             // else on failure.
             await SalvarComTratamentoAsync(() => UnidadeFederacao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // UnidadeFederacao has completed before this step starts. Any rows this section
             // refers to from that one have therefore already been handled inside the same
             // transaction.
             await SalvarComTratamentoAsync(() => Municipio(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => EstadoCivil(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // Usuario runs ahead of the Propriedade, Visita, Planejamento and later groups, so
             // any of those sections that point at users find them already processed in this
             // transaction.
             await SalvarComTratamentoAsync(() => Usuario(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => VersaoConfig(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => Atividade(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => Cultura(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => Safra(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => AtividadeCultura(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => EstagioTalhao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => TipoIrrigacao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => GrupoProdutos(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => PrincipioAtivo(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // Produto runs after both GrupoProdutos and PrincipioAtivo have completed.
             await SalvarComTratamentoAsync(() => Produto(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => Raca(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => Categoria(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => TipoTelefone(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => TipoEndereco(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => TipoFuncao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // Empresa runs before Endereco and Telefone, and those two run before
             // UsuarioCategoria. A new section that depends on any of these must go below all of
             // them.
             await SalvarComTratamentoAsync(() => Empresa(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => Endereco(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => Telefone(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => UsuarioCategoria(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => UnidadeMedida(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // Indicador runs well before IndicadorConfig, RelVisitaIndicador and
             // AtividadeIndicador, which all come further down the sequence.
             await SalvarComTratamentoAsync(() => Indicador(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => Conversao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => TipoCampo(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => TipoColuna(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // Grupo, SubGrupo, Coluna, Item and ItemDetalhe run as an unbroken chain in this
             // order. Inserting an unrelated step inside it keeps the order intact, but moving a
             // link ahead of the one before it changes the order the chain depends on.
             await SalvarComTratamentoAsync(() => Grupo(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => SubGrupo(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => Coluna(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => Item(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => ItemDetalhe(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => IndicadorConfig(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // Propriedade runs after Projeto's prerequisites and before the six Propriedade and
             // Atividade link sections that follow. Those link sections can therefore find both
             // sides already processed.
             await SalvarComTratamentoAsync(() => Propriedade(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => Projeto(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => ProjetoAtividade(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => PropriedadeUsuario(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => PropriedadeAtividade(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => PropriedadeProjeto(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => PropriedadeTecnico(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => PropriedadeCulturaSecundaria(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => AtividadeSubGrupo(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => AtividadeItem(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => AnaliseConsistencia(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // VisitaCalendario and the two situation sections run before Visita, and every Visita
             // child section runs after it.
             await SalvarComTratamentoAsync(() => VisitaCalendario(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => SituacaoRelVisita(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => SituacaoVisita(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // Visita is processed before VisitaColuna, the VisitaIndicador sections,
             // VisitaObservacao and the RelVisita sections. This includes the
             // VisitaIndicadorCorte, VisitaIndicadorOvCorte, VisitaIndicadorOvLeite and
             // VisitaIndicadorApicultura steps placed much later.
             await SalvarComTratamentoAsync(() => Visita(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => VisitaColuna(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => VisitaIndicadorProducaoRenda(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => VisitaIndicadorLeite(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => VisitaObservacao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // GrupoRecomendacao and its Atividade link run before the two RelVis recommendation
             // sections, so those steps find the groups already handled.
             await SalvarComTratamentoAsync(() => GrupoRecomendacao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => GrupoRecomendacaoAtividade(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => RelVisSituacaoRecomendacao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => RelVisitaRecomendacao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => RelVisitaIndicador(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => TipoForrageira(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => Ir(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => IrColuna(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => IrObservacao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // Each history section (HisPropriedadeArea, HisTalhao) runs immediately after its
             // current-state section, within the same transaction.
             await SalvarComTratamentoAsync(() => PropriedadeArea(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => HisPropriedadeArea(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // Talhao runs before HisTalhao, every MovimentacaoTalhao section, TalhaoCultura and
             // MotivoDesativacaoTalhao. A new plot-related section belongs below this line.
             await SalvarComTratamentoAsync(() => Talhao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => HisTalhao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // TipoMovimentacaoTalhao runs before MovimentacaoTalhao, which in turn runs before
             // its Status and Item sections.
             await SalvarComTratamentoAsync(() => TipoMovimentacaoTalhao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => MovimentacaoTalhao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => MovimentacaoTalhaoStatus(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => MovimentacaoTalhaoItem(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => TalhaoCultura(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => MotivoDesativacao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => MotivoDesativacaoTalhao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => SituacaoPlanejamento(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // SituacaoPlanejamento runs before Planejamento, and Planejamento runs before its
             // Justificativa and His sections.
             await SalvarComTratamentoAsync(() => Planejamento(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => PlanejamentoJustificativa(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => TipoFatorSwot(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => AtividadeIndicador(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => TipoAcao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // AnaliseSwot runs after TipoFatorSwot, AtividadeIndicador and TipoAcao, but its
             // history section AnaliseSwotHis is placed after Acao and AcaoHis.
             await SalvarComTratamentoAsync(() => AnaliseSwot(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => PlanejamentoHis(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // Meta, MetaHis, Acao and AcaoHis all run after PlanejamentoHis, so every planning
             // row in the batch has been handled before goals and actions start.
             await SalvarComTratamentoAsync(() => Meta(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => MetaHis(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => Acao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => AcaoHis(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => AnaliseSwotHis(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => PlanoAcaoStatus(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // PlanoAcaoStatus runs immediately before PlanoAcao.
             await SalvarComTratamentoAsync(() => PlanoAcao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => FormacaoAcademica(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => Escolaridade(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // The Fip sections form one contiguous block. FipRecomendacao runs only after the
             // group, subgroup, classification, strategy, area, area-strategy and status sections
             // of that block.
             await SalvarComTratamentoAsync(() => FipGrupoRecomendacao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => FipSubGrupoRecomendacao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => FipClassificacao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => FipEstrategia(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => FipArea(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => FipAreaEstrategia(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => FipStatusRecomendacao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => FipRecomendacao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // FipPoligono runs before FipHisPoligono, and FipTipoAtividade runs before
             // FipAtividadeRealizada.
             await SalvarComTratamentoAsync(() => FipPoligono(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => FipHisPoligono(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => FipTipoAtividade(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => FipAtividadeRealizada(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // Rateio runs before its three item sections (RateioItem, RateioItemOnline and
             // RateioItemObservacao).
             await SalvarComTratamentoAsync(() => Rateio(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => RateioItem(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => RateioItemOnline(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => RateioItemObservacao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => TipoUso(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => TipoOperacaoMovimentacao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => TipoMovimentacao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // LoteProducao, Especie, CategoriaAnimal and the two ValoresAnimais sections all run
             // before Animal. Raca, much earlier in the sequence, has also completed by then.
             await SalvarComTratamentoAsync(() => LoteProducao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => Especie(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => CategoriaAnimal(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => ValoresAnimais(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => HisValoresAnimais(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // Animal runs before Semen, Cobertura, Parto, ControleLeiteiro, Secagem,
             // EventoSanitario, Pesagem, MovimentacaoAnimal and Aborto. A new section for animal
             // events belongs below this line.
             await SalvarComTratamentoAsync(() => Animal(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => Semen(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => SituacaoCobertura(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => Cobertura(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => Parto(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // Tanque runs immediately before ControleLeiteiro, AnaliseLeite and Cmt.
             await SalvarComTratamentoAsync(() => Tanque(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => ControleLeiteiro(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => AnaliseLeite(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => Cmt(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => Secagem(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => TipoEventoSanitario(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => EventoSanitario(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => Pesagem(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => MotivoMovimentacao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => MovimentacaoAnimal(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => MovimentacaoAnimalMotivo(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // MotivoAborto and Aborto both complete before MotivosAborto runs.
             await SalvarComTratamentoAsync(() => MotivoAborto(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => Aborto(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => MotivosAborto(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // The coffee lookup sections (TipoColheita to FinalidadePoda) all run before the
             // operational sections from AdubacaoCorrecaoSolo onward.
             await SalvarComTratamentoAsync(() => TipoColheita(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => TipoCafe(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => TipoPoda(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => TipoPosColheita(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => CafeProcessamento(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => CafeSecagem(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OperacaoAdubacao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => FinalidadePoda(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => AdubacaoCorrecaoSolo(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => ErvaDaninha(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => PragaDoenca(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => Irrigacao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => Poda(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => Colheita(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => PosColheita(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => Producao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => Rendimento(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => ControlePluviometrico(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => Comercializacao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // The Frut sections form one contiguous block. Its lookup sections (FrutPraga to
             // FrutOperacaoAdubacao) all run before the operational sections that start with
             // FrutAdubacaoCorrecaoSolo.
             await SalvarComTratamentoAsync(() => FrutPraga(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => FrutFinalidadePoda(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => FrutTipoPoda(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => FrutInsumo(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => FrutProcesso(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => FrutMetodo(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => FrutOperacaoAdubacao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => FrutAdubacaoCorrecaoSolo(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => FrutColheitaProducao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => FrutControlePraga(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => FrutErvaDaninha(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => FrutPoda(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => FrutPosColheita(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => FrutIrrigacao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => FrutInsumoPosColheita(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => FrutProcessoPosColheita(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => FrutMetodoControlePraga(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => FrutFinalidadeFrutPoda(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => FrutControlePluviometrico(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // The Corte sections form one contiguous block, beginning with category, handling
             // type, phase, movement type and service before CorteLote and
             // CorteAnimalMovimentacao.
             await SalvarComTratamentoAsync(() => CorteAnimalCategoria(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => CorteTipoManejo(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => CorteFase(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => CorteTipoMovimento(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => CorteAnimalServico(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => CorteLote(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => CorteAnimalMovimentacao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => CorteEstacaoMonta(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => CorteCobertura(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => CorteDesmame(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => CorteManejo(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => CortePesagem(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => CorteTransferencia(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // CorteTipoMovimentacao and CorteMotivoMovimentacao run after CorteAnimalMovimentacao
             // but before the CorteMovAnimalServico pair.
             await SalvarComTratamentoAsync(() => CorteTipoMovimentacao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => CorteMotivoMovimentacao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => CorteMovAnimalServico(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => CorteMovAnimalServicoMotivo(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // This step sits inside the Corte block rather than next to Visita. It therefore runs
             // after Visita and after every Corte section above it, but before the two Corte
             // valuation sections.
             await SalvarComTratamentoAsync(() => VisitaIndicadorCorte(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => CorteValoresAnimais(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => CorteHisValoresAnimais(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // The OvCorte block repeats the Corte sequence. It runs entirely after the Corte
             // block, so the two never interleave.
             await SalvarComTratamentoAsync(() => OvCorteAnimalCategoria(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvCorteTipoManejo(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvCorteTipoCobertura(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvCorteFase(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvCorteTipoMovimento(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvCorteAnimalServico(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvCorteLote(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvCorteAnimalMovimentacao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvCorteEstacaoMonta(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvCorteCobertura(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvCorteDesmame(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvCorteManejo(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvCortePesagem(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvCorteTransferencia(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // This step runs after every OvCorte section except the two valuation sections that
             // follow it.
             await SalvarComTratamentoAsync(() => VisitaIndicadorOvCorte(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvCorteValoresAnimais(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvCorteHisValoresAnimais(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // The OvLeite block comes next. Its lookup sections (TipoUso to CategoriaAnimal) run
             // before OvLeiteAnimal.
             await SalvarComTratamentoAsync(() => OvLeiteTipoUso(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvLeiteTipoOperacaoMovimentacao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvLeiteTipoMovimentacao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvLeiteTipoEventoSanitario(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvLeiteSituacaoCobertura(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvLeiteLoteProducao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvLeiteEspecie(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvLeiteRaca(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvLeiteCategoriaAnimal(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // OvLeiteAnimal runs before every OvLeite event section below it, from OvLeiteSemen
             // to OvLeiteMovimentacaoAnimalMotivo.
             await SalvarComTratamentoAsync(() => OvLeiteAnimal(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvLeiteSemen(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvLeiteCobertura(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvLeiteParto(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvLeiteValoresAnimais(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvLeiteHisValoresAnimais(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvLeiteControleLeiteiro(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvLeiteAnaliseLeite(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvLeiteCmt(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvLeiteSecagem(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvLeiteEventoSanitario(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvLeitePesagem(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvLeiteMotivoMovimentacao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvLeiteMovimentacaoAnimal(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvLeiteAborto(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvLeiteMotivoAborto(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvLeiteMotivosAborto(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OvLeiteMovimentacaoAnimalMotivo(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // This step runs after the whole OvLeite block, including
             // OvLeiteMovimentacaoAnimalMotivo.
             await SalvarComTratamentoAsync(() => VisitaIndicadorOvLeite(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => VisitaIndicadorApicultura(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => CmsTipoMensagem(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // The Isa sections form one contiguous block: guide, question group, questionnaire
             // and questionnaire-guide run first, then question and questionnaire item, then Isa
             // and IsaItem.
             await SalvarComTratamentoAsync(() => IsaGuia(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => IsaGrupoPergunta(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => IsaQuestionario(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => IsaQuestionarioGuia(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => IsaPergunta(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => IsaQuestionarioItem(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // Isa runs after all six Isa setup sections above and directly before IsaItem.
             await SalvarComTratamentoAsync(() => Isa(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => IsaItem(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // The Ole block runs OleTipoHortalica, OleHortalica and OleHorUndMedida before
             // OleVenda and OleVndVisCol.
             await SalvarComTratamentoAsync(() => OleTipoHortalica(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OleHortalica(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OleHorUndMedida(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OleVenda(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => OleVndVisCol(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // The Dq block runs DqRegra first, then its regional and activity links, then
             // DqParamRegra before DqParamRegraVinc.
             await SalvarComTratamentoAsync(() => DqRegra(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => DqRegraRegional(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => DqRegraAtividade(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => DqParamRegra(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => DqParamRegraVinc(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // The Pisci block runs its product, system and species sections before PisciLote, and
             // PisciLote before PisciBiometria and PisciDespesca.
             await SalvarComTratamentoAsync(() => PisciProdutoComercializacao(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => PisciSistemaProd(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => PisciEspecie(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => PisciLote(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => PisciBiometria(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             await SalvarComTratamentoAsync(() => PisciDespesca(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));
             // A new section added after this line still runs inside the transaction, provided it
             // stays above CommitAsync. A section placed after the commit would be saved outside
             // it and would not be rolled back with the rest.
             await SalvarComTratamentoAsync(() => GardatixResultadoAnoSafra(resultSynchronization, infoProgressSync, infoSynchronizationDictionary, twLog));

            // Nothing becomes visible before this commit. A throw from any step above discards all
            // earlier steps.
            await transaction.CommitAsync();

            // The stop follows CommitAsync, so a failed commit never reaches this line and nothing
            // is logged for that run.
            sw.Stop();
            // The template has placeholders only, so the rendered line holds just the values, for
            // example "Batch 1200 3450". The mode is the raw configuration text, so "onebyone" is
            // logged as written even though it was compared case-insensitively.
            _logger.LogInformation("{Modo} {Itens} {TempoMs}",
                insertMode, infoProgressSync.QtdTotalItens, sw.ElapsedMilliseconds);
            }
            catch (DbUpdateException ex) when (
                ex.InnerException is SqlException { Number: 547 } sql)
            {
                // The "when" filter lets only a DbUpdateException whose inner exception is a
                // SqlException numbered 547 in here. Every other DbUpdateException falls through
                // to the general catch. If Entries were null, EntryCount would log as 0.
                _logger.LogError("{ErrorNumber} {SqlMessage} {EntryCount}",
                    sql.Number, sql.Message, ex.Entries?.Count ?? 0);

                // Logs the key and foreign-key property names of every entry in the failed save.
                // These are column names, not values, so the exact offending row has to be found
                // from the type name and the SQL message.
                foreach (var entry in ex.Entries ?? Enumerable.Empty<EntityEntry>())
                {
                    // The runtime type name is used. If the context produces proxy types, this is
                    // the proxy's class name, not the entity's.
                    var typeName = entry.Entity.GetType().Name;
                    // Composite keys are joined with commas, so a key of two columns logs as
                    // "IdA,IdB". An entity type without a primary key logs an empty string.
                    var pkString = string.Join(",",
                        entry.Metadata.FindPrimaryKey()?.Properties.Select(p => p.Name) ?? Array.Empty<string>());
                    // All foreign keys are flattened into one list, and Distinct drops repeats. A
                    // column that belongs to two foreign keys is therefore listed once, for
                    // example "IdPropriedade, IdUsuario".
                    var fkMessages = string.Join(", ", entry.Metadata.GetForeignKeys()
                        .SelectMany(fk => fk.Properties)
                        .Select(p => p.Name)
                        .Distinct());

                    // One line is written per entry, and each one repeats the same SQL message. A
                    // save that failed with three tracked entries produces three such lines after
                    // the summary line.
                    _logger.LogError("{Tipo} {Pk} {Fks} {Erro}",
                        typeName, pkString, fkMessages, sql.Message);
                }

                // Rolls back before writing the log, so the database is released even if writing
                // the log file fails.
                await transaction.RollbackAsync();
                // ItemSinc names the section in progress when the failure happened, assuming
                // SalvarComTratamentoAsync or the steps keep it up to date.
                twLog.Write("\n FALHA FK547 EM " + infoProgressSync.ItemSinc + ": " + sql.Message);
                // The flush pushes the line to the underlying stream before the exception leaves
                // the method. The writer itself is not closed here, so its lifetime stays with the
                // caller.
                twLog.Flush();
                // The rethrow skips the final progress push below, so clients never receive
                // IsFinish for a failed batch.
                throw;
            }
            catch (Exception ex)
            {
                // This catch does not see the rethrow from the FK547 block above, because catch
                // clauses of one try never handle each other's exceptions. Rollback therefore runs
                // only once per failure.
                await transaction.RollbackAsync();
                // For example, a failure in section "Visita" with message "X" and no inner
                // exception writes "FALHA EM Visita: X | ", since a null interpolated value
                // renders as empty text.
                twLog.Write(
                    $"\n FALHA EM {infoProgressSync.ItemSinc}: {ex.Message} | {ex.InnerException?.Message}");
                // The flush runs before the rethrow, so the failure line is on disk even if the
                // caller never disposes the writer.
                twLog.Flush();
                // The bare throw keeps the original stack trace up to the outer catch. There, only
                // the message survives in the new Exception.
                throw;
            }

            // Reached only after a commit. The finished state is reset and reported.
            infoProgressSync.TipoSinc = "";
            // With ItemSinc cleared, the final messages name no current section, which tells
            // clients the steps are over.
            infoProgressSync.ItemSinc = null;
            // The item count is reported as complete unless any section was flagged with Error, in
            // which case it is set to 0 so the screen shows the run as not fully applied.
            infoProgressSync.QtdItensSinc = infoProgressSync.QtdTotalItens;
            // The dictionary yields key/value pairs, so "key" holds a pair and Error is read from
            // each section's value. The scan stops at the first flagged section. For example, with
            // 1200 total items and one flagged section, clients receive 0 of 1200 alongside
            // IsFinish set to true.
            foreach (var key in infoSynchronizationDictionary)
                if (key.Value.Error)
                {
                    // Zero is used regardless of how many sections were flagged or how many items
                    // the other sections applied.
                    infoProgressSync.QtdItensSinc = 0;
                    // Once one flag is found the result is fixed at 0, so the remaining sections
                    // are not checked.
                    break;
                }

            // The "dd" format gives whole days, so a run of 1h 2m 3s shows as 00.01:02:03. Both
            // timestamps use BrasiliaTime, so the difference does not depend on the server time
            // zone.
            infoProgressSync.Tempo = (BrasiliaTime.Now - dataInicio).ToString(@"dd\.hh\:mm\:ss");
            // BrasiliaTime.Now is read again here, so DataFinal can be a moment later than the
            // instant used for Tempo. With no culture argument, the "/" in the format becomes the
            // current culture's date separator and ":" becomes its time separator.
            infoProgressSync.DataFinal = BrasiliaTime.Now.ToString("dd/MM/yyyy - HH:mm:ss");
            // IsFinish is set only on this path, which runs after a successful commit. Empty
            // payloads, null payloads and rolled-back batches never send it.
            infoProgressSync.IsFinish = true;
            // The end order is the reverse of the start: progress first, then the counter
            // dictionary. A hub failure at this point reaches the caller as an error even though
            // the batch is already committed.
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            // The dictionary sent here still carries each section's Error flag. Clients can
            // therefore see which sections caused QtdItensSinc to be reported as 0.
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
        catch (Exception ex)
        {
            // The original exception is not attached as the inner exception. For an FK failure,
            // the caller sees "Erro ao sincronizar dados. " followed by EF Core's generic
            // DbUpdateException text, and the SQL message appears only in the log writer and
            // logger.
            throw new Exception("Erro ao sincronizar dados. " + ex.Message);
        }
    }

    /// <summary>
    /// Runs one import step; a failure reaches the transaction's catch blocks above.
    /// </summary>
    private static async Task SalvarComTratamentoAsync(Func<Task> step) => await step();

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
    /// <summary>
    /// A static field initializer runs once per type, so any assignment from one request keeps the
    /// changed value for every later request in the process.
    /// </summary>
    public static string usuario_ds6 = "/usuario.exemplo";
    /// <summary>
    /// This field is independent of the injected _configuration used above for Sync:InsertMode.
    /// Setting it does not affect how the insert mode is read.
    /// </summary>
    public static string configuration = string.Empty;
}
