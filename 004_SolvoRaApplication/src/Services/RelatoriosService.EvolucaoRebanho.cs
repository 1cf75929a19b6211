/*
 * Builds herd-evolution and daily-gain report rows for a property and returns each list in the
 * grid DTO's data field. Both herd-evolution methods run the same nested SQL Server query over two
 * different pairs of lot and movement tables. The query's innermost level gathers each active
 * lot's movements inside the period. The next level sums them per lot and looks up the balance
 * carried from before the period, and the outer levels derive the closing head count and stock
 * weight. The daily-gain method builds its WHERE clause piece by piece, adding only the filters
 * that were supplied. Every method first resolves the property id through SetPropriedadeTecnicoId
 * and hands values to EF Core as query parameters rather than splicing them into the SQL text.
 */
using SolvoRa.Application.Dtos.Relatorios;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;




namespace SolvoRa.Application.Services
{
    internal partial class RelatoriosService : IRelatoriosService
    {
        /// <summary>
        /// Returns one row per active lot of the property, with period movement totals, opening and
        /// closing counts and stock weight, read from the CORTE_LOTE and CORTE_ANIMAL_MOVIMENTACAO
        /// tables.
        /// </summary>
        public async Task<DxDataGridDto<RelatorioEvolucaoRebanhoDto>> RelatorioEvolucaoRebanho(Guid idPropriedade, PeriodoFilterDto dto)
        {
            // The returned id, not idPropriedade itself, is the value the query filters lots by.
            Guid PropriedadeId = await SetPropriedadeTecnicoId(idPropriedade, dto);

            // Starting from an empty list means a request without a full period yields an empty
            // grid instead of null data.
            var result = new List<RelatorioEvolucaoRebanhoDto>();

            // Both ends of the period are required, because the query uses each of them; if either
            // is missing no query runs.
            if (dto.DAT_INICIAL.HasValue && dto.DAT_FINAL.HasValue)
            {
                // Times are dropped and the date is sent as yyyy-MM-dd text, which CONVERT(DATE,
                // ...) reads the same way regardless of session language settings.
                string DataInicial = dto.DAT_INICIAL.Value.Date.ToString("yyyy-MM-dd");
                string DataFinal = dto.DAT_FINAL.Value.Date.ToString("yyyy-MM-dd");

                // Reading inside out, MOV keeps movements dated from the start day to the end day
                // inclusive, for lots that are not excluded, not deactivated and have
                // FLG_MIGRACAO_DADOS = 1. The LEFT JOIN keeps such lots of the property even with
                // no movement in range, and ISNULL turns their empty sums into 0. Weights of zero
                // or less become NULL so AVG skips them. The carried balance is the closing count
                // of the lot's latest movement dated no later than one month before the start day,
                // or 0 when there is none.
                FormattableString sql = $@"SELECT 
								*
								,(C.NU_QTD_TOTAL * NU_PESO_MEDIO) AS NU_ESTOQUE_KG
                                ,CASE WHEN (C.NU_QTD_TOTAL * NU_PESO_MEDIO) > 0 THEN (C.NU_QTD_TOTAL * NU_PESO_MEDIO) /30 ELSE 0 END AS NU_ESTOQUE_ARROBA
							FROM(
							SELECT
								 B.ROWID
								,B.NM_LOTE
								,B.MENOR_REFERENCIA
								,isnull(B.REF_ANTERIOR_INICIAL_CALCULADA,0) + isnull(B.NU_QTD_INICIAL,0) AS NU_QTD_ESTOQUE
								,B.NU_QTD_VENDA
								,B.NU_QTD_MORTE
								,B.NU_QTD_CONSUMO_DOACAO
								,B.NU_QTD_AQUISICAO
								,B.NU_QTD_NASCIMENTO
								,B.NU_QTD_TRANSFERENCIA
								,(B.REF_ANTERIOR_INICIAL_CALCULADA + B.NU_QTD_INICIAL + B.NU_QTD_AQUISICAO + B.NU_QTD_NASCIMENTO + B.NU_QTD_TRANSFERENCIA) - (B.NU_QTD_VENDA + B.NU_QTD_MORTE + B.NU_QTD_CONSUMO_DOACAO) as NU_QTD_TOTAL
								,B.NU_PESO_MEDIO
							FROM(
							SELECT 
								 A.ROWID
								,A.NM_LOTE
								,MIN(A.MENOR_REFERENCIA) AS MENOR_REFERENCIA
								,ISNULL(SUM(A.NU_QTD_INICIAL),0) AS NU_QTD_INICIAL
								,ISNULL(SUM(A.NU_QTD_VENDA),0) AS NU_QTD_VENDA
								,ISNULL(SUM(A.NU_QTD_MORTE),0) AS NU_QTD_MORTE
								,ISNULL(SUM(A.NU_QTD_CONSUMO_DOACAO),0) AS NU_QTD_CONSUMO_DOACAO
								,ISNULL(SUM(A.NU_QTD_AQUISICAO),0) AS NU_QTD_AQUISICAO
								,ISNULL(SUM(A.NU_QTD_NASCIMENTO),0) AS NU_QTD_NASCIMENTO
								,ISNULL(SUM(A.NU_QTD_TRANSFERENCIA),0) AS NU_QTD_TRANSFERENCIA
								,ISNULL(AVG(NU_PESO_MEDIO),0) AS NU_PESO_MEDIO
								,ISNULL((
									SELECT TOP 1
										(
										(ISNULL(OCAM1.NU_QTD_ANIMAIS_ATUAL,0) + ISNULL(OCAM1.NU_QTD_INICIAL,0) + ISNULL(OCAM1.NU_QTD_AQUISICAO,0) + ISNULL(OCAM1.NU_QTD_NASCIMENTO,0) + ISNULL(OCAM1.NU_QTD_TRANSFERENCIA,0)) -
										(ISNULL(OCAM1.NU_QTD_VENDA,0) + ISNULL(OCAM1.NU_QTD_MORTE,0) + ISNULL(OCAM1.NU_QTD_CONSUMO_DOACAO,0)) 
										)
									FROM dbo.CORTE_ANIMAL_MOVIMENTACAO OCAM1
									INNER JOIN CORTE_LOTE CL1 ON CL1.ROWID = OCAM1.COD_CORTE_LOTE
									WHERE CL1.DAT_EXCLUSAO IS NULL
									AND CL1.DAT_DESATIVACAO IS NULL
									AND CL1.FLG_MIGRACAO_DADOS = 1 
									AND CONVERT(DATE, OCAM1.DAT_REFERENCIA) <= DATEADD(MONTH, -1, CONVERT(DATE, {DataInicial}))
									AND CL1.ROWID = A.ROWID
									ORDER BY OCAM1.DAT_REFERENCIA DESC
								 ),0) AS REF_ANTERIOR_INICIAL_CALCULADA
							FROM(
							SELECT
									OL.ROWID
								,OL.COD_CORTE_ANIMAL_CATEGORIA
								,OL.NM_LOTE
								,(
									SELECT MIN(DAT_REFERENCIA)
									FROM dbo.CORTE_ANIMAL_MOVIMENTACAO OCAM1
									INNER JOIN CORTE_LOTE CL1 ON CL1.ROWID = OCAM1.COD_CORTE_LOTE
									WHERE CL1.DAT_EXCLUSAO IS NULL
									AND CL1.DAT_DESATIVACAO IS NULL
									AND CL1.FLG_MIGRACAO_DADOS = 1 
									AND CL1.ROWID = OL.ROWID
									) AS MENOR_REFERENCIA
								,MOV.*
							FROM CORTE_LOTE OL
							LEFT JOIN (
								SELECT 
										ROW_NUMBER() OVER(PARTITION BY OCAM1.COD_CORTE_LOTE ORDER BY OCAM1.COD_CORTE_LOTE, OCAM1.DAT_REFERENCIA ASC) AS LINHA
									,OCAM1.COD_CORTE_LOTE
									,CAST(OCAM1.DAT_REFERENCIA AS DATE) AS DAT_REFERENCIA
									,MONTH(CAST(OCAM1.DAT_REFERENCIA AS DATE)) AS MES_REFERENCIA
									,CASE WHEN OCAM1.NU_PESO_MEDIO > 0 THEN OCAM1.NU_PESO_MEDIO ELSE NULL END AS NU_PESO_MEDIO
									,ISNULL(OCAM1.NU_QTD_ANIMAIS_ATUAL,0) AS NU_QTD_REF_ANT
									,ISNULL(OCAM1.NU_QTD_INICIAL,0) AS NU_QTD_INICIAL
									,ISNULL(OCAM1.NU_QTD_NASCIMENTO,0) AS NU_QTD_NASCIMENTO
									,ISNULL(OCAM1.NU_QTD_AQUISICAO,0) AS NU_QTD_AQUISICAO
									,ISNULL(OCAM1.NU_QTD_TRANSFERENCIA,0) AS NU_QTD_TRANSFERENCIA
									,ISNULL(OCAM1.NU_QTD_MORTE,0) AS NU_QTD_MORTE
									,ISNULL(OCAM1.NU_QTD_VENDA,0) AS NU_QTD_VENDA
									,ISNULL(OCAM1.NU_QTD_CONSUMO_DOACAO,0) AS NU_QTD_CONSUMO_DOACAO
									,ISNULL(CL1.NU_ANIMAIS,0) AS NU_ANIMAIS_LOTE
								FROM dbo.CORTE_ANIMAL_MOVIMENTACAO OCAM1
								INNER JOIN CORTE_LOTE CL1 ON CL1.ROWID = OCAM1.COD_CORTE_LOTE
								WHERE CL1.DAT_EXCLUSAO IS NULL
								AND CL1.DAT_DESATIVACAO IS NULL
								AND CL1.FLG_MIGRACAO_DADOS = 1 
								AND CONVERT(DATE, OCAM1.DAT_REFERENCIA) >= CONVERT(DATE, {DataInicial}) AND CONVERT(DATE, OCAM1.DAT_REFERENCIA) <= CONVERT(DATE, {DataFinal})
							) AS MOV ON MOV.COD_CORTE_LOTE = OL.ROWID
							WHERE OL.DAT_EXCLUSAO IS NULL
							AND OL.DAT_DESATIVACAO IS NULL
							AND OL.FLG_MIGRACAO_DADOS = 1 
							AND OL.COD_PROPRIEDADE = {PropriedadeId}
							)AS A
							GROUP BY A.ROWID, A.NM_LOTE
							)AS B
							)AS C
							ORDER BY C.NM_LOTE";
                // NU_QTD_TOTAL is the carried balance plus initial, purchases, births and
                // transfers, minus sales, deaths and consumption or donation. For example, 100 + 0
                // + 10 + 5 + 0 - (20 + 2 + 1) gives 92 head, and an average weight of 400 gives
                // 36800 kg and 36800 / 30 arroba. EF Core sends each interpolated value as a
                // parameter and maps the result columns to RelatorioEvolucaoRebanhoDto properties
                // by name.
                result = await _repository.Context.Database.SqlQuery<RelatorioEvolucaoRebanhoDto>(sql).ToListAsync();
            }

            // The same wrapper is returned whether or not the query ran.
            return new DxDataGridDto<RelatorioEvolucaoRebanhoDto> { data = result };
        }



