/*
 * Builds a per-Talhao productive-area report for one Propriedade, and loads single
 * PropriedadeAtividade, PropriedadeCulturaSecundaria, PropriedadeProjeto, PropriedadeTecnico and
 * PropriedadeUsuario records by RowId. The report reads the record from GetPropriedadeTecnico for
 * an activity flag and the property id. It then queries top-level Talhao rows of that property
 * from the EF Core context, sums each row's area fields and multiplies the total by VlrTerraNua.
 * Each by-id reader runs an untracked query that skips rows with DatExclusao set, eagerly loads
 * related navigations, takes the first match and maps it with Mapster.
 */
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.Relatorios;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Usuario;
using Mapster;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;

namespace SolvoRa.Application.Services
{
    public partial class PropriedadeService : IPropriedadeService
    {
        /// <summary>
        /// Returns one DTO per matching Talhao, in query order, wrapped in the data list of
        /// DxDataGridDto.
        /// </summary>
        public async Task<DxDataGridDto<RelatorioAreaProdutivaDto>> GetRelatorioAreaProdutiva(Guid idPropriedade, DateTime? dataInicial = null, DateTime? dataFinal = null)
        {
            // Divisor applied to NuAreaTotal only when the activity flag below is true.
            var mov = 10000;
            var propriedade = await _repository.GetPropriedadeTecnico(idPropriedade);
            // The flag comes from the loaded record's activity. If the record, its activity or the
            // flag is null, GetValueOrDefault later treats it as false, so no division happens.
            var flgAgroIndustria = propriedade?.CodAtividadeNavigation?.FlgAgroindustria;

            // Only top-level plots count: those with no parent plot, not inactivated and not
            // deleted. The filter uses the property id taken from the loaded record; if
            // GetPropriedadeTecnico returns null, no rows match and the report is empty.
            var codPropriedade = propriedade?.CodPropriedadeNavigation?.RowId;
            // CodAtividadeNavigation supplies NM_ATIVIDADE.
            // CodPropriedadeNavigation.PropriedadeAreas is loaded because VALOR_TOTAL reads
            // VlrTerraNua from it.
            var VW_RELATORIO_AREA_PRODUTIVA = await _repository.Context.Set<Domain.Entities.Talhao.Talhao>()
                .Include(i => i.CodAtividadeNavigation)
                .Include(i => i.CodPropriedadeNavigation.PropriedadeAreas)
                .Where(w => codPropriedade != null
                            && w.CodPropriedade == codPropriedade
                            && w.CodTalhaoPai == null && w.DatInativacao == null && w.DatExclusao == null)
                .ToListAsync();


            var RELATORIO_AREA_PRODUTIVA = new List<RelatorioAreaProdutivaDto>();

            foreach (var propriedadeAtividade in VW_RELATORIO_AREA_PRODUTIVA)
            {
                // Every area field except NuAreaTotal falls back to 0 when null, so only the
                // productive area can make the sums below null.
                var relatorioAreaProdutivaDto = new RelatorioAreaProdutivaDto
                {
                    DAT_ATIVACAO = propriedadeAtividade.DatAtivacao,
                    DAT_INATIVACAO = propriedadeAtividade.DatInativacao,
                    NM_ATIVIDADE = propriedadeAtividade.CodAtividadeNavigation?.NmAtividade,
                    NU_AREA_ACUDES_REPRESAS = propriedadeAtividade.NuAreaAcudeRepresa ?? 0,
                    NU_AREA_BENFEITORIAS = propriedadeAtividade.NuAreaBenfeitoria ?? 0,
                    NU_AREA_ESTRADAS = propriedadeAtividade.NuAreaEstrada ?? 0,
                    NU_AREA_APP = propriedadeAtividade.NuAreaApp ?? 0,
                    NU_AREA_RESERVA_LEGAL = propriedadeAtividade.NuAreaReservaLegal ?? 0,
                    NU_AREA_ATIVIDADES_PRODUTIVAS = (decimal?)propriedadeAtividade.NuAreaTotal
                };

                // With the flag true, a NuAreaTotal of 25000 becomes 2.5; with it false or null
                // the value is used as is. Only the sum is divided: NU_AREA_ATIVIDADES_PRODUTIVAS
                // keeps the undivided value.
                decimal? aux = !flgAgroIndustria.GetValueOrDefault() ? relatorioAreaProdutivaDto.NU_AREA_ATIVIDADES_PRODUTIVAS : (relatorioAreaProdutivaDto.NU_AREA_ATIVIDADES_PRODUTIVAS / mov);
                decimal? aux1 = aux + relatorioAreaProdutivaDto.NU_AREA_ACUDES_REPRESAS;
                decimal? aux2 = aux1 + relatorioAreaProdutivaDto.NU_AREA_BENFEITORIAS;
                decimal? aux3 = aux2 + relatorioAreaProdutivaDto.NU_AREA_ESTRADAS;
                decimal? aux4 = aux3 + relatorioAreaProdutivaDto.NU_AREA_APP;
                // The lifted additions chain together, e.g. productive 2.5 + acudes 1 +
                // benfeitorias 0.5 + estradas 0 + APP 2 + reserva 4 gives 10. A null productive
                // area makes NU_AREA_TOTAL null, because any null operand in a nullable sum yields
                // null.
                relatorioAreaProdutivaDto.NU_AREA_TOTAL = aux4 + relatorioAreaProdutivaDto.NU_AREA_RESERVA_LEGAL;

                // Multiplies by VlrTerraNua of the first PropriedadeAreas entry as loaded. An
                // empty list gives that type's default. If the Talhao's CodPropriedadeNavigation
                // is null, or the total is null, VALOR_TOTAL is null.
                relatorioAreaProdutivaDto.VALOR_TOTAL = relatorioAreaProdutivaDto.NU_AREA_TOTAL *
                                              propriedadeAtividade.CodPropriedadeNavigation?.PropriedadeAreas
                                                  .Select(s => s.VlrTerraNua).FirstOrDefault();

                RELATORIO_AREA_PRODUTIVA.Add(relatorioAreaProdutivaDto);
            }

            return new DxDataGridDto<RelatorioAreaProdutivaDto>
            {
                data = RELATORIO_AREA_PRODUTIVA
            };
        }

