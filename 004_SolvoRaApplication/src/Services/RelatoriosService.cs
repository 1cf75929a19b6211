/*
 * Builds the yearly per-harvest agriculture report for a property. The public method looks up the
 * property and the harvest, runs a raw SQL query over cost-allocation items, and passes the rows
 * to DadosRelatorioIndicadores, which lives in the other part of this partial class. One injected
 * repository does all the data access: the property lookup, the EF Core Safra set and the raw
 * query. The filter object carries state along that path: the public method writes COD_PROPRIEDADE
 * into it before GetRelatorioSafra reads it, so the query has to run after the property lookup.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Propriedade;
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
        /// <summary>
        /// Repository for the property aggregate. It also exposes Context and RawSqlQueryAsync, so
        /// other entity sets and hand-written SQL are reached through it.
        /// </summary>
        private readonly IRepository<Domain.Entities.Propriedade.Propriedade> _repository;

        public RelatoriosService(IRepository<Domain.Entities.Propriedade.Propriedade> repository)
        {
            _repository = repository;
        }

        /// <summary>
        /// Returns the allocated expense lines for one property and harvest, one row per item and
        /// plot/crop combination, with their values summed. Optional filters are added as SQL
        /// fragments, and every value goes through parameters.
        /// </summary>
        private async Task<List<GARDATIX_LANCAMENTOS>> GetRelatorioSafra(PeriodoFilterDto filter)
        {
            try
            {
                // Collects extra AND clauses that are spliced into the inner query's WHERE. An
                // optional filter adds its clause only when it is set to a non-empty GUID, so a
                // null or Guid.Empty means no restriction on that column.
                string innerWhere = string.Empty;

                if (filter.COD_TALHAO.HasValue && filter.COD_TALHAO != Guid.Empty)
                {
                    if (filter.COD_TALHAO.HasValue)
                    {
                        innerWhere += " AND T.ROWID = @COD_TALHAO\n";
                    }
                }

                if (filter.COD_TALHAO_CULTURA.HasValue && filter.COD_TALHAO_CULTURA != Guid.Empty)
                {
                    if (filter.COD_TALHAO_CULTURA.HasValue)
                    {
                        innerWhere += " AND TC.ROWID = @COD_TALHAO_CULTURA\n";
                    }
                }

                if (filter.COD_CULTURA.HasValue && filter.COD_CULTURA != Guid.Empty)
                {
                    if (filter.COD_CULTURA.HasValue)
                    {
                        innerWhere += " AND C.ROWID = @COD_CULTURA \n";
                    }
                }

                // Unlike the GUID filters, any value here adds the clause, including 0.
                if (filter.TIPO_PRODUTO.HasValue)
                {
                    innerWhere += " AND TC.TIPO_CULTURA = @TIPO_PRODUTO";
                }

                // The inner SELECT DISTINCT keeps RI.ROWID, so each allocation item appears once
                // even if the joins repeat it. Its total is ISNULL(quantity,0)*ISNULL(unit
                // price,0); for example, 2 × 15.50 gives 31.00. A null quantity gives 0, and the
                // outer VLR_TOTAL > 0 check then drops that row before grouping. Rows are limited
                // to allocations linked to the property's visits whose group category is 'D',
                // where neither visit nor column nor item nor plot-crop is deleted. DIAS_OCUPACAO
                // is the day count between activation and inactivation, and it is NULL while the
                // inactivation date is NULL.
                string sql = $@"
                        SELECT
	                        COD_SUBGRUPO
	                        ,COD_ITEM
	                        ,COD_TALHAO
	                        ,COD_TALHAO_CULTURA
	                        ,COD_CULTURA
	                        ,NM_SUBGRUPO
	                        ,NM_ITEM
	                        ,NM_TALHAO
	                        ,NM_SAFRA_CULTURA
	                        ,NM_CULTURA
	                        ,ORDEM_CULTURA
	                        ,CAST(AVG(NU_AREA_TOTAL) AS DECIMAL(10,2)) AS NU_AREA_TOTAL
	                        ,CAST(SUM(VLR_TOTAL) AS DECIMAL(10,2))  AS VLR_TOTAL -- SOMAR TODOS OS VALORES RATEADOS
	                        ,NU_PRODUCAO -- MÉDIA PARA NÃO DUPLICAR A QUANTIDADE PRODUZIDA
	                        ,DIAS_OCUPACAO
                            ,0.00 as VLR_DEPRECIACAO_ANUAL
                            ,0.00 as VLR_POR_KG 
                        FROM (
	                        SELECT DISTINCT
		                          RI.ROWID AS COD_RATEIO_ITEM
		                        , S.ROWID COD_SUBGRUPO
		                        , S.NM_SUBGRUPO
		                        , I.ROWID AS COD_ITEM
		                        , I.NM_ITEM
		                        , ARAS.NU_PRODUCAO 
		                        , RI.NU_QUANTIDADE
		                        , RI.VLR_UNITARIO
		                        , ISNULL(RI.NU_QUANTIDADE, 0) * ISNULL(RI.VLR_UNITARIO, 0) AS VLR_TOTAL
		                        , TC.NM_SAFRA_CULTURA
		                        , TC.ORDEM_CULTURA
		                        , TC.ROWID AS COD_TALHAO_CULTURA
		                        , TC.COD_TALHAO
		                        , T.NM_TALHAO
		                        , C.NM_CULTURA
		                        , TC.COD_CULTURA
		                        , T.NU_AREA_TOTAL
		                        , DATEDIFF(DAY, TC.DAT_ATIVACAO, TC.DAT_INATIVACAO) AS DIAS_OCUPACAO
	                        FROM RATEIO_ITEMS RI
	                        INNER JOIN RATEIO R ON R.ROWID = RI.COD_RATEIO
	                        INNER JOIN TALHAO_CULTURA TC ON TC.ROWID = RI.COD_TALHAO_CULTURA
	                        INNER JOIN TALHAO T ON T.ROWID = TC.COD_TALHAO
	                        INNER JOIN GARDATIX_RESULTADO_ANO_SAFRA ARAS ON ARAS.COD_TALHAO_CULTURA  = TC.ROWID AND ARAS.COD_SAFRA = TC.COD_ANO_SAFRA AND ARAS.DAT_EXCLUSAO IS NULL
	                        INNER JOIN VISITA_COLUNA VC ON VC.COD_RATEIO = RI.COD_RATEIO AND VC.COD_ITEM = R.COD_ITEM AND VC.COD_VISITA = R.COD_VISITA
	                        INNER JOIN ITEM I ON I.ROWID = VC.COD_ITEM
	                        INNER JOIN SUBGRUPO S ON S.ROWID = I.CD_SUBGRUPO
	                        INNER JOIN GRUPO G ON G.ROWID = S.CD_GRUPO
	                        INNER JOIN CULTURA C ON C.ROWID = TC.COD_CULTURA
	                        INNER JOIN SAFRA SAF ON SAF.ROWID = TC.COD_ANO_SAFRA
	                        WHERE RI.COD_RATEIO IN (
		                        SELECT VC.COD_RATEIO
		                        FROM VISITA_COLUNA VC
		                        JOIN VISITA V ON V.ROWID = VC.COD_VISITA
		                        JOIN ITEM ON ITEM.ROWID = VC.COD_ITEM
		                        JOIN SUBGRUPO S ON S.ROWID = ITEM.CD_SUBGRUPO
		                        JOIN GRUPO G ON G.ROWID = S.CD_GRUPO AND G.CO_CATEGORIA = 'D'
		                        WHERE V.COD_PROPRIEDADE = @COD_PROPRIEDADE
		                        AND VC.DAT_EXCLUSAO IS NULL
		                        AND V.DAT_EXCLUSAO IS NULL
	                        )
	                        AND (TC.COD_ANO_SAFRA	= @COD_ANO_SAFRA)
	                        AND RI.DAT_EXCLUSAO IS NULL
	                        AND TC.DAT_EXCLUSAO IS NULL
	                        {innerWhere}
                        ) AS DADOS
                        WHERE (
	                        (@TIPO_RELATORIO = 1
		                        /*
		                        7.	Itens de despesas que NÃO devem ser apresentados nesse relatório:
			                        Mão de Obra Familiar: 3859 – 3858 – 2787 – 4066 – 3861 – 3860-3857-3862-1261-3855
			                        Pagamento de Emprestimo: 1455
			                        Aquisição de Bens: 1456
		                        */
		                        AND DADOS.COD_ITEM NOT IN (
									                        'C43CDCD4-5295-4C87-8ECF-D9E6A843EA0E',	/*Mão de Obra Familiar*/											
									                        'AB635E4D-17D5-4F3E-82CF-9AEA8D864DBC', /*Mão de Obra Familiar*/
									                        '28797A79-63DC-4B44-B52A-571421891444', /*Mão de Obra Familiar*/
									                        '4488CC61-A10F-4E68-9C8F-AA7BE124758E', /*Mão de Obra Familiar*/
									                        '90DEBE3A-879B-4AB9-8D89-0D06F4DB74F1', /*Mão de Obra Familiar*/
									                        '571D7BC8-FC8B-4575-8749-87AB47A1FCC5', /*Mão de Obra Familiar*/
									                        '0740F080-4B08-4334-918A-ABC4B5E5DBC3', /*Mão de Obra Familiar*/
									                        '0B3D15AC-099A-47BE-A2EA-7B50CCB146A1', /*Mão de Obra Familiar*/
									                        '556F5DF3-B4ED-4BC6-A140-A921E5C25B2E', /*Mão de Obra Familiar*/
									                        'A34CBB94-381E-4295-8F2E-0DF57D910578'  /*Mão de Obra Familiar*/
								                        )
		                        AND DADOS.COD_ITEM != '8E513FD8-CDDD-4038-A4DF-EE4A84BAD9F0' /*Pagamento de empréstimo*/
		                        AND DADOS.COD_ITEM != '4DEB015D-99BF-4ADF-BCDD-2770D2A1535E' /*Aquisição de bem*/
	                        )
                        OR 
	                        (	@TIPO_RELATORIO = 2						
		                        /*
			                        1.	Inicialmente o Relatório deve apresentar as mesmas informações de despesas que no relatório por safra.
			                        2.	O Relatório deve apresentar as despesas registradas nos itens de Mão de Obra Familiar, considerando os rateios realizados no momento do registro. Os itens que devem ser apresentados nesse item são: 
			                        Mão de Obra Familiar: 3859 – 3858 – 2787 – 4066 – 3861 – 3860-3857-3862-1261-3855
			                        3.	O Item de Depreciação, deve ser feito com as seguintes regras: 
		                        */

	                        )
                        )
                        AND DADOS.VLR_TOTAL > 0
                        GROUP BY COD_SUBGRUPO,COD_ITEM,COD_TALHAO_CULTURA,COD_TALHAO,NU_AREA_TOTAL,NM_SAFRA_CULTURA,NM_SUBGRUPO,NM_ITEM,NM_TALHAO,ORDEM_CULTURA,COD_CULTURA,NM_CULTURA,NU_PRODUCAO,DIAS_OCUPACAO
                        ORDER BY NM_ITEM, NM_TALHAO, NM_CULTURA, NM_SAFRA_CULTURA
			";

                // Every placeholder gets a parameter even when its clause was not appended. Unset
                // optional filters are sent as Guid.Empty or 0, and those values are unused when
                // the fragment is absent. A null TIPO_RELATORIO is sent as DBNull.
                SqlParameter[] parameters = {
                    new SqlParameter("@TIPO_RELATORIO", (object)filter.TIPO_RELATORIO ?? DBNull.Value),
                    new SqlParameter("@COD_PROPRIEDADE", filter.COD_PROPRIEDADE),
                    new SqlParameter("@COD_ANO_SAFRA", filter.COD_ANO_SAFRA),
                    new SqlParameter("@COD_CULTURA", filter.COD_CULTURA.HasValue ? filter.COD_CULTURA : (Guid?)Guid.Empty),
                    new SqlParameter("@COD_TALHAO", filter.COD_TALHAO.HasValue ? filter.COD_TALHAO : (Guid?)Guid.Empty),
                    new SqlParameter("@TIPO_PRODUTO", filter.TIPO_PRODUTO.HasValue ? filter.TIPO_PRODUTO : (int?)0),
                    new SqlParameter("@COD_TALHAO_CULTURA", filter.COD_TALHAO_CULTURA.HasValue ? filter.COD_TALHAO_CULTURA : (Guid?)Guid.Empty)
                };

                return await _repository.RawSqlQueryAsync<GARDATIX_LANCAMENTOS>(sql, parameters);
            }
            catch (Exception ex)
            {

                // Rethrows as a plain Exception that carries only the original message.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Builds the report in a fixed order: find the property, stamp its code into the filter,
        /// confirm the harvest exists, query the lines, then aggregate. A missing property or
        /// harvest throws before any report SQL runs.
        /// </summary>
        public async Task<List<RelatorioAnualSafraDto>> AgriculturaAnualRelatorioAnual(Guid idPropriedade, PeriodoFilterDto filter)
        {
            var propriedade = await _repository.GetPropriedadeTecnico(idPropriedade) ?? throw new Exception("Propriedade não encontrada!");

            // Overwrites whatever COD_PROPRIEDADE the caller sent with the resolved property's
            // code. GetValueOrDefault yields the default value when the code is null.
            filter.COD_PROPRIEDADE = propriedade.CodPropriedade.GetValueOrDefault();

            // Used only as an existence check and as context for the aggregation step. The query
            // itself filters by filter.COD_ANO_SAFRA directly.
            var safra = await _repository.Context.Set<Domain.Entities.Common.Safra>().FirstOrDefaultAsync(w => w.RowId == filter.COD_ANO_SAFRA) ?? throw new Exception("Safra não encontrada!");

            var lancamentosAgricultura = await GetRelatorioSafra(filter);

            // A null report type is passed on here as 0, while the query above received it as NULL
            // and so returned no lines.
            return await DadosRelatorioIndicadores(propriedade, filter, filter.TIPO_RELATORIO.GetValueOrDefault(), safra, lancamentosAgricultura);
        }
    }
}
