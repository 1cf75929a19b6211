/*
 * Builds a property's dairy reports by sending SQL text with SqlParameter values to the
 * _repository field's RawSqlQueryAsync and wrapping each result in a DxDataGridDto. Every query
 * keeps only animals of the given property that are not deleted, dead, slaughtered, sold or
 * stillborn. All but the sanitary events list also leave out any animal whose ROWID appears in
 * SEMEN. The methods share no state besides _repository and can be called in any order. The period
 * reports write default or rounded dates back into the FilterPeriodoBaseDto they receive, so the
 * caller sees those values. The milk history report also pivots the rows in memory into one row
 * per animal, with a column per month and a closing row of averages.
 */
using SolvoRa.Application.Dtos.Relatorios;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Propriedade;
using Microsoft.Data.SqlClient;

namespace SolvoRa.Application.Services;

internal partial class RelatoriosService : IRelatoriosService
{
    /// <summary>
    /// Lists each remaining animal with its category name and production lot name, ordered by lot
    /// code so animals of the same lot come together. The inner JOIN on CATEGORIA_ANIMAL leaves out
    /// animals whose category row is missing. The lot subquery yields NULL for an animal with no
    /// lot. RECOMENDACAO is always the literal 'INDEFINIDO'.
    /// </summary>
    public async Task<DxDataGridDto<ListagemPorLotesDto>> ListagemPorLotes(Guid idPropriedade)
    {
        var rowidPropriedade = idPropriedade;
        string queryString = @"SELECT 
                        A.DSC_IDENTIFICACAO,
	                    /*Campos Solicitados*/
	                    A.COD_ANIMAL,
	                    A.NM_ANIMAL,
	                    CAT.DSC_NOME AS CATEGORIA_ANIMAL,
	                    (SELECT NM_LOTE_PRODUCAO FROM LOTE_PRODUCAO WHERE A.COD_LOTE_PRODUCAO = ROWID) AS LOTE,
	                    'INDEFINIDO' AS RECOMENDACAO
	                    /*Fim Campos Solicitados*/

                    FROM ANIMAL A
                    JOIN CATEGORIA_ANIMAL CAT ON CAT.ROWID = A.COD_CATEGORIA_ANIMAL
                    WHERE A.COD_PROPRIEDADE = @ROWID_PROPRIEDADE
                        AND A.DAT_EXCLUSAO IS NULL
                        AND A.FLG_ANIMAL_MORTO = 0
                        AND A.FLG_ANIMAL_ABATE = 0
                        AND A.FLG_ANIMAL_VENDIDO = 0
                        AND A.FLG_NATIMORTO = 0
                        --AND A.DAT_VENDA IS NULL
                    AND A.ROWID NOT IN (SELECT COD_ANIMAL FROM SEMEN)
                    ORDER BY A.COD_LOTE_PRODUCAO";

        // The property Guid goes in as a parameter rather than into the SQL text, so the query
        // string stays constant.
        var parameters = new SqlParameter[]
        {
            new SqlParameter("@ROWID_PROPRIEDADE", rowidPropriedade),
        };

        var data = await _repository.RawSqlQueryAsync<ListagemPorLotesDto>(queryString, parameters);

        return new DxDataGridDto<ListagemPorLotesDto>
        {
            data = data
        };
    }

