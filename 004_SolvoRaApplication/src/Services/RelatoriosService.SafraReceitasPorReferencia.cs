/*
 * Builds report data for vegetable, forage and harvest-season reports. It covers a per-plot
 * comparison of forage production and cost, a list of plots filtered by a set of seasons, an
 * annual agriculture report for one season, and revenue per visit reference date from vegetable
 * sales. The two SQL reports build raw SQL text with filter fragments concatenated in, run it
 * through the EF Core context's SqlQuery, and wrap the rows in the data of a DxDataGridDto. The
 * plot filter loads plots with their movements and cultures, then narrows the in-memory list once
 * per season.
 */
using SolvoRa.Application.Dtos.AgriculturaAnual;
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Relatorios;
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Talhao;
using Mapster;
using Microsoft.EntityFrameworkCore;
using Microsoft.IdentityModel.Tokens;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace SolvoRa.Application.Services
{
    internal partial class RelatoriosService : IRelatoriosService
    {
        public async Task<DxDataGridDto<ProdVolComparacaoDto>> RelComparativoProducaoVolumosoBySafra(Guid[] codSafras)
        {
            // Joins the season ids with "','" so that, once wrapped in quotes below, ids a and b
            // become 'a','b' inside the IN list.
            string safrasFiltro = string.Join("','", codSafras.Select(s => s.ToString()).ToArray());

            string filtroColunasFixo = " AND TC.ROWID IN ('" + safrasFiltro + "') ";

            // The innermost query sums unit value times quantity per plot culture and subgroup.
            // The PIVOT turns subgroups 275 and 276 into columns, and the outer levels derive
            // totals and costs. The LEFT JOINs plus the "OR ... IS NULL" tests keep cultures that
            // have no cost rows, and their costs come out as 0. TOTAL_MATERIA_SECA is harvested
            // green matter times the dry-matter percentage times 0.01, so 1000 with 30 gives 300.
            // With VLR_TOTAL 600 that makes CUSTO_MATERIA_SECA 600 / 300 = 2. Each division is
            // guarded by a "> 0" test that returns 0 instead.
            var query = $@"
                        SELECT
                            DADOS.ROWID
			            ,DADOS.NU_AREA_PLANTADA
			            ,DADOS.NU_MATERIA_SECA
			            ,DADOS.NU_MATERIA_VERDE_COLHIDA
			            ,DADOS.TOTAL_MATERIA_SECA
			            ,DADOS.FORRAGEIRA_ANUAL
			            ,DADOS.ENSILAGEM
			            ,DADOS.VLR_TOTAL
			            ,DADOS.PRODUCAO_MATERIA_VERDE
			            ,CASE WHEN DADOS.NU_MATERIA_VERDE_COLHIDA > 0 THEN ISNULL(DADOS.VLR_TOTAL / DADOS.NU_MATERIA_VERDE_COLHIDA, 0) ELSE 0 END AS CUSTO_MATERIA_VERDE
			            ,CASE WHEN DADOS.TOTAL_MATERIA_SECA > 0 THEN ISNULL(DADOS.VLR_TOTAL / DADOS.TOTAL_MATERIA_SECA, 0) ELSE 0 END AS CUSTO_MATERIA_SECA
                        FROM (
                            SELECT 
                                P.ROWID
                                ,P.NU_AREA_PLANTADA
                                ,P.NU_MATERIA_SECA
                                ,P.NU_MATERIA_VERDE_COLHIDA
                                ,ISNULL(NU_MATERIA_VERDE_COLHIDA * NU_MATERIA_SECA * 0.01, 0) AS TOTAL_MATERIA_SECA
                                ,SUM(ISNULL([275], 0)) AS FORRAGEIRA_ANUAL
                                ,SUM(ISNULL([276], 0)) AS ENSILAGEM
                                ,SUM(ISNULL([275], 0)) + SUM(ISNULL([276], 0)) AS VLR_TOTAL
                                ,CASE WHEN NU_AREA_PLANTADA > 0 AND NU_AREA_PLANTADA IS NOT NULL THEN ISNULL(NU_MATERIA_VERDE_COLHIDA / NU_AREA_PLANTADA, 0) ELSE 0 END AS PRODUCAO_MATERIA_VERDE
                            FROM ( 
                                SELECT 
                                    TC.ROWID
                                    ,TC.NU_AREA_PLANTADA
                                    ,TC.NU_MATERIA_VERDE_COLHIDA
                                    ,TC.NU_MATERIA_SECA
                                    ,S.CD_SUBGRUPO
                                    ,S.NM_SUBGRUPO
                                    ,SUM(CASE WHEN TC.ROWID IS NOT NULL THEN VLR_UNITARIO * NU_QUANTIDADE ELSE 0 END) AS VLR_TOTAL
                                FROM TALHAO_CULTURA TC 
                                LEFT JOIN RATEIO_ITEMS RI ON RI.COD_TALHAO_CULTURA = TC.ROWID
                                LEFT JOIN RATEIO R ON R.ROWID = RI.COD_RATEIO
                                LEFT JOIN ITEM I ON I.ROWID = R.COD_ITEM
                                LEFT JOIN SUBGRUPO S ON S.ROWID  = I.CD_SUBGRUPO
                                LEFT JOIN GRUPO G ON G.ROWID = S.CD_GRUPO
                                WHERE 1 = 1
                                {filtroColunasFixo}
                                AND tc.FLG_PRODUCAO_VOLUMOSO = 1
                                AND (G.CO_CATEGORIA = 'D' OR G.CD_GRUPO IS NULL)
                                AND (S.CD_SUBGRUPO IN (275, 276) OR S.CD_SUBGRUPO IS NULL)
                                AND TC.DAT_EXCLUSAO IS NULL
		                        AND RI.DAT_EXCLUSAO IS NULL
		                        AND R.DAT_EXCLUSAO IS NULL
                                GROUP BY TC.ROWID, S.CD_SUBGRUPO, S.NM_SUBGRUPO, TC.NU_AREA_PLANTADA, TC.NU_MATERIA_VERDE_COLHIDA, TC.NU_MATERIA_SECA
                            ) AS X PIVOT (SUM(X.VLR_TOTAL) FOR X.CD_SUBGRUPO IN ([275], [276])) P
                            GROUP BY
                                P.ROWID
                                ,P.NU_AREA_PLANTADA
                                ,P.NU_MATERIA_SECA
                                ,P.NU_MATERIA_VERDE_COLHIDA
                        ) AS DADOS";

            // The SQL text is passed as a format string with no arguments, so every filter value
            // is already inline in the text.
            var data = await _repository.Context.Database.SqlQuery<ProdVolComparacaoDto>(FormattableStringFactory.Create(query)).ToListAsync();

            var response = new DxDataGridDto<ProdVolComparacaoDto>()
            {
                data = data
            };


            return response;
        }

        /// <summary>
        /// Starts from child plots only (CodTalhaoPai set) of the given property and activity,
        /// including their movements and cultures for the season checks below.
        /// </summary>
        public async Task<List<TalhaoFilterReturnDto>> TalhaoBySafra(Guid codPropriedade, Guid codAtividade, bool incluirInativos, Guid[] codSafras)
        {
            var talhoes = _repository.Context.Set<Domain.Entities.Talhao.Talhao>().Include(i => i.MovimentacaoTalhaos).Include(i => i.TalhaoCulturas)
                .Where(w => w.CodPropriedade == codPropriedade && w.CodAtividade == codAtividade && w.CodTalhaoPai != null).AsQueryable();

            // Plots with an inactivation date are dropped unless incluirInativos is true.
            if (!incluirInativos)
            {
                talhoes = talhoes.Where(w => w.DatInativacao == null);
            }

            // The query runs here, so every season test below is evaluated in memory over the
            // included collections.
            List<Domain.Entities.Talhao.Talhao> talhao = talhoes.ToList();
            // Each season narrows the result of the previous one, so a plot must pass the test of
            // every listed season. Ids with no matching Safra are skipped and filter nothing, and
            // an empty array returns all plots.
            foreach (Guid codSafra in codSafras)
            {
                var safra = await _repository.Context.Set<Domain.Entities.Common.Safra>().FirstOrDefaultAsync(x => x.RowId == codSafra);
                if (safra != null)
                {
                    // Seasons of the annual agriculture activity use TalhaoAtivoNaSafra. Any other
                    // activity requires a non-deleted movement for that season in the production
                    // stage.
                    if (safra.CodAtividade == Domain.Entities.Atividade.Atividade.AGRICULTURA_ANUAL)
                    {
                        talhao = talhao.Where(w => TalhaoAtivoNaSafra(w, safra)).ToList();

                    }
                    else
                    {
                        talhao = talhao.Where(w => w.MovimentacaoTalhaos.Any(a => a.CodSafra == safra.RowId && a.CodEstagioTalhao == EstagioTalhao.PRODUCAO && a.DatExclusao == null)).ToList();

                    }

                }
            }


            // Mapster maps the remaining plots to the return DTO.
            return talhao.Adapt<List<TalhaoFilterReturnDto>>();
        }

        /// <summary>
        /// Prefers the property id already on the filter. Only when it is Guid.Empty does it look
        /// one up from idPropriedade through the repository. The result is returned and not written
        /// back to dto.
        /// </summary>
        private async Task<Guid> SetPropriedadeTecnicoId(Guid idPropriedade, PeriodoFilterDto dto)
        {
            Guid codPropriedadeTecnico;

            if (dto.COD_PROPRIEDADE == Guid.Empty)
            {
                codPropriedadeTecnico = await _repository.GetPropriedadeTecnicoId(idPropriedade);
            }
            else
            {
                codPropriedadeTecnico = dto.COD_PROPRIEDADE;
            }

            return codPropriedadeTecnico;
        }

        public async Task<List<RelatorioAnualSafraDto>> AgriculturaAnualRelatorioAnualSafra(Guid idPropriedade, PeriodoFilterDto filter)
        {
            // Throws when no property technician or no season is found. Otherwise
            // filter.COD_PROPRIEDADE is set to the property's id, or Guid.Empty when that is null,
            // before the filter reaches GetRelatorioSafra and DadosRelatorioIndicadores.
            var propriedadeTecnico = await _repository.GetPropriedadeTecnico(idPropriedade);
            PropriedadeTecnico propriedade = propriedadeTecnico ?? throw new Exception("Propriedade não encontrada!");
            filter.COD_PROPRIEDADE = propriedade.CodPropriedade.GetValueOrDefault();

            Safra? f = await _repository.Context.Set<Safra>().FirstOrDefaultAsync(w => w.RowId == filter.COD_ANO_SAFRA);

            Safra safra = f ?? throw new Exception("Safra não encontrada!");

            List<GARDATIX_LANCAMENTOS> schemaLancamentos = await GetRelatorioSafra(filter);

            // A null TIPO_RELATORIO is passed as its type's default value.
            return await DadosRelatorioIndicadores(propriedade, filter, filter.TIPO_RELATORIO.GetValueOrDefault(), safra, schemaLancamentos);
        }

        public async Task<DxDataGridDto<ReceitasPorReferenciaDto>> ReceitasPorReferencia(Guid idPropriedade, PeriodoFilterDto dto)
        {
            // A missing initial date is set to DateTime.MinValue and a missing final date to
            // DateTime.MaxValue, so the null checks further down always pass and both date
            // bounds are always added to the SQL.
            if (dto.DAT_INICIAL is null)
            {
                dto.DAT_INICIAL = DateTime.MinValue;
            }

            if (dto.DAT_FINAL is null)
            {
                dto.DAT_FINAL = DateTime.MaxValue;
            }

            // The id used in the SQL may differ from the argument when the filter already carries
            // a property.
            idPropriedade = await this.SetPropriedadeTecnicoId(idPropriedade, dto);

            // Two fragments are needed because the main query aliases VISITA as V and the revenue
            // subquery as V1. Both get the same property and date bounds, so the total in RECEITA
            // covers the same sales as the grouped rows.
            var filtroCulturaProp = " AND V.COD_PROPRIEDADE = '" + idPropriedade.ToString() + "' ";
            var filtroCulturaPropSub = " AND V1.COD_PROPRIEDADE = '" + idPropriedade.ToString() + "' ";

            if (dto.DAT_INICIAL != null)
            {
                // Only the date part is compared, written as yyyy-MM-dd, so time of day on either
                // side is ignored.
                filtroCulturaProp += " AND CONVERT(DATE, V.DAT_REFERENCIA) >= CONVERT(DATE, '" + dto.DAT_INICIAL.Value.Date.ToString("yyyy-MM-dd") + "')";
            }

            if (dto.DAT_FINAL != null)
            {
                filtroCulturaProp += " AND CONVERT(DATE, V.DAT_REFERENCIA) <= CONVERT(DATE, '" + dto.DAT_FINAL.Value.Date.ToString("yyyy-MM-dd") + "')";
            }

            if (dto.DAT_INICIAL != null)
            {
                filtroCulturaPropSub += " AND CONVERT(DATE, V1.DAT_REFERENCIA) >= CONVERT(DATE, '" + dto.DAT_INICIAL.Value.Date.ToString("yyyy-MM-dd") + "')";
            }

            if (dto.DAT_FINAL != null)
            {
                filtroCulturaPropSub += " AND CONVERT(DATE, V1.DAT_REFERENCIA) <= CONVERT(DATE, '" + dto.DAT_FINAL.Value.Date.ToString("yyyy-MM-dd") + "')";
            }

            // The inner query yields one row per sale line, with VLR_TOTAL as quantity times unit
            // price. RECEITA is the total of all sales matching the filter and is the same on
            // every row. The outer query groups by visit and reference date, summing quantity and
            // value and averaging unit price. It turns RECEITA into the group's percentage of the
            // total: MAX picks that constant, so 250 of 1000 gives 25. The product name is the
            // fixed label 'VENDA OLERÍCOLA', and rows are ordered by reference date ascending.
            var query = $@"SELECT
								 A.COD_VISITA
								,'VENDA OLERÍCOLA' AS NM_HORTALICA
								,CAST(SUM(ISNULL(A.QUANTIDADE,0)) AS FLOAT) QUANTIDADE
								,CAST(AVG(ISNULL(A.VALOR_UNITARIO,0)) AS FLOAT) PRECO_MEDIO
								,CAST(SUM(A.VLR_TOTAL) AS FLOAT) VLR_TOTAL
								,CAST(((SUM(A.VLR_TOTAL) / MAX(A.RECEITA))*100) AS FLOAT) RECEITA
								,CAST(A.DAT_REFERENCIA AS DATE) AS REFERENCIA
							FROM (
							SELECT 
									V.ROWID AS COD_VISITA
								,V.NUM_MES_REFERENCIA
								,V.NUM_ANO_REFERENCIA
								,V.DAT_REFERENCIA
								,OVVC.COD_VENDA
								,OV.COD_TIPO_HORTALICA
								,UPPER(OTH.NM_TIPO_HORTALICA) AS NM_TIPO_HORTALICA
								,OV.COD_HORTALICA
								,UPPER(OH.NM_HORTALICA) AS NM_HORTALICA
								,UPPER(UM.NM_UNIDADE_MEDIDA) AS NM_UNIDADE_MEDIDA
								,UM.DS_SIMBOLO
								,OV.QUANTIDADE
								,OV.VALOR_UNITARIO
								,(ISNULL(OV.QUANTIDADE,0) * ISNULL(OV.VALOR_UNITARIO,0)) AS VLR_TOTAL
								,(
									SELECT SUM((ISNULL(OV1.QUANTIDADE,0) * ISNULL(OV1.VALOR_UNITARIO,0))) 
									FROM dbo.OLE_VND_VIS_COL OVVC1
									INNER JOIN dbo.OLE_VENDA OV1 ON OV1.ROWID = OVVC1.COD_VENDA
									INNER JOIN dbo.VISITA_COLUNA VC1 ON VC1.ROWID = OVVC1.COD_VISITA_COLUNA
									INNER JOIN dbo.VISITA V1 ON V1.ROWID = VC1.COD_VISITA
									INNER JOIN dbo.COLUNA C1 ON C1.ROWID = VC1.COD_COLUNA
									WHERE V1.DAT_EXCLUSAO IS NULL
									AND VC1.DAT_EXCLUSAO IS NULL
									AND OVVC1.DAT_EXCLUSAO IS NULL
									AND OV1.DAT_EXCLUSAO IS NULL
									AND C1.CO_COLUNA = 'VALOR_UNITARIO'
								{filtroCulturaPropSub}
						) AS RECEITA
							FROM dbo.OLE_VND_VIS_COL OVVC
							INNER JOIN dbo.OLE_VENDA OV ON OV.ROWID = OVVC.COD_VENDA
							INNER JOIN dbo.VISITA_COLUNA VC ON VC.ROWID = OVVC.COD_VISITA_COLUNA
							INNER JOIN dbo.VISITA V ON V.ROWID = VC.COD_VISITA
							INNER JOIN dbo.OLE_TIPO_HORTALICA OTH ON OTH.ROWID = OV.COD_TIPO_HORTALICA
							INNER JOIN dbo.OLE_HORTALICA OH ON OH.ROWID = OV.COD_HORTALICA
							INNER JOIN dbo.UNIDADE_MEDIDA UM ON UM.ROWID = OV.COD_UNIDADE_MEDIDA
							INNER JOIN dbo.COLUNA C ON C.ROWID = VC.COD_COLUNA
							WHERE V.DAT_EXCLUSAO IS NULL
							AND VC.DAT_EXCLUSAO IS NULL
							AND OVVC.DAT_EXCLUSAO IS NULL
							AND OV.DAT_EXCLUSAO IS NULL
							AND C.CO_COLUNA = 'VALOR_UNITARIO' {filtroCulturaProp}
						) AS A GROUP BY A.COD_VISITA, A.DAT_REFERENCIA
							  ORDER BY A.DAT_REFERENCIA ASC";

            // Runs the assembled text as in the forage report and returns the rows as the grid's
            // data.
            var data = await _repository.Context.Database.SqlQuery<ReceitasPorReferenciaDto>(FormattableStringFactory.Create(query)).ToListAsync();

            var response = new DxDataGridDto<ReceitasPorReferenciaDto>()
            {
                data = data
            };

            return response;
        }
    }
}
