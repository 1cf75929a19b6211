/*
 * Imports four OV_CORTE tables from a synchronization payload into the database, and each method
 * follows the same upsert path. It maps the DTO list to entities with Mapster and stamps the
 * shared _dataSyncronization date. It then looks each record up by RowId and either copies its
 * fields onto the stored row or adds it as new, and saves once per table. The movement, service
 * and coverage imports first turn integer codes sent by the client into the RowId of the related
 * lote, fase, propriedade, especie or estacao monta row. Each method broadcasts progress through
 * the SignalR hub before and after its work, and adds the received count to the running totals in
 * infoProgressSync and infoSynchronizationDictionary.
 */
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using SolvoRa.Domain.Entities.Propriedade;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using System.IO.Compression;

namespace SolvoRa.Application.Services.Synchronization;
internal partial class SynchronizationService : ISynchronizationService
{
    /// <summary>
    /// Upserts OV_CORTE_ANIMAL_CATEGORIA records. Unlike the other three methods it translates no
    /// foreign codes, so each record costs one lookup query before the single save at the end.
    /// </summary>
    private async Task OvCorteAnimalCategoria(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // Nullable count: it is null when the payload or its list is null. The later `qtd > 0` is
        // then false and the totals get zero, and an empty list has the same effect.
        var qtd = resultSynchronization?.OV_CORTE_ANIMAL_CATEGORIA?.Count;

        // nameof yields the constant text "OV_CORTE_ANIMAL_CATEGORIA" at compile time, so this
        // line never dereferences resultSynchronization. The same text is the key read from
        // infoSynchronizationDictionary below.
        infoProgressSync.ItemSinc = nameof(resultSynchronization.OV_CORTE_ANIMAL_CATEGORIA);

        // Broadcasts to every connected client before any work, so the front end learns which
        // table is current even when there is nothing to import.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {

            // Mapster builds new entity instances from the DTOs. They stay untracked until
            // AddAsync, so setting fields on them does not touch the database by itself.
            var entities = resultSynchronization?.OV_CORTE_ANIMAL_CATEGORIA?.Adapt<ICollection<OvCorteAnimalCategoria>>();

            if (entities is not null)
            {
                foreach (var entity in entities)
                {
                    // Stamped before the branch so that newly added rows also carry the shared
                    // sync date; the update branch sets the same value on the stored row.
                    entity.DatSincronizacao = _dataSyncronization;

                    // AsNoTracking returns a detached copy of the stored row, which is why
                    // Context.Update is needed later. Nothing is saved until after the loop, so a
                    // RowId repeated within one batch is checked against the same pre-batch state
                    // and takes the same branch both times.
                    var _entity = await _ovCorteAnimalCategoriaRepository.Entity.AsNoTracking().Where(x => x.RowId == entity.RowId)?.FirstOrDefaultAsync();

                    if (_entity is not null)
                    {
                        // Only the listed fields are copied, and RowId and other columns keep
                        // their loaded values. Update still marks every property modified, so all
                        // of them are written back.
                        _entity.NmCategoria = entity.NmCategoria;
                        _entity.FlgSexo = entity.FlgSexo;
                        _entity.CodOvCorteAnimalCategoria = entity.CodOvCorteAnimalCategoria;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        // Attaching the detached row with Update makes the context issue an UPDATE
                        // for it at SaveChangesAsync.
                        _ovCorteAnimalCategoriaRepository.Context.Update(_entity);
                    }
                    else
                    {
                        // Unknown RowId: the mapped entity is inserted as it is, with the sync
                        // date set above.
                        await _ovCorteAnimalCategoriaRepository.Context.AddAsync(entity);
                    }

                }

                // One save covers every insert and update of the batch. If it throws, the progress
                // increments and broadcasts below are skipped.
                await _ovCorteAnimalCategoriaRepository.Context.SaveChangesAsync();
            }

        }

