/*
 * Runs four report queries as raw SQL and returns each result list in the data field of a
 * DxDataGridDto. The two revenue reports follow the same steps. They fill in missing period
 * bounds, choose the property id, and build SQL filter fragments together with their
 * SqlParameters. They then splice those fragments into a query whose subquery totals the
 * property's sales for the period, so that each product's value can be shown as a percentage of
 * that total. The two revenue reports differ only in how they group rows: per product for the
 * whole period, or per visit, product and reference date. The two animal reports use the given
 * property id directly and run fixed SQL with one parameter, listing females of the property that
 * meet breeding-status conditions.
 */
using SolvoRa.Application.Dtos.Relatorios;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Propriedade;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services
{
    internal partial class RelatoriosService : IRelatoriosService
    {
        //VALORES VENDAS POR PRODUTO
        public async Task<DxDataGridDto<ReceitasPorProdutoDto>> ReceitasPorProduto(Guid idPropriedade, PeriodoFilterDto dto)
        {
            // A null bound becomes DateTime.MinValue or DateTime.MaxValue and is written back into
            // the caller's dto, so from here on both dates always have a value. Their dates,
            // 0001-01-01 and 9999-12-31, both fit SQL Server's DATE type, which makes the period
            // open-ended.
            if (dto.DAT_INICIAL == null)
            {
                dto.DAT_INICIAL = DateTime.MinValue;
            }
            if (dto.DAT_FINAL == null)
            {
                dto.DAT_FINAL = DateTime.MaxValue;
            }

            // An empty COD_PROPRIEDADE means the incoming id is passed to GetPropriedadeTecnicoId
            // and the result is used. Otherwise the dto's property replaces the argument.
            if (dto.COD_PROPRIEDADE == Guid.Empty)
            {
                idPropriedade = await _repository.GetPropriedadeTecnicoId(idPropriedade);
            }
            else
            {
                idPropriedade = dto.COD_PROPRIEDADE;
            }

            // Parameters are added in step with the SQL fragments below. Every placeholder
            // appended to a filter needs a matching SqlParameter in this list, or the query fails
            // when it runs.
            var parametros = new List<SqlParameter>
            {
                new SqlParameter("@COD_PROPRIEDADE", idPropriedade)
            };

            // Two filters are kept. filtroDtMov is for the outer row query (alias V) and
            // filtroDtMov1 is for the total subquery (alias V1). Both use the same
            // @COD_PROPRIEDADE and date parameters, so each parameter is added only once.
            var filtroDtMov = " AND V.COD_PROPRIEDADE = @COD_PROPRIEDADE ";
            var filtroDtMov1 = " AND V1.COD_PROPRIEDADE = @COD_PROPRIEDADE ";

            // Because of the defaults above, both date checks are always true. Dates are sent as
            // yyyy-MM-dd strings, and CONVERT(DATE, ...) drops the time on both sides, so both
            // bounds are inclusive whole days.
            if (dto.DAT_INICIAL != null)
            {
                filtroDtMov = filtroDtMov + " AND CONVERT(DATE, V.DAT_REFERENCIA) >= CONVERT(DATE, @DAT_INICIAL)";
                parametros.Add(new SqlParameter("@DAT_INICIAL", dto.DAT_INICIAL.GetValueOrDefault().Date.ToString("yyyy-MM-dd")));
            }
            if (dto.DAT_FINAL != null)
            {
                filtroDtMov = filtroDtMov + " AND CONVERT(DATE, V.DAT_REFERENCIA) <= CONVERT(DATE, @DAT_FINAL)";
                parametros.Add(new SqlParameter("@DAT_FINAL", dto.DAT_FINAL.GetValueOrDefault().Date.ToString("yyyy-MM-dd")));
            }
            // Builds a parameterised IN list with one numbered placeholder per code. For two codes
            // the fragment ends as " AND OV.COD_HORTALICA IN (@COD_HORTALICA0,@COD_HORTALICA1)",
            // with parameters of the same names. A null or empty array adds no product filter.
            if (dto.COD_HORTALICA != null && dto.COD_HORTALICA.Length > 0)
            {
                int cont = 0;
                foreach (var codHortalica in dto.COD_HORTALICA)
                {
                    if (cont == 0)
                    {
                        filtroDtMov = filtroDtMov + " AND OV.COD_HORTALICA IN (@COD_HORTALICA" + cont;
                    }
                    else
                    {
                        filtroDtMov = filtroDtMov + ",@COD_HORTALICA" + cont;
                    }
                    parametros.Add(new SqlParameter("@COD_HORTALICA" + cont, codHortalica));
                    cont++;
                }
                filtroDtMov += ")";
            };

            // The subquery gets only the property and date conditions, never the product list.
            // RECEITA therefore stays the total of all products in the period, even when the outer
            // rows are limited to a few products.
            if (dto.DAT_INICIAL != null)
            {
                filtroDtMov1 = filtroDtMov1 + " AND CONVERT(DATE, V1.DAT_REFERENCIA) >= CONVERT(DATE, @DAT_INICIAL)";
            }
            if (dto.DAT_FINAL != null)
            {
                filtroDtMov1 = filtroDtMov1 + " AND CONVERT(DATE, V1.DAT_REFERENCIA) <= CONVERT(DATE, @DAT_FINAL)";
            }


            // The inner query yields one row per sale linked to a VALOR_UNITARIO visit column,
            // where VLR_TOTAL is quantity times unit price with nulls counted as 0. The outer
            // query groups these rows by product and unit. Example of the share: a product summing
            // 250 against a RECEITA of 1000 gives 250/1000*100 = 25. PRECO_MEDIO is a plain
            // average of unit prices, so prices of 2 and 4 give 3 whatever the quantities.
            var consulta = @$"SELECT
				 A.NM_HORTALICA
				,CAST(SUM(ISNULL(A.QUANTIDADE,0)) AS FLOAT) QUANTIDADE
				,CONCAT(A.NM_UNIDADE_MEDIDA,' (',A.DS_SIMBOLO,')') NM_UNIDADE_MEDIDA
				,CAST(AVG(ISNULL(A.VALOR_UNITARIO,0)) AS FLOAT) PRECO_MEDIO
				,CAST(SUM(A.VLR_TOTAL) AS FLOAT) VLR_TOTAL
				,CAST(((SUM(A.VLR_TOTAL) / MAX(A.RECEITA))*100) AS FLOAT) RECEITA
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
					WHERE VC1.DAT_EXCLUSAO IS NULL
					AND OVVC1.DAT_EXCLUSAO IS NULL
					AND OV1.DAT_EXCLUSAO IS NULL
					AND C1.CO_COLUNA = 'VALOR_UNITARIO'
			";
            // This fragment is appended while the subquery's WHERE is still open, so it must start
            // with AND.
            consulta += filtroDtMov1;

            // Closes the subquery. It refers to no outer columns, so its value is the same on
            // every row, which lets the outer SELECT take it with MAX(A.RECEITA) inside the
            // aggregate.
            consulta += @"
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
			AND C.CO_COLUNA = 'VALOR_UNITARIO' ";

            // The outer filter follows the fixed WHERE conditions, and the next piece closes the
            // derived table A.
            consulta += filtroDtMov;
            // Grouping by COD_HORTALICA as well as the name keeps apart two products whose
            // upper-cased names are equal. A product sold in two units of measure yields two rows.
            consulta += @") AS A GROUP BY A.COD_HORTALICA, A.NM_HORTALICA, CONCAT(A.NM_UNIDADE_MEDIDA,' (',A.DS_SIMBOLO,')')
							  ORDER BY A.NM_HORTALICA ASC";


            // SqlQueryRaw maps result columns to ReceitasPorProdutoDto by name, so the SELECT
            // aliases must match that type's properties.
            var data = await _repository.Context.Database.SqlQueryRaw<ReceitasPorProdutoDto>(consulta, parametros.ToArray()).ToListAsync();

            // Only the data field of the grid wrapper is set here.
            DxDataGridDto<ReceitasPorProdutoDto> dxDto = new() { data = data };

            return dxDto;
        }

        //VALORES VENDAS POR PRODUTO EM UMA DATA DE REFERÊNCIA ESPECÍFICA
        public async Task<DxDataGridDto<ReceitasPorProdutoReferenciaDto>> ReceitasPorProdutoReferencia(Guid idPropriedade, PeriodoFilterDto dto)
        {
            // Fills in the bounds and resolves the property exactly as in ReceitasPorProduto,
            // again modifying the caller's dto in place.
            if (dto.DAT_INICIAL == null)
            {
                dto.DAT_INICIAL = DateTime.MinValue;
            }
            if (dto.DAT_FINAL == null)
            {
                dto.DAT_FINAL = DateTime.MaxValue;
            }

            if (dto.COD_PROPRIEDADE == Guid.Empty)
            {
                idPropriedade = await _repository.GetPropriedadeTecnicoId(idPropriedade);
            }
            else
            {
                idPropriedade = dto.COD_PROPRIEDADE;
            }

            var parametros = new List<SqlParameter>
            {
                new SqlParameter("@COD_PROPRIEDADE", idPropriedade)
            };

            var filtroDtMov = " AND V.COD_PROPRIEDADE = @COD_PROPRIEDADE ";
            var filtroDtMov1 = " AND V1.COD_PROPRIEDADE = @COD_PROPRIEDADE ";
            if (dto.DAT_INICIAL != null)
            {
                filtroDtMov = filtroDtMov + " AND CONVERT(DATE, V.DAT_REFERENCIA) >= CONVERT(DATE, @DAT_INICIAL)";
                parametros.Add(new SqlParameter("@DAT_INICIAL", dto.DAT_INICIAL.GetValueOrDefault().Date.ToString("yyyy-MM-dd")));
            }
            if (dto.DAT_FINAL != null)
            {
                filtroDtMov = filtroDtMov + " AND CONVERT(DATE, V.DAT_REFERENCIA) <= CONVERT(DATE, @DAT_FINAL)";
                parametros.Add(new SqlParameter("@DAT_FINAL", dto.DAT_FINAL.GetValueOrDefault().Date.ToString("yyyy-MM-dd")));
            }

            // Builds the same numbered IN list as the first report. It is applied to the outer
            // query only, so the period total still covers every product.
            if (dto.COD_HORTALICA != null && dto.COD_HORTALICA.Length > 0)
            {
                var cont = 0;
                foreach (var codHortalica in dto.COD_HORTALICA)
                {
                    if (cont == 0)
                    {
                        filtroDtMov = filtroDtMov + "AND OV.COD_HORTALICA IN (@COD_HORTALICA" + cont;
                    }
                    else
                    {
                        filtroDtMov = filtroDtMov + ",@COD_HORTALICA" + cont;
                    }
                    parametros.Add(new SqlParameter("@COD_HORTALICA" + cont, codHortalica));
                    cont++;
                }
                filtroDtMov += ")";
            };

            if (dto.DAT_INICIAL != null)
            {
                filtroDtMov1 = filtroDtMov1 + " AND CONVERT(DATE, V1.DAT_REFERENCIA) >= CONVERT(DATE, @DAT_INICIAL)";
            }
            if (dto.DAT_FINAL != null)
            {
                filtroDtMov1 = filtroDtMov1 + " AND CONVERT(DATE, V1.DAT_REFERENCIA) <= CONVERT(DATE, @DAT_FINAL)";
            }


            // Same inner query as ReceitasPorProduto. The outer SELECT adds REFERENCIA, the
            // visit's reference date without its time. RECEITA is still measured against the total
            // for the whole period, not for that date, so the shares on a single date can add up
            // to less than 100.
            var consulta = @$"SELECT
				 A.NM_HORTALICA
				,CAST(SUM(ISNULL(A.QUANTIDADE,0)) AS FLOAT) QUANTIDADE
				,CONCAT(A.NM_UNIDADE_MEDIDA,' (',A.DS_SIMBOLO,')') NM_UNIDADE_MEDIDA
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
					WHERE VC1.DAT_EXCLUSAO IS NULL
					AND OVVC1.DAT_EXCLUSAO IS NULL
					AND OV1.DAT_EXCLUSAO IS NULL
					AND C1.CO_COLUNA = 'VALOR_UNITARIO'
			";
            // Appended inside the open subquery WHERE, so it must start with AND.
            consulta += filtroDtMov1;

            consulta += @"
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
			AND C.CO_COLUNA = 'VALOR_UNITARIO' ";

            // The outer filter goes after the fixed conditions, just before the derived table is
            // closed.
            consulta += filtroDtMov;
            // Grouping also by COD_VISITA gives one row per visit, product and unit. Two visits on
            // the same date produce separate rows with the same REFERENCIA. Rows are ordered by
            // date, then by name.
            consulta += @") AS A GROUP BY A.COD_VISITA, A.COD_HORTALICA, A.NM_HORTALICA, CONCAT(A.NM_UNIDADE_MEDIDA,' (',A.DS_SIMBOLO,')'), CAST(A.DAT_REFERENCIA AS DATE)
							  ORDER BY CAST(A.DAT_REFERENCIA AS DATE) ASC, A.NM_HORTALICA ASC";

            // The columns are mapped by name to ReceitasPorProdutoReferenciaDto, which needs a
            // REFERENCIA property in addition to the columns of the first report.
            var data = await _repository.Context.Database.SqlQueryRaw<ReceitasPorProdutoReferenciaDto>(consulta, parametros.ToArray()).ToListAsync();

            DxDataGridDto<ReceitasPorProdutoReferenciaDto> dxDto = new() { data = data };

            return dxDto;
        }

        //Relatório de Animais aptos para a cobertura
        public async Task<DxDataGridDto<AnimaisAptosCoberturaDto>> AnimaisAptosCobertura(Guid idPropriedade)
        {
            // Unlike the revenue reports, the id is used as given, with no repository lookup. The
            // query keeps females of this property that are not deleted, dead, slaughtered, sold
            // or stillborn, and whose age spans more than 15 month boundaries as counted by
            // DATEDIFF.
            Guid rowidPropriedade = idPropriedade;
   
            // ULTIMO_PARTO is the latest PARTO date whose ROWID equals one of the female's
            // coverage rows, and it falls back to ANIMAL.DAT_ULTIMO_PARTO when there is none. DEL
            // is the absolute day count from that date to now, and it is NULL when neither date
            // exists. The first NOT IN drops any female with a coverage in the two listed
            // situations that has no PARTO row. TOP 1 returns only her own id, so the mere
            // existence of such a row decides. The second NOT IN drops a female whose
            // DAT_ULTIMO_PARTO is under 50 days old and who has a calving with no later coverage.
            // A calving 20 days ago is excluded, while one 60 days ago is kept.
            var consulta = @"SELECT
                              DADOS.DSC_IDENTIFICACAO
	                        , DADOS.NM_ANIMAL
	                        , DADOS.CATEGORIA_ANIMAL
	                        , DADOS.ULTIMA_COBERTURA
	                        , DADOS.ULTIMO_PARTO
	                        , ABS(DATEDIFF(DAY, DADOS.ULTIMO_PARTO, GETDATE())) as DEL
                        FROM (
		                        SELECT
			                        A.DSC_IDENTIFICACAO,
			                        A.COD_ANIMAL, 
			                        A.NM_ANIMAL, 
			                        CAT.DSC_NOME AS CATEGORIA_ANIMAL,
			                        (SELECT MAX(DAT_COBERTURA) 
				                        FROM COBERTURA 
				                        WHERE COD_FEMEA = A.ROWID
				                        ) AS ULTIMA_COBERTURA,
				                        (SELECT CASE WHEN MAX(P.DAT_PARTO) IS NULL THEN (SELECT MAX(A2.DAT_ULTIMO_PARTO) FROM ANIMAL A2 WHERE A2.ROWID = A.ROWID AND DAT_ULTIMO_PARTO IS NOT NULL) ELSE MAX(P.DAT_PARTO) END
				                        FROM PARTO P 
				                        JOIN COBERTURA COB ON P.ROWID = COB.ROWID AND COB.COD_FEMEA = A.ROWID
				                        ) AS ULTIMO_PARTO
		                        FROM ANIMAL A
		                        JOIN CATEGORIA_ANIMAL CAT ON CAT.ROWID = A.COD_CATEGORIA_ANIMAL
		                        WHERE A.COD_PROPRIEDADE = @ROWID_PROPRIEDADE
		                        AND A.DAT_EXCLUSAO IS NULL
		                        AND A.FLG_ANIMAL_MORTO = 0
		                        AND A.FLG_ANIMAL_ABATE = 0
		                        AND A.FLG_ANIMAL_VENDIDO = 0
		                        AND A.FLG_NATIMORTO = 0
		                        AND A.FLG_SEXO = 'F'						
		                        AND DATEDIFF(MONTH, A.DAT_NASCIMENTO, SYSDATETIME()) > 15

		                        -- (OK) Última Cobertura (Sem Parto) como Não Diagnosticada
		                        AND A.ROWID NOT IN (
			                        SELECT TOP 1 C.COD_FEMEA
			                        FROM COBERTURA C
			                        LEFT JOIN PARTO P ON P.ROWID = C.ROWID	-- @1: Somente coberturas sem Parto
			                        WHERE C.COD_FEMEA = A.ROWID 
				                        AND C.DAT_EXCLUSAO IS NULL 
				                        AND C.COD_SITUACAO_COBERTURA in ('EBD01D35-7A4C-491B-9E9C-0BF3644D3CDB' -- Situação de Não Diagnosticado
															                        ,'725D68A2-FC28-49DC-9E74-E234C34E97B1' -- Prenhe
															                         ) 
				                        AND P.ROWID IS NULL	-- @1: Somente coberturas
			                        ORDER BY C.DAT_COBERTURA DESC, C.DAT_INCLUSAO DESC, C.DAT_DIAGNOSTICO_COBERTURA DESC
		                        )

		                        /*Ultimo Parto menor que 50 dias Sem Cobertura Posterior para a Femea*/
		                        AND A.ROWID NOT IN (
			                        SELECT TOP 1 P.COD_MAE
			                        FROM PARTO P
			                        JOIN ANIMAL MAE ON MAE.ROWID = P.COD_MAE
			                        WHERE P.COD_MAE = A.ROWID 
				                        AND P.DAT_EXCLUSAO IS NULL
				                        AND MAE.COD_PROPRIEDADE = @ROWID_PROPRIEDADE
				                        AND DATEDIFF(DAY, A.DAT_ULTIMO_PARTO, SYSDATETIME()) < 50
				                        AND MAE.ROWID NOT IN (
					                        SELECT C1.COD_FEMEA FROM COBERTURA C1 WHERE C1.COD_FEMEA = MAE.ROWID AND C1.DAT_COBERTURA > P.DAT_PARTO
				                        )
			                        ORDER BY P.DAT_PARTO DESC, P.DAT_INCLUSAO DESC
		                        )
	                        ) AS DADOS
	                        ORDER BY DADOS.ULTIMO_PARTO desc";

            // The single parameter is used twice in the SQL: in the main filter and inside the
            // recent-calving exclusion.
            SqlParameter[] sqlParameter =
           [
               new SqlParameter("@ROWID_PROPRIEDADE", rowidPropriedade),
           ];

            // Rows are read into AnimaisAptosCoberturaDto through the repository. Sorting by
            // ULTIMO_PARTO descending places females without any calving date last, because SQL
            // Server treats NULL as the lowest value.
            var data = await _repository.RawSqlQueryAsync<AnimaisAptosCoberturaDto>(consulta, sqlParameter);
            DxDataGridDto<AnimaisAptosCoberturaDto> dxDto = new() { data = data };
            return dxDto;
        }

        //Relatório de Animais aptos para o diagnóstico
        public async Task<DxDataGridDto<AnimaisADiagnosticarDto>> AnimaisADiagnosticar(Guid idPropriedade)
        {
            // The id is used as given, as in AnimaisAptosCobertura.
            Guid rowidPropriedade = idPropriedade;
            // Keeps the same kind of living, unsold females and requires at least one non-deleted
            // coverage with the situation code shown. The latest non-deleted coverage must be more
            // than 30 days old: 45 days qualifies, 20 does not. A NULL coverage date counts as now
            // in that MAX, which pushes the difference to zero or less and excludes the animal.
            // Females listed in SEMEN are left out. DIAS_COBERTURA repeats the same day count, and
            // TOP 30 with descending order keeps the 30 animals whose last coverage is oldest.
            var consulta = @"SELECT top 30
		                        A.DSC_IDENTIFICACAO,
		                        A.NM_ANIMAL,
		                        CAT.DSC_NOME AS CATEGORIA_ANIMAL,
		                        (   SELECT 
                                        MAX(DAT_COBERTURA) 
                                    FROM COBERTURA WHERE COD_FEMEA = A.ROWID 
                                    AND DAT_EXCLUSAO IS NULL
                                ) AS ULTIMA_COBERTURA,
		                        DATEDIFF(DAY,
                                    (SELECT MAX(DAT_COBERTURA) FROM COBERTURA WHERE COD_FEMEA = A.ROWID AND DAT_EXCLUSAO IS NULL)
                                ,SYSDATETIME()
                                ) AS DIAS_COBERTURA,
		                        A.DAT_NASCIMENTO
	                    FROM ANIMAL A
	                    JOIN CATEGORIA_ANIMAL CAT ON CAT.ROWID = A.COD_CATEGORIA_ANIMAL
	                    WHERE A.COD_PROPRIEDADE = @ROWID_PROPRIEDADE
                            AND A.DAT_EXCLUSAO IS NULL
                            AND A.FLG_ANIMAL_MORTO = 0 
                            AND A.FLG_ANIMAL_ABATE = 0 
                            AND A.FLG_ANIMAL_VENDIDO = 0
                            AND A.FLG_NATIMORTO = 0
                            --AND A.DAT_VENDA IS NULL
		                    AND A.FLG_SEXO = 'F'
			                AND DATEDIFF(DAY,(SELECT MAX(CASE WHEN DAT_COBERTURA IS NULL THEN SYSDATETIME() ELSE DAT_COBERTURA END) FROM COBERTURA WHERE COD_FEMEA = A.ROWID AND DAT_EXCLUSAO IS NULL),SYSDATETIME()) > 30
			                AND A.ROWID IN (SELECT C.COD_FEMEA FROM COBERTURA C WHERE C.COD_FEMEA = A.ROWID AND C.COD_SITUACAO_COBERTURA = 'EBD01D35-7A4C-491B-9E9C-0BF3644D3CDB' AND C.DAT_EXCLUSAO IS NULL) /*Filtrando Diagnóstico NÃO DIAGNÓSTICADO*/
                        AND A.ROWID NOT IN (SELECT COD_ANIMAL FROM SEMEN WHERE DAT_EXCLUSAO IS NULL)
                        ORDER BY DIAS_COBERTURA DESC";

            // One parameter binds the property id for the outer WHERE clause.
            SqlParameter[] sqlParameter =
            [
                new SqlParameter("@ROWID_PROPRIEDADE", rowidPropriedade),
            ];

            // The result is mapped to AnimaisADiagnosticarDto and wrapped in the grid's data field
            // like the other reports.
            var data = await _repository.RawSqlQueryAsync<AnimaisADiagnosticarDto>(consulta, sqlParameter);
            DxDataGridDto<AnimaisADiagnosticarDto> dxDto = new() { data = data };
            return dxDto;
        }
    }
}
