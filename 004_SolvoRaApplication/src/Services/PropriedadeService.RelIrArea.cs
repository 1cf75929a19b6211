/*
 * Builds rows for an area report of one property, looked up from the technician record identified
 * by the given id. It loads that record, then every non-deleted area row of the linked property
 * along with its history and activities. For each area row it works out a total area and a land
 * value and maps them into a report row. The rows are returned wrapped in a data-grid response.
 */
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.Relatorios;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Propriedade;
using Mapster;
using Microsoft.EntityFrameworkCore;
using Microsoft.IdentityModel.Tokens;

namespace SolvoRa.Application.Services
{
    public partial class PropriedadeService : IPropriedadeService
    {
        /// <summary>
        /// Dados da serie historica para Relatoios
        /// </summary>
        public async Task<DxDataGridDto<RelIrAreaPropriedadeDto>> GetByIdPropriedadeAreaData(Guid id)
        {
            try
            {
                var propriedadeTecnico = await _propriedadeTecnicoRepository.GetPropriedadeTecnico(id)
                    ?? throw new KeyNotFoundException("Propriedade não encontrada");
                // A null flag, from a missing activity or value, counts as false at the branch
                // below.
                var agroindustria = propriedadeTecnico?.CodAtividadeNavigation?.FlgAgroindustria;

                var listaPropriedadeAreaTecnico = new List<RelIrAreaPropriedadeDto>();
                // If the record has no linked property, the filter matches nothing and the result
                // holds an empty list.
                var listaPropriedade =
                    await _repository.Context.Set<PropriedadeArea>()
                        .Include(i => i.HisPropriedadeAreas)
                        .Include(i => i.CodPropriedadeNavigation.PropriedadeAtividades)
                        .Where(w => propriedadeTecnico.CodPropriedadeNavigation != null && w.CodPropriedade == propriedadeTecnico.CodPropriedadeNavigation.RowId && w.DatExclusao == null).ToListAsync();

                foreach (var p in listaPropriedade)
                {
                    decimal valor;
                    if (!agroindustria.GetValueOrDefault())
                    {
                        // Non-agro-industry properties get the sum of the seven component areas,
                        // with each null counted as 0; for example 3 + 1 + 0.5 with the rest null
                        // gives 4.5.
                        valor = p.NuAreaAcudesRepresas.GetValueOrDefault()
                            + p.NuAreaBenfeitorias.GetValueOrDefault()
                            + p.NuAreaEstradas.GetValueOrDefault()
                            + p.NuAreaApp.GetValueOrDefault()
                            + p.NuAreaReservaLegal.GetValueOrDefault()
                            + p.NuAreaAtividadesProdutivas.GetValueOrDefault()
                            + p.NuAreaVegetacaoNativa.GetValueOrDefault();
                    }
                    else
                    {
                        // Agro-industry properties use the stored total area as it is.
                        valor = p.NuAreaTotal.GetValueOrDefault();
                    }

                    // Both dates come from the history entry with the earliest inclusion date; an
                    // empty history leaves them at their default.
                    var propriedadeAreaTecnico = new RelIrAreaPropriedadeDto
                    {
                        DAT_ATIVACAO = p.HisPropriedadeAreas.Distinct()
                  .OrderBy(o => o.DatInclusao)
                  .Select(s => s.DatAtivacao)
                  .FirstOrDefault(),
                        DAT_INATIVACAO = p.HisPropriedadeAreas.Distinct()
                 .OrderBy(o => o.DatInclusao)
                 .Select(s => s.DatInativacao)
                 .FirstOrDefault(),

                        NU_AREA_ACUDES_REPRESAS = p.NuAreaAcudesRepresas.GetValueOrDefault(),
                        NU_AREA_BENFEITORIAS = p.NuAreaBenfeitorias.GetValueOrDefault(),
                        NU_AREA_ESTRADAS = p.NuAreaEstradas.GetValueOrDefault(),
                        NU_AREA_APP = p.NuAreaApp.GetValueOrDefault(),
                        NU_AREA_RESERVA_LEGAL = p.NuAreaReservaLegal.GetValueOrDefault(),
                        NU_AREA_ATIVIDADES_PRODUTIVAS = p.NuAreaAtividadesProdutivas.GetValueOrDefault(),
                        NU_AREA_VEGETACAO_NATIVA = p.NuAreaVegetacaoNativa.GetValueOrDefault(),
                        NU_AREA_TOTAL = valor
                    };
                    // A null bare-land price makes the product null, so the total becomes 0;
                    // otherwise 10 × 500 gives 5000.
                    propriedadeAreaTecnico.VALOR_TOTAL = (propriedadeAreaTecnico.NU_AREA_TOTAL * p.VlrTerraNua).GetValueOrDefault();
                    propriedadeAreaTecnico.VALOR_TERRA_NUA = p.VlrTerraNua.GetValueOrDefault();
                    listaPropriedadeAreaTecnico.Add(propriedadeAreaTecnico);
                }
                return new DxDataGridDto<RelIrAreaPropriedadeDto>() { data = listaPropriedadeAreaTecnico };

            }
            catch (Exception ex)
            {
                // Every failure, including the not-found case above, is rethrown as a plain
                // Exception that keeps only the message.
                throw new Exception(ex.Message);
            }

        }
    }
}
