/*
 * Reads plot-crop records through the shared repository context, together with each record's crop,
 * and copies each one into a flat report DTO. The parameterless method only forwards to the
 * token-taking one, so both give the same rows. All filtering happens in the database query, and
 * the loop afterwards only copies values. The crop name comes from the included navigation and is
 * null when a record has no linked crop.
 */
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Talhao;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace SolvoRa.Application.Services
{
    internal partial class RelatoriosService : IRelatoriosService
    {
        /// <summary>
        /// Forwards CancellationToken.None, so callers of this overload have no way to cancel the
        /// call.
        /// </summary>
        public Task<List<TalhaoCulturaAgriculturaAnualDto>> TalhaoCulturaAgriculturaAnualCulturas() =>
            ObterRelatorioAgriculturaAnual(CancellationToken.None);

        /// <summary>
        /// Builds one report row per active planting that has a season, crop order and status;
        /// returns an empty list when none match, never null.
        /// </summary>
        public async Task<List<TalhaoCulturaAgriculturaAnualDto>> ObterRelatorioAgriculturaAnual(CancellationToken cancellationToken)
        {
            // AsNoTracking suits a read-only report; the token is not passed to ToListAsync, so
            // cancelling does not stop this query.
            var talhaoCulturas = await _repository.Context.Set<TalhaoCultura>().AsNoTracking().Include(i => i.CodCulturaNavigation).Where(w => w.CodSafra != null
                && w.OrdemCultura != null
                && w.StatusCultura != null
                && w.DatExclusao == null).ToListAsync();

            // Rows keep the order the query returned them in. No OrderBy is applied, so the report
            // order is whatever the database yields.
            var retorno = new List<TalhaoCulturaAgriculturaAnualDto>();
            // ANO_PLANTIO is only the year part of DatAtivacao, which is also copied whole into
            // DAT_ATIVACAO. The report therefore carries the planting year twice, in two forms.
            foreach (var item in talhaoCulturas)
            {
                // Fields are copied unchanged; no totals or derived values are computed here.
                var talhaoCultura = new TalhaoCulturaAgriculturaAnualDto
                {
                    IRRIGACAO = item.Irrigacao,
                    COD_ANO_SAFRA = item.CodSafra,
                    NU_AREA_PLANTADA = item.NuAreaPlantada,
                    NU_ESPACAMENTO_COLUNA = item.NuEspacamentoColuna,
                    NU_ESPACAMENTO_LINHA = item.NuEspacamentoLinha,
                    COD_TALHAO_CULTURA = item.CodTalhaoCultura,
                    COD_TALHAO = item.CodTalhao,
                    COD_CULTURA = item.CodCultura,
                    NM_CULTURA = item.CodCulturaNavigation?.NmCultura,
                    NU_QTD_PLANTAS = item.NuQtdPlantas,
                    VARIEDADE_CLONE = item.VariedadeClone,
                    VLR_CUSTO_FORMACAO = item.VlrCustoFormacao,
                    VIDA_UTIL = item.VidaUtil,
                    ANO_PLANTIO = item.DatAtivacao.Year,
                    OBSERVACAO = item.Observacao,
                    NM_SAFRA_CULTURA = item.NmSafraCultura,
                    NU_MATERIA_SECA = item.NuMateriaSeca,
                    NU_MATERIA_VERDE_COLHIDA = item.NuMateriaVerdeColhida,
                    DAT_ATIVACAO = item.DatAtivacao,
                    DAT_INATIVACAO = item.DatInativacao,
                    ORDEM_CULTURA = item.OrdemCultura,
                    VLR_CUSTO_SUBGRUPO = item.VlrCustoSubgrupo,
                    FLG_PRODUCAO_VOLUMOSO = item.FlgProducaoVolumoso,
                    VLR_CUSTO_TOTAL = item.VlrCustoTotal,
                    FLG_CULTURA_SECUNDARIA = item.FlgCulturaSecundaria,
                    DAT_COLHEITA = item.DatColheita
                };

                // One row per record, with no grouping. Two plantings on the same plot appear as
                // two separate rows, each keeping its own COD_TALHAO_CULTURA.
                retorno.Add(talhaoCultura);
            }

            // Callers get the list already fully built, since all rows were materialised before
            // the loop.
            return retorno;
        }
    }
}
