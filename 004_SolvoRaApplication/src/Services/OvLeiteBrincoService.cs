/*
 * Tells whether an identification string is already taken on a property: true means another
 * active, non-deleted animal of that property has exactly this DscIdentificacao. Active means not
 * flagged dead, slaughtered, sold or stillborn. rowId excludes the animal being edited, so saving
 * an animal with its own tag is not a clash; on creation a rowId that matches no row excludes
 * nothing.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Mapster;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace SolvoRa.Application.Services
{
    internal class OvLeiteBrincoService : IOvLeiteBrincoService
    {
        private readonly IRepository<OvLeiteAnimal> _repository;

        public OvLeiteBrincoService(IRepository<OvLeiteAnimal> repository)
        {
            _repository = repository;
        }

        public async Task<bool> Get(string id, Guid rowId, Guid idPropriedade)
        {
            // A null or empty identification throws before any query runs.
            if (string.IsNullOrEmpty(id))
            {
                throw new Exception("Não foi informado um brinco para validação, Favor Verifique");
            }
            var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);

            return await _repository.Entity.AsNoTracking()
                .AnyAsync(w => w.FlgAnimalMorto == false
                               && w.FlgAnimalAbate == false
                               && w.FlgAnimalVendido == false
                               && w.FlgNatimorto != true
                               && w.DscIdentificacao.Equals(id)
                               && w.RowId != rowId
                               && w.DatExclusao == null
                               && w.CodPropriedade == propriedadeTecnicoId
                );
        }
    }
}
