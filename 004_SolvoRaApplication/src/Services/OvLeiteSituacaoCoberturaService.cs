/*
 * Returns a fixed subset of the coverage situation lookup rows, chosen by a screen code. Rows are
 * read without tracking, filtered by RowId constants declared on the entity, and mapped to DTOs
 * with Mapster.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services
{
    class OvLeiteSituacaoCoberturaService : IOvLeiteSituacaoCoberturaService
    {
        private readonly IRepository<OvLeiteSituacaoCobertura> _repository;

        public OvLeiteSituacaoCoberturaService(IRepository<OvLeiteSituacaoCobertura> repository)
        {
            _repository = repository;
        }

        public async Task<List<OvLeiteSituacaoCoberturaDto>> GetOvLeiteSituacaoCobertura(string tela)
        {
            // The comparison is exact and case-sensitive; a null tela throws a
            // NullReferenceException at this call.
            if (tela.Equals("D"))
            {
                // Code "D" yields the PRENHE, NAO_PRENHE and NAO_DIAGNOSTICADO rows, at most
                // three.
                var entities = await _repository.Entity.AsNoTracking().Where(w =>
                        w.RowId == OvLeiteSituacaoCobertura.PRENHE ||
                        w.RowId == OvLeiteSituacaoCobertura.NAO_PRENHE ||
                        w.RowId == OvLeiteSituacaoCobertura.NAO_DIAGNOSTICADO)
                    .ToListAsync();

                return entities.Adapt<List<OvLeiteSituacaoCoberturaDto>>();
            }

            if (tela.Equals("P"))
            {
                // Code "P" yields the ABORTO and PRENHE rows, so PRENHE appears under both codes.
                var entities = await _repository.Entity.AsNoTracking().Where(w =>
                        w.RowId == OvLeiteSituacaoCobertura.ABORTO ||
                        w.RowId == OvLeiteSituacaoCobertura.PRENHE)
                    .ToListAsync();

                return entities.Adapt<List<OvLeiteSituacaoCoberturaDto>>();
            }

            // Any other code returns an empty list without querying.
            return [];
        }
    }
}
