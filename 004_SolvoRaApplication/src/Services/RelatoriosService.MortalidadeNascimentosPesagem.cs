/*
 * Builds report queries for a property's livestock movements and fish-farming biometries as raw
 * SQL text, runs them through the EF Core context's SqlQuery and maps each row to a report DTO.
 * Each report method first gets a property code from SetPropriedadeTecnicoId. It then appends
 * property, inclusive date-range and batch-list conditions to a base query, and the returned rows
 * are wrapped as the data of a DxDataGridDto. RelatorioUsoAreas is the exception: it takes its
 * codes as arguments and returns the list itself. Date bounds are sent as yyyy-MM-dd text and
 * compared through CONVERT(DATE, ...), so the time of day is ignored on both sides.
 */
using System.Runtime.CompilerServices;
using SolvoRa.Application.Dtos.Pisicultura;
using SolvoRa.Application.Dtos.Relatorios;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Propriedade;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;

namespace SolvoRa.Application.Services
{
    internal partial class RelatoriosService : IRelatoriosService
    {
        /// <summary>
        /// Stacks three UNION ALL branches over the same movement rows, one each for deaths, sales
        /// and consumption/donation, with the label in TIPO_MOVIMENTACAO and the count in QTDE. A
        /// movement row with both deaths and sales gives two result rows. The property, date and
        /// batch conditions go into every branch, and the type filter is applied to the outer DADOS
        /// table.
        /// </summary>
        public async Task<DxDataGridDto<RelatorioListagemBaixasDto>> RelatorioListagemBaixas(Guid idPropriedade, PeriodoFilterDto dto)
        {
            // The code returned here is written with ToString into the property condition below.
            // The same dto is passed in, so any change the call makes to it is seen by the filters
            // that follow.
            var codPropriedadeTecnico = await SetPropriedadeTecnicoId(idPropriedade, dto);

            // The leading space keeps this text apart from the closing "> 0" of each branch. Later
            // pieces start with AND and no space, which still parses because the text before them
            // ends with a space or a closing parenthesis.
            var filterWhereInitial = @" AND CL.COD_PROPRIEDADE = '" + codPropriedadeTecnico.ToString() + "' ";
            var filter = string.Empty;
            // Only the movement-type values go into this list. Their {n} placeholders are read by
            // FormattableStringFactory, and SqlQuery sends them as database parameters instead of
            // text.
            var parameters = new List<object>();
            if (dto.DAT_INICIAL is not null)
                filterWhereInitial += @"AND CONVERT(DATE, CM.DAT_REFERENCIA) >= CONVERT(DATE, '" + dto.DAT_INICIAL.Value.Date.ToString("yyyy-MM-dd") + @"')";
            if (dto.DAT_FINAL is not null)
                filterWhereInitial += @"AND CONVERT(DATE, CM.DAT_REFERENCIA) <= CONVERT(DATE, '" + dto.DAT_FINAL.Value.Date.ToString("yyyy-MM-dd") + @"')";

            // Turns the batch ids into a single IN list. The first id opens it and the others add
            // a comma each, so ids a and b give AND CL.ROWID IN ('a','b'). A null or empty list
            // adds nothing, and every batch of the property is kept.
            if (dto.COD_CORTE_LOTE is not null && dto.COD_CORTE_LOTE.Any())
            {

                var count = 0;
                foreach (var item in dto.COD_CORTE_LOTE)
                {
                    if (count == 0)
                    {
                        filterWhereInitial += "AND CL.ROWID IN ('" + item.ToString() + "'";
                    }
                    else
                    {
                        filterWhereInitial += ",'" + item.ToString() + "'";
                    }
                    count++;

                }

                filterWhereInitial += ")";
            }
            // Each type gets a placeholder numbered by the parameter count at that moment, so
            // ["MORTE","VENDA"] gives IN ({0},{1}) with those two values. A null entry becomes an
            // empty string, which matches none of the labels MORTE, VENDA or CONSUMO.
            if (dto.TIPO_MOVIMENTACAO is not null && dto.TIPO_MOVIMENTACAO.Any())
            {
                var placeholders = new List<string>();
                foreach (var tipo in dto.TIPO_MOVIMENTACAO)
                {
                    placeholders.Add("{" + parameters.Count + "}");
                    parameters.Add(tipo ?? string.Empty);
                }
                filter += " WHERE DADOS.TIPO_MOVIMENTACAO IN (" + string.Join(",", placeholders) + ")";
            }

            // This text is later used as a composite format string. A literal brace added to any
            // of the query pieces would be read as a placeholder and break the call.
            var sql = @$"SELECT * FROM (
                        SELECT
                        CM.COD_CORTE_LOTE,
                        CL.NM_LOTE,
                    	CM.DAT_REFERENCIA,
                    	'MORTE' AS TIPO_MOVIMENTACAO,
                    	CM.NU_QTD_MORTE AS QTDE
                    FROM
                    	CORTE_ANIMAL_MOVIMENTACAO CM
                    	INNER JOIN CORTE_LOTE CL ON CL.ROWID = CM.COD_CORTE_LOTE
                    	INNER JOIN CORTE_ANIMAL_CATEGORIA CA ON CA.ROWID = CL.COD_CORTE_ANIMAL_CATEGORIA 
                    WHERE
                    	CM.DAT_EXCLUSAO IS NULL
                    	AND CL.DAT_EXCLUSAO IS NULL
                    	AND CA.DAT_EXCLUSAO IS NULL
                    	AND ISNULL(CM.NU_QTD_MORTE, 0) > 0";
            // The same condition text is appended after every branch's WHERE, so every branch is
            // limited to the same property, dates and batches.
            sql += filterWhereInitial;
            sql += @"UNION ALL                     
                    	SELECT
                        CM.COD_CORTE_LOTE,
                        CL.NM_LOTE,
                    	CM.DAT_REFERENCIA,
                    	'VENDA' AS TIPO_MOVIMENTACAO,
                    	CM.NU_QTD_VENDA AS QTDE
                    FROM
                    	CORTE_ANIMAL_MOVIMENTACAO CM
                    	INNER JOIN CORTE_LOTE CL ON CL.ROWID = CM.COD_CORTE_LOTE
                    	INNER JOIN CORTE_ANIMAL_CATEGORIA CA ON CA.ROWID = CL.COD_CORTE_ANIMAL_CATEGORIA 
                    WHERE
                    	CM.DAT_EXCLUSAO IS NULL
                    	AND CL.DAT_EXCLUSAO IS NULL
                    	AND CA.DAT_EXCLUSAO IS NULL
                    	AND ISNULL(CM.NU_QTD_VENDA, 0) > 0";
            sql += filterWhereInitial;
            sql += @"UNION ALL                     
                    	SELECT
                            CM.COD_CORTE_LOTE,
                            CL.NM_LOTE,
                    		CM.DAT_REFERENCIA,
                    		'CONSUMO' AS TIPO_MOVIMENTACAO,
                    		CM.NU_QTD_CONSUMO_DOACAO QTDE
                    	FROM
                    		CORTE_ANIMAL_MOVIMENTACAO CM
                    		INNER JOIN CORTE_LOTE CL ON CL.ROWID = CM.COD_CORTE_LOTE
                    		INNER JOIN CORTE_ANIMAL_CATEGORIA CA ON CA.ROWID = CL.COD_CORTE_ANIMAL_CATEGORIA 
                    	WHERE
                    		CM.DAT_EXCLUSAO IS NULL
                    		AND CL.DAT_EXCLUSAO IS NULL
                    		AND CA.DAT_EXCLUSAO IS NULL
                    		AND ISNULL(CM.NU_QTD_CONSUMO_DOACAO, 0) > 0";
            sql += filterWhereInitial;
            // The alias closes the derived table, so the WHERE in filter sees only the combined
            // columns such as TIPO_MOVIMENTACAO.
            sql += @") DADOS";
            sql += filter;

            // sql and the parameter array are combined into one FormattableString. With no types
            // selected the array is empty and the text must contain no braces.
            var list = await _repository.Context.Database.SqlQuery<RelatorioListagemBaixasDto>(FormattableStringFactory.Create(sql, parameters.ToArray())).ToListAsync();

            return new DxDataGridDto<RelatorioListagemBaixasDto>()
            {
                data = list
            };
        }
        /// <summary>
        /// Lists birth counts per batch name and reference date from the movement rows, with the
        /// batch name returned as Categoria. The GROUP BY on name, date and count, together with
        /// HAVING, keeps only counts above zero. Rows sharing all three values collapse into one,
        /// even when they come from different batches with the same name. Results come newest
        /// first.
        /// </summary>
        public async Task<DxDataGridDto<RelatorioListagemNascimentosDto>> RelatorioListagemNascimentos(Guid idPropriedade, PeriodoFilterDto dto)
        {
            var codPropriedadeTecnico = await SetPropriedadeTecnicoId(idPropriedade, dto);

            // Here CT is the CORTE_LOTE alias, so both the property and the batch ids are checked
            // against the batch table.
            var filter = " AND CT.COD_PROPRIEDADE = '" + codPropriedadeTecnico.ToString() + "' ";
            if (dto.DAT_INICIAL.HasValue)
                filter += @"AND CONVERT(DATE, CAM.DAT_REFERENCIA) >= CONVERT(DATE, '" + dto.DAT_INICIAL.Value.Date.ToString("yyyy-MM-dd") + @"')";
            if (dto.DAT_FINAL.HasValue)
                filter += @"AND CONVERT(DATE, CAM.DAT_REFERENCIA) <= CONVERT(DATE, '" + dto.DAT_FINAL.Value.Date.ToString("yyyy-MM-dd") + @"')";

            // Builds the same comma-separated IN list as the other reports, against CT.ROWID. A
            // null or empty list leaves every batch in.
            if (dto.COD_CORTE_LOTE != null && dto.COD_CORTE_LOTE.Any())
            {

                var count = 0;
                foreach (var item in dto.COD_CORTE_LOTE)
                {
                    if (count == 0)
                    {
                        filter += "AND CT.ROWID IN ('" + item.ToString() + "'";
                    }
                    else
                    {
                        filter += ",'" + item.ToString() + "'";
                    }
                    count++;
                }

                filter += ")";
            }

            var sql = @$"SELECT
                    	CAM.DAT_REFERENCIA,
                    	CT.NM_LOTE as Categoria,
                    	NU_QTD_NASCIMENTO
                    FROM CORTE_ANIMAL_MOVIMENTACAO CAM
                    INNER JOIN CORTE_LOTE CT ON CT.ROWID = CAM.COD_CORTE_LOTE
                    WHERE CT.DAT_EXCLUSAO IS NULL 
                    AND CAM.DAT_EXCLUSAO IS NULL";
            // filter is placed before GROUP BY so its conditions act on single movement rows,
            // before they are grouped.
            sql += filter;
            sql += @"
                    group by CT.NM_LOTE, CAM.DAT_REFERENCIA, NU_QTD_NASCIMENTO
                    HAVING NU_QTD_NASCIMENTO > 0
                    order by dat_referencia desc;";
            // No arguments are passed, so the text still goes through format parsing and must
            // contain no braces.
            var usoAreas = await _repository.Context.Database.SqlQuery<RelatorioListagemNascimentosDto>(FormattableStringFactory.Create(sql)).ToListAsync();

            return new DxDataGridDto<RelatorioListagemNascimentosDto>()
            {
                data = usoAreas
            };
        }
        /// <summary>
        /// Gives one row per biometry with the batch and species name, the date as dd/mm/yyyy text
        /// (style 103) and the death share. The outer query keeps only shares above zero and sorts
        /// by date only, so biometries from the same day have no set order. The date filter applies
        /// to DAT_BIOMETRIA.
        /// </summary>
        public async Task<DxDataGridDto<RelatorioMortalidadeDto>> RelatorioMortalidade(Guid idPropriedade, PeriodoFilterDto filterDto)
        {
            var codPropriedadeTecnico = await SetPropriedadeTecnicoId(idPropriedade, filterDto);

            // PL is the fish batch, so both the property and the batch-id conditions act on
            // PISCI_LOTE.
            var filter = " AND PL.COD_PROPRIEDADE = '" + codPropriedadeTecnico.ToString() + "' ";
            if (filterDto.DAT_INICIAL.HasValue)
                filter += @"AND CONVERT(DATE, PB.DAT_BIOMETRIA) >= CONVERT(DATE, '" + filterDto.DAT_INICIAL.Value.Date.ToString("yyyy-MM-dd") + @"')";
            if (filterDto.DAT_FINAL.HasValue)
                filter += @"AND CONVERT(DATE, PB.DAT_BIOMETRIA) <= CONVERT(DATE, '" + filterDto.DAT_FINAL.Value.Date.ToString("yyyy-MM-dd") + @"')";

            // Batch ids come from COD_LOTE here, not COD_CORTE_LOTE, because these reports read
            // fish batches rather than livestock batches.
            if (filterDto.COD_LOTE is not null && filterDto.COD_LOTE.Any())
            {

                var count = 0;
                foreach (var item in filterDto.COD_LOTE)
                {
                    if (count == 0)
                    {
                        filter += "AND PL.ROWID IN ('" + item.ToString() + "'";
                    }
                    else
                    {
                        filter += ",'" + item.ToString() + "'";
                    }
                    count++;
                }
                filter += ")";
            }

            // PERC_MORTALIDADE is deaths at this biometry divided by the batch's initial animals
            // minus deaths from strictly earlier, not deleted biometries, times 100. For example,
            // 1000 animals, 100 earlier deaths and 45 now gives 45 / 900 * 100 = 5. Biometries on
            // the same date are not counted as earlier. A zero denominator gives a null share, and
            // the row is left out.
            var sql = @$"      SELECT 
                                    A.NM_LOTE,
                                    A.REFERENCIA,
                                    A.PERC_MORTALIDADE
                                FROM (
                                SELECT 
                                     CONCAT(PL.NM_LOTE, ' - ', PE.NM_ESPECIE) AS NM_LOTE
	                                ,CONVERT(varchar, PB.DAT_BIOMETRIA, 103) AS REFERENCIA
                                    ,CAST(PB.DAT_BIOMETRIA AS DATE) AS DAT_BIOMETRIA
	                                ,CAST(CAST(ISNULL(PB.NU_ANIMAIS_MORTO,0) AS FLOAT) / CAST(NULLIF(ISNULL(PL.NU_ANIMAIS,0) - ISNULL((SELECT SUM(ISNULL(PB1.NU_ANIMAIS_MORTO,0)) FROM PISCI_BIOMETRIA PB1 WHERE PB1.COD_LOTE = PL.ROWID AND PB1.DAT_BIOMETRIA < PB.DAT_BIOMETRIA AND PB1.DAT_EXCLUSAO IS NULL),0), 0) AS FLOAT) *100 AS FLOAT) AS PERC_MORTALIDADE
							    FROM PISCI_BIOMETRIA PB
							    INNER JOIN PISCI_LOTE PL ON PL.ROWID = PB.COD_LOTE
                                INNER JOIN PISCI_ESPECIE PE ON PE.ROWID = PL.COD_ESPECIE
							    WHERE PL.DAT_EXCLUSAO IS NULL
							    AND PB.DAT_EXCLUSAO IS NULL";
            // The filter goes inside the derived table, because the outer query only exposes
            // NM_LOTE, REFERENCIA, PERC_MORTALIDADE and DAT_BIOMETRIA.
            sql += filter;
            sql += @" ) AS A WHERE A.PERC_MORTALIDADE > 0 ORDER BY A.DAT_BIOMETRIA ASC";

            var usoAreas = await _repository.Context.Database.SqlQuery<RelatorioMortalidadeDto>(FormattableStringFactory.Create(sql)).ToListAsync();

            return new DxDataGridDto<RelatorioMortalidadeDto>()
            {
                data = usoAreas
            };
        }

        /// <summary>
        /// Computes the same death share as RelatorioMortalidade, using the same earlier-deaths
        /// subquery. It differs in three ways: it takes no date bounds, it shows the plain batch
        /// name, and it has no species join. A batch's whole history is returned, and batches with
        /// no matching species row still appear.
        /// </summary>
        public async Task<DxDataGridDto<RelatorioMortalidadeDto>> RelatorioMortalidadeLote(Guid idPropriedade, PeriodoFilterDto filterDto)
        {

            var codPropriedadeTecnico = await SetPropriedadeTecnicoId(idPropriedade, filterDto);

            // Only the property and batch conditions are built here. DAT_INICIAL and DAT_FINAL in
            // filterDto are not read.
            var filter = " AND PL.COD_PROPRIEDADE = '" + codPropriedadeTecnico.ToString() + "' ";

            if (filterDto.COD_LOTE is not null && filterDto.COD_LOTE.Any())
            {

                var count = 0;
                foreach (var item in filterDto.COD_LOTE)
                {
                    if (count == 0)
                    {
                        filter += "AND PL.ROWID IN ('" + item.ToString() + "'";
                    }
                    else
                    {
                        filter += ",'" + item.ToString() + "'";
                    }
                    count++;
                }
                filter += ")";
            }

            // The subquery still only counts earlier biometries of the same batch. Because no
            // dates are filtered, every row's denominator is based on the batch's full earlier
            // history.
            var sql = @$"      SELECT 
                                    A.NM_LOTE,
                                    A.REFERENCIA,
                                    A.PERC_MORTALIDADE
                                FROM (
                                SELECT 
                                     PL.NM_LOTE
	                                ,CONVERT(varchar, PB.DAT_BIOMETRIA, 103) AS REFERENCIA
                                    ,CAST(PB.DAT_BIOMETRIA AS DATE) AS DAT_BIOMETRIA
	                                ,CAST(CAST(ISNULL(PB.NU_ANIMAIS_MORTO,0) AS FLOAT) / CAST(NULLIF(ISNULL(PL.NU_ANIMAIS,0) - ISNULL((SELECT SUM(ISNULL(PB1.NU_ANIMAIS_MORTO,0)) FROM PISCI_BIOMETRIA PB1 WHERE PB1.COD_LOTE = PL.ROWID AND PB1.DAT_BIOMETRIA < PB.DAT_BIOMETRIA AND PB1.DAT_EXCLUSAO IS NULL),0), 0) AS FLOAT) *100 AS FLOAT) AS PERC_MORTALIDADE
							    FROM PISCI_BIOMETRIA PB
							    INNER JOIN PISCI_LOTE PL ON PL.ROWID = PB.COD_LOTE
							    WHERE PL.DAT_EXCLUSAO IS NULL
							    AND PB.DAT_EXCLUSAO IS NULL ";
            sql += filter;
            sql += @" ) AS A WHERE A.PERC_MORTALIDADE > 0 ORDER BY A.DAT_BIOMETRIA ASC";

            var usoAreas = await _repository.Context.Database.SqlQuery<RelatorioMortalidadeDto>(FormattableStringFactory.Create(sql)).ToListAsync();

            return new DxDataGridDto<RelatorioMortalidadeDto>()
            {
                data = usoAreas
            };
        }

        /// <summary>
        /// Sums births per reference date into female and male columns, based on the sex of the
        /// batch's category. The query runs only when both dates are given and the end is not
        /// before the start. Otherwise the grid gets an empty list.
        /// </summary>
        public async Task<DxDataGridDto<RelatorioNascimentosPeriodoDto>> RelatorioNascimentosPeriodo(Guid idPropriedade, PeriodoFilterDto dto)
        {
            var codPropriedadeTecnico = await SetPropriedadeTecnicoId(idPropriedade, dto);

            // CL is CORTE_LOTE, and it is joined in the query below so the property can be
            // checked.
            var filter = " AND CL.COD_PROPRIEDADE = '" + codPropriedadeTecnico.ToString() + "' ";

            var list = new List<RelatorioNascimentosPeriodoDto>();

            var sql = string.Empty;

            if (dto.DAT_INICIAL is not null)
                filter += @"AND CONVERT(DATE, CAM.DAT_REFERENCIA) >= CONVERT(DATE, '" + dto.DAT_INICIAL.Value.Date.ToString("yyyy-MM-dd") + @"')";
            if (dto.DAT_FINAL is not null)
                filter += @"AND CONVERT(DATE, CAM.DAT_REFERENCIA) <= CONVERT(DATE, '" + dto.DAT_FINAL.Value.Date.ToString("yyyy-MM-dd") + @"')";

            // For example, an initial date of the 10th and a final date of the 5th skip the query,
            // and the method returns data as an empty list.
            if (dto.DAT_INICIAL is not null && dto.DAT_FINAL is not null && dto.DAT_FINAL >= dto.DAT_INICIAL)
            {
                // A date with 3 births in an F category and 5 in an M category gives FEMEA 3,
                // MACHO 5. A date with only M births gives FEMEA 0, because the CASE turns the
                // null sum into 0. Sex values other than F or M count in neither column.
                sql = @$"
                                SELECT
	                                A.DAT_REFERENCIA
	                                ,CASE WHEN (SUM(A.FEMEA)) IS NULL THEN 0 ELSE (SUM(A.FEMEA)) END FEMEA
	                                ,CASE WHEN (SUM(A.MACHO)) IS NULL THEN 0 ELSE (SUM(A.MACHO)) END MACHO
                                FROM(
                                SELECT 
	                                CAM.DAT_REFERENCIA
	                                ,CASE WHEN CAC.FLG_SEXO = 'F' THEN CAM.NU_QTD_NASCIMENTO ELSE NULL END FEMEA
	                                ,CASE WHEN CAC.FLG_SEXO = 'M' THEN CAM.NU_QTD_NASCIMENTO ELSE NULL END MACHO
                                FROM CORTE_ANIMAL_MOVIMENTACAO CAM
                                INNER JOIN CORTE_LOTE CL ON CL.ROWID = CAM.COD_CORTE_LOTE
                                INNER JOIN CORTE_ANIMAL_CATEGORIA CAC ON CAC.ROWID = CL.COD_CORTE_ANIMAL_CATEGORIA
                                WHERE CAM.NU_QTD_NASCIMENTO IS NOT NULL";
                // The filter sits inside the inner query, so only rows for this property and
                // within the dates are added up per date.
                sql += filter;
                sql += @"
                                )AS A
                                GROUP BY A.DAT_REFERENCIA;";
                // list is replaced only when the query runs. Otherwise the empty list created
                // above is returned.
                list = await _repository.Context.Database.SqlQuery<RelatorioNascimentosPeriodoDto>(FormattableStringFactory.Create(sql)).ToListAsync();
            }

            return new DxDataGridDto<RelatorioNascimentosPeriodoDto>()
            {
                data = list
            };
        }

        /// <summary>
        /// Returns one row per biometry with the batch and species name, the date as dd/mm/yyyy
        /// text, its month and year as numbers, and the weight, with a null weight shown as 0. Date
        /// and batch filters are the same as in RelatorioMortalidade. Rows are sorted by the date
        /// part only.
        /// </summary>
        public async Task<DxDataGridDto<RelatorioPesagemAnimaisDto>> RelatorioPesagemAnimais(Guid idPropriedade, PeriodoFilterDto filterDto)
        {
            var codPropriedadeTecnico = await SetPropriedadeTecnicoId(idPropriedade, filterDto);

            var filter = " AND PL.COD_PROPRIEDADE = '" + codPropriedadeTecnico.ToString() + "' ";
            if (filterDto.DAT_INICIAL.HasValue)
                filter += @"AND CONVERT(DATE, PB.DAT_BIOMETRIA) >= CONVERT(DATE, '" + filterDto.DAT_INICIAL.Value.Date.ToString("yyyy-MM-dd") + @"')";
            if (filterDto.DAT_FINAL.HasValue)
                filter += @"AND CONVERT(DATE, PB.DAT_BIOMETRIA) <= CONVERT(DATE, '" + filterDto.DAT_FINAL.Value.Date.ToString("yyyy-MM-dd") + @"')";

            if (filterDto.COD_LOTE is not null && filterDto.COD_LOTE.Any())
            {

                var count = 0;
                foreach (var item in filterDto.COD_LOTE)
                {
                    if (count == 0)
                    {
                        filter += "AND PL.ROWID IN ('" + item.ToString() + "'";
                    }
                    else
                    {
                        filter += ",'" + item.ToString() + "'";
                    }
                    count++;
                }
                filter += ")";
            }

            // The species inner join means batches without a matching PISCI_ESPECIE row are left
            // out of this report.
            var sql = @$"SELECT 
                                 CONCAT(PL.NM_LOTE, ' - ', PE.NM_ESPECIE) AS NM_LOTE
	                            ,CONVERT(varchar, PB.DAT_BIOMETRIA, 103) AS REFERENCIA
	                            ,MONTH(PB.DAT_BIOMETRIA) as mes
	                            ,YEAR(PB.DAT_BIOMETRIA) as ano
	                            ,ISNULL(PB.NU_PESO,0) AS NU_PESO
							FROM PISCI_BIOMETRIA PB
							INNER JOIN PISCI_LOTE PL ON PL.ROWID = PB.COD_LOTE
                            INNER JOIN PISCI_ESPECIE PE ON PE.ROWID = PL.COD_ESPECIE
							WHERE PL.DAT_EXCLUSAO IS NULL
							AND PB.DAT_EXCLUSAO IS NULL";
            sql += filter;
            // ORDER BY is appended with no leading space. It still parses because filter always
            // ends with a space or a closing parenthesis.
            sql += "ORDER BY CAST(PB.DAT_BIOMETRIA AS DATE) ASC";

            var list = await _repository.Context.Database.SqlQuery<RelatorioPesagemAnimaisDto>(FormattableStringFactory.Create(sql)).ToListAsync();

            return new DxDataGridDto<RelatorioPesagemAnimaisDto>()
            {
                data = list
            };

        }

        /// <summary>
        /// Returns the same weight rows as RelatorioPesagemAnimais, but with the plain batch name,
        /// no species join and no date filter. Each batch's full biometry history is included.
        /// </summary>
        public async Task<DxDataGridDto<RelatorioPesagemAnimaisDto>> RelatorioPesagemLote(Guid idPropriedade, PeriodoFilterDto filterDto)
        {
            var codPropriedadeTecnico = await SetPropriedadeTecnicoId(idPropriedade, filterDto);

            // Only the property and batch-id conditions are built. Dates in filterDto do not limit
            // this report.
            var filter = " AND PL.COD_PROPRIEDADE = '" + codPropriedadeTecnico.ToString() + "' ";


            if (filterDto.COD_LOTE is not null && filterDto.COD_LOTE.Any())
            {

                var count = 0;
                foreach (var item in filterDto.COD_LOTE)
                {
                    if (count == 0)
                    {
                        filter += "AND PL.ROWID IN ('" + item.ToString() + "'";
                    }
                    else
                    {
                        filter += ",'" + item.ToString() + "'";
                    }
                    count++;
                }
                filter += ")";
            }

            // The base text ends with a space, so the conditions appended after it stay separate
            // words.
            var sql = @$"SELECT 
                                 PL.NM_LOTE
	                            ,CONVERT(varchar, PB.DAT_BIOMETRIA, 103) AS REFERENCIA
	                            ,MONTH(PB.DAT_BIOMETRIA) as mes
	                            ,YEAR(PB.DAT_BIOMETRIA) as ano
	                            ,ISNULL(PB.NU_PESO,0) AS NU_PESO
							FROM PISCI_BIOMETRIA PB
							INNER JOIN PISCI_LOTE PL ON PL.ROWID = PB.COD_LOTE
							WHERE PL.DAT_EXCLUSAO IS NULL
							AND PB.DAT_EXCLUSAO IS NULL ";
            sql += filter;
            sql += "ORDER BY CAST(PB.DAT_BIOMETRIA AS DATE) ASC";

            var list = await _repository.Context.Database.SqlQuery<RelatorioPesagemAnimaisDto>(FormattableStringFactory.Create(sql)).ToListAsync();

            return new DxDataGridDto<RelatorioPesagemAnimaisDto>()
            {
                data = list
            };
        }
        /// <summary>
        /// Lists the areas of each plot for one harvest and property, optionally narrowed to a
        /// single plot. It returns the list directly rather than a DxDataGridDto.
        /// </summary>
        public async Task<List<RelatorioUsoAreaDto>> RelatorioUsoAreas(Guid codSafra, Guid codPropriedade, Guid? codTalhao)
        {

            // The Guids are formatted into the text by C# interpolation before Create, so no
            // parameters are sent. A null codTalhao is formatted as empty text, which TRY_CAST
            // turns into NULL, so every plot is kept. NU_AREA is rounded to two decimals and must
            // fit DECIMAL(10,2), that is, at most 8 integer digits.
            var sql = @$" SELECT
	                        tf.NM_TALHAO,
	                        a.NM_AREA,
	                        CAST(a.NU_TOTAL_AREA AS DECIMAL(10,2)) AS NU_AREA,
	                        tf.COD_TIPO_VARIAVEL
                        FROM TALHAO tf
                        INNER JOIN AREA a
	                        ON tf.ROWID = a.COD_TALHAO
                        WHERE tf.COD_SAFRA = '{codSafra}'
	                        AND tf.COD_PROPRIEDADE = '{codPropriedade}'
	                        AND tf.DAT_EXCLUSAO IS NULL
	                        AND a.DAT_EXCLUSAO IS NULL
	                        AND (TRY_CAST('{codTalhao}' AS UNIQUEIDENTIFIER) IS NULL OR TRY_CAST('{codTalhao}' AS UNIQUEIDENTIFIER) = tf.ROWID)";

            // The parameterless Create call sees only the finished text, and formatted Guids
            // contain hyphens but no braces.
            var usoAreas = await _repository.Context.Database.SqlQuery<RelatorioUsoAreaDto>(FormattableStringFactory.Create(sql)).ToListAsync();

            // If the query result were null, the collection expression gives an empty list, so
            // callers get a list in every case.
            return usoAreas ?? [];
        }

    }
}
