/*
 * Serves SWOT analysis entries and their history records, mapping entities to return DTOs with
 * Mapster and mapping requests to entities on create. Reads use two generic repositories, one for
 * AnaliseSwot and one for AnaliseSwotHis, while writes go through the first repository's Context.
 * The three queries built on Entity each skip rows whose DatExclusao is set and use AsNoTracking.
 * Update and Create each wrap one SaveChangesAsync in an explicit transaction that is rolled back
 * and rethrown on any failure.
 */
using SolvoRa.Application.Dtos.Planejamento;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests.AnaliseSwot;
using Mapster;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using SolvoRa.Domain.Entities.Planejamento;
using SolvoRa.Domain.Entities.Propriedade;
using System;
using System.Linq;
using System.Runtime;
using AnaliseSwot = SolvoRa.Domain.Entities.Planejamento.AnaliseSwot;
using AnaliseSwotHis = SolvoRa.Domain.Entities.Planejamento.AnaliseSwotHis;


namespace SolvoRa.Application.Services
{
    internal class AnaliseSwotService : IAnaliseSwotService
    {
        private readonly IRepository<AnaliseSwot> _repository;
        private readonly IRepository<AnaliseSwotHis> _analiseSwotHisRepository;

        public AnaliseSwotService(IRepository<AnaliseSwot> repository, IRepository<AnaliseSwotHis> analiseSwotHisRepository)
        {
            _repository = repository;
            _analiseSwotHisRepository = analiseSwotHisRepository;
        }
        public async Task<List<AnaliseSwotReturnDto>> GetAllAnaliseSwot()
        {
            var entities = await _repository.GetAll();
            return entities.Adapt<List<AnaliseSwotReturnDto>>();
        }

        public async Task<List<AnaliseSwotHisReturnDto>> GetAllAnaliseSwotHis()
        {
            var entities = await _analiseSwotHisRepository.GetAll();
            return entities.Adapt<List<AnaliseSwotHisReturnDto>>();
        }

        public async Task<AnaliseSwotReturnDto> GetByIdAnaliseSwot(Guid id)
        {
            // Rows with DatExclusao set are filtered out before RowId is matched. When nothing
            // matches, FirstOrDefaultAsync yields null, and that null is what reaches Adapt.
            var entity = await _repository.Entity
                .AsNoTracking()
                .Where(x => x.DatExclusao == null)
                .Include(x => x.CodTipoFatorSwotNavigation)
                .Include(x => x.CodPlanejamentoNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id);

            return entity.Adapt<AnaliseSwotReturnDto>();
        }
        public async Task<AnaliseSwotReturnDto> UpdateByIdAnaliseSwot(AnaliseSwotReturnDto dto)
        {
            using IDbContextTransaction transaction = await _repository.Context.Database.BeginTransactionAsync();
            try
            {
                var entity = await _repository.GetById(dto.RowId);

                if (entity == null)
                {
                    throw new Exception("Análise SWOT não encontrada.");
                }

                // Only the description, the altering user and the alteration time change. Every
                // other field of the loaded entity keeps its stored value, whatever the dto holds.
                entity.DscAnaliseSwot = dto.DscAnaliseSwot;
                entity.CodUsuarioAlteracao = dto.CodUsuarioAlteracao;
                entity.DatAlteracao = BrasiliaTime.Now;

                _repository.Context.Update(entity);
                await _repository.Context.SaveChangesAsync();

                await transaction.CommitAsync();

            }
            catch (Exception ex)
            {
                // The rollback leaves nothing committed. The rethrown Exception carries only the
                // original message, and this includes the not-found exception thrown above.
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }

            // The caller's dto is returned as it came in, so it does not carry the DatAlteracao
            // set above.
            return dto;
        }

        public async Task DeleteByIdAnaliseSwot(Guid id, Guid userId)
        {
            // Existence is checked first, so a missing id fails with the not-found message before
            // Delete runs.
            var entity = await _repository.GetById(id);

            if (entity == null)
            {
                throw new Exception("Análise SWOT não encontrada.");
            }

            await _repository.Delete(id, userId);
        }
        public async Task<AnaliseSwotHisReturnDto> GetByIdAnaliseSwotHis(Guid id)
        {
            var entity = await _analiseSwotHisRepository.GetById(id);

            return entity.Adapt<AnaliseSwotHisReturnDto>();
        }

        public List<AnaliseSwotReturnDto> GetAnaliseSwotPlanejamento(Guid id, Guid idPropriedade)
        {
            // Resolves CodPropriedade from the PropriedadeTecnico whose RowId is idPropriedade. If
            // no such row exists, FirstOrDefault gives the type's default, and that value is what
            // planning rows are then compared against.
            var codPropriedade = _repository.Context.Set<PropriedadeTecnico>().Where(p => p.RowId == idPropriedade).Select(p => p.CodPropriedade).FirstOrDefault();

            // Keeps only entries of planning id whose planning belongs to that property, so a
            // planning id paired with another property yields an empty list. This runs
            // synchronously through ToList.
            var entities = _repository.Entity
                .AsNoTracking()
                .Include(x => x.CodTipoFatorSwotNavigation)
                .Where(x => x.DatExclusao == null && x.CodPlanejamento == id
                    && x.CodPlanejamentoNavigation.CodPropriedade == codPropriedade)
                .ToList();

            return entities.Adapt<List<AnaliseSwotReturnDto>>();
        }

        public List<AnaliseSwotHisReturnDto> GetAnaliseSwotHisPlanejamento(Guid id, Guid idPropriedade)
        {
            var codPropriedade = _repository.Context.Set<PropriedadeTecnico>().Where(p => p.RowId == idPropriedade).Select(p => p.CodPropriedade).FirstOrDefault();

            // No navigation is included here. The property check is an Any subquery on
            // Planejamento that matches its RowId to the row's CodPlanejamento.
            var entities = _analiseSwotHisRepository.Entity
                .AsNoTracking()
                .Where(x => x.DatExclusao == null && x.CodPlanejamento == id
                    && _analiseSwotHisRepository.Context.Set<Planejamento>().Any(p => p.RowId == x.CodPlanejamento && p.CodPropriedade == codPropriedade))
                .ToList();

            return entities.Adapt<List<AnaliseSwotHisReturnDto>>();
        }

        public async Task<Guid> Create(AnaliseSwotRequest request)
        {
            // Mapping happens before the transaction opens. The RowId returned below is read after
            // SaveChangesAsync, so it reflects any value set while adding or saving.
            var entity = request.Adapt<AnaliseSwot>();

            using IDbContextTransaction transaction = await _repository.Context.Database.BeginTransactionAsync();

            try
            {
                await _repository.Context.AddAsync(entity);
                await _repository.Context.SaveChangesAsync();

                await transaction.CommitAsync();

            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }

            return entity.RowId;
        }
    }
}