    /// <summary>
    /// Returns one row for each animal that has at least one milking record with ORDENHA_1 above
    /// zero. The row holds the dates of its two latest such records, the three milkings of the
    /// latest one and their total, its last calving, the days since calving and the expected
    /// drying-off date.
    /// </summary>
    public async Task<DxDataGridDto<RelatorioControleLeiteiroDto>> RelatorioControleLeiteiro(FilterPeriodoBaseDto dto)
    {
        var rowidPropriedade = dto.COD_PROPRIEDADE;

        // These defaults are stored on the caller's dto itself, not on a copy.
        if (!dto.DAT_INICIAL.HasValue) { dto.DAT_INICIAL = new DateTime(1900, 01, 01); }
        if (!dto.DAT_FINAL.HasValue) { dto.DAT_FINAL = new DateTime(1900, 01, 01); }

        // PENULTIMO takes MIN over the TOP 2 latest dates, so an animal with a single qualifying
        // record gets the same date in both columns. ULTIMO_PARTO prefers A.DAT_ULTIMO_PARTO;
        // otherwise it falls back to the latest PARTO of that mother that has a COBERTURA row with
        // the same ROWID for the same female. DEL is the absolute number of days between that date
        // and GETDATE(), and it is NULL when no birth date is found. PREVISAO_SECAGEM adds 225
        // days to the latest non-deleted covering. PROD_TOTAL counts a missing milking as 0, so
        // 12, 10 and NULL give 22.
        string queryString = @"SELECT
	                     DADOS.DSC_IDENTIFICACAO
	                    ,DADOS.COD_ANIMAL
	                    ,DADOS.LOTE
	                    ,DADOS.NM_ANIMAL
	                    ,DADOS.PENULTIMO_CONTROLE_LEITEIRO
	                    ,DADOS.ULTIMO_CONTROLE_LEITEIRO
	                    ,DADOS.ORDENHA_1
	                    ,DADOS.ORDENHA_2
	                    ,DADOS.ORDENHA_3
	                    ,COALESCE(DADOS.ORDENHA_1,0) + COALESCE(DADOS.ORDENHA_2,0) + COALESCE(DADOS.ORDENHA_3,0) PROD_TOTAL
	                    ,DADOS.ULTIMO_PARTO
	                    ,DADOS.DEL
	                    ,DADOS.PREVISAO_SECAGEM
                    FROM(
                    SELECT 
	                     A.DSC_IDENTIFICACAO
	                    ,A.COD_ANIMAL
	                    ,A.NM_ANIMAL
	                    ,CASE WHEN LT.NM_LOTE_PRODUCAO IS NULL THEN 'Sem Lote' ELSE LT.NM_LOTE_PRODUCAO END AS LOTE
	                    ,(SELECT MIN(dados.DAT_ORDENHA) FROM (SELECT TOP 2 CL.DAT_ORDENHA FROM CONTROLE_LEITEIRO CL WHERE CL.COD_ANIMAL = A.ROWID AND CL.DAT_EXCLUSAO IS NULL AND CL.ORDENHA_1 > 0 ORDER BY CL.DAT_ORDENHA DESC) AS dados ) AS PENULTIMO_CONTROLE_LEITEIRO
	                    ,(SELECT MAX(CL.DAT_ORDENHA) FROM CONTROLE_LEITEIRO CL WHERE CL.COD_ANIMAL = A.ROWID AND CL.DAT_EXCLUSAO IS NULL AND CL.ORDENHA_1 > 0) AS ULTIMO_CONTROLE_LEITEIRO
	                    ,CASE WHEN A.DAT_ULTIMO_PARTO IS NULL THEN (SELECT MAX(P.DAT_PARTO) FROM PARTO P INNER JOIN COBERTURA C ON C.ROWID = P.ROWID AND C.COD_FEMEA = A.ROWID WHERE P.COD_MAE = A.ROWID) ELSE A.DAT_ULTIMO_PARTO END ULTIMO_PARTO
	                    ,ABS(DATEDIFF(DAY,
			                    (CASE WHEN A.DAT_ULTIMO_PARTO IS NULL THEN (SELECT MAX(P.DAT_PARTO) FROM PARTO P INNER JOIN COBERTURA C ON C.ROWID = P.ROWID AND C.COD_FEMEA = A.ROWID WHERE P.COD_MAE = A.ROWID) ELSE A.DAT_ULTIMO_PARTO END),
			                    GETDATE()
		                        )
	                        )AS DEL
	                    ,(DATEADD(DAY,225,(SELECT MAX(C.DAT_COBERTURA) FROM COBERTURA C WHERE C.COD_FEMEA = A.ROWID AND C.DAT_EXCLUSAO IS NULL))) AS PREVISAO_SECAGEM
                        ,(SELECT ORDENHA_1 FROM CONTROLE_LEITEIRO CL WHERE CL.COD_ANIMAL = A.ROWID AND CL.DAT_ORDENHA = (SELECT MAX(CL.DAT_ORDENHA) FROM CONTROLE_LEITEIRO CL WHERE CL.COD_ANIMAL = A.ROWID AND CL.DAT_EXCLUSAO IS NULL AND CL.ORDENHA_1 > 0) AND CL.DAT_EXCLUSAO IS NULL AND CL.ORDENHA_1 > 0) ORDENHA_1
                        ,(SELECT ORDENHA_2 FROM CONTROLE_LEITEIRO CL WHERE CL.COD_ANIMAL = A.ROWID AND CL.DAT_ORDENHA = (SELECT MAX(CL.DAT_ORDENHA) FROM CONTROLE_LEITEIRO CL WHERE CL.COD_ANIMAL = A.ROWID AND CL.DAT_EXCLUSAO IS NULL AND CL.ORDENHA_1 > 0) AND CL.DAT_EXCLUSAO IS NULL AND CL.ORDENHA_1 > 0) ORDENHA_2
                        ,(SELECT ORDENHA_3 FROM CONTROLE_LEITEIRO CL WHERE CL.COD_ANIMAL = A.ROWID AND CL.DAT_ORDENHA = (SELECT MAX(CL.DAT_ORDENHA) FROM CONTROLE_LEITEIRO CL WHERE CL.COD_ANIMAL = A.ROWID AND CL.DAT_EXCLUSAO IS NULL AND CL.ORDENHA_1 > 0) AND CL.DAT_EXCLUSAO IS NULL AND CL.ORDENHA_1 > 0) ORDENHA_3
                    FROM ANIMAL A
                    LEFT JOIN LOTE_PRODUCAO LT ON LT.ROWID = A.COD_LOTE_PRODUCAO AND LT.DAT_EXCLUSAO IS NULL
                    WHERE A.COD_PROPRIEDADE = @ROWID_PROPRIEDADE
                    AND A.DAT_EXCLUSAO IS NULL
                    AND A.FLG_ANIMAL_MORTO = 0
                    AND A.FLG_ANIMAL_ABATE = 0
                    AND A.FLG_ANIMAL_VENDIDO = 0
                    AND A.FLG_NATIMORTO = 0
                    AND A.ROWID NOT IN (SELECT COD_ANIMAL FROM SEMEN)
                    )AS DADOS
                    WHERE DADOS.ULTIMO_CONTROLE_LEITEIRO IS NOT NULL";

        var parameters = new SqlParameter[]
        {
            new SqlParameter("@ROWID_PROPRIEDADE", rowidPropriedade),
            new SqlParameter("@DATA_INICIAL", dto.DAT_INICIAL.GetValueOrDefault().Date),
            new SqlParameter("@DATA_FINAL", dto.DAT_FINAL.GetValueOrDefault().Date),
        };

        var data = await _repository.RawSqlQueryAsync<RelatorioControleLeiteiroDto>(queryString, parameters);

        return new DxDataGridDto<RelatorioControleLeiteiroDto>
        {
            data = data
        };
    }
    /// <summary>
    /// Groups the milking records dated within the period by production lot name and gives the
    /// number of distinct animals, the summed milk of the three milkings, and the average per
    /// animal as text. Records of animals with no lot, or with a deleted lot, fall under 'Sem
    /// Lote'. Two lots with the same name end up in one row. For example, 300 litres over 4 animals
    /// give "75 L/animal".
    /// </summary>
    public async Task<DxDataGridDto<RelatorioControleLeiteiroProdTotalDto>> RelatorioControleLeiteiroProdTotal(FilterPeriodoBaseDto dto)
    {
        var rowidPropriedade = dto.COD_PROPRIEDADE;

        // With a missing start date the range begins at 01/01/1900; with a missing end date it
        // runs to the latest representable date, so either end can be left open.
        if (!dto.DAT_INICIAL.HasValue) { dto.DAT_INICIAL = new DateTime(1900, 01, 01); }
        if (!dto.DAT_FINAL.HasValue) { dto.DAT_FINAL = DateTime.MaxValue; }

        string queryString = @"SELECT 
	                         CASE WHEN LP.NM_LOTE_PRODUCAO IS NULL THEN 'Sem Lote' ELSE LP.NM_LOTE_PRODUCAO END AS LOTE
	                        ,COUNT(DISTINCT(A.ROWID)) QTD_ANIMAIS
	                        ,SUM(COALESCE(CL.ORDENHA_1,0)) + SUM(COALESCE(CL.ORDENHA_2,0)) + SUM(COALESCE(CL.ORDENHA_3,0)) PROD_TOTAL
	                        ,CONCAT(CAST((SUM(COALESCE(CL.ORDENHA_1,0)) + SUM(COALESCE(CL.ORDENHA_2,0)) + SUM(COALESCE(CL.ORDENHA_3,0))) / COUNT(DISTINCT(A.ROWID)) AS FLOAT), ' L/animal') MEDIA_PROD_ANIMAL
                        FROM CONTROLE_LEITEIRO CL
                        INNER JOIN ANIMAL A ON A.ROWID = CL.COD_ANIMAL
                        LEFT JOIN LOTE_PRODUCAO LP ON LP.ROWID = A.COD_LOTE_PRODUCAO AND LP.DAT_EXCLUSAO IS NULL
                        WHERE A.COD_PROPRIEDADE = @ROWID_PROPRIEDADE
                        AND CL.DAT_ORDENHA >= @DATA_INICIAL AND CL.DAT_ORDENHA <= @DATA_FINAL
                        AND CL.DAT_EXCLUSAO IS NULL
                        AND A.DAT_EXCLUSAO IS NULL
                        AND A.FLG_ANIMAL_MORTO = 0
                        AND A.FLG_ANIMAL_ABATE = 0
                        AND A.FLG_ANIMAL_VENDIDO = 0
                        AND A.FLG_NATIMORTO = 0
                        AND A.ROWID NOT IN (SELECT COD_ANIMAL FROM SEMEN)
                        GROUP BY LP.NM_LOTE_PRODUCAO";

        // .Date drops the time of day from both limits before the query compares DAT_ORDENHA with
        // >= and <=. With the open end defaulted above, that limit is the last day of the largest
        // DateTime.
        var parameters = new SqlParameter[]
        {
            new SqlParameter("@ROWID_PROPRIEDADE", rowidPropriedade),
            new SqlParameter("@DATA_INICIAL", dto.DAT_INICIAL.GetValueOrDefault().Date),
            new SqlParameter("@DATA_FINAL", dto.DAT_FINAL.GetValueOrDefault().Date),
        };

        var data = await _repository.RawSqlQueryAsync<RelatorioControleLeiteiroProdTotalDto>(queryString, parameters);

        return new DxDataGridDto<RelatorioControleLeiteiroProdTotalDto>
        {
            data = data
        };
    }

