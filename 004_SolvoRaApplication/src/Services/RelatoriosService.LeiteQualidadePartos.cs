/*
 * Builds five grid reports for one property by running fixed SQL Server queries through
 * _repository.RawSqlQueryAsync: a birth listing, per-animal and bulk-tank milk quality, CMT
 * results, and herd reproductive indicators. Every method follows the same path. It writes the SQL
 * text, binds the property id (and, for the birth listing, two dates) as SqlParameter values,
 * awaits the repository, and wraps the returned rows as the data of a DxDataGridDto. The methods
 * share no state besides the repository field, and none of them filters, sorts or pages the rows
 * again in C#.
 */
using SolvoRa.Application.Dtos.Relatorios;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Propriedade;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Services
{
    internal partial class RelatoriosService : IRelatoriosService
    {
        /// <summary>
        /// Lists undeleted births of the property's animals whose FLG_ANIMAL_MORTO and
        /// FLG_ANIMAL_VENDIDO are 0, ordered by birth date and then name. There is one row per
        /// birth record, so a cow with three births shows three times. FLG_SEXO joins the sexes of
        /// the undeleted calves linked to the birth, with at most one letter each for F, M and N,
        /// in that order. A female and a male calf give "F/M", two females give just "F", and a
        /// birth with no linked calves gives empty text.
        /// </summary>
        public async Task<DxDataGridDto<ListagemPartosDto>> ListagemPartos(FilterPeriodoBaseDto dto)
        {
            // The property id filters the mothers (A.COD_PROPRIEDADE), not the births. Animals
            // that appear in an undeleted SEMEN row are left out. Both the period filter and the
            // ordering use DATA_PARTO, which is the birth's own DAT_PARTO or, when that is null,
            // the animal's DAT_ULTIMO_PARTO.
            var idPropriedade = dto.COD_PROPRIEDADE;

            // A missing start date becomes 1900-01-01, so the range is open at the bottom.
            if (dto.DAT_INICIAL == null)
            {
                // The default is written back into dto, so after both checks GetValueOrDefault
                // below never falls back to DateTime's default value. 1900-01-01 also lies inside
                // SQL Server's datetime range.
                dto.DAT_INICIAL = new DateTime(1900, 1, 1);
            }

            // A missing end date becomes the latest representable date, so the range is open at the top.
            if (dto.DAT_FINAL == null)
            {
                // After .Date this becomes the last representable day at midnight, which still
                // fits SQL Server's datetime range.
                dto.DAT_FINAL = DateTime.MaxValue;
            }

            // The category comes from an inner join, so an animal whose category row is missing or
            // deleted never appears in this list.
            var sql = @"SELECT
	                     A.DSC_IDENTIFICACAO
	                    ,A.COD_ANIMAL
	                    ,A.NM_ANIMAL
	                    ,A.CATEGORIA_ANIMAL
	                    ,A.DATA_PARTO
	                    ,CASE WHEN LEN(CONCAT(A.SEXO_CRIA_F, A.SEXO_CRIA_M, A.SEXO_CRIA_N)) = 2 THEN CONCAT(SUBSTRING(CONCAT(A.SEXO_CRIA_F, A.SEXO_CRIA_M, A.SEXO_CRIA_N), 1, 1),'/',SUBSTRING(CONCAT(A.SEXO_CRIA_F, A.SEXO_CRIA_M, A.SEXO_CRIA_N), 2, 1))
		                      WHEN LEN(CONCAT(A.SEXO_CRIA_F, A.SEXO_CRIA_M, A.SEXO_CRIA_N)) = 3 THEN CONCAT(SUBSTRING(CONCAT(A.SEXO_CRIA_F, A.SEXO_CRIA_M, A.SEXO_CRIA_N), 1, 1),'/',SUBSTRING(CONCAT(A.SEXO_CRIA_F, A.SEXO_CRIA_M, A.SEXO_CRIA_N), 2, 1),'/',SUBSTRING(CONCAT(A.SEXO_CRIA_F, A.SEXO_CRIA_M, A.SEXO_CRIA_N), 3, 1))
	                     ELSE CONCAT(A.SEXO_CRIA_F, A.SEXO_CRIA_M, A.SEXO_CRIA_N) END AS FLG_SEXO
                    FROM(
                    SELECT 		
                        A.COD_ANIMAL, 
                        A.DSC_IDENTIFICACAO,
                        A.NM_ANIMAL, 
                        CAT.DSC_NOME AS CATEGORIA_ANIMAL, 
                        CASE WHEN P.DAT_PARTO IS NULL THEN A.DAT_ULTIMO_PARTO ELSE P.DAT_PARTO END AS DATA_PARTO,
                        (SELECT top 1 FLG_SEXO FROM ANIMAL WHERE FLG_SEXO = 'F' AND DAT_EXCLUSAO IS NULL AND COD_PARTO = P.ROWID) AS SEXO_CRIA_F,
                        (SELECT top 1 FLG_SEXO FROM ANIMAL WHERE FLG_SEXO = 'M' AND DAT_EXCLUSAO IS NULL AND COD_PARTO = P.ROWID) AS SEXO_CRIA_M,
	                    (SELECT top 1 FLG_SEXO FROM ANIMAL WHERE FLG_SEXO = 'N' AND DAT_EXCLUSAO IS NULL AND COD_PARTO = P.ROWID) AS SEXO_CRIA_N
                    FROM ANIMAL A
                    JOIN CATEGORIA_ANIMAL	CAT ON CAT.ROWID		= A.COD_CATEGORIA_ANIMAL
                    JOIN COBERTURA			COB ON COB.COD_FEMEA	= A.ROWID   -- TFS 4983
                    JOIN PARTO				P   ON COB.ROWID		= P.ROWID   -- TFS 4983
                    WHERE (A.COD_PROPRIEDADE = @ROWID_PROPRIEDADE)
                    AND A.FLG_ANIMAL_MORTO = 0 AND A.FLG_ANIMAL_VENDIDO = 0
                    AND (A.DAT_ULTIMO_PARTO IS NOT NULL OR P.DAT_PARTO IS NOT NULL)
                    AND A.ROWID NOT IN (SELECT COD_ANIMAL FROM SEMEN WHERE DAT_EXCLUSAO IS NULL)
                    AND A.DAT_EXCLUSAO IS NULL
                    AND CAT.DAT_EXCLUSAO IS NULL
                    AND COB.DAT_EXCLUSAO IS NULL
                    AND P.DAT_EXCLUSAO IS NULL  
                    )AS A
                    WHERE A.DATA_PARTO >= @DATA_INICIAL AND A.DATA_PARTO <= @DATA_FINAL
                    ORDER BY A.DATA_PARTO asc,A.NM_ANIMAL";

            // .Date drops the time part, so both bounds are passed as midnight.
            SqlParameter[] parameters = [
                 new SqlParameter("@ROWID_PROPRIEDADE", idPropriedade),
                 new SqlParameter("@DATA_INICIAL", dto.DAT_INICIAL.GetValueOrDefault().Date),
                 new SqlParameter("@DATA_FINAL",  dto.DAT_FINAL.GetValueOrDefault().Date)
            ];

            // The query result goes straight into the grid's data, with no further filtering or
            // paging here.
            var dados = await _repository.RawSqlQueryAsync<ListagemPartosDto>(sql, parameters);

            // Only data is set; any other members of the grid DTO keep their defaults.
            var x = new DxDataGridDto<ListagemPartosDto>()
            {
                data = dados
            };

            return x;
        }

        /// <summary>
        /// Returns one row per animal that has at least one undeleted analysis at the property,
        /// carrying the values of that latest analysis. When two samples share the newest date, the
        /// TOP 1 subquery has no tiebreaker and may pick either. A NULL FLG_ANIMAL_MORTO,
        /// FLG_ANIMAL_VENDIDO or FLG_ANIMAL_ABATE passes the filter as long as the sample row has a
        /// ROWID. Rows come with the oldest latest sample first. GRAFICO_EVOLUCAO is always the
        /// fixed text 'INDEFINIDO'.
        /// </summary>
        public async Task<DxDataGridDto<RelatorioQualidadeLeiteDto>> RelatorioQualidadeLeite(Guid idPropriedade)
        {
            // Only each animal's most recent undeleted sample is kept, and the grouping includes the
            // animal id, so each animal yields one row and animals sharing a name stay apart.
            var sql = @"SELECT 
	                    /*Campos Solicitados*/
	                    A.NM_ANIMAL,
	                    MAX(AL.DAT_AMOSTRA) DATA_ULTIMA_COLETA,
	                    AL.VLR_CCS,
	                    AL.VLR_CBT,
	                    AL.VLR_GORDURA,
	                    AL.VLR_PROTEINA,
	                    'INDEFINIDO' AS GRAFICO_EVOLUCAO	
	                    /*Fim Campos Solicitados*/
                    FROM ANALISE_LEITE AL
                    JOIN ANIMAL A ON A.ROWID = AL.COD_ANIMAL
                    WHERE AL.COD_PROPRIEDADE = @ROWID_PROPRIEDADE
                        AND A.DAT_EXCLUSAO IS NULL
                        AND AL.DAT_EXCLUSAO IS NULL
                        AND (A.FLG_ANIMAL_MORTO = 0 OR (A.FLG_ANIMAL_MORTO IS NULL AND AL.ROWID IS NOT NULL))
                        AND (A.FLG_ANIMAL_VENDIDO = 0 OR (A.FLG_ANIMAL_VENDIDO IS NULL AND AL.ROWID IS NOT NULL))
                        AND (A.FLG_ANIMAL_ABATE = 0 OR (A.FLG_ANIMAL_ABATE IS NULL AND AL.ROWID IS NOT NULL))
                        AND AL.ROWID = (SELECT TOP 1 AL2.ROWID FROM ANALISE_LEITE AL2 WHERE AL2.COD_ANIMAL = AL.COD_ANIMAL AND AL2.COD_PROPRIEDADE = @ROWID_PROPRIEDADE AND AL2.DAT_EXCLUSAO IS NULL ORDER BY AL2.DAT_AMOSTRA DESC)
                    GROUP BY A.ROWID, A.NM_ANIMAL, AL.VLR_CCS, AL.VLR_CBT, AL.VLR_GORDURA, AL.VLR_PROTEINA
                    ORDER BY DATA_ULTIMA_COLETA";

            // This one parameter is used twice in the SQL, in the outer WHERE and in the
            // latest-sample subquery, so both restrict to the same property.
            SqlParameter[] parameters = [
                 new SqlParameter("@ROWID_PROPRIEDADE", idPropriedade)
            ];

            // ANALISE_LEITE drives the join, so an animal with no analysis at this property gets
            // no row at all.
            var dados = await _repository.RawSqlQueryAsync<RelatorioQualidadeLeiteDto>(sql, parameters);

            var x = new DxDataGridDto<RelatorioQualidadeLeiteDto>()
            {
                data = dados
            };

            return x;
        }

        /// <summary>
        /// Returns the property's bulk-tank results, oldest first, with one row per distinct set of
        /// VLR_CCS, VLR_CBT, VLR_GORDURA and VLR_PROTEINA. For example, two samples a month apart
        /// with equal values give one row with the later date, while a third sample with a
        /// different VLR_CCS gets its own row. GROUP BY treats NULLs as equal, so NULL values group
        /// together.
        /// </summary>
        public async Task<DxDataGridDto<RelatorioQualidadeLeiteTanqueDto>> RelatorioQualidadeLeiteTanque(Guid idPropriedade)
        {
            // Bulk tank samples are the analyses with no animal linked (COD_ANIMAL IS NULL).
            // Identical value sets are merged under their latest sample date.
            var sql = @"SELECT 
	                    /*Campos Solicitados*/
	                    MAX(AL.DAT_AMOSTRA) DATA_ULTIMA_COLETA,
	                    AL.VLR_CCS,
	                    AL.VLR_CBT,
	                    AL.VLR_GORDURA,
	                    AL.VLR_PROTEINA
	                    /*Fim Campos Solicitados*/
                    FROM ANALISE_LEITE AL
                    WHERE AL.COD_PROPRIEDADE = @ROWID_PROPRIEDADE
                    AND AL.DAT_EXCLUSAO IS NULL
                    AND AL.COD_ANIMAL IS NULL
                    GROUP BY AL.VLR_CCS, AL.VLR_CBT, AL.VLR_GORDURA, AL.VLR_PROTEINA
                    ORDER BY DATA_ULTIMA_COLETA";

            // Only the property id is bound. There is no date filter, so the whole tank history is
            // returned.
            SqlParameter[] parameters = [
                 new SqlParameter("@ROWID_PROPRIEDADE", idPropriedade)
            ];

            var dados = await _repository.RawSqlQueryAsync<RelatorioQualidadeLeiteTanqueDto>(sql, parameters);

            var x = new DxDataGridDto<RelatorioQualidadeLeiteTanqueDto>()
            {
                data = dados
            };

            return x;
        }

        /// <summary>
        /// Returns one row per undeleted milk analysis that is linked to an animal at the property,
        /// ordered by animal name. CMT is left-joined, so an analysis without a CMT row still
        /// appears with null AE, AD, PE and PD, and an analysis with several CMT rows appears once
        /// per CMT row. The category join is inner, so an animal without a category is dropped. The
        /// flag tests use &lt;&gt; 1, so an animal whose death, slaughter, sale or stillborn flag
        /// is NULL is also left out. LOTE is NULL when the animal has no production lot.
        /// </summary>
        public async Task<DxDataGridDto<RelatorioCMTDto>> RelatorioCMT(Guid idPropriedade)
        {
            // DEL is the number of days from the female's latest undeleted birth to today. It
            // falls back to DAT_ULTIMO_PARTO when she has no birth, and ABS keeps it non-negative.
            // For example, a birth 40 days ago gives 40.
            var sql = @"SELECT 
	                     A.DSC_IDENTIFICACAO
	                    ,A.NM_ANIMAL 
	                    ,AL.DAT_AMOSTRA
	                    ,C.DSC_NOME CATEGORIA_ANIMAL
	                    ,ABS((SELECT
		                    DATEDIFF(DAY,
			                    (SELECT CASE WHEN MAX(P1.DAT_PARTO) IS NULL THEN A.DAT_ULTIMO_PARTO ELSE MAX(P1.DAT_PARTO) END
			                    FROM ANIMAL A1 
			                    LEFT JOIN COBERTURA C1 ON C1.COD_FEMEA = A1.ROWID
			                    LEFT JOIN PARTO P1 ON C1.ROWID = P1.ROWID
			                    WHERE AL.COD_ANIMAL = A.ROWID
                                    AND A1.ROWID = AL.COD_ANIMAL
                                    AND C1.DAT_EXCLUSAO IS NULL
                                    AND P1.DAT_EXCLUSAO IS NULL),
			                    GETDATE())
	                    )) AS DEL
	                    ,CMT.AE
	                    ,CMT.AD
	                    ,CMT.PE
	                    ,CMT.PD
	                    ,'' AS OBESERVACAO
	                    ,(SELECT NM_LOTE_PRODUCAO FROM LOTE_PRODUCAO L WHERE L.ROWID = A.COD_LOTE_PRODUCAO) AS LOTE
	                    ,'INDEFINIDO' AS RECOMENDACAO
                    FROM ANALISE_LEITE AL
                    LEFT OUTER JOIN  ANIMAL A ON A.ROWID = AL.COD_ANIMAL
                    LEFT OUTER JOIN CMT ON CMT.COD_ANALISE_LEITE = AL.ROWID
                    INNER JOIN CATEGORIA_ANIMAL C ON C.ROWID = A.COD_CATEGORIA_ANIMAL
                    WHERE AL.COD_PROPRIEDADE = @ROWID_PROPRIEDADE
                    AND AL.DAT_EXCLUSAO IS NULL
                    AND AL.COD_ANIMAL IS NOT NULL
                    AND A.DAT_EXCLUSAO IS NULL
                    AND A.FLG_ANIMAL_MORTO <> 1
                    AND A.FLG_ANIMAL_ABATE <> 1
                    AND A.FLG_ANIMAL_VENDIDO <> 1
                    AND A.FLG_NATIMORTO <> 1
                    ORDER BY A.NM_ANIMAL";

            // DEL is computed against GETDATE when the query runs, so unchanged data shows a
            // larger DEL each day the report is run.
            SqlParameter[] parameters = [
                 new SqlParameter("@ROWID_PROPRIEDADE", idPropriedade)
            ];

            var dados = await _repository.RawSqlQueryAsync<RelatorioCMTDto>(sql, parameters);

            var x = new DxDataGridDto<RelatorioCMTDto>()
            {
                data = dados
            };

            return x;
        }

        /// <summary>
        /// IND_1 and IND_2 are lactating females as a percentage of TOTAL_REBANHO and of
        /// TOTAL_MATRIZES. IND_4 counts females with a breeding in one fixed situation as a
        /// percentage of TOTAL_MATRIZES. IND_6 is births over all breedings of the property's
        /// females, times 100. For example, 30 lactating females in a herd of 120 give IND_1 = 25.
        /// A zero denominator is replaced by 1, so the result becomes the count times 100 rather
        /// than a division error. TOTAL_MATRIZES uses DATEDIFF(MONTH), which counts month
        /// boundaries crossed, not full months.
        /// </summary>
        public async Task<DxDataGridDto<IndicadoresReprodutivoRebanhoDto>> IndicadoresReprodutivoRebanho(Guid idPropriedade)
        {
            // The query returns one row for the property, or no rows if the id matches no
            // PROPRIEDADE.
            var sql = @"SELECT 
					        /*Campos Solicitados*/
					        CAST(X.VACAS_LACATACAO AS decimal) /  CASE WHEN X.TOTAL_REBANHO = 0 THEN 1 ELSE CAST(X.TOTAL_REBANHO  AS decimal) END	* 100.0 IND_1,
					        CAST(X.VACAS_LACATACAO AS decimal) / CASE WHEN X.TOTAL_MATRIZES = 0 THEN 1 ELSE CAST(X.TOTAL_MATRIZES AS decimal) END	* 100.0 IND_2,
					        CAST(X.MED_INT_PARTOS AS decimal) IND_3,
					        CAST(X.VACAS_PRENHEZ AS decimal)   / CASE WHEN X.TOTAL_MATRIZES = 0 THEN 1 ELSE CAST(X.TOTAL_MATRIZES AS decimal) END	* 100.0 IND_4,
					        CAST(x.MED_PERIOD_SRV AS decimal) IND_5,
					        CAST(X.TAXA_CONCEPCAO AS decimal) AS IND_6
					        /*Fim Campos Solicitados*/
				        FROM(
					        SELECT 
						        /*Campos Solicitados*/
							        (SELECT COUNT(A.ROWID) 
							        FROM ANIMAL A 
							        JOIN CATEGORIA_ANIMAL C ON C.ROWID = A.COD_CATEGORIA_ANIMAL
							        WHERE A.FLG_SEXO = 'F'
										AND A.COD_PROPRIEDADE = PROP.ROWID
							        AND C.ROWID = 'DE1E6254-A23C-4890-BED9-CF4C3FDC613D' /*Vacas lactantes*/
							        AND A.FLG_ANIMAL_MORTO = 0 AND A.FLG_ANIMAL_ABATE = 0 AND A.FLG_ANIMAL_VENDIDO = 0 AND A.FLG_NATIMORTO = 0 AND A.DAT_EXCLUSAO IS NULL) VACAS_LACATACAO,
		
							        (
										SELECT COUNT(A.ROWID) 
										FROM ANIMAL A 
										WHERE A.COD_PROPRIEDADE = PROP.ROWID 
										AND A.COD_TIPO_USO <> '29EFF3CD-88EE-430E-9AAE-21264D1449CC'
										AND A.ROWID NOT IN (SELECT COD_ANIMAL FROM SEMEN S WHERE S.DAT_EXCLUSAO IS NULL)
										AND A.FLG_ANIMAL_MORTO = 0 
										AND A.FLG_ANIMAL_ABATE = 0 
										AND A.FLG_ANIMAL_VENDIDO = 0 
										AND A.FLG_NATIMORTO = 0 
										AND A.DAT_EXCLUSAO IS NULL
									) TOTAL_REBANHO,

							        (SELECT COUNT(A.ROWID) 
							        FROM ANIMAL A 
							        WHERE A.FLG_SEXO = 'F'
										AND A.COD_PROPRIEDADE = PROP.ROWID
							        AND DATEDIFF(MONTH, A.DAT_NASCIMENTO, SYSDATETIME()) > 15	/*Acima de 15 Meses, logo, > 15*/
							        AND A.FLG_ANIMAL_MORTO = 0 AND A.FLG_ANIMAL_ABATE = 0 AND A.FLG_ANIMAL_VENDIDO = 0 AND A.FLG_NATIMORTO = 0 AND A.DAT_EXCLUSAO IS NULL) TOTAL_MATRIZES,

/*TAXA DE CONCEPÇÃO:
TFS 816
Percentual de prenhez por propriedade / quantidade total de cobertura
*/
							        (SELECT COUNT(A.ROWID) 
							        FROM ANIMAL A 
							        WHERE A.FLG_SEXO = 'F'
										AND A.COD_PROPRIEDADE = PROP.ROWID
							        AND A.ROWID IN (SELECT X.COD_FEMEA FROM COBERTURA X WHERE X.DAT_EXCLUSAO IS NULL AND X.COD_SITUACAO_COBERTURA = '725D68A2-FC28-49DC-9E74-E234C34E97B1') /*Prenhe*/
							        AND A.FLG_ANIMAL_MORTO = 0 AND A.FLG_ANIMAL_ABATE = 0 AND A.FLG_ANIMAL_VENDIDO = 0 AND A.FLG_NATIMORTO = 0 AND A.DAT_EXCLUSAO IS NULL) VACAS_PRENHEZ,

									(SELECT ((	SELECT CAST(COUNT(P.ROWID) AS decimal) 
												FROM PARTO P 
												JOIN COBERTURA C ON P.ROWID = C.ROWID
												WHERE C.DAT_EXCLUSAO IS NULL AND P.DAT_EXCLUSAO IS NULL AND C.COD_FEMEA IN (SELECT ROWID FROM ANIMAL WHERE COD_PROPRIEDADE = PROP.ROWID))
											/ CASE WHEN CAST((SELECT COUNT(ROWID) FROM COBERTURA WHERE DAT_EXCLUSAO IS NULL AND COD_FEMEA IN (SELECT ROWID FROM ANIMAL WHERE COD_PROPRIEDADE = PROP.ROWID)) as decimal) > 0
												   THEN CAST((SELECT COUNT(ROWID) FROM COBERTURA WHERE DAT_EXCLUSAO IS NULL AND COD_FEMEA IN (SELECT ROWID FROM ANIMAL WHERE COD_PROPRIEDADE = PROP.ROWID)) as decimal)
												   ELSE 1 END
											) * 100) TAXA_CONCEPCAO,

/*CALCULANDO MÉDIA DO INTERVALO ENTRE PARTOS:
TFS 816
1) Selecionar ultimo e penúltimo lançamentos de partos no sistema de cada fêmea
2) Calcular os dias entre estas datas
3) Fazer uma média geral de todos os lançamentos
*/
									(SELECT AVG(XX.DIAS) FROM (
															SELECT  DISTINCT C1.COD_FEMEA,
															DATEDIFF(DAY,
																	(SELECT TOP 1 X.DAT_PARTO	/*Selecionando a data de penúltimo Parto*/
																	FROM (
																		SELECT TOP 2 P.DAT_PARTO
																		FROM COBERTURA C 
																		JOIN PARTO P ON P.ROWID = C.ROWID
																		JOIN ANIMAL A ON A.ROWID = C.COD_FEMEA
																		WHERE C.DAT_EXCLUSAO IS NULL AND P.DAT_EXCLUSAO IS NULL
																		AND C.COD_FEMEA = C1.COD_FEMEA AND A.COD_PROPRIEDADE = PROP.ROWID
																		ORDER BY P.DAT_PARTO DESC
																		) X ORDER BY X.DAT_PARTO ASC)
																,
																(SELECT TOP 1 P.DAT_PARTO	/*Selecionando a data de último Parto*/
																	FROM COBERTURA C 
																	JOIN PARTO P ON P.ROWID = C.ROWID
																	JOIN ANIMAL A ON A.ROWID = C.COD_FEMEA
																	WHERE C.DAT_EXCLUSAO IS NULL AND P.DAT_EXCLUSAO IS NULL
																	AND C.COD_FEMEA = C1.COD_FEMEA AND A.COD_PROPRIEDADE = PROP.ROWID
																	ORDER BY P.DAT_PARTO DESC)
																) DIAS
															FROM COBERTURA C1
															JOIN PARTO P1 ON P1.ROWID = C1.ROWID
														) XX
														WHERE XX.DIAS > 0) MED_INT_PARTOS,


/*PERÍODO DE SERVIÇO MÉDIO:
TFS 816
1) Selecionar a última cobertura de cada fêmea e a data de parto anterior à esta cobertura
2) Calcular a diferença em dias entre estas 2 datas
3) fazer uma média de todos os casos
*/
									(SELECT AVG(XX.DIAS) FROM (
											SELECT  DISTINCT C1.COD_FEMEA,
											DATEDIFF(DAY,
													(SELECT TOP 1 X.DAT_COBERTURA /*Selecionando a data de última Cobertura*/
													FROM (
														SELECT TOP 2 c.DAT_COBERTURA
														FROM COBERTURA C 
														JOIN PARTO P ON P.ROWID = C.ROWID
														JOIN ANIMAL A ON A.ROWID = C.COD_FEMEA
														WHERE C.DAT_EXCLUSAO IS NULL AND P.DAT_EXCLUSAO IS NULL
														AND C.COD_FEMEA = C1.COD_FEMEA AND A.COD_PROPRIEDADE = PROP.ROWID
														ORDER BY c.DAT_COBERTURA DESC
														) X ORDER BY X.DAT_COBERTURA DESC)
													,
													(SELECT TOP 1 P.DAT_PARTO /*Selecionando a data de último Parto*/
													FROM COBERTURA C 
													JOIN PARTO P ON P.ROWID = C.ROWID
													JOIN ANIMAL A ON A.ROWID = C.COD_FEMEA
													WHERE C.DAT_EXCLUSAO IS NULL AND P.DAT_EXCLUSAO IS NULL
													AND C.COD_FEMEA = C1.COD_FEMEA AND A.COD_PROPRIEDADE = PROP.ROWID
													ORDER BY P.DAT_PARTO DESC)
												) DIAS
											FROM COBERTURA C1
											JOIN PARTO P1 ON P1.ROWID = C1.ROWID
										) XX
										WHERE XX.DIAS > 0								
										) MED_PERIOD_SRV
					        FROM PROPRIEDADE PROP
					        WHERE PROP.ROWID = @ROWID_PROPRIEDADE
				        ) X";

            // IND_3 averages, per female, the days between her two latest births. A female with
            // only one birth gets 0 days, because the second-latest lookup then returns that same
            // birth, and DIAS > 0 drops her. IND_5 averages the days from each female's latest
            // birth-linked breeding to her latest birth, and it also keeps only positive values.
            // The outer COBERTURA scan is not limited to the property, but the property-limited
            // subqueries return NULL for other females, so those rows fail DIAS > 0.
            SqlParameter[] parameters = [
                 new SqlParameter("@ROWID_PROPRIEDADE", idPropriedade)
            ];

            // AVG over integer DATEDIFF values truncates, so 365 and 400 days average to 382. The
            // plain decimal casts on IND_3, IND_5 and IND_6 have scale 0 and round to whole
            // numbers, so a conception rate of 2/3 shows as 67. IND_1, IND_2 and IND_4 are not
            // cast again and keep their fraction digits.
            var dados = await _repository.RawSqlQueryAsync<IndicadoresReprodutivoRebanhoDto>(sql, parameters);

            // A property with no animals still yields one row, with zero shares and NULL for IND_3
            // and IND_5, because AVG over no rows gives NULL.
            var x = new DxDataGridDto<IndicadoresReprodutivoRebanhoDto>()
            {
                data = dados
            };

            return x;
        }
    }
}