        // Gerar os dados para enviar ao Front.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += (qtd is not null) ? (int)qtd : 0;
        // Adds the number of records received, not the number of rows changed. For example, a
        // total of 10 and a batch of 3 gives 13, and a missing list adds 0.
        infoProgressSync.QtdItensSinc += (qtd is not null) ? (int)qtd : 0;

        // This second pair of broadcasts sends the updated running total and the per-table
        // dictionary after the save.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Same upsert path as the category import, plus two code translations per record, so each
    /// record costs three queries.
    /// </summary>
    private async Task OvCorteAnimalMovimentacao(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.OV_CORTE_ANIMAL_MOVIMENTACAO?.Count;

        infoProgressSync.ItemSinc = nameof(resultSynchronization.OV_CORTE_ANIMAL_MOVIMENTACAO);

        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {

            var entities = resultSynchronization?.OV_CORTE_ANIMAL_MOVIMENTACAO?.Adapt<ICollection<OvCorteAnimalMovimentacao>>();

            if (entities is not null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    var _entity = await _ovCorteAnimalMovimentacaoRepository.Entity.AsNoTracking().Where(x => x.RowId == entity.RowId)?.FirstOrDefaultAsync();

                    //OV_CORTE_ANIMAL_MOVIMENTACAO/CodOvCorteLote : sqlite - CIDINT? >> mysql - guid? (Buscar o guid pelo int na tabela cortelote)
                    var v_CorteLote = await _ovCorteLoteRepository.Entity.AsNoTracking().Where(x => x.CodOvCorteLote == entity.CodOvCorteLoteInt)?.FirstOrDefaultAsync();
                    // When a lote with that integer code exists, its RowId replaces
                    // CodOvCorteLote. Otherwise the value Mapster produced stays, and the update
                    // branch copies that value onto the stored row.
                    if (v_CorteLote is not null)
                    {
                        entity.CodOvCorteLote = v_CorteLote.RowId;
                    }

                    //OV_CORTE_ANIMAL_MOVIMENTACAO/CodOvCorteFase : sqlite - INTEGER? >> mysql - guid? (Buscar o guid pelo int na tabela ovcorttfase)
                    var v_CorteFase = await _ovCorteFaseRepository.Entity.AsNoTracking().Where(x => x.CodOvCorteFase == entity.CodOvCorteFaseInt)?.FirstOrDefaultAsync();
                    // Same rule for the fase: a matching CodOvCorteFase supplies the RowId, and
                    // otherwise the mapped value is kept.
                    if (v_CorteFase is not null)
                    {
                        entity.CodOvCorteFase = v_CorteFase.RowId;
                    }

                    // The translations run before this branch, so both the copied update and the
                    // inserted entity carry the resolved RowIds.
                    if (_entity is not null)
                    {
                        _entity.CodOvCorteLote = entity.CodOvCorteLote;
                        _entity.CodOvCorteFase = entity.CodOvCorteFase;
                        _entity.DatReferencia = entity.DatReferencia;
                        _entity.NuQtdAnimaisAtual = entity.NuQtdAnimaisAtual;
                        _entity.Operacao = entity.Operacao;
                        _entity.NuQtdNascimento = entity.NuQtdNascimento;
                        _entity.NuQtdAquisicao = entity.NuQtdAquisicao;
                        _entity.NuPesoMedio = entity.NuPesoMedio;
                        _entity.NuQtdMorte = entity.NuQtdMorte;
                        _entity.NuQtdVenda = entity.NuQtdVenda;
                        _entity.NuQtdConsumoDoacao = entity.NuQtdConsumoDoacao;
                        _entity.NuIdadeMedia = entity.NuIdadeMedia;
                        _entity.NuQtdTransferencia = entity.NuQtdTransferencia;
                        _entity.CodTransferencia = entity.CodTransferencia;
                        _entity.NuQtdInicial = entity.NuQtdInicial;
                        _entity.FlgMigracaoDados = entity.FlgMigracaoDados;
                        _entity.CodOvCorteAnimalMovimentacao = entity.CodOvCorteAnimalMovimentacao;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _ovCorteAnimalMovimentacaoRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _ovCorteAnimalMovimentacaoRepository.Context.AddAsync(entity);
                    }

                }

                // Saves the whole movement batch at once; a failure here leaves the totals below
                // unchanged.
                await _ovCorteAnimalMovimentacaoRepository.Context.SaveChangesAsync();
            }

        }

