/*
 * Imports beef-cattle records from a synchronization payload into the database and reports
 * progress to connected SignalR clients. Each method handles one list of ResultSynchronizationDto
 * and maps it with Mapster to domain entities. It stamps each entity with the shared
 * _dataSyncronization value and replaces integer foreign codes with the RowId of the matching
 * referenced row. It then updates the stored row with the same RowId, or adds a new one. A list's
 * changes are saved in one SaveChangesAsync call, and the shared progress objects are broadcast
 * before and after the work.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Domain.Entities.Propriedade;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System.Text.Json;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Services;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
    #region product-cacorte

    /// <summary>
    /// Upserts movement records, resolving both the lote and the fase references, then adds the
    /// list size to the progress counters.
    /// </summary>
    private async Task CorteAnimalMovimentacao(
        ResultSynchronizationDto resultSynchronization,
        InfoProgressSync infoProgressSync,
        InfoSynchronizationDictionary infoSynchronizationDictionary,
        StreamWriter twLog)
    {
        // Null when the DTO or its list is null, so the count stays a nullable int through the
        // rest of the method.
        var qtd = resultSynchronization?.CORTE_ANIMAL_MOVIMENTACAO?.Count;

        // nameof yields only the last identifier, "CORTE_ANIMAL_MOVIMENTACAO". That string is both
        // the item label clients see and the key used into infoSynchronizationDictionary at the
        // end.
        infoProgressSync.ItemSinc = nameof(resultSynchronization.CORTE_ANIMAL_MOVIMENTACAO);
        // This first broadcast announces which item is starting. It happens even when the list is
        // empty or missing.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        // A lifted comparison with null is false, so a missing list skips straight to the counter
        // updates, the same as an empty one.
        if (qtd > 0)
        {
            // Mapster builds new entity instances from the DTO items; nothing here is tracked by
            // the context yet.
            var data = resultSynchronization?.CORTE_ANIMAL_MOVIMENTACAO.Adapt<ICollection<CorteAnimalMovimentacao>>();

            if (data is not null)
            {
                foreach (var entity in data)
                {
                    // Stamped on the new instance so the insert path carries the sync date. The
                    // update path sets it again on the stored row below.
                    entity.DatSincronizacao = _dataSyncronization;

                    // Read without tracking, so a found row is a detached copy. It is attached
                    // only by the Update call further down.
                    var _entity = await _corteAnimalMovimentacaoRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // The payload refers to the lote by its integer code (CodCorteLoteInt). That
                    // code is matched against CodCorteLote to find the stored lote's RowId.
                    var corteLote = await _corteLoteRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x =>
                            x.CodCorteLote == entity.CodCorteLoteInt);

                    // When no lote matches, CodCorteLote keeps whatever Mapster copied from the
                    // DTO. Each row costs up to three queries: itself, its lote and its fase.
                    if (corteLote is not null)
                        entity.CodCorteLote = corteLote.RowId;

                    var corteFase = await _corteFaseRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodCorteFase == entity.CodCorteFaseInt);

                    if (corteFase is not null)
                        entity.CodCorteFase = corteFase.RowId;

                    // References are resolved before this branch so that both the copied fields
                    // and a fresh insert carry the RowId values, not the payload codes.
                    if (_entity is not null)
                    {
                        // Only the fields listed here are copied onto the stored row. Any other
                        // column of the stored row keeps its current value.
                        _entity.DatReferencia = entity.DatReferencia;
                        _entity.NuIdadeMedia = entity.NuIdadeMedia;
                        _entity.NuPesoMedio = entity.NuPesoMedio;
                        _entity.CodCorteLote = entity.CodCorteLote;
                        _entity.CodCorteFase = entity.CodCorteFase;
                        _entity.CodTransferencia = entity.CodTransferencia;
                        _entity.NuQtdAnimaisAtual = entity.NuQtdAnimaisAtual;
                        _entity.NuQtdAquisicao = entity.NuQtdAquisicao;
                        _entity.NuQtdConsumoDoacao = entity.NuQtdConsumoDoacao;
                        _entity.NuQtdInicial = entity.NuQtdInicial;
                        _entity.NuQtdMorte = entity.NuQtdMorte;
                        _entity.NuQtdNascimento = entity.NuQtdNascimento;
                        _entity.NuQtdTransferencia = entity.NuQtdTransferencia;
                        _entity.NuQtdVenda = entity.NuQtdVenda;
                        _entity.Operacao = entity.Operacao;
                        _entity.FlgMigracaoDados = entity.FlgMigracaoDados;
                        _entity.CodCorteAnimalMovimentacao = entity.CodCorteAnimalMovimentacao;

                        // The sync date comes from the service field, not from the payload.
                        // DatExclusao and DatAlteracao come from the payload, so a deletion sent
                        // by the client is applied as a date value.
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        // Update attaches the detached copy and marks its properties as modified,
                        // so the save writes all mapped columns.
                        _corteAnimalMovimentacaoRepository.Context.Update(_entity);
                    }
                    else
                        await _corteAnimalMovimentacaoRepository.Context.AddAsync(entity);
                }

                // One save per list after the loop. Inserts and updates of the whole list reach
                // the database together, and nothing is written before this point.
                await _corteAnimalMovimentacaoRepository.Context.SaveChangesAsync();
            }
        }

        // qtd.GetValueOrDefault() turns a missing list into 0. For a list of 3 rows, both
        // QuantidadeProcessada and QtdItensSinc grow by 3. The count is the size of the list, not
        // the number of rows that differed.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
        infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
        // The final broadcasts send the running totals and the whole per-item dictionary, so
        // clients see cumulative progress across every list.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts animal-service records, resolving the propriedade and especie references by their
    /// integer codes before the update or insert.
    /// </summary>
    private async Task CorteAnimalServico(
        ResultSynchronizationDto resultSynchronization,
        InfoProgressSync infoProgressSync,
        InfoSynchronizationDictionary infoSynchronizationDictionary,
        StreamWriter twLog)
    {
        var qtd = resultSynchronization?.CORTE_ANIMAL_SERVICO?.Count;

        infoProgressSync.ItemSinc = nameof(resultSynchronization.CORTE_ANIMAL_SERVICO);
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var data = resultSynchronization?.CORTE_ANIMAL_SERVICO.Adapt<ICollection<CorteAnimalServico>>();

            if (data is not null)
            {
                foreach (var entity in data)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    var _entity = await _corteAnimalServicoRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // Matches the payload's CodPropriedadeInt against CodPropriedade and keeps
                    // that propriedade's RowId when one exists.
                    var propriedade = await _propriedadeRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);

                    if (propriedade is not null)
                        entity.CodPropriedade = propriedade.RowId;

                    // Especie is resolved the same way. Without a match, the mapped CodEspecie
                    // value stays as Mapster set it.
                    var especie = await _especieRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodEspecie == entity.CodEspecieInt);

                    if (especie is not null)
                        entity.CodEspecie = especie.RowId;

                    if (_entity is not null)
                    {
                        // The copied values include the two resolved references, so the stored row
                        // now points to RowIds found in this run.
                        _entity.CodPropriedade = entity.CodPropriedade;
                        _entity.CodEspecie = entity.CodEspecie;
                        _entity.NmAnimal = entity.NmAnimal;
                        _entity.FlgSexo = entity.FlgSexo;
                        _entity.DatEntrada = entity.DatEntrada;
                        _entity.DatSaida = entity.DatSaida;
                        _entity.VidaUtil = entity.VidaUtil;
                        _entity.Valor = entity.Valor;
                        _entity.FlgSexo = entity.FlgSexo;
                        _entity.FlgAnimalAbate = entity.FlgAnimalAbate;
                        _entity.FlgAnimalMorto = entity.FlgAnimalMorto;
                        _entity.CodCorteAnimalServico = entity.CodCorteAnimalServico;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _corteAnimalServicoRepository.Context.Update(_entity);
                    }
                    else
                        await _corteAnimalServicoRepository.Context.AddAsync(entity);
                }

                // Saves every service row of this list in one call, after all lookups and
                // attachments are done.
                await _corteAnimalServicoRepository.Context.SaveChangesAsync();
            }
        }

        // Added under the key "CORTE_ANIMAL_SERVICO", which ItemSinc received from nameof above.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
        infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts coverage records, resolving the lote and the estacao de monta references by their
    /// integer codes.
    /// </summary>
    private async Task CorteCobertura(
        ResultSynchronizationDto resultSynchronization,
        InfoProgressSync infoProgressSync,
        InfoSynchronizationDictionary infoSynchronizationDictionary,
        StreamWriter twLog)
    {
        var qtd = resultSynchronization?.CORTE_COBERTURA?.Count;

        infoProgressSync.ItemSinc = nameof(resultSynchronization.CORTE_COBERTURA);
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var data = resultSynchronization?.CORTE_COBERTURA.Adapt<ICollection<CorteCobertura>>();

            if (data is not null)
            {
                foreach (var entity in data)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    var _entity = await _corteCoberturaRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // Finds the lote through CodCorteLoteInt, as the movement import does.
                    var corteLote = await _corteLoteRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodCorteLote == entity.CodCorteLoteInt);

                    if (corteLote is not null)
                        entity.CodCorteLote = corteLote.RowId;

                    // CodCorteEstacaoMontaInt is matched against the stored estacao's code, and
                    // its RowId replaces the mapped value when one is found.
                    var corteEstacao = await _corteEstacaoMontaRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodCorteEstacaoMonta == entity.CodCorteEstacaoMontaInt);

                    if (corteEstacao is not null)
                        entity.CodCorteEstacaoMonta = corteEstacao.RowId;

                    if (_entity is not null)
                    {
                        // The breeding counts, the three method flags and the period dates are all
                        // taken from the payload as they are.
                        _entity.CodCorteLote = entity.CodCorteLote;
                        _entity.CodCorteEstacaoMonta = entity.CodCorteEstacaoMonta;
                        _entity.NuQtdVacasCobertas = entity.NuQtdVacasCobertas;
                        _entity.NuQtdReprodutores = entity.NuQtdReprodutores;
                        _entity.FlgIa = entity.FlgIa;
                        _entity.FlgIatf = entity.FlgIatf;
                        _entity.FlgMontaNatural = entity.FlgMontaNatural;
                        _entity.DatInicio = entity.DatInicio;
                        _entity.DatFim = entity.DatFim;
                        _entity.NuQtdVacasPrenhe = entity.NuQtdVacasPrenhe;
                        _entity.DatDiagnostico = entity.DatDiagnostico;
                        _entity.CodCorteCobertura = entity.CodCorteCobertura;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _corteCoberturaRepository.Context.Update(_entity);
                    }
                    else
                        await _corteCoberturaRepository.Context.AddAsync(entity);
                }

                // A single save covers all coverage rows of this list.
                await _corteCoberturaRepository.Context.SaveChangesAsync();
            }
        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
        infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts weaning records. Lote is the only reference this import resolves.
    /// </summary>
    private async Task CorteDesmame(
        ResultSynchronizationDto resultSynchronization,
        InfoProgressSync infoProgressSync,
        InfoSynchronizationDictionary infoSynchronizationDictionary,
        StreamWriter twLog)
    {
        var qtd = resultSynchronization?.CORTE_DESMAME?.Count;

        infoProgressSync.ItemSinc = nameof(resultSynchronization.CORTE_DESMAME);
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var data = resultSynchronization?.CORTE_DESMAME.Adapt<ICollection<CorteDesmame>>();

            if (data is not null)
            {
                foreach (var entity in data)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    var _entity = await _corteDesmameRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // Lookup by integer code. When no lote has that code, CodCorteLote stays as
                    // mapped.
                    var corteLote = await _corteLoteRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x =>
                            x.CodCorteLote == entity.CodCorteLoteInt);

                    if (corteLote is not null)
                        entity.CodCorteLote = corteLote.RowId;

                    if (_entity is not null)
                    {
                        // Only the lote, reference date, weaned quantity, average weight and code
                        // are copied to the stored row, plus the sync and date fields below.
                        _entity.CodCorteLote = entity.CodCorteLote;
                        _entity.DatReferencia = entity.DatReferencia;
                        _entity.NuQtdDesmame = entity.NuQtdDesmame;
                        _entity.NuPesoMedio = entity.NuPesoMedio;
                        _entity.CodCorteDesmame = entity.CodCorteDesmame;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _corteDesmameRepository.Context.Update(_entity);
                    }
                    else
                        await _corteDesmameRepository.Context.AddAsync(entity);
                }

                // All weaning rows are written by this one save.
                await _corteDesmameRepository.Context.SaveChangesAsync();
            }
        }

        // Adds the weaning list size under "CORTE_DESMAME" and to the overall count, then
        // broadcasts both.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
        infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }
    #endregion product-cacorte
}
