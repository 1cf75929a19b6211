/*
 * Reads and updates message-recipient records for a message centre. GetMensagens eagerly loads
 * recipient rows that are not deleted, together with their message and its data-quality check,
 * visit observation, visit and column links. It orders them in memory, fills each message's
 * property code and property name from the linked record that applies, and maps at most 1000 of
 * them to DTOs with Mapster. LerMensagem stamps one recipient's viewed date inside an explicit
 * database transaction. Both methods work through the injected repository's Entity set and its
 * Context.
 */
using SolvoRa.Application.Dtos.CmsDestinatario;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.CentralMensagens;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services;

internal class CmsDestinatarioService(IRepository<CmsDestinatario> repository) : ICmsDestinatarioService
{
    private readonly IRepository<CmsDestinatario> _repository = repository;

    public async Task<List<CmsDestinatarioDto>> GetMensagens(Guid propriedadeId)
    {
        System.Linq.Expressions.Expression<Func<CmsDestinatario, bool>>? predicate = null;
        ICollection<CmsDestinatario> collection = new List<CmsDestinatario>();

        // AsNoTracking returns detached entities, so the property fields set in the loop below are
        // not saved by a later SaveChanges. Rows with any DatExclusao value are filtered out in
        // the database.
        var entityQuery = _repository.Entity.AsNoTracking()
            .Include(i => i.CodCmsMensagemNavigation)
            .Include(i => i.CodCmsMensagemNavigation.CmsVerificacaoDataquality)
            .Include(i => i.CodCmsMensagemNavigation.CmsVerificacaoDataquality.CodPropriedadeNavigation)
            .Include(i => i.CodCmsMensagemNavigation.CodVisitaObservacaoNavigation)
            .Include(i => i.CodCmsMensagemNavigation.CodVisitaObservacaoNavigation.CodVisitaNavigation)
            .Include(i => i.CodCmsMensagemNavigation.CodVisitaObservacaoNavigation.CodVisitaNavigation.CodPropriedadeNavigation)
            .Include(i => i.CodCmsMensagemNavigation.CodVisitaObservacaoNavigation.CodVisitaColunaNavigation)
            .Include(i => i.CodCmsMensagemNavigation.CodVisitaObservacaoNavigation.CodVisitaColunaNavigation.CodPropriedadeNavigation)
            .Where(x => x.DatExclusao == null);

        if (predicate != null)
        {
            entityQuery = entityQuery.Where(predicate);
        }

        if (collection != null && collection.Count > 0)
        {
            var specificIdsToInclude = collection.Select(s => s.RowId).ToList();

            entityQuery = entityQuery.Where(w => specificIdsToInclude.Contains(w.RowId));
        }

        // This in-memory sort places viewed rows first, then sends newer rows first. The final
        // OrderByDescending and ThenBy sorts are stable, so this order only survives among rows
        // that share both DatEnvio and COD_PROPRIEDADE.
        var getResult = (await entityQuery.ToListAsync())
            .OrderBy(o => !o.DatVisualizacao.HasValue)
            .ThenBy(o => !o.DatExclusao.HasValue)
            .ThenByDescending(o => o.DatEnvio)
            .ThenByDescending(o => o.COD_PROPRIEDADE)
            .ToList();

        var list = new List<CmsDestinatario>();
        foreach (var dest in getResult)
        {
            // The message type is not in the Include list, so it is fetched per row. Find checks
            // the context's tracked entities before querying by key.
            if (dest.CodCmsMensagemNavigation.CodCmsTipoMensagemNavigation == null)
            {
                dest.CodCmsMensagemNavigation.CodCmsTipoMensagemNavigation = _repository.Context.Set<Domain.Entities.CentralMensagens.CmsTipoMensagem>().Find(dest.CodCmsMensagemNavigation.CodCmsTipoMensagem);
            }

            if (dest.CodCmsMensagemNavigation.CodVisitaColuna != null)
            {
                // The visit column is loaded with a separate query that includes its property, so
                // that NmImovel can be read.
                var visitaColuna = _repository.Context.Set<Domain.Entities.Common.VisitaColuna>().Include(i => i.CodPropriedadeNavigation).FirstOrDefault(w => w.RowId == dest.CodCmsMensagemNavigation.CodVisitaColuna);
                if (visitaColuna != null)
                {
                    dest.CodCmsMensagemNavigation.COD_PROPRIEDADE = visitaColuna.CodPropriedade;
                    dest.CodCmsMensagemNavigation.NM_IMOVEL = visitaColuna.CodPropriedadeNavigation?.NmImovel;
                }
            }
            
            // An observation that has no column takes the property from its visit. Otherwise the
            // property comes from the observation's column. This overwrites any value set in the
            // block above.
            if (dest.CodCmsMensagemNavigation.CodVisitaObservacaoNavigation != null)
            {
                if (dest.CodCmsMensagemNavigation.CodVisitaObservacaoNavigation.CodVisitaColuna == null)
                {
                    dest.CodCmsMensagemNavigation.COD_PROPRIEDADE = dest.CodCmsMensagemNavigation.CodVisitaObservacaoNavigation.CodVisitaNavigation.CodPropriedade;
                    dest.CodCmsMensagemNavigation.NM_IMOVEL = dest.CodCmsMensagemNavigation.CodVisitaObservacaoNavigation.CodVisitaNavigation.CodPropriedadeNavigation.NmImovel;
                } 
                else
                {
                    dest.CodCmsMensagemNavigation.COD_PROPRIEDADE = dest.CodCmsMensagemNavigation.CodVisitaObservacaoNavigation.CodVisitaColunaNavigation.CodPropriedade;
                    dest.CodCmsMensagemNavigation.NM_IMOVEL = dest.CodCmsMensagemNavigation.CodVisitaObservacaoNavigation.CodVisitaColunaNavigation.CodPropriedadeNavigation.NmImovel;
                }
            }

            // This is applied last, so a data-quality check's property wins over both visit-based
            // sources. For example, if a message has both an observation and a check, the check's
            // property RowId and NmImovel are kept.
            if (dest.CodCmsMensagemNavigation.CmsVerificacaoDataquality != null && dest.CodCmsMensagemNavigation.CmsVerificacaoDataquality?.CodPropriedadeNavigation != null)
            {
                dest.CodCmsMensagemNavigation.COD_PROPRIEDADE = dest.CodCmsMensagemNavigation.CmsVerificacaoDataquality?.CodPropriedadeNavigation.RowId;
                dest.CodCmsMensagemNavigation.NM_IMOVEL = dest.CodCmsMensagemNavigation.CmsVerificacaoDataquality?.CodPropriedadeNavigation.NmImovel;
            }

            list.Add(dest);
        }

        // The result is sorted by newest send date, and ties go to the lower COD_PROPRIEDADE. At
        // most 1000 rows are mapped.
        return list.OrderByDescending(o => o.DatEnvio).ThenBy(o => o.COD_PROPRIEDADE).Skip(0).Take(1000).ToList().Adapt<List<CmsDestinatarioDto>>();
    }

    public async Task LerMensagem(Guid idCmsDestinatario)
    {
        // This is a tracked query, so the change below is detected. An unknown id throws before
        // any transaction is opened.
        var entity = await _repository.Entity.FirstOrDefaultAsync(f => f.RowId == idCmsDestinatario) ?? throw new Exception("Mensagem não encontrada para o destinatário.");

        var transaction = await _repository.Context.Database.BeginTransactionAsync();

        try
        {
            // The viewed timestamp comes from BrasiliaTime.Now and is overwritten on each call,
            // even if the message was already read.
            entity.DatVisualizacao = BrasiliaTime.Now;

            _repository.Update(entity);

            await _repository.Context.SaveChangesAsync();

            await transaction.CommitAsync();
        }
        catch (Exception ex)
        {
            // Any failure in the update or the commit rolls back the transaction. The error is
            // then rethrown with the original exception kept as its inner exception.
            await transaction.RollbackAsync();

            throw new Exception("Erro ao marcar mensagem como lida.", ex);
        }
        finally
        {
            transaction?.Dispose();
        }
    }
}
