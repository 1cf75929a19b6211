/*
 * Records sanitary events for dairy sheep and goats and builds a property's sanitary listing for
 * one date. Creation turns one request into one event row per listed animal inside a transaction,
 * so either all rows are saved or none are. The listing merges events already recorded on that
 * date with placeholder rows for eligible animals that have none, giving the caller one row per
 * animal.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Mapster;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SolvoRa.Application.Services
{
    internal class OvLeiteEventoSanitarioService : IOvLeiteEventoSanitarioService
    {
        private readonly IRepository<OvLeiteEventoSanitario> _repository;

        public OvLeiteEventoSanitarioService(IRepository<OvLeiteEventoSanitario> repository)
        {
            _repository = repository;
        }

        public async Task<CreateOvLeiteEventoSanitarioDto> CreateOvLeiteEventoSanitario(CreateOvLeiteEventoSanitarioDto dto)
        {
            using var transaction = await _repository.Context.Database.BeginTransactionAsync();

            try
            {
                // A null or empty ANIMAIS array adds nothing, but the save and commit still run,
                // so the call succeeds with no rows written.
                if (dto.ANIMAIS is not null && dto.ANIMAIS.Length > 0)
                {
                    foreach (var animal in dto.ANIMAIS)
                    {
                        // Every animal shares the event date, type and observation from the
                        // request. For example, three animal ids give three rows, each with its
                        // own new RowId.
                        var entity = new OvLeiteEventoSanitario()
                        {
                            RowId = Guid.NewGuid(),
                            DatEvento = dto.DAT_EVENTO,
                            CodOvLeiteAnimal = animal,
                            CodOvLeiteTipoEventoSanitario = dto.COD_OV_LEITE_TIPO_EVENTO_SANITARIO,
                            DscObservacao = dto.DSC_OBSERVACAO
                        };

                        await _repository.Context.AddAsync(entity);
                    }
                }

                await _repository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                // The rollback undoes any rows saved before the failure, and the error is rethrown
                // as a plain Exception with the same message.
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }

            return dto;
        }

        public async Task<List<OvLeiteEventoSanitarioReturnDto>> GetByDatEventoSanitario(Guid idPropriedade, DateTime datEventoSanitario)
        {
            // Animals and events are filtered by the key the repository derives from
            // idPropriedade, not by idPropriedade itself.
            var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);

            // The query is only built here and not run. It selects live production-use animals
            // that are not dead, slaughtered, sold or stillborn and have no linked semen records.
            var listAnimais = _repository.Context.Set<OvLeiteAnimal>()
                .AsNoTracking()
                .Include(i => i.OvLeiteSemen)
                .Where(w => w.CodPropriedade == propriedadeTecnicoId
                        && w.DatExclusao == null
                        && w.FlgAnimalMorto == false
                        && w.FlgAnimalAbate == false
                        && w.FlgAnimalVendido == false
                        && w.FlgNatimorto == false
                        && w.CodOvLeiteTipoUso == OvLeiteTipoUso.PRODUCAO
                        && w.OvLeiteSemen.Count == 0);

            var eventoSanitarios = await _repository.Entity
                .AsNoTracking()
                .Include(i => i.CodOvLeiteAnimalNavigation)
                .Include(i => i.CodOvLeiteTipoEventoSanitarioNavigation)
                .Where(w => w.DatEvento.Date == datEventoSanitario
                                && w.CodOvLeiteAnimalNavigation.CodPropriedade == propriedadeTecnicoId
                                && w.DatExclusao == null)
                .ToListAsync();

            foreach (var item in eventoSanitarios)
            {
                // Each event triggers its own query to fetch the name of its animal's category.
                item.DSC_CATEGORIA_ANIMAL = await _repository.Context.Set<OvLeiteCategoriaAnimal>()
                    .AsNoTracking()
                    .Where(w => w.RowId == item.CodOvLeiteAnimalNavigation.CodOvLeiteCategoriaAnimal)
                    .Select(s => s.DscNome)
                    .FirstOrDefaultAsync();
            }


            List<Guid> listAnimaisLancados = eventoSanitarios.Select(s => s.CodOvLeiteAnimal).ToList();

            // The deferred animal query runs here and skips animals that already have an event on
            // this date. For example, if 10 animals qualify and 4 have events, 6 placeholders are
            // appended.
            foreach (var item in listAnimais
                .Where(w => !listAnimaisLancados.Contains(w.RowId))
                .Include(i => i.CodOvLeiteCategoriaAnimalNavigation))
            {
                // Placeholders carry a new RowId, the animal and its category name, but no event
                // type or observation. Their event date stays at the DateTime default.
                eventoSanitarios.Add(new OvLeiteEventoSanitario()
                {
                    RowId = Guid.NewGuid(),
                    CodOvLeiteAnimal = item.RowId,
                    CodOvLeiteAnimalNavigation = item,
                    CodOvLeiteEventoSanitario = null,
                    DscObservacao = null,
                    DSC_CATEGORIA_ANIMAL = item.CodOvLeiteCategoriaAnimalNavigation?.DscNome,
                    CodOvLeiteTipoEventoSanitarioNavigation = null
                });
            }

            return eventoSanitarios.Adapt<List<OvLeiteEventoSanitarioReturnDto>>();
        }
    }
}
