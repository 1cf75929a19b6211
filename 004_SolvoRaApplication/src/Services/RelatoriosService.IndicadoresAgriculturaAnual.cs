/*
 * Supplies the data behind the season indicators report in three pieces. The first is a SQL text
 * that totals asset value, average capital, annual depreciation and interest on capital for one
 * property. The second is a call to the INDICADOR_GARDATIX_CT stored procedure that returns
 * indicator rows. The third is a date test for whether a plot is active in a season.
 * DadosRelatorioIndicadores, in the same partial class, wraps the GetQueryGeral text with
 * FormattableStringFactory.Create, reads it through the repository's Context.Database.SqlQuery and
 * spreads the group figures over fields by area and days. It also builds the parameter object for
 * CalcularIndicadoresAgriculturaAnual from its filter and adds each returned value to the column
 * of the matching field. Both database paths go through the shared _repository field, while the
 * date test uses only its two arguments.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Relatorios;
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
        /// Builds the property-wide asset totals (activity value, average capital, annual
        /// depreciation, interest on capital) from IR rows and their per-column values in
        /// IR_COLUMNA. Only rows whose computed exhaustion date is today or later count; the outer
        /// ISNULL turns an empty result into four zeros instead of NULLs.
        /// </summary>
        private static string GetQueryGeral(Guid codPropriedade)
        {
            // The property key is placed straight into the SQL text rather than passed as a
            // parameter, so this string must only ever receive the Guid argument.
            return $@"
				SELECT 
					 isnull(SUM(B.VALOR_ATIVIDADE),0) AS VALOR_ATIVIDADE
					,isnull(SUM(B.CAPITAL_MEDIO),0) AS CAPITAL_MEDIO
					,isnull(SUM(B.DEPRECIACAO_ANUAL),0) AS DEPRECIACAO_ANUAL
					,isnull(SUM(B.JUROS_SOB_CAPITAL),0) AS JUROS_SOB_CAPITAL
				FROM (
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
				WHERE IR.COD_PROPRIEDADE = '{codPropriedade}'
				AND IR.DAT_EXCLUSAO IS NULL
				AND (COALESCE(QTD.NUM_VALOR,0) > 0 AND COALESCE(VLU.NUM_VALOR,0) > 0)
				) AS A
				WHERE CAST(GETDATE() AS DATE) <= CAST(A.DAT_EXAURIR AS DATE)
			
				) AS B
			";
        }


        /// <summary>
        /// Runs the INDICADOR_GARDATIX_CT stored procedure with positional parameters, so the order of
        /// the parameter names in the command text must match what the procedure expects.
        /// </summary>
        public async Task<List<GardatixRelIndicadoresDto>> CalcularIndicadoresAgriculturaAnual(GardatixRelIndicadoresParamDto parametros, Guid propriedade)
        {
            // Building the parameters and running the procedure are both inside this block, and
            // the query is awaited here. Errors raised while the procedure runs asynchronously
            // therefore reach the catch below as well, not only errors thrown before the first
            // await.
            try
            {
                // Every nullable filter is replaced before it is sent, so no parameter value is
                // ever null. A missing crop, plot or plot-crop becomes Guid.Empty, and a missing
                // TIPO_PRODUTO becomes the default of its type. COD_SAFRA arrives already
                // non-nullable, because the caller filled it with COD_ANO_SAFRA ?? Guid.Empty. The
                // value for @TIPO_CULTURA is taken from TIPO_PRODUTO. SqlParameter infers the
                // database type from each value, so the Guid values go as uniqueidentifier. The
                // array is created fresh on every call, which matters because one SqlParameter
                // cannot belong to two commands at once.
                var parameters = new[]
                {
                    new SqlParameter("@COD_PROPRIEDADE", propriedade),
                    new SqlParameter("@COD_SAFRA", parametros.COD_SAFRA),
                    new SqlParameter("@COD_CULTURA", parametros.COD_CULTURA ?? Guid.Empty),
                    new SqlParameter("@COD_TALHAO", parametros.COD_TALHAO ?? Guid.Empty),
                    new SqlParameter("@COD_TALHAO_CULTURA", parametros.COD_TALHAO_CULTURA ?? Guid.Empty),
                    new SqlParameter("@TIPO_CULTURA", parametros.TIPO_PRODUTO.GetValueOrDefault())
                };
                // array holds a reference to the same SqlParameter array, not a copy. The objects
                // passed to the repository are therefore exactly the ones built above.
                var array = parameters;
                // The $ prefix has no interpolation holes here, so the text goes to the server
                // literally and no value is spliced into the SQL. Each value is bound only through
                // the SqlParameter whose name matches a placeholder. A name added or renamed on
                // one side without the other leaves a placeholder unbound, and the command then
                // fails.
                var parametrosSQL = $"INDICADOR_GARDATIX_CT @COD_PROPRIEDADE, @COD_SAFRA, @COD_CULTURA, @COD_TALHAO, @COD_TALHAO_CULTURA, @TIPO_CULTURA";

                // Each returned GardatixRelIndicadoresDto is used by DadosRelatorioIndicadores
                // through four fields. COD_CULTURA picks the crop, ID picks or creates the
                // indicator row, COD_TALHAO picks the field column, and VALOR_TOTAL is added to
                // both that column and the row total. A row whose crop or field is not in the
                // report either adds nothing or creates a row of zeros. Renaming or retyping these
                // DTO members changes where the values land in the report.
                return await _repository.RawSqlQueryAsync<GardatixRelIndicadoresDto>(parametrosSQL, array);
            }
            catch (Exception ex)
            {
                // Any failure, including a SqlException, is rewrapped in a general Exception with
                // the original kept as InnerException, so callers cannot catch the specific type.
                throw new Exception("Ocorreu um erro ao executar os indicadores.", ex);
            }
        }
        /// <summary>
        /// A plot counts as active in the season when it was activated on or before the season's
        /// last day and was not inactivated before its first day. The comparison uses dates only
        /// and includes both ends. A plot with no activation date never counts.
        /// </summary>
        private static bool TalhaoAtivoNaSafra(Talhao talhao, Safra safra)
        {
            // The null check on DatAtivacao comes first, and the && short-circuits before .Value
            // is read, so a plot with no activation date returns false without throwing. Both
            // season bounds are compared by date only, so times on either side are ignored. For
            // example, a plot activated at 23:00 on the season's last day still counts, because
            // its date equals DatFinal's date. A plot inactivated on the season's first day also
            // counts, because that date equals DatInicial's date. One inactivated the day before
            // the season starts does not count, and a null DatInativacao always passes the second
            // test.
            return talhao.DatAtivacao is not null &&
                   talhao.DatAtivacao.Value.Date <= safra.DatFinal.Date &&
                   (talhao.DatInativacao is null || talhao.DatInativacao.Value.Date >= safra.DatInicial.Date);
        }


    }
}