    /// <summary>
    /// Builds a pivot of monthly milk averages for female animals, optionally limited to one lot.
    /// The rows are returned as dictionaries so the set of month columns can follow the chosen
    /// period.
    /// </summary>
    public async Task<DxDataGridDto<Dictionary<string, object>>> RelatorioHistoricoControleLeiteiro(FilterPeriodoBaseDto dto)
    {
        var propriedadeIdRowid = dto.COD_PROPRIEDADE;

        var result = new List<RelatorioHistoricoLeiteiroDataDto>();
        var data = new List<Dictionary<string, object>>();

        // If either date is missing, the report is an empty grid and no column list is set.
        if (dto.DAT_INICIAL == null || dto.DAT_FINAL == null)
        {
            return new DxDataGridDto<Dictionary<string, object>>()
            {
                data = data
            };
        };

        // Widens the period to whole months. A start on the 15th of March becomes the 1st of
        // March. An end anywhere in February first becomes the 1st of February; adding one month
        // and removing one day then gives the 28th or 29th.
        dto.DAT_INICIAL = new DateTime(dto.DAT_INICIAL.Value.Year, dto.DAT_INICIAL.Value.Month, 1);
        dto.DAT_FINAL = new DateTime(dto.DAT_FINAL.Value.Year, dto.DAT_FINAL.Value.Month, 1);
        dto.DAT_FINAL = dto.DAT_FINAL.Value.AddMonths(1).AddDays(-1); //Arredonda o último dia do mês

        var columns = new List<string>();

        // The inner query moves each record's date to the first day of its month and adds the
        // three milkings, counting NULL as 0. The outer query keeps the months inside the period
        // and averages per animal and month, so records of 20 and 24 litres in one month give 22.
        // Because the dates are month starts and DAT_FINAL is a month's last day, the final month
        // is included. A NULL @COD_LOTE lets every lot through.
        string queryString = @"SELECT 
	                        COD_ANIMAL
	                        ,DSC_IDENTIFICACAO
	                        ,NM_ANIMAL
	                        ,DAT_ORDENHA
	                        ,AVG(DEL) AS DEL
	                        ,AVG(VALOR_ORDENHAS) AS VALOR_ORDENHAS
                        FROM (
	                        SELECT
	                            CL.COD_ANIMAL
	                            ,A.DSC_IDENTIFICACAO
	                            ,A.NM_ANIMAL
	                            ,CAST(CONCAT(YEAR(CL.DAT_ORDENHA), '-', RIGHT('0' + CAST(MONTH(CL.DAT_ORDENHA) AS VARCHAR), 2),'-01') AS DATE) AS DAT_ORDENHA
	                            ,ISNULL(ORDENHA_1, 0) + ISNULL(ORDENHA_2, 0) + ISNULL(ORDENHA_3, 0) AS VALOR_ORDENHAS
	                            ,ABS(
		                            DATEDIFF(DAY,
		                            (CASE WHEN A.DAT_ULTIMO_PARTO IS NULL THEN (SELECT MAX(P.DAT_PARTO) FROM PARTO P INNER JOIN COBERTURA C ON C.ROWID = P.ROWID AND C.COD_FEMEA = A.ROWID WHERE P.COD_MAE = A.ROWID) ELSE A.DAT_ULTIMO_PARTO END),
		                            GETDATE()
		                            )
	                            ) AS DEL
                            FROM CONTROLE_LEITEIRO CL
                            INNER JOIN ANIMAL A ON A.ROWID = CL.COD_ANIMAL
                            LEFT JOIN LOTE_PRODUCAO LT ON LT.ROWID = A.COD_LOTE_PRODUCAO AND LT.DAT_EXCLUSAO IS NULL
                            WHERE A.COD_PROPRIEDADE = @ROWID_PROPRIEDADE
	                        AND A.DAT_EXCLUSAO IS NULL
	                        AND LT.DAT_EXCLUSAO IS NULL
                            AND CL.DAT_EXCLUSAO IS NULL
	                        AND A.FLG_ANIMAL_MORTO = 0
	                        AND A.FLG_ANIMAL_ABATE = 0
	                        AND A.FLG_ANIMAL_VENDIDO = 0
	                        AND A.FLG_NATIMORTO = 0
	                        AND A.ROWID NOT IN (SELECT COD_ANIMAL FROM SEMEN)
	                        AND A.FLG_SEXO = 'F'
                            AND (@COD_LOTE IS NULL OR LT.ROWID = @COD_LOTE)
                        ) AS DADOS
                        WHERE 1=1
                        AND DADOS.DAT_ORDENHA >= @DATA_INICIAL 
                        AND DADOS.DAT_ORDENHA <= @DATA_FINAL
                        GROUP BY COD_ANIMAL, DSC_IDENTIFICACAO, NM_ANIMAL, DAT_ORDENHA";

        var parameters = new SqlParameter[]
        {
            new SqlParameter("@ROWID_PROPRIEDADE", propriedadeIdRowid),
            new SqlParameter("@DATA_INICIAL", dto.DAT_INICIAL.GetValueOrDefault().Date),
            new SqlParameter("@DATA_FINAL", dto.DAT_FINAL.GetValueOrDefault().Date),
            new SqlParameter("@COD_LOTE", dto.COD_LOTE is null ? DBNull.Value : dto.COD_LOTE.GetValueOrDefault())
        };

        var dataBase = await _repository.RawSqlQueryAsync<RelatorioHistoricoLeiteiroDataDto>(queryString, parameters);

        // Month labels use "MM/yyyy" and are sorted by date. Distinct keeps the first occurrence
        // of each label, so the columns stay in chronological order.
        columns = dataBase.OrderBy(o => o.DAT_ORDENHA).Select(s => s.DAT_ORDENHA.ToString("MM/yyyy")).Distinct().ToList();

        // Builds one dictionary per animal. The fixed fields come from its first row; DEL depends
        // only on the animal, so any row gives the same value. Every month key is set to null
        // before the months that have data are filled in. This way each row has the same keys, and
        // months without records stay null.
        foreach (var group in dataBase.GroupBy(g => g.COD_ANIMAL))
        {
            var json = new Dictionary<string, object>();
            json.Add("COD_ANIMAL", group.Key);
            json.Add("NM_ANIMAL", group.FirstOrDefault().NM_ANIMAL);
            json.Add("DSC_IDENTIFICACAO", group.FirstOrDefault().DSC_IDENTIFICACAO);
            json.Add("DEL", group.FirstOrDefault().DEL);

            foreach (var key in columns)
            {
                json.Add(key, null);
            }

            var vales = group.ToList();

            foreach (var item in vales)
            {
                json[item.DAT_ORDENHA.ToString("MM/yyyy")] = item.VALOR_ORDENHAS;
            }

            data.Add(json);
        }

        // The average row is added only when at least one animal row exists, so an empty result
        // has no averages.
        if (data.Count() > 0)
        {
            // DSC_IDENTIFICACAO carries the label "Média", while COD_ANIMAL and NM_ANIMAL are
            // null. An animal whose DEL is null counts as 0 in the DEL average.
            var lastLine = new Dictionary<string, object>() {
            { "COD_ANIMAL", null },
            { "NM_ANIMAL", null },
            { "DSC_IDENTIFICACAO", "Média"},
            { "DEL", data.Select(s => ((int?)s["DEL"]).GetValueOrDefault()).Average()}
        };

            //Calcula a linha com as médias de cada coluna
            foreach (var col in columns)
            {
                // Null month cells count as 0 here. So if one animal has 20 and another has no
                // record that month, the average is 10 rather than 20.
                lastLine.Add(col, data.Select(s => ((decimal?)s[col]).GetValueOrDefault()).Average());
            }
            data.Add(lastLine);
        }

        // Creates one grid column per month label. The dataField is the same key used in the
        // dictionaries, so each cell binds to its month.
        List<DxDataGridColumnDto> dynamicColumns = new List<DxDataGridColumnDto>();
        foreach (var item in columns)
        {
            dynamicColumns.Add(new DxDataGridColumnDto()
            {
                dataField = item,
                caption = item,
                width = "auto"
            });
        }

        // The column list of a new DxDataGridDto of RelatorioHistoricoControleLeiteiroDto goes
        // ahead of the month columns in the returned grid.
        DxDataGridDto<RelatorioHistoricoControleLeiteiroDto> staticColumns = new DxDataGridDto<RelatorioHistoricoControleLeiteiroDto>();

        //Combina as columnas dinamicas com as colunas estáticas
        return new DxDataGridDto<Dictionary<string, object>>
        {
            columns = staticColumns.columns.Concat(dynamicColumns).ToList(),
            data = data
        };
    }
    /// <summary>
    /// Lists every non-deleted sanitary event of the property's remaining animals, with its type
    /// and date, one row per event. Because all the joins are inner, animals with no events do not
    /// appear, and neither do events whose category or event type row is missing. MOTIVO is always
    /// the literal 'INDEFINIDO'.
    /// </summary>
    public async Task<DxDataGridDto<RelatorioEventosSanitariosDto>> RelatorioEventosSanitarios(Guid idPropriedade)
    {
        var rowidPropriedade = idPropriedade;
        string queryString = @"SELECT 
                        A.DSC_IDENTIFICACAO,
	                    /*Campos Solicitados*/
	                    A.COD_ANIMAL,
	                    A.NM_ANIMAL,
	                    CAT.DSC_NOME AS CATEGORIA_ANIMAL,
	                    TSAN.DSC_TIPO_EVENTO_SANITARIO,
	                    SAN.DAT_EVENTO,
	                    'INDEFINIDO' AS MOTIVO
	                    /*Fim Campos Solicitados*/

                    FROM ANIMAL A
                    JOIN CATEGORIA_ANIMAL CAT ON CAT.ROWID = A.COD_CATEGORIA_ANIMAL
                    JOIN EVENTO_SANITARIO SAN ON SAN.COD_ANIMAL = A.ROWID AND SAN.DAT_EXCLUSAO IS NULL
                    JOIN TIPO_EVENTO_SANITARIO TSAN ON TSAN.ROWID = SAN.COD_TIPO_EVENTO_SANITARIO
                    WHERE A.COD_PROPRIEDADE = @ROWID_PROPRIEDADE
                        AND A.DAT_EXCLUSAO IS NULL
                        AND A.FLG_ANIMAL_MORTO = 0
                        AND A.FLG_ANIMAL_ABATE = 0
                        AND A.FLG_ANIMAL_VENDIDO = 0
                        AND A.FLG_NATIMORTO = 0";

        var parameters = new SqlParameter[]
        {
            new SqlParameter("@ROWID_PROPRIEDADE", rowidPropriedade),
        };

        var data = await _repository.RawSqlQueryAsync<RelatorioEventosSanitariosDto>(queryString, parameters);

        return new DxDataGridDto<RelatorioEventosSanitariosDto>
        {
            data = data
        };
    }
}
