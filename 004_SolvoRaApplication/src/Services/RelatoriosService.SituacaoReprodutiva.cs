/*
 * Builds three livestock reports for one property. Each one runs a fixed SQL text through
 * _repository.RawSqlQueryAsync, binds the property id as @ROWID_PROPRIEDADE, and wraps the
 * returned list in a DxDataGridDto with only data set. The methods share no state and can be
 * called in any order. The movement report lists animals flagged dead, sold or slaughtered. The
 * heifer report lists live, unsold females over 12 months with no active calving as mother, and
 * the reproductive report lists live females over 15 months with one fixed use type. All three
 * leave out animals present in SEMEN, but only the heifer report ignores deleted SEMEN rows.
 */
using System.Transactions;
using SolvoRa.Application.Dtos.Relatorios;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Application.Dtos.AgriculturaAnual;
using Mapster;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Data.SqlClient;
using System.Web;
using System.Net.Mail;
using System.Net.Mime;
using System.Data.Common;
using System;

namespace SolvoRa.Application.Services;
internal partial class RelatoriosService : IRelatoriosService
{
    /// <summary>
    /// Returns the movement report for one property. The property ID is sent as a SQL parameter,
    /// never spliced into the text.
    /// </summary>
    public async Task<DxDataGridDto<RelatorioMovimentacaoDto>> RelatorioMovimentacao(Guid idPropriedade)
    {
        // Lists animals flagged dead, sold or slaughtered, one row per active movement. An animal
        // with two movements appears twice. Animals referenced by SEMEN are left out.
        var list = await _repository.RawSqlQueryAsync<RelatorioMovimentacaoDto>(
            @"SELECT 
                            A.DSC_IDENTIFICACAO,
	                        A.NM_ANIMAL,
	                        CAT.DSC_NOME AS CATEGORIA_ANIMAL,
                            MOV.DSC_MOTIVO_MOVIMENTACAO,
	                        T_MOV.NM_TIPO_MOVIMENTACAO,
	                        MOV.DAT_MOVIMENTACAO,
	                        stuff(
				            (
				            select cast(', ' as varchar(max)) + MOT.DSC_MOTIVO
							FROM MOVIMENTACAO_ANIMAL_MOTIVO mov1
							JOIN MOTIVO_MOVIMENTACAO MOT on mov1.COD_MOTIVO_MOVIMENTACAO = MOT.ROWID
							WHERE mov1.COD_MOVIMENTACAO_ANIMAL = MOV.ROWID
                                AND mov1.DAT_EXCLUSAO IS NULL
                                AND MOT.DAT_EXCLUSAO IS NULL
							for xml path('')
				            ), 1, 1, '') AS DSC_MOTIVO
                    FROM ANIMAL A
                        JOIN CATEGORIA_ANIMAL CAT ON CAT.ROWID = A.COD_CATEGORIA_ANIMAL
                        JOIN MOVIMENTACAO_ANIMAL MOV ON MOV.COD_ANIMAL = A.ROWID
                        JOIN TIPO_MOVIMENTACAO T_MOV ON T_MOV.ROWID = MOV.COD_TIPO_MOVIMENTACAO                        
                    WHERE A.COD_PROPRIEDADE = @ROWID_PROPRIEDADE
                        AND A.DAT_EXCLUSAO IS NULL
                        AND MOV.DAT_EXCLUSAO IS NULL
                        AND T_MOV.DAT_EXCLUSAO IS NULL
                        AND CAT.DAT_EXCLUSAO IS NULL
                        AND (A.FLG_ANIMAL_MORTO = 1
                            OR A.FLG_ANIMAL_VENDIDO = 1
                            OR A.FLG_ANIMAL_ABATE = 1
                            )
                        AND A.ROWID NOT IN (SELECT COD_ANIMAL FROM SEMEN)
                   ORDER BY A.NM_ANIMAL",
        [new SqlParameter("@ROWID_PROPRIEDADE", idPropriedade)]);

        // The grid only receives data, so row counts and summaries are left at their defaults.
        return new DxDataGridDto<RelatorioMovimentacaoDto>{   
            data = list
        };
    }

