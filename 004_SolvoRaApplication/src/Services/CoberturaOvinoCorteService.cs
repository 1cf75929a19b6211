/*
 * Builds the ovine cut cobertura (coverage) rows shown for one mating station of a property, one
 * row per lot in scope. GetCoberturasPorEstacaoMonta first resolves the property code and asks
 * GetLotePorCategoria for the matching lots. It then loads the stored coberturas of those lots for
 * the station and copies lot and category display fields onto them. Unless only diagnoses are
 * wanted, it also adds in-memory rows for lots that have no cobertura yet. Both queries use
 * AsNoTracking, so the context does not track changes made to the loaded entities.
 */
using SolvoRa.Application.Dtos.CoberturaOvinoCorte;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using Mapster;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SolvoRa.Application.Services
{
    class CoberturaOvinoCorteService : ICoberturaOvinoCorteService
    {
        /// <summary>
        /// Repository of coberturas; its Context is also used to reach the lot set directly, so
        /// both queries share one context.
        /// </summary>
        readonly IRepository<OvCorteCobertura> _repository;

        public CoberturaOvinoCorteService(IRepository<OvCorteCobertura> repository)
        {
            _repository = repository;
        }

        public Task<CreateCoberturaOvinoCorteDto> CreateCoberturaOvinoCorte(Guid idPropriedade, CreateCoberturaOvinoCorteDto dto)
        {
            throw new NotImplementedException();
        }
            
        public Task DeleteCoberturaOvinoCorte(Guid id, Guid userId)
        {
            throw new NotImplementedException();                     
        }

        public Task<List<CoberturaOvinoCorteDto>> GetAllCoberturaOvinoCorte(Guid idPropriedade)
            {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Keeps lots of the property that are neither deactivated nor excluded and whose category
        /// is not excluded. A null categorias array means every category, and a null datReferencia
        /// skips the date filter. With a date, lots activated on or before it, or with no
        /// activation date, are kept.
        /// </summary>
        private IEnumerable<OvCorteLote> GetLotePorCategoria(Guid codPropriedade, Guid[] categorias, DateTime? datReferencia = null)
        {

            var query = _repository.Context.Set<OvCorteLote>().AsNoTracking().Include(i => i.CodCorteAnimalCategoriaNavigation)
                .Where(w => w.DatDesativacao == null
                            && w.CodPropriedade == codPropriedade
                            && w.DatExclusao == null
                            && w.CodCorteAnimalCategoriaNavigation.DatExclusao == null);

            if (categorias != null)
            {
                query = query.Where(w => categorias.Contains(w.CodOvCorteAnimalCategoria));
            }

            if (datReferencia != null)
            {
                query = query.Where(w => w.DatAtivacao <= datReferencia || w.DatAtivacao == null);
            }

            // Materialises the query into an array, so the caller can enumerate it several times
            // without running the query again.
            return [.. query];

        }

        public async Task<List<CoberturaOvinoCorteDto>> GetCoberturasPorEstacaoMonta(Guid idPropriedade, Guid estacaoMontaRowId, Guid[] categorias, bool isDiagnostico)
        {

            // The id returned here is what lots are matched against in CodPropriedade.
            Guid codPropriedade = await _repository.GetPropriedadeTecnicoId(idPropriedade);
            var collLote = GetLotePorCategoria(codPropriedade, categorias, null);

            // Lot ids feed a Contains filter, which restricts coberturas to the lots selected
            // above.
            List<Guid> listLoteId = collLote.Select(s => s.RowId).ToList();
            var list = _repository.Entity.AsNoTracking()
                                 .Include(i => i.CodCorteLoteNavigation.CodCorteAnimalCategoriaNavigation)
                                 .Where(w => listLoteId.Contains(w.CodCorteLote) 
                                            && w.DatExclusao == null
                                            && w.CodCorteEstacaoMonta == estacaoMontaRowId).ToList();

            // Deferred: the lots lacking a stored cobertura for this station are only worked out
            // when the placeholder loop enumerates them, after list is loaded.
            var listLoteSemEstacao = collLote.Where(w => !list.Any(w1 => w1.CodCorteLote == w.RowId));
            if (list != null && list.Count > 0) {

                foreach (var item in list)
                {
                    item.CodCorteEstacaoMonta = estacaoMontaRowId;
                    item.COD_CORTE_ANIMAL_CATEGORIA = item.CodCorteLoteNavigation.CodOvCorteAnimalCategoria;
                    item.NM_CORTE_ANIMAL_CATEGORIA = item.CodCorteLoteNavigation.CodCorteAnimalCategoriaNavigation.NmCategoria;
                    item.QTD_ANIMAIS = item.CodCorteLoteNavigation.NuAnimais;
                    item.NM_CORTE_LOTE = item.CodCorteLoteNavigation.NmLote;
                    
                        // Latest diagnosis date among the lot's coberturas that have one; Max over
                        // nullable dates gives null when the filtered sequence is empty.
                        item.DAT_ULTIMO_DIAGNOSTICO = item.CodCorteLoteNavigation.OvCorteCoberturas.Where(m =>  m.DatDiagnostico != null).Max(m => m.DatDiagnostico);
                
                }
            }

            // With isDiagnostico true, only stored coberturas are returned. Otherwise each lot
            // without one gets a new row with a fresh RowId and lot and category fields, built in
            // memory and not handed to the repository here.
            if (!isDiagnostico) {

                foreach (var item in listLoteSemEstacao)
                {
                    list?.Add(new OvCorteCobertura()
                    {
                        RowId = Guid.NewGuid(),
                        CodCorteLote = item.RowId,
                        NM_CORTE_LOTE = item.NmLote,
                        QTD_ANIMAIS = item.NuAnimais,
                        CodCorteEstacaoMonta = estacaoMontaRowId,
                        COD_CORTE_ANIMAL_CATEGORIA = item.CodOvCorteAnimalCategoria,
                        NM_CORTE_ANIMAL_CATEGORIA = item.CodCorteAnimalCategoriaNavigation.NmCategoria

                    });
                }
            }
            
            // Mapster maps the entities, placeholders included, to DTOs.
            return list.Adapt<List<CoberturaOvinoCorteDto>>();
        }

        public Task<UpdateCoberturaOvinoCorteDto> UpdateCoberturaOvinoCorte(Guid id, UpdateCoberturaOvinoCorteDto dto)
        {
            throw new NotImplementedException();
        }
    }
}
