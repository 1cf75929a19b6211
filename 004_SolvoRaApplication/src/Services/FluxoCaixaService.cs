/*
 * Builds cash-flow data for one property by running handwritten SQL Server queries that aggregate
 * visit entries by month, category, group, subgroup and item, then shapes the rows into a report
 * with one column per month. Each public path first loads the property through the
 * technician-property repository to read its activity code. It then builds a WHERE fragment from
 * the requested category, interpolates it into the query and runs it with the @id, @cod_atividade
 * and @categoria parameters. ObterRelatorioFluxoCaixa calls GetData, filters the rows by date and
 * folds them into group, subgroup and item nodes with per-column sums plus a trailing Saldo node.
 * Calls share no state beyond the two injected repositories.
 */
using SolvoRa.Application.Dtos.FluxoCaixa;
using SolvoRa.Application.Dtos.Relatorios;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.FluxoCaixa;
using SolvoRa.Domain.Entities.Propriedade;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System.Text;

namespace SolvoRa.Application.Services
{
    /// <summary>
    /// Implements IFluxoCaixaService and holds only the two injected repositories, so each call
    /// works on fresh local state.
    /// </summary>
    internal class FluxoCaixaService : IFluxoCaixaService
    {
        /// <summary>
        /// Runs the raw SQL, either through RawSqlQueryAsync or through its Context's Database
        /// facade, and materializes the rows as FluxoCaixaDto.
        /// </summary>
        private readonly IRepository<FluxoCaixa> _fluxoCaixaRepository;
        private readonly IRepository<PropriedadeTecnico> _propriedadeTecnicoRepository;

        public FluxoCaixaService(
            IRepository<FluxoCaixa> fluxoCaixaRepository,
            IRepository<PropriedadeTecnico> propriedadeTecnicoRepository
            )
        {
            _fluxoCaixaRepository = fluxoCaixaRepository;
            _propriedadeTecnicoRepository = propriedadeTecnicoRepository;
        }

        /// <summary>
        /// Returns the monthly rows for one property and category, or an empty list when no
        /// property matches propriedadeId; the category chooses the WHERE fragment built by
        /// GerarQuery.
        /// </summary>
        public async Task<List<FluxoCaixaDto>> ObterFluxoCaixaPorPropriedade(Guid propriedadeId, string categoria)
        {
            // AsNoTracking makes this a read-only lookup, so the loaded entity is not attached to
            // the context.
            var propriedade = await _propriedadeTecnicoRepository.Entity.AsNoTracking()
                                                                 .FirstOrDefaultAsync(p => p.CodPropriedade == propriedadeId);
            // An unknown property returns an empty list rather than throwing, so callers cannot
            // tell a missing property from a property with no entries.
            if (propriedade == null) return new List<FluxoCaixaDto>();

            // GerarQuery rewrites categoria only inside itself. The @categoria value sent below is
            // R or D when one of those is requested, and "G" otherwise, matching that rewrite.
            // Any further narrowing by category comes only from the generated clause.
            string sql = GerarQuery(propriedade, categoria);

            // Parameter names must match the placeholders in the generated SQL; a null activity
            // code is replaced by Guid.Empty.
            var parametros = new[]
            {
        new SqlParameter("@id", propriedadeId),
        new SqlParameter("@cod_atividade", propriedade.CodAtividade ?? Guid.Empty),
        new SqlParameter("@categoria", categoria == "R" || categoria == "D" ? categoria : "G")
        };

            return await _fluxoCaixaRepository.RawSqlQueryAsync<FluxoCaixaDto>(sql, parametros);
        }

