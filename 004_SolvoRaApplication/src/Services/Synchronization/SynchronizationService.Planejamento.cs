/*
 * Imports plan records, their history rows and their justifications from a synchronization result
 * into the local database, reporting progress over SignalR as it goes. Each of the three methods
 * maps its DTO list to entities with Mapster and stamps every item with the run's synchronization
 * date from _dataSyncronization. It then swaps integer foreign codes for the RowId of the matching
 * stored lookup row, and inserts new rows or overwrites the existing rows matched by RowId.
 * Changes are saved once per method after its loop, and the progress counters grow by the number
 * of items received before a second broadcast.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Planejamento;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Domain.Entities.Usuario;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services.Synchronization
{
    internal partial class SynchronizationService : ISynchronizationService
    {
        /// <summary>
        /// Upserts plan history rows. Plan references resolve only against rows already stored, so
        /// a plan sent in the same run is found here only if Planejamento has already run and
        /// saved.
        /// </summary>
        private async Task PlanejamentoHis(ResultSynchronizationDto resultSynchronization,
            InfoProgressSync infoProgressSync,
            InfoSynchronizationDictionary infoSynchronizationDictionary,
            StreamWriter twLog)
        {
            // Null when the result or its list is missing. A null count fails the qtd > 0 test
            // below and is added as 0 at the end.
            var qtd = resultSynchronization?.PLANEJAMENTO_HIS?.Count;

            // ItemSinc names the table being processed and is also the key into
            // infoSynchronizationDictionary after the loop, so it must be set before that lookup.
            infoProgressSync.ItemSinc = "PLANEJAMENTO_HIS";
            // Broadcast to every connected client, not only the caller, so all of them see which
            // table is starting.
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                // Mapster creates new entity instances from the DTOs. Any reference whose lookup
                // below finds no match keeps the value this mapping produced.
                var entities = resultSynchronization?.PLANEJAMENTO_HIS.Adapt<ICollection<PlanejamentoHis>>();

                if (entities != null)
                {
                    foreach (var entity in entities)
                    {
                        // Every row of the run carries the same synchronization timestamp.
                        entity.DatSincronizacao = _dataSyncronization;

                        // AsNoTracking returns a detached copy, so the update branch must attach
                        // it explicitly. The query reads the database, so if two items in one
                        // batch share a RowId the second also finds nothing, because the first was
                        // only added, not saved. Each history item costs ten queries: this one
                        // plus nine lookups.
                        var _entity = await _planejamentoHisRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // Translates the source's integer plan code in CodPlanejamentoInt to the
                        // local key, and the cast converts RowId to Guid before assignment.
                        var planejamento = await _planejamentoRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodPlanejamento == entity.CodPlanejamentoInt);

                        if (planejamento is not null)
                            entity.CodPlanejamento = (Guid)planejamento.RowId;

                        // The lookups below all follow one pattern: query by the integer code and,
                        // on a match, overwrite the reference with that row's RowId. With no match
                        // the reference is left as mapped.
                        var situacaoPlanejamento = await _situacaoPlanejamentoRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodSituacaoPlanejamento == entity.CodSituacaoPlanejamentoInt);

                        if (situacaoPlanejamento is not null)
                            entity.CodSituacaoPlanejamento = situacaoPlanejamento.RowId;

                        var atividade = await _atividadeRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodAtividade == entity.CodAtividadeInt);

                        if (atividade is not null)
                            entity.CodAtividade = atividade.RowId;

                        var propriedade = await _propriedadeRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);

                        if (propriedade is not null)
                            entity.CodPropriedade = propriedade.RowId;

                        var projeto = await _projetoRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodProjeto == entity.CodProjetoInt);

                        if (projeto is not null)
                            entity.CodProjeto = projeto.RowId;

                        // Technician and producer are both users, so the user table is queried
                        // twice with different integer codes, and the variable is reused for the
                        // second result.
                        var usuario = await _usuarioRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodUsuario == entity.CodTecnicoInt);

                        if (usuario is not null)
                            entity.CodTecnico = usuario.RowId;

                        usuario = await _usuarioRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodUsuario == entity.CodProdutorInt);

                        if (usuario is not null)
                            entity.CodProdutor = usuario.RowId;

                        var talhaoCultura = await _talhaoCulturaRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodTalhaoCultura == entity.CodTalhaoCulturaInt);

                        if (talhaoCultura is not null)
                            entity.CodTalhaoCultura = talhaoCultura.RowId;

                        var unidadeMedida = await _unidadeMedidaRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodUnidadeMedida == entity.CodUnidadeMedidaInt);

                        if (unidadeMedida is not null)
                            entity.CodUnidadeMedida = unidadeMedida.RowId;

                        // No stored row with this RowId means the item is new, and it is tracked
                        // for insertion with all its mapped and resolved values.
                        if (_entity is null)
                        {
                            await _planejamentoHisRepository.Context
                                .AddAsync(entity);
                        }
                        else
                        {
                            // An existing row is overwritten field by field from the incoming item
                            // rather than replaced, so fields not listed here, such as RowId, keep
                            // their stored values.
                            _entity.DatInicial = entity.DatInicial;
                            _entity.DatFinal = entity.DatFinal;
                            _entity.CodSituacaoPlanejamento = entity.CodSituacaoPlanejamento;
                            _entity.CodAtividade = entity.CodAtividade;
                            _entity.CodPropriedade = entity.CodPropriedade;
                            _entity.CodProjeto = entity.CodProjeto;
                            _entity.CodTecnico = entity.CodTecnico;
                            _entity.CodTalhaoCultura = entity.CodTalhaoCultura;
                            _entity.CodUnidadeMedida = entity.CodUnidadeMedida;
                            _entity.NuAreaCultivada = entity.NuAreaCultivada;
                            _entity.NuProdutividadeEsperada = entity.NuProdutividadeEsperada;
                            _entity.NuPrecoEstimadoVenda = entity.NuPrecoEstimadoVenda;
                            _entity.NuCustoTotalMedioHa = entity.NuCustoTotalMedioHa;
                            _entity.NuCorrespondeQtdKg = entity.NuCorrespondeQtdKg;
                            _entity.CodPlanejamentoHis = entity.CodPlanejamentoHis;
                            // Uses the run timestamp directly, the same value already set on
                            // entity.
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            // Update attaches the detached copy loaded with AsNoTracking and marks
                            // it as modified.
                            _planejamentoRepository.Context.Update(_entity);
                        }
                    }

                    // One save after the loop commits all inserts and updates together. It is
                    // skipped when there were no items or when mapping returned null.
                    await _planejamentoHisRepository.Context.SaveChangesAsync();
                }
            }

            // Counts items received, not rows written. For example, 12 DTOs add 12 to both the
            // table's processed count and the run total, while a null list adds 0 through qtd ??
            // 0.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;

            // The second broadcast sends the updated run totals and the per-table dictionary so
            // clients can refresh both.
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        /// <summary>
        /// Upserts plan justifications. The only lookup is the plan, so each item costs two
        /// queries: one for the existing row and one for the plan.
        /// </summary>
        private async Task PlanejamentoJustificativa(ResultSynchronizationDto resultSynchronization,
            InfoProgressSync infoProgressSync,
            InfoSynchronizationDictionary infoSynchronizationDictionary,
            StreamWriter twLog)
        {
            // Uses the same null handling as the other methods: a missing list skips the import
            // and adds 0 to the counters.
            var qtd = resultSynchronization?.PLANEJAMENTO_JUSTIFICATIVA?.Count;

            infoProgressSync.ItemSinc = "PLANEJAMENTO_JUSTIFICATIVA";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var entities = resultSynchronization?.PLANEJAMENTO_JUSTIFICATIVA.Adapt<ICollection<PlanejamentoJustificativa>>();

                if (entities != null)
                {
                    foreach (var entity in entities)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        // This detached lookup by RowId decides between update and insert below.
                        var _entity = await _planejamentoJustificativaRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // Translates the plan code the same way as in PlanejamentoHis. If no
                        // stored plan has this integer code, CodPlanejamento keeps its mapped
                        // value.
                        var planejamento = await _planejamentoRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodPlanejamento == entity.CodPlanejamentoInt);

                        if (planejamento is not null)
                            entity.CodPlanejamento = (Guid)planejamento.RowId;

                        // Here the existing-row branch comes first, and the copied fields include
                        // the resolved plan reference and the justification's own code.
                        if (_entity is not null)
                        {
                            _entity.DscJustificativa = entity.DscJustificativa;
                            _entity.DatJustificativa = entity.DatJustificativa;
                            _entity.CodPlanejamento = entity.CodPlanejamento;
                            _entity.CodPlanejamentoJustificativa = entity.CodPlanejamentoJustificativa;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            // Attaches the detached copy and marks it modified.
                            _planejamentoJustificativaRepository.Context
                                .Update(_entity);
                        }
                        else
                        {
                            // A new justification is inserted with the plan reference resolved
                            // above.
                            await _planejamentoJustificativaRepository.Context
                                .AddAsync(entity);
                        }
                    }

                    // Commits the batch once, after all items are tracked.
                    await _planejamentoJustificativaRepository.Context
                        .SaveChangesAsync();
                }
            }

            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;

            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        /// <summary>
        /// Upserts the plan records themselves. Unlike the other two methods it resolves no plan
        /// reference, since the history and justification imports look plans up by their integer
        /// code among the stored rows.
        /// </summary>
        private async Task Planejamento(ResultSynchronizationDto resultSynchronization,
            InfoProgressSync infoProgressSync,
            InfoSynchronizationDictionary infoSynchronizationDictionary,
            StreamWriter twLog)
        {
            // A null list yields a null count, which skips the import.
            var qtd = resultSynchronization?.PLANEJAMENTO?.Count;

            infoProgressSync.ItemSinc = "PLANEJAMENTO";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var entities = resultSynchronization?.PLANEJAMENTO.Adapt<ICollection<Planejamento>>();

                if (entities != null)
                {
                    foreach (var entity in entities)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        // Uses the same detached RowId lookup as the other methods; with the eight
                        // lookups below, each plan costs nine queries.
                        var _entity = await _planejamentoRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // Status, activity, property, project, technician, producer, plot culture
                        // and unit are resolved exactly as in PlanejamentoHis.
                        var situacaoPlanejamento = await _situacaoPlanejamentoRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodSituacaoPlanejamento == entity.CodSituacaoPlanejamentoInt);

                        if (situacaoPlanejamento is not null)
                            entity.CodSituacaoPlanejamento = situacaoPlanejamento.RowId;

                        var atividade = await _atividadeRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodAtividade == entity.CodAtividadeInt);

                        if (atividade is not null)
                            entity.CodAtividade = atividade.RowId;

                        var propriedade = await _propriedadeRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);

                        if (propriedade is not null)
                            entity.CodPropriedade = propriedade.RowId;

                        var projeto = await _projetoRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodProjeto == entity.CodProjetoInt);

                        if (projeto is not null)
                            entity.CodProjeto = projeto.RowId;

                        var usuario = await _usuarioRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodUsuario == entity.CodTecnicoInt);

                        if (usuario is not null)
                            entity.CodTecnico = usuario.RowId;

                        usuario = await _usuarioRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodUsuario == entity.CodProdutorInt);

                        if (usuario is not null)
                            entity.CodProdutor = usuario.RowId;

                        var talhaoCultura = await _talhaoCulturaRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodTalhaoCultura == entity.CodTalhaoCulturaInt);

                        if (talhaoCultura is not null)
                            entity.CodTalhaoCultura = talhaoCultura.RowId;

                        var unidadeMedida = await _unidadeMedidaRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodUnidadeMedida == entity.CodUnidadeMedidaInt);

                        if (unidadeMedida is not null)
                            entity.CodUnidadeMedida = unidadeMedida.RowId;

                        // An existing plan is overwritten from the incoming item, and any field
                        // not listed keeps its stored value.
                        if (_entity is not null)
                        {
                            _entity.DatInicial = entity.DatInicial;
                            _entity.DatFinal = entity.DatFinal;
                            _entity.CodSituacaoPlanejamento = entity.CodSituacaoPlanejamento;
                            _entity.CodAtividade = entity.CodAtividade;
                            _entity.CodPropriedade = entity.CodPropriedade;
                            _entity.CodProjeto = entity.CodProjeto;
                            _entity.CodTecnico = entity.CodTecnico;
                            _entity.CodTalhaoCultura = entity.CodTalhaoCultura;
                            _entity.CodUnidadeMedida = entity.CodUnidadeMedida;
                            _entity.NuAreaCultivada = entity.NuAreaCultivada;
                            _entity.NuProdutividadeEsperada = entity.NuProdutividadeEsperada;
                            _entity.NuPrecoEstimadoVenda = entity.NuPrecoEstimadoVenda;
                            _entity.NuCustoTotalMedioHa = entity.NuCustoTotalMedioHa;
                            _entity.NuCorrespondeQtdKg = entity.NuCorrespondeQtdKg;
                            // Copies the plan's integer code, which is the value PlanejamentoHis
                            // and PlanejamentoJustificativa match against CodPlanejamentoInt.
                            _entity.CodPlanejamento = entity.CodPlanejamento;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            // Attaches the detached copy as modified.
                            _planejamentoRepository.Context.Update(_entity);
                        }
                        else
                        {
                            // A new plan is inserted with the references resolved above.
                            await _planejamentoRepository.Context
                                .AddAsync(entity);
                        }
                    }

                    // A single save after the loop. Plans saved here become visible to later
                    // lookups by the history and justification imports.
                    await _planejamentoRepository.Context
                        .SaveChangesAsync();
                }
            }

            // The processed count equals the number of items received, including those whose
            // lookups found nothing.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;

            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
    }
}
