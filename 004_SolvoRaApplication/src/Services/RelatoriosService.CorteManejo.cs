/*
 * Builds lot, herd and plot reports for one farm. Most public methods settle the farm id, run raw
 * SQL through the EF Core context and wrap the rows in a grid DTO with only data set. The period
 * reports build a WHERE suffix whose {n} placeholders are numbered from the parameter list's
 * current size, so each text piece and its value must be appended together and in the same order.
 * GetTalhoesBySafra instead loads plots with their related data and narrows them in memory, once
 * for each harvest id.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Relatorios;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.AgriculturaAnual;
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Talhao;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.VisualBasic;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using static Microsoft.EntityFrameworkCore.DbLoggerCategory;
using static System.Runtime.InteropServices.JavaScript.JSType;

namespace SolvoRa.Application.Services
{
    internal partial class RelatoriosService : IRelatoriosService
    {

        /// <summary>
        /// Returns the farm's plots for one activity that have a parent plot and are not deleted,
        /// kept only if they qualify for every harvest in codSafras. An empty array applies no
        /// harvest filter, and a null array throws in the foreach.
        /// </summary>
        private List<Talhao> GetTalhoesBySafra(Guid codPropriedade, Guid codAtividade, bool incluirDesativados, Guid[] codSafras)
        {
            // The MovimentacaoTalhaos include loads the collection that the non-annual harvest
            // filter reads after the list is materialized.
            var talhoes = _repository.Context.Set<Talhao>()
                .Include(i => i.MovimentacaoTalhaos)
                .Include(i => i.TalhaoCulturas).ThenInclude(x => x.CodCulturaNavigation)
                .Include(i => i.TalhaoCulturas).ThenInclude(x => x.GardatixResultadoAnoSafras)
                .Where(w => w.CodPropriedade == codPropriedade && w.CodAtividade == codAtividade &&
                            w.CodTalhaoPai != null && w.DatExclusao == null);

            // Deactivated plots are dropped in SQL unless incluirDesativados is true.
            if (!incluirDesativados)
                talhoes = talhoes.Where(w => w.DatInativacao == null);

            // From here on filtering runs in memory over the loaded entities, so the harvest
            // checks can call ordinary C# methods.
            var ListTalhoes = talhoes.ToList();

            // Each harvest narrows the previous result, so the harvests combine as an
            // intersection. With harvests A and B, a plot must pass A's check and also B's.
            foreach (Guid codSafra in codSafras)
            {
                // This issues one lookup per harvest id. An id with no matching harvest is skipped
                // and does not empty the list.
                var safra = _repository.Context.Set<Safra>().FirstOrDefault(c => c.RowId == codSafra);
                if (safra == null) continue;

                if (safra.CodAtividade == Domain.Entities.Atividade.Atividade.AGRICULTURA_ANUAL)
                {
                    ListTalhoes = ListTalhoes.Where(w => TalhaoAtivoNaSafra(w, safra)).ToList();
                }
                else
                {
                    // Outside annual agriculture, a plot qualifies only with a non-deleted
                    // movement that ties it to this harvest in the PRODUCAO stage.
                    ListTalhoes = ListTalhoes.Where(w => w.MovimentacaoTalhaos.Any(a => safra.RowId == a.CodSafra && a.CodEstagioTalhao == EstagioTalhao.PRODUCAO && a.DatExclusao == null)).ToList();
                }
            }

            return ListTalhoes;
        }

        public async Task<DxDataGridDto<RelatorioCategoriasAnimaisDto>> RelatorioCategoriasAnimais(Guid idPropriedade, FilterBaseDto dto)
        {
            Guid idpropriedade;
            // An empty farm id in the filter means the id is resolved through the repository from
            // idPropriedade. Otherwise the filter's id is used as is.
            if (dto.COD_PROPRIEDADE == Guid.Empty)
                idpropriedade = await _repository.GetPropriedadeTecnicoId(idPropriedade);
            else
                idpropriedade = dto.COD_PROPRIEDADE;


            // The interpolated string is a FormattableString, so EF Core sends each
            // {idpropriedade} as a parameter. Only categories with an active lot on the farm are
            // listed. The value is the latest unit price by visit reference date times the average
            // weight, for example 10 × 400 = 4000. A missing price gives 0. A category with no
            // movements gets a NULL average weight, so its value is NULL too.
            var data = await _repository.Context.Database.SqlQuery<RelatorioCategoriasAnimaisDto>(
                $@"
                        SELECT DADOS.NM_CATEGORIA
                            --, DADOS.LOTES
                            , DADOS.NU_PESO_MEDIO
                            , VLR_MEDIO_CATEGORIA = ISNULL(DADOS.VLR_MEDIO_CATEGORIA, 0) * DADOS.NU_PESO_MEDIO
                            , DADOS.NU_ANIMAIS
                            --, DAT_ATIVACAO
                            --, (CONVERT(DECIMAL,DADOS.NU_ANIMAIS) / CONVERT(DECIMAL, DADOS.NU_ANIMAIS_TOTAL)) QTDE_GRAFICO
                            --, DADOS.NM_CATEGORIA AS DESCRICAO_GRAFICO
                        FROM (
                        	SELECT CAT.NM_CATEGORIA
                        		, (SELECT SUM(X.NU_ANIMAIS) FROM CORTE_LOTE X WHERE X.COD_CORTE_ANIMAL_CATEGORIA = CAT.ROWID AND X.COD_PROPRIEDADE = {idpropriedade} AND X.DAT_EXCLUSAO IS NULL AND X.DAT_DESATIVACAO IS NULL) NU_ANIMAIS
                        		, (SELECT SUM(X.NU_ANIMAIS) FROM CORTE_LOTE X WHERE X.COD_PROPRIEDADE = {idpropriedade} AND X.DAT_EXCLUSAO IS NULL AND X.DAT_DESATIVACAO IS NULL) NU_ANIMAIS_TOTAL
                        		--, (SELECT COUNT(X.ROWID) FROM CORTE_LOTE X WHERE X.COD_CORTE_ANIMAL_CATEGORIA = CAT.ROWID AND X.COD_PROPRIEDADE = {idpropriedade} AND X.DAT_EXCLUSAO IS NULL AND X.DAT_DESATIVACAO IS NULL) LOTES
                                , (SELECT MIN(X.DAT_ATIVACAO) FROM CORTE_LOTE X WHERE X.COD_CORTE_ANIMAL_CATEGORIA = CAT.ROWID AND X.COD_PROPRIEDADE = {idpropriedade} AND X.DAT_EXCLUSAO IS NULL AND X.DAT_DESATIVACAO IS NULL) DAT_ATIVACAO
                        		, (SELECT TOP 1 X.VLR_UNITARIO FROM CORTE_VALORES_ANIMAIS X INNER JOIN VISITA V ON X.COD_VISITA = V.ROWID WHERE X.COD_CATEGORIA_ANIMAL = CAT.ROWID AND X.COD_PROPRIEDADE = {idpropriedade} AND X.DAT_EXCLUSAO IS NULL AND V.DAT_EXCLUSAO IS NULL ORDER BY V.DAT_REFERENCIA DESC) VLR_MEDIO_CATEGORIA
                        		, (
                        			SELECT AVG ( ISNULL(NU_PESO_MEDIO,0)) NU_PESO_MEDIO
                        			FROM CORTE_ANIMAL_MOVIMENTACAO MOV
                        			JOIN CORTE_LOTE L ON L.ROWID = MOV.COD_CORTE_LOTE 
                        			WHERE L.COD_CORTE_ANIMAL_CATEGORIA = CAT.ROWID
                        				AND L.COD_PROPRIEDADE = {idpropriedade}
                        				AND MOV.DAT_EXCLUSAO IS NULL 
                        				AND L.DAT_EXCLUSAO IS NULL 
                        				AND L.DAT_DESATIVACAO IS NULL
                        			) NU_PESO_MEDIO
                        	FROM CORTE_ANIMAL_CATEGORIA CAT
                        	WHERE CAT.ROWID IN (
                        		SELECT X.COD_CORTE_ANIMAL_CATEGORIA FROM CORTE_LOTE X WHERE X.COD_CORTE_ANIMAL_CATEGORIA = CAT.ROWID AND X.COD_PROPRIEDADE = {idpropriedade} AND X.DAT_EXCLUSAO IS NULL AND X.DAT_DESATIVACAO IS NULL
                        	)
                        ) DADOS
                        GROUP BY DADOS.NM_CATEGORIA, DADOS.NU_PESO_MEDIO, DADOS.NU_ANIMAIS, DADOS.NU_ANIMAIS_TOTAL, DADOS.DAT_ATIVACAO, DADOS.VLR_MEDIO_CATEGORIA;")
            .ToListAsync();

            DxDataGridDto<RelatorioCategoriasAnimaisDto> response = new DxDataGridDto<RelatorioCategoriasAnimaisDto>()
            {
                data = data
            };

            return response;
        }

        public async Task<DxDataGridDto<RelatorioControleManejoDto>> RelatorioControleManejo(Guid idPropriedade, PeriodoFilterDto dto)
        {
            // Parameter 0 is always the farm id, which is why the first clause hard-codes {0}.
            var parametros = new List<object> { await SetPropriedadeTecnicoId(idPropriedade, dto) };
            // The clauses are joined without separators, so each piece must end in a space or a
            // closing parenthesis before the next AND or ORDER BY.
            var sql = " AND CT.COD_PROPRIEDADE = {0} ";

            if (dto.DAT_INICIAL != null)
            {
                // The placeholder number is read before the Add, so it equals the value's index.
                // With a start date and two lots, the start date is {1} and the lots are {2} and
                // {3}.
                sql += "AND CONVERT(DATE, CM.DAT_MANEJO) >= CONVERT(DATE, {" + parametros.Count + "})";
                parametros.Add(dto.DAT_INICIAL.Value.Date);
            }

            if (dto.DAT_FINAL != null)
            {
                sql += "AND CONVERT(DATE, CM.DAT_MANEJO) <= CONVERT(DATE, {" + parametros.Count + "})";
                parametros.Add(dto.DAT_FINAL.Value.Date);
            }

            if (dto.COD_CORTE_LOTE != null && dto.COD_CORTE_LOTE.Length > 0)
            {
                // The first item opens "IN (" and later items add commas. Because Length > 0 was
                // checked, the loop runs at least once and the closing parenthesis always has a
                // match. A null or empty array adds no lot filter.
                var ctr = 0;
                foreach (var item in dto.COD_CORTE_LOTE)
                {
                    if (ctr == 0)
                        sql += "AND CT.ROWID IN ({" + parametros.Count + "}";
                    else
                        sql += ",{" + parametros.Count + "}";
                    parametros.Add(item);
                    ctr++;
                }

                sql += ")";
            }

            // This works like the lot list but filters on the handling type. Types and lots are
            // combined with AND.
            if (dto.COD_CORTE_TIPO_MANEJO != null && dto.COD_CORTE_TIPO_MANEJO.Length > 0)
            {
                var ctr = 0;
                foreach (var item in dto.COD_CORTE_TIPO_MANEJO)
                {
                    if (ctr == 0)
                        sql += "AND CTM.ROWID IN ({" + parametros.Count + "}";
                    else
                        sql += ",{" + parametros.Count + "}";
                    parametros.Add(item);
                    ctr++;
                }

                sql += ")";
            }

            // Only handlings with a realized quantity above zero are reported.
            var sqlRaw =
                            @"SELECT
                                CM.COD_CORTE_LOTE,
                                CAT.NM_CATEGORIA,
	                            CM.DAT_MANEJO,
	                            CTM.NM_TP_MANEJO,
	                            CM.NU_QTD_REALIZADA,
	                            CM.OBSERVACAO
                            FROM CORTE_MANEJO CM
                            INNER JOIN CORTE_TIPO_MANEJO CTM ON CTM.ROWID = CM.COD_CORTE_TIPO_MANEJO
                            INNER JOIN CORTE_LOTE CT ON CT.ROWID = CM.COD_CORTE_LOTE
							INNER JOIN CORTE_ANIMAL_CATEGORIA CAT ON CAT.ROWID = CT.COD_CORTE_ANIMAL_CATEGORIA
                            WHERE CM.NU_QTD_REALIZADA > 0";
            sqlRaw += sql;
            // Rows are grouped visually by lot name, then date, with the type id descending inside
            // each date.
            sqlRaw += "ORDER BY CT.NM_LOTE, CM.DAT_MANEJO, CM.COD_CORTE_TIPO_MANEJO DESC;";

            // FormattableStringFactory.Create pairs the numbered placeholders with parametros, and
            // SqlQuery turns each value into a database parameter instead of inlining it.
            var data = await _repository.Context.Database.SqlQuery<RelatorioControleManejoDto>(FormattableStringFactory.Create(sqlRaw, parametros.ToArray())).ToListAsync();

            DxDataGridDto<RelatorioControleManejoDto> response = new DxDataGridDto<RelatorioControleManejoDto>()
            {
                data = data
            };

            return response;
        }

        public async Task<DxDataGridDto<RelatorioDeLotesDto>> RelatorioDeLotes(Guid idPropriedade, FilterBaseDto dto)
        {
            Guid idpropriedade;
            // The farm id is resolved exactly as in RelatorioCategoriasAnimais.
            if (dto.COD_PROPRIEDADE == Guid.Empty)
                idpropriedade = await _repository.GetPropriedadeTecnicoId(idPropriedade);
            else
                idpropriedade = dto.COD_PROPRIEDADE;

            // There is one row per active lot, not per category, so a category with three lots
            // appears three times, each with its own animal count.
            var data = await _repository.Context.Database.SqlQuery<RelatorioDeLotesDto>(
            $@"
                    SELECT 
		            	CAC.NM_CATEGORIA
		            	,NU_ANIMAIS
		            FROM CORTE_LOTE CL
		            INNER JOIN CORTE_ANIMAL_CATEGORIA CAC ON CAC.ROWID = CL.COD_CORTE_ANIMAL_CATEGORIA
		            WHERE CL.COD_PROPRIEDADE = {idpropriedade}
		                AND CL.DAT_DESATIVACAO IS NULL
		                AND CL.DAT_EXCLUSAO IS NULL
		                AND CAC.DAT_EXCLUSAO IS NULL;")
		                .ToListAsync();

            DxDataGridDto<RelatorioDeLotesDto> response = new DxDataGridDto<RelatorioDeLotesDto>()
            {
                data = data
            };

            return response;
        }

        public async Task<DxDataGridDto<RelatorioDiagnosticoGestacaoDto>> RelatorioDiagnosticoGestacao(Guid idPropriedade, PeriodoFilterDto dto)
        {
            // Unlike RelatorioControleManejo, this filter has no handling-type list. Only dates
            // and lots narrow the result.
            var parametros = new List<object> { await SetPropriedadeTecnicoId(idPropriedade, dto) };
            var sql = " AND CT.COD_PROPRIEDADE = {0} ";

            if (dto.DAT_INICIAL != null)
            {
                // The start bound tests the cover's start date, while the end bound below tests
                // its end date. A cover is included only when it lies fully inside the period.
                sql += "AND CONVERT(DATE, CC.DAT_INICIO) >= CONVERT(DATE, {" + parametros.Count + "})";
                parametros.Add(dto.DAT_INICIAL.Value.Date);
            }

            if (dto.DAT_FINAL != null)
            {
                sql += "AND CONVERT(DATE, CC.DAT_FIM) <= CONVERT(DATE, {" + parametros.Count + "})";
                parametros.Add(dto.DAT_FINAL.Value.Date);
            }

            if (dto.COD_CORTE_LOTE != null && dto.COD_CORTE_LOTE.Length > 0)
            {
                var ctr = 0;
                foreach (var item in dto.COD_CORTE_LOTE)
                {
                    if (ctr == 0)
                        sql += "AND CT.ROWID IN ({" + parametros.Count + "}";
                    else
                        sql += ",{" + parametros.Count + "}";
                    parametros.Add(item);
                    ctr++;
                }

                sql += ")";
            }


            // The pregnancy rate is pregnant over covered times 100, kept to two decimals. For
            // example, 18 of 24 gives 75.00. NULLIF turns zero covered into NULL to avoid division
            // by zero, and ISNULL then reports 0.
            var sqlRaw =
                        @"SELECT
   	                        CEM.NM_ESTACAO_MONTA,
   	                        CC.DAT_INICIO,
   	                        CC.DAT_FIM,
   	                        CT.NM_LOTE,
   	                        CT.NU_ANIMAIS,
   	                        CC.NU_QTD_VACAS_COBERTAS, 
   	                        ISNULL(CC.NU_QTD_VACAS_PRENHE,0) AS NU_QTD_VACAS_PRENHE,
   	                        ISNULL(CONVERT(DECIMAL(18,2), CONVERT(DECIMAL(18,2),CC.NU_QTD_VACAS_PRENHE) / NULLIF(CONVERT(DECIMAL(18,2),CC.NU_QTD_VACAS_COBERTAS),0) * 100.0),0) AS PRENHEZ
                           FROM CORTE_LOTE CT
                           INNER JOIN CORTE_COBERTURA CC ON CT.ROWID = CC.COD_CORTE_LOTE
                           INNER JOIN CORTE_ESTACAO_MONTA CEM ON CEM.ROWID = CC.COD_CORTE_ESTACAO_MONTA
                           WHERE 1 = 1
                            AND CT.DAT_EXCLUSAO IS NULL
                            AND CC.DAT_EXCLUSAO IS NULL
                            AND CEM.DAT_EXCLUSAO IS NULL
                            ";
            sqlRaw += sql;
            // Newest covers come first.
            sqlRaw += "ORDER BY CC.DAT_INICIO DESC;";

            var data = await _repository.Context.Database.SqlQuery<RelatorioDiagnosticoGestacaoDto>(FormattableStringFactory.Create(sqlRaw, parametros.ToArray())).ToListAsync();

            DxDataGridDto<RelatorioDiagnosticoGestacaoDto> response = new DxDataGridDto<RelatorioDiagnosticoGestacaoDto>()
            {
                data = data
            };

            return response;
        }

        public async Task<DxDataGridDto<RelatorioEstacaoMontaDto>> RelatorioEstacaoMonta(Guid idPropriedade, PeriodoFilterDto dto)
        {
            var parametros = new List<object> { await SetPropriedadeTecnicoId(idPropriedade, dto) };
            // The farm filter applies to the breeding season, not the lot, and this changes which
            // alias the placeholder {0} belongs to.
            var sql = " AND EM.COD_PROPRIEDADE = {0} ";

            if (dto.DAT_INICIAL != null)
            {
                // The period is matched against the season's start and end dates, so a season that
                // overlaps the period only partly is excluded.
                sql += "AND CONVERT(DATE, EM.DAT_INICIO) >= CONVERT(DATE, {" + parametros.Count + "})";
                parametros.Add(dto.DAT_INICIAL.Value.Date);
            }

            if (dto.DAT_FINAL != null)
            {
                sql += "AND CONVERT(DATE, EM.DAT_TERMINO) <= CONVERT(DATE, {" + parametros.Count + "})";
                parametros.Add(dto.DAT_FINAL.Value.Date);
            }

            if (dto.COD_CORTE_LOTE != null && dto.COD_CORTE_LOTE.Length > 0)
            {
                var ctr = 0;
                foreach (var item in dto.COD_CORTE_LOTE)
                {
                    if (ctr == 0)
                        sql += "AND CL.ROWID IN ({" + parametros.Count + "}";
                    else
                        sql += ",{" + parametros.Count + "}";
                    parametros.Add(item);
                    ctr++;
                }

                sql += ")";
            }

            // There is one row per non-deleted cover with at least one covered cow, showing its
            // season, lot category and breeding method flags.
            var sqlRaw =
               @"
                    SELECT
                    	EM.NM_ESTACAO_MONTA,
                    	EM.DAT_INICIO,
                    	EM.DAT_TERMINO,
                    	CAT.NM_CATEGORIA,
                    	CL.NU_ANIMAIS,
                    	CC.NU_QTD_VACAS_COBERTAS,
                    	CC.NU_QTD_REPRODUTORES,
                    	CC.FLG_IA,
                    	CC.FLG_IATF
                    FROM
                    	CORTE_ESTACAO_MONTA EM
						INNER JOIN CORTE_COBERTURA CC ON CC.COD_CORTE_ESTACAO_MONTA = EM.ROWID 
                    	INNER JOIN CORTE_LOTE CL ON CL.ROWID = CC.COD_CORTE_lOTE
						INNER JOIN CORTE_ANIMAL_CATEGORIA CAT ON CAT.ROWID = CL.COD_CORTE_ANIMAL_CATEGORIA
                    WHERE
                    	EM.DAT_EXCLUSAO IS NULL
                    	AND CL.DAT_EXCLUSAO IS NULL
                    	AND CC.DAT_EXCLUSAO IS NULL
                        AND CC.NU_QTD_VACAS_COBERTAS > 0";
            sqlRaw += sql;
            // No ORDER BY is appended, so the row order is whatever the database returns.
            var data = await _repository.Context.Database.SqlQuery<RelatorioEstacaoMontaDto>(FormattableStringFactory.Create(sqlRaw, parametros.ToArray())).ToListAsync();

            DxDataGridDto<RelatorioEstacaoMontaDto> response = new DxDataGridDto<RelatorioEstacaoMontaDto>()
            {
                data = data
            };

            return response;
        }
    }
}
