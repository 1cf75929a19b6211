/*
 * Imports four related lists from a synchronization result into the local database: lots, handling
 * records, weighings and a covering-type lookup table. Each method maps its list's DTOs to
 * entities with Mapster, stamps the run's sync date, replaces incoming integer codes with the
 * RowId of the matching local record, then either updates the stored row with the same RowId or
 * adds a new one, saving once per list. Progress is pushed to every SignalR client before and
 * after each list. Handling and weighing items find their lot by querying the lot table, so lots
 * from the same run are only found if OvCorteLote has already saved them.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using System.Net.NetworkInformation;
using Microsoft.AspNetCore.SignalR;
using System.Linq;
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Hubs;
using Mapster;
using Microsoft.Data.SqlClient;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
    /// <summary>
    /// Imports OV_CORTE_LOTE, resolving each item's property and animal category codes before the
    /// upsert.
    /// </summary>
    private async Task OvCorteLote(
        ResultSynchronizationDto resultSynchronization,
        InfoProgressSync infoProgressSync,
        InfoSynchronizationDictionary infoSynchronizationDictionary,
        StreamWriter twLog
    )
    {
        // Is null when the result or its list is null; "qtd > 0" is then false, so nothing is
        // imported and the counters below add 0.
        var qtd = resultSynchronization?.OV_CORTE_LOTE?.Count;
        // This name is also the key used into infoSynchronizationDictionary after the import, so
        // that key has to exist there.
        infoProgressSync.ItemSinc = "OV_CORTE_LOTE";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if ((qtd > 0))
        {
            // Adapt builds new entity instances, so the DTOs themselves are not changed by the
            // steps below.
            var entities = resultSynchronization?.OV_CORTE_LOTE.Adapt<ICollection<OvCorteLote>>();

            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    // Inserted rows keep this stamp; for updated rows it is set again on the
                    // stored instance.
                    entity.DatSincronizacao = _dataSyncronization;

                    // The stored row is read without tracking, so Update must be called on it
                    // explicitly; until SaveChangesAsync runs, these lookups see only stored rows
                    // and not rows added earlier in this loop.
                    var _entity = await _ovCorteLoteRepository.Entity.AsNoTracking().FirstOrDefaultAsync(
                              x => x.RowId == entity.RowId);

                    // Turns the external integer code into the local key, e.g. CodPropriedadeInt
                    // 15 finds the property whose CodPropriedade is 15 and copies its RowId; with
                    // no match, CodPropriedade keeps the value Mapster gave it.
                    var propriedade = await _propriedadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(
                              x => x.CodPropriedade == entity.CodPropriedadeInt);

                    if (propriedade != null)
                        entity.CodPropriedade = propriedade.RowId;

                    var ovCorteAnimalCategoria = await _ovCorteAnimalCategoriaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(
                              x => x.CodOvCorteAnimalCategoria == entity.CodOvCorteAnimalCategoriaInt);

                    if (ovCorteAnimalCategoria != null)
                        entity.CodOvCorteAnimalCategoria = ovCorteAnimalCategoria.RowId;


                    // The update copies only the listed fields onto the stored row; any field not
                    // listed keeps its stored value, and RowId is left as it is.
                    if (_entity != null)
                    {
                        _entity.CodPropriedade = entity.CodPropriedade;
                        _entity.CodOvCorteAnimalCategoria = entity.CodOvCorteAnimalCategoria;
                        _entity.NmLote = entity.NmLote;
                        _entity.FlgMigracaoDados = entity.FlgMigracaoDados;
                        _entity.DatDesativacao = entity.DatDesativacao;
                        _entity.DatAtivacao = entity.DatAtivacao;
                        _entity.NuAnimais = entity.NuAnimais;
                        _entity.FlgDesativado = entity.FlgDesativado;
                        _entity.CodOvCorteLote = entity.CodOvCorteLote;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        // Update marks every property as modified, so the whole row is written,
                        // not only the fields that changed.
                        _ovCorteLoteRepository.Context.Update(_entity);
                    }
                    else
                    {
                        // A new row keeps the RowId that came with the incoming item, so a later
                        // sync of the same item takes the update branch.
                        await _ovCorteLoteRepository.Context.AddAsync(entity);
                    }
                }

                // One save covers the whole list; with a relational provider EF Core wraps it in a
                // transaction by default, so a failing row stops the entire list from being
                // stored.
                await _ovCorteLoteRepository.Context.SaveChangesAsync();
            }
        }

        // Counts the list size, not rows actually changed: a list of 3 items adds 3 whether they
        // were inserted or updated.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Imports OV_CORTE_MANEJO, resolving each item's lot and handling type codes to local RowIds
    /// before the upsert.
    /// </summary>
    private async Task OvCorteManejo(
        ResultSynchronizationDto resultSynchronization,
        InfoProgressSync infoProgressSync,
        InfoSynchronizationDictionary infoSynchronizationDictionary,
        StreamWriter twLog
    )
    {
        var qtd = resultSynchronization?.OV_CORTE_MANEJO?.Count;
        infoProgressSync.ItemSinc = "OV_CORTE_MANEJO";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if ((qtd > 0))
        {
            var entities = resultSynchronization?.OV_CORTE_MANEJO.Adapt<ICollection<OvCorteManejo>>();

            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    var _entity = await _ovCorteManejoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(
                              x => x.RowId == entity.RowId);

                    // Reads the lot table in the database, so a lot counts only if an earlier save
                    // stored it; with no match, CodOvCorteLote keeps the mapped value.
                    var ovCorteLote = await _ovCorteLoteRepository.Entity.AsNoTracking().FirstOrDefaultAsync(
                              x => x.CodOvCorteLote == entity.CodOvCorteLoteInt);

                    if (ovCorteLote != null)
                        entity.CodOvCorteLote = ovCorteLote.RowId;


                    // Same code-to-RowId step for the handling type; an unmatched code leaves the
                    // mapped value in place.
                    var ovCorteTipoManejo = await _ovCorteTipoManejoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(
                              x => x.CodOvCorteTipoManejo == entity.CodOvCorteTipoManejoInt);

                    if (ovCorteTipoManejo != null)
                        entity.CodOvCorteTipoManejo = ovCorteTipoManejo.RowId;


                    // Only these fields are copied to the stored row; others keep their stored
                    // values.
                    if (_entity != null)
                    {
                        _entity.CodOvCorteLote = entity.CodOvCorteLote;
                        _entity.CodOvCorteTipoManejo = entity.CodOvCorteTipoManejo;
                        _entity.DatManejo = entity.DatManejo;
                        _entity.NuQtdRealizada = entity.NuQtdRealizada;
                        _entity.Observacao = entity.Observacao;
                        _entity.CodOvCorteManejo = entity.CodOvCorteManejo;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _ovCorteManejoRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _ovCorteManejoRepository.Context.AddAsync(entity);
                    }
                }

                // Saves every insert and update of this list together.
                await _ovCorteManejoRepository.Context.SaveChangesAsync();
            }
        }

        // Adds the list size to this item's processed count and to the overall total before the
        // final broadcasts.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Imports OV_CORTE_PESAGEM; each weighing needs only its lot resolved before the upsert.
    /// </summary>
    private async Task OvCortePesagem(
        ResultSynchronizationDto resultSynchronization,
        InfoProgressSync infoProgressSync,
        InfoSynchronizationDictionary infoSynchronizationDictionary,
        StreamWriter twLog
    )
    {
        var qtd = resultSynchronization?.OV_CORTE_PESAGEM?.Count;
        infoProgressSync.ItemSinc = "OV_CORTE_PESAGEM";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if ((qtd > 0))
        {
            var entities = resultSynchronization?.OV_CORTE_PESAGEM.Adapt<ICollection<OvCortePesagem>>();

            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    var _entity = await _ovCortePesagemRepository.Entity.AsNoTracking().FirstOrDefaultAsync(
                              x => x.RowId == entity.RowId);

                    // Looks up the lot by its integer code, e.g. CodOvCorteLoteInt 7 finds the
                    // stored lot with CodOvCorteLote 7 and uses its RowId.
                    var ovCorteLote = await _ovCorteLoteRepository.Entity.AsNoTracking().FirstOrDefaultAsync(
                              x => x.CodOvCorteLote == entity.CodOvCorteLoteInt);

                    if (ovCorteLote != null)
                        entity.CodOvCorteLote = ovCorteLote.RowId;


                    // Only the lot link, date, weight and code are copied, along with the sync,
                    // deletion and change dates.
                    if (_entity != null)
                    {
                        _entity.CodOvCorteLote = entity.CodOvCorteLote;
                        _entity.DatPesagem = entity.DatPesagem;
                        _entity.NuPesoAtual = entity.NuPesoAtual;
                        _entity.CodOvCortePesagem = entity.CodOvCortePesagem;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _ovCortePesagemRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _ovCortePesagemRepository.Context.AddAsync(entity);
                    }
                }

                // One save for the whole list of weighings.
                await _ovCortePesagemRepository.Context.SaveChangesAsync();
            }
        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Imports OV_CORTE_TIPO_COBERTURA, a table with no codes to resolve, so it only matches by
    /// RowId and updates or inserts.
    /// </summary>
    private async Task OvCorteTipoCobertura(
        ResultSynchronizationDto resultSynchronization,
        InfoProgressSync infoProgressSync,
        InfoSynchronizationDictionary infoSynchronizationDictionary,
        StreamWriter twLog
    )
    {
        var qtd = resultSynchronization?.OV_CORTE_TIPO_COBERTURA?.Count;
        infoProgressSync.ItemSinc = "OV_CORTE_TIPO_COBERTURA";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if ((qtd > 0))
        {
            var entities = resultSynchronization?.OV_CORTE_TIPO_COBERTURA.Adapt<ICollection<OvCorteTipoCobertura>>();

            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    var _entity = await _ovCorteTipoCoberturaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(
                              x => x.RowId == entity.RowId);

                    // Only the name, code and the three date fields are copied to the stored row.
                    if (_entity != null)
                    {
                        _entity.NmOvCorteTipoCobertura = entity.NmOvCorteTipoCobertura;
                        _entity.CodOvCorteTipoCobertura = entity.CodOvCorteTipoCobertura;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _ovCorteTipoCoberturaRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _ovCorteTipoCoberturaRepository.Context.AddAsync(entity);
                    }
                }

                // All covering types are written in one save.
                await _ovCorteTipoCoberturaRepository.Context.SaveChangesAsync();
            }
        }

        // Counters grow by the list size, or by 0 when the list is null or empty.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

}