    /// <summary>
    /// Returns the breeding status of heifers on the property.
    /// </summary>
    public async Task<DxDataGridDto<RelatorioRepodutivoNovilhasDto>> RelatorioRepodutivoNovilhas(Guid idPropriedade)
    {
        // Heifers are females older than 12 months that are alive, unsold and not slaughtered.
        // They must also have no active PARTO as mother and no active SEMEN row.
        // PRENHE_VAZIA_COBERTA takes the newest cover's situation and maps the two IDs to the
        // SITUACAO_COBERTURA name or 'Coberta'. Any other situation, or no cover at all, falls
        // back to 'Vazia' through ISNULL. IDADE_PRIMEIRA_COBERTURA counts month boundaries from
        // birth to the first cover, as text such as '14 mes(es)'. It is NULL when there is no
        // cover. PREVISAO_PARTO adds 9 months to the latest cover date, so a cover in March gives
        // December. Rows sort by status text first, then by name.
        var list = await _repository.RawSqlQueryAsync<RelatorioRepodutivoNovilhasDto>(
             @"SELECT 
                            A.DSC_IDENTIFICACAO,
	                        /*Campos Solicitados*/
	                        A.COD_ANIMAL,
	                        A.NM_ANIMAL,
	                        CAT.DSC_NOME AS CATEGORIA_ANIMAL,

	                        ISNULL(
		                        (SELECT TOP 1 CASE SC.ROWID WHEN '725D68A2-FC28-49DC-9E74-E234C34E97B1' THEN SC.DSC_NOME   -- Situação de Prenhe
					                                        WHEN 'EBD01D35-7A4C-491B-9E9C-0BF3644D3CDB' THEN 'Coberta' END -- Situação de Coberta
		                        FROM COBERTURA C 
		                        JOIN SITUACAO_COBERTURA SC ON SC.ROWID = C.COD_SITUACAO_COBERTURA 
		                        WHERE COD_FEMEA = A.ROWID 
			                        AND C.DAT_EXCLUSAO IS NULL 
			                        AND A.ROWID NOT IN (SELECT COD_MAE FROM PARTO WHERE DAT_EXCLUSAO IS NULL -- GROUP BY COD_MAE HAVING COUNT(ROWID) > 1
			                        )
		                        ORDER BY DAT_COBERTURA DESC), 
	                        'Vazia') AS PRENHE_VAZIA_COBERTA,

	                        (SELECT MAX(DAT_COBERTURA) FROM COBERTURA WHERE COD_FEMEA = A.ROWID AND DAT_EXCLUSAO IS NULL) AS ULTIMA_COBERTURA,
	                        CONVERT(VARCHAR,DATEDIFF(MONTH, A.DAT_NASCIMENTO, (SELECT MIN(DAT_COBERTURA) FROM COBERTURA WHERE COD_FEMEA = A.ROWID AND DAT_EXCLUSAO IS NULL))) + ' mes(es)' AS IDADE_PRIMEIRA_COBERTURA,
	                        DATEADD(MONTH,9,(SELECT MAX(DAT_COBERTURA) FROM COBERTURA WHERE COD_FEMEA = A.ROWID AND DAT_EXCLUSAO IS NULL)) AS PREVISAO_PARTO
	                        /*Fim Campos Solicitados*/

                        FROM ANIMAL A
                        JOIN CATEGORIA_ANIMAL CAT ON CAT.ROWID = A.COD_CATEGORIA_ANIMAL
                        WHERE (A.COD_PROPRIEDADE = @ROWID_PROPRIEDADE)
	                        AND DATEDIFF(MONTH, A.DAT_NASCIMENTO, SYSDATETIME()) > 12 -- Alterado a definição devido audio enviado por Marta em 10/08/2018, confirmado por telefone com Marta. Ficar igual as categorias
	                        AND A.FLG_SEXO = 'F'
	                        AND CAT.DAT_EXCLUSAO IS NULL
                            AND A.DAT_EXCLUSAO IS NULL
                            AND A.FLG_ANIMAL_MORTO = 0
                            AND A.FLG_ANIMAL_ABATE = 0
                            AND A.FLG_ANIMAL_VENDIDO = 0
                            AND A.FLG_NATIMORTO = 0
                            --AND A.DAT_VENDA IS NULL
                            AND A.ROWID NOT IN (SELECT COD_ANIMAL FROM SEMEN WHERE DAT_EXCLUSAO IS NULL)
	                        AND A.ROWID NOT IN (SELECT P.COD_MAE FROM PARTO P WHERE P.DAT_EXCLUSAO IS NULL -- GROUP BY P.COD_MAE HAVING COUNT(P.ROWID) > 1
	                        )
                        ORDER BY PRENHE_VAZIA_COBERTA, A.NM_ANIMAL",
        [new SqlParameter("@ROWID_PROPRIEDADE", idPropriedade)]);

        // Nothing is filtered or reordered in C#, so the grid gets exactly the rows and order that
        // the SQL produced.
        return new DxDataGridDto<RelatorioRepodutivoNovilhasDto>{   
            data = list
        };
    }
    /// <summary>
    /// Returns the reproductive situation of breeding cows on the property.
    /// </summary>
    public async Task<DxDataGridDto<SituacaoReprodutivaDto>> SituacaoReprodutiva(Guid idPropriedade)
    {
        // With no active cover the status is 'Vazia'; otherwise the newest cover decides. It is
        // 'Vazia' for the two ids listed first in that CASE, or for the name-mapped id when a
        // PARTO row shares the cover's ROWID. It is the name or 'Coberta' as in the heifer report,
        // and NULL for any other situation. PREVISAO_PARTO is 285 days after the newest such cover
        // with no calving, so 1 January gives 13 October. COEFICIENTE is active calvings times 100
        // over active covers, using integer division: 2 of 3 gives '66%', and no covers gives
        // '0%'.
        var result = await _repository.RawSqlQueryAsync<SituacaoReprodutivaDto>(
            @"SELECT 
	                     A.DSC_IDENTIFICACAO
	                    ,A.COD_ANIMAL
	                    ,A.NM_ANIMAL
	                    ,CA.DSC_NOME AS CATEGORIA_ANIMAL
	                    ,CASE WHEN A.ROWID NOT IN (SELECT COD_FEMEA FROM COBERTURA WHERE DAT_EXCLUSAO IS NULL) THEN 'Vazia' ELSE (SELECT TOP 1
		                    CASE WHEN C.ROWID IN (SELECT ROWID FROM PARTO WHERE COD_MAE = C.COD_FEMEA AND S.ROWID = '725D68A2-FC28-49DC-9E74-E234C34E97B1') 
									OR s.ROWID in ('BB8AAA7A-8D38-479D-B955-5AA661016486','C4516D9F-280A-4D4D-820B-2A805B61AE0B') 
									THEN 'Vazia' -- Vaca Vazia
								 WHEN S.ROWID = '725D68A2-FC28-49DC-9E74-E234C34E97B1' THEN s.DSC_NOME					-- Cobertura como Prenhe
			                     WHEN S.ROWID = 'EBD01D35-7A4C-491B-9E9C-0BF3644D3CDB' THEN 'Coberta'					-- Cobertura como não Diagnosticada
		                    END							
	                      FROM COBERTURA C
	                      LEFT JOIN SITUACAO_COBERTURA S ON S.ROWID = C.COD_SITUACAO_COBERTURA
	                      WHERE C.DAT_EXCLUSAO IS NULL
	                      AND C.COD_FEMEA = A.ROWID
	                      ORDER BY C.DAT_COBERTURA DESC
	                     ) END AS PRENHE_VAZIA_COBERTA
	                    ,(SELECT MAX(DAT_COBERTURA) FROM COBERTURA WHERE COD_FEMEA = A.ROWID AND DAT_EXCLUSAO IS NULL) AS ULTIMA_COBERTURA
	                    ,(SELECT CASE WHEN MAX(P.DAT_PARTO) IS NULL THEN (SELECT MAX(A2.DAT_ULTIMO_PARTO) FROM ANIMAL A2 WHERE A2.ROWID = A.ROWID AND DAT_ULTIMO_PARTO IS NOT NULL AND A2.ROWID NOT IN (SELECT COD_MAE FROM PARTO WHERE DAT_EXCLUSAO IS NOT NULL)) ELSE MAX(P.DAT_PARTO) END
	                      FROM PARTO P 
	                      JOIN COBERTURA COB ON P.ROWID = COB.ROWID AND COB.COD_FEMEA = A.ROWID
						  WHERE COB.DAT_EXCLUSAO IS NULL
						  AND P.DAT_EXCLUSAO IS NULL
	                     ) AS ULTIMO_PARTO
						,DATEADD(DAY,285,(SELECT MAX(DAT_COBERTURA) FROM COBERTURA 
											WHERE COD_FEMEA = A.ROWID 
											AND COD_SITUACAO_COBERTURA = '725D68A2-FC28-49DC-9E74-E234C34E97B1' 
											AND DAT_EXCLUSAO IS NULL
											AND ROWID NOT IN (SELECT ROWID FROM PARTO WHERE DAT_EXCLUSAO IS NULL))) AS PREVISAO_PARTO
	                    ,ABS((SELECT
		                      DATEDIFF(DAY,(SELECT CASE WHEN MAX(P1.DAT_PARTO) IS NULL THEN A.DAT_ULTIMO_PARTO ELSE MAX(P1.DAT_PARTO) END FROM ANIMAL A1 JOIN COBERTURA C1 ON C1.COD_FEMEA = A1.ROWID JOIN PARTO P1 ON C1.ROWID = P1.ROWID WHERE A1.ROWID = A.ROWID AND C1.DAT_EXCLUSAO IS NULL AND P1.DAT_EXCLUSAO IS NULL	),
		                                   GETDATE()
										   )
		                    )) AS DEL
	                     ,(SELECT 
		                    DATEDIFF(MONTH,(SELECT TOP 1 DAT_PARTO FROM(SELECT TOP 2 CASE WHEN DAT_PARTO IS NULL THEN A.DAT_ULTIMO_PARTO ELSE DAT_PARTO END AS DAT_PARTO FROM PARTO WHERE COD_MAE = A.ROWID  ORDER BY DAT_PARTO DESC) AS PENULTIMA ORDER BY DAT_PARTO ASC),
					                     (SELECT TOP 1 DAT_PARTO FROM(SELECT TOP 2 CASE WHEN DAT_PARTO IS NULL THEN A.DAT_ULTIMO_PARTO ELSE DAT_PARTO END AS DAT_PARTO FROM PARTO WHERE COD_MAE = A.ROWID  ORDER BY DAT_PARTO DESC) ULTIMA_DAT_PARTO))
	                      ) AS INTERVALO_PARTOS
						  ,concat(
									(SELECT CASE WHEN (SELECT COUNT(ROWID) FROM COBERTURA WHERE COD_FEMEA = A.ROWID AND DAT_EXCLUSAO IS NULL) > 0 
											THEN (SELECT COUNT(ROWID) FROM PARTO WHERE COD_MAE = A.ROWID AND DAT_EXCLUSAO IS NULL) * 100 / (SELECT COUNT(ROWID) FROM COBERTURA WHERE COD_FEMEA = A.ROWID AND DAT_EXCLUSAO IS NULL) 
											ELSE '0' END
									),
						  '%') as COEFICIENTE
                    FROM ANIMAL A
                    LEFT JOIN CATEGORIA_ANIMAL CA ON CA.ROWID = A.COD_CATEGORIA_ANIMAL
                    WHERE A.DAT_EXCLUSAO IS NULL
                    AND A.COD_PROPRIEDADE = @ROWID_PROPRIEDADE
                    AND A.FLG_ANIMAL_MORTO = 0
                    AND A.FLG_ANIMAL_ABATE = 0
                    AND A.FLG_ANIMAL_VENDIDO = 0
                    AND A.FLG_NATIMORTO = 0
                    AND A.ROWID NOT IN (SELECT COD_ANIMAL FROM SEMEN)
					AND A.COD_TIPO_USO = '6DA0327A-6E6E-462F-A2BB-FD0251AD7F71'
					AND A.FLG_SEXO = 'F'
                    AND DATEDIFF(MONTH, A.DAT_NASCIMENTO, SYSDATETIME()) > 15",
            [new SqlParameter("@ROWID_PROPRIEDADE", idPropriedade)]);

        // ULTIMO_PARTO falls back to ANIMAL.DAT_ULTIMO_PARTO when no calving is linked to a cover.
        // DEL is the absolute number of days from that date to today. INTERVALO_PARTOS counts
        // months between the two newest PARTO rows, and is 0 when only one exists. This query has
        // no ORDER BY, so the row order is left to SQL Server.
        return new DxDataGridDto<SituacaoReprodutivaDto>
        {
            data = result
        };
    }
}
