/*
 * Builds three tabular reports for one property's lots: daily gain per biometry, harvest data, and
 * lot details. Each method resolves the property id, then builds a raw SQL string whose {n}
 * placeholders index into a parallel parameter list. It runs the query through EF Core `SqlQuery`
 * and wraps the rows in a `DxDataGridDto`. The property and lot filter code is repeated verbatim
 * in all three methods, so a change to it must be made in each.
 */
using SolvoRa.Application.Dtos.Relatorios;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Propriedade;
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
        public async Task<DxDataGridDto<RelatorioGanhoMedioDiarioDto>> RelatorioGmdLote(Guid idPropriedade, PeriodoFilterDto filterDto)
        {
            // The id returned by `SetPropriedadeTecnicoId` (not necessarily `idPropriedade`
            // itself) is the value every row is filtered by, as parameter {0}.
            Guid propriedadeId = await SetPropriedadeTecnicoId(idPropriedade, filterDto);

            var parametros = new List<object> { propriedadeId };
            // Placeholder {0} refers to the first element of `parametros`, so the property id must
            // stay at index 0.
            string COND = " AND PL.COD_PROPRIEDADE = {0} ";

            // When `COD_LOTE` is null or empty, no lot filter is added and every lot of the
            // property is reported.
            if (filterDto.COD_LOTE != null && filterDto.COD_LOTE.Count() > 0)
            {
                var count = 0;
                foreach (var filter in filterDto.COD_LOTE)
                {
                    if (count == 0)
                    {
                        // Each placeholder index is `parametros.Count` read before the matching
                        // `Add`, so indexes follow the list. For example, two lots give " AND
                        // PL.COD_PROPRIEDADE = {0} AND PL.ROWID IN ({1},{2})" with parameters
                        // [property, lot1, lot2].
                        COND += "AND PL.ROWID IN ({" + parametros.Count + "}";
                    }
                    else
                    {
                        COND += ",{" + parametros.Count + "}";
                    }
                    // The value must be added after its placeholder is appended; reversing these
                    // steps would shift every index by one.
                    parametros.Add(filter);
                    count++;

                }

                // Closes the IN list opened on the first lot; this is only reached when at least
                // one lot was added.
                COND += ")";
            }

            // Style 103 formats the date as dd/mm/yyyy text. Selected column names must match
            // `RelatorioGanhoMedioDiarioDto` properties for mapping.
            string sqlQuery = @$"SELECT 
                                 PL.NM_LOTE
	                            ,CONVERT(varchar, PB.DAT_BIOMETRIA, 103) AS REFERENCIA
	                            ,PB.GMD
							FROM PISCI_BIOMETRIA PB
							INNER JOIN PISCI_LOTE PL ON PL.ROWID = PB.COD_LOTE
							WHERE PL.DAT_EXCLUSAO IS NULL
							AND PB.DAT_EXCLUSAO IS NULL ";

            // The WHERE text ends with a space, and COND starts with one, so the appended
            // conditions stay separated from it.
            sqlQuery += COND;
            // Casting to DATE drops the time of day, so biometries taken on the same day have no
            // defined order among themselves.
            sqlQuery += "ORDER BY CAST(PB.DAT_BIOMETRIA AS DATE) ASC";

            // `FormattableStringFactory.Create` keeps the {n} holes as a format string. EF Core
            // then sends each argument as a database parameter rather than pasting it into the SQL
            // text.
            var result = await _repository.Context.Database
                .SqlQuery<RelatorioGanhoMedioDiarioDto>(FormattableStringFactory.Create(sqlQuery, parametros.ToArray()))
                .ToListAsync();

            // Only `data` is set; no other grid fields are filled here.
            var retorno = new DxDataGridDto<RelatorioGanhoMedioDiarioDto>
            {
                data = result
            };

            return retorno;
        }

        public async Task<DxDataGridDto<RelatorioPisciDespescaDto>> RelatorioInfoDespesca(Guid idPropriedade, PeriodoFilterDto filterDto)
        {
            Guid propriedadeId = await SetPropriedadeTecnicoId(idPropriedade, filterDto);

            var parametros = new List<object> { propriedadeId };
            // Same property and lot filter as the daily gain report; see the example there.
            string COND = " AND PL.COD_PROPRIEDADE = {0} ";

            if (filterDto.COD_LOTE != null && filterDto.COD_LOTE.Count() > 0)
            {
                var count = 0;
                foreach (var filter in filterDto.COD_LOTE)
                {
                    if (count == 0)
                    {
                        COND += "AND PL.ROWID IN ({" + parametros.Count + "}";
                    }
                    else
                    {
                        COND += ",{" + parametros.Count + "}";
                    }
                    parametros.Add(filter);
                    count++;

                }

                COND += ")";
            }

            // Each harvest row is joined to its lot, so a lot with several harvests appears once
            // per harvest. The columns are mapped by name onto `RelatorioPisciDespescaDto`.
            string sqlQuery = @$"SELECT
	                             convert(varchar, PL.DAT_ENTRADA, 103) as DAT_ENTRADA
	                            ,convert(varchar, PD.DAT_SAIDA, 103) AS DAT_SAIDA
	                            ,PL.NU_PESO_INICIAL
	                            ,PD.NU_PESO_FINAL
	                            ,PL.NU_ANIMAIS
	                            ,PD.NU_ANIMAIS_DESPESCADO
                            FROM PISCI_DESPESCA PD
                            INNER JOIN PISCI_LOTE PL ON PL.ROWID = PD.COD_LOTE
                            WHERE PD.DAT_EXCLUSAO IS NULL ";

            sqlQuery += COND;
            // Rows are ordered by harvest exit date, without time of day.
            sqlQuery += "ORDER BY CAST(PD.DAT_SAIDA AS DATE) ASC";

            var result = await _repository.Context.Database
                .SqlQuery<RelatorioPisciDespescaDto>(FormattableStringFactory.Create(sqlQuery, parametros.ToArray()))
                .ToListAsync();

            var retorno = new DxDataGridDto<RelatorioPisciDespescaDto>
            {
                data = result
            };

            return retorno;
        }

        public async Task<DxDataGridDto<RelatorioPisciLoteDto>> RelatorioInfoLote(Guid idPropriedade, PeriodoFilterDto filterDto)
        {
            Guid propriedadeId = await SetPropriedadeTecnicoId(idPropriedade, filterDto);

            var parametros = new List<object> { propriedadeId };
            // Same filter construction as the other two reports.
            string COND = " AND PL.COD_PROPRIEDADE = {0} ";

            if (filterDto.COD_LOTE != null && filterDto.COD_LOTE.Count() > 0)
            {
                var count = 0;
                foreach (var filter in filterDto.COD_LOTE)
                {
                    if (count == 0)
                    {
                        COND += "AND PL.ROWID IN ({" + parametros.Count + "}";
                    }
                    else
                    {
                        COND += ",{" + parametros.Count + "}";
                    }
                    parametros.Add(filter);
                    count++;

                }

                COND += ")";
            }

            // The INNER JOINs leave out any lot whose species or production system row has no
            // match. No ORDER BY is added, so row order is whatever the database returns.
            string sqlQuery = @$"SELECT 
                             PL.NM_LOTE
	                        ,PE.NM_ESPECIE
	                        ,PSP.DSC_SISTEMA_PROD
	                        ,PL.NU_AREA_TOTAL
	                        ,PL.NU_ANIMAIS
	                        ,PL.NU_TANQUE_VIVEIRO
	                        ,PL.NU_PESO_INICIAL
	                        ,PL.NU_PREV_PESO_FINAL
	                        ,CONVERT(VARCHAR, PL.DAT_ENTRADA, 103) AS DAT_ENTRADA
	                        ,CONVERT(VARCHAR, PL.DAT_PREV_SAIDA, 103) AS DAT_PREV_SAIDA
	                        ,CONVERT(VARCHAR, PL.DAT_ENCERRAMENTO_LOTE, 103) AS DAT_ENCERRAMENTO_LOTE
	                        ,PL.COD_STATUS
                        FROM PISCI_LOTE PL
                        INNER JOIN PISCI_ESPECIE PE ON PE.ROWID = PL.COD_ESPECIE
                        INNER JOIN PISCI_SISTEMA_PROD PSP ON PSP.ROWID = PL.COD_SISTEMA_PROD
                        WHERE PL.DAT_EXCLUSAO IS NULL ";

            sqlQuery += COND;

            var result = await _repository.Context.Database
                .SqlQuery<RelatorioPisciLoteDto>(FormattableStringFactory.Create(sqlQuery, parametros.ToArray()))
                .ToListAsync();

            var retorno = new DxDataGridDto<RelatorioPisciLoteDto>
            {
                data = result
            };

            return retorno;
        }
    }
}
