/*
 * Imports six kinds of synchronized records into the database: questionnaire items,
 * questionnaires, item details, items, deactivation reasons and vegetables. Every method takes the
 * same path: it announces its table name to all SignalR clients, maps the incoming DTO list to
 * domain entities with Mapster, and looks up each record by RowId. It then swaps integer
 * foreign-key codes for the parent row's RowId, updates the stored row or adds a new one, and
 * saves once per table. Every method finally adds the incoming count to the per-table counters and
 * the running total and broadcasts both. The foreign-key lookups read the database, so a parent
 * table's method must have saved its rows before a child table's method runs.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Hubs;
using SolvoRa.Domain.Entities.Olericultura;
using SolvoRa.Domain.Entities.Talhao;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using System.IO.Compression;

namespace SolvoRa.Application.Services.Synchronization
{
    internal partial class SynchronizationService : ISynchronizationService
    {
        /// <summary>
        /// Upserts questionnaire items, resolving each item's questionnaire and question codes
        /// against rows already stored in the questionnaire and question tables.
        /// </summary>
        private async Task IsaQuestionarioItem(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            // qtd is null when the result object or its list is null. The comparison with 0 is
            // then false, so the import is skipped, and the counters at the end add 0 through the
            // null-coalescing fallback.
            var qtd = resultSynchronization?.ISA_QUESTIONARIO_ITEM?.Count;
            // Set before the first broadcast so clients see which table is being processed. The
            // counter update at the end reads the dictionary entry under this same name, so the
            // string must match that dictionary's keys.
            infoProgressSync.ItemSinc = "ISA_QUESTIONARIO_ITEM";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            if (qtd > 0)
            {
                // Mapster builds new entity instances from the DTOs. These instances are what get
                // inserted when no stored row shares their RowId.
                var ISA_QUESTIONARIO_ITEM = resultSynchronization?.ISA_QUESTIONARIO_ITEM.Adapt<ICollection<Domain.Entities.Isa.IsaQuestionarioItem>>();
                if (ISA_QUESTIONARIO_ITEM != null)
                {
                    foreach (var entity in ISA_QUESTIONARIO_ITEM)
                    {
                        // Stamped before the lookup so that a newly added entity carries the sync
                        // date. Existing rows get the same value assigned separately below.
                        entity.DatSincronizacao = _dataSyncronization;
                        // AsNoTracking returns a detached instance. The later Update call attaches
                        // it and marks it modified. Earlier loop iterations only saved nothing
                        // yet, so rows added there are not found here.
                        var _entity = await _isaQuestionarioItemRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                        // Foreign-key remap: the incoming integer code is matched against the
                        // questionnaire's own code, and the parent's RowId replaces the key. For
                        // example, CodIsaQuestionarioInt 7 finds the questionnaire whose
                        // CodIsaQuestionario is 7, and its RowId is stored in
                        // entity.CodIsaQuestionario. If no parent matches, the key keeps whatever
                        // the mapping produced.
                        var _entityFKISA_QUESTIONARIO = await _isaQuestionarioRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodIsaQuestionario == entity.CodIsaQuestionarioInt);
                        if (_entityFKISA_QUESTIONARIO is not null)
                            entity.CodIsaQuestionario = _entityFKISA_QUESTIONARIO.RowId;

                        // Same remap for the question key, using the question table's
                        // CodIsaPergunta code.
                        var _entityFKISA_PERGUNTA = await _isaPerguntaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodIsaPergunta == entity.CodIsaPerguntaInt);
                        if (_entityFKISA_PERGUNTA is not null)
                            entity.CodIsaPergunta = _entityFKISA_PERGUNTA.RowId;

                        // An existing row is updated in place. Only the fields copied below take
                        // incoming values, and every other column keeps what was loaded from the
                        // database.
                        if (_entity != null)
                        {
                            _entity.CodIsaQuestionario = entity.CodIsaQuestionario;
                            _entity.CodIsaPergunta = entity.CodIsaPergunta;
                            _entity.NumOrdem = entity.NumOrdem;
                            _entity.CodIsaQuestionarioItem = entity.CodIsaQuestionarioItem;
                            // Uses the service-wide sync timestamp, the same value already placed
                            // on the incoming entity.
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;
                            // Only marks the row as modified. Nothing is written until the single
                            // save after the loop.
                            _isaQuestionarioItemRepository.Context.Update(_entity);
                        }
                        else
                        {
                            // The new row keeps the RowId that came from the source, so a later
                            // sync of the same record takes the update branch.
                            await _isaQuestionarioItemRepository.Context.AddAsync(entity);
                        }
                    }
                    // One save per table persists every queued insert and update together, after
                    // the whole list has been processed.
                    await _isaQuestionarioItemRepository.Context.SaveChangesAsync();
                }
            }
            // Adds the number of records received, not the number that changed. For example, three
            // incoming items add 3 here and 3 to QtdItensSinc, whether they were inserts or
            // updates.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            // The progress broadcast runs even when the import was skipped, so clients still see
            // the table as finished.
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
        /// <summary>
        /// Upserts questionnaires. Questionnaires have no foreign keys to remap, and their RowIds
        /// are what the questionnaire-item import resolves against.
        /// </summary>
        private async Task IsaQuestionario(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            var qtd = resultSynchronization?.ISA_QUESTIONARIO?.Count;
            infoProgressSync.ItemSinc = "ISA_QUESTIONARIO";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            // Skipped when the list is null or empty. The counters then add 0 and clients are
            // still notified.
            if (qtd > 0)
            {
                var ISA_QUESTIONARIO = resultSynchronization?.ISA_QUESTIONARIO.Adapt<ICollection<Domain.Entities.Isa.IsaQuestionario>>();
                if (ISA_QUESTIONARIO != null)
                {
                    foreach (var entity in ISA_QUESTIONARIO)
                    {
                        entity.DatSincronizacao = _dataSyncronization;
                        // Looked up by RowId only. The source's questionnaire code is copied but
                        // is not used to find the row.
                        var _entity = await _isaQuestionarioRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                        if (_entity != null)
                        {
                            _entity.NmQuestionario = entity.NmQuestionario;
                            // The code is copied as well, because questionnaire items look up
                            // their parent by this code.
                            _entity.CodIsaQuestionario = entity.CodIsaQuestionario;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;
                            _isaQuestionarioRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _isaQuestionarioRepository.Context.AddAsync(entity);
                        }
                    }
                    // Saves all queued questionnaire inserts and updates for this batch at once.
                    await _isaQuestionarioRepository.Context.SaveChangesAsync();
                }
            }
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
        /// <summary>
        /// Upserts item details, whose two keys both point into the item table: the item itself and
        /// its principal item.
        /// </summary>
        private async Task ItemDetalhe(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            var qtd = resultSynchronization?.ITEM_DETALHE?.Count;
            infoProgressSync.ItemSinc = "ITEM_DETALHE";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            if (qtd > 0)
            {
                var ITEM_DETALHE = resultSynchronization?.ITEM_DETALHE.Adapt<ICollection<Domain.Entities.Common.ItemDetalhe>>();
                if (ITEM_DETALHE != null)
                {
                    foreach (var entity in ITEM_DETALHE)
                    {
                        entity.DatSincronizacao = _dataSyncronization;
                        // Detached lookup of the stored detail row by RowId. Update attaches it
                        // later.
                        var _entity = await _itemDetalheRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                        // Resolves the item code to that item's RowId. For example, CodItemInt 12
                        // finds the item with CodItem 12, and its RowId becomes CodItem.
                        var _entityFKITEM = await _itemRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodItem == entity.CodItemInt);
                        if (_entityFKITEM is not null)
                            entity.CodItem = _entityFKITEM.RowId;

                        // A second lookup in the same item table for the principal item. When both
                        // codes are equal, both keys receive the same RowId.
                        var _entityFKITEM_PRINCIPAL = await _itemRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodItem == entity.CodItemPrincipalInt);
                        if (_entityFKITEM_PRINCIPAL is not null)
                            entity.CodItemPrincipal = _entityFKITEM_PRINCIPAL.RowId;

                        if (_entity != null)
                        {
                            // Both remapped keys overwrite the stored ones. If a lookup failed,
                            // the mapped value from the incoming entity is written instead.
                            _entity.CodItemPrincipal = entity.CodItemPrincipal;
                            _entity.CodItem = entity.CodItem;
                            _entity.CodItemDetalhe = entity.CodItemDetalhe;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;
                            _itemDetalheRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _itemDetalheRepository.Context.AddAsync(entity);
                        }
                    }
                    // Items must already be saved for the key lookups above to find them.
                    await _itemDetalheRepository.Context.SaveChangesAsync();
                }
            }
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
        /// <summary>
        /// Upserts items, resolving subgroup and unit-of-measure codes. Item details depend on the
        /// RowIds and codes this method stores.
        /// </summary>
        private async Task Item(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            var qtd = resultSynchronization?.ITEM?.Count;
            infoProgressSync.ItemSinc = "ITEM";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            if (qtd > 0)
            {
                var ITEM = resultSynchronization?.ITEM.Adapt<ICollection<Domain.Entities.Common.Item>>();
                if (ITEM != null)
                {
                    foreach (var entity in ITEM)
                    {
                        entity.DatSincronizacao = _dataSyncronization;
                        var _entity = await _itemRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                        // The subgroup is found by its CodSubgrupo code, and its RowId becomes the
                        // item's CodSubGrupo key.
                        var _entityFKSUBGRUPO = await _subGrupoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodSubgrupo == entity.CodSubGrupoInt);
                        if (_entityFKSUBGRUPO is not null)
                            entity.CodSubGrupo = _entityFKSUBGRUPO.RowId;

                        // The unit of measure is found by its code, and its RowId replaces
                        // CodUnidadeMedida.
                        var _entityFKUNIDADE_MEDIDA = await _unidadeMedidaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodUnidadeMedida == entity.CodUnidadeMedidaInt);
                        if (_entityFKUNIDADE_MEDIDA is not null)
                            entity.CodUnidadeMedida = _entityFKUNIDADE_MEDIDA.RowId;

                        if (_entity != null)
                        {
                            _entity.CodUnidadeMedida = entity.CodUnidadeMedida;
                            _entity.NmItem = entity.NmItem;
                            _entity.CodSubGrupo = entity.CodSubGrupo;
                            // The blocking flag and the two external reference fields are copied
                            // as received, so the source decides their values on every sync.
                            _entity.FlgBloquearLancamento = entity.FlgBloquearLancamento;
                            _entity.CoItemRezolve = entity.CoItemRezolve;
                            _entity.DsTabelaRezolve = entity.DsTabelaRezolve;
                            // The item code is refreshed too, since item details resolve items by
                            // CodItem.
                            _entity.CodItem = entity.CodItem;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;
                            _itemRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _itemRepository.Context.AddAsync(entity);
                        }
                    }
                    // One save covers every item in the batch.
                    await _itemRepository.Context.SaveChangesAsync();
                }
            }
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
        /// <summary>
        /// Upserts deactivation reasons, which have no foreign keys to resolve.
        /// </summary>
        private async Task MotivoDesativacao(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            var qtd = resultSynchronization?.MOTIVO_DESATIVACAO?.Count;
            infoProgressSync.ItemSinc = "MOTIVO_DESATIVACAO";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            if (qtd > 0)
            {
                var MOTIVO_DESATIVACAO = resultSynchronization?.MOTIVO_DESATIVACAO.Adapt<ICollection<Domain.Entities.Talhao.MotivoDesativacao>>();
                if (MOTIVO_DESATIVACAO != null)
                {
                    foreach (var entity in MOTIVO_DESATIVACAO)
                    {
                        entity.DatSincronizacao = _dataSyncronization;
                        // The lookup is by RowId only, so a reason with a new RowId is inserted
                        // even if its code already exists.
                        var _entity = await _motivoDesativacaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                        if (_entity != null)
                        {
                            // The description, code and dates are the only fields taken from the
                            // source on update.
                            _entity.DscMotivo = entity.DscMotivo;
                            _entity.CodMotivoDesativacao = entity.CodMotivoDesativacao;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;
                            _motivoDesativacaoRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _motivoDesativacaoRepository.Context.AddAsync(entity);
                        }
                    }
                    // Persists the batch of reasons together.
                    await _motivoDesativacaoRepository.Context.SaveChangesAsync();
                }
            }
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
        /// <summary>
        /// Upserts vegetables, resolving each one's vegetable-type code to the type row's RowId.
        /// </summary>
        private async Task OleHortalica(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            var qtd = resultSynchronization?.OLE_HORTALICA?.Count;
            infoProgressSync.ItemSinc = "OLE_HORTALICA";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            if (qtd > 0)
            {
                var OLE_HORTALICA = resultSynchronization?.OLE_HORTALICA.Adapt<ICollection<Domain.Entities.Olericultura.OleHortalica>>();
                if (OLE_HORTALICA != null)
                {
                    foreach (var entity in OLE_HORTALICA)
                    {
                        entity.DatSincronizacao = _dataSyncronization;
                        var _entity = await _oleHortalicaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // The type is matched on CodOleTipoHortalica. For example, code 3 finds
                        // the type whose code is 3, and that type's RowId is stored as the key.
                        var _entityFKOLE_TIPO_HORTALICA = await _oleTipoHortalicaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodOleTipoHortalica == entity.CodOleTipoHortalicaInt);
                        if (_entityFKOLE_TIPO_HORTALICA is not null)
                            entity.CodOleTipoHortalica = _entityFKOLE_TIPO_HORTALICA.RowId;

                        if (_entity != null)
                        {
                            // The remapped type key, or the mapped value when no type matched,
                            // overwrites the stored key.
                            _entity.CodOleTipoHortalica = entity.CodOleTipoHortalica;
                            _entity.NmHortalica = entity.NmHortalica;
                            _entity.CodOleHortalica = entity.CodOleHortalica;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;
                            _oleHortalicaRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _oleHortalicaRepository.Context.AddAsync(entity);
                        }
                    }
                    // Vegetable types must already be saved for the type lookup to find them.
                    await _oleHortalicaRepository.Context.SaveChangesAsync();
                }
            }
            // Adds the received vegetable count to this table's entry and to the overall total
            // before the final broadcasts.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
    }
}