        // Gerar os dados para enviar ao Front.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += (qtd is not null) ? (int)qtd : 0;
        // Counts received movement records, so a batch of 5 raises the run total by 5 whatever the
        // split between inserts and updates.
        infoProgressSync.QtdItensSinc += (qtd is not null) ? (int)qtd : 0;

        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Same upsert path, translating the propriedade and especie codes of each record before the
    /// branch.
    /// </summary>
    private async Task OvCorteAnimalServico(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.OV_CORTE_ANIMAL_SERVICO?.Count;

        infoProgressSync.ItemSinc = nameof(resultSynchronization.OV_CORTE_ANIMAL_SERVICO);

        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {

            var entities = resultSynchronization?.OV_CORTE_ANIMAL_SERVICO?.Adapt<ICollection<OvCorteAnimalServico>>();

            if (entities is not null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    var _entity = await _ovCorteAnimalServicoRepository.Entity.AsNoTracking().Where(x => x.RowId == entity.RowId)?.FirstOrDefaultAsync();

                    //OV_CORTE_ANIMAL_SERVICO/CodPropriedade : sqlite - CIDINT? >> mysql - guid? (Buscar o guid pelo int na tabela propriedade)
                    var v_Propriedade = await _propriedadeRepository.Entity.AsNoTracking().Where(x => x.CodPropriedade == entity.CodPropriedadeInt)?.FirstOrDefaultAsync();
                    // A matching CodPropriedade supplies the RowId stored in CodPropriedade. With
                    // no match, the mapped value stays and is what gets copied on update.
                    if (v_Propriedade is not null)
                    {
                        entity.CodPropriedade = v_Propriedade.RowId;
                    }

                    //OV_CORTE_ANIMAL_SERVICO/CodEspecie : sqlite - INTEGER >> mysql - guid? (Buscar o guid pelo int na tabela especie)
                    var v_Especie = await _especieRepository.Entity.AsNoTracking().Where(x => x.CodEspecie == entity.CodEspecieInt)?.FirstOrDefaultAsync();
                    // The especie code is translated the same way, and an unmatched code leaves
                    // the mapped value in place.
                    if (v_Especie is not null)
                    {
                        entity.CodEspecie = v_Especie.RowId;
                    }

                    // The stored row takes every listed field from the incoming record, including
                    // the translated CodPropriedade and CodEspecie.
                    if (_entity is not null)
                    {
                        _entity.CodPropriedade = entity.CodPropriedade;
                        _entity.CodEspecie = entity.CodEspecie;
                        _entity.NmAnimal = entity.NmAnimal;
                        _entity.FlgSexo = entity.FlgSexo;
                        _entity.DatEntrada = entity.DatEntrada;
                        _entity.DatSaida = entity.DatSaida;
                        _entity.VidaUtil = entity.VidaUtil;
                        _entity.Valor = entity.Valor;
                        _entity.FlgAnimalAbate = entity.FlgAnimalAbate;
                        _entity.FlgAnimalMorto = entity.FlgAnimalMorto;
                        _entity.FlgAnimalVendido = entity.FlgAnimalVendido;
                        _entity.CodOvCorteAnimalServico = entity.CodOvCorteAnimalServico;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _ovCorteAnimalServicoRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _ovCorteAnimalServicoRepository.Context.AddAsync(entity);
                    }

                }

                // One save per table for the service batch.
                await _ovCorteAnimalServicoRepository.Context.SaveChangesAsync();
            }

        }

