/*
 * Builds one report row per crop of a harvest season for a property, in two modes chosen by
 * tipoRelatorio. Mode 1 looks up each crop's plot, the equipment tied to its first cycle-1 entry,
 * and sums that equipment's recorded losses and IR values. Any other mode runs the period's
 * indicator rows through SolvoraLanFotometricoHandler.CalcularIndicadores and copies the matching
 * statistics into the row as formatted text. In both modes a crop with no matching data still gets
 * a row, with zeros or "N/C".
 */
using Microsoft.Extensions.Logging.Abstractions;
using System;
using System.Collections.Generic;
using System.Diagnostics.Metrics;
using System.IO.Compression;
using System.Linq;
using System.Reflection.Metadata;
using System.Runtime.ConstrainedExecution;
using System.Text.Json;
using System.Threading.Tasks;
using System.Transactions;
using static System.Runtime.InteropServices.JavaScript.JSType;
using SolvoRa.Application.Dtos.Cultura;
using SolvoRa.Application.Dtos.Relatorios;
using SolvoRa.Application.Interfaces;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Talhao;

namespace SolvoRa.Application.Services
{
    internal partial class RelatoriosService : IRelatoriosService
    {

        public async Task<List<RelatorioAnualSafraDto>> GetRelatorioAnualSafra(Safra safra, List<GARDATIX_LANCAMENTOS> dadosRelatorio, int tipoRelatorio, PropriedadeTecnico propriedade = null, PeriodoFilterDto filter = null)
        {
            DateTime inicioPeriodo, fimPeriodo;
            // When there is no filter, or either date is missing, the season defaults to 1 July of
            // dtInicio through 30 June of the next year. For example, dtInicio 2023 gives
            // 2023-07-01 to 2024-06-30.
            if (filter == null || (filter.startDate == null || filter.endDate == null))
            {
                inicioPeriodo = new DateTime(safra.dtInicio, 7, 1);
                fimPeriodo = new DateTime(safra.dtInicio + 1, 6, 30);
            }
            else
            {
                inicioPeriodo = filter.startDate.Value;
                fimPeriodo = filter.endDate.Value;
            }
            var resultList = new List<RelatorioAnualSafraDto>();
            var clientesDAO = new GardatixCliPropDAO();
            // The indicator rows are loaded before the mode is chosen, but only the branch for
            // modes other than 1 reads them.
            List<GardatixRelIndicadoresDto> indicadores = await _Relatoriosdao.DadosIndicadoresAnual(safra.Id, inicioPeriodo, fimPeriodo);

            var culturasDAO = new CulturasSafraDAO();
            var culturas = await culturasDAO.SelectCulturaSafraAsync(safra.Id, propriedade.Id, true);
            var areasDAO = new TalhaoAreasDAO();
            Dictionary<Guid, int> dicAreasCultura = new Dictionary<Guid, int>();
            var refTalhoes = await areasDAO.SelectTalhoesSafraAsync(safra.Id, propriedade.Id, true);
            bool indicadoresAplicados = false;
            var indicadoresCalculados = new List<GardatixRelIndicadoresMatematicaDto>();
            if (tipoRelatorio == 1)
            {
                // This query receives the filter's own dates, which are null when there is no
                // filter, rather than the derived season period.
                var filteredListIrTalhao = await _Relatoriosdao.DadosIrTalhao(safra.Id, filter?.startDate, filter?.endDate);
                var equipDAO = new HarvestHistoryDAO();

                foreach (var cultura in culturas)
                {
                    // A plot matches only when both its code and its name equal the crop's, and
                    // the first match is used. With no match the id becomes Guid.Empty, so the
                    // next filter finds only rows whose IdTalhao is also Guid.Empty.
                    var talhao = refTalhoes.Where(e => e.COD_TALHAO == cultura.COD_TALHAO && e.NM_TALHAO == cultura.NM_TALHAO).FirstOrDefault();
                    var idTalhao = talhao != null ? talhao.ROWID_TALHAO : Guid.Empty;
                    // Only cycle-1 rows count, and the crop is matched by its name string rather
                    // than by its id.
                    var dadosTalhao = filteredListIrTalhao.Where(e => e.IdTalhao == idTalhao && e.Ciclo == 1 && e.DsCultura == cultura.NM_CULTURA).ToList();
                    if (dadosTalhao != null && dadosTalhao.Any())
                    {
                        // The equipment is found through the first matching row's IdOriginal.
                        // Guid.Parse throws a FormatException if that text is not a valid GUID,
                        // and the exception aborts the whole report.
                        SolvoRa.Domain.Entities.Equipamentos.harvest_history? equip = await equipDAO.SelectPorLancamento(Guid.Parse(dadosTalhao.FirstOrDefault().IdOriginal));
                        // With no equipment found, listIR stays null and the row keeps zero loss
                        // and zero IR.
                        var listIR = equip != null ? await _Relatoriosdao.SelectIrProdutividadeSafraTalhao(cultura.NM_CULTURA, equip.idEquipamento, safra.Id, idTalhao) : null;
                        decimal perdaTotal = 0;
                        decimal irGeral = 0;
                        if (listIR != null && listIR.Any())
                        {
                            // Null entries are skipped before summing. For example, losses 2, null
                            // and 3.5 give a perdaTotal of 5.5.
                            var perdas = listIR.Where(e => e.perda != null).Select(e => (decimal)e.perda).ToList();
                            perdaTotal = perdas.Any() ? perdas.Sum() : 0;
                            var ir = listIR.Where(e => e.ir != null).Select(e => (decimal)e.ir).ToList();
                            irGeral = ir.Any() ? ir.Sum() : 0;
                        }
                        // NUMTALHOES counts distinct plot ids, so three plot entries that point to
                        // two plots give 2.
                        resultList.Add(new RelatorioAnualSafraDto
                        {
                            COD_CULTURA = cultura.ROWID_CULTURA,
                            CULTURA = cultura.NM_CULTURA,
                            AREA = cultura.NR_AREA,
                            IDSAFRA = safra.Id,
                            DESCSAFRA = safra.dsSafra,
                            TOTALPERDA = perdaTotal,
                            IR = irGeral,
                            NUMTALHOES = cultura.TALHAO_CULTURA.Select(e => e.ROWID_TALHAO).Distinct().Count()
                        });
                    }
                    else
                    {
                        // A crop with no cycle-1 IR rows for its plot still appears, with
                        // TOTALPERDA and IR set to 0.
                        resultList.Add(new RelatorioAnualSafraDto
                        {
                            COD_CULTURA = cultura.ROWID_CULTURA,
                            CULTURA = cultura.NM_CULTURA,
                            AREA = cultura.NR_AREA,
                            IDSAFRA = safra.Id,
                            DESCSAFRA = safra.dsSafra,
                            TOTALPERDA = 0,
                            IR = 0,
                            NUMTALHOES = cultura.TALHAO_CULTURA.Select(e => e.ROWID_TALHAO).Distinct().Count()
                        });
                    }
                }
            }
            else
            {
                // The statistics are computed once over every loaded indicator row, and each crop
                // then picks its own entry from the result.
                indicadoresCalculados = SolvoraLanFotometricoHandler.CalcularIndicadores(indicadores);
                if (culturas != null)
                {
                    foreach (var cultura in culturas)
                    {
                        var talhao = refTalhoes.Where(e => e.COD_TALHAO == cultura.COD_TALHAO && e.NM_TALHAO == cultura.NM_TALHAO).FirstOrDefault();
                        var idTalhao = talhao != null ? talhao.ROWID_TALHAO : Guid.Empty;
                        // An indicator entry belongs to a crop only when both the crop id and the
                        // resolved plot id match. A crop whose plot was not found therefore needs
                        // an entry keyed on Guid.Empty.
                        var indicadorItem = indicadoresCalculados.Where(e => e.COD_CULTURA == cultura.ROWID_CULTURA && e.COD_TALHAO == idTalhao).FirstOrDefault();
                        if (indicadorItem != null)
                        {
                            // "n2" rounds to two decimals with group separators in the current
                            // culture, so 12.345 becomes "12.35", or "12,35" under pt-BR. The
                            // coefficient of variation and the monitoring quality also get a "%"
                            // suffix.
                            resultList.Add(new RelatorioAnualSafraDto
                            {
                                COD_CULTURA = cultura.ROWID_CULTURA,
                                CULTURA = cultura.NM_CULTURA,
                                IDSAFRA = safra.Id,
                                DESCSAFRA = safra.dsSafra,
                                NUMTALHOES = cultura.TALHAO_CULTURA.Select(e => e.ROWID_TALHAO).Distinct().Count(),
                                AREA = cultura.NR_AREA,
                                MEDIA = indicadorItem != null ? indicadorItem.MEDIA.ToString("n2") : "N/C",
                                MEDIANA = indicadorItem != null ? indicadorItem.MEDIANA.ToString("n2") : "N/C",
                                C_VARIACAO = indicadorItem != null ? indicadorItem.C_VARIACAO.ToString("n2") + "%" : "N/C",
                                DESVIOPADRAO = indicadorItem != null ? indicadorItem.DESVIO_PADRAO.ToString("n2") : "N/C",
                                QUALIDADEMONITORAMENTO = indicadorItem != null ? indicadorItem.QUALIDADE_MONITORAMENTO.ToString("n2") + "%" : "N/C",
                            });
                        }
                        else
                        {
                            // Without indicators, every statistic is the text "N/C", but the area
                            // and plot count are still filled in. TOTALPERDA and IR are left unset
                            // in this mode.
                            resultList.Add(new RelatorioAnualSafraDto
                            {
                                COD_CULTURA = cultura.ROWID_CULTURA,
                                CULTURA = cultura.NM_CULTURA,
                                IDSAFRA = safra.Id,
                                DESCSAFRA = safra.dsSafra,
                                NUMTALHOES = cultura.TALHAO_CULTURA.Select(e => e.ROWID_TALHAO).Distinct().Count(),
                                AREA = cultura.NR_AREA,
                                MEDIA = "N/C",
                                MEDIANA = "N/C",
                                C_VARIACAO = "N/C",
                                DESVIOPADRAO = "N/C",
                                QUALIDADEMONITORAMENTO = "N/C",
                            });
                        }
                    }
                }
            }
            // The rows follow the order of the crops returned for the season and property.
            return resultList;
        }
    }
}