        private async Task<IEnumerable<FluxoCaixaDto>> GetData(Guid id, string categoria, int ano = 0)
        {
            try
            {
                var propriedade = await _propriedadeTecnicoRepository.Entity.AsNoTracking()
                                                                            .FirstOrDefaultAsync(p => p.CodPropriedade == id);

                // The fragment is appended after "AND AI.COD_ATIVIDADE = @cod_atividade", so every
                // piece must start with AND.
                var whereClause = "";
                // Outside MDOF this excludes exactly the item ids that the MDOF case includes
                // below, so MDOF and the other categories split that item set between them.
                if (categoria != "MDOF")
                {
                    whereClause += @" AND i.CD_ITEM NOT IN (
                                        1261, 4520, 4521, 4523, 4524, 4526, 4888, 6380, 6438, 2782, 3973, 3857, 3858, 3859, 3860, 3861, 3862, 3863, 4066, 2787, 3855, 4856, 2675, 2788, 2789, 2790, 2791, 4519, 4047, 4053, 5766, 6210, 6019, 4067, 2785
                                    )
                                    AND s.CD_SUBGRUPO NOT IN (273) ";

                    if (categoria == "R" || categoria == "D" || categoria == "G")
                    {
                        // The activity code is compared as an upper-cased string; a missing
                        // property, or a null CodAtividade whose ToString is empty, falls to the
                        // wider exclusion in the else branch.
                        if (propriedade?.CodAtividade.ToString().ToUpper().Equals("1AA7B241-29CF-48A0-A4AC-15C720D842C7") == true)
                        {
                            // Pecuária
                            whereClause += "\n AND s.CD_SUBGRUPO NOT IN (244, 245, 250)";
                        }
                        else
                        {
                            whereClause += "\n AND s.CD_SUBGRUPO NOT IN (244, 245, 262, 277, 250)";
                        }
                    }
                }

                switch (categoria)
                {
                    case "MDOF":
                        categoria = "G";
                        whereClause += " AND i.CD_ITEM IN (1261, 4520, 4521, 4523, 4524, 4526, 4888, 6380, 6438, 2782, 3973, 3857, 3858, 3859, 3860, 3861, 3862, 3863, 4066, 2787, 3855, 4856, 2675, 2788, 2789, 2790, 2791, 4519, 4047, 4053, 5766, 6210, 6019, 4067, 2785)";
                        break;
                    case "I":
                        categoria = "G";
                        // The break inside the nested if leaves the switch, so that activity gets
                        // only subgroup 245 and skips the wider clause below.
                        if (propriedade?.CodAtividade.HasValue == true)
                        {
                            if (propriedade.CodAtividade.ToString().ToUpper().Equals("1AA7B241-29CF-48A0-A4AC-15C720D842C7")) // Pecuária
                            {
                                whereClause += " AND (s.CD_SUBGRUPO IN (245) OR i.CD_ITEM IN (4909)) ";
                                break;
                            }
                        }
                        whereClause += " AND (s.CD_SUBGRUPO IN (245, 262, 277) OR i.CD_ITEM IN (4909)) ";
                        break;
                    case "E":
                        categoria = "G";
                        whereClause += " AND s.CD_SUBGRUPO IN (250, 244)";
                        break;
                    default:
                        break;
                }
                whereClause += "\n AND i.CD_ITEM NOT IN (1317, 1448, 1271, 1272, 3887, 4522, 4525, 4527, 4887, 2769, 3925, 6380, 579, 580, 586, 776, 777, 2681, 2682, 2683, 4200, 4201, 1460, 1459, 4947)";
                var order = "";

                // If the first lookup returned null, the property is read once more; a second null
                // ends the call with an empty list before any SQL runs.
                if (propriedade == null)
                    propriedade = await _propriedadeTecnicoRepository.Entity.AsNoTracking()
                                                                            .FirstOrDefaultAsync(p => p.CodPropriedade == id);

                if (propriedade == null) return new List<FluxoCaixaDto>();
                // The inner query joins visits to their column values, items, subgroups, groups
                // and column definitions for this property and activity. It skips rows with
                // DAT_EXCLUSAO set and calculated columns. Because CO_COLUNA is in its GROUP BY,
                // each inner row carries at most one of QUANTIDADE or VALOR, and the outer GROUP
                // BY sums both into one row. Rows with a TALHAO take their numbers from
                // RATEIO_ITEMS; others take them from NUM_VALOR. DATA is the first day of the
                // reference month, with month 3 padded to "-03-01". VALOR is negated for every
                // category except R, so a D sum of 150 returns as -150.
                var sql = $@"
                        /* PARA TESTES E DEBUG
                            DECLARE @id UNIQUEIDENTIFIER = '',
		                        @cod_atividade UNIQUEIDENTIFIER = '',
		                        @categoria varchar(1) = ''
                        */
                            SELECT
                                w.NM_IMOVEL,
                                NEWID() ID_LANC,
		                        CAST(CAST(w.NUM_ANO_REFERENCIA as varchar) + '-' + RIGHT('00'+CAST(w.NUM_MES_REFERENCIA AS VARCHAR(2)),2)+'-01' AS DATE) as DATA,
		                        w.CO_CATEGORIA,
		                        w.NM_GRUPO,
		                        CAST(w.CD_SUBGRUPO AS UNIQUEIDENTIFIER) CD_SUBGRUPO,
		                        w.NM_SUBGRUPO,
		                        CAST(w.CD_ITEM AS UNIQUEIDENTIFIER) CD_ITEM,
		                        w.NM_ITEM,
								CASE WHEN w.DSC_SAFRA  IS NULL THEN 'SEM SAFRA' ELSE DSC_SAFRA END DSC_SAFRA,
                                w.ROWID_TALHAO,
		                        w.NM_TALHAO,
								w.ROWID_FIP_AREA,
								w.NM_FIP_AREA,
								CASE
									WHEN w.DSC_SAFRA IS NOT NULL THEN W.DSC_SAFRA
									WHEN W.ROWID_FIP_AREA IS NOT NULL THEN 'AMBIENTAL'
									WHEN W.DSC_SAFRA IS NULL THEN 'SEM SAFRA'
								END AS DSC_MODULO,
								CASE
									WHEN w.ROWID_TALHAO IS NOT NULL   THEN W.ROWID_TALHAO
									WHEN w.ROWID_FIP_AREA IS NOT NULL THEN W.ROWID_FIP_AREA
								END AS ROWID_RATEIO_DETALHADO,
                                isnull(SUM( w.QUANTIDADE ),0) as QUANTIDADE,
		                        CASE WHEN CO_CATEGORIA != 'R' THEN isnull(SUM(w.VALOR),0) * -1 ELSE isnull(SUM(w.VALOR),0) END as VALOR
	                        FROM (
								       SELECT
                                            p.NM_IMOVEL,
					                        v.NUM_MES_REFERENCIA,
					                        v.NUM_ANO_REFERENCIA,
					                        g.CO_CATEGORIA,
			                                CASE WHEN g.CO_CATEGORIA = 'D' THEN -1 ELSE 1 END AS MODIFICADOR,
			                                g.NM_GRUPO,
					                        s.ROWID CD_SUBGRUPO,
					                        s.NM_SUBGRUPO,
					                        i.ROWID CD_ITEM,
					                        i.NM_ITEM,
											(SELECT DSC_SAFRA FROM SAFRA WHERE convert(nvarchar(50), ROWID) IN (SELECT TOP 1 DSC_VALOR FROM VISITA_COLUNA WHERE COD_VISITA = vc.COD_VISITA AND COD_ITEM = vc.COD_ITEM AND DSC_VALOR IS NOT NULL AND DAT_EXCLUSAO IS NULL AND COD_COLUNA IN (SELECT ROWID FROM COLUNA WHERE CO_COLUNA LIKE '%SAFRA%'))) AS DSC_SAFRA,
											t.ROWID ROWID_TALHAO,
											t.NM_TALHAO,
											fa.ROWID as ROWID_FIP_AREA,
											fa.NM_AREA as NM_FIP_AREA,
					                        CONVERT(DECIMAL(24, 8), CASE WHEN c.CO_COLUNA = 'QUANTIDADE' AND t.NM_TALHAO IS NULL THEN SUM(vc.NUM_VALOR)
												WHEN c.CO_COLUNA = 'QUANTIDADE' THEN SUM(ri.NU_QUANTIDADE)
											else NULL END) AS QUANTIDADE,
					                        CONVERT(DECIMAL(24, 8), CASE WHEN c.CO_COLUNA = 'VALOR_UNITARIO' AND t.NM_TALHAO IS NULL THEN SUM(vc.NUM_VALOR)
												WHEN c.CO_COLUNA = 'VALOR_UNITARIO' THEN SUM(ri.VLR_UNITARIO)
											else NULL END )AS VALOR
				                        FROM PROPRIEDADE p
					                        INNER JOIN VISITA v on v.COD_PROPRIEDADE = p.ROWID AND v.DAT_EXCLUSAO IS NULL
					                        INNER JOIN VISITA_COLUNA vc on v.ROWID = vc.COD_VISITA AND vc.DAT_EXCLUSAO IS NULL
					                        INNER JOIN ITEM i on vc.COD_ITEM = i.ROWID AND i.DAT_EXCLUSAO IS NULL
					                        INNER JOIN SUBGRUPO s on i.CD_SUBGRUPO = s.ROWID AND s.DAT_EXCLUSAO IS NULL
					                        INNER JOIN GRUPO g on s.CD_GRUPO = g.ROWID AND g.DAT_EXCLUSAO IS NULL
					                        INNER JOIN COLUNA c on vc.COD_COLUNA = c.ROWID AND c.DAT_EXCLUSAO IS NULL
                                            INNER JOIN ATIVIDADE_ITEM AI on I.ROWID = AI.COD_ITEM AND AI.DAT_EXCLUSAO IS NULL
											LEFT JOIN RATEIO_ITEMS ri on vc.COD_RATEIO = ri.COD_RATEIO
											LEFT JOIN TALHAO t on ri.COD_TALHAO = t.ROWID
											LEFT JOIN FIP_AREA FA ON FA.ROWID = RI.COD_FIP_AREA AND FA.DAT_EXCLUSAO IS NULL
				                        WHERE p.ROWID = @id
                                        AND VC.COD_VISITA_COLUNA_ORI IS NULL -- LANÇAMENTO DE ADICIONAIS / DETALHAMENTO DE CONTAS UTILIZADO NA VENDA DO LEITE / OLERICULTURA
				                        AND c.FLG_COLUNA_CALCULADA = 0
                                        AND ((t.NM_TALHAO IS NOT NULL and ri.NU_QUANTIDADE IS NOT NULL and ri.VLR_UNITARIO IS NOT NULL) OR (t.NM_TALHAO is null and vc.NUM_VALOR is not null))
                                        AND ri.DAT_EXCLUSAO IS NULL
											AND T.DAT_EXCLUSAO IS NULL
                                        AND AI.COD_ATIVIDADE = @cod_atividade
                                        {whereClause}
			                        GROUP BY p.NM_IMOVEL,  v.NUM_MES_REFERENCIA, v.NUM_ANO_REFERENCIA,
			                        g.NM_GRUPO, g.ROWID, g.CO_CATEGORIA, s.ROWID, s.NM_SUBGRUPO, i.ROWID,
			                        i.NM_ITEM, c.CO_COLUNA, vc.NUM_VALOR, T.ROWID, t.NM_TALHAO, vc.COD_VISITA, vc.COD_ITEM, FA.ROWID, FA.NM_AREA
	                        ) w
                        WHERE (
                            (w.CO_CATEGORIA = 'R' AND @categoria = 'R')
				            OR (w.CO_CATEGORIA = 'D' AND @categoria = 'D')
                            OR (w.CO_CATEGORIA = 'D' AND @categoria = 'MDOF') -- MDOF É DESPESA DE ACORDO COM O PLANO DE CONTAS
				            OR (w.CO_CATEGORIA in ('R','D') AND @categoria = 'G')
				        )
                        GROUP BY w.NM_IMOVEL, w.NUM_MES_REFERENCIA, w.NUM_ANO_REFERENCIA, w.CO_CATEGORIA,
		                         w.NM_GRUPO, w.CD_SUBGRUPO, w.NM_SUBGRUPO, w.CD_ITEM, w.NM_ITEM, W.ROWID_TALHAO, w.NM_TALHAO, w.DSC_SAFRA, w.ROWID_FIP_AREA, w.NM_FIP_AREA
                        ORDER BY NM_IMOVEL, DATA
                    ";
                // A null activity code is bound as DBNull, and "AI.COD_ATIVIDADE = NULL" is never
                // true in SQL, so such a property returns no rows; a null categoria binds an empty
                // string, which matches no outer branch.
                var parametros = new[]
                {
                    new SqlParameter("@id", id),
                    new SqlParameter("@cod_atividade", (object)propriedade.CodAtividade ?? DBNull.Value),
                    new SqlParameter("@categoria", categoria ?? string.Empty)
                };
                // Runs through the context's Database facade, and ToListAsync materializes every
                // row before the method returns.
                return await _fluxoCaixaRepository.Context.Database.SqlQueryRaw<FluxoCaixaDto>(sql, parametros).ToListAsync();
            }
            catch (Exception ex)
            {
                // Any failure in the lookup or the query surfaces as a plain Exception that
                // carries only the original message.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Produces the report as a flat list of tree nodes plus month columns. Rows from GetData
        /// are filtered to the range from inicio to fim and sorted by group, subgroup and item
        /// names. They become group (Level 0), subgroup (Level 1) and item (Level 2) nodes, and
        /// each node gets one value per column index and a running Total.
        /// </summary>
        public async Task<ResultRelatorioDto> ObterRelatorioFluxoCaixa(Guid id, string categoria, DateTime? inicio, DateTime? fim)
        {
            // Maps category codes to fixed ids, used as Cod of the Level 0 nodes and as Parent of
            // subgroup nodes. The SQL's outer filter lets only CO_CATEGORIA R or D through, so
            // only those keys are looked up; a code missing from the map would throw
            // KeyNotFoundException.
            var idGruposMap = new Dictionary<string, Guid>
            {
                { "G", Guid.Parse("00208446-A041-4F7D-903B-1E699C9A8A21") },
                { "D", Guid.Parse("00208446-A041-4F7D-903B-1E699C9A8A22") },
                { "R", Guid.Parse("00208446-A041-4F7D-903B-1E699C9A8A23") },
                { "IA", Guid.Parse("00208446-A041-4F7D-903B-1E699C9A8A24") },
                { "IV", Guid.Parse("00208446-A041-4F7D-903B-1E699C9A8A25") },
                { "ER", Guid.Parse("00208446-A041-4F7D-903B-1E699C9A8A26") },
                { "EP", Guid.Parse("00208446-A041-4F7D-903B-1E699C9A8A27") },
                { "MDOF", Guid.Parse("00208446-A041-4F7D-903B-1E699C9A8A28") },
                { "E", Guid.Parse("00208446-A041-4F7D-903B-1E699C9A8A29") },
                { "I", Guid.Parse("00208446-A041-4F7D-903B-1E699C9A8A30") }
            };

            try
            {
                var listFluxo = new List<ItemFluxoDto>();
                var data = await GetData(id, categoria, 0);

                if (inicio.HasValue && fim.HasValue)
                {
                    // Both bounds are inclusive and DATA is always the first of a month, so an
                    // inicio on day 15 of month 3 drops month 3 and keeps month 4 onward.
                    data = data.Where(w => w.DATA >= inicio && w.DATA <= fim);
                }
                else
                {
                    // Without both bounds the report is built from no rows, giving empty data and
                    // columns.
                    data = new List<FluxoCaixaDto>();
                }

                // The sort fixes insertion order. A category's Level 0 node takes the NM_GRUPO of
                // its alphabetically first row, because every group in that category shares the
                // node's id.
                data = data.OrderBy(o => o.NM_GRUPO).ThenBy(o => o.NM_SUBGRUPO).ThenBy(o => o.NM_ITEM).ToList();

                foreach (var item in data)
                {
                    // Nodes are de-duplicated by Cod with a linear Any scan, so each group,
                    // subgroup or item is added once, at the first row that mentions it.
                    if (!listFluxo.Any(w => w.Cod == idGruposMap[item.CO_CATEGORIA]))//grupos
                        listFluxo.Add(new ItemFluxoDto
                        {
                            Cod = idGruposMap[item.CO_CATEGORIA],
                            Label = item.NM_GRUPO,
                            FlgNegativo = 0,
                            Level = 0
                        });
                    // A subgroup node's Parent is the category id of the row that introduced it.
                    if (!listFluxo.Any(w => w.Cod == item.CD_SUBGRUPO))//subgrupos
                        listFluxo.Add(new ItemFluxoDto
                        {
                            Parent = idGruposMap[item.CO_CATEGORIA],
                            Cod = item.CD_SUBGRUPO,
                            Label = item.NM_SUBGRUPO,
                            FlgNegativo = 0,
                            Level = 1
                        });
                    // Item nodes hang under their subgroup through Parent = CD_SUBGRUPO.
                    if (!listFluxo.Any(w => w.Cod == item.CD_ITEM))//items
                        listFluxo.Add(new ItemFluxoDto
                        {
                            Cod = item.CD_ITEM,
                            Parent = item.CD_SUBGRUPO,
                            Label = item.NM_ITEM,
                            FlgNegativo = 0,
                            Level = 2
                        });
                }

                // Gives one column per distinct DATA, in ascending order; months below 10 are
                // zero-padded, so month 3 of year Y reads "03/Y".
                var columns = data.GroupBy(g => g.DATA).Select(s => new ColunaMesRelatorioDto
                {
                    data = s.Key,
                    label = ((s.Key.Month < 10) ? "0" : "") + s.Key.Month.ToString() + "/" + s.Key.Year.ToString()
                }).OrderBy(o => o.data).ToList();

                // totalPos is the column index used as the key into Valores and grows once per
                // column, so Valores[i] of any node belongs to columns[i]; totalAno sums every row
                // in range.
                int totalPos = 0;
                decimal totalAno = 0;
                foreach (var col in columns)
                {
                    // For each row of this month, the matching category, subgroup and item nodes
                    // are found by Cod, and each adds the row's VALOR_TOTAL to its Total and to
                    // this column's entry.
                    foreach (var item in data.Where(w => w.DATA == col.data))
                    {
                        var lF = listFluxo.FirstOrDefault(f => f.Cod == idGruposMap[item.CO_CATEGORIA]);
                        var lS = listFluxo.FirstOrDefault(f => f.Cod == item.CD_SUBGRUPO);
                        var lI = listFluxo.FirstOrDefault(f => f.Cod == item.CD_ITEM);
                        // An entry starts at 0 only in columns where the node has rows, so Valores
                        // can skip indexes. For example, items worth 100 and -40 in column 0 under
                        // one subgroup leave that subgroup with Valores[0] = 60 and Total 60.
                        if (!lF.Valores.ContainsKey(totalPos)) lF.Valores.Add(totalPos, 0);
                        if (!lS.Valores.ContainsKey(totalPos)) lS.Valores.Add(totalPos, 0);
                        if (!lI.Valores.ContainsKey(totalPos)) lI.Valores.Add(totalPos, 0);
                        totalAno += item.VALOR_TOTAL;
                        lF.Total += item.VALOR_TOTAL;
                        lF.Valores[totalPos] += item.VALOR_TOTAL;
                        lS.Total += item.VALOR_TOTAL;
                        lS.Valores[totalPos] += item.VALOR_TOTAL;
                        lI.Total += item.VALOR_TOTAL;
                        lI.Valores[totalPos] += item.VALOR_TOTAL;
                    }
                    totalPos++;
                }

                // The Saldo node is added only when at least one node exists; its Total is the sum
                // over all rows in range, and it has no Cod or Parent.
                if (listFluxo.Count > 0)
                {
                    var total = new ItemFluxoDto
                    {
                        Total = totalAno,
                        Label = "Saldo",
                        FlgNegativo = 1,
                        Level = 0,
                        Valores = new Dictionary<int, decimal> { { 1, 10.50M } }
                    };
                    listFluxo.Add(total);
                }

                var result = new ResultRelatorioDto
                {
                    data = listFluxo,
                    columns = columns
                };

                return result;


            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Builds a WHERE fragment with a StringBuilder, one condition per line, using the same
        /// category rules as GerarQuery with its own item lists, plus an optional month-range
        /// condition. categoria must not be null: the MDOF check tolerates null, but
        /// ToUpperInvariant in the switch would throw.
        /// </summary>
        private static string GerarWhereClause(Guid? codAtividade, string categoria, DateTime? dataInicio = null, DateTime? dataFim = null)
        {
            var sb = new StringBuilder();
            // MDOF is matched case-insensitively here and in the switch, while the R, D and G
            // check below is case-sensitive.
            if (!string.Equals(categoria, "MDOF", StringComparison.OrdinalIgnoreCase))
            {
                sb.AppendLine(" AND i.CD_ITEM NOT IN (100, 101, 102)");
                sb.AppendLine(" AND s.CD_SUBGRUPO NOT IN (273)");

                if (categoria == "R" || categoria == "D" || categoria == "G")
                {
                    var isPecuaria = codAtividade?.ToString().ToUpper() == "1AA7B241-29CF-48A0-A4AC-15C720D842C7";
                    sb.AppendLine(isPecuaria ? " AND s.CD_SUBGRUPO NOT IN (244, 245, 250)" : " AND s.CD_SUBGRUPO NOT IN (244, 245, 262, 277, 250)");
                }
            }
            // With no default case, any other category adds no selecting condition.
            switch (categoria.ToUpperInvariant())
            {
                case "MDOF":
                    sb.AppendLine(" AND i.CD_ITEM IN (200, 201)");
                    break;

                case "I":
                    sb.AppendLine(codAtividade?.ToString().ToUpper() == "1AA7B241-29CF-48A0-A4AC-15C720D842C7"
                        ? " AND (s.CD_SUBGRUPO IN (245) OR i.CD_ITEM IN (4909))"
                        : " AND (s.CD_SUBGRUPO IN (245, 262, 277) OR i.CD_ITEM IN (4909))");
                    break;

                case "E":
                    sb.AppendLine(" AND s.CD_SUBGRUPO IN (250, 244)");
                    break;
            }
            // Added only when both bounds are present, and the caller must then bind @dataInicio
            // and @dataFim. Both comparisons are strict, so a month whose first day equals either
            // bound is excluded.
            if (dataInicio.HasValue && dataFim.HasValue)
            {
                sb.AppendLine(" AND CAST(CAST(v.NUM_ANO_REFERENCIA AS VARCHAR) + '-' + RIGHT('00' + CAST(v.NUM_MES_REFERENCIA AS VARCHAR(2)), 2) + '-01' AS DATE) > @dataInicio ");
                sb.AppendLine(" AND CAST(CAST(v.NUM_ANO_REFERENCIA AS VARCHAR) + '-' + RIGHT('00' + CAST(v.NUM_MES_REFERENCIA AS VARCHAR(2)), 2) + '-01' AS DATE) < @dataFim ");
            }

            // Appended for every category, after the category and date conditions.
            sb.AppendLine(" AND i.CD_ITEM NOT IN (1317, 1448, 1271, 1272, 3887, 4522, 4525, 4527, 4887, 2769, 3925)");
            return sb.ToString();
        }


        private static string GerarQuery(PropriedadeTecnico pp, string categoria = null)
        {
            var whereClause = "";
            // A null categoria is not MDOF, so it still gets these exclusions and then falls to
            // the default case of the switch.
            if (categoria != "MDOF")
            {
                whereClause += @" AND i.CD_ITEM NOT IN (
                                        1261, 4520, 4521, 4523, 4524, 4526, 4888, 2782, 3973, 3857, 3858, 3859, 3860, 3861, 3862, 3863, 4066, 2787, 3855, 4856, 2675, 4519, 4047, 4053, 4067, 2785, 5766, 6210 -- TFS 33570
                                    )
                                    AND s.CD_SUBGRUPO NOT IN (273) ";

                if (categoria == "R" || categoria == "D" || categoria == "G")
                {
                    // A null CodAtividade turns into an empty string here and takes the else
                    // branch.
                    if (pp.CodAtividade.ToString().ToUpper().Equals("1AA7B241-29CF-48A0-A4AC-15C720D842C7"))
                    {
                        // Pecuária
                        whereClause += "\n AND s.CD_SUBGRUPO NOT IN (244, 245, 250)";
                    }
                    else
                    {
                        whereClause += "\n AND s.CD_SUBGRUPO NOT IN (244, 245, 262, 277, 250)";
                    }
                }
            }

            switch (categoria)
            {
                case "MDOF":
                    categoria = "G";
                    whereClause += " AND i.CD_ITEM IN (1261, 4520, 4521, 4523, 4524, 4526, 4888, 2782, 3973, 3857, 3858, 3859, 3860, 3861, 3862, 3863, 4066, 2787, 3855, 4856, 2675, 4519, 4047, 4053, 4067, 2785, 5766, 6210)";
                    break;
                case "I":
                    categoria = "G";
                    if (pp.CodAtividade.HasValue)
                    {
                        if (pp.CodAtividade.ToString().ToUpper().Equals("1AA7B241-29CF-48A0-A4AC-15C720D842C7")) // Pecuária
                        {
                            whereClause += " AND (s.CD_SUBGRUPO IN (245) OR i.CD_ITEM IN (4909)) ";
                            break;
                        }
                    }
                    whereClause += " AND (s.CD_SUBGRUPO IN (245, 262, 277) OR i.CD_ITEM IN (4909)) ";
                    break;
                case "E":
                    categoria = "G";
                    whereClause += " AND s.CD_SUBGRUPO IN (250, 244)";
                    break;
                default:
                    break;
            }
            // Added for every category, MDOF included.
            whereClause += "\n AND i.CD_ITEM NOT IN (1317, 1448, 1271, 1272, 3887, 4522, 4525, 4527, 4887, 2769, 3925, 6380, 579, 580, 586, 776, 777, 2681, 2682, 2683, 4200, 4201, 1460, 1459, 4947)";

            // Uses the same query text as GetData. DSC_MODULO takes DSC_SAFRA, or "AMBIENTAL" when
            // only a FIP_AREA is linked, or else "SEM SAFRA". ROWID_RATEIO_DETALHADO takes the
            // TALHAO id before the FIP_AREA id. NEWID gives every row a new ID_LANC on each run,
            // so those ids change between calls.
            return $@"
                        /* PARA TESTES E DEBUG
                            DECLARE @id UNIQUEIDENTIFIER = '',
		                        @cod_atividade UNIQUEIDENTIFIER = '',
		                        @categoria varchar(1) = ''
                        */
                            SELECT
                                w.NM_IMOVEL,
                                NEWID() ID_LANC,
		                        CAST(CAST(w.NUM_ANO_REFERENCIA as varchar) + '-' + RIGHT('00'+CAST(w.NUM_MES_REFERENCIA AS VARCHAR(2)),2)+'-01' AS DATE) as DATA,
		                        w.CO_CATEGORIA,
		                        w.NM_GRUPO,
		                        CAST(w.CD_SUBGRUPO AS UNIQUEIDENTIFIER) CD_SUBGRUPO,
		                        w.NM_SUBGRUPO,
		                        CAST(w.CD_ITEM AS UNIQUEIDENTIFIER) CD_ITEM,
		                        w.NM_ITEM,
								CASE WHEN w.DSC_SAFRA  IS NULL THEN 'SEM SAFRA' ELSE DSC_SAFRA END DSC_SAFRA,
                                w.ROWID_TALHAO,
		                        w.NM_TALHAO,
								w.ROWID_FIP_AREA,
								w.NM_FIP_AREA,
								CASE
									WHEN w.DSC_SAFRA IS NOT NULL THEN W.DSC_SAFRA
									WHEN W.ROWID_FIP_AREA IS NOT NULL THEN 'AMBIENTAL'
									WHEN W.DSC_SAFRA IS NULL THEN 'SEM SAFRA'
								END AS DSC_MODULO,
								CASE
									WHEN w.ROWID_TALHAO IS NOT NULL   THEN W.ROWID_TALHAO
									WHEN w.ROWID_FIP_AREA IS NOT NULL THEN W.ROWID_FIP_AREA
								END AS ROWID_RATEIO_DETALHADO,
                                isnull(SUM( w.QUANTIDADE ),0) as QUANTIDADE,
		                        CASE WHEN CO_CATEGORIA != 'R' THEN isnull(SUM(w.VALOR),0) * -1 ELSE isnull(SUM(w.VALOR),0) END as VALOR
	                        FROM (
								       SELECT
                                            p.NM_IMOVEL,
					                        v.NUM_MES_REFERENCIA,
					                        v.NUM_ANO_REFERENCIA,
					                        g.CO_CATEGORIA,
			                                CASE WHEN g.CO_CATEGORIA = 'D' THEN -1 ELSE 1 END AS MODIFICADOR,
			                                g.NM_GRUPO,
					                        s.ROWID CD_SUBGRUPO,
					                        s.NM_SUBGRUPO,
					                        i.ROWID CD_ITEM,
					                        i.NM_ITEM,
											(SELECT DSC_SAFRA FROM SAFRA WHERE convert(nvarchar(50), ROWID) IN (SELECT TOP 1 DSC_VALOR FROM VISITA_COLUNA WHERE COD_VISITA = vc.COD_VISITA AND COD_ITEM = vc.COD_ITEM AND DSC_VALOR IS NOT NULL AND DAT_EXCLUSAO IS NULL AND COD_COLUNA IN (SELECT ROWID FROM COLUNA WHERE CO_COLUNA LIKE '%SAFRA%'))) AS DSC_SAFRA,
											t.ROWID ROWID_TALHAO,
											t.NM_TALHAO,
											fa.ROWID as ROWID_FIP_AREA,
											fa.NM_AREA as NM_FIP_AREA,
					                        CONVERT(DECIMAL(24, 8), CASE WHEN c.CO_COLUNA = 'QUANTIDADE' AND t.NM_TALHAO IS NULL THEN SUM(vc.NUM_VALOR)
												WHEN c.CO_COLUNA = 'QUANTIDADE' THEN SUM(ri.NU_QUANTIDADE)
											else NULL END) AS QUANTIDADE,
					                        CONVERT(DECIMAL(24, 8), CASE WHEN c.CO_COLUNA = 'VALOR_UNITARIO' AND t.NM_TALHAO IS NULL THEN SUM(vc.NUM_VALOR)
												WHEN c.CO_COLUNA = 'VALOR_UNITARIO' THEN SUM(ri.VLR_UNITARIO)
											else NULL END )AS VALOR
				                        FROM PROPRIEDADE p
					                        INNER JOIN VISITA v on v.COD_PROPRIEDADE = p.ROWID AND v.DAT_EXCLUSAO IS NULL
					                        INNER JOIN VISITA_COLUNA vc on v.ROWID = vc.COD_VISITA AND vc.DAT_EXCLUSAO IS NULL
					                        INNER JOIN ITEM i on vc.COD_ITEM = i.ROWID AND i.DAT_EXCLUSAO IS NULL
					                        INNER JOIN SUBGRUPO s on i.CD_SUBGRUPO = s.ROWID AND s.DAT_EXCLUSAO IS NULL
					                        INNER JOIN GRUPO g on s.CD_GRUPO = g.ROWID AND g.DAT_EXCLUSAO IS NULL
					                        INNER JOIN COLUNA c on vc.COD_COLUNA = c.ROWID AND c.DAT_EXCLUSAO IS NULL
                                            INNER JOIN ATIVIDADE_ITEM AI on I.ROWID = AI.COD_ITEM AND AI.DAT_EXCLUSAO IS NULL
											LEFT JOIN RATEIO_ITEMS ri on vc.COD_RATEIO = ri.COD_RATEIO
											LEFT JOIN TALHAO t on ri.COD_TALHAO = t.ROWID
											LEFT JOIN FIP_AREA FA ON FA.ROWID = RI.COD_FIP_AREA AND FA.DAT_EXCLUSAO IS NULL
				                        WHERE p.ROWID = @id
                                        AND VC.COD_VISITA_COLUNA_ORI IS NULL -- LANÇAMENTO DE ADICIONAIS / DETALHAMENTO DE CONTAS UTILIZADO NA VENDA DO LEITE / OLERICULTURA
				                        AND c.FLG_COLUNA_CALCULADA = 0
                                        AND ((t.NM_TALHAO IS NOT NULL and ri.NU_QUANTIDADE IS NOT NULL and ri.VLR_UNITARIO IS NOT NULL) OR (t.NM_TALHAO is null and vc.NUM_VALOR is not null))
                                        AND ri.DAT_EXCLUSAO IS NULL
											AND T.DAT_EXCLUSAO IS NULL
                                        AND AI.COD_ATIVIDADE = @cod_atividade
                                        {whereClause}
			                        GROUP BY p.NM_IMOVEL,  v.NUM_MES_REFERENCIA, v.NUM_ANO_REFERENCIA,
			                        g.NM_GRUPO, g.ROWID, g.CO_CATEGORIA, s.ROWID, s.NM_SUBGRUPO, i.ROWID,
			                        i.NM_ITEM, c.CO_COLUNA, vc.NUM_VALOR, T.ROWID, t.NM_TALHAO, vc.COD_VISITA, vc.COD_ITEM, FA.ROWID, FA.NM_AREA
	                        ) w
                        WHERE (
                            (w.CO_CATEGORIA = 'R' AND @categoria = 'R')
				            OR (w.CO_CATEGORIA = 'D' AND @categoria = 'D')
                            OR (w.CO_CATEGORIA = 'D' AND @categoria = 'MDOF') -- MDOF É DESPESA DE ACORDO COM O PLANO DE CONTAS
				            OR (w.CO_CATEGORIA in ('R','D') AND @categoria = 'G')
				        )
                        GROUP BY w.NM_IMOVEL, w.NUM_MES_REFERENCIA, w.NUM_ANO_REFERENCIA, w.CO_CATEGORIA,
		                         w.NM_GRUPO, w.CD_SUBGRUPO, w.NM_SUBGRUPO, w.CD_ITEM, w.NM_ITEM, W.ROWID_TALHAO, w.NM_TALHAO, w.DSC_SAFRA, w.ROWID_FIP_AREA, w.NM_FIP_AREA
                        ORDER BY NM_IMOVEL, DATA
                    ";
        }
    }
}