        /// <summary>
        /// Same report as RelatorioEvolucaoRebanho, read from the OV_CORTE_LOTE and
        /// OV_CORTE_ANIMAL_MOVIMENTACAO tables, and with the period's NU_QTD_INICIAL also returned
        /// as its own column.
        /// </summary>
        public async Task<DxDataGridDto<RelatorioEvolucaoRebanhoDto>> RelatorioEvolucaoRebanhoOvCorte(Guid idPropriedade, PeriodoFilterDto dto)
        {
            // The resolved id is the value used for the OV_CORTE_LOTE.COD_PROPRIEDADE filter
            // below.
            Guid PropriedadeId = await SetPropriedadeTecnicoId(idPropriedade, dto);

            var result = new List<RelatorioEvolucaoRebanhoDto>();

            // Without both dates the method returns an empty list, just as the other
            // herd-evolution report does.
            if (dto.DAT_INICIAL.HasValue && dto.DAT_FINAL.HasValue)
            {
                // Dates are passed as yyyy-MM-dd text so that CONVERT(DATE, ...) in the query
                // parses them unambiguously.
                string DataInicial = dto.DAT_INICIAL.Value.Date.ToString("yyyy-MM-dd");
                string DataFinal = dto.DAT_FINAL.Value.Date.ToString("yyyy-MM-dd");

                // Apart from the OV_ table names and the extra B.NU_QTD_INICIAL column, this text
                // matches the query in RelatorioEvolucaoRebanho, including the one-month look-back
                // for the carried balance and the division by 30. Keeping the two reports
                // consistent therefore means editing both strings.
                FormattableString sql = $@"SELECT 
								*
								,(C.NU_QTD_TOTAL * NU_PESO_MEDIO) AS NU_ESTOQUE_KG
								,CASE WHEN (C.NU_QTD_TOTAL * NU_PESO_MEDIO) > 0 THEN (C.NU_QTD_TOTAL * NU_PESO_MEDIO) /30 ELSE 0 END AS NU_ESTOQUE_ARROBA
							FROM(
							SELECT
								 B.ROWID
								,B.NM_LOTE
								,B.MENOR_REFERENCIA
								,isnull(B.REF_ANTERIOR_INICIAL_CALCULADA,0) + isnull(B.NU_QTD_INICIAL,0) AS NU_QTD_ESTOQUE
								,B.NU_QTD_INICIAL
								,B.NU_QTD_VENDA
								,B.NU_QTD_MORTE
								,B.NU_QTD_CONSUMO_DOACAO
								,B.NU_QTD_AQUISICAO
								,B.NU_QTD_NASCIMENTO
								,B.NU_QTD_TRANSFERENCIA
								,(B.REF_ANTERIOR_INICIAL_CALCULADA + B.NU_QTD_INICIAL + B.NU_QTD_AQUISICAO + B.NU_QTD_NASCIMENTO + B.NU_QTD_TRANSFERENCIA) - (B.NU_QTD_VENDA + B.NU_QTD_MORTE + B.NU_QTD_CONSUMO_DOACAO) as NU_QTD_TOTAL
								,B.NU_PESO_MEDIO
							FROM(
							SELECT 
								 A.ROWID
								,A.NM_LOTE
								,MIN(A.MENOR_REFERENCIA) AS MENOR_REFERENCIA
								,ISNULL(SUM(A.NU_QTD_INICIAL),0) AS NU_QTD_INICIAL
								,ISNULL(SUM(A.NU_QTD_VENDA),0) AS NU_QTD_VENDA
								,ISNULL(SUM(A.NU_QTD_MORTE),0) AS NU_QTD_MORTE
								,ISNULL(SUM(A.NU_QTD_CONSUMO_DOACAO),0) AS NU_QTD_CONSUMO_DOACAO
								,ISNULL(SUM(A.NU_QTD_AQUISICAO),0) AS NU_QTD_AQUISICAO
								,ISNULL(SUM(A.NU_QTD_NASCIMENTO),0) AS NU_QTD_NASCIMENTO
								,ISNULL(SUM(A.NU_QTD_TRANSFERENCIA),0) AS NU_QTD_TRANSFERENCIA
								,ISNULL(AVG(NU_PESO_MEDIO),0) AS NU_PESO_MEDIO
								,ISNULL((
									SELECT TOP 1
										(
										(ISNULL(OCAM1.NU_QTD_ANIMAIS_ATUAL,0) + ISNULL(OCAM1.NU_QTD_INICIAL,0) + ISNULL(OCAM1.NU_QTD_AQUISICAO,0) + ISNULL(OCAM1.NU_QTD_NASCIMENTO,0) + ISNULL(OCAM1.NU_QTD_TRANSFERENCIA,0)) -
										(ISNULL(OCAM1.NU_QTD_VENDA,0) + ISNULL(OCAM1.NU_QTD_MORTE,0) + ISNULL(OCAM1.NU_QTD_CONSUMO_DOACAO,0)) 
										)
									FROM dbo.OV_CORTE_ANIMAL_MOVIMENTACAO OCAM1
									INNER JOIN OV_CORTE_LOTE CL1 ON CL1.ROWID = OCAM1.COD_CORTE_LOTE
									WHERE CL1.DAT_EXCLUSAO IS NULL
									AND CL1.DAT_DESATIVACAO IS NULL
									AND CL1.FLG_MIGRACAO_DADOS = 1 
									AND CONVERT(DATE, OCAM1.DAT_REFERENCIA) <= DATEADD(MONTH, -1, CONVERT(DATE, {DataInicial}))
									AND CL1.ROWID = A.ROWID
									ORDER BY OCAM1.DAT_REFERENCIA DESC
								),0) AS REF_ANTERIOR_INICIAL_CALCULADA
							FROM(
							SELECT
									OL.ROWID
								,OL.COD_CORTE_ANIMAL_CATEGORIA
								,OL.NM_LOTE
								,(
									SELECT MIN(DAT_REFERENCIA)
									FROM dbo.OV_CORTE_ANIMAL_MOVIMENTACAO OCAM1
									INNER JOIN OV_CORTE_LOTE CL1 ON CL1.ROWID = OCAM1.COD_CORTE_LOTE
									WHERE CL1.DAT_EXCLUSAO IS NULL
									AND CL1.DAT_DESATIVACAO IS NULL
									AND CL1.FLG_MIGRACAO_DADOS = 1 
									AND CL1.ROWID = OL.ROWID
									) AS MENOR_REFERENCIA
								,MOV.*
							FROM OV_CORTE_LOTE OL
							LEFT JOIN (
								SELECT 
									 ROW_NUMBER() OVER(PARTITION BY OCAM1.COD_CORTE_LOTE ORDER BY OCAM1.COD_CORTE_LOTE, OCAM1.DAT_REFERENCIA ASC) AS LINHA
									,OCAM1.COD_CORTE_LOTE
									,CAST(OCAM1.DAT_REFERENCIA AS DATE) AS DAT_REFERENCIA
									,MONTH(CAST(OCAM1.DAT_REFERENCIA AS DATE)) AS MES_REFERENCIA
									,CASE WHEN OCAM1.NU_PESO_MEDIO > 0 THEN OCAM1.NU_PESO_MEDIO ELSE NULL END AS NU_PESO_MEDIO
									,ISNULL(OCAM1.NU_QTD_ANIMAIS_ATUAL,0) AS NU_QTD_REF_ANT
									,ISNULL(OCAM1.NU_QTD_INICIAL,0) AS NU_QTD_INICIAL
									,ISNULL(OCAM1.NU_QTD_NASCIMENTO,0) AS NU_QTD_NASCIMENTO
									,ISNULL(OCAM1.NU_QTD_AQUISICAO,0) AS NU_QTD_AQUISICAO
									,ISNULL(OCAM1.NU_QTD_TRANSFERENCIA,0) AS NU_QTD_TRANSFERENCIA
									,ISNULL(OCAM1.NU_QTD_MORTE,0) AS NU_QTD_MORTE
									,ISNULL(OCAM1.NU_QTD_VENDA,0) AS NU_QTD_VENDA
									,ISNULL(OCAM1.NU_QTD_CONSUMO_DOACAO,0) AS NU_QTD_CONSUMO_DOACAO
									,ISNULL(CL1.NU_ANIMAIS,0) AS NU_ANIMAIS_LOTE
								FROM dbo.OV_CORTE_ANIMAL_MOVIMENTACAO OCAM1
								INNER JOIN OV_CORTE_LOTE CL1 ON CL1.ROWID = OCAM1.COD_CORTE_LOTE
								WHERE CL1.DAT_EXCLUSAO IS NULL
								AND CL1.DAT_DESATIVACAO IS NULL
								AND CL1.FLG_MIGRACAO_DADOS = 1 
								AND CONVERT(DATE, OCAM1.DAT_REFERENCIA) >= CONVERT(DATE, {DataInicial}) AND CONVERT(DATE, OCAM1.DAT_REFERENCIA) <= CONVERT(DATE, {DataFinal})
							) AS MOV ON MOV.COD_CORTE_LOTE = OL.ROWID
							WHERE OL.DAT_EXCLUSAO IS NULL
							AND OL.DAT_DESATIVACAO IS NULL
							AND OL.FLG_MIGRACAO_DADOS = 1 
							AND OL.COD_PROPRIEDADE = {PropriedadeId}
							)AS A
							GROUP BY A.ROWID, A.NM_LOTE
							)AS B
							)AS C
							ORDER BY C.NM_LOTE";
                // Each interpolated date and the property id go to the database as parameters, and
                // the columns bind to RelatorioEvolucaoRebanhoDto by name.
                result = await _repository.Context.Database.SqlQuery<RelatorioEvolucaoRebanhoDto>(sql).ToListAsync();
            }

            return new DxDataGridDto<RelatorioEvolucaoRebanhoDto> { data = result };
        }



