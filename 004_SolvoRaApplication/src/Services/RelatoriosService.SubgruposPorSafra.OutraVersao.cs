/*
 * Builds annual season report rows for a property, one per crop code found in the entries.
 * Agricultural indicators for the season are loaded first, and the hectares of their first row
 * divide most per-hectare figures. A local function turns each group of entries into a single row.
 * It fills the totals either from the crop's indicator row (type 1) or from sums over the entries
 * and the property's plots (other types). In both cases it then adds the expected and realized
 * sums for each month of the season. A filter skips the groups and returns early.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Relatorios;
using SolvoRa.Application.Helpers;
using SolvoRa.Application.Infraestructure;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Talhao;
using Microsoft.Data.SqlClient;

namespace SolvoRa.Application.Services
{
    internal partial class RelatoriosService : IRelatoriosService
    {
        /// <summary>
        /// Builds one annual report row per crop group in the season. Type 1 takes its figures from
        /// the INDICADOR_GARDATIX_CT indicators; any other type recomputes them from the entries and
        /// the plots of the property. When a filter is given, the entries are ignored and a single
        /// row with no figures is returned for the filtered crop-season.
        /// </summary>
        public async Task<List<RelatorioAnualSafraDto>> ProcessaSubgruposPorsafraECultura
        (
            List<GARDATIX_LANCAMENTOS> dadosRelatorio,
            Safra safra,
            PropriedadeTecnico propriedade,
            int tipoRelatorio = 1,
            PeriodoFilterDto filter = null
        )
        {
            // Indicators are loaded for the season with product type Agricultura and the
            // property's ROWID. They are loaded even when the filter below returns early.
            var indicadores = await CalcularIndicadoresAgriculturaAnual(new GardatixRelIndicadoresParamDto { COD_SAFRA = safra.ROWID, TIPO_PRODUTO = (int)TIPO_GARDATIX.Agricultura }, propriedade.ROWID);
            // The hectares come from the first indicator row whatever its crop, and are 0 when the
            // list is empty. A zero stops the type 1 figures and turns the guarded per-hectare
            // figures of other types into 0.
            var hectaresPropriedade = indicadores.FirstOrDefault() != null ? indicadores.FirstOrDefault().HECTARES : (decimal)0.0;

            // The function returns a one-element list so that the caller can AddRange each group.
            List<RelatorioAnualSafraDto> action(IGrouping<Guid, GARDATIX_LANCAMENTOS> grupo)
            {
                var relatorioSafra = new List<RelatorioAnualSafraDto>();
                // The crop-season of the group's first entry labels the whole row, so all entries
                // under one CODIGO_CULTURA are taken to share it.
                var cultura = grupo.First().CULTURAS_SAFRAS;

                var linha = new RelatorioAnualSafraDto(cultura, safra);

                // Both ends are cut to the first day of their month; a start on day 15 of month 3
                // becomes day 1 of month 3. The same culture date separator is used for formatting
                // and for parsing, so the round trip holds.
                string dataInicialStr = $"01/{safra.DatInicial:MM/yyyy}";
                string dataFinalStr = $"01/{safra.DatFinal:MM/yyyy}";

                DateTime dataInicial = DateTime.ParseExact(dataInicialStr, "dd/MM/yyyy", null);
                DateTime dataFinal = DateTime.ParseExact(dataFinalStr, "dd/MM/yyyy", null);

                var loopDate = dataInicial;
                // Type 1 reads ready totals from the indicator row; every other value recomputes
                // them from the entries.
                if (tipoRelatorio == 1)
                {
                    // The indicator row is matched to this crop through COD_CULTURA_SAFRA against
                    // the crop-season ROWID.
                    var baseCalculo = indicadores.FirstOrDefault(i => i.COD_CULTURA_SAFRA == cultura.ROWID);

                    // When hectares are zero or no indicator row matches, the row keeps only its
                    // constructor values plus the monthly figures added below.
                    if (hectaresPropriedade > 0 && baseCalculo != null)
                    {
                        // Each total is rounded to two decimals before any division. For example,
                        // QTD_REALIZADA 1234.567 becomes 1234.57, and with 10 ha KG is 123.457.
                        var totaisTalhoes = new
                        {
                            TotalHectares = Math.Round(baseCalculo.HECTARES, 2),
                            TotalQtdEsperada = Math.Round(baseCalculo.QTD_ESPERADA, 2),
                            TotalQtdRecoltada = Math.Round(baseCalculo.QTD_REALIZADA, 2),

                            TotalValorBruto = Math.Round(baseCalculo.VALOR_BRUTO_REALIZADO, 2),
                            TotalValorBrutoEsperado = Math.Round(baseCalculo.VALOR_BRUTO_ESPERADO, 2),

                            TotalValorLiquido = Math.Round(baseCalculo.VALOR_REALIZADO, 2),
                            TotalValorLiquidoCa = Math.Round(baseCalculo.VALOR_REALIZADO_HA, 2),

                            TotalCustos = Math.Round(baseCalculo.CUSTO_OPERACIONAL + baseCalculo.CUSTO_OPERACIONAL_OUTROS, 2),
                            TotalCustosPrevisto = Math.Round(baseCalculo.CUSTO_PREVISTO, 2),

                            TotalServicosTerceiros = Math.Round(baseCalculo.SERVICO_TERC_DESP, 2),
                            TotalServicosTercPrevistos = Math.Round(baseCalculo.SERVICO_TERC_DESP_PREVISTO, 2),

                            CustoTotal = Math.Round(baseCalculo.CUSTO_EXECUTADO, 2),
                            CustoTotalEsperado = Math.Round(baseCalculo.CUSTO_PREVISTO, 2),
                        };
                        // Some fields take the rounded totals as they are, while others are
                        // divided by the hectares. Where a field is assigned twice, the later
                        // assignment is the one kept: QuantidadeEsperadaDivididaPeloCa ends per
                        // hectare and ValorLiquidoRealizado ends as computed further down.
                        linha.ValorLiquidoPrevisto = totaisTalhoes.TotalValorLiquidoCa;
                        linha.ValorLiquidoRealizado = totaisTalhoes.TotalValorLiquidoCa;
                        linha.QuantidadeEsperadaDivididaPeloCa = totaisTalhoes.TotalQtdEsperada;
                        linha.QuantidadeRealizadaDivididaPeloCa = totaisTalhoes.TotalQtdRecoltada / hectaresPropriedade;
                        linha.CustoOperacionalPorHectareInsumosMo = totaisTalhoes.TotalCustos / hectaresPropriedade;
                        linha.CustoOperacionalPorHectareInsumosMoRealizado = totaisTalhoes.TotalCustos / hectaresPropriedade;
                        linha.CaInformadoNoConfigurelancamentos = (decimal)hectaresPropriedade;
                        linha.CaInformado = (decimal)hectaresPropriedade;
                        linha.ValorServicosTerceiros = totaisTalhoes.TotalServicosTercPrevistos;
                        linha.ValorServicosTerceirosRealizado = totaisTalhoes.TotalServicosTerceiros;
                        linha.ValorCustoTotalPorCa = totaisTalhoes.CustoTotalEsperado / hectaresPropriedade;
                        linha.ValorCustoTotalPorCaRealizado = totaisTalhoes.CustoTotal / hectaresPropriedade;
                        linha.CustoOperacionalServicosTerceios = totaisTalhoes.TotalServicosTerceiros;
                        linha.CustoDepreciacaoPorCa = totaisTalhoes.CustoTotalEsperado / hectaresPropriedade;
                        linha.CustoDepreciacaoPorCaRealizado = totaisTalhoes.CustoTotalEsperado / hectaresPropriedade;
                        linha.CustoDepreciacaoPorHa = totaisTalhoes.CustoTotal / hectaresPropriedade;
                        linha.ValorTotalRealizado = totaisTalhoes.TotalValorLiquidoCa;
                        linha.QuantidadeEsperada = totaisTalhoes.TotalQtdEsperada;
                        linha.QuantidadeEsperadaDivididaPeloCa = totaisTalhoes.TotalQtdEsperada / hectaresPropriedade;
                        linha.ValorBruto = totaisTalhoes.TotalValorBruto / hectaresPropriedade;
                        linha.ValorBrutoRealizado = totaisTalhoes.TotalValorBruto / hectaresPropriedade;
                        linha.ValorBrutoEsperado = totaisTalhoes.TotalValorBrutoEsperado / hectaresPropriedade;
                        // This line relies on CustoDepreciacaoPorCa, which is assigned above. With
                        // a liquid total of 500, an expected cost of 200 and 10 ha, that cost per
                        // ha is 20 and ValorLiquido is (500 − 20) / 10 = 48.
                        linha.ValorLiquido = (totaisTalhoes.TotalValorLiquidoCa - linha.CustoDepreciacaoPorCa) / hectaresPropriedade;
                        linha.ValorLiquidoRealizado = (totaisTalhoes.TotalValorLiquidoCa - linha.CustoDepreciacaoPorCaRealizado) / hectaresPropriedade;
                        linha.ValorBrutoPorHa = totaisTalhoes.TotalValorBruto / hectaresPropriedade;
                        linha.ValorBrutoPorHaRealizado = totaisTalhoes.TotalValorBruto / hectaresPropriedade;
                        linha.DataCalculo = DateTime.Now;
                        linha.KG = totaisTalhoes.TotalQtdRecoltada / hectaresPropriedade;
                        linha.KGRealizado = totaisTalhoes.TotalQtdRecoltada / hectaresPropriedade;
                        linha.KGEsperado = totaisTalhoes.TotalQtdEsperada / hectaresPropriedade;
                        linha.ValorOutros = totaisTalhoes.CustoTotal / hectaresPropriedade;
                        linha.Area = hectaresPropriedade;
                        linha.DespesasDiversas = totaisTalhoes.CustoTotal / hectaresPropriedade;
                        linha.DespesasDiversasrealizado = totaisTalhoes.CustoTotal / hectaresPropriedade;
                        linha.AreaPlantada = hectaresPropriedade;
                        linha.ValorRealizado = totaisTalhoes.TotalValorLiquidoCa;
                    }
                }
                else
                {
                    // The crop's entries are grouped by plot and then by activity. For each
                    // activity, realized and expected values are summed, and the plot's area is
                    // summed from the property plots with the same COD_TALHAO, counting a null
                    // area as 0.
                    var talhoesPorCultura = grupo
                    .GroupBy(l => l.COD_TALHAO)
                    .Select(tg => new
                    {
                        CodigoTalhao = tg.Key,
                        Atividades = tg.GroupBy(l => l.COD_ATIVIDADE)
                                       .Select(ag => new
                                       {
                                           ValorUnitario = ag.Sum(g => g.QTD_REALIZADA_VLR ?? 0),
                                           CoeficienteTecnico = ag.Sum(g => g.QTD_ESPERADA_VLR ?? 0),
                                           AreaPlantada = propriedade.PropriedadeTalhao
                                                              .Where(ct => ct.COD_TALHAO == tg.Key)
                                                              .Sum(ct => ct.NU_AREA ?? 0),
                                           PorcentagemCultura = ag.Sum(g => g.QTD_REALIZADA ?? 0)
                                       })
                                       .ToList()
                    })
                    .ToList();

                    // Only positive values are accumulated. Because the area is added once per
                    // activity, a 3 ha plot with two activities contributes 6.
                    // TotalAreaPropriedade, TotalDepreciacao and TotalJuros all accumulate that
                    // same area, so each of them equals TotalAreaPlantada.
                    var totaisTalhoes = talhoesPorCultura
                        .SelectMany(t => t.Atividades)
                        .Aggregate(
                            new
                            {
                                TotalAreaPlantada = 0m,
                                TotalCoeficienteTecnico = 0m,
                                TotalValorUnitario = 0m,
                                TotalAreaPropriedade = 0m,
                                TotalDepreciacao = 0m,
                                TotalJuros = 0m
                            },
                            (acc, curr) => new
                            {
                                TotalAreaPlantada = acc.TotalAreaPlantada + (curr.AreaPlantada > 0 ? curr.AreaPlantada : 0),
                                TotalCoeficienteTecnico = acc.TotalCoeficienteTecnico + (curr.CoeficienteTecnico > 0 ? curr.CoeficienteTecnico : 0),
                                TotalValorUnitario = acc.TotalValorUnitario + (curr.ValorUnitario > 0 ? curr.ValorUnitario : 0),
                                TotalAreaPropriedade = acc.TotalAreaPropriedade + (curr.AreaPlantada > 0 ? curr.AreaPlantada : 0),
                                TotalDepreciacao = acc.TotalDepreciacao + (curr.AreaPlantada > 0 ? curr.AreaPlantada : 0),
                                TotalJuros = acc.TotalJuros + (curr.AreaPlantada > 0 ? curr.AreaPlantada : 0),
                            }
                    );


                    // The expected liquid value is area times expected sum; an area of 6 with an
                    // expected sum of 100 gives 600.
                    linha.ValorLiquidoPrevisto = (decimal)(totaisTalhoes.TotalAreaPlantada * totaisTalhoes.TotalCoeficienteTecnico);
                    linha.ValorLiquidoRealizado = linha.ValorLiquidoPrevisto;

                    // With zero hectares these two fields keep their earlier values, while the
                    // per-hectare fields further down fall back to 0 through their own checks.
                    if (hectaresPropriedade > 0)
                    {
                        linha.QuantidadeEsperadaDivididaPeloCa = (decimal)totaisTalhoes.TotalCoeficienteTecnico / hectaresPropriedade;
                        linha.QuantidadeRealizadaDivididaPeloCa = (decimal)totaisTalhoes.TotalValorUnitario / hectaresPropriedade;
                    }

                    linha.CaInformado = (decimal)hectaresPropriedade;
                    linha.CaInformadoNoConfigurelancamentos = (decimal)hectaresPropriedade;

                    // ValorBruto, ValorBrutoPorHa and ValorLiquido are assigned again further
                    // down. The later assignments are the values the row keeps.
                    linha.ValorBruto = (decimal)(totaisTalhoes.TotalValorUnitario * totaisTalhoes.TotalAreaPropriedade);
                    linha.ValorBrutoRealizado = linha.ValorBruto;
                    linha.ValorBrutoPorHa = hectaresPropriedade > 0 ? linha.ValorBruto / hectaresPropriedade : 0;
                    linha.ValorBrutoPorHaRealizado = hectaresPropriedade > 0 ? linha.ValorBruto / hectaresPropriedade : 0;

                    linha.ValorLiquido = (decimal)(linha.ValorLiquidoPrevisto - linha.ValorBruto);
                    linha.ValorLiquidoRealizado = linha.ValorLiquido;

                    // This multiplies by the area of every plot of the property, not only the
                    // plots of this crop.
                    linha.CustoOperacionalServicosTerceios = (decimal)(totaisTalhoes.TotalValorUnitario * (decimal)propriedade.PropriedadeTalhao.Sum(pt => pt.NU_AREA ?? 0));

                    linha.CustoOperacionalPorHectareInsumosMo = hectaresPropriedade > 0 ? (decimal)(totaisTalhoes.TotalValorUnitario / hectaresPropriedade) : 0;
                    linha.CustoOperacionalPorHectareInsumosMoRealizado = hectaresPropriedade > 0 ? linha.CustoOperacionalServicosTerceios / hectaresPropriedade : 0;

                    linha.ValorServicosTerceiros = totaisTalhoes.TotalValorUnitario;
                    linha.ValorServicosTerceirosRealizado = totaisTalhoes.TotalValorUnitario;

                    // Depreciation and interest together are divided by the hectares here.
                    // For example, with a depreciation of 10, interest of 10 and 5 ha, the result
                    // is (10 + 10)/5 = 4.
                    linha.ValorCustoTotalPorCa = hectaresPropriedade > 0 ? (decimal)((totaisTalhoes.TotalDepreciacao + totaisTalhoes.TotalJuros) / hectaresPropriedade) : 0;
                    linha.ValorCustoTotalPorCaRealizado = hectaresPropriedade > 0 ? (decimal)((totaisTalhoes.TotalDepreciacao + totaisTalhoes.TotalJuros) / hectaresPropriedade) : 0;

                    linha.CustoDepreciacaoPorCa = hectaresPropriedade > 0 ? (decimal)((totaisTalhoes.TotalDepreciacao + totaisTalhoes.TotalJuros) / hectaresPropriedade) : 0;
                    linha.CustoDepreciacaoPorCaRealizado = hectaresPropriedade > 0 ? (decimal)((totaisTalhoes.TotalDepreciacao + totaisTalhoes.TotalJuros) / hectaresPropriedade) : 0;
                    linha.CustoDepreciacaoPorHa = hectaresPropriedade > 0 ? (decimal)((totaisTalhoes.TotalDepreciacao + totaisTalhoes.TotalJuros) / hectaresPropriedade) : 0;

                    linha.ValorTotalRealizado = (decimal)(totaisTalhoes.TotalValorUnitario * totaisTalhoes.TotalAreaPropriedade);

                    linha.QuantidadeEsperada = totaisTalhoes.TotalCoeficienteTecnico * totaisTalhoes.TotalAreaPropriedade;
                    // This replaces the per-hectare figure set when the hectares were checked
                    // above.
                    linha.QuantidadeEsperadaDivididaPeloCa = hectaresPropriedade > 0 ? linha.QuantidadeEsperada / hectaresPropriedade : 0;

                    linha.ValorBruto = totaisTalhoes.TotalValorUnitario * totaisTalhoes.TotalAreaPropriedade;

                    linha.ValorBrutoRealizado = totaisTalhoes.TotalValorUnitario * totaisTalhoes.TotalAreaPropriedade;
                    linha.ValorBrutoEsperado = linha.ValorLiquidoPrevisto * totaisTalhoes.TotalAreaPropriedade;

                    // ValorLiquido deducts depreciation, interest and the expected sum from the
                    // gross value. With a realized sum of 50, an area of 6 and an expected sum of
                    // 100, ValorBruto is 300 and ValorLiquido is 300 − (6 + 6 + 100) = 188.
                    linha.ValorLiquido = linha.ValorBruto - (totaisTalhoes.TotalDepreciacao + totaisTalhoes.TotalJuros + (decimal)totaisTalhoes.TotalCoeficienteTecnico);
                    linha.ValorLiquidoRealizado = linha.ValorBruto - (totaisTalhoes.TotalDepreciacao + totaisTalhoes.TotalJuros + (decimal)totaisTalhoes.TotalCoeficienteTecnico);

                    linha.ValorBrutoPorHa = hectaresPropriedade > 0 ? linha.ValorBruto / hectaresPropriedade : 0;
                    linha.ValorBrutoPorHaRealizado = hectaresPropriedade > 0 ? linha.ValorBruto / hectaresPropriedade : 0;

                    linha.DataCalculo = DateTime.Now;

                    // KG and KGEsperado scale the realized and expected sums by the summed area,
                    // while KGRealizado keeps the realized sum unscaled.
                    linha.KG = totaisTalhoes.TotalValorUnitario * totaisTalhoes.TotalAreaPropriedade;
                    linha.KGRealizado = totaisTalhoes.TotalValorUnitario;
                    linha.KGEsperado = totaisTalhoes.TotalCoeficienteTecnico * totaisTalhoes.TotalAreaPropriedade;

                    linha.ValorOutros = linha.ValorLiquidoPrevisto + (totaisTalhoes.TotalDepreciacao + totaisTalhoes.TotalJuros);

                    // Area is the whole property's plot area, with null areas counted as 0.
                    linha.Area = (decimal)propriedade.PropriedadeTalhao.Sum(pt => pt.NU_AREA ?? 0);

                    // DespesasDiversas adds the expected liquid value, the realized sum times the
                    // whole property's area, and depreciation, interest and the expected sum; the
                    // realized variant keeps only the expected liquid value.
                    linha.DespesasDiversas = linha.ValorLiquidoPrevisto + (decimal)(totaisTalhoes.TotalValorUnitario * (decimal)propriedade.PropriedadeTalhao.Sum(pt => pt.NU_AREA ?? 0) + (totaisTalhoes.TotalDepreciacao + totaisTalhoes.TotalJuros + (decimal)totaisTalhoes.TotalCoeficienteTecnico));
                    linha.DespesasDiversasrealizado = linha.ValorLiquidoPrevisto;

                    linha.AreaPlantada = totaisTalhoes.TotalValorUnitario * totaisTalhoes.TotalCoeficienteTecnico;

                    linha.ValorRealizado = linha.ValorLiquidoPrevisto;
                }
                // The loop visits one month per iteration from the first month to the last, both
                // included: a season from month 3 to month 8 gives six months, and an end before
                // the start gives none.
                while (loopDate <= dataFinal)
                {
                    if (loopDate.Day == 01)
                    {
                        var realizado = 0m;
                        var valor = 0m;
                        // Entries are kept when the month and year of DATA_PREVISTA_PARTICAO match
                        // the loop month; entries with a null date never match.
                        var agrupamentos = grupo
                            .Where(g => g.DATA_PREVISTA_PARTICAO?.Month == loopDate.Month && g.DATA_PREVISTA_PARTICAO?.Year == loopDate.Year)
                            .GroupBy(g => new { g.COD_ATIVIDADE, g.DATA_PREVISTA_PARTICAO });

                        // Every group's realized and expected sums are added into the month.
                        foreach (var agrupamento in agrupamentos)
                        {
                            // Since every group is added, the grouping does not change the month's
                            // totals. For example, realized values 5 and null with expected 3 and
                            // 4 give 5 realized and 7 expected.
                            realizado += agrupamento.Sum(g => g.QTD_REALIZADA_VLR).GetValueOrDefault();
                            valor += agrupamento.Sum(g => g.QTD_ESPERADA_VLR).GetValueOrDefault();
                        }

                        // Preencher mês com valores esperados e realizados agrupados
                        linha.AdicionarValoresRealizados(
                            dataInicial: loopDate,
                            valorEsperado: valor,
                            valorRealizado: realizado
                        );
                    }

                    loopDate = loopDate.AddMonths(1);
                }
                relatorioSafra.Add(linha);
                return relatorioSafra;
            }


            // One row is built per crop code; groups are processed in the order their codes first
            // appear in the entries.
            var dadosAgrupados = dadosRelatorio.GroupBy(p => p.CODIGO_CULTURA).ToList();

            var resultados = new List<RelatorioAnualSafraDto>();

            // With a filter, the entries and the computed figures are dropped: the result is one
            // bare row for the filtered crop-season, or an empty list when it is not found.
            if (filter != null)
            {
                // The crop-season is joined to its crop through CD_CULTURA; only the crop-season
                // part is used to build the row.
                var cultura = (from cs in _repository.DbContext.CULTURAS_SAFRAS
                               join c in _repository.DbContext.CULTURAS on cs.CD_CULTURA equals c.ROWID
                               where cs.ROWID == filter.CodCulturaSafra
                               select new { cs, c }).FirstOrDefault();
                if (cultura != null)
                {
                    var linha = new RelatorioAnualSafraDto(cultura.cs, safra);
                    resultados.Add(linha);
                }
                return resultados;

            }

            foreach (var grupo in dadosAgrupados)
            {
                resultados.AddRange(action(grupo));
            }
            return resultados;
        }

    }
}
