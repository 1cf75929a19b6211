/*
 * Builds the per-crop rows of the annual season report from flat ledger rows, nesting them as
 * crop, then subgroup, then item, with one value per field column. When the report type is 2 it
 * also spreads each depreciation and interest-on-capital group from a raw SQL query over each
 * crop's fields, by area and by days of occupation. It then adds the season indicators calculated
 * for the filter. Everything accumulates in the single list that is returned, so the later stages
 * only add to crops the first loop created.
 */
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.AgriculturaAnual;
using SolvoRa.Application.Dtos.Relatorios; // Necessário para usar o BuscaCascataDto
using SolvoRa.Application.Interfaces;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.AgriculturaAnual;
using SolvoRa.Domain.Entities.Talhao; // Necessário para Talhao
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using Mapster;
using Microsoft.EntityFrameworkCore;
using System.Runtime.CompilerServices;
using System.Security.Claims;

namespace SolvoRa.Application.Services
{
    internal partial class RelatoriosService : IRelatoriosService
    {
        /// <summary>
        /// The first loop always runs; the IR and indicator stages run only when tipoRelatorio is
        /// 2. An empty dadosRelatorio gives an empty list, and the later stages then find no crop
        /// to add to.
        /// </summary>
        public async Task<List<RelatorioAnualSafraDto>?> DadosRelatorioIndicadores(PropriedadeTecnico propriedade, PeriodoFilterDto filter, int tipoRelatorio, Safra safra, List<GARDATIX_LANCAMENTOS> dadosRelatorio)
        {
            List<RelatorioAnualSafraDto> dados = new();
            foreach (var dado in dadosRelatorio)
            {
                // Crops are matched by COD_CULTURA alone, so all rows of one crop share one report
                // entry whatever their field or subgroup.
                var relatorioAnualSafra = dados.FirstOrDefault(f => f.COD_CULTURA == dado.COD_CULTURA);

                var novoRelatorio = relatorioAnualSafra is not null ? false : true;

                // PRODUCAO_TOTAL is set only when the crop is first seen and uses only that row's
                // subgroup. Distinct on (field-crop, subgroup, production) counts repeated rows
                // once: two rows of one field-crop with 500 each plus another field-crop with 300
                // give 800.
                if (novoRelatorio)
                    relatorioAnualSafra = new RelatorioAnualSafraDto()
                    {
                        COD_SAFRA = safra.RowId,
                        COD_CULTURA = dado.COD_CULTURA,
                        NM_CULTURA = dado.NM_CULTURA,
                        DSC_SAFRA = safra.DscSafra,
                        PRODUCAO_TOTAL = dadosRelatorio
                                                .Where(w => w.COD_CULTURA == dado.COD_CULTURA && w.COD_SUBGRUPO == dado.COD_SUBGRUPO)
                                                .Select(s => new { s.COD_TALHAO_CULTURA, s.COD_SUBGRUPO, s.NU_PRODUCAO })
                                                .Distinct()
                                                .Sum(s => s.NU_PRODUCAO)
                    };

                // A null SUBGRUPO list is treated the same as a missing subgroup, so a new one is
                // built.
                var subgrupo = relatorioAnualSafra?.SUBGRUPO?.FirstOrDefault(f => f.COD_SUBGRUPO == dado.COD_SUBGRUPO);
                var novoSubgrupo = subgrupo is not null ? false : true;
                if (novoSubgrupo)
                    subgrupo = new GARDATIX_SUBGRUPO
                    {
                        NM_SUBGRUPO = dado.NM_SUBGRUPO,
                        COD_SUBGRUPO = dado.COD_SUBGRUPO
                    };

                // Items are keyed by the row's COD_ITEM, held in ROWID_LANCAMENTO.
                var item = subgrupo?.ITEMS?.FirstOrDefault(f => f.ROWID_LANCAMENTO == dado.COD_ITEM);
                var novoitem = item is not null ? false : true;

                // Columns are taken from every row of this subgroup across all crops, in
                // first-seen order. Any row of the subgroup therefore yields the same list, and
                // indices stay aligned with an item's existing VALORES.
                var talhoes = dadosRelatorio
                        .Where(w => w.COD_SUBGRUPO == dado.COD_SUBGRUPO)
                        .Select(s => new { s.COD_TALHAO, s.NM_TALHAO })
                        .Distinct()
                        .ToList();

                if (item is null)
                {
                    item = new GARDATIX_LANCAMENTOS_VIEW()
                    {
                        ROWID_LANCAMENTO = dado.COD_ITEM,
                        NM_ITEM = dado.NM_ITEM,
                        COLUNAS = talhoes.Select(s => s.NM_TALHAO).ToList(),
                        VALORES = talhoes.Select(s => 0.0M).ToList()
                    };
                }

                // The current row is itself in this subgroup, so its field pair is always in
                // talhoes and the index cannot be -1.
                int posicao = talhoes.FindIndex(e => e.COD_TALHAO == dado.COD_TALHAO && e.NM_TALHAO == dado.NM_TALHAO);

                item.VALORES[posicao] += dado.VLR_TOTAL;
                item.VALOR_TOTAL += dado.VLR_TOTAL;

                // New objects are attached only after being filled, and only once, using the flags
                // taken before they were created.
                if (novoitem)
                    subgrupo.ITEMS.Add(item);

                if (novoSubgrupo)
                    relatorioAnualSafra.SUBGRUPO.Add(subgrupo);

                if (novoRelatorio)
                    dados.Add(relatorioAnualSafra);
            }

            if (tipoRelatorio == 2)
            {
                #region IR - Indicadores da receita
                var CodsSafras = new Guid[] { safra.RowId };

                // Only fields that have a season result are kept, and each keeps only its
                // field-crop links for this season that are not deleted.
                var talhoes = GetTalhoesBySafra(propriedade.CodPropriedade.GetValueOrDefault(), propriedade.CodAtividade.GetValueOrDefault(), true, CodsSafras);

                // The area of the fields kept here is the divisor for the area share further down.
                var talhoesParentes = talhoes
                        .Where(w => w.TalhaoCulturas.Any(a => a.GardatixResultadoAnoSafras.Any()))
                        .Select(s => new { s.CodTalhao, s.NmTalhao, NuAreaTotal = s.NuAreaTotal, TALHAO_CULTURA = s.TalhaoCulturas.Where(w => w.CodSafra == safra.RowId && w.DatExclusao == null).ToList() })
                        .ToList();

                // Sums the active days of every field-crop link per field. A link with no
                // inactivation date adds 0, so closed links of 100 and 50 days give 150.
                var diasPorTalhao = new Dictionary<Guid, int>();
                foreach (var talhao in talhoesParentes)
                {
                    foreach (var talhaoCultura in talhao.TALHAO_CULTURA)
                    {
                        var codTalhao = talhaoCultura.CodTalhao.GetValueOrDefault();
                        diasPorTalhao.TryAdd(codTalhao, 0);

                        // The cast drops any fraction of a day.
                        int dias = talhaoCultura.DatInativacao is null ? 0 : (int)(talhaoCultura.DatInativacao - talhaoCultura.DatAtivacao).Value.TotalDays;
                        diasPorTalhao[codTalhao] += dias;
                    }
                }

                // A missing property code is passed as Guid.Empty. FormattableStringFactory.Create
                // with no arguments makes the whole generated text the query, with no parameters.
                var dadosIr = await _repository.Context.Database.SqlQuery<RelIrDto>(
                             FormattableStringFactory.Create(GetQueryGeral(propriedade.CodPropriedade ?? Guid.Empty))
                            ).ToListAsync();

                // Rows without a group are dropped, and the rest are summed per group id and name,
                // giving one depreciation line and one capital line per group.
                var dadosiRGrupo = dadosIr.Where(w => w.ROWID_GRUPO is not null)!
                    .GroupBy(g => new { g.ROWID_GRUPO, g.NM_GRUPO })
                    .Select(s => new
                    {
                        COD_GRUPO = s.Key.ROWID_GRUPO,
                        s.Key.NM_GRUPO,
                        VALOR_TOTAL = s.Sum(s1 => s1.VALOR_TOTAL),
                        DEPRECIACAO_ANUAL = s.Sum(s1 => s1.DEPRECIACAO_ANUAL),
                        CAPITAL_MEDIO = s.Sum(s1 => s1.CAPITAL_MEDIO),
                        JUROS_SOB_CAPITAL = s.Sum(s1 => s1.JUROS_SOB_CAPITAL)
                    })
                    .ToList();

                // These columns cover every field in the ledger rows, not just one subgroup's
                // fields, so these lines can have more columns than the items above.
                var talhoesColunas = dadosRelatorio.Select(s => new { s.COD_TALHAO, s.NM_TALHAO }).Distinct().ToList();

                var area_total_cultura = talhoesParentes.Sum(s => s.NuAreaTotal);

                // Repeated ledger rows of one field-crop collapse to a single occupation entry
                // here, so its share is added once per group.
                foreach (var cultura in dadosRelatorio
                    .Select(s => new { s.COD_CULTURA, s.DIAS_OCUPACAO, s.COD_TALHAO_CULTURA, s.COD_TALHAO, s.NM_TALHAO, s.NU_AREA_TOTAL })
                    .Distinct()
                    .ToList())
                {

                    var area_total_talhao = cultura.NU_AREA_TOTAL / area_total_cultura;
                    var porcentagem_necessaria_calculo = (decimal)cultura.DIAS_OCUPACAO / diasPorTalhao[cultura.COD_TALHAO];

                    // Only crops created by the first loop receive depreciation and capital lines.
                    var cultura_calculada = dados.FirstOrDefault(f => f.COD_CULTURA == cultura.COD_CULTURA);

                    foreach (var irGrupo in dadosiRGrupo)
                    {
                        if (cultura_calculada is not null)
                        {
                            // Lines are found or created per group id, so later fields of the same
                            // crop add into the same line.
                            var depreciacaoCultura = cultura_calculada.DEPRECIACAO.FirstOrDefault(f => f.ROWID_LANCAMENTO == irGrupo.COD_GRUPO);
                            bool gerouDepreciao = false;
                            if (depreciacaoCultura is null)
                            {
                                depreciacaoCultura = new GARDATIX_LANCAMENTOS_VIEW()
                                {
                                    VLR_DEPRECIACAO = irGrupo.DEPRECIACAO_ANUAL ?? 0,
                                    VALOR_TOTAL = irGrupo.VALOR_TOTAL ?? 0,
                                    COLUNAS = talhoesColunas.Select(s => s.NM_TALHAO).ToList(),
                                    VALORES = talhoesColunas.Select(s => 0.0M).ToList(),
                                    ROWID_LANCAMENTO = irGrupo.COD_GRUPO ?? Guid.Empty,
                                    NM_ITEM = irGrupo.NM_GRUPO,
                                };

                                gerouDepreciao = true;
                            }

                            var capitalCultura = cultura_calculada.CAPITAL_EMPATADO.FirstOrDefault(f => f.ROWID_LANCAMENTO == irGrupo.COD_GRUPO);
                            bool gerouCapital = false;

                            if (capitalCultura is null)
                            {
                                gerouCapital = true;
                                capitalCultura = new GARDATIX_LANCAMENTOS_VIEW()
                                {
                                    VALOR_TOTAL = irGrupo.VALOR_TOTAL ?? 0,
                                    COLUNAS = talhoesColunas.Select(s => s.NM_TALHAO).ToList(),
                                    VALORES = talhoesColunas.Select(s => 0.0M).ToList(),
                                    ROWID_LANCAMENTO = irGrupo.COD_GRUPO ?? Guid.Empty,
                                    NM_ITEM = irGrupo.NM_GRUPO,
                                    VLR_CAPITAL_MEDIO = irGrupo.CAPITAL_MEDIO ?? 0,
                                    VLR_JUROS_CAPITAL = irGrupo.JUROS_SOB_CAPITAL
                                };
                            }

                            try
                            {
                                var posicao = talhoesColunas.FindIndex((e) => e.COD_TALHAO == cultura.COD_TALHAO && e.COD_TALHAO == cultura.COD_TALHAO); ;

                                // Annual depreciation is split by area, then by days: 1000 over
                                // 100 ha with a 20 ha field gives 200. With 200 field days and 50
                                // days of occupation, 50 is added to that field's column.
                                var finalDep = ((irGrupo.DEPRECIACAO_ANUAL!.Value / area_total_cultura) * cultura.NU_AREA_TOTAL);
                                depreciacaoCultura!.VALORES[posicao] += (finalDep / diasPorTalhao[cultura.COD_TALHAO]) * cultura.DIAS_OCUPACAO;

                                var finalCap = ((irGrupo.JUROS_SOB_CAPITAL / area_total_cultura) * cultura.NU_AREA_TOTAL);
                                capitalCultura!.VALORES[posicao] += (finalCap / diasPorTalhao[cultura.COD_TALHAO]) * cultura.DIAS_OCUPACAO;
                            }
                            catch (DivideByZeroException ex)
                            {
                                Console.WriteLine("Tentativa de divisão por 0 - " + ex.Message);
                            }

                            if (gerouDepreciao)
                                cultura_calculada.DEPRECIACAO.Add(depreciacaoCultura);

                            if (gerouCapital)
                                cultura_calculada.CAPITAL_EMPATADO.Add(capitalCultura);
                        }
                    }
                }
                #endregion

                List<GardatixRelIndicadoresDto> indicadores = new();

                // A missing season id in the filter is sent as Guid.Empty.
                var parametrosIndicadores = new GardatixRelIndicadoresParamDto()
                {
                    COD_CULTURA = filter.COD_CULTURA,
                    COD_TALHAO = filter.COD_TALHAO,
                    COD_SAFRA = filter.COD_ANO_SAFRA ?? Guid.Empty,
                    COD_TALHAO_CULTURA = filter.COD_TALHAO_CULTURA,
                    TIPO_PRODUTO = filter.TIPO_PRODUTO,
                };

                indicadores = await CalcularIndicadoresAgriculturaAnual(parametrosIndicadores, propriedade.CodPropriedade.GetValueOrDefault());

                foreach (var indicador in indicadores)
                {
                    var cultura = dados.FirstOrDefault(f => f.COD_CULTURA == indicador.COD_CULTURA);

                    if (cultura is not null)
                    {
                        // Indicator lines are keyed by indicator ID, so values for the same
                        // indicator on several fields fill one line.
                        var item = cultura.INDICADORES.FirstOrDefault(f => f.ID == indicador.ID);

                        bool criarIndicador = false;
                        if (item is null)
                        {
                            item = new GARDATIX_LANCAMENTOS_VIEW()
                            {
                                VALOR_TOTAL = 0.00M,
                                COLUNAS = talhoesColunas.Select(s => s.NM_TALHAO).ToList(),
                                VALORES = talhoesColunas.Select(s => 0.00M).ToList(),
                                NM_ITEM = indicador.INDICADOR,
                                ID = indicador.ID,
                            };

                            criarIndicador = true;
                        }

                        int posicao = talhoesColunas.FindIndex(e => (e.COD_TALHAO == indicador.COD_TALHAO) ? true : false);

                        // An indicator whose field is not among the columns adds nothing. A line
                        // created for it is still attached, holding only zeros.
                        if (posicao != -1)
                        {
                            item.VALOR_TOTAL += indicador.VALOR_TOTAL ?? 0;
                            var valoresPosicao = item.VALORES;
                            valoresPosicao[posicao] += indicador.VALOR_TOTAL ?? 0;
                        }

                        if (criarIndicador)
                            cultura.INDICADORES.Add(item);
                    }
                }
            }

            // The list is returned even when empty, so this method itself never returns null.
            return dados;
        }
    }
}
