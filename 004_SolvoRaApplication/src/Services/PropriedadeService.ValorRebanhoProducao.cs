/*
 * Builds the herd-value report rows for one property, choosing one of four calculations from the
 * property's activity code. For dairy cattle and for dairy sheep and goats, it loads the live
 * animals and that property's value rows, then walks the category catalog. Each category can yield
 * one row priced by its latest unit value and another that sums each animal's own genetic value.
 * Beef cattle is computed entirely in one SQL query. For beef sheep and goats, animal counts are
 * summed from active lots per category. Any other activity yields an empty list.
 */
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Mapster;
using MapsterMapper;
using Microsoft.AspNetCore.Http;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.IdentityModel.Tokens;
using System.Collections.Generic;

namespace SolvoRa.Application.Services
{
    public partial class PropriedadeService : IPropriedadeService
    {
        public async Task<List<RelatorioValorRebanhoProducaoDto>> GetRelatorioValorRebanhoProducao(Guid idPropriedade, DateTime? dataInicial = null, DateTime? dataFinal = null)
        {
            try
            {
                // The property is read first because its CodAtividade picks the branch and its
                // CodPropriedade filters every later query; if this returns null, the member
                // access below throws and the catch rethrows it.
                var propriedade = await _repository.GetPropriedadeTecnico(idPropriedade);
                // Starts empty, so an activity code matching none of the branches returns an empty
                // list.
                List<RelatorioValorRebanhoProducaoDto> retorno = new List<RelatorioValorRebanhoProducaoDto>();

                if (propriedade.CodAtividade == Atividade.BOVINOCULTURA_DE_LEITE)
                {
                    // Keeps only animals still in the herd: not deleted, slaughtered, dead, sold
                    // or stillborn, and with no semen records. The query runs here, so all later
                    // per-category filtering is in memory.
                    var animais = await _repository.Context.Set<Domain.Entities.ProdutivoBovinoLeite.Animal>()
                        .Where(w => w.CodPropriedade == propriedade.CodPropriedade
                            && w.DatExclusao == null
                            && w.FlgAnimalAbate == false
                            && w.FlgAnimalMorto == false
                            && w.FlgAnimalVendido == false
                            && w.FlgNatimorto == false
                            && w.Semen.Any() == false)
                        .ToListAsync();

                    // Every non-deleted value row of the property is loaded once; the latest one
                    // per category is picked inside the loop.
                    var valoresAnimais = await _repository.Context.Set<Domain.Entities.ProdutivoBovinoLeite.ValoresAnimais>()
                        .Where(w => w.CodPropriedade == propriedade.CodPropriedade && w.DatExclusao == null)
                        .ToListAsync();

                    // Not materialized, so the foreach below runs this query. The category catalog
                    // is not filtered by property.
                    var categorias = _repository.Context.Set<Domain.Entities.ProdutivoBovinoLeite.CategoriaAnimal>()
                        .Where(w => w.DatExclusao == null);

                    // Each category yields zero, one or two rows: one for animals priced by the
                    // category unit value, one for animals flagged with a genetic value.
                    foreach (var item in categorias)
                    {
                        // Animals without the genetic-value flag are priced together by the
                        // category's unit value.
                        var animaisValor = animais.Where(w => w.CodCategoriaAnimal == item.RowId && !w.FlgAnimalValorGenetico).ToList();
                        if (animaisValor.Count > 0)
                        {
                            var novaLinha = new RelatorioValorRebanhoProducaoDto()
                            {
                                NM_CATEGORIA = item.DscNome,
                                QUANTIDADE = animaisValor.Count,
                                VALOR_UNITARIO = valoresAnimais.Where(w => w.CodCategoriaAnimal == item.RowId).MaxBy(m => m.DatAlteracao ?? m.DatInclusao)?.VlrUnitario
                            };
                            // The unit value is the category's latest value row (last changed or
                            // added). Example: 12 animals at a unit value of 2000 give a total of
                            // 24000. A null unit value counts as 0, so the row is then dropped.
                            novaLinha.VALOR_TOTAL = novaLinha.QUANTIDADE * (novaLinha.VALOR_UNITARIO ?? 0);
                            // Zero totals are dropped, so a category with animals but no value row
                            // is left out of the report.
                            if (novaLinha.VALOR_TOTAL > 0) { retorno.Add(novaLinha); }
                        }
                        // Flagged animals are valued one by one through their own VlrAnimal
                        // instead of the category price.
                        var animaisVlrGenetico = animais.Where(w => w.CodCategoriaAnimal == item.RowId && w.FlgAnimalValorGenetico).ToList();
                        if (animaisVlrGenetico.Count > 0)
                        {
                            var novaLinha = new RelatorioValorRebanhoProducaoDto()
                            {
                                NM_CATEGORIA = item.DscNome,
                                QUANTIDADE = animaisVlrGenetico.Count,
                                VALOR_GENETICO = animaisVlrGenetico.Where(w => w.CodCategoriaAnimal == item.RowId).Sum(s => s.VlrAnimal)
                            };
                            // Example: three flagged animals with VlrAnimal 5000, 7000 and 0 give
                            // a total of 12000. VALOR_UNITARIO stays null on these rows.
                            novaLinha.VALOR_TOTAL = novaLinha.VALOR_GENETICO ?? 0;
                            // A sum of zero, or a null sum, drops the row, as in the priced row
                            // above.
                            if (novaLinha.VALOR_TOTAL > 0) { retorno.Add(novaLinha); }
                        }
                    }
                }
                else if (propriedade.CodAtividade == Atividade.OVINOCAPRINOCULTURA_DE_LEITE)
                {
                    // Same herd filter as the dairy cattle branch, applied to sheep and goat
                    // animals and their semen records.
                    var animais = await _repository.Context.Set<OvLeiteAnimal>()
                        .Include(i => i.OvLeiteSemen)
                        .Where(w => w.CodPropriedade == propriedade.CodPropriedade
                        && w.DatExclusao == null
                        && w.FlgAnimalAbate == false
                        && w.FlgAnimalMorto == false
                        && w.FlgAnimalVendido == false
                        && w.FlgNatimorto == false
                        && w.OvLeiteSemen.Any() == false)
                        .ToListAsync();

                    // Loaded once per call; the latest row per category is chosen in the loop by
                    // last change, falling back to insertion date.
                    var valoresAnimais = await _repository.Context.Set<OvLeiteValoresAnimais>()
                        .Where(w => w.CodPropriedade == propriedade.CodPropriedade && w.DatExclusao == null)
                        .ToListAsync();

                    // Enumerated as a live query by the foreach, as in the cattle branch.
                    var categorias = _repository.Context.Set<OvLeiteCategoriaAnimal>()
                        .Where(w => w.DatExclusao == null);

                    foreach (var item in categorias)
                    {
                        // Animals without the genetic-value flag share the category's latest unit
                        // value.
                        var animaisValor = animais.Where(w => w.CodOvLeiteCategoriaAnimal == item.RowId && !w.FlgAnimalValorGenetico).ToList();
                        if (animaisValor.Count > 0)
                        {
                            var novaLinha = new RelatorioValorRebanhoProducaoDto()
                            {
                                NM_CATEGORIA = item.DscNome,
                                QUANTIDADE = animaisValor.Count,
                                VALOR_UNITARIO = valoresAnimais.Where(w => w.CodOvLeiteCategoriaAnimal == item.RowId).MaxBy(m => m.DatAlteracao ?? m.DatInclusao)?.VlrUnitario
                            };
                            // Example: 8 animals at a unit value of 300 give 2400; a missing value
                            // row gives 0 and the row is dropped below.
                            novaLinha.VALOR_TOTAL = novaLinha.QUANTIDADE * (novaLinha.VALOR_UNITARIO ?? 0);
                            if (novaLinha.VALOR_TOTAL > 0) { retorno.Add(novaLinha); }
                        }
                        // Flagged animals are summed by their own VlrAnimal rather than priced by
                        // category.
                        var animaisVlrGenetico = animais.Where(w => w.CodOvLeiteCategoriaAnimal == item.RowId && w.FlgAnimalValorGenetico).ToList();
                        if (animaisVlrGenetico.Count > 0)
                        {
                            var novaLinha = new RelatorioValorRebanhoProducaoDto()
                            {
                                NM_CATEGORIA = item.DscNome,
                                QUANTIDADE = animaisVlrGenetico.Count,
                                VALOR_GENETICO = animaisVlrGenetico.Where(w => w.CodOvLeiteCategoriaAnimal == item.RowId).Sum(s => s.VlrAnimal)
                            };
                            // The genetic total is the sum alone; quantity does not multiply it.
                            novaLinha.VALOR_TOTAL = novaLinha.VALOR_GENETICO ?? 0;
                            if (novaLinha.VALOR_TOTAL > 0) { retorno.Add(novaLinha); }
                        }
                    }
                }
                else if (propriedade.CodAtividade == Atividade.BOVINOCULTURA_DE_CORTE)
                {
                    // The property code is bound as a parameter and used twice in the SQL: to
                    // restrict the value rows and to restrict the lots. In the value subquery,
                    // RANK per category ordered by visit month descending keeps the value row or
                    // rows from the latest month, since ties share rank 1.
                    var parametros = new SqlParameter[]
                    {
                        new SqlParameter("@COD_PROPRIEDADE", propriedade.CodPropriedade)
                    };

                    // Per movement row, net head count is initial plus current plus births,
                    // purchases and transfers, minus deaths, sales and consumption or donations;
                    // null counts are taken as 0. Kilograms are count times average weight,
                    // arrobas kilograms divided by 15. Example: 10 head at 450 kg give 4500 kg and
                    // 300 arrobas; at 250 per '@' the total is 75000. Unit 'KG' multiplies
                    // kilograms instead; any other unit gives a null total. Only rows from each
                    // category name's latest reference date are kept, and RANK keeps every tied
                    // row.
                    retorno = await _repository.RawSqlQueryAsync<RelatorioValorRebanhoProducaoDto>(@"
                            SELECT
	                             A.NM_CATEGORIA
	                            ,CAST(A.QUANTIDADE AS DECIMAL) AS QUANTIDADE
	                            ,A.UNIDADE
	                            ,A.VLR_UNITARIO AS VALOR_UNITARIO
	                            ,CASE WHEN A.UNIDADE = '@' THEN (A.PESO_ARROB_TOTAL * A.VLR_UNITARIO)
		                              WHEN A.UNIDADE = 'KG' THEN (A.PESO_KG_TOTAL * A.VLR_UNITARIO) ELSE NULL END VALOR_TOTAL
                                ,[VALOR_GENETICO] = 0.0
                                ,[UNIADDE] = ''
                            FROM (
                            SELECT
	                             CAST(CAM.DAT_REFERENCIA AS DATE) AS DAT_REFERENCIA
	                            ,CAC.NM_CATEGORIA
	                            ,CAM.NU_QTD_INICIAL
	                            ,CAM.NU_QTD_ANIMAIS_ATUAL
	                            ,CAM.NU_QTD_NASCIMENTO
	                            ,CAM.NU_QTD_AQUISICAO
	                            ,CAM.NU_QTD_MORTE
	                            ,CAM.NU_QTD_VENDA
	                            ,CAM.NU_QTD_CONSUMO_DOACAO
	                            ,CAM.NU_QTD_TRANSFERENCIA
	                            ,(ISNULL(CAM.NU_QTD_INICIAL,0) + ISNULL(CAM.NU_QTD_ANIMAIS_ATUAL,0) + ISNULL(CAM.NU_QTD_NASCIMENTO,0) + ISNULL(CAM.NU_QTD_AQUISICAO,0) + ISNULL(CAM.NU_QTD_TRANSFERENCIA,0) -
	                              ISNULL(CAM.NU_QTD_MORTE,0) - ISNULL(CAM.NU_QTD_VENDA,0) - ISNULL(CAM.NU_QTD_CONSUMO_DOACAO,0)) as QUANTIDADE
	                            ,CAM.NU_PESO_MEDIO
	                            ,((ISNULL(CAM.NU_QTD_INICIAL,0) + ISNULL(CAM.NU_QTD_ANIMAIS_ATUAL,0) + ISNULL(CAM.NU_QTD_NASCIMENTO,0) + ISNULL(CAM.NU_QTD_AQUISICAO,0) + ISNULL(CAM.NU_QTD_TRANSFERENCIA,0) -
	                               ISNULL(CAM.NU_QTD_MORTE,0) - ISNULL(CAM.NU_QTD_VENDA,0) - ISNULL(CAM.NU_QTD_CONSUMO_DOACAO,0)) * ISNULL(CAM.NU_PESO_MEDIO,0)) AS PESO_KG_TOTAL
	                            ,(((ISNULL(CAM.NU_QTD_INICIAL,0) + ISNULL(CAM.NU_QTD_ANIMAIS_ATUAL,0) + ISNULL(CAM.NU_QTD_NASCIMENTO,0) + ISNULL(CAM.NU_QTD_AQUISICAO,0) + ISNULL(CAM.NU_QTD_TRANSFERENCIA,0) -
	                              ISNULL(CAM.NU_QTD_MORTE,0) - ISNULL(CAM.NU_QTD_VENDA,0) - ISNULL(CAM.NU_QTD_CONSUMO_DOACAO,0)) * ISNULL(CAM.NU_PESO_MEDIO,0)) /15) AS PESO_ARROB_TOTAL
	                            ,CORTE_VALORES_ANIMAIS.VLR_UNITARIO
	                            ,CORTE_VALORES_ANIMAIS.UNIDADE
	                            ,RANK() OVER (PARTITION BY CAC.NM_CATEGORIA ORDER BY CAC.NM_CATEGORIA, CAST(CAM.DAT_REFERENCIA AS DATE) DESC) AS RankRef
                            FROM CORTE_ANIMAL_MOVIMENTACAO CAM
                            INNER JOIN CORTE_LOTE CL ON CL.ROWID = CAM.COD_CORTE_LOTE
                            INNER JOIN CORTE_ANIMAL_CATEGORIA CAC ON CAC.ROWID = CL.COD_CORTE_ANIMAL_CATEGORIA
                            LEFT JOIN (
	                            SELECT * FROM (
	                            SELECT
		                             CVA_SUB.COD_PROPRIEDADE
		                            ,CVA_SUB.COD_CATEGORIA_ANIMAL
		                            ,CAST(CONCAT(V_SUB.NUM_ANO_REFERENCIA, '-', V_SUB.NUM_MES_REFERENCIA, '-01') AS DATE) DAT_REFERENCIA
		                            ,CVA_SUB.VLR_UNITARIO
		                            ,CVA_SUB.UNIDADE
		                            ,RANK() OVER (PARTITION BY CVA_SUB.COD_CATEGORIA_ANIMAL ORDER BY CVA_SUB.COD_PROPRIEDADE, CVA_SUB.COD_CATEGORIA_ANIMAL, CAST(CONCAT(V_SUB.NUM_ANO_REFERENCIA, '-', V_SUB.NUM_MES_REFERENCIA, '-01') AS DATE) DESC) AS RankRef
	                            FROM CORTE_VALORES_ANIMAIS CVA_SUB
	                            INNER JOIN VISITA V_SUB ON V_SUB.ROWID = CVA_SUB.COD_VISITA
	                            WHERE CVA_SUB.DAT_EXCLUSAO IS NULL
                                AND CVA_SUB.COD_PROPRIEDADE = @COD_PROPRIEDADE
	                            AND V_SUB.DAT_EXCLUSAO IS NULL
	                            )AS A
	                            WHERE A.RankRef = 1 -- PEGA ULTIMO CADASTRO DE VLR
                            ) CORTE_VALORES_ANIMAIS ON CORTE_VALORES_ANIMAIS.COD_PROPRIEDADE = CL.COD_PROPRIEDADE AND CORTE_VALORES_ANIMAIS.COD_CATEGORIA_ANIMAL = CL.COD_CORTE_ANIMAL_CATEGORIA
                            WHERE CL.COD_PROPRIEDADE = @COD_PROPRIEDADE
                            )AS A
                            WHERE A.RankRef = 1 -- pegar ultima referencia
                            ORDER BY A.DAT_REFERENCIA DESC
                        ", parametros);
                }
                else if (propriedade.CodAtividade == Atividade.OVINOCAPRINOCULTURA_DE_CORTE)
                {
                    // Active lots of the property: not deleted, category not deleted, and
                    // deactivation date either unset or not yet reached by the server's local
                    // clock. Unlike the dairy branches, these queries run synchronously.
                    var lotes = _repository.Context.Set<OvCorteLote>()
                        .Include(i => i.CodCorteAnimalCategoriaNavigation)
                        .Where(w => w.CodPropriedade == propriedade.CodPropriedade
                            && w.DatExclusao == null
                            && w.CodCorteAnimalCategoriaNavigation.DatExclusao == null
                            && (w.DatDesativacao >= DateTime.Now || w.DatDesativacao == null))
                        .ToList();

                    // All non-deleted categories are iterated, including ones with no lots; those
                    // get a quantity of 0.
                    var categorias = _repository.Context.Set<OvCorteAnimalCategoria>()
                        .Where(w => w.DatExclusao == null).ToList();

                    // Value rows of the property, loaded once; the latest per category is chosen
                    // below.
                    var valoresAnimais = _repository.Context.Set<OvCorteValoresAnimais>()
                        .Where(w => w.CodPropriedade == propriedade.CodPropriedade && w.DatExclusao == null).ToList();

                    foreach (var item in categorias)
                    {
                        // QUANTIDADE sums NuAnimais over the category's active lots; the unit
                        // value defaults to 0 when the category has no value row.
                        var novaLinha = new RelatorioValorRebanhoProducaoDto()
                        {
                            NM_CATEGORIA = item.NmCategoria,
                            QUANTIDADE = lotes.Where(w => w.CodOvCorteAnimalCategoria == item.RowId).Sum(s => s.NuAnimais),
                            VALOR_UNITARIO = valoresAnimais.Where(w => w.CodOvCorteAnimalCategoria == item.RowId).MaxBy(m => m.DatAlteracao ?? m.DatInclusao)?.VlrUnitario ?? 0
                        };
                        // The unit value is the category's latest value row (last changed or
                        // added). Example: 40 animals across lots at a unit value of 350 give 14000.
                        novaLinha.VALOR_TOTAL = novaLinha.QUANTIDADE * (novaLinha.VALOR_UNITARIO ?? 0);
                        // Filtered by quantity rather than by total, so a category with animals
                        // but no price still appears with a total of 0, unlike the dairy branches.
                        if (novaLinha.QUANTIDADE > 0) { retorno.Add(novaLinha); }
                    }
                }

                // Row order follows category enumeration in the in-memory branches and the SQL
                // ORDER BY in the beef cattle branch.
                return retorno;
            }
            catch (Exception ex)
            {
                // The new exception carries only the message text; the original exception type and
                // stack trace are not attached to it.
                throw new Exception(ex.Message);
            }
        }
    }
}
