/*
 * Imports synchronization payload lists for activity tables and CMS message types into the local
 * database as upserts keyed on RowId. Every method follows one pattern: it names the table in
 * ItemSinc and broadcasts progress to all hub clients, maps the DTO list to entities with Mapster,
 * and for each entity looks up the stored row by RowId. It then either copies the incoming fields
 * onto that row and calls Update, or adds the new entity, and saves once per table. Link tables
 * first swap source codes for local parent RowIds, so parent rows must already be saved for those
 * lookups to find them. Afterwards the incoming count is added to the per-table entry and to the
 * overall counter, and progress is broadcast again.
 */
using System.IO.Compression;
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.CentralMensagens;
using SolvoRa.Application.Interfaces.Repositories;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Net.Http.Headers;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
    #region Atividade

    /// <summary>
    /// Upserts ATIVIDADE_INDICADOR rows, resolving both the activity and the indicator references
    /// to local RowIds before saving.
    /// </summary>
    private async Task AtividadeIndicador(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync,
            InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // qtd is a nullable int and is null when the result or its list is null; the lifted
        // comparison null > 0 is false, so nothing is imported and the later qtd ?? 0 adds zero.
        var qtd = resultSynchronization?.ATIVIDADE_INDICADOR?.Count;
        // ItemSinc is set before the first broadcast so clients see which table is starting, and
        // it is also the key used to find this table's entry in the dictionary at the end.
        infoProgressSync.ItemSinc = "ATIVIDADE_INDICADOR";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            // Adapt builds new entity instances from the DTOs, so every entity starts detached and
            // unsaved.
            ICollection<AtividadeIndicador>? entities = resultSynchronization?.ATIVIDADE_INDICADOR?.Adapt<ICollection<AtividadeIndicador>>();

            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    // Stamping the new entity matters only when it is inserted; the update branch
                    // stamps the stored row separately.
                    entity.DatSincronizacao = _dataSyncronization;

                    // AsNoTracking returns a detached copy, which Update later attaches and marks
                    // as modified so all its columns are written on save.
                    var _entity = await _atividadeIndicadorRepository.Entity
                     .AsNoTracking()
                     .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // CodAtividadeInt holds the activity code as sent by the source; it is swapped
                    // for the matching local activity RowId. If no activity has that code,
                    // CodAtividade keeps whatever the mapping produced.
                    var atividadeFK = await _atividadeRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodAtividade == entity.CodAtividadeInt);
                    if (atividadeFK is not null)
                        entity.CodAtividade = atividadeFK.RowId;

                    // Same resolution for the indicator: CodIndicadorInt is matched on
                    // CodIndicador and replaced by the indicator's RowId when found.
                    var indicadorFK = await _indicadorRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodIndicador == entity.CodIndicadorInt);
                    if (indicadorFK is not null)
                        entity.CodIndicador = indicadorFK.RowId;

                    // An existing row receives only the foreign keys, code, deletion and change
                    // dates, and the sync stamp; any other column keeps its stored value.
                    if (_entity is not null)
                    {
                        _entity.CodAtividade = entity.CodAtividade;
                        _entity.CodIndicador = entity.CodIndicador;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.CodAtividadeIndicador = entity.CodAtividadeIndicador;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _atividadeIndicadorRepository.Context.Update(_entity);
                    }
                    else
                        await _atividadeIndicadorRepository.Context.AddAsync(entity);
                }

                // One save commits the whole batch for this table. Each item costs three queries,
                // so a list of 100 items makes 300 lookups before this save.
                await _atividadeIndicadorRepository.Context.SaveChangesAsync();
            }
        }

        // The count added is the number of incoming items, whether each was inserted or updated;
        // for example, 5 items add 5 here and 5 to QtdItensSinc.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        // The closing broadcasts send the updated overall counter and then the whole per-table
        // dictionary.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts ATIVIDADE_ITEM rows, resolving the activity and item references the same way as the
    /// indicator link.
    /// </summary>
    private async Task AtividadeItem(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync,
            InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.ATIVIDADE_ITEM?.Count;
        infoProgressSync.ItemSinc = "ATIVIDADE_ITEM";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            ICollection<AtividadeItem>? entities = resultSynchronization?.ATIVIDADE_ITEM?.Adapt<ICollection<AtividadeItem>>();

            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    var _entity = await _atividadeItemRepository.Entity
                     .AsNoTracking()
                     .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    var atividadeFK = await _atividadeRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodAtividade == entity.CodAtividadeInt);
                    if (atividadeFK is not null)
                        entity.CodAtividade = atividadeFK.RowId;

                    // CodItemInt is the source item code, matched on CodItem and replaced by the
                    // local item RowId when a match exists.
                    var itemFK = await _itemRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodItem == entity.CodItemInt);
                    if (itemFK is not null)
                        entity.CodItem = itemFK.RowId;

                    // Besides the keys and dates, updates also carry the FlgRateio and
                    // FlgBloquearLancamento flags from the incoming row.
                    if (_entity is not null)
                    {
                        _entity.CodAtividade = entity.CodAtividade;
                        _entity.CodItem = entity.CodItem;
                        _entity.FlgRateio = entity.FlgRateio;
                        _entity.FlgBloquearLancamento = entity.FlgBloquearLancamento;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.CodAtividadeItem = entity.CodAtividadeItem;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _atividadeItemRepository.Context.Update(_entity);
                    }
                    else
                        await _atividadeItemRepository.Context.AddAsync(entity);
                }

                // Saved in one batch, like the other tables in this file.
                await _atividadeItemRepository.Context.SaveChangesAsync();
            }
        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts ATIVIDADE rows. There are no foreign-key lookups here; the link-table methods search
    /// this table by CodAtividade, so these rows must be saved before those methods run.
    /// </summary>
    private async Task Atividade(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync,
            InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.ATIVIDADE?.Count;
        infoProgressSync.ItemSinc = "ATIVIDADE";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            ICollection<Atividade>? entities = resultSynchronization?.ATIVIDADE?.Adapt<ICollection<Atividade>>();

            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    // The lookup is by RowId, not by CodAtividade, so a row whose RowId differs
                    // but whose code matches an existing row is inserted as a new row.
                    var _entity = await _atividadeRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    if (_entity is not null)
                    {
                        // Copies the name, active status, and type, harvest, agroindustry and
                        // indicator flags onto the stored row.
                        _entity.NmAtividade = entity.NmAtividade;
                        _entity.StAtivo = entity.StAtivo;
                        _entity.FlgTipoAtividade = entity.FlgTipoAtividade;
                        _entity.FlgSafra = entity.FlgSafra;
                        _entity.FlgAgroindustria = entity.FlgAgroindustria;
                        _entity.FlgIndicadorIsa = entity.FlgIndicadorIsa;
                        _entity.NmAtividade = entity.NmAtividade;
                        _entity.CodAtividade = entity.CodAtividade;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.CodAtividade = entity.CodAtividade;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _atividadeRepository.Context.Update(_entity);
                    }
                    else
                        await _atividadeRepository.Context.AddAsync(entity);
                }

                // After this save, activity codes from the payload can be resolved by the
                // link-table methods.
                await _atividadeRepository.Context.SaveChangesAsync();
            }
        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts ATIVIDADE_SUBGRUPO rows, resolving the activity and subgroup references to local
    /// RowIds.
    /// </summary>
    private async Task AtividadeSubGrupo(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync,
            InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.ATIVIDADE_SUBGRUPO?.Count;
        infoProgressSync.ItemSinc = "ATIVIDADE_SUBGRUPO";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            ICollection<AtividadeSubGrupo>? entities = resultSynchronization?.ATIVIDADE_SUBGRUPO?.Adapt<ICollection<AtividadeSubGrupo>>();

            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    var _entity = await _atividadeSubGrupoRepository.Entity
                     .AsNoTracking()
                     .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    var atividadeFK = await _atividadeRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodAtividade == entity.CodAtividadeInt);
                    if (atividadeFK is not null)
                        entity.CodAtividade = atividadeFK.RowId;

                    // The subgroup repository names its code CodSubgrupo, while the incoming value
                    // is CodSubGrupoInt; a match replaces CodSubGrupo with the subgroup RowId.
                    var subGrupoFK = await _subGrupoRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodSubgrupo == entity.CodSubGrupoInt);
                    if (subGrupoFK is not null)
                        entity.CodSubGrupo = subGrupoFK.RowId;

                    // Updates copy both resolved keys, the link's own code, and the dates onto the
                    // stored row.
                    if (_entity is not null)
                    {
                        _entity.CodSubGrupo = entity.CodSubGrupo;
                        _entity.CodAtividade = entity.CodAtividade;
                        _entity.CodAtividadeSubgrupo = entity.CodAtividadeSubgrupo;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _atividadeSubGrupoRepository.Context.Update(_entity);
                    }
                    else
                        await _atividadeSubGrupoRepository.Context.AddAsync(entity);
                }

                await _atividadeSubGrupoRepository.Context.SaveChangesAsync();
            }
        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    #endregion

    #region CmsTipoMensagem
    /// <summary>
    /// Upserts CMS_TIPO_MENSAGEM rows with no foreign keys to resolve; only the RowId lookup
    /// decides between insert and update.
    /// </summary>
    private async Task CmsTipoMensagem(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync,
        InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // A missing list leaves qtd null, which skips the import and adds zero to the counters
        // below.
        var qtd = resultSynchronization?.CMS_TIPO_MENSAGEM?.Count;
        infoProgressSync.ItemSinc = "CMS_TIPO_MENSAGEM";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            ICollection<CmsTipoMensagem>? entities = resultSynchronization?.CMS_TIPO_MENSAGEM?.Adapt<ICollection<CmsTipoMensagem>>();

            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    var _entity = await _cmsTipoMensagemRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // Updates carry the description, code and CssClass, plus the sync stamp and
                    // the deletion and change dates.
                    if (_entity is not null)
                    {
                        _entity.DscTipoMensagem = entity.DscTipoMensagem;
                        _entity.CodCmsTipoMensagem = entity.CodCmsTipoMensagem;
                        _entity.CssClass = entity.CssClass;
                        _entity.CodCmsTipoMensagem = entity.CodCmsTipoMensagem;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _cmsTipoMensagemRepository.Context.Update(_entity);
                    }
                    else
                        await _cmsTipoMensagemRepository.Context.AddAsync(entity);
                }

                // All message types from the payload are committed in this single save.
                await _cmsTipoMensagemRepository.Context.SaveChangesAsync();
            }
        }

        // Counted under the CMS_TIPO_MENSAGEM entry, which was set in ItemSinc at the start of the
        // method.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }
    #endregion
}
