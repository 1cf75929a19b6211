/*
 * Read queries for visit observations, recommendation groups, their activity links,
 * visit–recommendation links and visit indicators, plus the insert of a new visit. Every method
 * works through repository fields shared by the partial service class, and every result is mapped
 * to a DTO with Mapster. Hand-written queries are read-only (AsNoTracking) and drop rows whose
 * DatExclusao is set, which marks a soft delete. Create maps the DTO to a Visita, resolves its
 * technician from the property–technician link, and saves it inside a database transaction.
 */
using SolvoRa.Application.Dtos.Visita;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services
{
    public partial class VisitaService : IVisitaService
    {
        /// <summary>
        /// Matches on RowId only among rows not soft-deleted and loads item, user, column and visit
        /// navigations, so the DTO can carry their data.
        /// </summary>
        public async Task<VisitaObservacaoReturnDto> GetByIdVisitaObservacao(Guid id) =>
            (await _visitaObservacaoRepository.Entity.AsNoTracking()
                .Where(x => x.DatExclusao == null)
                .Include(x => x.CodItemNavigation)
                .Include(x => x.CodUsuarioNavigation)
                .Include(x => x.CodVisitaColunaNavigation)
                .Include(x => x.CodVisitaNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id))
            .Adapt<VisitaObservacaoReturnDto>();

        /// <summary>
        /// No filter is added here; what GetAll excludes is left to the repository.
        /// </summary>
        public async Task<List<VisitaObservacaoReturnDto>> GetAllVisitaObservacao() =>
            (await _visitaObservacaoRepository.GetAll())
            .Adapt<List<VisitaObservacaoReturnDto>>();

        public async Task<GrupoRecomendacaoReturnDto> GetByIdGrupoRecomendacao(Guid id) => 
            (await _grupoRecomendacaoRepository.GetById(id))
            .Adapt<GrupoRecomendacaoReturnDto>();

        public async Task<List<GrupoRecomendacaoReturnDto>> GetAllGrupoRecomendacao(Guid propriedadeId)
        {
            var propriedadeTecnico = await _propriedadeRepository.GetPropriedadeTecnico(propriedadeId);
            // A property without a technician link has no activity, so no group is listed.
            if (propriedadeTecnico == null)
                return new List<GrupoRecomendacaoReturnDto>();
            // A group is listed when it is not deleted and has at least one non-deleted link to
            // the technician's activity. Include still loads all of its links, deleted ones too,
            // because the Where does not filter the included collection. The result is not sorted.
            return (await _grupoRecomendacaoRepository.Entity.AsNoTracking()
                .Include(x => x.GrupoRecomendacaoAtividades)
                .Where(w => w.GrupoRecomendacaoAtividades.Any(w1 => w1.CodAtividade == propriedadeTecnico.CodAtividade && w1.DatExclusao == null) && w.DatExclusao == null)
                .ToListAsync())
                .Adapt<List<GrupoRecomendacaoReturnDto>>();

        }
            

        /// <summary>
        /// Same soft-delete filter and RowId match as the other by-id queries, with activity and
        /// group navigations loaded.
        /// </summary>
        public async Task<GrupoRecomendacaoAtividadeReturnDto> GetByIdGrupoRecomendacaoAtividade(Guid id) =>
            (await _grupoRecomendacaoAtividadeRepository.Entity.AsNoTracking()
                .Where(x => x.DatExclusao == null)
                .Include(x => x.CodAtividadeNavigation)
                .Include(x => x.CodGrupoRecomendacaoNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id))
            .Adapt<GrupoRecomendacaoAtividadeReturnDto>();

        public async Task<List<GrupoRecomendacaoAtividadeReturnDto>> GetAllGrupoRecomendacaoAtividade() =>
            (await _grupoRecomendacaoAtividadeRepository.GetAll())
            .Adapt<List<GrupoRecomendacaoAtividadeReturnDto>>();


        public async Task<List<GrupoRecomendacaoReturnDto>> GetGrupoRecomendacaoByAtividade(Guid atividadeId)
        {
            // Same filter as GetAllGrupoRecomendacao, but the activity id comes straight from the
            // caller rather than through a property lookup.
            var lista = (await _grupoRecomendacaoRepository.Entity.AsNoTracking()
                .Include(x => x.GrupoRecomendacaoAtividades)
                .Where(w => w.GrupoRecomendacaoAtividades.Any(w1 => w1.CodAtividade == atividadeId && w1.DatExclusao == null) && w.DatExclusao == null)
                .ToListAsync());

            // Sorting runs in memory after the query, so the mapped list follows the group
            // description order.
            return lista.OrderBy(o => o.DscGrupoRecomendacao)
                .Adapt<List<GrupoRecomendacaoReturnDto>>();

        }

        public async Task<List<RelVisitaZeroReturnDto>> GetRelVisitaRecomendacaoByPropriedade(Guid propriedadeId)
        {
            // Reads every non-deleted visit of the property.
            var lista = (await _repository.Entity.AsNoTracking()
                .Where(w => w.CodPropriedade == propriedadeId && w.DatExclusao == null)
                .ToListAsync());

            // Newest DatVisita comes first, so the latest visit heads the list.
            return lista.OrderByDescending(o => o.DatVisita)
                .Adapt<List<RelVisitaZeroReturnDto>>();
        }

        public async Task<RelVisSituacaoRecomendacaoReturnDto> GetByIdRelVisSituacaoRecomendacao(Guid id) =>
            (await _relVisSituacaoRecomendacaoRepository.GetById(id))
            .Adapt<RelVisSituacaoRecomendacaoReturnDto>();

        public async Task<List<RelVisSituacaoRecomendacaoReturnDto>> GetAllRelVisSituacaoRecomendacao() =>
            (await _relVisSituacaoRecomendacaoRepository.GetAll())
            .Adapt<List<RelVisSituacaoRecomendacaoReturnDto>>();

        /// <summary>
        /// Loads the indicator, group, situation and visit navigations for a single link row.
        /// </summary>
        public async Task<RelVisitaRecomendacaoReturnDto> GetByIdRelVisitaRecomendacao(Guid id) =>
            (await _relVisitaRecomendacaoRepository.Entity.AsNoTracking()
                .Where(x => x.DatExclusao == null)
                .Include(x => x.CodIndicadorNavigation)
                .Include(x => x.CodGrupoRecomendacaoNavigation)
                .Include(x => x.CodRelVisSituacaoRecomendacaoNavigation)
                .Include(x => x.CodVisitaNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id))
            .Adapt<RelVisitaRecomendacaoReturnDto>();

        public async Task<List<RelVisitaRecomendacaoReturnDto>> GetAllRelVisitaRecomendacao() =>
            (await _relVisitaRecomendacaoRepository.GetAll())
            .Adapt<List<RelVisitaRecomendacaoReturnDto>>();


        /// <summary>
        /// The id is matched against CodVisita, not RowId, so this returns every non-deleted
        /// indicator row of one visit, or an empty list when it has none.
        /// </summary>
        public async Task<List<RelVisitaIndicadorReturnDto>> GetByIdRelVisitaIndicador(Guid id) =>
            (await _relVisitaIndicadorRepository.Entity.AsNoTracking()
            .Where(x => x.DatExclusao == null && x.CodVisita == id)
                .Include(x => x.CodIndicadorNavigation)
                .Include(x => x.CodSafraNavigation)
                .Include(x => x.CodVisitaNavigation)
            .ToListAsync())
            .Adapt<List<RelVisitaIndicadorReturnDto>>();

        public async Task<List<RelVisitaIndicadorReturnDto>> GetAllRelVisitaIndicador() =>
            (await _relVisitaIndicadorRepository.GetAll())
            .Adapt<List<RelVisitaIndicadorReturnDto>>();

        public async Task<Guid> Create(CreateVisitaDto dto)
        {
            var entity = dto.Adapt<Visita>();

            // A reference date missing from the DTO maps to DateTime.MinValue, so that value is
            // refused before any database work.
            if (entity.DatReferencia == DateTime.MinValue)
                throw new Exception("Data de referência é obrigatória.");

            // A null COD_PROPRIEDADE_TECNICO is passed on as Guid.Empty. When the lookup returns
            // null, the null-conditional leaves CodTecnico null.
            var propriedadeTecnico = await _repository.GetPropriedadeTecnico(dto.COD_PROPRIEDADE_TECNICO.GetValueOrDefault());
            entity.CodTecnico = propriedadeTecnico?.CodUsuarioTecnico;

            using(var transaction = await _repository.Context.Database.BeginTransactionAsync())
            {
                try
                {
                    // This check is inside the try, so a missing technician goes through the
                    // rollback path before anything has been written.
                    if (entity.CodTecnico == null || entity.CodTecnico == Guid.Empty)
                        throw new Exception("Propriedade Técnico não encontrado.");

                    await _repository.Context.AddAsync(entity);
                    await _repository.Context.SaveChangesAsync();
                    await transaction.CommitAsync();
                }
                catch (Exception ex)
                {
                    await transaction.RollbackAsync();
                    // Callers get a plain Exception that carries only the original message.
                    throw new Exception(ex.Message);
                }

            }
           
            // Read after SaveChangesAsync and the commit, so it is the key the stored visit ended
            // up with.
            return entity.RowId;
        }

    }
}