        /// <summary>
        /// Looks up a PropriedadeAtividade by RowId with CodPropriedadeNavigation and
        /// CodAtividadeNavigation loaded, then maps it to the return DTO.
        /// </summary>
        public async Task<PropriedadeAtividadeReturnDto?> GetByIdPropriedadeAtividade(Guid id)
        {
            // AsNoTracking fits because the entity is only read and mapped. The DatExclusao filter
            // excludes a row with that field set even when its RowId matches.
            var result = await _propriedadeAtividadeRepository.Entity
                .AsNoTracking()
                .Where(x => x.DatExclusao == null)
                .Include(x => x.CodPropriedadeNavigation)
                .Include(x => x.CodAtividadeNavigation)
                .Where(x => x.RowId == id)
                .FirstOrDefaultAsync();
            return result.Adapt<PropriedadeAtividadeReturnDto>();
        }

        /// <summary>
        /// Same lookup pattern over PropriedadeCulturaSecundaria, loading CodPropriedadeNavigation
        /// and CodCulturaNavigation.
        /// </summary>
        public async Task<PropriedadeCulturaSecundariaReturnDto?> GetByIdPropriedadeCulturaSecundaria(Guid id)
        {
            var result = await _propriedadeCulturaSecundariaRepository.Entity
                .AsNoTracking()
                .Where(x => x.DatExclusao == null)
                .Include(x => x.CodPropriedadeNavigation)
                .Include(x => x.CodCulturaNavigation)
                .Where(x => x.RowId == id)
                .FirstOrDefaultAsync();
            return result.Adapt<PropriedadeCulturaSecundariaReturnDto>();
        }

        /// <summary>
        /// Same lookup pattern over PropriedadeProjeto, loading CodPropriedadeNavigation and
        /// CodProjetoNavigation.
        /// </summary>
        public async Task<PropriedadeProjetoReturnDto?> GetByIdPropriedadeProjeto(Guid id)
        {
            var result = await _propriedadeProjetoRepository.Entity
                .AsNoTracking()
                .Where(x => x.DatExclusao == null)
                .Include(x => x.CodPropriedadeNavigation)
                .Include(x => x.CodProjetoNavigation)
                .Where(x => x.RowId == id)
                .FirstOrDefaultAsync();
            return result.Adapt<PropriedadeProjetoReturnDto>();
        }

        public async Task<PropriedadeTecnicoReturnDto?> GetByIdPropriedadeTecnico(Guid id)
        {
            // Seven navigations are loaded in the same query so the mapped
            // PropriedadeTecnicoReturnDto can read them without further database calls.
            var result = await _propriedadeTecnicoRepository.Entity
                .AsNoTracking()
                .Where(x => x.DatExclusao == null)
                .Include(x => x.CodPropriedadeNavigation)
                .Include(x => x.CodUsuarioSupervisorNavigation)
                .Include(x => x.CodUsuarioTecnicoNavigation)
                .Include(x => x.CodProjetoNavigation)
                .Include(x => x.CodCoordenadorAreaNavigation)
                .Include(x => x.CodAtividadeNavigation)
                .Include(x => x.CodProdutorNavigation)
                .Where(x => x.RowId == id)
                .FirstOrDefaultAsync();
            return result.Adapt<PropriedadeTecnicoReturnDto>();
        }

        /// <summary>
        /// Same lookup pattern over PropriedadeUsuario, loading five navigations before mapping.
        /// </summary>
        public async Task<PropriedadeUsuarioReturnDto?> GetByIdPropriedadeUsuario(Guid id)
        {
            var result = await _propriedadeUsuarioRepository.Entity
                .AsNoTracking()
                .Where(x => x.DatExclusao == null)
                .Include(x => x.CodPropriedadeNavigation)
                .Include(x => x.CodUsuarioNavigation)
                .Include(x => x.CodCategoriaNavigation)
                .Include(x => x.CodProjetoNavigation)
                .Include(x => x.CodTipoFuncaoNavigation)
                .Where(x => x.RowId == id)
                .FirstOrDefaultAsync();
            return result.Adapt<PropriedadeUsuarioReturnDto>();
        }
    }
}
