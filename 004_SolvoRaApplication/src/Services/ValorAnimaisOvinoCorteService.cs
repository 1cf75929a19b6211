/*
 * Provides the animal values (unit value, useful life, category weight and value) per animal
 * category for sheep and goat beef production on a property. The list method merges the values
 * saved for the resolved property with unsaved zero-valued placeholders for every active category
 * that has none. The update method either edits an existing row or inserts a new one under the
 * requested id. A placeholder's RowId sent back to update therefore becomes a persisted row.
 * Create and delete throw NotSupportedException.
 */
using SolvoRa.Application.Dtos.ValorAnimaisOvinoCorte;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using Mapster;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ValorAnimaisOvinoCorte = SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte.OvCorteValoresAnimais;

namespace SolvoRa.Application.Services
{
    internal class ValorAnimaisOvinoCorteService : IValorAnimaisOvinoCorteService
    {
        private readonly IRepository<ValorAnimaisOvinoCorte> _repository;
        public ValorAnimaisOvinoCorteService(IRepository<ValorAnimaisOvinoCorte> repository)
        {
            _repository = repository;
        }
        public Task<CreateValorAnimaisOvinoCorteDto> CreateValorAnimaisOvinoCorte(Guid idPropriedade, CreateValorAnimaisOvinoCorteDto dto)
        {
            throw new NotSupportedException();
        }

        public Task DeleteValorAnimaisOvinoCorte(Guid id, Guid userId)
        {
            throw new NotSupportedException();
        }

        public async Task<List<ValorAnimaisOvinoCorteDto>> GetAllValorAnimaisOvinoCorte(Guid idPropriedade)
        {
            // Every query below filters on this resolved id rather than on idPropriedade directly.
            var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);


            // This query is only composed here; it runs when the ToList below is reached.
            var food = _repository.Entity.AsNoTracking().Where(w => w.DatExclusao == null);

            // The categories are materialised before Select, so Guid.NewGuid runs in memory and
            // each call produces fresh placeholder ids. Each placeholder starts with a useful life
            // and unit value of zero and is never saved here.
            var CodAnimalCategoria = _repository.Context.Set<OvCorteAnimalCategoria>()
                                        .AsNoTracking().Where(w => w.DatExclusao == null).ToList()
                                        .Select(s => new ValorAnimaisOvinoCorte
                                        {
                                            RowId = Guid.NewGuid(),
                                            CodOvCorteAnimalCategoria = s.RowId,
                                            CodPropriedade = propriedadeTecnicoId,
                                            NuVidaUtil = 0,
                                            VlrUnitario = 0
                                        }).ToList();


            // Loads the saved rows for the property whose category is not soft-deleted, with the
            // category navigation included.
            var SalvarCategoriaAnimal = food.Include(i => i.CodCategoriaAnimalNavigation)
                                             .Where(w => w.DatExclusao == null
                                             && w.CodPropriedade == propriedadeTecnicoId
                                             && w.CodCategoriaAnimalNavigation.DatExclusao == null).ToList();

            foreach (var valoresAnimais in CodAnimalCategoria)
            {
                // A placeholder is added only when no saved row shares its property and category.
                // For example, with active categories A, B and C and a saved row for B, the result
                // is the saved B row followed by placeholders for A and C.
                if (!SalvarCategoriaAnimal.Any(w => w.CodPropriedade == valoresAnimais.CodPropriedade && w.CodOvCorteAnimalCategoria == valoresAnimais.CodOvCorteAnimalCategoria))
                {
                    SalvarCategoriaAnimal.Add(valoresAnimais);
                }
            }
            return SalvarCategoriaAnimal.Adapt<List<ValorAnimaisOvinoCorteDto>>();
        }

        public async Task<UpdateValorAnimaisOvinoCorteDto> UpdateValorAnimaisOvinoCorte(Guid id, UpdateValorAnimaisOvinoCorteDto dto)
        {

            // This check runs before any transaction is opened. An empty id, or one that differs
            // from the body RowId, fails with a generic message.
            if (id == Guid.Empty || id != dto.RowId)
                throw new Exception("Erro ao alterar AnimalCategoriaOvinoCorte.");

            using var transaction = await _repository.Context.Database.BeginTransactionAsync();
            try
            {
                var valoresAnimais = await _repository.GetById(id);

                if (valoresAnimais is not null)
                {
                    valoresAnimais.NuVidaUtil = dto.NU_VIDA_UTIL;
                    valoresAnimais.VlrUnitario = dto.VLR_UNITARIO;
                    // A missing category code becomes Guid.Empty.
                    valoresAnimais.CodOvCorteAnimalCategoria = dto.COD_CATEGORIA_ANIMAL.GetValueOrDefault();
                    valoresAnimais.PesoMedioCategoria = dto.PESO_MEDIO_CATEGORIA;
                    valoresAnimais.VlrMedioCategoria = dto.VLR_MEDIO_CATEGORIA;

                    // A row that exists is edited in place; its property code is not changed by
                    // the dto.
                    _repository.Entity.Update(valoresAnimais);
                }
                else
                {
                    // The inserted row takes the requested id as its RowId, so the returned
                    // dto's RowId matches what was saved.
                    await _repository.Context.AddAsync(new ValorAnimaisOvinoCorte
                    {
                        RowId = id,
                        VlrUnitario = dto.VLR_UNITARIO,
                        NuVidaUtil = dto.NU_VIDA_UTIL,
                        PesoMedioCategoria = dto.PESO_MEDIO_CATEGORIA,
                        VlrMedioCategoria = dto.VLR_MEDIO_CATEGORIA,
                        CodOvCorteAnimalCategoria = dto.COD_CATEGORIA_ANIMAL.GetValueOrDefault(),
                        CodPropriedade = dto.COD_PROPRIEDADE,
                        Ativo = true,
                    });
                }

                // The single save covers either branch, and the commit follows only if the save
                // succeeds.
                await _repository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                // Rolls back and rethrows a plain Exception carrying only the original message.
                throw new Exception(ex.Message);
            }
            // Returns the incoming dto unchanged; the row is not reloaded from the database.
            return dto;
        }
    }
}
