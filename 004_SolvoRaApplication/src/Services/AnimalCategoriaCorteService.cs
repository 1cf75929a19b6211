/*
 * Provides listing, creation, update and deletion of beef-cattle animal categories, with
 * per-property herd counts and averages. Listing a property's categories first runs the lot check,
 * which makes sure each non-deleted category has a lot for that property and fails for properties
 * not configured with the expected activity. Only then does it build one projection that sums
 * animals from active lots and attaches average value and weight. Writes stamp audit fields with
 * the Brasilia clock before saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore.Storage;
using Mapster;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Dtos.AnimalCategoriaCorte;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Application.Interfaces.Repositories;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services
{
    internal class AnimalCategoriaCorteService : IAnimalCategoriaCorteService
    {
        /// <summary>
        /// Serves the listing and CRUD methods, while category reads during the lot check go
        /// through _corteAnimalCategoriaRepository.
        /// </summary>
        private readonly IRepository<CorteAnimalCategoria> _repository;
        private readonly IRepository<CorteLote> _corteLoteRepository;
        private readonly IRepository<CorteAnimalCategoria> _corteAnimalCategoriaRepository;

        public AnimalCategoriaCorteService(
            IRepository<CorteAnimalCategoria> repository,
            IRepository<CorteLote> corteLoteRepository,
            IRepository<CorteAnimalCategoria> corteAnimalCategoriaRepository)
        {
            _repository = repository;
            _corteLoteRepository = corteLoteRepository;
            _corteAnimalCategoriaRepository = corteAnimalCategoriaRepository;
        }

        public async Task<List<AnimalCategoriaCorteReturnDto>> GetAllAnimalCategoriaCorte(Guid idPropriedade)
        {
            // The property-technician id, not idPropriedade itself, is the key that lots and value
            // rows are filtered by below.
            var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);
            // Runs before the read so categories lacking a lot get one first; any configuration
            // error aborts the listing. Its return code is discarded.
            await GetAnimalCategoriaCorteVerificaLotes(idPropriedade);

            // Left as an unexecuted query so Entity Framework folds it into the projection below
            // instead of loading it separately.
            var vlr_animais = _repository.Context.Set<CorteValoresAnimais>()
                .AsNoTracking()
                .Where(w => w.CodPropriedade == propriedadeTecnicoId && w.DatExclusao == null);

            var query = _repository.Entity
                .AsNoTracking()
                .Include(x => x.CorteLotes)
                .Where(z => z.DatExclusao == null)
                .Select(s => new
                {
                    s.RowId,
                    COD_CORTE_ANIMAL_CATEGORIA = s.CodCorteAnimalCategoria,
                    NM_CATEGORIA = s.NmCategoria,
                    NU_ANIMAIS = s.CorteLotes.Any(w => w.CodPropriedade == propriedadeTecnicoId && w.DatDesativacao == null && w.DatExclusao == null)
                        ? s.CorteLotes
                            .Where(w => w.CodPropriedade == propriedadeTecnicoId && w.DatDesativacao == null && w.DatExclusao == null)
                            .Sum(sm => sm.NuAnimais)
                        : 0,
                    VLR_MEDIO_CATEGORIA = vlr_animais.FirstOrDefault(w => w.CodCorteAnimalCategoria == s.RowId).VlrMedioCategoria,
                    PESO_MEDIO_CATEGORIA = vlr_animais.FirstOrDefault(w => w.CodCorteAnimalCategoria == s.RowId).PesoMedioCategoria
                })
                .OrderBy(o => o.NM_CATEGORIA)
                .ToListAsync();

            return (await query).Adapt<List<AnimalCategoriaCorteReturnDto>>().ToList();
        }

        /// <summary>
        /// Returns 1 when at least one lot was created, 2 when every category already had one. Any
        /// failure surfaces as a plain Exception carrying the original message.
        /// </summary>
        public async Task<int> GetAnimalCategoriaCorteVerificaLotes(Guid idPropriedade)
        {
            var codigoRetorno = 0;
            try
            {
                var propriedadeTecnico = await _repository.GetPropriedadeTecnico(idPropriedade);
                if (propriedadeTecnico == null || propriedadeTecnico.CodPropriedade == null)
                {
                    throw new Exception("Erro nos dados da PropriedadeTecnico, verifique");
                }
                // Lots are only verified for the single activity whose id is fixed here. Any other
                // activity, or none, is treated as a configuration error.
                if (propriedadeTecnico.CodAtividade != null
                    && propriedadeTecnico.CodAtividade == Guid.Parse("872D7585-8EBE-4176-B0E7-3068C79575BC"))
                {
                    codigoRetorno = await VerificaLotes(propriedadeTecnico);
                }
                else
                {
                    throw new Exception("Erro configuração da Atividade da Propriedade, verifique");
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
            return codigoRetorno;
        }

        private async Task<int> VerificaLotes(PropriedadeTecnico propriedadeTecnico)
        {
            // Lot inserts are tracked and saved together at the end inside this transaction, so
            // either every missing lot is created or none is.
            using var transaction = await _corteLoteRepository.Context.Database.BeginTransactionAsync();
            try
            {
                // Stays 2 unless the loop adds a lot.
                var codigoRetorno = 2;
                var corteAnimalCategorias = await _corteAnimalCategoriaRepository.Entity
                    .AsNoTracking()
                    .Where(w => w.DatExclusao == null).ToListAsync();

                if (propriedadeTecnico.CodPropriedade == null)
                {
                    throw new Exception("Erro nos dados da PropriedadeTecnico, verifique");
                }
                foreach (var categoria in corteAnimalCategorias)
                {
                    // Any non-deleted lot counts as existing, even a deactivated one, so a
                    // category with only a deactivated lot gets no new lot.
                    var lote = await _corteLoteRepository.Entity
                        .AsNoTracking()
                        .Where(w => w.CodCorteAnimalCategoria == categoria.RowId
                            && w.CodPropriedade == propriedadeTecnico.CodPropriedade
                            && w.DatExclusao == null)
                        .FirstOrDefaultAsync();

                    if (lote == null)
                    {
                        var novoLote = new CorteLote
                        {
                            RowId = Guid.NewGuid(),
                            NmLote = categoria.NmCategoria,
                            CodPropriedade = propriedadeTecnico.CodPropriedade.Value,
                            CodCorteAnimalCategoria = categoria.RowId,
                            NuAnimais = 0,
                            FlgMigracaoDados = false,
                            CodUsuarioInclusao = propriedadeTecnico.CodUsuarioTecnico.Value,
                            DatInclusao = BrasiliaTime.Now,
                            Ativo = true
                        };
                        codigoRetorno = 1;
                        await _corteLoteRepository.Context.AddAsync(novoLote);
                    }
                }
                await _corteLoteRepository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
                return codigoRetorno;
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception("Erro ao verificar e criar lotes de corte: " + ex.Message);
            }
        }

        public async Task<CreateAnimalCategoriaCorteDto> CreateAnimalCategoriaCorte(Guid idPropriedade, CreateAnimalCategoriaCorteDto dto)
        {
            var entity = dto.Adapt<CorteAnimalCategoria>();
            // Keeps a caller-supplied id and generates one only when the id is empty.
            if (entity.RowId == Guid.Empty) entity.RowId = Guid.NewGuid();
            entity.DatInclusao = BrasiliaTime.Now;
            entity.CodUsuarioInclusao = dto.User;
            entity.DatAlteracao = BrasiliaTime.Now;
            entity.CodUsuarioAlteracao = dto.User;
            entity.Ativo = true;
            await _repository.Context.AddAsync(entity);
            await _repository.Context.SaveChangesAsync();
            // Returns the input DTO, so an id generated above is not reported back unless the DTO
            // carried it.
            return dto;
        }

        public async Task<UpdateAnimalCategoriaCorteDto> UpdateAnimalCategoriaCorte(Guid id, UpdateAnimalCategoriaCorteDto dto)
        {
            // The route id must be non-empty and match the DTO's id.
            if (id == Guid.Empty || id != dto.RowId)
                throw new Exception("Erro ao alterar AnimalCategoriaCorte.");

            var entity = await _repository.GetById(id);
            // An unknown id is ignored without error, and the DTO is still returned.
            if (entity != null)
            {
                dto.Adapt(entity);
                entity.DatAlteracao = BrasiliaTime.Now;
                entity.CodUsuarioAlteracao = dto.User;
                _repository.Entity.Update(entity);
                await _repository.Context.SaveChangesAsync();
            }
            return dto;
        }

        public async Task DeleteAnimalCategoriaCorte(Guid id, Guid userId)
        {
            // Passes the acting user along with the id to the repository's delete.
            await _repository.Delete(id, userId);
        }
    }
}
