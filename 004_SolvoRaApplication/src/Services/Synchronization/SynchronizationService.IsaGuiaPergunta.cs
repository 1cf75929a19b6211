/*
 * Imports five question-related tables from a synchronization result into the local database,
 * using one private method per table that all follow the same pattern. Each method announces its
 * table name through the SignalR hub and maps the incoming DTO list to entities with Mapster. For
 * each record it either overwrites the stored row with the same RowId or inserts a new one, then
 * saves once per table. Incoming parent codes are turned into the parent row's RowId by querying
 * the database, so parents must be saved before their children are processed. Afterwards the
 * record count is added to the shared progress objects, and both progress messages are broadcast
 * again.
 */
#pragma warning disable IDE1006
#pragma warning disable IDE0090 // Use 'new(...)'
#pragma warning disable IDE0044 // Add readonly modifier
#pragma warning disable IDE0011

using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Isa;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services.Synchronization
{
    internal partial class SynchronizationService : ISynchronizationService
    {
        #region Métodos Privados

        /// <summary>
        /// Upserts question groups. infoProgressSync and infoSynchronizationDictionary belong to
        /// the caller and are changed here; ItemSinc also serves as the dictionary key for the
        /// count update at the end.
        /// </summary>
        private async Task IsaGrupoPergunta(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            // This is null when either the result or its list is null. The lifted comparison qtd >
            // 0 is then false, so nothing is written and the counters below add 0.
            var qtd = resultSynchronization?.ISA_GRUPO_PERGUNTA?.Count;

            infoProgressSync.ItemSinc = "ISA_GRUPO_PERGUNTA";

            // Broadcast before any work so clients can show which table is being processed; the
            // count is unchanged until the end.
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                // Mapster builds new entity instances from the DTOs; the loop stamps and links
                // each one before it is inserted or copied onto a stored row.
                var entities = resultSynchronization?.ISA_GRUPO_PERGUNTA.Adapt<ICollection<IsaGrupoPergunta>>();

                if (entities != null)
                {
                    foreach (var entity in entities)
                    {
                        // Every incoming record gets the same run-wide synchronization timestamp,
                        // which is applied again on the update path.
                        entity.DatSincronizacao = _dataSyncronization;

                        // AsNoTracking keeps this lookup out of the change tracker, so the
                        // returned copy can be attached by Update below. The query runs against
                        // the database, so records added earlier in this loop but not yet saved
                        // are not found.
                        var _entity = await _isaGrupoPerguntaRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // The incoming record carries the guide's code in CodIsaGuiaInt, and the
                        // local guide with that code supplies its RowId as the foreign key.
                        // Example: CodIsaGuiaInt 7 matches the guide whose CodIsaGuia is 7, and
                        // that guide's RowId replaces entity.CodIsaGuia.
                        var isaGuia = await _isaGuiaRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodIsaGuia == entity.CodIsaGuiaInt);

                        // When no guide matches, CodIsaGuia keeps whatever value the mapping
                        // produced.
                        if (isaGuia != null)
                        {
                            entity.CodIsaGuia = isaGuia.RowId;
                        }

                        // For an existing row, the synchronized fields are copied onto the stored
                        // copy instead of attaching the mapped instance, so columns not listed
                        // here keep their stored values.
                        if (_entity != null)
                        {
                            _entity.CodIsaGuia = entity.CodIsaGuia;
                            _entity.NmGrupo = entity.NmGrupo;
                            _entity.NumOrdem = entity.NumOrdem;
                            _entity.CodIsaGrupoPergunta = entity.CodIsaGrupoPergunta;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            // Update attaches the detached copy and marks all its properties as
                            // modified, so the save writes every column of the row.
                            _isaGrupoPerguntaRepository.Context.Update(_entity);
                        }
                        else
                        {
                            // For a RowId not yet stored, the mapped entity is inserted as is,
                            // with its resolved foreign key and timestamp.
                            await _isaGrupoPerguntaRepository.Context.AddAsync(entity);
                        }
                    }

                    // A single save after the loop writes all the inserts and updates for the
                    // whole group list in one call.
                    await _isaGrupoPerguntaRepository.Context.SaveChangesAsync();
                }
            }

            // Every incoming record is counted, whether it was inserted or updated, and even when
            // mapping gave null. Example: 12 records add 12 both to this table's processed count
            // and to the overall QtdItensSinc, while a missing list adds 0.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            // The final broadcasts send the updated overall progress and the per-table dictionary
            // to all connected clients.
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }


        /// <summary>
        /// Upserts guides. Guides have no parent lookup. Their codes are what group and
        /// questionnaire-guide records refer to through CodIsaGuiaInt, so guides must be saved
        /// before those loaders run if the links are to resolve.
        /// </summary>
        private async Task IsaGuia(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            var qtd = resultSynchronization?.ISA_GUIA?.Count;

            infoProgressSync.ItemSinc = "ISA_GUIA";

            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var entities = resultSynchronization?.ISA_GUIA.Adapt<ICollection<IsaGuia>>();

                if (entities != null)
                {
                    foreach (var entity in entities)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        // Rows are matched on RowId, not on CodIsaGuia; CodIsaGuia is simply
                        // another copied field.
                        var _entity = await _isaGuiaRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        if (_entity != null)
                        {
                            _entity.NmGuia = entity.NmGuia;
                            _entity.NumOrdem = entity.NumOrdem;
                            // This code is the value that the lookups in IsaGrupoPergunta and
                            // IsaQuestionarioGuia compare against CodIsaGuiaInt, so changing it
                            // here changes which guide those records link to.
                            _entity.CodIsaGuia = entity.CodIsaGuia;

                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _isaGuiaRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _isaGuiaRepository.Context.AddAsync(entity);
                        }
                    }

                    await _isaGuiaRepository.Context.SaveChangesAsync();
                }
            }

            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }


        /// <summary>
        /// Upserts items and links each one to two parents: the record whose CodIsa equals
        /// CodIsaInt, and the questionnaire item whose CodIsaQuestionarioItem equals
        /// CodIsaQuestionarioItemInt. The two lookups are independent, so one link can resolve
        /// while the other keeps its mapped value.
        /// </summary>
        private async Task IsaItem(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            var qtd = resultSynchronization?.ISA_ITEM?.Count;

            infoProgressSync.ItemSinc = "ISA_ITEM";

            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var entities = resultSynchronization?.ISA_ITEM.Adapt<ICollection<IsaItem>>();

                if (entities != null)
                {
                    foreach (var entity in entities)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        var _entity = await _isaItemRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                        var isa = await _isaRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodIsa == entity.CodIsaInt);

                        if (isa != null)
                        {
                            entity.CodIsa = isa.RowId;
                        }

                        // As with the first parent, only rows already saved in the database can
                        // match here.
                        var isaQuestionarioItem = await _isaQuestionarioItemRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodIsaQuestionarioItem == entity.CodIsaQuestionarioItemInt);

                        if (isaQuestionarioItem != null)
                        {
                            entity.CodIsaQuestionarioItem = isaQuestionarioItem.RowId;
                        }

                        if (_entity != null)
                        {
                            // The answer fields NuResposta, TextResposta and DatResposta are
                            // overwritten with whatever the incoming record holds.
                            _entity.CodIsa = entity.CodIsa;
                            _entity.CodIsaQuestionarioItem = entity.CodIsaQuestionarioItem;
                            _entity.NuResposta = entity.NuResposta;
                            _entity.TextResposta = entity.TextResposta;
                            _entity.DatResposta = entity.DatResposta;
                            _entity.CodIsaItem = entity.CodIsaItem;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _isaItemRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _isaItemRepository.Context.AddAsync(entity);
                        }
                    }

                    await _isaItemRepository.Context.SaveChangesAsync();
                }
            }

            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }


        /// <summary>
        /// Upserts questions, resolving the group from CodIsaGrupoPerguntaInt and the column type
        /// from CodTipoColunaInt. Groups are looked up in the database, so IsaGrupoPergunta must
        /// have saved first for newly synchronized groups to be found.
        /// </summary>
        private async Task IsaPergunta(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            var qtd = resultSynchronization?.ISA_PERGUNTA?.Count;

            infoProgressSync.ItemSinc = "ISA_PERGUNTA";

            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var entities = resultSynchronization?.ISA_PERGUNTA.Adapt<ICollection<IsaPergunta>>();

                if (entities != null)
                {
                    foreach (var entity in entities)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        var _entity = await _isaPerguntaRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // This matches the group's own code field, not its RowId; the group's
                        // RowId then becomes the foreign key.
                        var isaGrupoPergunta = await _isaGrupoPerguntaRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodIsaGrupoPergunta == entity.CodIsaGrupoPerguntaInt);

                        if (isaGrupoPergunta != null)
                        {
                            entity.CodIsaGrupoPergunta = isaGrupoPergunta.RowId;
                        }

                        // Column types are resolved the same way, and when none matches,
                        // CodTipoColuna stays as mapped.
                        var tipoColuna = await _tipoColunaRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodTipoColuna == entity.CodTipoColunaInt);

                        if (tipoColuna != null)
                        {
                            entity.CodTipoColuna = tipoColuna.RowId;
                        }

                        if (_entity != null)
                        {
                            // Both resolved foreign keys are carried over together with the
                            // question's text fields and dates.
                            _entity.CodIsaGrupoPergunta = entity.CodIsaGrupoPergunta;
                            _entity.CodTipoColuna = entity.CodTipoColuna;
                            _entity.NuMeta = entity.NuMeta;
                            _entity.NmPergunta = entity.NmPergunta;
                            _entity.DscAbreviacao = entity.DscAbreviacao;
                            _entity.CodIsaPergunta = entity.CodIsaPergunta;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _isaPerguntaRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _isaPerguntaRepository.Context.AddAsync(entity);
                        }
                    }

                    await _isaPerguntaRepository.Context.SaveChangesAsync();
                }
            }

            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }


        /// <summary>
        /// Upserts the links between questionnaires and guides, resolving both sides from their
        /// incoming codes; guides come from the table written by IsaGuia.
        /// </summary>
        private async Task IsaQuestionarioGuia(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            var qtd = resultSynchronization?.ISA_QUESTIONARIO_GUIA?.Count;

            infoProgressSync.ItemSinc = "ISA_QUESTIONARIO_GUIA";

            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var entities = resultSynchronization?.ISA_QUESTIONARIO_GUIA.Adapt<ICollection<IsaQuestionarioGuia>>();

                if (entities != null)
                {
                    foreach (var entity in entities)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        var _entity = await _isaQuestionarioGuiaRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        var isaGuia = await _isaGuiaRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodIsaGuia == entity.CodIsaGuiaInt);

                        if (isaGuia != null)
                        {
                            entity.CodIsaGuia = isaGuia.RowId;
                        }

                        // The questionnaire is resolved independently of the guide, so a record
                        // can end up with one resolved key and one mapped key.
                        var isaQuestionario = await _isaQuestionarioRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodIsaQuestionario == entity.CodIsaQuestionarioInt);

                        if (isaQuestionario != null)
                        {
                            entity.CodIsaQuestionario = isaQuestionario.RowId;
                        }

                        if (_entity != null)
                        {
                            // Only the two foreign keys, the link's own code and the three dates
                            // are copied on update.
                            _entity.CodIsaGuia = entity.CodIsaGuia;
                            _entity.CodIsaQuestionario = entity.CodIsaQuestionario;
                            _entity.CodIsaQuestionarioGuia = entity.CodIsaQuestionarioGuia;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _isaQuestionarioGuiaRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _isaQuestionarioGuiaRepository.Context.AddAsync(entity);
                        }
                    }

                    await _isaQuestionarioGuiaRepository.Context.SaveChangesAsync();
                }
            }

            // The count is recorded under the ISA_QUESTIONARIO_GUIA key set at the start of this
            // method.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
        #endregion
    }
}
