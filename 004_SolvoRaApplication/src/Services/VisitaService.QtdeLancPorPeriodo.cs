/*
 * Counts, per reference month, the quantity entries recorded in visits to one property, and reads
 * one visit's indicator record. The count method loads the property's technician link and uses its
 * project and activity to scope a raw SQL query. It then pads the result with empty rows for
 * months in the range that had no entries, so callers get a month series sorted by date.
 */
using SolvoRa.Application.Dtos.Visita;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using Mapster;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services
{
    public partial class VisitaService : IVisitaService
    {

        public async Task<List<QtdeLancPorPeriodoDto>> GetQtdeLancPorPeriodo(Guid idPropriedade, QtdeLancPorPeriodoFiltroDto filtro)
        {
            // Loaded outside the try, so any exception from this call reaches the caller
            // unwrapped.
            var propriedadeTec = await _propriedadeRepository.GetPropriedadeTecnico(idPropriedade);

            try
            {
                // Both codes feed the PROPRIEDADE_TECNICO filter in the query below, so the method
                // stops here when either is missing.
                if (!propriedadeTec.CodProjeto.HasValue || !propriedadeTec.CodAtividade.HasValue)
                    throw new Exception("Propriedade sem Projeto ou Atividade no Vínculo com o Técnico");


                // Counts, for each DAT_REFERENCIA, the non-deleted visit column values whose
                // column code is QUANTIDADE. A property only counts while it still has a
                // non-deleted technician link with the same activity and project. Each row
                // contributes CONT_LANC = 1, so QTD_LANC is the number of entries, not the sum of
                // the quantities.
                var sqlCommand = @$"

                        	SELECT DISTINCT DADOS.DAT_REFERENCIA AS DAT_REFERENCIA, null as HAS_DATA_CAPITAL_ANIMAL, SUM(CONT_LANC) AS QTD_LANC
	                        FROM(
		                        SELECT  
			                        P.NM_IMOVEL AS PROPRIEDADE, V.DAT_VISITA, V.DAT_REFERENCIA, V.ROWID AS 'ROWID_VISITA', 
                                    VC.NUM_VALOR AS QTDE, 0 AS VALOR_UNITARIO, 1 AS CONT_LANC
                                FROM VISITA_COLUNA VC
                                    JOIN VISITA V ON V.ROWID = VC.COD_VISITA AND V.DAT_EXCLUSAO IS NULL AND VC.DAT_EXCLUSAO IS NULL
                                    JOIN COLUNA C ON C.ROWID = VC.COD_COLUNA AND C.DAT_EXCLUSAO IS NULL
                                    JOIN PROPRIEDADE P ON P.ROWID = VC.COD_PROPRIEDADE AND P.DAT_EXCLUSAO IS NULL AND P.ROWID = @COD_PROPRIEDADE
                                        AND EXISTS (SELECT 1 FROM PROPRIEDADE_TECNICO PTEC WHERE PTEC.COD_PROPRIEDADE = P.ROWID AND PTEC.DAT_EXCLUSAO IS NULL AND PTEC.COD_ATIVIDADE = @COD_ATIVIDADE AND PTEC.COD_PROJETO = @COD_PROJETO)
                                		WHERE V.DAT_REFERENCIA >= @REF_INI AND V.DAT_REFERENCIA <= @REF_FIM
                                    AND VC.NUM_VALOR IS NOT NULL
                                    AND C.CO_COLUNA = 'QUANTIDADE'
	                        ) AS DADOS

                            GROUP BY DADOS.DAT_REFERENCIA
                            ORDER BY DADOS.DAT_REFERENCIA
                    ";

                // Both ends snap to day 1 of their month. For example, day 15 of month 3 to day 20
                // of month 5 becomes day 1 of month 3 through day 1 of month 5, so whole months
                // are compared.
                var datInicial = new DateTime(filtro.DAT_INICIAL.Year, filtro.DAT_INICIAL.Month, 1).Date;
                var datFinal = new DateTime(filtro.DAT_FINAL.Year, filtro.DAT_FINAL.Month, 1).Date;

                var parameters = new[]
                {
                new SqlParameter("@COD_TECNICO", propriedadeTec.CodUsuarioTecnico),
                new SqlParameter("@COD_ATIVIDADE", propriedadeTec.CodAtividade),
                new SqlParameter("@COD_PROJETO", propriedadeTec.CodProjeto),
                new SqlParameter("@COD_PROPRIEDADE", propriedadeTec.CodPropriedade),
                new SqlParameter("@REF_INI", datInicial),
                new SqlParameter("@REF_FIM", datFinal)
            };

                var query = await _repository.RawSqlQueryAsync<QtdeLancPorPeriodoDto>(sqlCommand, parameters);

                var start = datInicial;
                var end = datFinal;

                var lancados = query.AsEnumerable();
                // Generates at most 12 month starts from datInicial, stops once one passes
                // datFinal, and adds a row holding only DAT_REFERENCIA for each month the query
                // did not return. In the example above, if only month 4 had entries, months 3 and
                // 5 are added. Months after the twelfth get no padding.
                query.AddRange(Enumerable.Range(0, 12).Select(x => start.AddMonths(x))
                    .TakeWhile(s => s <= end)
                    .Select(r => new QtdeLancPorPeriodoDto
                    {
                        DAT_REFERENCIA = r.Date
                    })
                    .Where(w => lancados.All(w1 => w1.DAT_REFERENCIA != w.DAT_REFERENCIA)));

                // Sorts again because the padded rows were appended after the query's own ordered
                // rows.
                return query
                    .OrderBy(o => o.DAT_REFERENCIA)
                    .ToList();

            }
            catch (Exception x)
            {
                // Callers receive a plain Exception that carries only the original message.
                throw new Exception(x.Message);
            }
        }

        public async Task<VisitaIndicadorOvCorteReturnDto> GetByIdVisitaIndicadorOvCorte(Guid id)
        {
            // Untracked read of the first non-deleted record for the given visit id.
            var visita = await _visitaIndicadorOvCorteRepository.Entity.AsNoTracking().Where(x => x.DatExclusao == null).FirstOrDefaultAsync(x => x.CodVisita == id);

            return visita.Adapt<VisitaIndicadorOvCorteReturnDto>();
        }
    }
}