        /// <summary>
        /// Lists the GMD of each fish-farming biometry record, labelled by lot and species, with
        /// every filter except the property being optional.
        /// </summary>
        public async Task<DxDataGridDto<RelatorioGanhoMedioDiarioDto>> RelatorioGanhoMedioDiario(Guid idPropriedade, PeriodoFilterDto filterDto)
        {
            Guid PropriedadeId = await SetPropriedadeTecnicoId(idPropriedade, filterDto);
            // Each value's index in Parametros is the number of its placeholder in the SQL text,
            // so the property id is always {0}.
            var Parametros = new List<object> { PropriedadeId };
            // The trailing space separates this condition from whatever text is appended after it.
            string FiltroSql = " AND PL.COD_PROPRIEDADE = {0} ";

            if (filterDto.DAT_INICIAL != null)
            {
                // The placeholder number is read from Parametros.Count before the Add, which keeps
                // the text and the array aligned. For example, with both dates and two lots the
                // placeholders are {0} for the property, {1} for the start, {2} for the end and IN
                // ({3},{4}) for the lots.
                FiltroSql += "AND CONVERT(DATE, PB.DAT_BIOMETRIA) >= CONVERT(DATE, {" + Parametros.Count + "})";
                Parametros.Add(filterDto.DAT_INICIAL.Value.Date.ToString("yyyy-MM-dd"));
            }

            // The end date is independent of the start date, so a one-sided range is allowed.
            if (filterDto.DAT_FINAL != null)
            {
                FiltroSql += "AND CONVERT(DATE, PB.DAT_BIOMETRIA) <= CONVERT(DATE, {" + Parametros.Count + "})";
                Parametros.Add(filterDto.DAT_FINAL.Value.Date.ToString("yyyy-MM-dd"));
            }

            if (filterDto.COD_LOTE != null)
            {
                // A null or empty lot list adds no lot condition, so every lot of the property is
                // reported.
                if (filterDto.COD_LOTE.Count() > 0)
                {
                    int i = 0;
                    foreach (var item in filterDto.COD_LOTE)
                    {
                        // The first lot opens the IN list; every later lot only appends a comma
                        // and its own placeholder.
                        if (i == 0)
                        {
                            FiltroSql += "AND PL.ROWID IN ({" + Parametros.Count + "}";
                        }
                        else
                        {
                            FiltroSql += ",{" + Parametros.Count + "}";
                        }

                        Parametros.Add(item);
                        i += 1;
                    }

                    // Closes the IN list, which is only opened when at least one lot was present.
                    FiltroSql += ")";
                }
            }

            // Fixed part of the query. Both the lot and the biometry record must be non-excluded,
            // and style 103 renders the date as dd/mm/yyyy text.
            string StringSql = @"SELECT 
                                 CONCAT(PL.NM_LOTE, ' - ', PE.NM_ESPECIE) AS NM_LOTE
	                            ,CONVERT(varchar, PB.DAT_BIOMETRIA, 103) AS REFERENCIA
	                            ,PB.GMD
							FROM PISCI_BIOMETRIA PB
							INNER JOIN PISCI_LOTE PL ON PL.ROWID = PB.COD_LOTE
                            INNER JOIN PISCI_ESPECIE PE ON PE.ROWID = PL.COD_ESPECIE
							WHERE PL.DAT_EXCLUSAO IS NULL
							AND PB.DAT_EXCLUSAO IS NULL";
            // The optional conditions follow the fixed WHERE conditions, each starting with AND.
            StringSql += FiltroSql;
            // Sorting casts the stored biometry date instead of using the dd/mm/yyyy REFERENCIA
            // text, so rows come out in calendar order.
            StringSql += "ORDER BY CAST(PB.DAT_BIOMETRIA AS DATE) ASC";

            // FormattableStringFactory.Create pairs the numbered placeholders with the Parametros
            // array, and EF Core turns each element into a database parameter before mapping the
            // columns to RelatorioGanhoMedioDiarioDto.
            List<RelatorioGanhoMedioDiarioDto> result = await _repository.Context.Database.SqlQuery<RelatorioGanhoMedioDiarioDto>(FormattableStringFactory.Create(StringSql, Parametros.ToArray())).ToListAsync();
            var data = new DxDataGridDto<RelatorioGanhoMedioDiarioDto>()
            {
                data = result,
            };

            return data;
        }
    }



}
