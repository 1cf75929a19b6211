/*
 * Builds month-by-month series for four dashboard statistic cards by running raw SQL Server
 * queries through the EF Core context and mapping each result row onto StatisticCardDto through
 * the Date, Number and Sinc column aliases. Cards 1 and 2 cover every property that has a current
 * technician link and count properties or visits per month. Cards 3 and 4 first resolve a
 * PropriedadeTecnico link by its RowId, then total quantity times unit value per month for that
 * link's property. The methods share nothing but the two injected repositories, so they can be
 * called in any order.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services;
/// <summary>
/// Each method builds its SQL as a FormattableString, so EF Core's SqlQuery sends interpolated C#
/// values as database parameters instead of pasting them into the SQL text.
/// </summary>
public class StatisticCardService(IRepository<VersaoConfig> repository
    , IRepository<PropriedadeTecnico> propriedadeTecnicoRepository) : IStatisticCardService
{
    /// <summary>
    /// Only its Context is used, as the handle for running raw SQL; no VersaoConfig rows are read
    /// through it.
    /// </summary>
    private readonly IRepository<VersaoConfig> _repository = repository;
    /// <summary>
    /// Used by cards 3 and 4 to turn the incoming RowId into the property and activity codes that
    /// their queries filter on.
    /// </summary>
    private readonly IRepository<PropriedadeTecnico> _propriedadeTecnicoRepository = propriedadeTecnicoRepository;

    /// <summary>
    /// Returns one row per month that has visits, with the number of distinct properties visited
    /// and the latest sync date in that month.
    /// </summary>
    public async Task<List<StatisticCardDto>> GetStatisticCard1()
    {
        // Each visit date is reduced to the first day of its month, and the window runs from 11
        // months before the current month through the current month, giving up to 12 buckets. For
        // example, a run in month 3 keeps months 4 to 12 of the previous year plus months 1 to 3
        // of this year. A property with several current technician links joins once per link, and
        // COUNT(DISTINCT) keeps that from inflating the count.
        FormattableString sql = $@"SELECT CAST(CONCAT(YEAR(V.DAT_VISITA), '-', MONTH(V.DAT_VISITA), '-01') AS DATE) date,
                CAST(COUNT(DISTINCT(V.COD_PROPRIEDADE)) AS DECIMAL) number,
                CAST(MAX(V.DAT_SINCRONIZACAO) AS DATE) sinc
                FROM VISITA V
                INNER JOIN PROPRIEDADE_TECNICO PT ON PT.COD_PROPRIEDADE = V.COD_PROPRIEDADE
                WHERE V.DAT_EXCLUSAO IS NULL
                  AND (PT.DAT_TERMINO IS NULL
                       OR PT.DAT_TERMINO > GETDATE())
                  AND PT.DAT_EXCLUSAO IS NULL
                  AND CAST(CONCAT(YEAR(V.DAT_VISITA), '-', MONTH(V.DAT_VISITA), '-01') AS DATE) >= DATEADD (M, -11, CONCAT(YEAR(CAST(GETDATE() AS DATE)), '-', MONTH(CAST(GETDATE() AS DATE)), '-', '01'))
                  AND CAST(CONCAT(YEAR(V.DAT_VISITA), '-', MONTH(V.DAT_VISITA), '-01') AS DATE) <= CONCAT(YEAR(CAST(GETDATE() AS DATE)), '-', MONTH(CAST(GETDATE() AS DATE)), '-', '01')
                GROUP BY CAST(CONCAT(YEAR(V.DAT_VISITA), '-', MONTH(V.DAT_VISITA), '-01') AS DATE)";

        // The query's aliases date, number and sinc are what SqlQuery maps onto the
        // StatisticCardDto properties.
        return await _repository.Context.Database
            .SqlQuery<StatisticCardDto>(sql).ToListAsync();

    }

    /// <summary>
    /// Returns one row per distinct visit reference date, with the number of visits and the latest
    /// sync date for that date.
    /// </summary>
    public async Task<List<StatisticCardDto>> GetStatisticCard2()
    {
        // Unlike card 1, the grouping is on DAT_REFERENCIA exactly as stored, and the lower bound
        // is 12 months back rather than 11. COUNT(DISTINCT V.ROWID) counts each visit once even
        // when its property joins to more than one technician link.
        FormattableString sql = $@"SELECT
                                 V.DAT_REFERENCIA Date
                                ,CAST(COUNT(DISTINCT V.ROWID) AS DECIMAL) Number
                                ,CAST(MAX(V.DAT_SINCRONIZACAO) AS DATE) Sinc
                            FROM VISITA V
                            INNER JOIN PROPRIEDADE_TECNICO PT ON PT.COD_PROPRIEDADE = V.COD_PROPRIEDADE
                            WHERE V.DAT_EXCLUSAO IS NULL
                            AND (PT.DAT_TERMINO IS NULL OR PT.DAT_TERMINO > GETDATE())
                            AND PT.DAT_EXCLUSAO IS NULL
                            AND V.DAT_REFERENCIA >= DATEADD (m, -12,CONCAT(YEAR(cast(getdate() as date)),'-',MONTH(cast(getdate() as date)),'-','01'))
                            AND V.DAT_REFERENCIA <= CONCAT(YEAR(cast(getdate() as date)),'-',MONTH(cast(getdate() as date)),'-','01')
                            GROUP BY V.DAT_REFERENCIA";

        // Returns an empty list when no visits fall inside the window.
        return await _repository.Context.Database.SqlQuery<StatisticCardDto>(sql).ToListAsync();
    }

    /// <summary>
    /// Throws when rowIdPropriedade matches no PropriedadeTecnico RowId. Otherwise it returns that
    /// property's monthly revenue total for group 15, ordered by month.
    /// </summary>
    public async Task<List<StatisticCardDto>> GetStatisticCard3(Guid rowIdPropriedade, IHubContext<SignalRHub, ISignalRHub> hubContext)
    {
        // The parameter is compared with the link's own RowId, and the CodPropriedade and
        // CodAtividade read from the match drive the rest of the method.
        var propriedadeTecnico = await _propriedadeTecnicoRepository.Entity.FirstOrDefaultAsync(x => x.RowId == rowIdPropriedade)
            ?? throw new Exception("Não Existe Técnico vinculado a esta Propriedade");

        // Links with this one activity id get the first query, which also excludes eight fixed
        // item ids. Every other activity gets the query in the else branch.
        if (propriedadeTecnico.CodAtividade == Guid.Parse("8B6D05C9-110A-4B99-9F07-A391D9CE1E7A"))
        {
            // The inner query makes one row per property, item, subgroup, visit and reference
            // month, and sums the QUANTIDADE and VALOR_UNITARIO cells into two columns. The outer
            // query sums quantity times unit value per month. Because cells are summed before
            // multiplying, quantities 3 and 4 with a unit value of 5 give (3+4)*5 = 35. The pt
            // subquery keeps the property only while some technician link has no end date or ends
            // today or later. Only the group with CD_GRUPO 15 is read, and visits whose
            // FLG_RESGATE is 1 are left out.
            FormattableString sqlpecuaria = $@"
                                SELECT
	                                CAST(cast(dados.NUM_ANO_REFERENCIA as varchar)+'-'+cast(dados.NUM_MES_REFERENCIA as varchar)+'-01' as date) as Date,
	                                SUM(ISNULL(dados.QUANTIDADE,0) * ISNULL(dados.VALOR_UNITARIO,0)) as Number,
                                    null as Sinc
                                FROM (
			                                SELECT DISTINCT
			                                p.NM_IMOVEL,
			                                i.ROWID AS CD_ITEM,
			                                i.NM_ITEM,
			                                'R' AS CO_CATEGORIA,
			                                'Receita' AS NM_GRUPO,
			                                s.ROWID AS CD_SUBGRUPO,
			                                s.NM_SUBGRUPO,
			                                v.ROWID AS COD_VISITA,
			                                v.NUM_ANO_REFERENCIA,
			                                v.NUM_MES_REFERENCIA
			                                , SUM(CASE WHEN c.CO_COLUNA = 'QUANTIDADE'		THEN vc.NUM_VALOR ELSE 0 END)	as QUANTIDADE
    			                                , SUM(CASE WHEN c.CO_COLUNA = 'VALOR_UNITARIO'	THEN vc.NUM_VALOR ELSE 0 END)	as VALOR_UNITARIO
				                                , CAST(MAX(vc.DAT_SINCRONIZACAO) AS DATE) as Sinc
                                            FROM VISITA_COLUNA vc
    			                                INNER JOIN VISITA v on vc.COD_VISITA = v.ROWID
    			                                INNER JOIN ITEM i on vc.COD_ITEM = i.ROWID
				                                INNER JOIN SUBGRUPO s on i.CD_SUBGRUPO = s.ROWID
				                                INNER JOIN GRUPO g on g.ROWID = s.CD_GRUPO
    			                                INNER JOIN COLUNA c on vc.COD_COLUNA = c.ROWID
    			                                INNER JOIN PROPRIEDADE p on vc.COD_PROPRIEDADE = p.ROWID
    			                                INNER JOIN (SELECT DISTINCT COD_PROPRIEDADE FROM PROPRIEDADE_TECNICO WHERE DAT_TERMINO IS NULL OR DAT_TERMINO >= getdate()) pt on p.ROWID = pt.COD_PROPRIEDADE
    		                                WHERE c.CO_COLUNA in ('QUANTIDADE', 'VALOR_UNITARIO')
				                                AND G.CD_GRUPO = 15
				                                AND S.ROWID NOT IN ('11AC410E-468F-4DB1-A192-5EE9A159C8E5','C3F1322D-3BBF-4B0C-87F4-36A802D17A1E') /*Empréstimo - recebimento; Investimento - venda de bem*/
				                                AND I.ROWID NOT IN(
					                                'B1EB7488-B6D8-44C6-ADFE-6AE2DEE3572D',
					                                '2CCEA147-8333-4695-8A54-11438143038C',
					                                '01363468-64CD-447D-B1E7-BF38E19FC3A3',
					                                'A978CD25-2270-4665-AA2E-1260D122E33E',
					                                'E14FB94D-38A7-42D1-9266-97F3A1FDFC9C',
					                                '621E0FAC-FE44-49CA-AB20-478FA4E6F2EB',
					                                '088D40A5-43FD-4821-AC73-CC5F3D673C8B',
					                                'C8E0ED7B-C95C-4CC3-B842-E3CF29464D18'
				                                )
				                                AND (v.FLG_RESGATE <> 1 OR v.FLG_RESGATE IS NULL)
				                                AND v.DAT_EXCLUSAO is null
    			                                AND vc.DAT_EXCLUSAO IS NULL
    			                                AND p.ROWID = {propriedadeTecnico.CodPropriedade}
				                                AND v.DAT_REFERENCIA >= DATEADD (m, -12,CONCAT(YEAR(cast(getdate() as date)),'-',MONTH(cast(getdate() as date)),'-','01'))
				                                AND v.DAT_REFERENCIA <= CONCAT(YEAR(cast(getdate() as date)),'-',MONTH(cast(getdate() as date)),'-','01')
			                                GROUP BY p.NM_IMOVEL, i.ROWID, i.NM_ITEM, s.ROWID, s.NM_SUBGRUPO,v.ROWID, v.NUM_ANO_REFERENCIA, v.NUM_MES_REFERENCIA
    		                                ) dados
                                GROUP BY dados.NUM_ANO_REFERENCIA, dados.NUM_MES_REFERENCIA
                                ORDER BY 1
                            ";

            // Date here comes from joining the year and the unpadded month into a string that is
            // cast to a date, and Number is not cast.
            return await _repository.Context.Database.SqlQuery<StatisticCardDto>(sqlpecuaria).ToListAsync();
        }
        else
        {
            // Same aggregation as the other branch but without the item exclusions. DATEFROMPARTS
            // builds the month date directly, and the product is cast to decimal.
            FormattableString sql = $@"
                                    SELECT
	                                    DATEFROMPARTS(dados.NUM_ANO_REFERENCIA, dados.NUM_MES_REFERENCIA, 1) as Date,
	                                    CAST(SUM(ISNULL(dados.QUANTIDADE,0) * ISNULL(dados.VALOR_UNITARIO,0)) as decimal) as Number,
                                        null as Sinc
                                    FROM (
			                                SELECT DISTINCT
			                                p.NM_IMOVEL,
			                                i.ROWID AS CD_ITEM,
			                                i.NM_ITEM,
			                                'R' AS CO_CATEGORIA,
			                                'Receita' AS NM_GRUPO,
			                                s.ROWID AS CD_SUBGRUPO,
			                                s.NM_SUBGRUPO,
			                                v.ROWID AS COD_VISITA,
			                                v.NUM_ANO_REFERENCIA,
			                                v.NUM_MES_REFERENCIA
			                                , SUM(CASE WHEN c.CO_COLUNA = 'QUANTIDADE'		THEN vc.NUM_VALOR ELSE 0 END)	as QUANTIDADE
    							                , SUM(CASE WHEN c.CO_COLUNA = 'VALOR_UNITARIO'	THEN vc.NUM_VALOR ELSE 0 END)	as VALOR_UNITARIO
								                , CAST(MAX(vc.DAT_SINCRONIZACAO) AS DATE) as Sinc
                                            FROM VISITA_COLUNA vc
    							                INNER JOIN VISITA v on vc.COD_VISITA = v.ROWID
    							                INNER JOIN ITEM i on vc.COD_ITEM = i.ROWID
				                                INNER JOIN SUBGRUPO s on i.CD_SUBGRUPO = s.ROWID
				                                INNER JOIN GRUPO g on g.ROWID = s.CD_GRUPO
    							                INNER JOIN COLUNA c on vc.COD_COLUNA = c.ROWID
    							                INNER JOIN PROPRIEDADE p on vc.COD_PROPRIEDADE = p.ROWID
    							                INNER JOIN (SELECT DISTINCT COD_PROPRIEDADE FROM PROPRIEDADE_TECNICO WHERE DAT_TERMINO IS NULL OR DAT_TERMINO >= getdate()) pt on p.ROWID = pt.COD_PROPRIEDADE
    		                                WHERE c.CO_COLUNA in ('QUANTIDADE', 'VALOR_UNITARIO')
								                AND G.CD_GRUPO = 15
								                AND S.ROWID NOT IN ('11AC410E-468F-4DB1-A192-5EE9A159C8E5','C3F1322D-3BBF-4B0C-87F4-36A802D17A1E')
								                AND (v.FLG_RESGATE <> 1 OR v.FLG_RESGATE IS NULL)
				                                AND v.DAT_EXCLUSAO is null
    		                                    AND vc.DAT_EXCLUSAO IS NULL
    		                                    AND p.ROWID = {propriedadeTecnico.CodPropriedade}
				                                AND v.DAT_REFERENCIA >= DATEADD (m, -12,CONCAT(YEAR(cast(getdate() as date)),'-',MONTH(cast(getdate() as date)),'-','01'))
                                                AND v.DAT_REFERENCIA <= CONCAT(YEAR(cast(getdate() as date)),'-',MONTH(cast(getdate() as date)),'-','01')
								                GROUP BY p.NM_IMOVEL, i.ROWID, i.NM_ITEM, s.ROWID, s.NM_SUBGRUPO,v.ROWID, v.NUM_ANO_REFERENCIA, v.NUM_MES_REFERENCIA
    		                                ) dados
                                    GROUP BY dados.NUM_ANO_REFERENCIA, dados.NUM_MES_REFERENCIA
                                    ORDER BY 1
                                ";

            // Months with no qualifying visit cells produce no row, so the list can have gaps or
            // be empty.
            return await _repository.Context.Database.SqlQuery<StatisticCardDto>(sql).ToListAsync();
        }
    }

    /// <summary>
    /// Throws when rowIdPropriedade matches no PropriedadeTecnico RowId. Otherwise it totals
    /// quantity times unit value per month for the items selected by the INDICADOR_CONFIG rules of
    /// that link's activity.
    /// </summary>
    public async Task<List<StatisticCardDto>> GetStatisticCard4(Guid rowIdPropriedade)
    {
        var propriedadeTecnico = await _propriedadeTecnicoRepository.Entity.FirstOrDefaultAsync(x => x.RowId == rowIdPropriedade)
            ?? throw new Exception("Não Existe Técnico vinculado a esta Propriedade");

        Console.WriteLine($"XXXXXXXXXXXXXXXXXXX {propriedadeTecnico.CodPropriedade}");
        // Every INDICADOR_CONFIG subquery below is filtered on this activity. If it is null, no
        // config row can match it, so the IN block excludes every item and the result is empty.
        Guid? insumosAdquiridosAtividade = propriedadeTecnico.CodAtividade;

        // An item counts only if it is listed, or its subgroup or group is listed, in some *_IN
        // rule for this activity with DSC_VARIAVEL 'StatisticCard4', and it is hit by no *_NOT
        // rule at item, subgroup or group level. The IS NOT NULL filters are needed because a NOT
        // IN list containing NULL evaluates to unknown and would reject every row.
        // RIGHT('00'+month,2) pads the month to two digits, so month 3 becomes '03'.
        // ISNULL(FLG_RESGATE,0) = 0 keeps visits whose flag is null or 0.
        FormattableString sqlpecuaria = $@"
                                SELECT
		                            CAST(CAST(dados.NUM_ANO_REFERENCIA as varchar) + '-' + RIGHT('00'+CAST(dados.NUM_MES_REFERENCIA AS VARCHAR(2)),2)+'-01' AS DATE) as Date,
		                            SUM(dados.QUANTIDADE*dados.VALOR_UNITARIO) as Number,
                                    null as Sinc
                                FROM (
    	                            SELECT
    		                            i.CD_ITEM
    		                            , v.ROWID
    		                            , v.NUM_ANO_REFERENCIA
    		                            , v.NUM_MES_REFERENCIA
    		                            , SUM(CASE WHEN c.CO_COLUNA = 'QUANTIDADE'		THEN vc.NUM_VALOR ELSE 0	END) as QUANTIDADE
    		                            , SUM(CASE WHEN c.CO_COLUNA = 'VALOR_UNITARIO'	THEN vc.NUM_VALOR ELSE 0.0	END) as VALOR_UNITARIO
    	                            FROM VISITA_COLUNA vc
    		                            INNER JOIN VISITA v on vc.COD_VISITA = v.ROWID
    		                            INNER JOIN ITEM I on vc.COD_ITEM = I.ROWID
    		                            INNER JOIN SUBGRUPO S on I.CD_SUBGRUPO = S.ROWID
    		                            INNER JOIN GRUPO G on S.CD_GRUPO = G.ROWID
    		                            INNER JOIN COLUNA c on vc.COD_COLUNA = c.ROWID
    	                            WHERE C.CO_COLUNA in ('QUANTIDADE','VALOR_UNITARIO')
    	                            AND VC.DAT_EXCLUSAO IS NULL
		                            AND V.DAT_EXCLUSAO IS NULL
		                            AND V.COD_PROPRIEDADE = {propriedadeTecnico.CodPropriedade}
		                            AND V.DAT_REFERENCIA >= DATEADD (m, -12,CONCAT(YEAR(cast(getdate() as date)),'-',MONTH(cast(getdate() as date)),'-','01'))
		                            AND V.DAT_REFERENCIA <= CONCAT(YEAR(cast(getdate() as date)),'-',MONTH(cast(getdate() as date)),'-','01')
                                    AND ISNULL(V.FLG_RESGATE,0) = 0
		                            AND I.ROWID NOT IN (SELECT COD_ITEM_NOT FROM INDICADOR_CONFIG WHERE DAT_EXCLUSAO IS NULL AND COD_ATIVIDADE = {insumosAdquiridosAtividade} AND DSC_VARIAVEL = 'StatisticCard4' AND COD_ITEM_NOT IS NOT NULL)
		                            AND S.ROWID NOT IN (SELECT COD_SUBGRUPO_NOT FROM INDICADOR_CONFIG WHERE DAT_EXCLUSAO IS NULL AND COD_ATIVIDADE = {insumosAdquiridosAtividade} AND DSC_VARIAVEL = 'StatisticCard4' AND COD_SUBGRUPO_NOT IS NOT NULL)
		                            AND G.ROWID NOT IN (SELECT COD_GRUPO_NOT FROM INDICADOR_CONFIG WHERE DAT_EXCLUSAO IS NULL AND COD_ATIVIDADE = {insumosAdquiridosAtividade} AND DSC_VARIAVEL = 'StatisticCard4' AND COD_GRUPO_NOT IS NOT NULL)
		                            AND (I.ROWID IN (SELECT COD_ITEM_IN FROM INDICADOR_CONFIG WHERE DAT_EXCLUSAO IS NULL AND COD_ATIVIDADE = {insumosAdquiridosAtividade} AND DSC_VARIAVEL = 'StatisticCard4' AND COD_ITEM_IN IS NOT NULL)
			                            or S.ROWID IN (SELECT COD_SUBGRUPO_IN FROM INDICADOR_CONFIG WHERE DAT_EXCLUSAO IS NULL AND COD_ATIVIDADE = {insumosAdquiridosAtividade} AND DSC_VARIAVEL = 'StatisticCard4' AND COD_SUBGRUPO_IN IS NOT NULL)
			                            or G.ROWID IN (SELECT COD_GRUPO_IN FROM INDICADOR_CONFIG WHERE DAT_EXCLUSAO IS NULL AND COD_ATIVIDADE = {insumosAdquiridosAtividade} AND DSC_VARIAVEL = 'StatisticCard4' AND COD_GRUPO_IN IS NOT NULL)
		                            )
		                            GROUP BY i.CD_ITEM, v.ROWID, v.NUM_ANO_REFERENCIA, v.NUM_MES_REFERENCIA
	                            ) dados
	                            GROUP BY dados.NUM_ANO_REFERENCIA, dados.NUM_MES_REFERENCIA
	                            ORDER BY dados.NUM_ANO_REFERENCIA, dados.NUM_MES_REFERENCIA
                              ";
        // Rows come back ordered by year and then month.
        return await _repository.Context.Database.SqlQuery<StatisticCardDto>(sqlpecuaria).ToListAsync();
    }
}