        // Gerar os dados para enviar ao Front.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += (qtd is not null) ? (int)qtd : 0;
        // Adds the received service count to the run total; zero when the list is missing.
        infoProgressSync.QtdItensSinc += (qtd is not null) ? (int)qtd : 0;

        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Same upsert path for coverage records, translating the lote and estacao monta codes of each
    /// record.
    /// </summary>
    private async Task OvCorteCobertura(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.OV_CORTE_COBERTURA?.Count;

        infoProgressSync.ItemSinc = nameof(resultSynchronization.OV_CORTE_COBERTURA);

        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {

            var entities = resultSynchronization?.OV_CORTE_COBERTURA?.Adapt<ICollection<OvCorteCobertura>>();

            if (entities is not null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    var _entity = await _ovCorteCoberturaRepository.Entity.AsNoTracking().Where(x => x.RowId == entity.RowId)?.FirstOrDefaultAsync();

                    //OV_CORTE_COBERTURA/CodCorteLote : sqlite - CIDINT? >> mysql - guid? (Buscar o guid pelo int na tabela cortelote)
                    var v_CorteLote = await _ovCorteLoteRepository.Entity.AsNoTracking().Where(x => x.CodOvCorteLote == entity.CodCorteLoteInt)?.FirstOrDefaultAsync();
                    // The lote is matched on its CodOvCorteLote against CodCorteLoteInt, and the
                    // found RowId goes into CodCorteLote. With no match, the mapped value is kept.
                    if (v_CorteLote is not null)
                    {
                        entity.CodCorteLote = v_CorteLote.RowId;
                    }

                    //OV_CORTE_COBERTURA/CodCorteEstacaoMonta : sqlite - INTEGER >> mysql - guid? (Buscar o guid pelo int na tabela ovcorteestacaomonta)
                    var v_CorteEstacaoMonta = await _ovCorteEstacaoMontaRepository.Entity.AsNoTracking().Where(x => x.CodOvCorteEstacaoMonta == entity.CodCorteEstacaoMontaInt)?.FirstOrDefaultAsync();
                    // A matching CodOvCorteEstacaoMonta supplies the RowId for
                    // CodCorteEstacaoMonta; otherwise the mapped value stays.
                    if (v_CorteEstacaoMonta is not null)
                    {
                        entity.CodCorteEstacaoMonta = v_CorteEstacaoMonta.RowId;
                    }

                    // Copies the incoming coverage fields, including both translated codes, onto
                    // the detached stored row before it is attached for update.
                    if (_entity is not null)
                    {
                        _entity.CodCorteLote = entity.CodCorteLote;
                        _entity.CodCorteEstacaoMonta = entity.CodCorteEstacaoMonta;
                        _entity.NuQtdVacasCobertas = entity.NuQtdVacasCobertas;
                        _entity.NuQtdReprodutores = entity.NuQtdReprodutores;
                        _entity.FlgIa = entity.FlgIa;
                        _entity.FlgIatf = entity.FlgIatf;
                        _entity.DatInicio = entity.DatInicio;
                        _entity.DatFim = entity.DatFim;
                        _entity.NuQtdVacasPrenhe = entity.NuQtdVacasPrenhe;
                        _entity.DatDiagnostico = entity.DatDiagnostico;
                        _entity.CodOvCorteCobertura = entity.CodOvCorteCobertura;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _ovCorteCoberturaRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _ovCorteCoberturaRepository.Context.AddAsync(entity);
                    }

                }

                // Saves all coverage inserts and updates in one call.
                await _ovCorteCoberturaRepository.Context.SaveChangesAsync();
            }

        }

        // Gerar os dados para enviar ao Front.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += (qtd is not null) ? (int)qtd : 0;
        // Adds the received coverage count to the run total, so the overall figure grows by each
        // table's batch size in the order the methods run.
        infoProgressSync.QtdItensSinc += (qtd is not null) ? (int)qtd : 0;

        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        // Sends the per-table dictionary, whose OV_CORTE_COBERTURA entry now includes this batch.
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }
}
