/*
 * Builds two report grids for a property by running raw SQL through the repository's EF Core
 * context and wrapping each result list in a DxDataGridDto under data. The inventory report first
 * resolves an id through the repository. It then runs one interpolated query that gathers per-item
 * column values, parses free-text dates and computes money columns, and re-sorts the rows in
 * memory by subgroup. The acquisitions report gets its filter id from SetPropriedadeTecnicoId and
 * turns the period and id lists into a parameterized condition. It appends that condition to a
 * fixed query that sums acquisition quantities per date, lot and category.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SolvoRa.Application.Dtos.Relatorios;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Propriedade;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services
{
    internal partial class RelatoriosService : IRelatoriosService
    {
        /// <summary>
        /// Each IR row is joined to its activity, its non-deleted activity item, item, subgroup and
        /// group. Each named value (QUANTIDADE, VALOR_UNITARIO, _ATIVIDADE, VIDA_UTIL,
        /// ANO_FABRICACAO, DATA_ATIVACAO, DATA_DESATIVACAO) comes from its own LEFT JOIN on
        /// non-deleted IR_COLUNA rows, so a missing value becomes 0 or NULL instead of dropping the
        /// row. Text dates are tried against SQL Server styles in a fixed order: a MASTER suffix,
        /// '+…Z', AM/PM, dotted, '/00' and slash or dash forms, then style 120 as the fallback.
        /// TRY_CONVERT turns unparseable text into NULL rather than an error.
        /// </summary>
        public async Task<DxDataGridDto<RelatorioIRInventarioRecursosDto>> RelatorioIRInventarioRecursos(Guid idPropriedade)
        {
            // The query filters IR.COD_PROPRIEDADE by this returned id, not by idPropriedade
            // itself, so only rows stored under the resolved id appear.
            Guid idTecnico = await _repository.GetPropriedadeTecnicoId(idPropriedade);

            // SqlQuery takes the interpolated string as a FormattableString, so {idTecnico} is
            // sent as a parameter. DAT_EXAURIR is DATEADD of VIDA_UTIL years to the activation
            // date for CD_GRUPO 11, or to the ANO_FABRICACAO date for 12; any other group gets
            // NULL. The three date-gated columns compare today to that date, so they are NULL
            // whenever it is NULL or past. Example: quantity 10, unit 500, percentage 50, life 10
            // gives VALOR_ATIVIDADE 2500, CAPITAL_MEDIO 1250 and DEPRECIACAO_ANUAL 2500/10 = 250.
            // JUROS_SOB_CAPITAL is not date-gated: 10×500×0.06 = 300, ×50/100 = 150, halved to 75
            // because life > 0.
            List<RelatorioIRInventarioRecursosDto> listQuery = await _repository.Context.Database.SqlQuery<RelatorioIRInventarioRecursosDto>($@"
				SELECT
	                *
	                ,CASE WHEN CAST(GETDATE() AS DATE) <= CAST(A.DAT_EXAURIR AS DATE) THEN COALESCE(A.QUANTIDADE,0) * COALESCE(A.VALOR_UNITARIO,0) * (COALESCE(A.NU_PERC_ATIVIDADE,0)/100) ELSE NULL END AS VALOR_ATIVIDADE
	                ,CASE WHEN CAST(GETDATE() AS DATE) <= CAST(A.DAT_EXAURIR AS DATE) THEN (COALESCE(A.QUANTIDADE,0) * COALESCE(A.VALOR_UNITARIO,0) * (COALESCE(A.NU_PERC_ATIVIDADE,0)/100) / 2) ELSE NULL END AS CAPITAL_MEDIO
	                ,CASE WHEN CAST(GETDATE() AS DATE) <= CAST(A.DAT_EXAURIR AS DATE) AND COALESCE(A.VIDA_UTIL,0) > 0 THEN COALESCE(A.VALOR_TOTAL,0) / COALESCE(A.VIDA_UTIL,0) ELSE NULL END AS DEPRECIACAO_ANUAL
					,((A.QUANTIDADE*A.VALOR_UNITARIO*0.06) * (A.NU_PERC_ATIVIDADE) / 100) / CASE WHEN ISNULL(A.VIDA_UTIL,0) > 0 THEN 2 ELSE 1 END AS JUROS_SOB_CAPITAL
                FROM(
                SELECT 
	                    IR.ROWID
	                ,A.ROWID AS ROWIDATIV
	                ,A.NM_ATIVIDADE
	                ,G.CD_GRUPO
					,G.ROWID AS ROWID_GRUPO
	                ,G.NM_GRUPO
	                ,CONCAT(G.NM_GRUPO, ' - ' ,S.NM_SUBGRUPO) AS NM_SUBGRUPO
                    ,S.ROWID AS ROWID_SUBGRUPO
	                ,I.NM_ITEM
	                ,COALESCE(QTD.NUM_VALOR,0) QUANTIDADE
	                ,COALESCE(VLU.NUM_VALOR,0) AS VALOR_UNITARIO
	                ,COALESCE(ATV.NUM_VALOR,0) AS NU_PERC_ATIVIDADE
	                ,COALESCE(VID_UTL.NUM_VALOR,0) AS VIDA_UTIL
	                ,COALESCE(QTD.NUM_VALOR,0) * COALESCE(VLU.NUM_VALOR,0) * (COALESCE(ATV.NUM_VALOR,0)/100) AS VALOR_TOTAL
	                ,CASE WHEN G.CD_GRUPO = 11 
	                    THEN  DATEADD(
				                YEAR, 
				                cast(VID_UTL.NUM_VALOR as integer),
				                CASE WHEN RIGHT(DAT_ATIV.DSC_VALOR,6) = 'MASTER' AND LEN(DAT_ATIV.DSC_VALOR) = 26 THEN  cast(TRY_CONVERT(varchar(10), TRY_CONVERT(datetime, LEFT(DAT_ATIV.DSC_VALOR, 10), 103), 120) as date) 
						                WHEN LEFT(DAT_ATIV.DSC_VALOR, 1) = '+' AND RIGHT(DAT_ATIV.DSC_VALOR, 1) = 'Z' AND LEN(DAT_ATIV.DSC_VALOR) = 27 THEN cast(TRY_CONVERT(varchar(10), TRY_CONVERT(datetime, RIGHT(DAT_ATIV.DSC_VALOR, 24), 127), 120) as date)
						                WHEN (CHARINDEX('AM', DAT_ATIV.DSC_VALOR) > 0 OR CHARINDEX('PM', DAT_ATIV.DSC_VALOR) > 0) THEN cast(TRY_CONVERT(varchar(10), TRY_CONVERT(datetime, DAT_ATIV.DSC_VALOR, 101), 120) as date)
						                WHEN CHARINDEX('.', DAT_ATIV.DSC_VALOR) > 0 AND LEN(DAT_ATIV.DSC_VALOR) = 19 THEN cast(TRY_CONVERT(varchar(10), TRY_CONVERT(datetime,REPLACE(DAT_ATIV.DSC_VALOR, '.', '/'), 103), 120) as date)
						                WHEN LEN(DAT_ATIV.DSC_VALOR) = 19 and CHARINDEX('/00', right(LEFT(DAT_ATIV.DSC_VALOR, 10),5)) > 0 THEN cast(TRY_CONVERT(varchar(10), TRY_CONVERT(datetime, REPLACE(LEFT(DAT_ATIV.DSC_VALOR, 10), '/00','/'), 3), 120) as date)
						                WHEN RIGHT(LEFT(DAT_ATIV.DSC_VALOR,3),1) = '/' AND RIGHT(LEFT(DAT_ATIV.DSC_VALOR,9),1) = ' ' AND RIGHT(DAT_ATIV.DSC_VALOR,6) <> 'MASTER' THEN cast(TRY_CONVERT(varchar(10), TRY_CONVERT(datetime, DAT_ATIV.DSC_VALOR, 3), 120) as date) 
						                WHEN RIGHT(LEFT(DAT_ATIV.DSC_VALOR,3),1) = '/' OR RIGHT(LEFT(DAT_ATIV.DSC_VALOR,3),1) = '-' AND RIGHT(DAT_ATIV.DSC_VALOR,6) <> 'MASTER' THEN cast(TRY_CONVERT(varchar(10), TRY_CONVERT(datetime, DAT_ATIV.DSC_VALOR, 103), 120) as date) 
						                ELSE cast(TRY_CONVERT(varchar(10), TRY_CONVERT(datetime, DAT_ATIV.DSC_VALOR, 120), 120) as date)
					                END )
		                WHEN G.CD_GRUPO = 12 
			            THEN DATEADD(
					            YEAR, 
					            cast(VID_UTL.NUM_VALOR as integer),
					            CASE WHEN RIGHT(ANO_FABR.DSC_VALOR,6) = 'MASTER' AND LEN(ANO_FABR.DSC_VALOR) = 26 THEN  cast(TRY_CONVERT(varchar(10), TRY_CONVERT(datetime, LEFT(ANO_FABR.DSC_VALOR, 10), 103), 120) as date)
						            WHEN LEFT(ANO_FABR.DSC_VALOR, 1) = '+' AND RIGHT(ANO_FABR.DSC_VALOR, 1) = 'Z' AND LEN(ANO_FABR.DSC_VALOR) = 27 THEN cast(TRY_CONVERT(varchar(10), TRY_CONVERT(datetime, RIGHT(ANO_FABR.DSC_VALOR, 24), 127), 120) as date)
						            WHEN (CHARINDEX('AM', ANO_FABR.DSC_VALOR) > 0 OR CHARINDEX('PM', ANO_FABR.DSC_VALOR) > 0) THEN cast(TRY_CONVERT(varchar(10), TRY_CONVERT(datetime, ANO_FABR.DSC_VALOR, 101), 120) as date)
						            WHEN CHARINDEX('.', ANO_FABR.DSC_VALOR) > 0 AND LEN(ANO_FABR.DSC_VALOR) = 19 THEN cast(TRY_CONVERT(varchar(10), TRY_CONVERT(datetime,REPLACE(ANO_FABR.DSC_VALOR, '.', '/'), 103), 120) as date)
						            WHEN LEN(ANO_FABR.DSC_VALOR) = 19 and CHARINDEX('/00', right(LEFT(ANO_FABR.DSC_VALOR, 10),5)) > 0 THEN cast(TRY_CONVERT(varchar(10), TRY_CONVERT(datetime, REPLACE(LEFT(ANO_FABR.DSC_VALOR, 10), '/00','/'), 3), 120) as date)
						            WHEN RIGHT(LEFT(ANO_FABR.DSC_VALOR,3),1) = '/' AND RIGHT(LEFT(ANO_FABR.DSC_VALOR,9),1) = ' ' AND RIGHT(ANO_FABR.DSC_VALOR,6) <> 'MASTER' THEN cast(TRY_CONVERT(varchar(10), TRY_CONVERT(datetime, ANO_FABR.DSC_VALOR, 3), 120) as date) 
						            WHEN RIGHT(LEFT(ANO_FABR.DSC_VALOR,3),1) = '/' OR RIGHT(LEFT(ANO_FABR.DSC_VALOR,3),1) = '-' AND RIGHT(ANO_FABR.DSC_VALOR,6) <> 'MASTER' THEN cast(TRY_CONVERT(varchar(10), TRY_CONVERT(datetime, ANO_FABR.DSC_VALOR, 103), 120) as date) 
						            ELSE cast(TRY_CONVERT(varchar(10), TRY_CONVERT(datetime, ANO_FABR.DSC_VALOR, 120), 120) as date)
					            END)
	                ELSE NULL END AS DAT_EXAURIR
					,(
						CASE
							WHEN RIGHT(DAT_ATIV.DSC_VALOR,6) = 'MASTER' AND LEN(DAT_ATIV.DSC_VALOR) = 26 THEN  cast(TRY_CONVERT(varchar(10), TRY_CONVERT(datetime, LEFT(DAT_ATIV.DSC_VALOR, 10), 103), 120) as date) 
							WHEN LEFT(DAT_ATIV.DSC_VALOR, 1) = '+' AND RIGHT(DAT_ATIV.DSC_VALOR, 1) = 'Z' AND LEN(DAT_ATIV.DSC_VALOR) = 27 THEN cast(TRY_CONVERT(varchar(10), TRY_CONVERT(datetime, RIGHT(DAT_ATIV.DSC_VALOR, 24), 127), 120) as date)
							WHEN (CHARINDEX('AM', DAT_ATIV.DSC_VALOR) > 0 OR CHARINDEX('PM', DAT_ATIV.DSC_VALOR) > 0) THEN cast(TRY_CONVERT(varchar(10), TRY_CONVERT(datetime, DAT_ATIV.DSC_VALOR, 101), 120) as date)
							WHEN CHARINDEX('.', DAT_ATIV.DSC_VALOR) > 0 AND LEN(DAT_ATIV.DSC_VALOR) = 19 THEN cast(TRY_CONVERT(varchar(10), TRY_CONVERT(datetime,REPLACE(DAT_ATIV.DSC_VALOR, '.', '/'), 103), 120) as date)
							WHEN LEN(DAT_ATIV.DSC_VALOR) = 19 and CHARINDEX('/00', right(LEFT(DAT_ATIV.DSC_VALOR, 10),5)) > 0 THEN cast(TRY_CONVERT(varchar(10), TRY_CONVERT(datetime, REPLACE(LEFT(DAT_ATIV.DSC_VALOR, 10), '/00','/'), 3), 120) as date)
							WHEN RIGHT(LEFT(DAT_ATIV.DSC_VALOR,3),1) = '/' AND RIGHT(LEFT(DAT_ATIV.DSC_VALOR,9),1) = ' ' AND RIGHT(DAT_ATIV.DSC_VALOR,6) <> 'MASTER' THEN cast(TRY_CONVERT(varchar(10), TRY_CONVERT(datetime, DAT_ATIV.DSC_VALOR, 3), 120) as date) 
							WHEN RIGHT(LEFT(DAT_ATIV.DSC_VALOR,3),1) = '/' OR RIGHT(LEFT(DAT_ATIV.DSC_VALOR,3),1) = '-' AND RIGHT(DAT_ATIV.DSC_VALOR,6) <> 'MASTER' THEN cast(TRY_CONVERT(varchar(10), TRY_CONVERT(datetime, DAT_ATIV.DSC_VALOR, 103), 120) as date) 
							ELSE cast(TRY_CONVERT(varchar(10), TRY_CONVERT(datetime, DAT_ATIV.DSC_VALOR, 120), 120) as date)
						END
					) AS DAT_ATIVACAO

					,(
						CASE
							WHEN RIGHT(DAT_DESATIV.DSC_VALOR,6) = 'MASTER' AND LEN(DAT_DESATIV.DSC_VALOR) = 26 THEN  cast(TRY_CONVERT(varchar(10), TRY_CONVERT(datetime, LEFT(DAT_DESATIV.DSC_VALOR, 10), 103), 120) as date) 
							WHEN LEFT(DAT_DESATIV.DSC_VALOR, 1) = '+' AND RIGHT(DAT_DESATIV.DSC_VALOR, 1) = 'Z' AND LEN(DAT_DESATIV.DSC_VALOR) = 27 THEN cast(TRY_CONVERT(varchar(10), TRY_CONVERT(datetime, RIGHT(DAT_DESATIV.DSC_VALOR, 24), 127), 120) as date)
							WHEN (CHARINDEX('AM', DAT_DESATIV.DSC_VALOR) > 0 OR CHARINDEX('PM', DAT_DESATIV.DSC_VALOR) > 0) THEN cast(TRY_CONVERT(varchar(10), TRY_CONVERT(datetime, DAT_DESATIV.DSC_VALOR, 101), 120) as date)
							WHEN CHARINDEX('.', DAT_DESATIV.DSC_VALOR) > 0 AND LEN(DAT_DESATIV.DSC_VALOR) = 19 THEN cast(TRY_CONVERT(varchar(10), TRY_CONVERT(datetime,REPLACE(DAT_DESATIV.DSC_VALOR, '.', '/'), 103), 120) as date)
							WHEN LEN(DAT_DESATIV.DSC_VALOR) = 19 and CHARINDEX('/00', right(LEFT(DAT_DESATIV.DSC_VALOR, 10),5)) > 0 THEN cast(TRY_CONVERT(varchar(10), TRY_CONVERT(datetime, REPLACE(LEFT(DAT_DESATIV.DSC_VALOR, 10), '/00','/'), 3), 120) as date)
							WHEN RIGHT(LEFT(DAT_DESATIV.DSC_VALOR,3),1) = '/' AND RIGHT(LEFT(DAT_DESATIV.DSC_VALOR,9),1) = ' ' AND RIGHT(DAT_DESATIV.DSC_VALOR,6) <> 'MASTER' THEN cast(TRY_CONVERT(varchar(10), TRY_CONVERT(datetime, DAT_DESATIV.DSC_VALOR, 3), 120) as date) 
							WHEN RIGHT(LEFT(DAT_DESATIV.DSC_VALOR,3),1) = '/' OR RIGHT(LEFT(DAT_DESATIV.DSC_VALOR,3),1) = '-' AND RIGHT(DAT_DESATIV.DSC_VALOR,6) <> 'MASTER' THEN cast(TRY_CONVERT(varchar(10), TRY_CONVERT(datetime, DAT_DESATIV.DSC_VALOR, 103), 120) as date) 
							ELSE cast(TRY_CONVERT(varchar(10), TRY_CONVERT(datetime, DAT_DESATIV.DSC_VALOR, 120), 120) as date)
						END
					) AS DAT_DESATIVACAO
                FROM IR
                INNER JOIN ATIVIDADE A ON A.ROWID = IR.COD_ATIVIDADE
                INNER JOIN ATIVIDADE_ITEM AI ON AI.COD_ITEM = IR.COD_ITEM AND AI.COD_ATIVIDADE = IR.COD_ATIVIDADE AND AI.DAT_EXCLUSAO IS NULL
                INNER JOIN ITEM I ON I.ROWID = IR.COD_ITEM
                INNER JOIN SUBGRUPO S ON S.ROWID = I.CD_SUBGRUPO
                INNER JOIN GRUPO G ON G.ROWID = S.CD_GRUPO
                LEFT JOIN (
		                SELECT IRC.* 
		                FROM IR_COLUNA IRC
		                INNER JOIN COLUNA COL ON COL.ROWID = IRC.COD_COLUNA 
		                WHERE COL.CO_COLUNA = 'QUANTIDADE'
		                AND IRC.DAT_EXCLUSAO IS NULL
                ) QTD ON QTD.COD_IR = IR.ROWID AND QTD.COD_ITEM = IR.COD_ITEM AND QTD.COD_PROPRIEDADE = IR.COD_PROPRIEDADE
                LEFT JOIN (
		                SELECT IRC.* 
		                FROM IR_COLUNA IRC
		                INNER JOIN COLUNA COL ON COL.ROWID = IRC.COD_COLUNA 
		                WHERE COL.CO_COLUNA = 'VALOR_UNITARIO'
		                AND IRC.DAT_EXCLUSAO IS NULL
                ) VLU ON VLU.COD_IR = IR.ROWID AND VLU.COD_ITEM = IR.COD_ITEM AND VLU.COD_PROPRIEDADE = IR.COD_PROPRIEDADE
                LEFT JOIN (
		                SELECT IRC.* 
		                FROM IR_COLUNA IRC
		                INNER JOIN COLUNA COL ON COL.ROWID = IRC.COD_COLUNA 
		                WHERE COL.CO_COLUNA = '_ATIVIDADE'
		                AND IRC.DAT_EXCLUSAO IS NULL
                ) ATV ON ATV.COD_IR = IR.ROWID AND ATV.COD_ITEM = IR.COD_ITEM AND ATV.COD_PROPRIEDADE = IR.COD_PROPRIEDADE
                LEFT JOIN (
		                SELECT IRC.* 
		                FROM IR_COLUNA IRC
		                INNER JOIN COLUNA COL ON COL.ROWID = IRC.COD_COLUNA 
		                WHERE COL.CO_COLUNA = 'VIDA_UTIL'
		                AND IRC.DAT_EXCLUSAO IS NULL
                ) VID_UTL ON VID_UTL.COD_IR = IR.ROWID AND VID_UTL.COD_ITEM = IR.COD_ITEM AND VID_UTL.COD_PROPRIEDADE = IR.COD_PROPRIEDADE
                LEFT JOIN (
		                SELECT IRC.* 
		                FROM IR_COLUNA IRC
		                INNER JOIN COLUNA COL ON COL.ROWID = IRC.COD_COLUNA 
		                WHERE COL.CO_COLUNA = 'ANO_FABRICACAO'
		                AND IRC.DAT_EXCLUSAO IS NULL
                ) ANO_FABR ON ANO_FABR.COD_IR = IR.ROWID AND ANO_FABR.COD_ITEM = IR.COD_ITEM AND ANO_FABR.COD_PROPRIEDADE = IR.COD_PROPRIEDADE
                LEFT JOIN (
		                SELECT IRC.* 
		                FROM IR_COLUNA IRC
		                INNER JOIN COLUNA COL ON COL.ROWID = IRC.COD_COLUNA 
		                WHERE COL.CO_COLUNA = 'DATA_ATIVACAO'
		                AND IRC.DAT_EXCLUSAO IS NULL
                ) DAT_ATIV ON DAT_ATIV.COD_IR = IR.ROWID AND DAT_ATIV.COD_ITEM = IR.COD_ITEM AND DAT_ATIV.COD_PROPRIEDADE = IR.COD_PROPRIEDADE

				LEFT JOIN (
		                SELECT IRC.* 
		                FROM IR_COLUNA IRC
		                INNER JOIN COLUNA COL ON COL.ROWID = IRC.COD_COLUNA 
		                WHERE COL.CO_COLUNA = 'DATA_DESATIVACAO'
		                AND IRC.DAT_EXCLUSAO IS NULL
                ) DAT_DESATIV ON DAT_DESATIV.COD_IR = IR.ROWID AND DAT_DESATIV.COD_ITEM = IR.COD_ITEM AND DAT_DESATIV.COD_PROPRIEDADE = IR.COD_PROPRIEDADE
                WHERE IR.COD_PROPRIEDADE = {idTecnico}
                AND IR.DAT_EXCLUSAO IS NULL
                AND (COALESCE(QTD.NUM_VALOR,0) > 0 AND COALESCE(VLU.NUM_VALOR,0) > 0)
                ) AS A
                ORDER BY A.ROWIDATIV, 4
			").ToListAsync();

            // The SQL orders by ROWIDATIV and then by ordinal 4 of the outer SELECT *, which is
            // CD_GRUPO. LINQ OrderBy is a stable sort, so rows sharing an NM_SUBGRUPO keep that
            // SQL order here.
            return new DxDataGridDto<RelatorioIRInventarioRecursosDto>
            {
                data = new List<RelatorioIRInventarioRecursosDto>(listQuery.OrderBy(o => o.NM_SUBGRUPO)),
            };
        }

        /// <summary>
        /// Returns one row per reference date, lot and category holding the summed acquisition
        /// quantity, filtered by the period and the optional lot and category id lists in dto.
        /// </summary>
        public async Task<DxDataGridDto<RelatorioListagemAquisicoesDto>> RelatorioListagemAquisicoes(Guid idPropriedade, PeriodoFilterDto dto)
        {
            // The id placed in @COD_PROPRIEDADE comes from this call, which also receives dto; the
            // rest of the filter reads only the dto fields checked below.
            Guid idTecnico = await SetPropriedadeTecnicoId(idPropriedade, dto);
            // Every value taken from dto enters the SQL only as a SqlParameter. The text added to
            // condition holds parameter names, never the values themselves.
            List<SqlParameter> parameters = new List<SqlParameter> { new SqlParameter("@COD_PROPRIEDADE", idTecnico) };
            string condition = " AND CL.COD_PROPRIEDADE = @COD_PROPRIEDADE ";
            // Each optional clause starts with AND directly, with no leading space. This works
            // because the text before it ends with either a space or a closing parenthesis; a new
            // fragment that ends any other way would need a trailing space.
            if (dto.DAT_INICIAL != null)
            {
                // Both sides are converted to DATE, so the range is compared by whole days.
                condition += "AND CONVERT(DATE, CM.DAT_REFERENCIA) >= CONVERT(DATE, @DAT_INICIAL)";
                // Only the date part is sent, which makes the bounds inclusive days: a reference
                // at any time on DAT_FINAL's day still passes the upper check below.
                parameters.Add(new SqlParameter("@DAT_INICIAL", dto.DAT_INICIAL.Value.Date));
            }

            if (dto.DAT_FINAL != null)
            {
                condition += "AND CONVERT(DATE, CM.DAT_REFERENCIA) <= CONVERT(DATE, @DAT_FINAL)";
                parameters.Add(new SqlParameter("@DAT_FINAL", dto.DAT_FINAL.Value.Date));
            }

            // One numbered parameter is created per id. For example, two ids yield "AND CL.ROWID
            // IN (@COD_CORTE_LOTE0,@COD_CORTE_LOTE1)". A null or empty array adds no clause at
            // all, so the SQL never contains an empty "IN ()".
            if (dto.COD_CORTE_LOTE != null && dto.COD_CORTE_LOTE.Length > 0)
            {
                int count_corte_lote = 0;
                foreach (Guid idCorteLote in dto.COD_CORTE_LOTE)
                {
                    string parameterName = $"@COD_CORTE_LOTE{count_corte_lote}";
                    if (count_corte_lote == 0)
                    {
                        // The first id opens the IN list, and later ids only add a comma and their
                        // parameter name.
                        condition += $"AND CL.ROWID IN ({parameterName}";
                    }
                    else
                    {
                        condition += $",{parameterName}";
                    }

                    parameters.Add(new SqlParameter(parameterName, idCorteLote));
                    count_corte_lote++;
                }

                // The list is closed once after the loop, which is why it sits outside the
                // foreach.
                condition += $")";
            }

            // Builds the same kind of IN list on CA.ROWID, the category rows. The distinct
            // @COD_CORTE_ANIMAL_CATEGORIA prefix keeps these parameter names from clashing with
            // the lot parameters when both filters are given.
            if (dto.COD_CORTE_ANIMAL_CATEGORIA != null && dto.COD_CORTE_ANIMAL_CATEGORIA.Length > 0)
            {
                int count_corte_animal = 0;
                foreach (Guid idCorteLote in dto.COD_CORTE_ANIMAL_CATEGORIA)
                {
                    string parameterName = $"@COD_CORTE_ANIMAL_CATEGORIA{count_corte_animal}";
                    if (count_corte_animal == 0)
                    {
                        condition += $"AND CA.ROWID IN ({parameterName}";
                    }
                    else
                    {
                        condition += $",{parameterName}";
                    }

                    parameters.Add(new SqlParameter(parameterName, idCorteLote));
                    count_corte_animal++;
                }

                condition += $")";
            }

            // The fixed part keeps only movements whose NU_QTD_AQUISICAO is above zero, and skips
            // any movement, lot or category that has DAT_EXCLUSAO set.
            string query = @"SELECT
                    	CM.DAT_REFERENCIA,
                    	CA.NM_CATEGORIA,
                    	SUM(CM.NU_QTD_AQUISICAO)[QTD_ANIMAIS] 
                    FROM
                    	CORTE_ANIMAL_MOVIMENTACAO CM
                    	INNER JOIN CORTE_LOTE CL ON CL.ROWID = CM.COD_CORTE_LOTE
                    	INNER JOIN CORTE_ANIMAL_CATEGORIA CA ON CA.ROWID = CL.COD_CORTE_ANIMAL_CATEGORIA 
                    WHERE
                    	CM.NU_QTD_AQUISICAO IS NOT NULL
                        AND CM.NU_QTD_AQUISICAO > 0
                    	AND CM.DAT_EXCLUSAO IS NULL
                    	AND CL.DAT_EXCLUSAO IS NULL
                    	AND CA.DAT_EXCLUSAO IS NULL";

            // The first fragment of condition begins with a space. That space separates it from
            // the last line of the fixed WHERE, which ends without one.
            query += condition;

            // CL.NM_LOTE is grouped but not selected. Two lots with the same date and category
            // therefore give two rows with identical DAT_REFERENCIA and NM_CATEGORIA, each holding
            // its own lot's sum. For example, lots with 5 and 3 acquisitions give rows 5 and 3,
            // not a single row of 8.
            query += @"
                    GROUP BY
                    	CM.DAT_REFERENCIA,
                    	CL.NM_LOTE,
                    	CA.NM_CATEGORIA;";

            // SqlQueryRaw maps the result columns by name onto the DTO, and the collected
            // parameters are bound in the same call.
            List<RelatorioListagemAquisicoesDto> listQuery = await _repository.Context.Database.SqlQueryRaw<RelatorioListagemAquisicoesDto>(query, parameters.ToArray()).ToListAsync();

            // The query has no ORDER BY, and no sort is applied here, so the row order is whatever
            // the database returns.
            return new DxDataGridDto<RelatorioListagemAquisicoesDto>
            {
                data = listQuery,
            };
        }
    }
}
